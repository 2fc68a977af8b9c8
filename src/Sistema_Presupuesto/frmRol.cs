/*
 * Maintains the Presupuesto_Roles catalogue. All roles are loaded into a grid and filtered in
 * memory by text and active state. The user creates, edits or deactivates a role through the
 * fields under the grid. idSeleccionado holds the role being edited, with 0 meaning a new record.
 * Clicking a row fills the fields, and a successful save or deactivation reloads the table and
 * clears them. The caller sets empresa before the form loads, and each operation opens its own
 * connection with it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmRol : Form
    {
        private clsFunciones objFunciones = new clsFunciones();
        private clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();
        public string empresa;
        private DataTable dtDatos;
        /// <summary>
        /// 0 means the fields describe a new role. Any other value is the idRol that Guardar
        /// updates.
        /// </summary>
        private int idSeleccionado = 0;

        public frmRol()
        {
            InitializeComponent();
        }

        private void frmRol_Load(object sender, EventArgs e)
        {
            cargarDatos();
            limpiarCampos();
        }

        private void cargarDatos()
        {
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            if (conexion == null) return;
            // A null activo is shown as active.
            dtDatos = objFunciones.SELECT_DataTable("SELECT idRol AS ID, roles AS [Rol], descripcion AS [Descripción], CAST(ISNULL(activo, 1) AS bit) AS Activo FROM Presupuesto_Roles ORDER BY idRol", conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            // A result with no columns is reported as a failed query. The grid keeps whatever it
            // showed before.
            if (dtDatos.Columns.Count == 0)
            {
                MessageBox.Show("No se pudo consultar el catálogo.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            dgvDatos.DataSource = dtDatos;
            // Hides ID. The other columns keep positions 1 to 3, which dgvDatos_CellClick reads.
            dgvDatos.Columns[0].Visible = false;
            // Reapplies the current search and inactive filter to the reloaded table.
            filtrar();
        }

        private void filtrar()
        {
            if (dtDatos == null || dtDatos.Columns.Count == 0) return;
            // Quotes are doubled, and [, % and * are bracketed, so typed text matches literally. [
            // is handled first so the added brackets aren't escaped twice.
            string texto = txtBuscar.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            string filtro = texto.Length > 0 ? string.Format("([Rol] LIKE '%{0}%' OR [Descripción] LIKE '%{0}%')", texto) : "";
            // Unless inactive roles are shown, only active rows remain. For example, the text adm
            // gives ([Rol] LIKE '%adm%' OR [Descripción] LIKE '%adm%') AND Activo = true.
            if (!chkMostrarInactivos.Checked) filtro += (filtro.Length > 0 ? " AND " : "") + "Activo = true";
            dtDatos.DefaultView.RowFilter = filtro;
        }

        private void limpiarCampos()
        {
            idSeleccionado = 0;
            txtRoles.Text = "";
            txtDescripcion.Text = "";
            chkActivo.Checked = true;
            gbDatos.Text = "Nuevo registro";
        }

        private void dgvDatos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || dgvDatos.CurrentRow == null) return;
            DataGridViewRow fila = dgvDatos.CurrentRow;
            // Cells are read by position: 0 ID, 1 Rol, 2 Descripción, 3 Activo.
            idSeleccionado = Convert.ToInt32(fila.Cells[0].Value);
            txtRoles.Text = Convert.ToString(fila.Cells[1].Value).Trim();
            txtDescripcion.Text = Convert.ToString(fila.Cells[2].Value).Trim();
            chkActivo.Checked = Convert.ToBoolean(fila.Cells[3].Value);
            gbDatos.Text = "Editar registro";
        }

        private string valorSQL(string texto)
        {
            // Wraps the trimmed text in quotes and doubles any ', so d'uso becomes 'd''uso'.
            return "'" + texto.Trim().Replace("'", "''") + "'";
        }

        /// <summary>
        /// Only Rol is required. On success, valores holds both fields already quoted for SQL.
        /// </summary>
        private bool validarCampos(ref string[] valores)
        {
            valores = new string[2];
            if (txtRoles.Text.Trim().Length == 0)
            {
                MessageBox.Show("Capture el campo Rol.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtRoles.Focus();
                return false;
            }
            valores[0] = valorSQL(txtRoles.Text);
            valores[1] = valorSQL(txtDescripcion.Text);
            return true;
        }

        private void tsbNuevo_Click(object sender, EventArgs e)
        {
            limpiarCampos();
            txtRoles.Focus();
        }

        private void tsbGuardar_Click(object sender, EventArgs e)
        {
            string[] valores = null;
            if (!validarCampos(ref valores)) return;
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            if (conexion == null) return;
            string activo = chkActivo.Checked ? "1" : "0";
            // A false result from the insert or update is treated as success. Otherwise nothing is
            // reloaded and the fields keep their values.
            bool error;
            if (idSeleccionado == 0)
            {
                // A new id is the current maximum idRol plus 1, read just before the insert.
                int id = objFunciones.doObtenerMaximo("Presupuesto_Roles", "idRol", conexion) + 1;
                error = objFunciones.setInsertQuery("Presupuesto_Roles", "idRol, roles, descripcion, activo", id.ToString() + ", " + valores[0] + ", " + valores[1] + ", " + activo, conexion);
                // The new id is stored here, but the reload and limpiarCampos below then reset
                // idSeleccionado to 0.
                if (!error) idSeleccionado = id;
            }
            else
            {
                error = objFunciones.setUpdateQuery("UPDATE Presupuesto_Roles SET " + "roles = " + valores[0] + ", " + "descripcion = " + valores[1] + ", " + "activo = " + activo + " WHERE idRol = " + idSeleccionado.ToString(), conexion);
            }
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            if (!error)
            {
                MessageBox.Show("Registro guardado.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cargarDatos();
                limpiarCampos();
            }
        }

        private void tsbDesactivar_Click(object sender, EventArgs e)
        {
            if (idSeleccionado == 0)
            {
                MessageBox.Show("Seleccione un registro.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Nothing changes unless the user answers Yes.
            if (MessageBox.Show("¿Desea desactivar el registro seleccionado?", "Mensaje del Sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            if (conexion == null) return;
            // Deactivation only sets activo to 0. The row stays and reappears when inactive roles
            // are shown. The table reloads whatever the update returns.
            objFunciones.setUpdateQuery("UPDATE Presupuesto_Roles SET activo = 0 WHERE idRol = " + idSeleccionado.ToString(), conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            cargarDatos();
            limpiarCampos();
        }

        private void chkMostrarInactivos_CheckedChanged(object sender, EventArgs e)
        {
            filtrar();
        }

        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            filtrar();
        }

        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
