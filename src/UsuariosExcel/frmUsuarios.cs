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
        private bool usuariosAExcel(ref System.Data.DataTable dtUsuariosPr)
        {
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            dtUsuariosPr = objFunciones.getSelectQueryBusquedaGrid("persona", "per_nombres + CHAR(32) + per_apellidos as Nombres, CONVERT(int,per_codigo_persona) AS codigo_persona, per_fecha_nacimiento as Fecha_Nacimiento" +
                                            ",per_identificacion as Identificacion, Serie_empleado as Num_Empleado, per_salario as salario, IFNULL(per_correo_electronico,'') as Correo, IFNULL(per_telefono,'NO EXISTE') " +
                                            " as telefono, IFNULL(per_password,'') as Password, per_cargo as Cargo, estado_nombre as Estado, IFNULL(per_clave_acceso, '') as Clave_Acceso", "1=1", conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

            if (dtUsuariosPr != null && dtUsuariosPr.Rows.Count > 0)
            {
                foreach (DataRow dr in dtUsuariosPr.Rows)
                {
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
            if (txtRutaExcel.Text.Trim().Equals(""))
            {
                btnCargarUsuarios.Enabled = false;
            }
            else
            {
                btnCargarUsuarios.Enabled = true;
            }
        }

        private void esconderMostrarFilasDGV(DataGridView dgv, bool visibleRow, string validar)
        {
            int intNFilasDGV = dgv.RowCount;

            for (int i = 0; i <= intNFilasDGV - 1; i++)
            {
                if (dgv.Rows[i].Cells[16].Value.ToString().Equals(validar))
                {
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
