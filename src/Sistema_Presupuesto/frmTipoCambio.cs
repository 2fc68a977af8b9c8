/*
 * Keeps a list of exchange rates, one per date, in the company's accounting database. Loading
 * fills the grid newest date first and empties the editor. Clicking a row copies its values into
 * the editor and sets idSeleccionado, which makes Guardar update that row instead of inserting a
 * new one. Each save validates the fields, refuses a date held by another row, writes, then
 * reloads the grid and empties the editor.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmTipoCambio : Form
    {
        private clsFunciones objFunciones = new clsFunciones();
        private clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();
        private string empresa;
        private string formatoFecha;
        private DataTable dtDatos;
        /// <summary>
        /// Id of the row in the editor; 0 marks a new record, so tsbGuardar_Click inserts instead
        /// of updating.
        /// </summary>
        private int idSeleccionado = 0;

        public frmTipoCambio(string formatoFecha, string empresa)
        {
            InitializeComponent();
            this.formatoFecha = formatoFecha;
            this.empresa = empresa;
        }

        private void frmTipoCambio_Load(object sender, EventArgs e)
        {
            cargarDatos();
            limpiarCampos();
        }

        private void cargarDatos()
        {
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            if (conexion == null) return;
            dtDatos = objFunciones.SELECT_DataTable("SELECT id_tipo_cambio AS ID, fecha AS [Fecha], tipo_cambio AS [Tipo de cambio] FROM tipo_cambioDORRIMEX ORDER BY fecha DESC", conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            // A result with no columns is taken as a failed query: the warning shows and the grid
            // keeps whatever source it had.
            if (dtDatos.Columns.Count == 0)
            {
                MessageBox.Show("No se pudo consultar el catálogo.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            dgvDatos.DataSource = dtDatos;
            // The ID column is hidden, but dgvDatos_CellClick still reads it from cell 0, so the
            // SELECT's column order matters: ID, Fecha, Tipo de cambio.
            dgvDatos.Columns[0].Visible = false;
            if (!string.IsNullOrEmpty(formatoFecha)) dgvDatos.Columns[1].DefaultCellStyle.Format = formatoFecha;
            filtrar();
        }

        private void filtrar()
        {
            if (dtDatos == null || dtDatos.Columns.Count == 0) return;
            dtDatos.DefaultView.RowFilter = "";
        }

        private void limpiarCampos()
        {
            idSeleccionado = 0;
            dtpFecha.Value = DateTime.Today;
            txtTipoCambio.Text = "";
            gbDatos.Text = "Nuevo registro";
        }

        private void dgvDatos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header arrive with RowIndex -1 and are ignored.
            if (e.RowIndex < 0 || dgvDatos.CurrentRow == null) return;
            DataGridViewRow fila = dgvDatos.CurrentRow;
            idSeleccionado = Convert.ToInt32(fila.Cells[0].Value);
            dtpFecha.Value = fila.Cells[1].Value is DateTime ? (DateTime)fila.Cells[1].Value : DateTime.Today;
            // The rate is written in the current culture so validarCampos parses it back the same
            // way; 17.25 shows as 17,25 where the decimal mark is a comma.
            txtTipoCambio.Text = fila.Cells[2].Value == DBNull.Value ? "" : Convert.ToDecimal(fila.Cells[2].Value).ToString(CultureInfo.CurrentCulture);
            gbDatos.Text = "Editar registro";
        }

        private string valorSQL(string texto)
        {
            return "'" + texto.Trim().Replace("'", "''") + "'";
        }

        private bool validarCampos(ref string[] valores)
        {
            valores = new string[2];
            // The date goes as a quoted yyyyMMdd literal, which SQL Server reads the same whatever
            // its language or date format setting; the time part is dropped.
            valores[0] = "'" + dtpFecha.Value.ToString("yyyyMMdd") + "'";
            if (txtTipoCambio.Text.Trim().Length == 0)
            {
                MessageBox.Show("Capture el campo Tipo de cambio.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtTipoCambio.Focus();
                return false;
            }
            decimal numero1 = 0;
            if (txtTipoCambio.Text.Trim().Length > 0 && !decimal.TryParse(txtTipoCambio.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out numero1))
            {
                MessageBox.Show("El campo Tipo de cambio debe ser numérico.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtTipoCambio.Focus();
                return false;
            }
            // Parsed in the current culture but written with the invariant culture, so the SQL
            // gets a dot decimal: 1,234.5 typed under en-US becomes 1234.5.
            valores[1] = numero1.ToString(CultureInfo.InvariantCulture);
            return true;
        }

        private void tsbNuevo_Click(object sender, EventArgs e)
        {
            limpiarCampos();
            dtpFecha.Focus();
        }

        private void tsbGuardar_Click(object sender, EventArgs e)
        {
            string[] valores = null;
            if (!validarCampos(ref valores)) return;
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            if (conexion == null) return;
            // Counts other rows on the same date; when editing, the row's own id is excluded, so
            // keeping its date is not a clash.
            if (objFunciones.getSelectQueryInt("tipo_cambioDORRIMEX", "COUNT(*)", "fecha = " + valores[0] + " AND id_tipo_cambio <> " + idSeleccionado.ToString(), conexion) > 0)
            {
                // Closed here because this return skips the close that follows the write.
                objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                MessageBox.Show("Ya existe un registro con ese valor en el campo Fecha.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            bool error;
            if (idSeleccionado == 0)
            {
                // The new id is the table's current maximum plus one, so a maximum of 41 gives 42;
                // it is read on the same open connection just before the insert.
                int id = objFunciones.doObtenerMaximo("tipo_cambioDORRIMEX", "id_tipo_cambio", conexion) + 1;
                error = objFunciones.setInsertQuery("tipo_cambioDORRIMEX", "id_tipo_cambio, fecha, tipo_cambio", id.ToString() + ", " + valores[0] + ", " + valores[1], conexion);
                // A false result counts as success here, both for recording the id and for the
                // message below.
                if (!error) idSeleccionado = id;
            }
            else
            {
                error = objFunciones.setUpdateQuery("UPDATE tipo_cambioDORRIMEX SET " + "fecha = " + valores[0] + ", " + "tipo_cambio = " + valores[1] + " WHERE id_tipo_cambio = " + idSeleccionado.ToString(), conexion);
            }
            // The connection is closed before cargarDatos, which opens its own.
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            if (!error)
            {
                MessageBox.Show("Registro guardado.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cargarDatos();
                limpiarCampos();
            }
        }

        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
