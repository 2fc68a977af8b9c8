/*
 * Lets the user pick an active, postable account, optionally narrowed by code prefixes, plus a
 * business segment, and returns the account id, code, segment and available budget. Load queries
 * accounts and segments once, and typing filters the account table's default view in memory. On
 * acceptance seleccionar opens a new connection, and calcularDisponible subtracts the committed
 * amount from the budget for the current year, either for one month or for the whole year
 * depending on periodoPresupuesto.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmCuentas : Form
    {
        clsFuncionesConexionSQL objConexion = new clsFuncionesConexionSQL();
        clsFunciones objFunciones = new clsFunciones();

        /// <summary>
        /// Column names in the committed-amount table for monthly budgets, indexed by month minus
        /// one.
        /// </summary>
        private static readonly string[] meses = { "ENERO", "FEBRERO", "MARZO", "ABRIL", "MAYO", "JUNIO", "JULIO", "AGOSTO", "SEPTIEMBRE", "OCTUBRE", "NOVIEMBRE", "DICIEMBRE" };

        private string empresa;
        private string[] filtros;
        private int idUsuario;
        private string periodoPresupuesto;
        private DataTable dtCuentas;

        /// <summary>
        /// Results for the caller, set by seleccionar before the dialog closes with OK.
        /// </summary>
        private int idCuenta;
        private string codigoCuenta = "";
        private int idSegmento;
        private float disponible;

        // filtro1, filtro2: prefijos de código de cuenta que se muestran (vacíos: todas las cuentas afectables)
        public frmCuentas(string empresa, string filtro1, string filtro2, int idUsuario, string periodoPresupuesto)
        {
            InitializeComponent();
            this.empresa = empresa;
            this.filtros = new string[] { filtro1 ?? "", filtro2 ?? "" };
            this.idUsuario = idUsuario;
            this.periodoPresupuesto = periodoPresupuesto ?? "";
        }

        public string cuenta2() { return codigoCuenta; }
        public int idCuentas() { return idCuenta; }
        public int getIdSegmento() { return idSegmento; }
        public float getDisponible() { return disponible; }

        /// <summary>
        /// A prefix counts as a code only if it is non-empty and made only of digits, dashes and
        /// dots, so "5101-01" is used and an empty or free-text filter is skipped.
        /// </summary>
        private static bool esCodigo(string s)
        {
            if (s.Length == 0) return false;
            foreach (char c in s)
                if (!char.IsDigit(c) && c != '-' && c != '.') return false;
            return true;
        }

        private void frmCuentas_Load(object sender, EventArgs e)
        {
            List<string> condiciones = new List<string>();
            // Each valid prefix becomes one LIKE condition, and the conditions are OR-ed: 5101 and
            // 6102 give (Codigo LIKE '5101%' OR Codigo LIKE '6102%'). If neither prefix is valid,
            // all postable accounts are listed.
            foreach (string f in filtros)
                if (esCodigo(f.Trim()))
                    condiciones.Add("Codigo LIKE '" + f.Trim() + "%'");
            string where = "Afectable = 1 AND EsBaja = 0" + (condiciones.Count > 0 ? " AND (" + string.Join(" OR ", condiciones.ToArray()) + ")" : "") + " ORDER BY Codigo";
            SqlConnection conn = objConexion.doConexionSQLContabilidad(empresa);
            if (conn == null)
                return;
            // There is no catch, so a query exception leaves the Load handler after the finally
            // block closes the connection.
            try
            {
                dtCuentas = objFunciones.getSelectQueryBusquedaGrid("Cuentas", "Id, Codigo, Nombre", where, conn);
                DataTable dtSeg = objFunciones.getSelectQueryBusquedaGrid("SegmentosNegocio", "Id, Codigo + ' ' + Nombre AS Segmento", "1 = 1 ORDER BY Codigo", conn);
                DataTable seg = new DataTable();
                seg.Columns.Add("Id", typeof(int));
                seg.Columns.Add("Segmento", typeof(string));
                // Row 0 stands for no segment; an id of 0 later makes calcularDisponible read
                // account-level balances instead of segment balances.
                seg.Rows.Add(0, "(Sin segmento)");
                if (dtSeg != null)
                    foreach (DataRow dr in dtSeg.Rows)
                        seg.Rows.Add(Convert.ToInt32(dr[0]), dr[1].ToString());
                cbSegmento.DisplayMember = "Segmento";
                cbSegmento.ValueMember = "Id";
                cbSegmento.DataSource = seg;
            }
            finally
            {
                objConexion.doCerrarConexionSQL(conn);
            }
            if (dtCuentas == null)
                dtCuentas = new DataTable();
            dgvCuentas.DataSource = dtCuentas;
            // Column 0 holds the id, hidden from view but read back by seleccionar.
            if (dgvCuentas.Columns.Count > 2)
            {
                dgvCuentas.Columns[0].Visible = false;
                dgvCuentas.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            // Skips filtering when loading failed or returned fewer than the three expected
            // columns.
            if (dtCuentas == null || dtCuentas.Columns.Count < 3)
                return;
            // Uses the same escaping the DataView filter syntax needs: the quote is doubled, and
            // [, % and * are wrapped in brackets, with [ handled first.
            string texto = txtBuscar.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            dtCuentas.DefaultView.RowFilter = texto.Length == 0 ? "" : "Codigo LIKE '%" + texto + "%' OR Nombre LIKE '%" + texto + "%'";
        }

        // Disponible = presupuesto de la cuenta en el periodo (SaldosCuentas, Tipo 3) menos lo comprometido por órdenes de compra.
        private float calcularDisponible(int id, string codigo, int segmento, SqlConnection conn)
        {
            // The period is always the current year and, for monthly budgets, the current month.
            int anio = DateTime.Now.Year;
            bool mensual = periodoPresupuesto.Equals("Mensual", StringComparison.OrdinalIgnoreCase);
            int mes = DateTime.Now.Month;
            // A monthly budget reads one column, for example Importes3 in March; otherwise the
            // twelve monthly columns are added for the annual total.
            string importes = mensual ? "Importes" + mes : "Importes1 + Importes2 + Importes3 + Importes4 + Importes5 + Importes6 + Importes7 + Importes8 + Importes9 + Importes10 + Importes11 + Importes12";
            string tabla = segmento > 0 ? "SaldosSegmentos" : "SaldosCuentas";
            // Rows with Tipo 3 hold the budget; with a segment, the segment table is also filtered
            // by IdSegNeg.
            string where = "IdCuenta = " + id + " AND Ejercicio = " + anio + " AND Tipo = 3" + (segmento > 0 ? " AND IdSegNeg = " + segmento : "");
            double presupuesto = objFunciones.getSelectQueryDouble(tabla, "CAST(ISNULL(SUM(" + importes + "), 0) AS FLOAT)", where, conn);
            // The monthly commitment comes from the month-named column (MARZO in March, meses[2]);
            // otherwise it comes from the COMPROMETIDO total.
            string comprometidoCampo = mensual ? meses[mes - 1] : "COMPROMETIDO";
            double comprometido = objFunciones.getSelectQueryDouble("CONTABILIDAD_MOVEGPO_MESES", "CAST(ISNULL(SUM(" + comprometidoCampo + "), 0) AS FLOAT)",
                "CODIGOC2 = '" + codigo.Replace("'", "''") + "' AND ANIO = " + anio + (segmento > 0 ? " AND CODIGOSEGMENTO = " + segmento : ""), conn);
            // Example: a budget of 10000 and a commitment of 2500 give 7500 available;
            // overspending gives a negative value.
            return (float)(presupuesto - comprometido);
        }

        private void seleccionar()
        {
            if (dgvCuentas.CurrentRow == null || dgvCuentas.Columns.Count < 3)
            {
                MessageBox.Show("Seleccione una cuenta.", "Cuentas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            idCuenta = Convert.ToInt32(dgvCuentas.CurrentRow.Cells[0].Value);
            codigoCuenta = dgvCuentas.CurrentRow.Cells[1].Value.ToString().Trim();
            // An unselected segment counts as 0, the no-segment row.
            idSegmento = cbSegmento.SelectedValue == null ? 0 : Convert.ToInt32(cbSegmento.SelectedValue);
            SqlConnection conn = objConexion.doConexionSQLContabilidad(empresa);
            if (conn != null)
            {
                // Any failure in the calculation reports 0 available without blocking the
                // selection; if no connection is obtained, disponible keeps its previous value.
                try
                {
                    disponible = calcularDisponible(idCuenta, codigoCuenta, idSegmento, conn);
                }
                catch (Exception)
                {
                    disponible = 0;
                }
                finally
                {
                    objConexion.doCerrarConexionSQL(conn);
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void tsbAceptar_Click(object sender, EventArgs e)
        {
            seleccionar();
        }

        private void dgvCuentas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                seleccionar();
        }

        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
