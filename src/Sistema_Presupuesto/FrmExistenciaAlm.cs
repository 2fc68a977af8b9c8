/*
 * Shows stock per product in a grid and filters it in memory as the user types. consultar runs one
 * query, keeps the result in dtExistencias and binds it. The search box sets the RowFilter of that
 * table's default view. Actualizar reloads the data and then reapplies the current filter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    // Consulta de existencias en almacén de los productos (inventario inicial menos ventas y salidas de kardex).
    public partial class FrmExistenciaAlm : Form
    {
        clsFuncionesConexionSQL objConexion = new clsFuncionesConexionSQL();
        clsFunciones objFunciones = new clsFunciones();

        private int idUsuario;
        private string empresa;
        private string formatoFecha;
        private string formatoFechaPC;
        private DataTable dtExistencias;

        public FrmExistenciaAlm(int idUsuario, string empresa, string formatoFecha, string formatoFechaPC)
        {
            InitializeComponent();
            this.idUsuario = idUsuario;
            this.empresa = empresa;
            this.formatoFecha = formatoFecha;
            this.formatoFechaPC = formatoFechaPC;
        }

        private void FrmExistenciaAlm_Load(object sender, EventArgs e)
        {
            consultar();
        }

        private void consultar()
        {
            // Sales count from the previous year onward: if the current year is Y, only rows with
            // AnioVenta >= Y - 1 are included.
            int anio = DateTime.Today.Year;
            SqlConnection conn = objConexion.doConexionSQLContabilidad(empresa);
            if (conn == null)
                return;
            try
            {
                // Each subquery groups by product code before the join, so every product gives one
                // row. Existencia is CantidadInicial minus sales with Control = 2 minus kardex
                // quantities with TipoMovimiento = 2, and ISNULL turns missing totals into 0. For
                // example 100 - 30 - 10 = 60. Withdrawal orders are shown separately and are not
                // subtracted.
                dtExistencias = objFunciones.getSelectQueryBusquedaGrid(
                    "SELECT P.Codigo, P.Nombre, PG.Nombre AS Uso, P.CantidadInicial, "
                    + "(P.CantidadInicial - ISNULL(V.SumCantidad, 0)) - ISNULL(Ka.SumCantidad, 0) AS Existencia, "
                    + "ISNULL(R.SumRetiro, 0) AS EnOrdenesRetiro "
                    + "FROM dbo.FAC_Productos AS P "
                    + "LEFT OUTER JOIN dbo.FAC_ProductosGrupo AS PG ON PG.IdProductoGrupo = P.IdTipo "
                    + "LEFT OUTER JOIN (SELECT CodigoProducto, SUM(Cantidad) AS SumCantidad FROM dbo.FAC_CotProductoKardex WHERE TipoMovimiento = 2 GROUP BY CodigoProducto) AS Ka ON Ka.CodigoProducto = P.Codigo "
                    + "LEFT OUTER JOIN (SELECT CodigoProducto, SUM(RealCantidad) AS SumCantidad FROM dbo.FAC_Ventas WHERE AnioVenta >= (" + anio + " - 1) AND Control = 2 GROUP BY CodigoProducto) AS V ON V.CodigoProducto = P.Codigo "
                    + "LEFT OUTER JOIN (SELECT RetDetCodigoInterno, SUM(RetDetCantidadConsumoInterno) AS SumRetiro FROM dbo.FAC_CotOrdenRetiroAlmaceDetalle GROUP BY RetDetCodigoInterno) AS R ON R.RetDetCodigoInterno = P.Codigo "
                    + "ORDER BY P.Codigo", conn);
            }
            finally
            {
                objConexion.doCerrarConexionSQL(conn);
            }
            // An empty table keeps the binding and the filter code working when the query fails.
            if (dtExistencias == null)
                dtExistencias = new DataTable();
            dgvExistencias.DataSource = dtExistencias;
            if (dgvExistencias.Columns.Contains("Nombre"))
                dgvExistencias.Columns["Nombre"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            lblRegistros.Text = dtExistencias.Rows.Count + " productos";
        }

        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            // Does nothing before the first load, or when the table has no columns.
            if (dtExistencias == null || !dtExistencias.Columns.Contains("Nombre"))
                return;
            // Prepares the text for a DataView RowFilter: quotes are doubled, and [, % and * are
            // bracketed to match literally, so "10%" gives LIKE '%10[%]%'.
            string texto = txtBuscar.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            // Empty text clears the filter and shows all rows.
            dtExistencias.DefaultView.RowFilter = texto.Length == 0 ? "" : "Codigo LIKE '%" + texto + "%' OR Nombre LIKE '%" + texto + "%'";
            lblRegistros.Text = dtExistencias.DefaultView.Count + " productos";
        }

        private void tsbActualizar_Click(object sender, EventArgs e)
        {
            consultar();
            // consultar replaces the table, and with it the default view and its filter, so the
            // filter is applied again.
            txtBuscar_TextChanged(sender, e);
        }

        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
