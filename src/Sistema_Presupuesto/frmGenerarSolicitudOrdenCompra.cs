/*
 * Turns the rows of a request grid into a priced purchase order. Before the form loads, the caller
 * sets dgvDetalleSolicitud. On load, each grid row is copied into a local table with zero cost, no
 * discounts and 16 percent for the first tax, and the supplier and warehouse lists are filled from
 * the accounting database. Editing the cost, discount and tax cells triggers calcular, which
 * recomputes each row's amounts and the total. Generar validates the choices, copies them and the
 * total into public fields, sets generarOrdenCompra and closes, so the caller reads those fields
 * after the form closes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmGenerarSolicitudOrdenCompra : Form
    {
        clsFuncionesConexionSQL objConexion = new clsFuncionesConexionSQL();
        clsFunciones objFunciones = new clsFunciones();

        private string empresa;

        /// <summary>
        /// Set by the caller before load. Its cells 2, 3, 4 and 5 are read as code, description,
        /// quantity and unit. When it is null, the detail stays empty.
        /// </summary>
        public DataGridView dgvDetalleSolicitud;
        /// <summary>
        /// Becomes true only when tsbGenerar_Click passes every check. The fields below then hold
        /// the supplier, warehouse, date, currency (1 pesos, 2 dollars), rate and total.
        /// </summary>
        public bool generarOrdenCompra;
        public string codigoProveedor = "";
        public string codigoAlmacen = "";
        public DateTime fechaEntrega = DateTime.Today;
        public int tipoMoneda = 1;
        public decimal tipoCambio = 1;
        /// <summary>
        /// After generation, the total goes to pesos when tipoMoneda is 1 and to dollars otherwise;
        /// the other field is set to 0.
        /// </summary>
        public decimal importePesos;
        public decimal importeDolares;
        // Columnas: 0 partida, 1 código, 2 unidad, 3 cantidad, 4 descripción, 5 costo unitario, 6 importe,
        // 7-9 descuentos %, 10-11 impuestos %, 12-13 importe de impuestos, 14 importe de descuentos
        public DataTable detalle;

        public frmGenerarSolicitudOrdenCompra(string empresa)
        {
            InitializeComponent();
            this.empresa = empresa;
        }

        /// <summary>
        /// Parses with the current culture's number format. Null, DBNull, empty or non-numeric
        /// values give 0 instead of throwing.
        /// </summary>
        private static decimal numero(object valor)
        {
            decimal d;
            return decimal.TryParse(Convert.ToString(valor), NumberStyles.Number, CultureInfo.CurrentCulture, out d) ? d : 0;
        }

        /// <summary>
        /// Returns an empty string when the column is beyond the row's cells or the cell is empty,
        /// so shorter source grids still load.
        /// </summary>
        private static string celda(DataGridViewRow fila, int col)
        {
            return col < fila.Cells.Count && fila.Cells[col].Value != null ? fila.Cells[col].Value.ToString() : "";
        }

        private void frmGenerarSolicitudOrdenCompra_Load(object sender, EventArgs e)
        {
            generarOrdenCompra = false;
            detalle = new DataTable();
            // The four descriptive columns are strings. All amounts and percentages are decimal,
            // so non-numeric input in the grid raises DataError.
            foreach (string c in new string[] { "Partida", "Codigo", "Unidad", "Cantidad", "Descripcion", "Costo", "Importe", "Desc1", "Desc2", "Desc3", "Imp1", "Imp2", "Imp1Importe", "Imp2Importe", "DescImporte" })
                detalle.Columns.Add(c, c == "Partida" || c == "Codigo" || c == "Unidad" || c == "Descripcion" ? typeof(string) : typeof(decimal));
            int partida = 0;
            if (dgvDetalleSolicitud != null)
                foreach (DataGridViewRow fila in dgvDetalleSolicitud.Rows)
                {
                    if (fila.IsNewRow) continue;
                    // Partida numbers rows 1, 2, 3 in grid order and skips the uncommitted new
                    // row.
                    partida++;
                    // Imp1 starts at 16 percent, while cost and every other percentage start at 0.
                    // The user must therefore enter each cost before generating.
                    detalle.Rows.Add(partida.ToString(), celda(fila, 2), celda(fila, 5), numero(celda(fila, 4)), celda(fila, 3), 0m, 0m, 0m, 0m, 0m, 16m, 0m, 0m, 0m, 0m);
                }
            dgvDetalle.DataSource = detalle;
            // Only Costo, Desc1 to Desc3, Imp1 and Imp2 stay editable. Because && binds tighter
            // than ||, the Desc test is what excludes Descripcion and DescImporte.
            foreach (DataGridViewColumn c in dgvDetalle.Columns)
                c.ReadOnly = !(c.Name == "Costo" || c.Name.StartsWith("Desc") && c.Name != "Descripcion" && c.Name != "DescImporte" || c.Name == "Imp1" || c.Name == "Imp2");
            cbMoneda.Items.AddRange(new object[] { "Pesos", "Dólares" });
            cbMoneda.SelectedIndex = 0;
            txtTipoCambio.Text = "1";

            // If no connection is returned, the method exits before calcular and both combos stay
            // empty, so generation later stops at the supplier check.
            SqlConnection conn = objConexion.doConexionSQLContabilidad(empresa);
            if (conn == null)
                return;
            try
            {
                // Suppliers are admClientes records of type 2 or 3 with status 1. Each item's
                // value is the code, and its text is "code - name".
                DataTable dtProv = objFunciones.getSelectQueryBusquedaGrid("admClientes", "CCODIGOCLIENTE, CCODIGOCLIENTE + ' - ' + CRAZONSOCIAL AS Nombre", "CTIPOCLIENTE IN (2, 3) AND CESTATUS = 1 ORDER BY CRAZONSOCIAL", conn);
                if (dtProv != null)
                {
                    cbProveedor.DataSource = dtProv;
                    cbProveedor.ValueMember = "CCODIGOCLIENTE";
                    cbProveedor.DisplayMember = "Nombre";
                }
                DataTable dtAlm = objFunciones.getSelectQueryBusquedaGrid("admAlmacenes", "CCODIGOALMACEN, CCODIGOALMACEN + ' - ' + CNOMBREALMACEN AS Nombre", "CIDALMACEN > 0 ORDER BY CCODIGOALMACEN", conn);
                if (dtAlm != null)
                {
                    cbAlmacen.DataSource = dtAlm;
                    cbAlmacen.ValueMember = "CCODIGOALMACEN";
                    cbAlmacen.DisplayMember = "Nombre";
                }
            }
            finally
            {
                objConexion.doCerrarConexionSQL(conn);
            }
            calcular();
        }

        /// <summary>
        /// For each row, importe = cantidad × costo. The three discounts apply in turn to the
        /// running net, then both taxes apply to the net. Example: 10 × 100 = 1000; Desc1 10 gives
        /// 900; Desc2 5 gives 855; Imp1 16 gives 136.80; the row adds 991.80. Stored amounts are
        /// rounded to 2 decimals, but the label total sums unrounded values.
        /// </summary>
        private void calcular()
        {
            decimal total = 0;
            foreach (DataRow r in detalle.Rows)
            {
                decimal importe = numero(r["Cantidad"]) * numero(r["Costo"]);
                decimal neto = importe;
                foreach (string d in new string[] { "Desc1", "Desc2", "Desc3" })
                    neto -= neto * numero(r[d]) / 100;
                decimal imp1 = neto * numero(r["Imp1"]) / 100;
                decimal imp2 = neto * numero(r["Imp2"]) / 100;
                r["Importe"] = Math.Round(importe, 2);
                r["DescImporte"] = Math.Round(importe - neto, 2);
                r["Imp1Importe"] = Math.Round(imp1, 2);
                r["Imp2Importe"] = Math.Round(imp2, 2);
                total += neto + imp1 + imp2;
            }
            lblTotal.Text = "Total: " + total.ToString("N2");
        }

        private void dgvDetalle_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            calcular();
        }

        private void dgvDetalle_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show("Capture un valor numérico.", "Generar Orden de Compra", MessageBoxButtons.OK, MessageBoxIcon.Information);
            e.Cancel = true;
        }

        private void tsbGenerar_Click(object sender, EventArgs e)
        {
            // Commits a pending cell edit so the checks and totals below use it.
            dgvDetalle.EndEdit();
            calcular();
            if (detalle.Rows.Count == 0)
            {
                MessageBox.Show("La solicitud no tiene productos.", "Generar Orden de Compra", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (cbProveedor.SelectedValue == null || cbAlmacen.SelectedValue == null)
            {
                MessageBox.Show("Seleccione el proveedor y el almacén.", "Generar Orden de Compra", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            decimal tc = numero(txtTipoCambio.Text);
            // The exchange rate is only required for dollars. With pesos, the typed value is
            // ignored.
            if (cbMoneda.SelectedIndex == 1 && tc <= 0)
            {
                MessageBox.Show("Capture el tipo de cambio.", "Generar Orden de Compra", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // This total is rebuilt from the rounded stored amounts, so it can differ by cents
            // from the label shown by calcular.
            decimal total = 0;
            foreach (DataRow r in detalle.Rows)
            {
                // A row with cost zero or below stops generation before any result field is set.
                if (numero(r["Costo"]) <= 0)
                {
                    MessageBox.Show("Capture el costo de todos los productos.", "Generar Orden de Compra", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                total += numero(r["Importe"]) - numero(r["DescImporte"]) + numero(r["Imp1Importe"]) + numero(r["Imp2Importe"]);
            }
            codigoProveedor = cbProveedor.SelectedValue.ToString();
            codigoAlmacen = cbAlmacen.SelectedValue.ToString();
            fechaEntrega = dtpFechaEntrega.Value.Date;
            // Combo index 1 (Dólares) maps to currency 2 with the typed rate. Pesos map to 1 with
            // rate 1.
            tipoMoneda = cbMoneda.SelectedIndex == 1 ? 2 : 1;
            tipoCambio = tipoMoneda == 1 ? 1 : tc;
            importePesos = tipoMoneda == 1 ? total : 0;
            importeDolares = tipoMoneda == 1 ? 0 : total;
            generarOrdenCompra = true;
            Close();
        }

        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            generarOrdenCompra = false;
            Close();
        }
    }
}
