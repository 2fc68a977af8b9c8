/*
 * A dialog for choosing a catalog product or service, or typing a new one, together with a unit, a
 * quantity and a unit price. On load it fills the unit list and then selects the first type, which
 * loads the matching active products. Picking a product sets the unit to that product's base unit.
 * The caller must set empresa, and optionally clasificacion, before the form loads. When it
 * closes, estatus says whether the entry passed validation, and the entered values stay in the
 * controls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    // Captura un producto para la cotización: uno del catálogo (PRODUCTO / SERVICIO) o uno NUEVO escrito a mano.
    public partial class FrmAgregarProducto : Form
    {
        clsFuncionesConexionSQL objConexion = new clsFuncionesConexionSQL();
        clsFunciones objFunciones = new clsFunciones();

        /// <summary>
        /// Passed to doConexionSQLContabilidad on load and on every product reload, so it must be
        /// set before the form is shown.
        /// </summary>
        public string empresa = "";
        public int idProyConMov;
        /// <summary>
        /// When it is not blank, it limits the products to those whose first classification value
        /// equals it exactly after trimming.
        /// </summary>
        public string clasificacion = "";
        /// <summary>
        /// Set to true only by tsbAgregar_Click once every check passes. Load resets it to false,
        /// so closing the window any other way reports no product.
        /// </summary>
        public bool estatus;

        public FrmAgregarProducto()
        {
            InitializeComponent();
        }

        private void FrmAgregarProducto_Load(object sender, EventArgs e)
        {
            estatus = false;
            // The code looks for the literal texts "NUEVO" and "SERVICIO", so renaming these items
            // changes behaviour.
            cbTipo.Items.AddRange(new object[] { "PRODUCTO", "SERVICIO", "NUEVO" });
            SqlConnection conn = objConexion.doConexionSQLContabilidad(empresa);
            // If no connection is available, the unit list stays unbound. A catalog entry then
            // fails validation because cbUMP.SelectedValue is null.
            if (conn != null)
            {
                try
                {
                    DataTable dtUnidades = objFunciones.getSelectQueryBusquedaGrid("admUnidadesMedidaPeso", "CIDUNIDAD, CNOMBREUNIDAD", "CIDUNIDAD > 0 ORDER BY CNOMBREUNIDAD", conn);
                    if (dtUnidades != null)
                    {
                        cbUMP.DataSource = dtUnidades;
                        cbUMP.ValueMember = "CIDUNIDAD";
                        cbUMP.DisplayMember = "CNOMBREUNIDAD";
                    }
                }
                finally
                {
                    objConexion.doCerrarConexionSQL(conn);
                }
            }
            // This must run after the units are bound. It raises cbTipo_SelectedIndexChanged,
            // which loads the products, and binding cbProducto raises its own
            // SelectedIndexChanged, which can preset the unit only when cbUMP already has a
            // DataSource.
            cbTipo.SelectedIndex = 0;
        }

        private void cbTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "NUEVO" swaps the combo boxes for free-text boxes and loads nothing.
            bool nuevo = cbTipo.Text.Equals("NUEVO");
            cbProducto.Visible = !nuevo;
            cbUMP.Visible = !nuevo;
            txtProducto.Visible = nuevo;
            txtUMP.Visible = nuevo;
            // The type text maps to CTIPOPRODUCTO: "SERVICIO" gives 3, and any other non-NUEVO
            // choice (PRODUCTO) gives 1.
            if (!nuevo)
                cargarProductos(cbTipo.Text.Equals("SERVICIO") ? 3 : 1);
        }

        private void cargarProductos(int tipoProducto)
        {
            // The list is cleared first so that a failed connection or a null result leaves it
            // empty instead of showing the previous type's items.
            cbProducto.DataSource = null;
            SqlConnection conn = objConexion.doConexionSQLContabilidad(empresa);
            if (conn == null)
                return;
            try
            {
                string where = "P.CTIPOPRODUCTO = " + tipoProducto + " AND P.CSTATUSPRODUCTO = 1";
                // Single quotes are doubled so the value stays inside the SQL literal, for example
                // A'B becomes 'A''B'.
                if ((clasificacion ?? "").Trim().Length > 0)
                    where += " AND V.CVALORCLASIFICACION = '" + clasificacion.Trim().Replace("'", "''") + "'";
                // The LEFT JOIN keeps unclassified products when there is no filter; with a filter
                // they drop out because V.CVALORCLASIFICACION is NULL. Codes and names are
                // right-trimmed and joined with '|', for example "P01  " and "Tornillo" become
                // "P01|Tornillo".
                DataTable dt = objFunciones.getSelectQueryBusquedaGrid(
                    "SELECT P.CIDPRODUCTO, RTRIM(P.CCODIGOPRODUCTO) + '|' + RTRIM(P.CNOMBREPRODUCTO) AS Producto, P.CIDUNIDADBASE "
                    + "FROM admProductos P LEFT JOIN admClasificacionesValores V ON V.CIDVALORCLASIFICACION = P.CIDVALORCLASIFICACION1 "
                    + "WHERE " + where + " ORDER BY P.CCODIGOPRODUCTO", conn);
                if (dt != null)
                {
                    cbProducto.DataSource = dt;
                    cbProducto.ValueMember = "CIDPRODUCTO";
                    cbProducto.DisplayMember = "Producto";
                }
            }
            finally
            {
                objConexion.doCerrarConexionSQL(conn);
            }
        }

        private void cbProducto_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is a DataRowView only while the list is bound to a DataTable. Null and
            // DBNull base units leave the current unit unchanged.
            DataRowView fila = cbProducto.SelectedItem as DataRowView;
            if (fila != null && cbUMP.DataSource != null && fila["CIDUNIDADBASE"] != DBNull.Value)
                cbUMP.SelectedValue = fila["CIDUNIDADBASE"];
        }

        /// <summary>
        /// Lets through control keys such as Backspace, digits, and one current-culture decimal
        /// separator. A minus sign is refused. Only typed keys pass through here, so the TryParse
        /// checks in tsbAgregar_Click still guard pasted text.
        /// </summary>
        private void txtNumero_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || (e.KeyChar.ToString() == sep && !txt.Text.Contains(sep)))
                return;
            e.Handled = true;
        }

        private void tsbAgregar_Click(object sender, EventArgs e)
        {
            double cantidad, precio;
            // "NUEVO" needs typed product and unit names. Catalog types need both combo
            // selections.
            if (cbTipo.Text.Equals("NUEVO"))
            {
                if (txtProducto.Text.Trim().Length == 0 || txtUMP.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Capture el nombre del producto y la unidad.", "Agregar producto", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else if (cbProducto.SelectedValue == null || cbUMP.SelectedValue == null)
            {
                MessageBox.Show("Seleccione el producto y la unidad.", "Agregar producto", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // TryParse uses the current culture, which matches the separator that the KeyPress
            // handler allows. The quantity must be above zero, while a price of zero is accepted.
            if (!double.TryParse(txtCantidad.Text, out cantidad) || cantidad <= 0)
            {
                MessageBox.Show("Capture una cantidad mayor a cero.", "Agregar producto", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!double.TryParse(txtPrecioUnitario.Text, out precio) || precio < 0)
            {
                MessageBox.Show("Capture el precio unitario.", "Agregar producto", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            estatus = true;
            Close();
        }

        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            estatus = false;
            Close();
        }
    }
}
