/*
 * Shows purchase orders generated between two dates, with their quotation reference, currency,
 * subtotal, VAT and total. It can export the result to an .xlsx workbook. The query runs on load
 * and on each Consultar click, each time replacing dtReporte, which the export reads. Every query
 * opens and closes its own connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmReporte2 : Form
    {
        private clsFunciones objFunciones = new clsFunciones();
        private clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();
        private string reporte;
        private string empresa;
        private DataTable dtReporte;

        public frmReporte2(string reporte, string empresa)
        {
            InitializeComponent();
            this.reporte = reporte;
            this.empresa = empresa;
            // The range defaults to the first day of the current month through today.
            dtpFechaInicio.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dtpFechaFin.Value = DateTime.Today;
        }

        private void frmReporte2_Load(object sender, EventArgs e)
        {
            btnConsultar_Click(sender, e);
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            if (conexion == null) return;
            // The detail subquery sums each order's amounts before the join, so an order appears
            // once however many lines it has. LEFT JOINs keep orders without a quotation or
            // detail, with null amounts. ID_MONEDA 1 shows as DOLARES, and any other value,
            // including null, shows as PESOS.
            SqlCommand comando = new SqlCommand("SELECT O.IDOrdenCompra AS [Orden de compra], O.FechaGeneracion AS Fecha, O.IDSolicitud AS Solicitud, C.REFERENCIA AS Referencia, " +
                "CASE C.ID_MONEDA WHEN 1 THEN 'DOLARES' ELSE 'PESOS' END AS Moneda, C.TIPO_CAMBIO AS [Tipo de cambio], D.SubTotal, D.IVA, D.SubTotal + D.IVA AS Total, O.Estatus, C.NOTAS AS Observaciones " +
                "FROM OrdenesCompra O LEFT JOIN COTIZACION_C C ON C.ID_COT_C = O.IDCotizacion LEFT JOIN (SELECT N_cNumeroInternoOC, SUM(N_Importe) AS SubTotal, SUM(N_ImpIVA) AS IVA " +
                "FROM DetalleOrdenCompra GROUP BY N_cNumeroInternoOC) D ON D.N_cNumeroInternoOC = O.IDOrdenCompra WHERE O.FechaGeneracion >= @inicio AND O.FechaGeneracion < @fin ORDER BY O.FechaGeneracion, O.IDOrdenCompra", conexion);
            comando.Parameters.AddWithValue("@inicio", dtpFechaInicio.Value.Date);
            // The end bound is exclusive at midnight after the chosen day, so every time on that
            // day is included. For example, 1 to 31 March becomes >= 1 March and < 1 April.
            comando.Parameters.AddWithValue("@fin", dtpFechaFin.Value.Date.AddDays(1));
            dtReporte = new DataTable();
            // A SqlException is caught without any message. The grid then shows whatever was
            // loaded before the error, typically nothing.
            try { new SqlDataAdapter(comando).Fill(dtReporte); } catch (SqlException) { }
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            dgvReporte.DataSource = dtReporte;
            decimal total = 0;
            // Null totals, which come from orders with no detail, are skipped in the sum.
            if (dtReporte.Columns.Contains("Total"))
                foreach (DataRow fila in dtReporte.Rows)
                    if (fila["Total"] != DBNull.Value) total += Convert.ToDecimal(fila["Total"]);
            lblTotal.Text = "Órdenes: " + dtReporte.Rows.Count.ToString() + "    Total: " + total.ToString("N2") + "  ";
        }

        private void tsbExportar_Click(object sender, EventArgs e)
        {
            if (dtReporte == null || dtReporte.Rows.Count == 0)
            {
                MessageBox.Show("No hay información para exportar.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            using (SaveFileDialog dialogo = new SaveFileDialog())
            {
                dialogo.Filter = "Libro de Excel (*.xlsx)|*.xlsx";
                // The suggested file name is the report name plus today's date as yyyyMMdd.
                dialogo.FileName = reporte + "_" + DateTime.Now.ToString("yyyyMMdd") + ".xlsx";
                if (dialogo.ShowDialog(this) != DialogResult.OK) return;
                using (OfficeOpenXml.ExcelPackage paquete = new OfficeOpenXml.ExcelPackage())
                {
                    OfficeOpenXml.ExcelWorksheet hoja = paquete.Workbook.Worksheets.Add("Ordenes de compra");
                    // Headers go in row 1 and data starts in row 2. Date columns get a
                    // day/month/year format, addressed by 1-based column number.
                    hoja.Cells["A1"].LoadFromDataTable(dtReporte, true);
                    hoja.Row(1).Style.Font.Bold = true;
                    for (int j = 0; j < dtReporte.Columns.Count; j++)
                        if (dtReporte.Columns[j].DataType == typeof(DateTime)) hoja.Column(j + 1).Style.Numberformat.Format = "dd/mm/yyyy";
                    // Dimension covers the used range. It always has a header and at least one
                    // row, because empty reports return earlier.
                    hoja.Cells[hoja.Dimension.Address].AutoFitColumns();
                    paquete.SaveAs(new FileInfo(dialogo.FileName));
                }
                MessageBox.Show("Reporte guardado en " + dialogo.FileName, "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
