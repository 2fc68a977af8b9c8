/*
 * Lets the user pick which system users sign authorizations, using pairs of grids: available users
 * on the left, assigned signers on the right. On load, three of the four tabs are removed, so only
 * the first tab is left. Category 1 data is read into two DataTables that become the grids'
 * DataSource. Double-clicks and the arrow button move a row by adding a new row to the other
 * grid's table and removing the current row from its own grid, so nothing touches the database
 * until save. Saving deletes every configuration row for a category and inserts one row per
 * assigned grid row, in grid order. The toolbar save writes category 1 only.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Diagnostics;
using Sistema_Presupuesto;

namespace Sistema_Presupuesto
{
    public partial class frmFirmas : Form
    {
        private SqlConnection conexion;
        private clsFunciones objFunciones = new clsFunciones();
        /// <summary>
        /// Opens the connection from the company value and closes it; load and both save handlers
        /// each open their own connection and close it before returning.
        /// </summary>
        private clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();
        /// <summary>
        /// Set once by the constructor and passed on every call to doConexionSQLContabilidad.
        /// </summary>
        private string empresa;

        public frmFirmas(string empresa)
        {
            InitializeComponent();
            this.empresa = empresa;
        }

        /// <summary>
        /// Builds the only tab left on screen and opens and closes its own local connection, which
        /// is separate from the conexion field.
        /// </summary>
        private void frmFirmas_Load(object sender, EventArgs e)
        {
            // Each RemoveAt(1) removes whatever tab is at index 1 at that moment: tabPage4 first,
            // then tabPage5 moves up and is removed, then tabPage6. Only tabPage2 (index 0) is
            // left.
            tabControl1.TabPages.RemoveAt(1);
            tabControl1.TabPages.RemoveAt(1);
            tabControl1.TabPages.RemoveAt(1);

            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            // Both grids must be bound before the column settings below, because a grid bound to a
            // DataTable only has columns once its DataSource is set.
            agregarUsuariosDisponibles(conexion, 1);
            doObtenerConfiguracionFirmas(conexion, 1);

            dgUsuariosDisponiblesSolicitud.RowHeadersVisible = false;
            // Column 0 is Administrativo, the code that the double-click handlers compare and
            // copy. Hiding it leaves only the descripci name visible, widened to nearly fill the
            // 215-pixel grid.
            dgUsuariosDisponiblesSolicitud.Columns[0].Visible = false;
            dgUsuariosDisponiblesSolicitud.Columns[1].Width = 210;

            dgFirmasAsignadasSolicitud.RowHeadersVisible = false;
            // Hides the id and usuario columns so only nombre (column 2) shows. Column 1 stays in
            // the row because save reads it.
            dgFirmasAsignadasSolicitud.Columns[0].Visible = false;
            dgFirmasAsignadasSolicitud.Columns[1].Visible = false;
            dgFirmasAsignadasSolicitud.Columns[2].Width = 210;
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

        /// <summary>
        /// Reads every user registered for the given category, with the user's description, ordered
        /// by uf.id. It does not exclude users already assigned. Only category 1 binds a grid; any
        /// other category reads the data and drops it.
        /// </summary>
        public void agregarUsuariosDisponibles(SqlConnection conexion, int categoria)
        {
            string query = "select uf.Administrativo, a.descripci from Sistema_Administracion_Usuario_Firmas uf inner join Administrativo a on uf.Administrativo = a.Codigo where uf.categoria = " + categoria + " order by uf.id asc";

            SqlCommand command = new SqlCommand(query, conexion);

            // The reader is closed before Fill because the connection can have only one open
            // reader, and the adapter runs the same command again to fill the table.
            SqlDataReader dr = command.ExecuteReader();
            SqlDataAdapter da = new SqlDataAdapter(command);
            dr.Close();

            DataTable dt = new DataTable();
            da.Fill(dt);

            if (categoria == 1)
                dgUsuariosDisponiblesSolicitud.DataSource = dt;
        }

        /// <summary>
        /// Loads the users already configured as signers for the category. The inner join to the
        /// configuration table keeps only users who have a row there. The columns are id, usuario,
        /// nombre and Categoria, and the double-click handlers and save rely on these names and
        /// positions.
        /// </summary>
        private void doObtenerConfiguracionFirmas(SqlConnection conexion, int categoria)
        {
            string strSQL = @"SELECT uf.id, uf.Administrativo as usuario, a.descripci as nombre, conf.Categoria FROM Sistema_Administracion_Usuario_Firmas as uf INNER JOIN Administrativo as a ON uf.Administrativo = a.Codigo INNER JOIN Sistema_Administracion_Configuracion_Firmas as conf ON uf.id = conf.Administrativo_usuario_firma WHERE uf.categoria = " + categoria;
            try
            {
               
                SqlCommand command = new SqlCommand(strSQL, conexion);

                SqlDataReader dr = command.ExecuteReader();
                SqlDataAdapter da = new SqlDataAdapter(command);
                dr.Close();

                DataTable dt = new DataTable();
                da.Fill(dt);

                if (categoria == 1)
                    dgFirmasAsignadasSolicitud.DataSource = dt;
            }
            catch (Exception ex)
            {
                // On failure the exception only goes to debug output, and the grid keeps whatever
                // DataSource it had before.
                Debug.WriteLine(ex);
            }
        }

        /// <summary>
        /// Same delete-then-reinsert pattern as doGuardarSolicitudes, for category 4.
        /// </summary>
        private void doGuardarDisminuciones(SqlConnection conexion)
        {
            objFunciones.setDeleteQuery("Sistema_Administracion_Configuracion_Firmas", "Categoria = 4", conexion);
            foreach (DataGridViewRow row in dgFirmasAsignadasDisminuciones.Rows)
            {
                int idFirmaConfig = objFunciones.doObtenerMaximo("Sistema_Administracion_Configuracion_Firmas", "id", conexion);
                idFirmaConfig = idFirmaConfig + 1;
                string valoresInsert = idFirmaConfig.ToString() + @",'" + row.Cells[1].Value.ToString().Replace("'", "''") + "', 4, (SELECT id FROM Sistema_Administracion_Usuario_Firmas WHERE categoria = 4 AND Administrativo = '" + row.Cells[1].Value.ToString().Replace("'", "''") + "')";
                objFunciones.setInsertQuery("Sistema_Administracion_Configuracion_Firmas", "id,Administrativo,Categoria,Administrativo_usuario_firma", valoresInsert, conexion);
            };
        }

        /// <summary>
        /// Same delete-then-reinsert pattern as doGuardarSolicitudes, for category 3.
        /// </summary>
        private void doGuardarTraspasos(SqlConnection conexion)
        {
            objFunciones.setDeleteQuery("Sistema_Administracion_Configuracion_Firmas", "Categoria = 3", conexion);
            foreach (DataGridViewRow row in dgFirmasAsignadasTraspasos.Rows)
            {
                int idFirmaConfig = objFunciones.doObtenerMaximo("Sistema_Administracion_Configuracion_Firmas", "id", conexion);
                idFirmaConfig = idFirmaConfig + 1;
                string valoresInsert = idFirmaConfig.ToString() + @",'" + row.Cells[1].Value.ToString().Replace("'", "''") + "', 3, (SELECT id FROM Sistema_Administracion_Usuario_Firmas WHERE categoria = 3 AND Administrativo = '" + row.Cells[1].Value.ToString().Replace("'", "''") + "')";
                objFunciones.setInsertQuery("Sistema_Administracion_Configuracion_Firmas", "id,Administrativo,Categoria,Administrativo_usuario_firma", valoresInsert, conexion);
            }
        }

        /// <summary>
        /// Same delete-then-reinsert pattern as doGuardarSolicitudes, for category 2.
        /// </summary>
        private void doGuardarIncrementos(SqlConnection conexion)
        {
            objFunciones.setDeleteQuery("Sistema_Administracion_Configuracion_Firmas", "Categoria = 2", conexion);
            foreach (DataGridViewRow row in dgFirmasAsignadasIncremento.Rows)
            {
                int idFirmaConfig = objFunciones.doObtenerMaximo("Sistema_Administracion_Configuracion_Firmas", "id", conexion);
                idFirmaConfig = idFirmaConfig + 1;
                string valoresInsert = idFirmaConfig.ToString() + @",'" + row.Cells[1].Value.ToString().Replace("'", "''") + "', 2, (SELECT id FROM Sistema_Administracion_Usuario_Firmas WHERE categoria = 2 AND Administrativo = '" + row.Cells[1].Value.ToString().Replace("'", "''") + "')";
                objFunciones.setInsertQuery("Sistema_Administracion_Configuracion_Firmas", "id,Administrativo,Categoria,Administrativo_usuario_firma", valoresInsert, conexion);
            }

        }

        /// <summary>
        /// Replaces the stored category 1 configuration with the current contents of the assigned
        /// grid. First every row with Categoria = 1 is deleted, then one row is inserted per grid
        /// row, in display order. An empty grid therefore leaves the category with no signers.
        /// </summary>
        private void doGuardarSolicitudes(SqlConnection conexion)
        {
            objFunciones.setDeleteQuery("Sistema_Administracion_Configuracion_Firmas", "Categoria = 1", conexion);
            foreach (DataGridViewRow row in dgFirmasAsignadasSolicitud.Rows)
            {
                // Called again for each grid row, after the previous row's insert. If it returns 7
                // the first row gets id 8; the next call comes after that insert.
                int idFirmaConfig = objFunciones.doObtenerMaximo("Sistema_Administracion_Configuracion_Firmas", "id", conexion);
                idFirmaConfig = idFirmaConfig + 1;
                // Builds the VALUES list from Cells[1] (usuario). A single quote in the code is
                // doubled, so ab'c becomes ab''c inside the literal. The subselect looks up the
                // matching Sistema_Administracion_Usuario_Firmas id for the same category and
                // code.
                string valoresInsert = idFirmaConfig.ToString() + @",'" + row.Cells[1].Value.ToString().Replace("'", "''") + "', 1, (SELECT id FROM Sistema_Administracion_Usuario_Firmas WHERE categoria = 1 AND Administrativo = '" + row.Cells[1].Value.ToString().Replace("'", "''") + "')";
                objFunciones.setInsertQuery("Sistema_Administracion_Configuracion_Firmas", "id,Administrativo,Categoria,Administrativo_usuario_firma", valoresInsert, conexion);
            }


        }

        /// <summary>
        /// Moves the current available user into the assigned grid unless its code is already
        /// there. On a match, the user is told and nothing moves.
        /// </summary>
        private void dgUsuariosDisponiblesSolicitud_DoubleClick(object sender, EventArgs e)
        {
            if (dgUsuariosDisponiblesSolicitud.RowCount > 0)
            {
                int asignado = 0;
                foreach (DataGridViewRow fila in dgFirmasAsignadasSolicitud.Rows)
                {
                    // Compares the available row's code (column 0, Administrativo) with the
                    // assigned row's usuario (column 1). The loop does not stop on a match; it
                    // only sets the flag.
                    if (dgUsuariosDisponiblesSolicitud.CurrentRow.Cells[0].Value.ToString().Equals(fila.Cells[1].Value.ToString()))
                    {
                        MessageBox.Show("El usuario " + dgUsuariosDisponiblesSolicitud.CurrentRow.Cells[0].Value.ToString() + " ya existe en usuarios asignados.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        asignado = 1;
                    }
                }
                if (asignado == 0)
                {
                    // NewRow uses the bound table's schema. id is set to 0 and Categoria is left
                    // empty, but save reads only usuario, so neither value is written.
                    DataTable origen = dgFirmasAsignadasSolicitud.DataSource as DataTable;
                    DataRow fila = origen.NewRow();
                    fila["id"] = 0;
                    fila["usuario"] = dgUsuariosDisponiblesSolicitud.CurrentRow.Cells[0].Value.ToString();
                    fila["nombre"] = dgUsuariosDisponiblesSolicitud.CurrentRow.Cells[1].Value.ToString();
                    origen.Rows.Add(fila);
                    dgFirmasAsignadasSolicitud.DataSource = origen;

                    // The index is read after the add, from the available grid's current row, so
                    // the row removed is the one just copied.
                    int indice = dgUsuariosDisponiblesSolicitud.CurrentRow.Index;
                    dgUsuariosDisponiblesSolicitud.Rows.RemoveAt(indice);
                }
            }
        }

        /// <summary>
        /// Moves the current assigned signer back to the available grid without any duplicate
        /// check, filling that table's Administrativo and descripci columns from usuario (cell 1)
        /// and nombre (cell 2).
        /// </summary>
        private void dgFirmasAsignadasSolicitud_DoubleClick(object sender, EventArgs e)
        {
            if (dgFirmasAsignadasSolicitud.RowCount > 0)
            {
                DataTable destino = dgUsuariosDisponiblesSolicitud.DataSource as DataTable;
                DataRow fila = destino.NewRow();
                fila["Administrativo"] = dgFirmasAsignadasSolicitud.CurrentRow.Cells[1].Value.ToString();
                fila["descripci"] = dgFirmasAsignadasSolicitud.CurrentRow.Cells[2].Value.ToString();
                destino.Rows.Add(fila);
                dgUsuariosDisponiblesSolicitud.DataSource = destino;

                int indice = dgFirmasAsignadasSolicitud.CurrentRow.Index;
                dgFirmasAsignadasSolicitud.Rows.RemoveAt(indice);
            }
        }

        /// <summary>
        /// Does the same move as the available grid's double-click, but without the duplicate
        /// check. Any exception, for example when there is no current row, is caught and ignored,
        /// so the click then does nothing.
        /// </summary>
        private void btnAsignarFacturasPedimento_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable origen = dgFirmasAsignadasSolicitud.DataSource as DataTable;
                DataRow fila = origen.NewRow();
                fila["id"] = 0;
                fila["usuario"] = dgUsuariosDisponiblesSolicitud.CurrentRow.Cells[0].Value.ToString();
                fila["nombre"] = dgUsuariosDisponiblesSolicitud.CurrentRow.Cells[1].Value.ToString();
                origen.Rows.Add(fila);
                dgFirmasAsignadasSolicitud.DataSource = origen;

                int indice = dgUsuariosDisponiblesSolicitud.CurrentRow.Index;
                dgUsuariosDisponiblesSolicitud.Rows.RemoveAt(indice);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Category 2 version of the move to assigned. It has no duplicate check, and it needs the
        /// grid to have a DataTable bound.
        /// </summary>
        private void dgUsuariosDisponiblesIncremento_DoubleClick(object sender, EventArgs e)
        {
            if (dgUsuariosDisponiblesIncremento.RowCount > 0)
            {
                DataTable origen = dgFirmasAsignadasIncremento.DataSource as DataTable;
                DataRow fila = origen.NewRow();
                fila["id"] = 0;
                fila["usuario"] = dgUsuariosDisponiblesIncremento.CurrentRow.Cells[0].Value.ToString();
                fila["nombre"] = dgUsuariosDisponiblesIncremento.CurrentRow.Cells[1].Value.ToString();
                origen.Rows.Add(fila);
                dgFirmasAsignadasIncremento.DataSource = origen;

                int indice = dgUsuariosDisponiblesIncremento.CurrentRow.Index;
                dgUsuariosDisponiblesIncremento.Rows.RemoveAt(indice);
            }
        }

        /// <summary>
        /// Same move as the double-click above, without the row-count check.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            DataTable origen = dgFirmasAsignadasIncremento.DataSource as DataTable;
            DataRow fila = origen.NewRow();
            fila["id"] = 0;
            fila["usuario"] = dgUsuariosDisponiblesIncremento.CurrentRow.Cells[0].Value.ToString();
            fila["nombre"] = dgUsuariosDisponiblesIncremento.CurrentRow.Cells[1].Value.ToString();
            origen.Rows.Add(fila);
            dgFirmasAsignadasIncremento.DataSource = origen;

            int indice = dgUsuariosDisponiblesIncremento.CurrentRow.Index;
            dgUsuariosDisponiblesIncremento.Rows.RemoveAt(indice);
        }

        /// <summary>
        /// Writes usuario and nombre columns into the available grid's table. This relies on that
        /// table having columns with those names.
        /// </summary>
        private void dgFirmasAsignadasIncremento_DoubleClick(object sender, EventArgs e)
        {
            if (dgFirmasAsignadasIncremento.RowCount > 0)
            {
                DataTable destino = dgUsuariosDisponiblesIncremento.DataSource as DataTable;
                DataRow fila = destino.NewRow();
                fila["usuario"] = dgFirmasAsignadasIncremento.CurrentRow.Cells[1].Value.ToString();
                fila["nombre"] = dgFirmasAsignadasIncremento.CurrentRow.Cells[2].Value.ToString();
                destino.Rows.Add(fila);
                dgUsuariosDisponiblesIncremento.DataSource = destino;

                int indice = dgFirmasAsignadasIncremento.CurrentRow.Index;
                dgFirmasAsignadasIncremento.Rows.RemoveAt(indice);
            }
        }

        /// <summary>
        /// Category 3 version of the move to assigned, with the same pattern as the category 2
        /// handler.
        /// </summary>
        private void dgUsuariosDisponiblesTraspasos_DoubleClick(object sender, EventArgs e)
        {
            if (dgUsuariosDisponiblesTraspasos.RowCount > 0)
            {
                DataTable origen = dgFirmasAsignadasTraspasos.DataSource as DataTable;
                DataRow fila = origen.NewRow();
                fila["id"] = 0;
                fila["usuario"] = dgUsuariosDisponiblesTraspasos.CurrentRow.Cells[0].Value.ToString();
                fila["nombre"] = dgUsuariosDisponiblesTraspasos.CurrentRow.Cells[1].Value.ToString();
                origen.Rows.Add(fila);
                dgFirmasAsignadasTraspasos.DataSource = origen;

                int indice = dgUsuariosDisponiblesTraspasos.CurrentRow.Index;
                dgUsuariosDisponiblesTraspasos.Rows.RemoveAt(indice);
            }
        }

        /// <summary>
        /// Same move as the double-click above, without the row-count check.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            DataTable origen = dgFirmasAsignadasTraspasos.DataSource as DataTable;
            DataRow fila = origen.NewRow();
            fila["id"] = 0;
            fila["usuario"] = dgUsuariosDisponiblesTraspasos.CurrentRow.Cells[0].Value.ToString();
            fila["nombre"] = dgUsuariosDisponiblesTraspasos.CurrentRow.Cells[1].Value.ToString();
            origen.Rows.Add(fila);
            dgFirmasAsignadasTraspasos.DataSource = origen;

            int indice = dgUsuariosDisponiblesTraspasos.CurrentRow.Index;
            dgUsuariosDisponiblesTraspasos.Rows.RemoveAt(indice);
        }

        /// <summary>
        /// Category 3 move back to available, using usuario and nombre column names in that grid's
        /// table.
        /// </summary>
        private void dgFirmasAsignadasTraspasos_DoubleClick(object sender, EventArgs e)
        {
            if (dgFirmasAsignadasTraspasos.RowCount > 0)
            {
                DataTable destino = dgUsuariosDisponiblesTraspasos.DataSource as DataTable;
                DataRow fila = destino.NewRow();
                fila["usuario"] = dgFirmasAsignadasTraspasos.CurrentRow.Cells[1].Value.ToString();
                fila["nombre"] = dgFirmasAsignadasTraspasos.CurrentRow.Cells[2].Value.ToString();
                destino.Rows.Add(fila);
                dgUsuariosDisponiblesTraspasos.DataSource = destino;

                int indice = dgFirmasAsignadasTraspasos.CurrentRow.Index;
                dgFirmasAsignadasTraspasos.Rows.RemoveAt(indice);
            }
        }

        /// <summary>
        /// Category 4 version of the move to assigned, with the same pattern as the category 2
        /// handler.
        /// </summary>
        private void dgUsuariosDisponiblesDisminuciones_DoubleClick(object sender, EventArgs e)
        {
            if (dgUsuariosDisponiblesDisminuciones.RowCount > 0)
            {
                DataTable origen = dgFirmasAsignadasDisminuciones.DataSource as DataTable;
                DataRow fila = origen.NewRow();
                fila["id"] = 0;
                fila["usuario"] = dgUsuariosDisponiblesDisminuciones.CurrentRow.Cells[0].Value.ToString();
                fila["nombre"] = dgUsuariosDisponiblesDisminuciones.CurrentRow.Cells[1].Value.ToString();
                origen.Rows.Add(fila);
                dgFirmasAsignadasDisminuciones.DataSource = origen;

                int indice = dgUsuariosDisponiblesDisminuciones.CurrentRow.Index;
                dgUsuariosDisponiblesDisminuciones.Rows.RemoveAt(indice);
            }
        }

        /// <summary>
        /// Same move as the double-click above, without the row-count check.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            DataTable origen = dgFirmasAsignadasDisminuciones.DataSource as DataTable;
            DataRow fila = origen.NewRow();
            fila["id"] = 0;
            fila["usuario"] = dgUsuariosDisponiblesDisminuciones.CurrentRow.Cells[0].Value.ToString();
            fila["nombre"] = dgUsuariosDisponiblesDisminuciones.CurrentRow.Cells[1].Value.ToString();
            origen.Rows.Add(fila);
            dgFirmasAsignadasDisminuciones.DataSource = origen;

            int indice = dgUsuariosDisponiblesDisminuciones.CurrentRow.Index;
            dgUsuariosDisponiblesDisminuciones.Rows.RemoveAt(indice);
        }

        /// <summary>
        /// Category 4 move back to available, using usuario and nombre column names in that grid's
        /// table.
        /// </summary>
        private void dgFirmasAsignadasDisminuciones_DoubleClick(object sender, EventArgs e)
        {
            if (dgFirmasAsignadasDisminuciones.RowCount > 0)
            {
                DataTable destino = dgUsuariosDisponiblesDisminuciones.DataSource as DataTable;
                DataRow fila = destino.NewRow();
                fila["usuario"] = dgFirmasAsignadasDisminuciones.CurrentRow.Cells[1].Value.ToString();
                fila["nombre"] = dgFirmasAsignadasDisminuciones.CurrentRow.Cells[2].Value.ToString();
                destino.Rows.Add(fila);
                dgUsuariosDisponiblesDisminuciones.DataSource = destino;

                int indice = dgFirmasAsignadasDisminuciones.CurrentRow.Index;
                dgFirmasAsignadasDisminuciones.Rows.RemoveAt(indice);
            }
        }

        /// <summary>
        /// Saves category 1 always, then categories 2 to 4 only when their assigned grid has a
        /// DataSource, all on one connection. The message is shown after the connection is closed.
        /// </summary>
        private void guardarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            doGuardarSolicitudes(conexion);
            // A grid whose DataSource is null is skipped. Otherwise doGuardarIncrementos would
            // delete the stored category 2 signers and insert none.
            if (dgFirmasAsignadasIncremento.DataSource != null) doGuardarIncrementos(conexion);
            if (dgFirmasAsignadasTraspasos.DataSource != null) doGuardarTraspasos(conexion);
            if (dgFirmasAsignadasDisminuciones.DataSource != null) doGuardarDisminuciones(conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            MessageBox.Show("Guardado correctamente", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void cerrarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The toolbar save writes only category 1. The other categories stay as stored, which
        /// matches load keeping only the first tab.
        /// </summary>
        private void tsbGuardarFormasAutorizacion_Click(object sender, EventArgs e)
        {
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            doGuardarSolicitudes(conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            MessageBox.Show("Guardado correctamente", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void tsbCerrarFirmasAutorizacion_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
