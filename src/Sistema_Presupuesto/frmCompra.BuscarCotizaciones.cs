/*
 * Loads the active supplier quotes for a purchase request into five fixed form slots, fills each
 * slot's line-item grid, and provides lookups and updates used around purchase orders and their
 * authorization. doBuscarCotizaciones reads the quotes, writes each row's header data into the
 * controls of the matching slot, calls doBuscarDetalleCotizacion with that slot's grid, and then
 * runs the form's calculate handler. Several methods branch on the form field ruta, and the detail
 * method also reads idCompra, so both have to be set before loading. Each method opens a
 * connection from objFuncionesConexionSQL for the form's empresa and closes it at the end of its
 * normal path.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Sistema_Presupuesto
{
    public partial class frmCompra : Form
    {
        /// <summary>
        /// Fills up to five quote slots for request idSolicitud, one per active quote row, in the
        /// order the reader returns them. Rows after the fifth are counted but not shown. The tab
        /// control is enabled before reading, even when no quote is found.
        /// </summary>
        private void doBuscarCotizaciones(int idSolicitud)
        {
            int numCotizaciones = 0;
            String cat_proveedores, cotizaciones, where,sqlCotizaciones;
            SqlConnection conexion;
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            cat_proveedores = Cadenas.cat_proveedores;
            cotizaciones = Cadenas.cotizaciones;
            where = "WHERE cotizaciones.idproveedor = cat_proveedores.idproveedor AND cotizaciones.activo = '1' AND cotizaciones.id_solicitud = " + idSolicitud;
            // The join keeps only quotes with activo '1' whose supplier has a catalog row. Columns
            // come back in a fixed order (id, name, notes, code, amount, dollar flag, exchange
            // rate, delivery date), and the ordinal reads below depend on that order.
            sqlCotizaciones = "select cotizaciones.idcotizacion, cat_proveedores.nombre, cotizaciones.observaciones, cat_proveedores.codigo, " +
                "cotizaciones.importe, cotizaciones.dolar, cotizaciones.tipo_cambio, cotizaciones.fecha_entrega from " + cotizaciones + "," + cat_proveedores +
                " " + where;
            // The reader is read to the end on this connection, while the detail lookups called
            // inside the loop open their own connections through the same helper.
            SqlCommand coman = new SqlCommand(sqlCotizaciones, conexion);
            SqlDataReader reader = coman.ExecuteReader();
            tabControl.Enabled = true;


            while (reader.Read())
            {
                // The counter both picks the slot for this row and becomes the final count shown
                // in lblNumCotizaciones.
                numCotizaciones++;
                float importe;
                // Reads use fixed ordinals, so reordering the select list changes which value
                // lands in each variable.
                int idCotizacion = reader.GetInt32(0);
                string nombre = reader.GetString(1); ;
                string observacion = reader.GetString(2);
                string codigo = reader.GetString(3);
                double tc = reader.GetDouble(6);
                DateTime fecha_entrega = reader.GetDateTime(7);
                // Dollar quotes are shown divided by their exchange rate, so an amount of 1000 at
                // a rate of 20 becomes 50 and displays as "50.00". Peso quotes keep the stored
                // amount. Each double is turned into a float by parsing its string form, and a
                // rate of 0 makes the float division give infinity instead of throwing.
                if (reader.GetBoolean(5))
                    importe = float.Parse(reader.GetDouble(4).ToString()) / float.Parse(reader.GetDouble(6).ToString());
                else
                    importe = float.Parse(reader.GetDouble(4).ToString());

                // Slot 1 of 5. Slots 2 to 5 repeat these steps with their own controls, so a
                // change here has to be made in all five blocks.
                if (numCotizaciones == 1)
                {
                    // tab1 through tab5 are form fields that are set to false only for the slots
                    // that receive a quote.
                    tab1 = false;
                    txtNombreProv1.Text = nombre;
                    // "#.00" with the invariant culture always uses a dot and two decimals and
                    // drops a leading zero below one, so 0.5 shows as ".50" and 0 shows as ".00".
                    txtImporte1.Text = (importe).ToString("#.00", CultureInfo.InvariantCulture);
                    txtObservaciones1.Text = observacion;
                    txtObservaciones1.ReadOnly = false;
                    txtIdCotizacion1.Text = idCotizacion + "";
                    txtCodProv1.Text = codigo;
                    dtpFechaEntrega1.Value = fecha_entrega;
                    // The dollar flag decides which currency button is checked. The exchange-rate
                    // box is filled only for dollar quotes and emptied otherwise, so no text from
                    // an earlier load stays behind.
                    if (reader.GetBoolean(5))
                    {
                        rbtnDolares1.Checked = true;
                        rbtnPesos1.Checked = false;
                        txtTC1.Text = tc.ToString("#.00", CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        rbtnDolares1.Checked = false;
                        rbtnPesos1.Checked = true;
                        txtTC1.Text = "";
                    }
                    
                    // Loads this quote's line items into the slot's own grid before the price
                    // update below runs.
                    doBuscarDetalleCotizacion(idCotizacion, dgvDetalle1);                    
                    // For these four routes, the order detail prices are updated from this slot's
                    // amount, currency buttons and rate box, which were all set just above.
                    if (ruta == ControlConfiguracion.folderCompras ||
                        ruta == ControlConfiguracion.menuUsuariosEntidades ||
                        ruta == ControlConfiguracion.menuProcesosSimplesCompras ||
                        ruta == ControlConfiguracion.menuUsuarioEntidadesBD)
                    {
                        actualizarPreciosOrdenDetalleCompra(txtImporte1, rbtnPesos1, rbtnDolares1, txtTC1);
                    }
                }
                // Slot 2 follows the same steps as slot 1, using the second set of controls and
                // grid.
                if (numCotizaciones == 2)
                {
                    tab2 = false;
                    txtNombreProv2.Text = nombre;
                    txtImporte2.Text = (importe).ToString("#.00", CultureInfo.InvariantCulture);
                    txtObservaciones2.Text = observacion;
                    txtObservaciones2.ReadOnly = false;
                    txtIdCotizacion2.Text = idCotizacion + "";
                    txtCodProv2.Text = codigo;
                    dtpFechaEntrega2.Value = fecha_entrega;
                    if (reader.GetBoolean(5))
                    {
                        rbtnDolares2.Checked = true;
                        rbtnPesos2.Checked = false;
                        txtTC2.Text = tc.ToString("#.00", CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        rbtnDolares2.Checked = false;
                        rbtnPesos2.Checked = true;
                        txtTC2.Text = "";
                    }
                    
                    doBuscarDetalleCotizacion(idCotizacion, dgvDetalle2);
                    if (ruta == ControlConfiguracion.folderCompras ||
                        ruta == ControlConfiguracion.menuUsuariosEntidades ||
                        ruta == ControlConfiguracion.menuProcesosSimplesCompras ||
                        ruta == ControlConfiguracion.menuUsuarioEntidadesBD)
                    {
                        actualizarPreciosOrdenDetalleCompra(txtImporte2, rbtnPesos2, rbtnDolares2, txtTC2);
                    }
                }
                if (numCotizaciones == 3)
                {
                    tab3 = false;
                    txtNombreProv3.Text = nombre;
                    txtImporte3.Text = (importe).ToString("#.00", CultureInfo.InvariantCulture);
                    txtObservaciones3.Text = observacion;
                    txtObservaciones3.ReadOnly = false;
                    txtIdCotizacion3.Text = idCotizacion + "";
                    txtCodProv3.Text = codigo;
                    dtpFechaEntrega3.Value = fecha_entrega;
                    if (reader.GetBoolean(5))
                    {
                        rbtnDolares3.Checked = true;
                        rbtnPesos3.Checked = false;
                        txtTC3.Text = tc.ToString("#.00", CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        rbtnDolares3.Checked = false;
                        rbtnPesos3.Checked = true;
                        txtTC3.Text = "";
                    }

                    doBuscarDetalleCotizacion(idCotizacion, dgvDetalle3);
                    if (ruta == ControlConfiguracion.folderCompras ||
                        ruta == ControlConfiguracion.menuUsuariosEntidades ||
                        ruta == ControlConfiguracion.menuProcesosSimplesCompras ||
                        ruta == ControlConfiguracion.menuUsuarioEntidadesBD)
                    {
                        actualizarPreciosOrdenDetalleCompra(txtImporte3, rbtnPesos3, rbtnDolares3, txtTC3);
                    }
                }
                if (numCotizaciones == 4)
                {
                    tab4 = false;
                    txtNombreProv4.Text = nombre;
                    txtImporte4.Text = (importe).ToString("#.00", CultureInfo.InvariantCulture);
                    txtObservaciones4.Text = observacion;
                    txtObservaciones4.ReadOnly = false;
                    txtIdCotizacion4.Text = idCotizacion + "";
                    txtCodProv4.Text = codigo;
                    dtpFechaEntrega4.Value = fecha_entrega;
                    if (reader.GetBoolean(5))
                    {
                        rbtnDolares4.Checked = true;
                        rbtnPesos4.Checked = false;
                        txtTC4.Text = tc.ToString("#.00", CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        rbtnDolares4.Checked = false;
                        rbtnPesos4.Checked = true;
                        txtTC4.Text = "";
                    }

                    doBuscarDetalleCotizacion(idCotizacion, dgvDetalle4);
                    if (ruta == ControlConfiguracion.folderCompras ||
                        ruta == ControlConfiguracion.menuUsuariosEntidades ||
                        ruta == ControlConfiguracion.menuProcesosSimplesCompras ||
                        ruta == ControlConfiguracion.menuUsuarioEntidadesBD)
                    {
                        actualizarPreciosOrdenDetalleCompra(txtImporte4, rbtnPesos4, rbtnDolares4, txtTC4);
                    }
                }
                // Slot 5 is the last one filled; any later row only raises the counter.
                if (numCotizaciones == 5)
                {
                    tab5 = false;
                    txtNombreProv5.Text = nombre;
                    txtImporte5.Text = (importe).ToString("#.00", CultureInfo.InvariantCulture);
                    txtObservaciones5.Text = observacion;
                    txtObservaciones5.ReadOnly = false;
                    txtIdCotizacion5.Text = idCotizacion + "";
                    txtCodProv5.Text = codigo;
                    dtpFechaEntrega5.Value = fecha_entrega;
                    if (reader.GetBoolean(5))
                    {
                        rbtnDolares5.Checked = true;
                        rbtnPesos5.Checked = false;
                        txtTC5.Text = tc.ToString("#.00", CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        rbtnDolares5.Checked = false;
                        rbtnPesos5.Checked = true;
                        txtTC5.Text = "";
                    }

                    doBuscarDetalleCotizacion(idCotizacion, dgvDetalle5);
                    if (ruta == ControlConfiguracion.folderCompras ||
                        ruta == ControlConfiguracion.menuUsuariosEntidades ||
                        ruta == ControlConfiguracion.menuProcesosSimplesCompras ||
                        ruta == ControlConfiguracion.menuUsuarioEntidadesBD)
                    {
                        actualizarPreciosOrdenDetalleCompra(txtImporte5, rbtnPesos5, rbtnDolares5, txtTC5);
                    }
                }
            }

            // Shows the number of matching rows, which can be larger than the five filled slots.
            lblNumCotizaciones.Text = numCotizaciones + "";
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

            // Calls the calculate button's handler directly with a null sender after every slot is
            // filled, so it works on the final values.
            btnCalcula_Click(null, EventArgs.Empty);
        }

        /// <summary>
        /// Rebuilds the column layout of the given grid for one quote and adds one grid row per
        /// returned detail row. The checkbox column is then marked from the purchase order's detail
        /// when idCompra parses as an integer. If the detail query returns null, the grid and the
        /// calculate button are left as they were.
        /// </summary>
        private void doBuscarDetalleCotizacion(int idCotizacion, DataGridView dgvDetalle)
        {

            string cotizaciones, cot_det, campos_a_usar, filtro, cat;
            DataTable dt;
            bool categoria;
            SqlConnection conexion;
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            // The result of this permission query on the product-category view decides which
            // product table is joined: the one with categories when it returns true, the plain
            // product table otherwise.
            categoria = objFunciones.getSelectQueryPermiso(Cadenas.var_default, Cadenas.CON_CATEGORIAS_PRODUCTOS, Cadenas.ACTIVO + " = 1 AND " + Cadenas.ID_COTIZACION + " = " + idCotizacion, conexion);
            if (categoria)
                cat = Cadenas.CON_PRODUCTOS_CATEGORIAS;
            else
                cat = Cadenas.CON_PRODUCTOS;

            // These are the same four routes as in the quote loop, and only they restrict the
            // detail to the current purchase order.
            if (ruta == ControlConfiguracion.folderCompras ||
                ruta == ControlConfiguracion.menuUsuariosEntidades ||
                ruta == ControlConfiguracion.menuProcesosSimplesCompras ||
                ruta == ControlConfiguracion.menuUsuarioEntidadesBD)
            {

                // CANTIDAD appears twice, which gives 17 fields. The grid below puts field k into
                // grid column k+1, so the field count and order have to match it.
                campos_a_usar = Cadenas.CANTIDAD + ", " + Cadenas.NO_PARTE + "," + Cadenas.PRODUCTO + "," + Cadenas.PRECIO + "," + Cadenas.FECHA + "," + Cadenas.ANTICIPO + "," + Cadenas.COMENTARIO + "," + Cadenas.ENTREGADO + "," +
                Cadenas.POR_ENTREGAR + "," + Cadenas.PENDIENTE + "," + Cadenas.CONCEPTO + "," + Cadenas.SUBCONCEPTO + "," + Cadenas.CANTIDAD + "," + Cadenas.PRECIO_UNITARIO + "," + Cadenas.DESCUENTO + "," + Cadenas.IMPUESTO +
                "," + Cadenas.IMPORTE;

                cotizaciones = Cadenas.COTIZACIONES + "," + Cadenas.COTIZACIONES_DETALLE + "," + cat;

                // Product rows are joined to detail rows by part number, and detail rows to quotes
                // by quote id. The detail's active flag must be 1, and the quote and product flags
                // must equal it.
                cot_det = cat + "." + Cadenas.NO_PARTE + " = " + Cadenas.COTIZACIONES_DETALLE + "." + Cadenas.NO_PARTE + " AND " +
                Cadenas.COTIZACIONES_DETALLE + "." + Cadenas.ACTIVO + " = 1 AND " + Cadenas.COTIZACIONES + "." + Cadenas.ACTIVO + " = " +
                Cadenas.COTIZACIONES_DETALLE + "." + Cadenas.ACTIVO + " AND " + cat + "." + Cadenas.ACTIVO + " = " + Cadenas.COTIZACIONES_DETALLE + "." + Cadenas.ACTIVO + " AND " + Cadenas.COTIZACIONES + "." + Cadenas.ID_COTIZACION + " = " + Cadenas.COTIZACIONES_DETALLE + "." + Cadenas.ID_COTIZACION;
             
                int idOrdenCompra;
                // TryParse leaves idOrdenCompra at 0 when idCompra is null or not a number, and
                // the filter then asks for order 0.
                int.TryParse(idCompra, NumberStyles.Integer, CultureInfo.InvariantCulture, out idOrdenCompra);
                filtro = cot_det + " AND " + Cadenas.COTIZACIONES_DETALLE +"."+ Cadenas.ID_COTIZACION + " = " + idCotizacion + " AND " + Cadenas.ORDEN_COMPRA_DETALLE +
                 "." + Cadenas.ID_ORDEN_COMPRA + " = " + idOrdenCompra.ToString(CultureInfo.InvariantCulture);



            }
            else
            {
                campos_a_usar = Cadenas.CANTIDAD + ", " + Cadenas.NO_PARTE + ", " + Cadenas.PRODUCTO + ", " + Cadenas.PRECIO + ", " + 
                Cadenas.FECHA + ", " + Cadenas.ANTICIPO + ", " + Cadenas.COMENTARIO + ", " + Cadenas.ENTREGADO + ", " +
                Cadenas.POR_ENTREGAR + ", " + Cadenas.PENDIENTE + ", " + Cadenas.CONCEPTO + ", " + Cadenas.SUBCONCEPTO + ", " +
                Cadenas.CANTIDAD + ", " + Cadenas.PRECIO_UNITARIO + ", " + Cadenas.DESCUENTO + ", " + Cadenas.IMPUESTO + ", " + Cadenas.IMPORTE;
                cotizaciones = Cadenas.COTIZACIONES + ", " + Cadenas.COTIZACIONES_DETALLE + ", " + cat;
                cot_det = cat + "." + Cadenas.NO_PARTE + " = " + Cadenas.COTIZACIONES_DETALLE + "." + Cadenas.NO_PARTE +
                " AND " + Cadenas.COTIZACIONES_DETALLE + "." + Cadenas.ACTIVO + " = 1 AND " +
                Cadenas.COTIZACIONES + "." + Cadenas.ACTIVO + " = " + Cadenas.COTIZACIONES_DETALLE + "." + Cadenas.ACTIVO + 
                " AND " + cat + "." + Cadenas.ACTIVO + " = " + Cadenas.COTIZACIONES_DETALLE + "." + Cadenas.ACTIVO +
                " AND " + Cadenas.COTIZACIONES + "." + Cadenas.ID_COTIZACION + " = " + Cadenas.COTIZACIONES_DETALLE + "." +
                Cadenas.ID_COTIZACION;
                // When no route matches, the filter selects only this quote's detail rows.
                filtro = cot_det + " AND " + Cadenas.COTIZACIONES_DETALLE + "." + Cadenas.ID_COTIZACION + " = " + idCotizacion;
            }

            dt = objFunciones.getSelectQueryBusquedaGrid(campos_a_usar, cotizaciones, filtro, conexion);

            if (dt != null)
            {
                if (ruta.Equals(ControlConfiguracion.menuUsuarioEntidadesBD) || ruta.Equals(ControlConfiguracion.menuUsuariosEntidades) 
                    || ruta.Equals(ControlConfiguracion.folderCompras))
                {
                    // The calculate button is disabled for three of the four routes, while
                    // menuProcesosSimplesCompras still leaves it enabled.
                    btnCalcula.Enabled = false;
                }
                else
                {
                    btnCalcula.Enabled = true;
                }

                // Clearing the rows and columns first lets the same grid be reloaded for another
                // quote without leftover columns.
                dgvDetalle.Rows.Clear();
                dgvDetalle.Columns.Clear();
                DataGridViewCheckBoxColumn check = new DataGridViewCheckBoxColumn();
                dgvDetalle.Columns.Add(check);
                check.HeaderText = "Sol/recibida";
                check.Name = "check9";

                // Setting ColumnCount to 18 appends 17 text columns after the checkbox column
                // added above, giving indexes 0 to 17.
                dgvDetalle.ColumnCount = 18;
                dgvDetalle.Columns[0].Width = 70;
                dgvDetalle.Columns[0].ReadOnly = false;
                
                dgvDetalle.Columns[1].Name = "ID Prodcuto";
                dgvDetalle.Columns[1].Width = 50;
                dgvDetalle.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                // Column 1 receives the first query field and is hidden.
                dgvDetalle.Columns[1].Visible = false;
                dgvDetalle.Columns[1].ReadOnly = true;

                dgvDetalle.Columns[2].Name = "No Parte";
                dgvDetalle.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvDetalle.Columns[2].Width = 80;
                dgvDetalle.Columns[2].ReadOnly = true;

                dgvDetalle.Columns[3].Name = "Producto";
                dgvDetalle.Columns[3].ReadOnly = true;
                dgvDetalle.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvDetalle.Columns[3].Width = 140;
                dgvDetalle.Columns[3].ReadOnly = true;

                dgvDetalle.Columns[4].Name = "Comentario";
                dgvDetalle.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvDetalle.Columns[4].Width = 250;
                dgvDetalle.Columns[4].ReadOnly = true;

                dgvDetalle.Columns[5].Name = "Fecha de Entrega";
                dgvDetalle.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvDetalle.Columns[5].Width = 100;
                dgvDetalle.Columns[5].ReadOnly = true;

                dgvDetalle.Columns[6].Name = "Anticipo";
                dgvDetalle.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvDetalle.Columns[6].Width = 55;
                dgvDetalle.Columns[6].ReadOnly = true;

                dgvDetalle.Columns[7].Name = "Cantidad";
                dgvDetalle.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvDetalle.Columns[7].Width = 40;
                dgvDetalle.Columns[7].ReadOnly = true;


                dgvDetalle.Columns[8].Name = "Precio Unitario";
                dgvDetalle.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvDetalle.Columns[8].Width = 70;
                dgvDetalle.Columns[8].ReadOnly = true;

                dgvDetalle.Columns[9].Name = "Descuento";
                dgvDetalle.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvDetalle.Columns[9].Width = 40;
                dgvDetalle.Columns[9].ReadOnly = true;

                dgvDetalle.Columns[10].Name = "Impuesto";
                dgvDetalle.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvDetalle.Columns[10].Width = 70;
                dgvDetalle.Columns[10].ReadOnly = true;

                dgvDetalle.Columns[11].Name = "Cantidad Pedida";
                dgvDetalle.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvDetalle.Columns[11].Width = 90;
                dgvDetalle.Columns[11].ReadOnly = true;

                dgvDetalle.Columns[12].Name = "Monto Pedido";
                dgvDetalle.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvDetalle.Columns[12].Width = 90;
                dgvDetalle.Columns[12].ReadOnly = true;

                dgvDetalle.Columns[13].Name = "Cantidad Recibida";
                dgvDetalle.Columns[13].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvDetalle.Columns[13].Width = 90;
                dgvDetalle.Columns[13].ReadOnly = true;

                dgvDetalle.Columns[14].Name = "Monto Recibido";
                dgvDetalle.Columns[14].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvDetalle.Columns[14].Width = 90;
                dgvDetalle.Columns[14].ReadOnly = true;

                dgvDetalle.Columns[15].Name = "Cantidad Pendiente";
                dgvDetalle.Columns[15].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvDetalle.Columns[15].Width = 90;
                dgvDetalle.Columns[15].ReadOnly = true;

                dgvDetalle.Columns[16].Name = "Monto Pendiente";
                dgvDetalle.Columns[16].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvDetalle.Columns[16].Width = 90;
                dgvDetalle.Columns[16].ReadOnly = true;

                dgvDetalle.Columns[17].Name = "Estatus de Entrega";
                dgvDetalle.Columns[17].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvDetalle.Columns[17].Width = 100;
                dgvDetalle.Columns[17].ReadOnly = true;

                dgvDetalle.RowHeadersVisible = false;

                // row[4] has to be text that Convert.ToDateTime can parse, otherwise loading stops
                // with an exception. It is re-formatted with the form's formato pattern. Every row
                // starts with its checkbox set.
                foreach (DataRow row in dt.Rows)
                {
                    DateTime fecha = Convert.ToDateTime(row[4].ToString());
                    dgvDetalle.Rows.Add(true, row[0].ToString(), row[1].ToString(), row[2].ToString(), row[3].ToString(),
                        fecha.ToString(formato), row[5].ToString(), row[6].ToString(), row[7].ToString(), row[8].ToString(), row[9].ToString(), row[10].ToString(),
                        row[11].ToString(), row[12].ToString(), row[13].ToString(), row[14].ToString(), row[15].ToString(), row[16].ToString());
                }

                DataTable dt2 = null;

                int idOrdenDetalle;
                // The order-detail lookup runs only when idCompra is a non-empty integer. An
                // exception from it is caught and leaves dt2 null, so the marking step is skipped.
                if (!string.IsNullOrEmpty(idCompra) &&
                    int.TryParse(idCompra, NumberStyles.Integer, CultureInfo.InvariantCulture, out idOrdenDetalle))
                {
                    String campos2, campos1, campos3;
                    campos2 = Cadenas.CON_PRODUCTOS + "." + Cadenas.ID_PROD;
                    campos1 = Cadenas.ORDEN_COMPRA_DETALLE;
                    campos3 = Cadenas.ID_ORDEN_COMPRA + " = " + idOrdenDetalle.ToString(CultureInfo.InvariantCulture);
                    try
                    {
                        dt2 = objFunciones.getSelectQueryBusquedaGrid(campos2, campos1, campos3, conexion);
                    }
                    catch (Exception ex)
                    {  
                    }
                }

                if (dt2 != null)
                {
                    int i = 0;
                    // Each product id from the order detail is compared as text with column 3 of
                    // every grid row, which holds the third query field, and a match sets that
                    // row's checkbox. The work grows as the dt2 row count times the grid row
                    // count.
                    foreach (DataRow row2 in dt2.Rows)
                    {
                        for (i = 0; i < dgvDetalle.Rows.Count; i++)
                        {
                            if (row2[0].ToString() == dgvDetalle.Rows[i].Cells[3].Value.ToString())
                            {
                                dgvDetalle.Rows[i].Cells[0].Value = true;
                            }                            
                        }
                    }
                }
            }
            // Closed whether or not the detail query returned data.
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

        /// <summary>
        /// Returns the supplier name for a supplier code from the supplier catalog, as produced by
        /// getSelectQueryString.
        /// </summary>
        private string doObtenerNombreProveedor(string codigo)
        {
            String campos, catalogo, filtro;
            SqlConnection conexion;
            string nombre = "";            
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            campos = Cadenas.NOMBRE;
            catalogo = Cadenas.CAT_PROVEEDORES;
            // A null code becomes empty and single quotes are doubled, so the code AB'C is sent as
            // 'AB''C'.
            filtro = Cadenas.CODIGO + " = '" + (codigo ?? "").Replace("'", "''") + "'";
            nombre = objFunciones.getSelectQueryString(campos, catalogo, filtro, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            return nombre;
        }
        /// <summary>
        /// Returns the amount from the quote table for one supplier id and request id, as computed
        /// by getSelectQueryTotal.
        /// </summary>
        private float doObtenerTotalCotizacion(int numProveedor, int idSolicitud)
        {
            String campos, catalogo, filtro;
            SqlConnection conexion;
            float total = 0;
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            campos = Cadenas.IMPORTE;
            // The table argument already holds a WHERE clause that ends in "and", built to be
            // followed by the filter. Supplier 7 and request 12 give "... WHERE <supplier id> = 7
            // and " followed by "<request id> = 12".
            catalogo = Cadenas.COTIZACIONES + " WHERE " + Cadenas.ID_PROV + " = " + numProveedor + " and ";
            filtro = Cadenas.ID_SOL + " = " + idSolicitud;
            total =  objFunciones.getSelectQueryTotal(campos, catalogo, filtro, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            return total;
        }

        /// <summary>
        /// Looks up the supplier id for a supplier code in CON_PROVEEDORES, which is a different
        /// table constant from the one the name lookup uses.
        /// </summary>
        private int doObtenerIdProveedor(string codigoGanador) 
        {

            String campos, catalogo, filtro;
            SqlConnection conexion;
            int id = 0;
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            campos = Cadenas.ID_PROV;
            catalogo = Cadenas.CON_PROVEEDORES;
            // Quoted the same way as in the name lookup.
            filtro = Cadenas.CODIGO + " = '" + (codigoGanador ?? "").Replace("'", "''") + "'";
            id = objFunciones.getSelectQueryId(campos, catalogo, filtro, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            return id;
        }
        
        /// <summary>
        /// Sets the status column of each purchase order listed in a '|'-separated string, using
        /// one connection for all the updates.
        /// </summary>
        private void doActualizarEstatusOrdenesCompra(string ordenesCompra, string estado) 
        {

            String campos, catalogo, filtro;
            SqlConnection conexion;
            int idOrden;

            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            // "12|15|" splits into "12", "15" and an empty entry. The empty entry and any
            // non-numeric entry are skipped, so only orders 12 and 15 are updated. A null
            // ordenesCompra throws here before any update is made.
            string[] ordenes = ordenesCompra.Split('|');

            for (int i = 0; i < ordenes.Length; i++)
            {

                if (ordenes[i] != "" && int.TryParse(ordenes[i], out idOrden))
                {
                    // The status text is wrapped in single quotes with any inner quotes doubled,
                    // the same way as supplier codes.
                    campos = Cadenas.ESTATUS + " = '" + (estado ?? "").Replace("'", "''") + "'";
                    catalogo = Cadenas.ORDEN_COMPRA;
                    filtro = Cadenas.ID_ORDEN_COMPRA + " = " + idOrden;
                    objFunciones.setUpdateQuery(catalogo, campos, filtro, conexion);
                }
            }

            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

        /// <summary>
        /// Inserts one authorization row for each order id in a '|'-separated string, recording the
        /// order and the form's idUsuario, with the same skipping of empty and non-numeric entries
        /// as the status update.
        /// </summary>
        private void agregarRegistroAutorizacion(string ordenesCompra)
        {

            String col, catalogo, insert, columnas;
            SqlConnection conexion;
            int max;
            int idOrden;
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            string[] ordenes = ordenesCompra.Split('|');

            for (int i = 0; i < ordenes.Length; i++)
            {

                if (ordenes[i] != "" && int.TryParse(ordenes[i], out idOrden))
                {
         
                    col = Cadenas.AUTORIZACIONES;
                    catalogo = Cadenas.ID_AUTORIZACION;
                    // The next id is the current maximum plus one, and it is read again for each
                    // order after the previous insert. With a maximum of 40, the orders "3|5" get
                    // ids 41 and 42.
                    max = objFunciones.doObtenerMaximo(col, catalogo, conexion) + 1;
                    col = Cadenas.AUTORIZACIONES;
                    // The values follow the column list order: authorization id, order id, user
                    // id.
                    columnas = Cadenas.ID_AUTORIZACION + ", " + Cadenas.ID_ORDEN_COMPRA + ", " + Cadenas.ID_USUARIO;
                    insert = max + "," + idOrden + "," + idUsuario;
                    objFunciones.setInsertQuery(col, columnas, insert, conexion);

                }
            }

            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

        /// <summary>
        /// Decides whether user iduser may authorize the amount monto, based on the amount ranges
        /// linked to users. It first asks for a single user id whose active range contains monto
        /// and returns true at once if that id is iduser. Otherwise a second query checks whether
        /// iduser has any range that contains monto.
        /// </summary>
        private Boolean getUsuarioAutorizado(int iduser, double monto)
        {
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            Boolean autorizado = false;
            string campos_a_usar, accion, opcional;
            int idUsuarioAutorizado;
            campos_a_usar = Cadenas.ID_USUARIO;
            accion = Cadenas.USUARIOS + ", " + Cadenas.MONTOS_AUTORIZADOS;
            // Both bounds are inclusive, so a range from 0 to 10000 accepts both 0 and 10000.
            // monto is written into the SQL in its default string form.
            opcional = Cadenas.ACTIVO + " = 1 and " + Cadenas.USUARIOS + "." + Cadenas.ID_USUARIO + " = " +
            Cadenas.MONTOS_AUTORIZADOS + "." + Cadenas.ID_USUARIO + " and " + Cadenas.MONTOS_AUTORIZADOS +
            "." + Cadenas.ACTIVO + " = 1 and " +
            Cadenas.USUARIOS + "." + Cadenas.ACTIVO + " = " + Cadenas.MONTOS_AUTORIZADOS + "." + Cadenas.ACTIVO +
            " and " + monto + " <= " + Cadenas.MONTOS_AUTORIZADOS + "." + Cadenas.MONTO_MAX +
            " and " + monto + " >= " + Cadenas.MONTOS_AUTORIZADOS + "." + Cadenas.MONTO_MIN;


            idUsuarioAutorizado = objFunciones.getSelectQueryId(campos_a_usar, accion, opcional, conexion);

            if (idUsuarioAutorizado == iduser)
            {
                autorizado = true;
            }
            else
            {
                string sql;
                // This query does not check active flags, so any range of iduser that contains
                // monto is enough.
                sql = "SELECT * FROM "+ Cadenas.USUARIOS  + ", " 
                + Cadenas.MONTOS_AUTORIZADOS + " WHERE " 
                + Cadenas.USUARIOS + "." + Cadenas.ID_USUARIO + " = "
                + Cadenas.MONTOS_AUTORIZADOS + "." + Cadenas.ID_USUARIO
                + " AND " + monto + " <= " + Cadenas.MONTOS_AUTORIZADOS + "." + Cadenas.MONTO_MAX 
                + " AND " + monto + " >= "  + Cadenas.MONTOS_AUTORIZADOS + "."  + Cadenas.MONTO_MIN
                + " AND " + Cadenas.USUARIOS + "." + Cadenas.ID_USUARIO + " = " +  iduser;
                
                // If the query throws, the connection is closed and false is returned, because
                // autorizado has not been set by then.
                try
                {
                    SqlCommand comando = new SqlCommand(sql, conexion);
                    SqlDataReader reader = comando.ExecuteReader();
                    if (reader.Read())
                    {
                        autorizado = true;
                    }
                }
                catch (Exception ex)
                {
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                    return autorizado;
                }
            }
           // Reached after a matching first check, or after the second query completes without an
           // exception.
           objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            return autorizado;
        }
    }
}
