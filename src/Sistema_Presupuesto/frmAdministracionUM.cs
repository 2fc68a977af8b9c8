/*
 * Maintains the UNIDADES catalog of units and abbreviations in a company's database. It lists rows
 * in a grid, filters them in memory, and saves or deactivates the selected one. idSeleccionado is
 * the shared state: 0 means the panel holds a new unit, otherwise it is the IDUNIDAD loaded by a
 * grid click, and it decides between INSERT and UPDATE. Each action opens and closes its own
 * connection for empresa. Saving goes straight to the insert or update with no prior duplicate
 * query. After a successful change the list is reloaded and the panel cleared.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmAdministracionUM : Form
    {
        private clsFunciones objFunciones = new clsFunciones();
        private clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();
        private string empresa;
        private int idUsuario;
        /// <summary>
        /// Last loaded list; the grid binds to it and filtering uses its DefaultView.
        /// </summary>
        private DataTable dtDatos;
        /// <summary>
        /// 0 for a new record, otherwise the IDUNIDAD being edited.
        /// </summary>
        private int idSeleccionado = 0;

        public frmAdministracionUM(string empresa, int idUsuario)
        {
            InitializeComponent();
            this.empresa = empresa;
            this.idUsuario = idUsuario;
        }

        private void frmAdministracionUM_Load(object sender, EventArgs e)
        {
            cargarDatos();
            limpiarCampos();
        }

        private void cargarDatos()
        {
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            if (conexion == null) return;
            // Rows without an Activo value count as active; the cast to bit makes the column
            // comparable with true. Cells are later read by position in this order: ID, Unidad,
            // Abreviatura, Activo.
            dtDatos = objFunciones.SELECT_DataTable("SELECT IDUNIDAD AS ID, NOMBRE AS [Unidad], ABREVIATURA AS [Abreviatura], CAST(ISNULL(Activo, 1) AS bit) AS Activo FROM UNIDADES ORDER BY NOMBRE", conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            // No columns means the query failed; the grid keeps its earlier binding.
            if (dtDatos.Columns.Count == 0)
            {
                MessageBox.Show("No se pudo consultar el catálogo.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            dgvDatos.DataSource = dtDatos;
            dgvDatos.Columns[0].Visible = false;
            // The new table needs the current search and inactive filter applied again.
            filtrar();
        }

        private void filtrar()
        {
            if (dtDatos == null || dtDatos.Columns.Count == 0) return;
            // Quotes are doubled and [, % and * bracketed so they match literally in the DataView
            // LIKE, e.g. "m*" becomes "m[*]".
            string texto = txtBuscar.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            string filtro = texto.Length > 0 ? string.Format("([Unidad] LIKE '%{0}%' OR [Abreviatura] LIKE '%{0}%')", texto) : "";
            // With the box unchecked only active rows remain; checked with no search text, the
            // filter is empty and every row shows.
            if (!chkMostrarInactivos.Checked) filtro += (filtro.Length > 0 ? " AND " : "") + "Activo = true";
            dtDatos.DefaultView.RowFilter = filtro;
        }

        private void limpiarCampos()
        {
            idSeleccionado = 0;
            txtNOMBRE.Text = "";
            txtABREVIATURA.Text = "";
            chkActivo.Checked = true;
            gbDatos.Text = "Nuevo registro";
        }

        private void dgvDatos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (RowIndex -1) are ignored.
            if (e.RowIndex < 0 || dgvDatos.CurrentRow == null) return;
            DataGridViewRow fila = dgvDatos.CurrentRow;
            idSeleccionado = Convert.ToInt32(fila.Cells[0].Value);
            txtNOMBRE.Text = Convert.ToString(fila.Cells[1].Value).Trim();
            txtABREVIATURA.Text = Convert.ToString(fila.Cells[2].Value).Trim();
            chkActivo.Checked = Convert.ToBoolean(fila.Cells[3].Value);
            gbDatos.Text = "Editar registro";
        }

        /// <summary>
        /// Trims and doubles single quotes to build a SQL string literal.
        /// </summary>
        private string valorSQL(string texto)
        {
            return "'" + texto.Trim().Replace("'", "''") + "'";
        }

        /// <summary>
        /// Both fields are required; valores gets Unidad and then Abreviatura as SQL literals, and
        /// on the first empty field the method shows a message, focuses it and returns false.
        /// </summary>
        private bool validarCampos(ref string[] valores)
        {
            valores = new string[2];
            if (txtNOMBRE.Text.Trim().Length == 0)
            {
                MessageBox.Show("Capture el campo Unidad.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtNOMBRE.Focus();
                return false;
            }
            valores[0] = valorSQL(txtNOMBRE.Text);
            if (txtABREVIATURA.Text.Trim().Length == 0)
            {
                MessageBox.Show("Capture el campo Abreviatura.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtABREVIATURA.Focus();
                return false;
            }
            valores[1] = valorSQL(txtABREVIATURA.Text);
            return true;
        }

        private void tsbNuevo_Click(object sender, EventArgs e)
        {
            limpiarCampos();
            txtNOMBRE.Focus();
        }

        private void tsbGuardar_Click(object sender, EventArgs e)
        {
            string[] valores = null;
            if (!validarCampos(ref valores)) return;
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            if (conexion == null) return;
            string activo = chkActivo.Checked ? "1" : "0";
            bool error;
            if (idSeleccionado == 0)
            {
                // Next IDUNIDAD is the current maximum plus one, e.g. 7 gives 8.
                int id = objFunciones.doObtenerMaximo("UNIDADES", "IDUNIDAD", conexion) + 1;
                error = objFunciones.setInsertQuery("UNIDADES", "IDUNIDAD, NOMBRE, ABREVIATURA, Activo", id.ToString() + ", " + valores[0] + ", " + valores[1] + ", " + activo, conexion);
                if (!error) idSeleccionado = id;
            }
            else
            {
                error = objFunciones.setUpdateQuery("UPDATE UNIDADES SET " + "NOMBRE = " + valores[0] + ", " + "ABREVIATURA = " + valores[1] + ", " + "Activo = " + activo + " WHERE IDUNIDAD = " + idSeleccionado.ToString(), conexion);
            }
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            // On failure the panel keeps the typed values.
            if (!error)
            {
                MessageBox.Show("Registro guardado.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cargarDatos();
                limpiarCampos();
            }
        }

        private void tsbDesactivar_Click(object sender, EventArgs e)
        {
            // A row must be loaded from the grid first.
            if (idSeleccionado == 0)
            {
                MessageBox.Show("Seleccione un registro.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("¿Desea desactivar el registro seleccionado?", "Mensaje del Sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            if (conexion == null) return;
            // Deactivation sets Activo to 0 and keeps the row.
            objFunciones.setUpdateQuery("UPDATE UNIDADES SET Activo = 0 WHERE IDUNIDAD = " + idSeleccionado.ToString(), conexion);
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
