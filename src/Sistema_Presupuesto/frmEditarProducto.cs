/*
 * Opens a quotation line with its current product and quantity, lets the user choose another
 * catalog product and quantity, and exposes the result through public fields. Save refuses a
 * quantity of zero or less, and refuses a product that already sits with the same unit on another
 * line listed in codigosPartida. The caller checks getProductoEditado before reading idProd,
 * codigo, producto, cant and the unit fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    // Cambia el producto o la cantidad de una partida de la cotización.
    public partial class frmEditarProducto : Form
    {
        clsFuncionesConexionSQL objConexion = new clsFuncionesConexionSQL();
        clsFunciones objFunciones = new clsFunciones();

        private int partida;
        private int idCotizacion;
        private string empresa;
        private string ruta;
        private string[,] codigosPartida;
        private int idProyecto;
        private bool productoEditado;

        /// <summary>
        /// Output fields; they are meaningful only when getProductoEditado returns true.
        /// </summary>
        public int idProd;
        public string codigo = "";
        public string producto = "";
        public double cant;
        public string idUM = "";
        public string abrUnidad = "";
        public string tipoProducto = "PRODUCTO";

        // codigosPartida: por partida, [0] id del producto, [1] unidad, [2] cantidad
        public frmEditarProducto(int partida, int idCotizacion, string proveedor, string codigoProducto, string descripcionProducto,
            double cantidad, string empresa, string ruta, string[,] codigosPartida, int idProyecto)
        {
            InitializeComponent();
            this.partida = partida;
            this.idCotizacion = idCotizacion;
            this.empresa = empresa;
            this.ruta = ruta;
            this.codigosPartida = codigosPartida;
            this.idProyecto = idProyecto;
            codigo = codigoProducto ?? "";
            producto = descripcionProducto ?? "";
            cant = cantidad;
            lblCotizacion.Text = "Cotización " + idCotizacion + ", partida " + partida + " - " + proveedor;
        }

        public bool getProductoEditado()
        {
            return productoEditado;
        }

        private void frmEditarProducto_Load(object sender, EventArgs e)
        {
            productoEditado = false;
            // Maximum and decimals are set before Value so large or fractional quantities fit, and
            // a negative quantity is raised to 0 to keep Value inside the control's range.
            nudCantidad.Maximum = 999999999;
            nudCantidad.DecimalPlaces = 4;
            nudCantidad.Value = (decimal)Math.Max(0, cant);
            SqlConnection conn = objConexion.doConexionSQLContabilidad(empresa);
            if (conn == null)
                return;
            try
            {
                DataTable dt = objFunciones.getSelectQueryBusquedaGrid("Productos", "pro_id, RTRIM(pro_codigo) AS pro_codigo, RTRIM(pro_codigo) + ' - ' + RTRIM(pro_nombre) AS Producto, pro_nombre, pro_codUnidadMedida",
                    "1 = 1 ORDER BY pro_codigo", conn);
                if (dt != null)
                {
                    cbProducto.DataSource = dt;
                    cbProducto.ValueMember = "pro_id";
                    cbProducto.DisplayMember = "Producto";
                    // Preselects the current product by its trimmed code; if no code matches, the
                    // combo keeps its initial selection.
                    foreach (DataRowView r in cbProducto.Items)
                        if (r["pro_codigo"].ToString().Equals(codigo.Trim()))
                        {
                            cbProducto.SelectedItem = r;
                            break;
                        }
                }
            }
            finally
            {
                objConexion.doCerrarConexionSQL(conn);
            }
        }

        private void tsbGuardar_Click(object sender, EventArgs e)
        {
            DataRowView fila = cbProducto.SelectedItem as DataRowView;
            if (fila == null)
            {
                MessageBox.Show("Seleccione el producto.", "Editar producto", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (nudCantidad.Value <= 0)
            {
                MessageBox.Show("La cantidad debe ser mayor a cero.", "Editar producto", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string id = fila["pro_id"].ToString();
            string um = fila["pro_codUnidadMedida"].ToString().Trim();
            // partida is 1-based, so index partida - 1 is this line itself and is skipped; a match
            // at index 2 is reported as partida 3.
            if (codigosPartida != null)
                for (int i = 0; i < codigosPartida.GetLength(0); i++)
                    if (i != partida - 1 && id.Equals(codigosPartida[i, 0]) && um.Equals(codigosPartida[i, 1]))
                    {
                        MessageBox.Show("El producto ya está en la partida " + (i + 1) + " de la cotización.", "Editar producto", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
            idProd = Convert.ToInt32(fila["pro_id"]);
            codigo = fila["pro_codigo"].ToString();
            producto = fila["pro_nombre"].ToString().Trim();
            // The unit code is returned both as the unit id and as its abbreviation.
            idUM = um;
            abrUnidad = um;
            cant = (double)nudCantidad.Value;
            // Every saved edit marks the line as PRODUCTO.
            tipoProducto = "PRODUCTO";
            productoEditado = true;
            Close();
        }

        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            productoEditado = false;
            Close();
        }
    }
}
