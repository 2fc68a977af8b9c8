/*
 * Lets the user pick a classifier from the company's accounting database, see its elements in a
 * grid and, in edit mode, rename the classifier and add, rename or remove elements. Edits are held
 * in memory until Aceptar: new rows sit in dtElementos with folio "0", renamed saved rows get "M"
 * in the actualiza column, and removed saved folios pile up in the eliminar string. Only
 * tsbAceptar_Click calls procesoModificacionClas, which turns that state into update, delete and
 * insert statements before the list is reloaded. The modificar and actualizar flags decide which
 * buttons are enabled and which handlers act.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Sistema_Presupuesto.Properties;

namespace Sistema_Presupuesto
{
    public partial class frmCatalogos : Form
    {
        /// <summary>
        /// True while cargarClasificaciones rebinds the combo, so the SelectedIndexChanged events
        /// raised by setting DataSource and SelectedIndex do not load elements.
        /// </summary>
        bool cargaCb = false;
        /// <summary>
        /// True from the Actualizar click until Aceptar or Cancelar; the grid, text box and button
        /// handlers act only while it is set.
        /// </summary>
        bool modificar = false;
        /// <summary>
        /// Set by the KeyDown handlers of both text boxes and read by the KeyPress that follows.
        /// </summary>
        bool caracter = false;
        /// <summary>
        /// True while a saved grid row is loaded into txtAgrElemento for renaming, so
        /// btnAgrElemento edits that row instead of appending a new one.
        /// </summary>
        bool actualizar = false;

        string empresa = "";
        string nomClasTemp = "";
        /// <summary>
        /// Saved folios to delete, each followed by ", ", e.g. "5, 9, ", which is trimmed to "5, 9"
        /// before the DELETE.
        /// </summary>
        string eliminar = "";
        string nomElemTemp = "";

        DataTable dtClasificaciones;
        DataTable dtElementos;

        clsFuncionesConexionSQL objConSQL = null;
        clsFunciones objFun = null;
        /// <summary>
        /// Reassigned by every method that queries and closed at the end of that method.
        /// </summary>
        System.Data.SqlClient.SqlConnection con = null;

        public frmCatalogos(string empresa)
        {
            InitializeComponent();
            this.empresa = empresa;
        }

        #region Eventos

        private void frmCatalogos_Load(object sender, EventArgs e)
        {
            objFun = new clsFunciones();
            objConSQL = new clsFuncionesConexionSQL();

            cargarClasificaciones();

        }

        private void cbClasificaciones_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!cargaCb)
            {
                if (dtClasificaciones != null)
                {
                    if (dtClasificaciones.Rows.Count > 0)
                    {
                        if (cbClasificaciones.SelectedIndex > -1)
                        {
                            // The combo is bound straight to dtClasificaciones, so the selected
                            // index is also the row index in the table.
                            txtNombreClas.Text = dtClasificaciones.Rows[cbClasificaciones.SelectedIndex][2].ToString();
                            tsbModificar.Enabled = true;
                            cargarElementosClas();
                        }
                    }
                }
            }

        }

        private void tsbModificar_Click(object sender, EventArgs e)
        {
            // Kept so Cancelar can restore the name and so procesoModificacionClas can tell
            // whether it changed.
            nomClasTemp = txtNombreClas.Text;

            tsbCerrar.Text = "Cancelar";

            cbClasificaciones.Enabled = false;
            tsbAceptar.Enabled = true;
            txtNombreClas.ReadOnly = false;
            txtAgrElemento.Enabled = true;
            tsbModificar.Enabled = false;
            modificar = true;
        }

        private void tsbAceptar_Click(object sender, EventArgs e)
        {
            int idClas = 0;
            // SelectedValue holds folio_clasificador because cargarClasificaciones sets it as the
            // ValueMember.
            idClas = int.Parse(cbClasificaciones.SelectedValue.ToString());

            // Must run before regrosoAInicio, which clears eliminar. Resetting SelectedValue
            // afterwards fires SelectedIndexChanged with cargaCb false, which reloads the saved
            // elements.
            procesoModificacionClas(idClas);
            cancelarActualizacion();
            regrosoAInicio();
            cargarClasificaciones();
            cbClasificaciones.SelectedValue = idClas;
        }

        private void tsbCancelarDepartamento_Click(object sender, EventArgs e)
        {

            if (modificar)
            {
                // In-memory edits are dropped by reloading the elements from the database;
                // regrosoAInicio has already emptied eliminar.
                cancelarActualizacion();
                txtNombreClas.Text = nomClasTemp;
                regrosoAInicio();
                cargarElementosClas();
            }
            else
                Close();
        }

        private void btnAgrElemento_Click(object sender, EventArgs e)
        {
            if (!txtAgrElemento.Text.Trim().Equals(""))
            {
                if (actualizar)
                {
                    cancelarActualizacion();

                    if (!txtAgrElemento.Text.Trim().Equals(nomElemTemp))
                    {
                        dgvElementos.Rows[dgvElementos.CurrentCell.RowIndex].Cells[1].Value = txtAgrElemento.Text.Trim();

                        // Rows with folio "0" are not saved yet and are inserted anyway, so only
                        // saved rows need the "M" flag.
                        if (!dgvElementos.Rows[dgvElementos.CurrentCell.RowIndex].Cells[0].Value.ToString().Equals("0"))
                        {
                            dgvElementos.Rows[dgvElementos.CurrentCell.RowIndex].Cells[3].Value = "M";
                        }
                    }
                }
                else
                {
                    // Folio "0" marks the row for insert; tiene_registro "0" lets it be removed
                    // again and actualiza "0" means no pending rename.
                    dtElementos.Rows.Add("0", txtAgrElemento.Text.Trim(), "0", "0");
                }

                txtAgrElemento.Text = "";
            }
            else
            {
                MessageBox.Show("No se digito el elemento deseado", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void txtNombreClas_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace and Space set caracter false so KeyPress lets them through. Any other key
            // must produce a letter or digit: typing '-' is swallowed.
            if ((e.KeyCode != Keys.Back) && (e.KeyCode != Keys.Space))
                caracter = true;
            else
                caracter = false;
        }

        private void txtNombreClas_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (caracter)
            {
                if (!(Char.IsLetterOrDigit(e.KeyChar) || (Char.IsNumber(e.KeyChar))))
                {
                    e.Handled = true;
                }
            }
            else
            {
                // caracter is false on this branch, so the key is accepted.
                e.Handled = caracter;
            }
        }

        private void txtAgrElemento_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Back) && (e.KeyCode != Keys.Space))
                caracter = true;
            else
                caracter = false;
        }

        /// <summary>
        /// Same filter as the classifier name box, using the shared caracter flag.
        /// </summary>
        private void txtAgrElemento_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (caracter)
            {
                if (!(Char.IsLetterOrDigit(e.KeyChar) || (Char.IsNumber(e.KeyChar))))
                {
                    e.Handled = true;
                }
            }
            else
            {
                e.Handled = caracter;
            }
        }

        private void btnEliElemento_Click(object sender, EventArgs e)
        {
            eliminarClasificacion();
        }

        private void txtCodigo_Enter(object sender, EventArgs e)
        {
            // Moving to the name box drops any pending element rename and disables both element
            // buttons.
            if (modificar)
            {
                cancelarActualizacion();
                txtAgrElemento.Text = "";
                btnAgrElemento.Enabled = false;
                btnEliElemento.Enabled = false;
            }
        }

        private void txtAgrElemento_Enter(object sender, EventArgs e)
        {
            if (modificar)
            {
                btnAgrElemento.Enabled = true;
                btnEliElemento.Enabled = false;
            }
        }

        private void dgvElementos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                // Selecting a row enables only Eliminar, which removes the current row.
                if (modificar)
                {
                    cancelarActualizacion();
                    txtAgrElemento.Text = "";
                    btnAgrElemento.Enabled = false;
                    btnEliElemento.Enabled = true;
                }
            }
        }

        private void dgvElementos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                if (modificar)
                {
                    // A double-click loads the element into the text box; the next click on
                    // btnAgrElemento writes it back to the current grid row.
                    actualizar = true;
                    nomElemTemp = dgvElementos.Rows[e.RowIndex].Cells[1].Value.ToString();
                    txtAgrElemento.Text = nomElemTemp;
                    btnAgrElemento.Text = "Actualizar";
                    btnAgrElemento.Enabled = true;
                    btnEliElemento.Enabled = false;
                }
            }
        }

        #endregion

        #region Metodos

        private void cargarClasificaciones()
        {
            con = objConSQL.doConexionSQLContabilidad(empresa);

            dtClasificaciones = objFun.getSelectQueryBusquedaGrid("clasificador", "*", "ORDER BY nombre_clasificador", con);

            if (dtClasificaciones != null)
            {
                if (dtClasificaciones.Rows.Count > 0)
                {
                    // The flag stays set until the binding is done, so the events raised here do
                    // not call cargarElementosClas.
                    cargaCb = true;
                    cbClasificaciones.DataSource = dtClasificaciones;
                    cbClasificaciones.ValueMember = "folio_clasificador";
                    cbClasificaciones.DisplayMember = "nombre_clasificador";
                    // Leaves nothing selected, so elements load only when the user picks a
                    // classifier.
                    cbClasificaciones.SelectedIndex = -1;
                    cargaCb = false;
                }
            }

            objConSQL.doCerrarConexionSQL(con);
        }

        private void cargarElementosClas()
        {
            dtElementos = new DataTable();

            con = objConSQL.doConexionSQLContabilidad(empresa);

            // The constant '0' columns give loaded rows the same four columns as the rows added in
            // memory.
            dtElementos = objFun.getSelectQueryBusquedaGrid("elementos_clasificador", "folio, nombre_elemento_clasificador AS elemento, '0' AS tiene_registro, '0' AS actualiza"
                , "folio_clasificador = " + cbClasificaciones.SelectedValue.ToString() + " ORDER BY folio", con);

            {
                if (dtElementos != null && dtElementos.Rows.Count > 0)
                {
                    dgvElementos.DataSource = dtElementos;
                }
                else
                {
                    // A classifier with no elements still gets a four-column table, so
                    // btnAgrElemento can add rows to it.
                    dtElementos = new DataTable();
                    dtElementos.Columns.Add("folio", typeof(int));
                    dtElementos.Columns.Add("elemento", typeof(string));
                    dtElementos.Columns.Add("tiene_registro", typeof(string));
                    dtElementos.Columns.Add("actualiza", typeof(string));
                    dgvElementos.DataSource = dtElementos;
                }
            }

            objConSQL.doCerrarConexionSQL(con);
        }

        private void regrosoAInicio()
        {
            // Puts the form back in view mode and clears the pending deletion list.
            tsbCerrar.Text = "Cerrar";

            cbClasificaciones.Enabled = true;
            tsbAceptar.Enabled = false;
            txtNombreClas.ReadOnly = true;
            txtAgrElemento.Enabled = false;
            txtAgrElemento.Text = "";
            tsbModificar.Enabled = true;
            btnAgrElemento.Enabled = false;
            btnEliElemento.Enabled = false;
            modificar = false;
            eliminar = "";
        }

        private void eliminarClasificacion()
        {
            if (dgvElementos.Rows.Count > 0)
            {
                int total = 0;

                // Rows whose tiene_registro is not "0" are refused with a warning.
                if (dgvElementos[2, dgvElementos.CurrentCell.RowIndex].Value.ToString().Equals("0"))
                {
                    if (!dgvElementos[0, dgvElementos.CurrentCell.RowIndex].Value.ToString().Equals("0"))
                    {
                        // A saved row's folio is queued for the DELETE that runs on Aceptar.
                        eliminar = eliminar + dgvElementos[0, dgvElementos.CurrentCell.RowIndex].Value.ToString() + ", ";

                        total = dtElementos.Rows.Count;

                        for (int i = 0; i <= total - 1; i++)
                        {
                            if (dtElementos.Rows[i][0].ToString().Equals(dgvElementos[0, dgvElementos.CurrentCell.RowIndex].Value.ToString()))
                            {
                                dtElementos.Rows.RemoveAt(i);
                                // The break is needed because RemoveAt shifts the later rows and
                                // total would then run past the end.
                                break;
                            }
                        }
                    }
                    else
                    {
                        total = dtElementos.Rows.Count;

                        for (int i = 0; i <= total - 1; i++)
                        {
                            // Unsaved rows all have folio "0", so they are matched by element
                            // text; with duplicate names the first match is removed.
                            if (dtElementos.Rows[i][1].ToString().Equals(dgvElementos[1, dgvElementos.CurrentCell.RowIndex].Value.ToString()))
                            {
                                dtElementos.Rows.RemoveAt(i);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Este registro se esta utilizando en el presente ejercicio por lo tanto no se actualizará", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void cancelarActualizacion()
        {
            // Leaves btnAgrElemento in add mode and forgets the row being renamed.
            if (actualizar)
            {
                actualizar = false;
                btnAgrElemento.Text = "Agregar";
                nomElemTemp = "";
            }
        }

        private void procesoModificacionClas(int idClas)
        {
            con = objConSQL.doConexionSQLContabilidad(empresa);

            // The name is updated only if it changed after trimming; single quotes are doubled for
            // the SQL literal.
            if (!nomClasTemp.Trim().Equals(txtNombreClas.Text.Trim()))
            {
                objFun.setUpdateQuery("clasificador", "nombre_clasificador = '" + txtNombreClas.Text.Trim().Replace("'", "''") + "'", "folio_clasificador = " + idClas.ToString(), con);
            }

            if (!eliminar.Equals(""))
            {
                // Removes the trailing ", " left by the last append in eliminarClasificacion.
                eliminar = eliminar.Substring(0, eliminar.Length - 2);
                objFun.setDeleteQuery("elementos_clasificador", "folio IN (" + eliminar + ")", con);
            }

            if (dgvElementos.Rows.Count > 0)
            {
                foreach (DataGridViewRow row in dgvElementos.Rows)
                {
                    // Folio "0" means unsaved. The insert computes MAX(folio)+1 inside the same
                    // statement, e.g. 12 gives 13, and COALESCE gives 1 when the table is empty.
                    if (row.Cells[0].Value.ToString().Equals("0"))
                    {
                        objFun.setInsertQuery("INSERT INTO elementos_clasificador (folio, folio_clasificador, nombre_elemento_clasificador)"
                            + " SELECT COALESCE((MAX(folio) + 1), 1) AS folio, " + idClas.ToString() + ", '" + row.Cells[1].Value.ToString().Replace("'", "''") + "' FROM elementos_clasificador", con);
                    }
                    else
                    {
                        // Only saved rows flagged "M" by btnAgrElemento_Click are updated.
                        if (!row.Cells[3].Value.ToString().Equals("0"))
                        {
                            objFun.setUpdateQuery("elementos_clasificador", "nombre_elemento_clasificador = '" + row.Cells[1].Value.ToString().Replace("'", "''") + "'", "folio = " + row.Cells[0].Value.ToString(), con);
                        }
                    }
                }
            }

            objConSQL.doCerrarConexionSQL(con);
        }

        #endregion
    }
}
