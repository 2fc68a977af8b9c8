/*
 * A picker for active products, services or fixed assets in the accounting database, optionally
 * limited to one value of the first classification. Load builds and runs the query and binds the
 * result to the grid. Typing in the search box filters the loaded rows in memory. Choosing a row
 * sets estatus to true and closes with OK; the caller reads estatus after the dialog closes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmProductos : Form
    {
        clsFuncionesConexionSQL objConexion = new clsFuncionesConexionSQL();
        clsFunciones objFunciones = new clsFunciones();

        private string empresa;
        private int tipo;
        private int idProyecto;
        private int tipoProyecto;
        private string clasificacion;
        private DataTable dtProductos;

        public bool estatus;
        /// <summary>
        /// The caller sets both before load. A non-empty nombreVentana replaces the title.
        /// clasificacionConfigurada is the filter used when the constructor's clasificacion is
        /// blank.
        /// </summary>
        public string nombreVentana = "";
        public string clasificacionConfigurada = "";

        // tipo: 1 productos, 2 servicios, 3 activos fijos (paquetes en CONTPAQi)
        public frmProductos(string empresa, int tipo, int idProyecto, int tipoProyecto, string clasificacion)
        {
            InitializeComponent();
            this.empresa = empresa;
            this.tipo = tipo;
            this.idProyecto = idProyecto;
            this.tipoProyecto = tipoProyecto;
            this.clasificacion = clasificacion ?? "";
        }

        /// <summary>
        /// Maps tipo to CTIPOPRODUCTO: 2 becomes 3, 3 becomes 2, and 1 or any other value gives 1.
        /// </summary>
        private int tipoCONTPAQi()
        {
            switch (tipo)
            {
                case 2: return 3;
                case 3: return 2;
                default: return 1;
            }
        }

        // Columnas: ID, Codigo, Nombre, Clasificacion
        private void frmProductos_Load(object sender, EventArgs e)
        {
            estatus = false;
            if (nombreVentana.Length > 0)
                Text = nombreVentana;
            // The constructor's clasificacion takes priority. For example, a blank value with a
            // configured "Obra" filters by Obra, and two blanks mean no classification filter.
            string filtroClas = clasificacion.Trim().Length > 0 ? clasificacion.Trim() : (clasificacionConfigurada ?? "").Trim();
            // Single quotes in the filter value are doubled so it stays one SQL string literal.
            string query = "SELECT P.CIDPRODUCTO AS ID, P.CCODIGOPRODUCTO AS Codigo, P.CNOMBREPRODUCTO AS Nombre, ISNULL(V.CVALORCLASIFICACION, '') AS Clasificacion "
                + "FROM admProductos P LEFT JOIN admClasificacionesValores V ON V.CIDVALORCLASIFICACION = P.CIDVALORCLASIFICACION1 "
                + "WHERE P.CTIPOPRODUCTO = " + tipoCONTPAQi() + " AND P.CSTATUSPRODUCTO = 1"
                + (filtroClas.Length > 0 ? " AND V.CVALORCLASIFICACION = '" + filtroClas.Replace("'", "''") + "'" : "")
                + " ORDER BY P.CCODIGOPRODUCTO";
            SqlConnection conn = objConexion.doConexionSQLContabilidad(empresa);
            if (conn == null)
                return;
            // The finally closes the connection even if the query throws. A null result then
            // becomes an empty table, so the grid and the search still work.
            try
            {
                dtProductos = objFunciones.getSelectQueryBusquedaGrid(query, conn);
            }
            finally
            {
                objConexion.doCerrarConexionSQL(conn);
            }
            if (dtProductos == null)
                dtProductos = new DataTable();
            dgProductos.DataSource = dtProductos;
            // These checks guard against an empty table that has no columns.
            if (dgProductos.Columns.Contains("ID"))
                dgProductos.Columns["ID"].Visible = false;
            if (dgProductos.Columns.Contains("Nombre"))
                dgProductos.Columns["Nombre"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            if (dtProductos == null || !dtProductos.Columns.Contains("Nombre"))
                return;
            // Makes typed text match literally in the RowFilter LIKE. Quotes are doubled, and [, %
            // and * are bracketed. [ is replaced first so that the brackets added afterwards are
            // not escaped again.
            string texto = txtBuscar.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            // Matches on code or name. An empty box clears the filter.
            dtProductos.DefaultView.RowFilter = texto.Length == 0 ? "" : "Codigo LIKE '%" + texto + "%' OR Nombre LIKE '%" + texto + "%'";
        }

        private void seleccionar()
        {
            // With no current row, the dialog stays open and estatus is unchanged.
            if (dgProductos.CurrentRow == null)
            {
                MessageBox.Show("Seleccione un registro.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            estatus = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void tsbAceptar_Click(object sender, EventArgs e)
        {
            seleccionar();
        }

        private void dgProductos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header, so double-clicking it does nothing.
            if (e.RowIndex >= 0)
                seleccionar();
        }

        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            estatus = false;
            Close();
        }
    }
}
