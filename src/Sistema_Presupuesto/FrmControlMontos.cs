/*
 * Maintains the rows of the Montos table. Load sets the editor limits and lists the rows. A grid
 * click copies a row into the editors and locks its number, which makes Guardar update that row.
 * Nuevo unlocks the number, so Guardar inserts and refuses numbers that already exist. Eliminar
 * deletes the matching Montos_Grupo rows before the Montos row. Every completed save or delete
 * reloads the grid and clears the editors.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    // Rangos de montos de autorización (tabla Montos): número, monto inicial, monto límite, si requiere autorización y cuántas firmas.
    public partial class FrmControlMontos : Form
    {
        clsFuncionesConexionSQL objConexion = new clsFuncionesConexionSQL();
        clsFunciones objFunciones = new clsFunciones();

        public string empresa = "";

        public FrmControlMontos()
        {
            InitializeComponent();
        }

        private void FrmControlMontos_Load(object sender, EventArgs e)
        {
            // The maximums are raised before any value is assigned, because assigning a Value
            // above Maximum throws.
            nudMontoInicio.Maximum = 999999999999;
            nudMontoLimite.Maximum = 999999999999;
            nudMontoInicio.DecimalPlaces = 2;
            nudMontoLimite.DecimalPlaces = 2;
            nudFirmas.Maximum = 20;
            consultar();
        }

        private void consultar()
        {
            DataTable dt = null;
            SqlConnection conn = objConexion.doConexionSQLContabilidad(empresa);
            if (conn != null)
            {
                try
                {
                    // The helper expects a WHERE clause, so "1 = 1" carries the ORDER BY. The
                    // column order also fixes the cell indexes used in dgvMontos_CellClick.
                    dt = objFunciones.getSelectQueryBusquedaGrid("Montos", "NumMonto, MontoInicio, MontoLimite, Autorizacion, Firmas", "1 = 1 ORDER BY MontoInicio", conn);
                }
                finally
                {
                    objConexion.doCerrarConexionSQL(conn);
                }
            }
            // A failed query binds an empty table, which clears the grid.
            dgvMontos.DataSource = dt ?? new DataTable();
            limpiar();
        }

        private void limpiar()
        {
            // Re-enabling the number puts the form back into insert mode.
            nudNumMonto.Enabled = true;
            nudNumMonto.Value = 0;
            nudMontoInicio.Value = 0;
            nudMontoLimite.Value = 0;
            chkAutorizacion.Checked = false;
            nudFirmas.Value = 0;
            tsbEliminar.Enabled = false;
        }

        private void dgvMontos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The column count check skips clicks on the empty placeholder table, which has no
            // columns.
            if (e.RowIndex < 0 || dgvMontos.Columns.Count < 5)
                return;
            DataGridViewRow fila = dgvMontos.Rows[e.RowIndex];
            nudNumMonto.Value = Convert.ToDecimal(fila.Cells[0].Value);
            nudNumMonto.Enabled = false;
            // DBNull becomes 0, and values are capped at Maximum so that assigning Value does not
            // throw.
            nudMontoInicio.Value = Math.Min(nudMontoInicio.Maximum, Convert.ToDecimal(fila.Cells[1].Value == DBNull.Value ? 0 : fila.Cells[1].Value));
            nudMontoLimite.Value = Math.Min(nudMontoLimite.Maximum, Convert.ToDecimal(fila.Cells[2].Value == DBNull.Value ? 0 : fila.Cells[2].Value));
            // Accepts "1" from a numeric column and "True" from a bit column, which arrives as a
            // bool.
            chkAutorizacion.Checked = Convert.ToString(fila.Cells[3].Value) == "1" || Convert.ToString(fila.Cells[3].Value) == "True";
            nudFirmas.Value = Math.Min(nudFirmas.Maximum, Convert.ToDecimal(fila.Cells[4].Value == DBNull.Value ? 0 : fila.Cells[4].Value));
            tsbEliminar.Enabled = true;
        }

        private void tsbNuevo_Click(object sender, EventArgs e)
        {
            limpiar();
        }

        private void tsbGuardar_Click(object sender, EventArgs e)
        {
            int numMonto = (int)nudNumMonto.Value;
            if (numMonto <= 0)
            {
                MessageBox.Show("Capture el número de monto.", "Montos", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The check is strict, so 0 to 0 is refused and 0 to 1000 is accepted.
            if (nudMontoLimite.Value <= nudMontoInicio.Value)
            {
                MessageBox.Show("El monto límite debe ser mayor al monto inicial.", "Montos", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Invariant culture keeps '.' as the decimal mark. For example 1500.50 stays
            // "1500.50", whereas "1500,50" would be split into two SQL values.
            string inicio = nudMontoInicio.Value.ToString(CultureInfo.InvariantCulture);
            string limite = nudMontoLimite.Value.ToString(CultureInfo.InvariantCulture);
            string autorizacion = chkAutorizacion.Checked ? "1" : "0";
            string firmas = ((int)nudFirmas.Value).ToString();
            SqlConnection conn = objConexion.doConexionSQLContabilidad(empresa);
            if (conn == null)
                return;
            try
            {
                int existe = objFunciones.getSelectQueryInt("Montos", "COUNT(*)", "NumMonto = " + numMonto, conn);
                if (existe > 0)
                {
                    // An enabled number means the editors came from Nuevo rather than a grid
                    // click, so an existing number is refused. The return still runs the finally
                    // block but skips consultar, so the editors keep their values.
                    if (nudNumMonto.Enabled)
                    {
                        MessageBox.Show("Ya existe el monto " + numMonto + ".", "Montos", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    objFunciones.setUpdateQuery("Montos", "MontoInicio = " + inicio + ", MontoLimite = " + limite + ", Autorizacion = " + autorizacion + ", Firmas = " + firmas, "NumMonto = " + numMonto, conn);
                }
                else
                    objFunciones.setInsertQuery("Montos", "NumMonto, MontoInicio, MontoLimite, Autorizacion, Firmas", numMonto + ", " + inicio + ", " + limite + ", " + autorizacion + ", " + firmas, conn);
            }
            finally
            {
                objConexion.doCerrarConexionSQL(conn);
            }
            consultar();
        }

        private void tsbEliminar_Click(object sender, EventArgs e)
        {
            int numMonto = (int)nudNumMonto.Value;
            if (numMonto <= 0 || MessageBox.Show("¿Eliminar el monto " + numMonto + " y sus firmas?", "Montos", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            SqlConnection conn = objConexion.doConexionSQLContabilidad(empresa);
            if (conn == null)
                return;
            try
            {
                // The Montos_Grupo rows for the number go first, then the Montos row itself, for
                // example both with NumMonto = 3. If either delete throws, the error is shown and
                // the grid is still reloaded.
                objFunciones.setDeleteQuery("Montos_Grupo", "NumMonto = " + numMonto, conn);
                objFunciones.setDeleteQuery("Montos", "NumMonto = " + numMonto, conn);
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo eliminar: " + ex.Message, "Montos", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                objConexion.doCerrarConexionSQL(conn);
            }
            consultar();
        }

        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
