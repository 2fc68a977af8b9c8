/*
 * Exports every user, joined to department and job position, to an Excel report after decrypting
 * each stored secret word, and hides or shows grid rows by a status cell. The report click shows
 * the wait window, calls usuariosAExcel to fill a table through ref, then hands that table to the
 * Excel exporter or shows a no-records message, hiding the wait window on both paths.
 */
using System;
using System.Windows.Forms;
using Sistema_Presupuesto.UsuariosExcel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

namespace Sistema_Presupuesto
{
    public partial class frmUsuarios : Form
    {
        /// <summary>
        /// Replaces the caller's table through ref and returns true only when at least one row came
        /// back; the caller uses the result to choose between export and the message.
        /// </summary>
        private bool usuariosAExcel(ref System.Data.DataTable dtUsuariosPr)
        {
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            // The LEFT JOINs keep users with no department or position, whose columns come back
            // null, and the 1=1 filter selects every user, active or not. Column order matters:
            // Password is the ninth column, index 8.
            dtUsuariosPr = objFunciones.getSelectQueryBusquedaGrid("Presupuesto_Usuario U LEFT JOIN Presupuesto_Depto D ON D.idDepartamento = U.idDepartamento LEFT JOIN Presupuesto_Puestos P ON P.ID_PUESTO = U.idPuesto", "U.Nombre as Nombre, U.idUsuario AS ID, U.Usuario, D.Nombre_Departamento as Departamento" +
                                            ", P.NOMBRE_PUESTO as Puesto, ISNULL(U.Correo,'') as Correo, ISNULL(U.Telefono,'') as Telefono, CASE WHEN U.Activo = 1 THEN 'Activo' ELSE 'Inactivo' END as Estado" +
                                            ", ISNULL(U.Palabra_Secreta,'') as Password", "1=1", conexion);
            // The connection is closed before the rows are processed, since the decryption below
            // works only on the in-memory table.
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

            if (dtUsuariosPr != null && dtUsuariosPr.Rows.Count > 0)
            {
                foreach (DataRow dr in dtUsuariosPr.Rows)
                {
                    // Index 8 is the Password column; ISNULL turns null into an empty string,
                    // which is skipped, and any other value is replaced in place by its decrypted
                    // text.
                    if (!dr[8].ToString().Equals(""))
                    {
                        dr[8] = objFunciones.Desencriptar(dr[8].ToString());
                    }
                }
                return true;
            }
            else
            {
                return false;
            }

        }
        private void btnReportUsuarios_Click(object sender, EventArgs e)
        {
            ventanaEspera(true, false, "");

            System.Data.DataTable dtUsuariosPr = new System.Data.DataTable();

            if (usuariosAExcel(ref dtUsuariosPr))
            {
                ClsExportarExcel objClsExportarExcel = new ClsExportarExcel();
                objClsExportarExcel.GENERATE_ReporteExcelUsuarios(dtUsuariosPr);

                ventanaEspera(false, false, "");
            }
            else
            {
                ventanaEspera(false, false, "");
                MessageBox.Show("No existen registros de Usuarios", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        private void txtRutaExcel_Leave(object sender, EventArgs e)
        {
            // A path of only spaces counts as empty. The check runs when focus leaves the box, so
            // the button state follows the text only then.
            if (txtRutaExcel.Text.Trim().Equals(""))
            {
                btnCargarUsuarios.Enabled = false;
            }
            else
            {
                btnCargarUsuarios.Enabled = true;
            }
        }

        /// <summary>
        /// The row count is read once, and every row whose column-16 text equals validar gets the
        /// given visibility. Rows made visible are shaded light gray, and that shading is not reset
        /// when they are hidden again.
        /// </summary>
        private void esconderMostrarFilasDGV(DataGridView dgv, bool visibleRow, string validar)
        {
            int intNFilasDGV = dgv.RowCount;

            for (int i = 0; i <= intNFilasDGV - 1; i++)
            {
                if (dgv.Rows[i].Cells[16].Value.ToString().Equals(validar))
                {
                    // The current cell is cleared first because the grid does not allow hiding the
                    // row that holds it.
                    dgv.CurrentCell = null;
                    dgv.Rows[i].Visible = visibleRow;
                    if (visibleRow)
                    {
                        dgv.Rows[i].DefaultCellStyle.BackColor = Color.LightGray;
                    }
                }
            }
        }

        private void chkMostrarAct_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMostrarAct.Checked)
            {
                // Checking the box hides rows whose column-16 value is "0". Clearing it shows them
                // again, shaded.
                esconderMostrarFilasDGV(dgvUsuarios, false, "0");
            }
            else 
            {
                esconderMostrarFilasDGV(dgvUsuarios, true, "0");
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, and the base form
            // is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
