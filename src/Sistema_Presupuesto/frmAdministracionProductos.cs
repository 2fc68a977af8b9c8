/*
 * Maintains the Productos catalog in a company's database. Rows are listed in a grid and filtered
 * in memory; the selected row can be edited, a new one inserted, or a row deactivated. Every
 * action opens a connection for empresa, runs its queries through clsFunciones and closes it.
 * idSeleccionado is the state the handlers share: 0 means the edit panel holds a new record, any
 * other value is the Id loaded by a grid click, and it decides whether saving inserts or updates.
 * After a successful save or a deactivation the table is reloaded and the panel cleared. Rows are
 * never deleted.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmAdministracionProductos : Form
    {
        private clsFunciones objFunciones = new clsFunciones();
        private clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();
        private string empresa;
        private string formatoFecha;
        private int idUsuario;
        /// <summary>
        /// Last loaded catalog; the grid is bound to it and filtrar sets its DefaultView.RowFilter.
        /// </summary>
        private DataTable dtDatos;
        /// <summary>
        /// 0 for a new record, otherwise the Id of the row being edited.
        /// </summary>
        private int idSeleccionado = 0;

        public frmAdministracionProductos(string empresa, string formatoFecha, int idUsuario)
        {
            InitializeComponent();
            this.empresa = empresa;
            this.formatoFecha = formatoFecha;
            this.idUsuario = idUsuario;
        }

        private void frmAdministracionProductos_Load(object sender, EventArgs e)
        {
            cargarDatos();
            limpiarCampos();
        }

        private void cargarDatos()
        {
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            // Without a connection the grid keeps what it showed before.
            if (conexion == null) return;
            // ISNULL(Activo, 1) counts rows with no Activo value as active, and the cast to bit
            // gives a boolean column the filter can compare with true. dgvDatos_CellClick reads
            // the cells by position, so the column order ID, Código, Nombre, Tipo, % IVA, Activo
            // must stay as it is.
            dtDatos = objFunciones.SELECT_DataTable("SELECT Id AS ID, Producto AS [Código], Nombre AS [Nombre], Tipo AS [Tipo], PorcentajeIva AS [% IVA], CAST(ISNULL(Activo, 1) AS bit) AS Activo FROM Productos ORDER BY Nombre", conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            // A table with no columns marks a failed query; the previous binding is left in place.
            if (dtDatos.Columns.Count == 0)
            {
                MessageBox.Show("No se pudo consultar el catálogo.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            dgvDatos.DataSource = dtDatos;
            dgvDatos.Columns[0].Visible = false;
            // The table is new, so the current search text and the inactive filter are applied
            // again.
            filtrar();
        }

        private void filtrar()
        {
            if (dtDatos == null || dtDatos.Columns.Count == 0) return;
            // Escapes the text for DataView filter syntax: single quotes are doubled, and [, % and
            // * are put in brackets so LIKE matches them literally, e.g. "50%" becomes "50[%]".
            string texto = txtBuscar.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            string filtro = texto.Length > 0 ? string.Format("([Código] LIKE '%{0}%' OR [Nombre] LIKE '%{0}%' OR [Tipo] LIKE '%{0}%')", texto) : "";
            // Unless inactive rows are requested, only Activo = true rows remain; with the box
            // checked and no search text the filter is empty and all rows show.
            if (!chkMostrarInactivos.Checked) filtro += (filtro.Length > 0 ? " AND " : "") + "Activo = true";
            dtDatos.DefaultView.RowFilter = filtro;
        }

        private void limpiarCampos()
        {
            idSeleccionado = 0;
            txtCodigo.Text = "";
            txtNombre.Text = "";
            txtTipo.Text = "";
            txtPorcentajeIva.Text = "";
            chkActivo.Checked = true;
            gbDatos.Text = "Nuevo registro";
        }

        private void dgvDatos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row (RowIndex -1) are ignored.
            if (e.RowIndex < 0 || dgvDatos.CurrentRow == null) return;
            DataGridViewRow fila = dgvDatos.CurrentRow;
            idSeleccionado = Convert.ToInt32(fila.Cells[0].Value);
            txtCodigo.Text = Convert.ToString(fila.Cells[1].Value).Trim();
            txtNombre.Text = Convert.ToString(fila.Cells[2].Value).Trim();
            txtTipo.Text = Convert.ToString(fila.Cells[3].Value).Trim();
            // A null % IVA shows as empty; otherwise the value is written in the current culture,
            // the same culture validarCampos parses with.
            txtPorcentajeIva.Text = fila.Cells[4].Value == DBNull.Value ? "" : Convert.ToDecimal(fila.Cells[4].Value).ToString(CultureInfo.CurrentCulture);
            chkActivo.Checked = Convert.ToBoolean(fila.Cells[5].Value);
            gbDatos.Text = "Editar registro";
        }

        private string valorSQL(string texto)
        {
            // Makes a SQL string literal: trims the text and doubles single quotes, e.g. O'Neil
            // becomes 'O''Neil'.
            return "'" + texto.Trim().Replace("'", "''") + "'";
        }

        /// <summary>
        /// Fills valores in the order Producto, Nombre, Tipo, PorcentajeIva, ready to put into SQL.
        /// On the first invalid field it shows a message, focuses that field and returns false.
        /// Tipo may be empty, and an empty % IVA is stored as 0.
        /// </summary>
        private bool validarCampos(ref string[] valores)
        {
            valores = new string[4];
            if (txtCodigo.Text.Trim().Length == 0)
            {
                MessageBox.Show("Capture el campo Código.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtCodigo.Focus();
                return false;
            }
            valores[0] = valorSQL(txtCodigo.Text);
            if (txtNombre.Text.Trim().Length == 0)
            {
                MessageBox.Show("Capture el campo Nombre.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtNombre.Focus();
                return false;
            }
            valores[1] = valorSQL(txtNombre.Text);
            valores[2] = valorSQL(txtTipo.Text);
            decimal numero3 = 0;
            if (txtPorcentajeIva.Text.Trim().Length > 0 && !decimal.TryParse(txtPorcentajeIva.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out numero3))
            {
                MessageBox.Show("El campo % IVA debe ser numérico.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtPorcentajeIva.Focus();
                return false;
            }
            // Invariant culture puts a decimal point into the SQL, e.g. "16,5" typed under a comma
            // culture becomes 16.5.
            valores[3] = numero3.ToString(CultureInfo.InvariantCulture);
            return true;
        }

        private void tsbNuevo_Click(object sender, EventArgs e)
        {
            limpiarCampos();
            txtCodigo.Focus();
        }

        private void tsbGuardar_Click(object sender, EventArgs e)
        {
            string[] valores = null;
            if (!validarCampos(ref valores)) return;
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            if (conexion == null) return;
            string activo = chkActivo.Checked ? "1" : "0";
            // Rejects a code another row already has; excluding the row's own Id lets an edited
            // record keep its code, and a new record (Id 0) is compared with every row.
            if (objFunciones.getSelectQueryInt("Productos", "COUNT(*)", "Producto = " + valores[0] + " AND Id <> " + idSeleccionado.ToString(), conexion) > 0)
            {
                objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                MessageBox.Show("Ya existe un registro con ese valor en el campo Código.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            bool error;
            if (idSeleccionado == 0)
            {
                // The new Id is the current maximum plus one, e.g. 41 gives 42.
                int id = objFunciones.doObtenerMaximo("Productos", "Id", conexion) + 1;
                error = objFunciones.setInsertQuery("Productos", "Id, Producto, Nombre, Tipo, PorcentajeIva, Activo", id.ToString() + ", " + valores[0] + ", " + valores[1] + ", " + valores[2] + ", " + valores[3] + ", " + activo, conexion);
                if (!error) idSeleccionado = id;
            }
            else
            {
                error = objFunciones.setUpdateQuery("UPDATE Productos SET " + "Producto = " + valores[0] + ", " + "Nombre = " + valores[1] + ", " + "Tipo = " + valores[2] + ", " + "PorcentajeIva = " + valores[3] + ", " + "Activo = " + activo + " WHERE Id = " + idSeleccionado.ToString(), conexion);
            }
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            // On failure the fields stay filled so the user can correct them and save again.
            if (!error)
            {
                MessageBox.Show("Registro guardado.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cargarDatos();
                limpiarCampos();
            }
        }

        private void tsbDesactivar_Click(object sender, EventArgs e)
        {
            // A row must first be loaded by a grid click.
            if (idSeleccionado == 0)
            {
                MessageBox.Show("Seleccione un registro.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("¿Desea desactivar el registro seleccionado?", "Mensaje del Sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            if (conexion == null) return;
            // Deactivation only sets Activo to 0; the row stays in the table.
            objFunciones.setUpdateQuery("UPDATE Productos SET Activo = 0 WHERE Id = " + idSeleccionado.ToString(), conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            // After the reload the row drops out of the grid unless inactive rows are shown.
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
