/*
 * Event handlers for the part of the amount-configuration form that assigns users to signing
 * ranges. The form has six numbered sets of controls, each made of an available-users grid, an
 * authorized-users grid, an assign button and a text box, and they share one group box. A btnVer
 * handler shows one set, hides the other five, resizes the window, centers it once through the
 * shared yaCentrado flag, and makes the first available row current. The assign buttons and the
 * double-clicks then move the current row between the two DataTable-bound grids of that set. The
 * toolbar accept button and the save menu item both run getObtenerValores, and only a true result
 * leads to doGuardarConfiguracion.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmMontos : Form
    {

        /// <summary>
        /// Moves the current row of dgDisponibles4 into the table behind dgAutorizados4, then
        /// removes it from dgDisponibles4. The dgDisponibles4 double-click, if wired to this
        /// pattern, would do the same thing.
        /// </summary>
        private void btnAsignarMonto4_Click(object sender, EventArgs e)
        {
            // With no rows there is nothing to move. The handler still relies on CurrentRow being
            // set, which the btnVer handlers do by selecting the first row.
            if (dgDisponibles4.Rows.Count > 0)
            {
                // The cast needs dgAutorizados4.DataSource to be a DataTable itself; a DataView or
                // BindingSource here would throw InvalidCastException. The table also needs
                // CodigoContador and Nombre columns, or the assignments below throw
                // ArgumentException.
                DataTable dtAutorizados = (DataTable)dgAutorizados4.DataSource;
                DataRow fila = dtAutorizados.NewRow();
                // Column order is a rule of these grids: cell 0 holds the code and cell 1 holds
                // the name. A null cell Value throws NullReferenceException on ToString.
                fila["CodigoContador"] = dgDisponibles4.CurrentRow.Cells[0].Value.ToString();
                fila["Nombre"] = dgDisponibles4.CurrentRow.Cells[1].Value.ToString();
                dtAutorizados.Rows.Add(fila);
                // Reassigns the same table object that already received the new row through
                // Rows.Add.
                dgAutorizados4.DataSource = dtAutorizados;

                // The values are copied before removal because RemoveAt moves CurrentRow to a
                // neighbouring row. If the steps were swapped, the wrong user would be copied.
                int i = dgDisponibles4.CurrentRow.Index;
                // The grid is data-bound, so the removal goes through its data source rather than
                // only the on-screen row.
                dgDisponibles4.Rows.RemoveAt(i);
            }
        }

        /// <summary>
        /// Closes the form without saving anything.
        /// </summary>
        private void tsbCerrarConfiguraciones_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Saves the configuration, but only after a signature entry is chosen in cmbFirmas. Its
        /// logic is the same as guardarToolStripMenuItem_Click, so any change has to be made in
        /// both places.
        /// </summary>
        private void tsbAceptarConfiguraciones_Click(object sender, EventArgs e)
        {
            if (cmbFirmas.SelectedIndex == -1)
            {
                MessageBox.Show("Debe Seleccionar al menos una Firma para Configurar", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // getObtenerValores decides whether saving proceeds. When it returns false,
                // neither the save nor the success message happens.
                Boolean bloGuardarConfiguración = getObtenerValores();
                if (bloGuardarConfiguración)
                {
                    doGuardarConfiguracion();
                    MessageBox.Show("Configuración Realizada con Éxito!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Reverse move for set 4. The current authorized row goes back into the table behind
        /// dgDisponibles4 and is then removed from dgAutorizados4, with the same cast, column and
        /// ordering rules as the assign handler.
        /// </summary>
        private void dgAutorizados4_DoubleClick(object sender, EventArgs e)
        {
            if (dgAutorizados4.RowCount > 0)
            {
                DataTable dtDisponibles = (DataTable)dgDisponibles4.DataSource;
                DataRow fila = dtDisponibles.NewRow();
                fila["CodigoContador"] = dgAutorizados4.CurrentRow.Cells[0].Value.ToString();
                fila["Nombre"] = dgAutorizados4.CurrentRow.Cells[1].Value.ToString();
                dtDisponibles.Rows.Add(fila);
                dgDisponibles4.DataSource = dtDisponibles;

                // Like the forward move, the row index is read only after the values have been
                // copied.
                int i = dgAutorizados4.CurrentRow.Index;
                dgAutorizados4.Rows.RemoveAt(i);
            }
        }

        /// <summary>
        /// Double-clicking an available user in set 5 moves it to the authorized grid, using the
        /// same steps as btnAsignarMonto5_Click.
        /// </summary>
        private void dgDisponibles5_DoubleClick(object sender, EventArgs e)
        {
            if (dgDisponibles5.RowCount > 0)
            {
                // Needs dgAutorizados5 bound directly to a DataTable that has CodigoContador and
                // Nombre columns.
                DataTable dtAutorizados = (DataTable)dgAutorizados5.DataSource;
                DataRow fila = dtAutorizados.NewRow();
                fila["CodigoContador"] = dgDisponibles5.CurrentRow.Cells[0].Value.ToString();
                fila["Nombre"] = dgDisponibles5.CurrentRow.Cells[1].Value.ToString();
                dtAutorizados.Rows.Add(fila);
                dgAutorizados5.DataSource = dtAutorizados;

                // Removing the row must come last, because it changes which row is current.
                int i = dgDisponibles5.CurrentRow.Index;
                dgDisponibles5.Rows.RemoveAt(i);
            }
        }

        /// <summary>
        /// Assign button for set 5. It does the same thing as the dgDisponibles5 double-click.
        /// </summary>
        private void btnAsignarMonto5_Click(object sender, EventArgs e)
        {
            if (dgDisponibles5.Rows.Count > 0)
            {
                DataTable dtAutorizados = (DataTable)dgAutorizados5.DataSource;
                DataRow fila = dtAutorizados.NewRow();
                fila["CodigoContador"] = dgDisponibles5.CurrentRow.Cells[0].Value.ToString();
                fila["Nombre"] = dgDisponibles5.CurrentRow.Cells[1].Value.ToString();
                dtAutorizados.Rows.Add(fila);
                dgAutorizados5.DataSource = dtAutorizados;

                int i = dgDisponibles5.CurrentRow.Index;
                dgDisponibles5.Rows.RemoveAt(i);
            }
        }

        /// <summary>
        /// Returns the current authorized user of set 5 to the available grid.
        /// </summary>
        private void dgAutorizados5_DoubleClick(object sender, EventArgs e)
        {
            if (dgAutorizados5.RowCount > 0)
            {
                DataTable dtDisponibles = (DataTable)dgDisponibles5.DataSource;
                DataRow fila = dtDisponibles.NewRow();
                fila["CodigoContador"] = dgAutorizados5.CurrentRow.Cells[0].Value.ToString();
                fila["Nombre"] = dgAutorizados5.CurrentRow.Cells[1].Value.ToString();
                dtDisponibles.Rows.Add(fila);
                dgDisponibles5.DataSource = dtDisponibles;

                // The index is taken after copying, so the row that is removed is the one that was
                // copied.
                int i = dgAutorizados5.CurrentRow.Index;
                dgAutorizados5.Rows.RemoveAt(i);
            }
        }

        /// <summary>
        /// Double-click move from available to authorized for set 6.
        /// </summary>
        private void dgDisponibles6_DoubleClick(object sender, EventArgs e)
        {
            if (dgDisponibles6.RowCount > 0)
            {
                // The cast and column-name rules for dgAutorizados6 are the same as for sets 4 and
                // 5.
                DataTable dtAutorizados = (DataTable)dgAutorizados6.DataSource;
                DataRow fila = dtAutorizados.NewRow();
                fila["CodigoContador"] = dgDisponibles6.CurrentRow.Cells[0].Value.ToString();
                fila["Nombre"] = dgDisponibles6.CurrentRow.Cells[1].Value.ToString();
                dtAutorizados.Rows.Add(fila);
                dgAutorizados6.DataSource = dtAutorizados;

                int i = dgDisponibles6.CurrentRow.Index;
                dgDisponibles6.Rows.RemoveAt(i);
            }
        }

        /// <summary>
        /// Assign button for set 6. It matches the dgDisponibles6 double-click.
        /// </summary>
        private void btnAsignarMonto6_Click(object sender, EventArgs e)
        {
            if (dgDisponibles6.Rows.Count > 0)
            {
                DataTable dtAutorizados = (DataTable)dgAutorizados6.DataSource;
                DataRow fila = dtAutorizados.NewRow();
                fila["CodigoContador"] = dgDisponibles6.CurrentRow.Cells[0].Value.ToString();
                fila["Nombre"] = dgDisponibles6.CurrentRow.Cells[1].Value.ToString();
                dtAutorizados.Rows.Add(fila);
                dgAutorizados6.DataSource = dtAutorizados;

                int i = dgDisponibles6.CurrentRow.Index;
                dgDisponibles6.Rows.RemoveAt(i);
            }
        }

        /// <summary>
        /// Moves the current authorized user of set 6 back to the available grid.
        /// </summary>
        private void dgAutorizados6_DoubleClick(object sender, EventArgs e)
        {
            if (dgAutorizados6.RowCount > 0)
            {
                DataTable dtDisponibles = (DataTable)dgDisponibles6.DataSource;
                DataRow fila = dtDisponibles.NewRow();
                fila["CodigoContador"] = dgAutorizados6.CurrentRow.Cells[0].Value.ToString();
                fila["Nombre"] = dgAutorizados6.CurrentRow.Cells[1].Value.ToString();
                dtDisponibles.Rows.Add(fila);
                dgDisponibles6.DataSource = dtDisponibles;

                // Removal comes last so that CurrentRow still points at the copied row when its
                // index is read.
                int i = dgAutorizados6.CurrentRow.Index;
                dgAutorizados6.Rows.RemoveAt(i);
            }

        }

        /// <summary>
        /// Shows set 1 for the range from 0 up to less than 2,000.00 and hides sets 2 to 6. At most
        /// one set's grids, button and text box are visible after any btnVer click.
        /// </summary>
        private void btnVer1_Click(object sender, EventArgs e)
        {
            // The shared group box and labels are shown on every btnVer click, because they may
            // still be hidden the first time.
            gbSeleccionarUsuarios.Visible = true;
            lblDisponibles.Visible = true;
            lblPermisos.Visible = true;
            gbSeleccionarUsuarios.Text = "Usuarios Autorizados para Firmar de 0 a Menor a 2,000.00";

            dgDisponibles1.Visible = true;
            btnAsignarMonto1.Visible = true;
            dgAutorizados1.Visible = true;
            // Sets the clicked button's own Enabled to true. No other line of this file changes
            // any btnVer Enabled value.
            btnVer1.Enabled = true;

            txtFirmas1.Visible = true;

            //Parte Derecha
            dgDisponibles2.Visible = false;
            btnAsignarMonto2.Visible = false;
            dgAutorizados2.Visible = false;
            txtFirmas2.Visible = false;

            dgDisponibles3.Visible = false;
            btnAsignarMonto3.Visible = false;
            dgAutorizados3.Visible = false;
            txtFirmas3.Visible = false;

            dgDisponibles4.Visible = false;
            btnAsignarMonto4.Visible = false;
            dgAutorizados4.Visible = false;
            txtFirmas4.Visible = false;

            dgDisponibles5.Visible = false;
            btnAsignarMonto5.Visible = false;
            dgAutorizados5.Visible = false;
            txtFirmas5.Visible = false;

            dgDisponibles6.Visible = false;
            btnAsignarMonto6.Visible = false;
            dgAutorizados6.Visible = false;
            txtFirmas6.Visible = false;

            // Each btnVer handler sets the same size, 1165 by 447, so switching between sets never
            // changes the window size.
            this.Size = new System.Drawing.Size(1165, 447);

            // yaCentrado is shared by all six btnVer handlers. Only the first click in any of them
            // centers the form, and later clicks keep wherever the user has moved it.
            if (!yaCentrado)
            {
                CenterToScreen();
                yaCentrado = true;
            }

            // Making a cell current gives dgDisponibles1 a CurrentRow, which the assign logic
            // reads. Cells[1] requires the grid to have at least two columns.
            if (dgDisponibles1.RowCount > 0)
            {
                this.dgDisponibles1.CurrentCell = this.dgDisponibles1.Rows[0].Cells[1];
            }
        }

        /// <summary>
        /// Shows set 2 for the range from 2,000.00 up to less than 5,000.00, and hides the rest.
        /// </summary>
        private void btnVer2_Click(object sender, EventArgs e)
        {
            gbSeleccionarUsuarios.Visible = true;
            lblDisponibles.Visible = true;
            lblPermisos.Visible = true;
            gbSeleccionarUsuarios.Text = "Usuarios Autorizados para Firmar de 2,000.00 Menor a 5,000.00";

            dgDisponibles2.Visible = true;
            btnAsignarMonto2.Visible = true;
            dgAutorizados2.Visible = true;
            btnVer2.Enabled = true;

            txtFirmas2.Visible = true;

            dgDisponibles1.Visible = false;
            btnAsignarMonto1.Visible = false;
            dgAutorizados1.Visible = false;
            txtFirmas1.Visible = false;

            dgDisponibles3.Visible = false;
            btnAsignarMonto3.Visible = false;
            dgAutorizados3.Visible = false;
            txtFirmas3.Visible = false;

            dgDisponibles4.Visible = false;
            btnAsignarMonto4.Visible = false;
            dgAutorizados4.Visible = false;
            txtFirmas4.Visible = false;

            dgDisponibles5.Visible = false;
            btnAsignarMonto5.Visible = false;
            dgAutorizados5.Visible = false;
            txtFirmas5.Visible = false;

            dgDisponibles6.Visible = false;
            btnAsignarMonto6.Visible = false;
            dgAutorizados6.Visible = false;
            txtFirmas6.Visible = false;

            // Same fixed size as the other btnVer handlers.
            this.Size = new System.Drawing.Size(1165, 447);

            // Centers only if no btnVer handler has centered the form yet.
            if (!yaCentrado)
            {
                CenterToScreen();
                yaCentrado = true;
            }

            // Selects the first row's name cell so that a move can be made right away.
            if (dgDisponibles2.RowCount > 0)
            {
                this.dgDisponibles2.CurrentCell = this.dgDisponibles2.Rows[0].Cells[1];
            }
        }

        /// <summary>
        /// Shows set 3 for the range from 5,000.00 up to less than 20,000.00, and hides sets 1, 2,
        /// 4, 5 and 6.
        /// </summary>
        private void btnVer3_Click(object sender, EventArgs e)
        {
            gbSeleccionarUsuarios.Visible = true;
            lblDisponibles.Visible = true;
            lblPermisos.Visible = true;
            gbSeleccionarUsuarios.Text = "Usuarios Autorizados para Firmar de 5,000.00 Menor a 20,000.00";

            dgDisponibles3.Visible = true;
            btnAsignarMonto3.Visible = true;
            dgAutorizados3.Visible = true;
            btnVer3.Enabled = true;

            txtFirmas3.Visible = true;

            dgDisponibles1.Visible = false;
            btnAsignarMonto1.Visible = false;
            dgAutorizados1.Visible = false;
            txtFirmas1.Visible = false;

            dgDisponibles2.Visible = false;
            btnAsignarMonto2.Visible = false;
            dgAutorizados2.Visible = false;
            txtFirmas2.Visible = false;

            dgDisponibles4.Visible = false;
            btnAsignarMonto4.Visible = false;
            dgAutorizados4.Visible = false;
            txtFirmas4.Visible = false;

            dgDisponibles5.Visible = false;
            btnAsignarMonto5.Visible = false;
            dgAutorizados5.Visible = false;
            txtFirmas5.Visible = false;

            dgDisponibles6.Visible = false;
            btnAsignarMonto6.Visible = false;
            dgAutorizados6.Visible = false;
            txtFirmas6.Visible = false;

            this.Size = new System.Drawing.Size(1165, 447);

            if (!yaCentrado)
            {
                CenterToScreen();
                yaCentrado = true;
            }

            // An empty grid keeps no current cell, and that is why the row count is checked before
            // indexing Rows[0].
            if (dgDisponibles3.RowCount > 0)
            {
                this.dgDisponibles3.CurrentCell = this.dgDisponibles3.Rows[0].Cells[1];
            }
        }

        /// <summary>
        /// Shows set 4 for the range from 20,000.00 up to less than 100,000.00. Its grids are the
        /// ones the set-4 move handlers above work on.
        /// </summary>
        private void btnVer4_Click(object sender, EventArgs e)
        {
            gbSeleccionarUsuarios.Visible = true;
            lblDisponibles.Visible = true;
            lblPermisos.Visible = true;
            gbSeleccionarUsuarios.Text = "Usuarios Autorizados para Firmar de 20,000.00 Menor a 100,000.00";

            dgDisponibles4.Visible = true;
            btnAsignarMonto4.Visible = true;
            dgAutorizados4.Visible = true;
            btnVer4.Enabled = true;

            txtFirmas4.Visible = true;

            dgDisponibles1.Visible = false;
            btnAsignarMonto1.Visible = false;
            dgAutorizados1.Visible = false;
            txtFirmas1.Visible = false;

            dgDisponibles2.Visible = false;
            btnAsignarMonto2.Visible = false;
            dgAutorizados2.Visible = false;
            txtFirmas2.Visible = false;

            dgDisponibles3.Visible = false;
            btnAsignarMonto3.Visible = false;
            dgAutorizados3.Visible = false;
            txtFirmas3.Visible = false;

            dgDisponibles5.Visible = false;
            btnAsignarMonto5.Visible = false;
            dgAutorizados5.Visible = false;
            txtFirmas5.Visible = false;

            dgDisponibles6.Visible = false;
            btnAsignarMonto6.Visible = false;
            dgAutorizados6.Visible = false;
            txtFirmas6.Visible = false;

            this.Size = new System.Drawing.Size(1165, 447);

            if (!yaCentrado)
            {
                CenterToScreen();
                yaCentrado = true;
            }

            // Putting the current cell on row 0 is what lets btnAsignarMonto4_Click read
            // CurrentRow without a prior click on the grid.
            if (dgDisponibles4.RowCount > 0)
            {
                this.dgDisponibles4.CurrentCell = this.dgDisponibles4.Rows[0].Cells[1];
            }
        }

        /// <summary>
        /// Opens FrmControlMontos as a modal dialog and passes this form's empresa value to it
        /// first. ShowDialog blocks until that dialog closes.
        /// </summary>
        private void btnPueba_Click(object sender, EventArgs e)
        {
            FrmControlMontos frm = new FrmControlMontos();
            frm.empresa = empresa;
            frm.ShowDialog();
        }

        /// <summary>
        /// Shows set 5 for the range from 100,000.00 up to less than 250,000.00, and hides the
        /// others.
        /// </summary>
        private void btnVer5_Click(object sender, EventArgs e)
        {
            gbSeleccionarUsuarios.Visible = true;
            lblDisponibles.Visible = true;
            lblPermisos.Visible = true;
            gbSeleccionarUsuarios.Text = "Usuarios Autorizados para Firmar de 100,000.00 Menor a 250,000.00";

            dgDisponibles5.Visible = true;
            btnAsignarMonto5.Visible = true;
            dgAutorizados5.Visible = true;
            btnVer5.Enabled = true;

            txtFirmas5.Visible = true;

            dgDisponibles1.Visible = false;
            btnAsignarMonto1.Visible = false;
            dgAutorizados1.Visible = false;
            txtFirmas1.Visible = false;

            dgDisponibles2.Visible = false;
            btnAsignarMonto2.Visible = false;
            dgAutorizados2.Visible = false;
            txtFirmas2.Visible = false;

            dgDisponibles3.Visible = false;
            btnAsignarMonto3.Visible = false;
            dgAutorizados3.Visible = false;
            txtFirmas3.Visible = false;

            dgDisponibles4.Visible = false;
            btnAsignarMonto4.Visible = false;
            dgAutorizados4.Visible = false;
            txtFirmas4.Visible = false;

            dgDisponibles6.Visible = false;
            btnAsignarMonto6.Visible = false;
            dgAutorizados6.Visible = false;
            txtFirmas6.Visible = false;

            this.Size = new System.Drawing.Size(1165, 447);

            if (!yaCentrado)
            {
                CenterToScreen();
                yaCentrado = true;
            }

            if (dgDisponibles5.RowCount > 0)
            {
                this.dgDisponibles5.CurrentCell = this.dgDisponibles5.Rows[0].Cells[1];
            }
        }

        /// <summary>
        /// Shows set 6 for the open-ended range from 250,000.00 upward, and hides sets 1 to 5.
        /// </summary>
        private void btnVer6_Click(object sender, EventArgs e)
        {
            gbSeleccionarUsuarios.Visible = true;
            lblDisponibles.Visible = true;
            lblPermisos.Visible = true;
            gbSeleccionarUsuarios.Text = "Usuarios Autorizados para Firmar de 250,000.00 a Más";

            dgDisponibles6.Visible = true;
            btnAsignarMonto6.Visible = true;
            dgAutorizados6.Visible = true;
            btnVer6.Enabled = true;

            txtFirmas6.Visible = true;

            dgDisponibles1.Visible = false;
            btnAsignarMonto1.Visible = false;
            dgAutorizados1.Visible = false;
            txtFirmas1.Visible = false;

            dgDisponibles2.Visible = false;
            btnAsignarMonto2.Visible = false;
            dgAutorizados2.Visible = false;
            txtFirmas2.Visible = false;

            dgDisponibles3.Visible = false;
            btnAsignarMonto3.Visible = false;
            dgAutorizados3.Visible = false;
            txtFirmas3.Visible = false;

            dgDisponibles4.Visible = false;
            btnAsignarMonto4.Visible = false;
            dgAutorizados4.Visible = false;
            txtFirmas4.Visible = false;

            dgDisponibles5.Visible = false;
            btnAsignarMonto5.Visible = false;
            dgAutorizados5.Visible = false;
            txtFirmas5.Visible = false;

            this.Size = new System.Drawing.Size(1165, 447);

            if (!yaCentrado)
            {
                CenterToScreen();
                yaCentrado = true;
            }

            // As in the other btnVer handlers, the row count is checked before Rows[0] is read, so
            // an empty grid is left without a current cell.
            if (dgDisponibles6.RowCount > 0)
            {
                this.dgDisponibles6.CurrentCell = this.dgDisponibles6.Rows[0].Cells[1];
            }

        }

        /// <summary>
        /// Filters keys typed into txtFirmas1. Backspace always passes. Any other key is first
        /// checked against the decimal limit on the current text and then against the allowed
        /// characters.
        /// </summary>
        private void txtFirmas1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Casting Keys.Back to char gives the backspace character (code 8), which is what
            // KeyChar carries when Backspace is pressed.
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                // decimales turns true at the first '.' in the text. cont counts characters from
                // that dot onward, the dot included.
                bool decimales = false;
                int cont = 0;

                for (int i = 0; i < txtFirmas1.Text.Length; i++)
                {
                    if (txtFirmas1.Text[i] == '.')
                        decimales = true;

                    // The post-increment compares before it adds. For the text "1.123456", the dot
                    // is counted as 0, the digits 1 to 5 as 1 to 5, and the final 6 reaches 6, so
                    // the key is rejected. Without a dot, cont never grows and this check never
                    // fires.
                    if (decimales && cont++ >= 6)
                    {
                        e.Handled = true;
                        return;
                    }
                }

                // Only the digits 1 through 5 get through. '0', '6' to '9', '.' and letters are
                // all suppressed, so a '.' can only appear in the text if it arrives some other
                // way than typing, and only then does the decimal limit above apply.
                if (e.KeyChar >= '1' && e.KeyChar <= '5')
                    e.Handled = false;
                else if (e.KeyChar == '.')
                    e.Handled = true;
                else
                    e.Handled = true;

            }
        }

        /// <summary>
        /// Same filter for txtFirmas2: Backspace passes, and only 1 to 5 are accepted.
        /// </summary>
        private void txtFirmas2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                bool decimales = false;
                int cont = 0;

                // The text is rejected once a dot is followed by six or more characters.
                for (int i = 0; i < txtFirmas2.Text.Length; i++)
                {
                    if (txtFirmas2.Text[i] == '.')
                        decimales = true;

                    if (decimales && cont++ >= 6)
                    {
                        e.Handled = true;
                        return;
                    }
                }

                // For example, typing '4' is accepted, while '7' or '.' is swallowed by setting
                // Handled.
                if (e.KeyChar >= '1' && e.KeyChar <= '5')
                    e.Handled = false;
                else if (e.KeyChar == '.')
                    e.Handled = true;
                else
                    e.Handled = true;

            }
        }

        /// <summary>
        /// Same filter for txtFirmas3.
        /// </summary>
        private void txtFirmas3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                bool decimales = false;
                int cont = 0;

                // The count restarts on every key press, because decimales and cont are local
                // variables.
                for (int i = 0; i < txtFirmas3.Text.Length; i++)
                {
                    if (txtFirmas3.Text[i] == '.')
                        decimales = true;

                    if (decimales && cont++ >= 6)
                    {
                        e.Handled = true;
                        return;
                    }
                }

                // Accepted characters are '1' to '5' only.
                if (e.KeyChar >= '1' && e.KeyChar <= '5')
                    e.Handled = false;
                else if (e.KeyChar == '.')
                    e.Handled = true;
                else
                    e.Handled = true;

            }
        }

        /// <summary>
        /// Same filter for txtFirmas4.
        /// </summary>
        private void txtFirmas4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                bool decimales = false;
                int cont = 0;

                for (int i = 0; i < txtFirmas4.Text.Length; i++)
                {
                    if (txtFirmas4.Text[i] == '.')
                        decimales = true;

                    if (decimales && cont++ >= 6)
                    {
                        e.Handled = true;
                        return;
                    }
                }

                // Any character outside '1' to '5' is blocked, the dot included.
                if (e.KeyChar >= '1' && e.KeyChar <= '5')
                    e.Handled = false;
                else if (e.KeyChar == '.')
                    e.Handled = true;
                else
                    e.Handled = true;

            }
        }

        /// <summary>
        /// Same filter for txtFirmas5.
        /// </summary>
        private void txtFirmas5_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                bool decimales = false;
                int cont = 0;

                for (int i = 0; i < txtFirmas5.Text.Length; i++)
                {
                    if (txtFirmas5.Text[i] == '.')
                        decimales = true;

                    if (decimales && cont++ >= 6)
                    {
                        e.Handled = true;
                        return;
                    }
                }

                // Only the digits 1 through 5 are let through.
                if (e.KeyChar >= '1' && e.KeyChar <= '5')
                    e.Handled = false;
                else if (e.KeyChar == '.')
                    e.Handled = true;
                else
                    e.Handled = true;

            }
        }

        /// <summary>
        /// Same filter for txtFirmas6, which belongs to the 250,000.00-and-above set.
        /// </summary>
        private void txtFirmas6_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                bool decimales = false;
                int cont = 0;

                for (int i = 0; i < txtFirmas6.Text.Length; i++)
                {
                    if (txtFirmas6.Text[i] == '.')
                        decimales = true;

                    if (decimales && cont++ >= 6)
                    {
                        e.Handled = true;
                        return;
                    }
                }

                // Characters other than '1' to '5' are blocked.
                if (e.KeyChar >= '1' && e.KeyChar <= '5')
                    e.Handled = false;
                else if (e.KeyChar == '.')
                    e.Handled = true;
                else
                    e.Handled = true;

            }
        }

        /// <summary>
        /// Menu version of the accept button. It requires a cmbFirmas selection and a true result
        /// from getObtenerValores before it saves and confirms.
        /// </summary>
        private void guardarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (cmbFirmas.SelectedIndex == -1)
            {
                MessageBox.Show("Debe Seleccionar al menos una Firma para Configurar", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // When the result is false, the handler ends without saving and without a message
                // of its own.
                Boolean bloGuardarConfiguración = getObtenerValores();
                if (bloGuardarConfiguración)
                {
                    doGuardarConfiguracion();
                    MessageBox.Show("Configuración Realizada con Éxito!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Menu version of the close button. It closes the form without saving.
        /// </summary>
        private void cerrarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //Form remplaza a Dispose para limpiar la lista de componentes.
        protected override void Dispose(bool disposing)
        {
            // components is only disposed during an explicit Dispose call, and only when it was
            // created. Calling base.Dispose afterwards lets Form release its own resources in both
            // the disposing and the finalizer cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
