/*
 * Part of the purchase form that checks order amounts against the ranges in
 * Rango_Mostrar_Pedidos_Compras and builds order documents and their movements through the
 * clsFuncionesAdminPaq helpers. It also totals the checked lines of five quotation tabs,
 * authorizes, rejects or assigns accounts to a requisition, and prints it. Authorize and reject
 * follow the same path: resolve idCompra, look up its order and department, sum the detail lines,
 * ask getCantidadFirmas for the signature count, then change the status. The fields tab1 to tab5
 * lock tabs for the Selecting handler, and borrar sets all five. estructura_documento is filled by
 * doGenerarOrdenCompraAdminPAQ and read later by doAfectaDocto, so that order of calls is
 * required.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Net.Mail;

namespace Sistema_Presupuesto
{
    public partial class frmCompra : Form
    {
        /// <summary>
        /// Returns true when the amount may pass without authorization. Every range row is read,
        /// and a row whose inclusive minimo..maximo contains monto sets the result to the opposite
        /// of its necesitaAutorizacion flag. If several ranges overlap, the last row read decides.
        /// Example: with rows [0,5000, no auth] and [5000.01,1e9, auth], 3000 gives true and 8000
        /// gives false.
        /// </summary>
        private Boolean doValidarMontos(double monto)
        {
            Boolean resultado = false;
            Boolean registroEncontrado = false;
            double montoMinimo = 0;
            double montoMaximo = 0;
            Boolean necesitaAutorizacion = false;
            Boolean rangoEncotrado = false;

            SqlConnection conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            string sQuery = "select minimo,maximo,necesitaAutorizacion from Rango_Mostrar_Pedidos_Compras";
            SqlCommand comando = new SqlCommand(sQuery, conexionSQL);
            // GetDouble and GetBoolean do no conversion, so minimo and maximo must come back as
            // SQL float and necesitaAutorizacion as bit, or the reader throws
            // InvalidCastException.
            SqlDataReader registros = comando.ExecuteReader();
            while (registros.Read())
            {
                registroEncontrado = true;
                montoMinimo = registros.GetDouble(0);
                montoMaximo = registros.GetDouble(1);
                necesitaAutorizacion = registros.GetBoolean(2);
                if (monto >= montoMinimo && monto <= montoMaximo)
                {
                    rangoEncotrado = true;
                    if (necesitaAutorizacion)
                        resultado = false;
                    else
                        resultado = true;
                }
            }
            registros.Close();
            objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);

            // An amount that falls in no configured range is rejected.
            if (!rangoEncotrado)
                resultado = false;

            // This check runs after the range check, so an empty table always yields true: with no
            // ranges configured, nothing needs authorization.
            if (!registroEncontrado)
                resultado = true;

            return resultado;
        }

        /// <summary>
        /// Reads the same range table plus its cantidadFirmas column. The count comes from the last
        /// range whose inclusive bounds contain monto. Example: 8000 inside a range set to 3
        /// returns 3.
        /// </summary>
        private int getCantidadFirmas(double monto)
        {
            Boolean necesitaAutorizacion = false;
            Boolean registroEncontrado = false;
            // Starts at 1, so an amount outside every range, or an empty table, still returns one
            // signature.
            int cantidadFirmas = 1;
            double montoMinimo = 0;
            double montoMaximo = 0;
            bool rangoEncotrado = false;
            bool existeRango = false;

            SqlConnection conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            string sQuery = "select minimo,maximo,necesitaAutorizacion,cantidadFirmas from Rango_Mostrar_Pedidos_Compras";
            SqlCommand comando = new SqlCommand(sQuery, conexionSQL);
            SqlDataReader registros = comando.ExecuteReader();
            while (registros.Read())
            {
                registroEncontrado = true;
                montoMinimo = registros.GetDouble(0);
                montoMaximo = registros.GetDouble(1);
                rangoEncotrado = registros.GetBoolean(2);

                if (monto >= montoMinimo && monto <= montoMaximo)
                {
                    existeRango = true;
                    // GetInt32 requires an int column; any other stored type throws.
                    cantidadFirmas = registros.GetInt32(3);
                    if (rangoEncotrado)
                        necesitaAutorizacion = false;
                    else
                        necesitaAutorizacion = true;
                }
            }
            registros.Close();
            objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);

            if (!existeRango)
                necesitaAutorizacion = false;

            if(!registroEncontrado)
                necesitaAutorizacion = true;

            // Only the signature count leaves the method; the callers compare it with 1 to decide
            // whether to change the status at once.
            return cantidadFirmas;
        }

        /// <summary>
        /// Opens the company for empresa before creating the order, because doGeneraOrdenCompra
        /// works against the opened company. It passes the form's formato field and returns the new
        /// document id, which callers hand to doGenerarMovimientoAdminPAQ for each line.
        /// </summary>
        private int doGenerarOrdenCompraAdminPAQ(string codigoProveedor, string codigoDepto, double importe, double importeDolares, double tc)
        {
            //conexion a Admin Paq
            clsFuncionesConexionAdminPAQ objFunciones = new clsFuncionesConexionAdminPAQ();
            objFunciones.doAbreEmpresaAdminPaq(empresa);

            clsFuncionesAdminPaq objFuncionesAdminPAQ = new clsFuncionesAdminPaq();
            int idDocumento = objFuncionesAdminPAQ.doGeneraOrdenCompra(codigoProveedor, codigoDepto, importe, importeDolares, tc, formato);
            // Kept in a field so a later doAfectaDocto call can affect this same document.
            // Creating another order first replaces it.
            estructura_documento = objFuncionesAdminPAQ.getEstructuraDocumento();

            return idDocumento;
        }

        private int doGenerarMovimientoAdminPAQ(string codigoProducto, float cantidad, int idDocumento,
            double precioUnitario, double precioIva, double porcentajeIva,
            double retencion1, double montoRetencion1, double retencion2, double montoRetencion2,
            double descuento, double montoDescuento, double precioUnitarioDolares, string codigo, string fecha)
        {
            clsFuncionesAdminPaq objFunciones = new clsFuncionesAdminPaq();
                // The callee receives precioUnitarioDolares ahead of descuento and montoDescuento,
                // which differs from this method's own parameter order. Any change to either
                // signature must keep that mapping.
                int mov  = objFunciones.doAgregarMovimientosCotizacion(codigoProducto, cantidad, idDocumento,
                  precioUnitario, precioIva, porcentajeIva, retencion1, montoRetencion1, retencion2, montoRetencion2,
                  precioUnitarioDolares, descuento, montoDescuento, codigo, fecha);
            return mov;
        }

        /// <summary>
        /// Works on whatever document doGenerarOrdenCompraAdminPAQ stored last. The new helper
        /// instance carries no state of its own, so estructura_documento must already be set.
        /// </summary>
        private void doAfectaDocto()
        {
            clsFuncionesAdminPaq objFunciones = new clsFuncionesAdminPaq();
            objFunciones.setAfectaDocumento(estructura_documento);
        }

        /// <summary>
        /// A true tab flag cancels the selection, so that tab cannot be opened. A tab becomes
        /// reachable only after its flag is set to false.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (e.TabPage == tabPage1) e.Cancel = tab1;
            if (e.TabPage == tabPage2) e.Cancel = tab2;
            if (e.TabPage == tabPage3) e.Cancel = tab3;
            if (e.TabPage == tabPage4) e.Cancel = tab4;
            if (e.TabPage == tabPage5) e.Cancel = tab5;
        }

        /// <summary>
        /// Returns the form to its empty state, resetting each of the five quotation tabs in the
        /// same way. Text is cleared, observations become read-only, both currency buttons are
        /// unchecked, the grid's rows and columns are removed, and the tab is locked.
        /// </summary>
        public void borrar()
        {
            btnCalcula.Enabled = false;
            txtTotal2.Text = "";
            txtTotal1.Text = "";

            // The first tab is selected before the flags are set, and the flags then lock every
            // tab.
            tabControl.SelectedIndex = 0;

            txtCodProv1.Text = "";
            txtIdCotizacion1.Text = "";
            txtImporte1.Text = "";
            txtNombreProv1.Text = "";
            txtObservaciones1.Text = "";
            txtObservaciones1.ReadOnly = true;
            rbtnDolares1.Checked = false;
            rbtnPesos1.Checked = false;
            dgvDetalle1.Rows.Clear();
            // Removing the columns as well as the rows means a grid must be rebuilt with its full
            // column layout before btnCalcula_Click reads cells by index again.
            dgvDetalle1.Columns.Clear();
            txtTC1.Text = "";
            tab1 = true;

            txtCodProv2.Text = "";
            txtIdCotizacion2.Text = "";
            txtImporte2.Text = "";
            txtNombreProv2.Text = "";
            txtObservaciones2.Text = "";
            txtObservaciones2.ReadOnly = true;
            rbtnDolares2.Checked = false;
            rbtnPesos2.Checked = false;
            dgvDetalle2.Rows.Clear();
            dgvDetalle2.Columns.Clear();
            txtTC2.Text = "";
            tab2 = true;

            txtCodProv3.Text = "";
            txtIdCotizacion3.Text = "";
            txtImporte3.Text = "";
            txtNombreProv3.Text = "";
            txtObservaciones3.Text = "";
            txtObservaciones3.ReadOnly = true;
            rbtnDolares3.Checked = false;
            rbtnPesos3.Checked = false;
            dgvDetalle3.Rows.Clear();
            dgvDetalle3.Columns.Clear();
            txtTC3.Text = "";
            tab3 = true;

            txtCodProv4.Text = "";
            txtIdCotizacion4.Text = "";
            txtImporte4.Text = "";
            txtNombreProv4.Text = "";
            txtObservaciones4.Text = "";
            txtObservaciones4.ReadOnly = true;
            rbtnDolares4.Checked = false;
            rbtnPesos4.Checked = false;
            dgvDetalle4.Rows.Clear();
            dgvDetalle4.Columns.Clear();
            txtTC4.Text = "";
            tab4 = true;

            txtCodProv5.Text = "";
            txtIdCotizacion5.Text = "";
            txtImporte5.Text = "";
            txtNombreProv5.Text = "";
            txtObservaciones5.Text = "";
            txtObservaciones5.ReadOnly = true;
            rbtnDolares5.Checked = false;
            rbtnPesos5.Checked = false;
            dgvDetalle5.Rows.Clear();
            dgvDetalle5.Columns.Clear();
            txtTC5.Text = "";
            tab5 = true;
        }
        /// <summary>
        /// Adds up the checked rows of every unlocked tab. total1 is the amount in pesos and total2
        /// collects only dollar-tab lines in dollars. Per row the line amount is cell6 × cell8 −
        /// cell16 + cell10 − cell12 − cell14. A pesos tab adds that amount to total1. A dollars tab
        /// adds it to total2 and adds it times the tab's TC to total1. A row on a tab with neither
        /// currency button checked adds nothing.
        /// </summary>
        private void btnCalcula_Click(object sender, EventArgs e)
        {
            double total1 = 0;
            double total2 = 0;

            double total1a = 0;
            double total2a = 0;
            double descuentoRenglon = 0;
            if (!tab1)
            {
                foreach (DataGridViewRow renglon in dgvDetalle1.Rows)
                {
                    // The discount is read before the checkbox test, so every row must hold a
                    // convertible value here. A null cell becomes 0, but non-numeric text throws
                    // FormatException.
                    descuentoRenglon = Convert.ToDouble(renglon.Cells[16].Value);
                    // Cell 0 is the selection checkbox. A null value converts to false, so the row
                    // is skipped.
                    if (Convert.ToBoolean(renglon.Cells[0].Value))
                    {
                        if (rbtnPesos1.Checked)
                        {
                            // Example: cell6=2, cell8=100, cell16=10, cell10=30.4, cell12=0 and
                            // cell14=0 give 200 − 10 + 30.4 = 220.4 added to total1.
                            total1 += (Convert.ToDouble(renglon.Cells[6].Value) * Convert.ToDouble(renglon.Cells[8].Value)) - descuentoRenglon; //precioUnitario
                            total1 = total1 + Convert.ToDouble(renglon.Cells[10].Value) -
                                    Convert.ToDouble(renglon.Cells[12].Value) -
                                    Convert.ToDouble(renglon.Cells[14].Value);
                        }
                        if (rbtnDolares1.Checked)
                        {
                            // total1a holds only this row's dollar amount; it is reassigned on
                            // each row, not accumulated.
                            total1a = (Convert.ToDouble(renglon.Cells[6].Value) * Convert.ToDouble(renglon.Cells[8].Value)) - descuentoRenglon; //precioUnitarioDolares
                            total1a += Convert.ToDouble(renglon.Cells[10].Value);
                            total1a = total1a - Convert.ToDouble(renglon.Cells[12].Value) -
                                 Convert.ToDouble(renglon.Cells[14].Value);
                            // The exchange rate is parsed from the tab's TC box on every dollar
                            // row using the current culture. An empty box throws FormatException.
                            // Example: a line of 220.4 at TC 18 adds 3967.2 to total1 and 220.4 to
                            // total2.
                            total2a = Convert.ToDouble(txtTC1.Text);
                            total1 += (total1a * total2a);
                            total2 += total1a;
                        }
                    }
                }
            }


            if (!tab2)
            {
                foreach (DataGridViewRow renglon in dgvDetalle2.Rows)
                {
                     descuentoRenglon = Convert.ToDouble(renglon.Cells[16].Value);
                    if (Convert.ToBoolean(renglon.Cells[0].Value))
                    {
                        if (rbtnPesos2.Checked)
                        {
                            total1 += (Convert.ToDouble(renglon.Cells[6].Value) * Convert.ToDouble(renglon.Cells[8].Value)) - descuentoRenglon; //precioUnitario
                            total1 = total1 + Convert.ToDouble(renglon.Cells[10].Value) -
                                    Convert.ToDouble(renglon.Cells[12].Value) -
                                    Convert.ToDouble(renglon.Cells[14].Value);
                        }

                        if (rbtnDolares2.Checked)
                        {
                            total1a = (Convert.ToDouble(renglon.Cells[6].Value) * Convert.ToDouble(renglon.Cells[8].Value)) - descuentoRenglon; //precioUnitarioDolares
                            total1a += Convert.ToDouble(renglon.Cells[10].Value);
                            total1a = total1a - Convert.ToDouble(renglon.Cells[12].Value) -
                                 Convert.ToDouble(renglon.Cells[14].Value);
                            total2a = Convert.ToDouble(txtTC2.Text);
                            total1 += (total1a * total2a);
                            total2 += total1a;
                        }
                    }
                }
            }

            if (!tab3)
            {
                foreach (DataGridViewRow renglon in dgvDetalle3.Rows)
                {
                     descuentoRenglon = Convert.ToDouble(renglon.Cells[16].Value);
                    if (Convert.ToBoolean(renglon.Cells[0].Value))
                    {
                        if (rbtnPesos3.Checked)
                        {
                            total1 += (Convert.ToDouble(renglon.Cells[6].Value) * Convert.ToDouble(renglon.Cells[8].Value)) - descuentoRenglon; //precioUnitario
                            total1 = total1 + Convert.ToDouble(renglon.Cells[10].Value) -
                                    Convert.ToDouble(renglon.Cells[12].Value) -
                                    Convert.ToDouble(renglon.Cells[14].Value);
                        }

                        if (rbtnDolares3.Checked)
                        {
                            total1a = (Convert.ToDouble(renglon.Cells[6].Value) * Convert.ToDouble(renglon.Cells[8].Value)) - descuentoRenglon; //precioUnitarioDolares
                            total1a += Convert.ToDouble(renglon.Cells[10].Value);
                            total1a = total1a - Convert.ToDouble(renglon.Cells[12].Value) -
                                 Convert.ToDouble(renglon.Cells[14].Value);
                            total2a = Convert.ToDouble(txtTC3.Text);
                            total1 += (total1a * total2a);
                            total2 += total1a;
                        }
                    }
                }
            }

            if (!tab4)
            {
                foreach (DataGridViewRow renglon in dgvDetalle4.Rows)
                {
                    descuentoRenglon = Convert.ToDouble(renglon.Cells[16].Value);
                    if (Convert.ToBoolean(renglon.Cells[0].Value))
                    {
                        if (rbtnPesos4.Checked)
                        {
                            total1 += (Convert.ToDouble(renglon.Cells[6].Value) * Convert.ToDouble(renglon.Cells[8].Value)) - descuentoRenglon; //precioUnitario
                            total1 = total1 + Convert.ToDouble(renglon.Cells[10].Value) -
                                    Convert.ToDouble(renglon.Cells[12].Value) -
                                    Convert.ToDouble(renglon.Cells[14].Value);
                        }

                        if (rbtnDolares4.Checked)
                        {
                            total1a = (Convert.ToDouble(renglon.Cells[6].Value) * Convert.ToDouble(renglon.Cells[8].Value)) - descuentoRenglon; //precioUnitarioDolares
                            total1a += Convert.ToDouble(renglon.Cells[10].Value);
                            total1a = total1a - Convert.ToDouble(renglon.Cells[12].Value) -
                                 Convert.ToDouble(renglon.Cells[14].Value);
                            total2a = Convert.ToDouble(txtTC4.Text);
                            total1 += (total1a * total2a);
                            total2 += total1a;
                        }
                    }
                }
            }

            if (!tab5)
            {
                foreach (DataGridViewRow renglon in dgvDetalle5.Rows)
                {
                    descuentoRenglon = Convert.ToDouble(renglon.Cells[16].Value);
                    if (Convert.ToBoolean(renglon.Cells[0].Value))
                    {
                        if (rbtnPesos5.Checked)
                        {
                            total1 += (Convert.ToDouble(renglon.Cells[6].Value) * Convert.ToDouble(renglon.Cells[8].Value)) - descuentoRenglon; //precioUnitario
                            total1 = total1 + Convert.ToDouble(renglon.Cells[10].Value) -
                                    Convert.ToDouble(renglon.Cells[12].Value) -
                                    Convert.ToDouble(renglon.Cells[14].Value);
                        }

                        if (rbtnDolares5.Checked)
                        {
                            total1a = (Convert.ToDouble(renglon.Cells[6].Value) * Convert.ToDouble(renglon.Cells[8].Value)) - descuentoRenglon; //precioUnitarioDolares
                            total1a += Convert.ToDouble(renglon.Cells[10].Value);
                            total1a = total1a - Convert.ToDouble(renglon.Cells[12].Value) -
                                 Convert.ToDouble(renglon.Cells[14].Value);
                            total2a = Convert.ToDouble(txtTC5.Text);
                            total1 += (total1a * total2a);
                            total2 += total1a;
                        }
                    }
                }
            }
            // The invariant culture fixes the separators, so 3967.2 is shown as "3,967.20"
            // whatever the machine's regional settings are.
            txtTotal1.Text = total1.ToString("#,0.00", System.Globalization.CultureInfo.InvariantCulture);
            txtTotal2.Text = total2.ToString("#,0.00", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Sums Precio_Total over the detail lines of one requisition on a connection of its own.
        /// This is the amount the authorize and reject handlers match against the ranges.
        /// </summary>
        private double doCalcularTotalOrdenCompra(int idOrdenCompra)
        {
            double monto = 0;
            SqlConnection conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            monto = objFunciones.getSelectQueryDouble("sum(Precio_Total)", 
                                                                         "Requisicion_Compra_Detalle",
                                                                         "id_Requisicion_Compra=" + idOrdenCompra, conexionSQL);
          
            objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);

            return monto;
        }

        /// <summary>
        /// Authorizes the current requisition. It resolves the requisition id, reads its order's
        /// department into idDepartamentoCorreo, totals the lines and gets the required signature
        /// count. When one signature is enough, it marks the order Validada, generates it, cancels,
        /// hides the menu items and closes the form.
        /// </summary>
        private void tsmiAutorizar_Click(object sender, EventArgs e)
        {
            // When idCompra holds this exact literal and ruta is "DIRECTO", the real requisition
            // id is fetched from Requisicion by IdSolicitud2 and replaces idCompra. Every later
            // query uses the replaced value.
            if (idCompra.Equals("6844") && ruta.Equals("DIRECTO"))
            {
                SqlConnection conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                string campoLlave = "id_Requisicion_Compra";
                string tabla = "Requisicion";
                string condicion = "Id_Solicitud=" + IdSolicitud2;
                idCompra = objFunciones.getSelectQueryString(campoLlave, tabla, condicion, conexionSQL);
                objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
            }

             SqlConnection conexionSQL1 = new SqlConnection();
             conexionSQL1 = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
             
            // Convert.ToInt32 throws if idCompra is not numeric text, which stops the handler
            // before any status changes.
            int IdOrdenCompra = objFunciones.getSelectQueryId("Id_Orden_Compra",
                                                                        "Requisicion_Compra",
                                                                        "id_Requisicion_Compra=" + System.Convert.ToInt32(idCompra).ToString(), 
                                                                        conexionSQL1);
            string depto = objFunciones.getSelectQueryString("Departamento",
                                                                       "Orden_Compra",
                                                                       "Id_Orden_Compra=" + IdOrdenCompra.ToString(),
                                                                        conexionSQL1);
            // Single quotes in the department code are doubled so the quoted literal in the
            // condition stays valid SQL.
            idDepartamentoCorreo = objFunciones.getSelectQueryId("Id_Departamento",
                                                                           "Departamento",
                                                                           "Codigo='" + (depto ?? "").Replace("'", "''") + "'", 
                                                                           conexionSQL1);

            objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL1);

             double monto = doCalcularTotalOrdenCompra(System.Convert.ToInt32(idCompra));
             int cantidadFirmas = getCantidadFirmas(monto);
             // Orders are passed as pipe-terminated ids, here a single one, e.g. "125|", the
             // format doActualizarEstatusOrdenesCompra and doGenerarOrdenCompra receive.
             string ordenes = idCompra + "|";
             string depart = dgvCotizaciones.CurrentRow.Cells[3].Value.ToString();
             objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL1);


            int i = 1;
            // With i fixed at 1, the branch runs only when cantidadFirmas is 1 or less. That
            // covers the default for an unmatched amount. Example: a total in a range set to 3
            // signatures skips it, and only tsmiGenerar is hidden.
            if (i >= cantidadFirmas)
            {
                // The status is set to Validada before the order is generated, and both run before
                // the form closes.
                doActualizarEstatusOrdenesCompra(ordenes, "Validada");

                doGenerarOrdenCompra(ordenes);

                tsmiCancelar_Click(sender, e);
                tsmiAutorizar.Visible = false;
                tsmiAsignarCuenta.Visible = false;
                this.Close();
            }
               tsmiGenerar.Visible = false;
            
        }

        /// <summary>
        /// Follows the same lookups as authorization, including the literal idCompra and DIRECTO
        /// substitution and the department id written to idDepartamentoCorreo. When one signature
        /// is enough, it marks the order Rechazada and generates no order.
        /// </summary>
        private void tsmiRechazar_Click(object sender, EventArgs e)
        {
            if (idCompra.Equals("6844") && ruta.Equals("DIRECTO"))
            {
                SqlConnection conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                string campoLlave = "id_Requisicion_Compra";
                string tabla = "Requisicion";
                string condicion = "Id_Solicitud=" + IdSolicitud2;
                idCompra = objFunciones.getSelectQueryString(campoLlave, tabla, condicion, conexionSQL);
                objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
            }

            SqlConnection conexionSQL1 = new SqlConnection();
            conexionSQL1 = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            int IdOrdenCompra = objFunciones.getSelectQueryId("Id_Orden_Compra", "Requisicion_Compra", "id_Requisicion_Compra=" + System.Convert.ToInt32(idCompra).ToString(), conexionSQL1);
            string depto = objFunciones.getSelectQueryString("Departamento", "Orden_Compra", "Id_Orden_Compra=" + IdOrdenCompra.ToString(), conexionSQL1);
            idDepartamentoCorreo = objFunciones.getSelectQueryId("Id_Departamento", "Departamento", "Codigo='" + (depto ?? "").Replace("'", "''") + "'", conexionSQL1);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL1);

            double monto = doCalcularTotalOrdenCompra(System.Convert.ToInt32(idCompra));
            int cantidadFirmas = getCantidadFirmas(monto);
            string ordenes = idCompra + "|";
            string depart = dgvCotizaciones.CurrentRow.Cells[3].Value.ToString();
            objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL1);

            int i = 1;
            // Same signature test as authorization: the status changes only when getCantidadFirmas
            // returns 1 or less.
            if (i >= cantidadFirmas)
            {
                doActualizarEstatusOrdenesCompra(ordenes, "Rechazada");
                tsmiCancelar_Click(sender, e);
                tsmiAutorizar.Visible = false;
                tsmiAsignarCuenta.Visible = false;
                this.Close();
            }
            tsmiGenerar.Visible = false;

        }

        private void tsmiAsignarCuenta_Click(object sender, EventArgs e)
        {
            int Asignada = System.Convert.ToInt32(dgvCotizaciones.CurrentRow.Cells[0].Value.ToString());
            String existentes = idCompra + "|"; //Ordenes separadas por (|)
            // Splitting "id|" yields the id and a trailing empty string. The loop stops one short
            // of the array length, so the empty entry is never converted.
            String[] ID_orden = existentes.Split('|');

            bool mensaje = true;

            // mensaje is set to true just above, so the message is always shown and the form
            // always closed.
            if (mensaje)
            {
            for (int i = 0; i < ID_orden.Length - 1; i++)
            {
                   // Called once per id, with 1 as the second argument, before the confirmation
                   // message.
                   doEnviarOrdenCompraPorCorreo(System.Convert.ToInt32(ID_orden[i]),1);
            }
                MessageBox.Show("Cuentas Contables Asignadas.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
             tsmiGenerar.Visible = false;
        }

        /// <summary>
        /// Builds the requisition report and shows it modally. The report name and data source
        /// depend on whether the requisition has rows in Partidas_No_Actualizar.
        /// </summary>
        private void tsmiImprimir_Click(object sender, EventArgs e)
        {
            DataTable tablaRequi = new DataTable();
            SqlConnection conexionSQL;
            string nombreReporte = "ordenRequisicionCompra";

            conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            float aux = objFunciones.getSelectQueryFloat("count(id_Requisicion_Compra_Detalle)", 
                                                   "Partidas_No_Actualizar",
                                                   "id_Requisicion_Compra=" + System.Convert.ToInt32(idCompra).ToString(), 
                                                   conexionSQL);
            // If any line of this requisition appears in Partidas_No_Actualizar, the notes report
            // is used. Its price, total, discount, IVA, quantity and name come from
            // Requisicion_Compra_Detalle.
            if (aux!=0)
            {
                nombreReporte = "ordenRequisicionCompraNotas";
                // Retenciones is the sum of the three retention amounts on each detail line, and
                // Tipo is always the text 'True'.
                tablaRequi = objFunciones.getSelectQueryBusquedaGrid("dbo.Requisicion_Compra_Detalle.id_Orden_Compra,Producto.Codigo,Producto.Nombre,Requisicion_Compra_Detalle.Precio_Unitario,Requisicion_Compra_Detalle.Precio_Total,Requisicion_Compra_Detalle.Importe_Descuento,Requisicion_Compra_Detalle.Porciento_Iva,Requisicion_Compra_Detalle.Cantidad,Requisicion_Compra_Detalle.Nombre AS Producto,Requisicion_Compra_Detalle.Proveedor,Orden_Compra.Observaciones,Orden_Compra.Centro_Costo,Orden_Compra.Cuenta_Contable,'True' as Tipo,Orden_Compra.TC,dbo.Requisicion_Compra_Detalle.Importe_RetencionIva + dbo.Requisicion_Compra_Detalle.Importe_RetencionIsr + dbo.Requisicion_Compra_Detalle.Importe_Retencion5Almillar AS Retenciones",
                                                   "Producto INNER JOIN Requisicion_Compra_Detalle ON Producto.Codigo=dbo.Requisicion_Compra_Detalle.Id_Producto INNER JOIN Orden_Compra ON dbo.Requisicion_Compra_Detalle.id_Orden_Compra=Orden_Compra.Id_Orden_Compra INNER JOIN Requisicion_Compra ON Requisicion_Compra.id_Requisicion_Compra=Requisicion_Compra_Detalle.id_Requisicion_Compra",
                                                   "Requisicion_Compra_Detalle.id_Requisicion_Compra= " + System.Convert.ToInt32(idCompra).ToString(),
                                                   conexionSQL);
            }
            else
                tablaRequi = objFunciones.getSelectQueryBusquedaGrid("dbo.Requisicion_Compra_Detalle.id_Orden_Compra,Producto.Codigo,Producto.Nombre,Orden_Compra.Precio_Unitario,Orden_Compra.Precio_Total,Orden_Compra.Importe_Descuento,Orden_Compra.Porciento_Iva,Orden_Compra.Cantidad,Orden_Compra.Nombre AS Producto,Requisicion_Compra_Detalle.Proveedor,Orden_Compra.Observaciones,Orden_Compra.Centro_Costo,Orden_Compra.Cuenta_Contable,'True' as Tipo,Orden_Compra.TC,dbo.Requisicion_Compra_Detalle.Importe_RetencionIva + dbo.Requisicion_Compra_Detalle.Importe_RetencionIsr + dbo.Requisicion_Compra_Detalle.Importe_Retencion5Almillar AS Retenciones",
                                                   "Producto INNER JOIN Requisicion_Compra_Detalle ON Producto.Codigo=dbo.Requisicion_Compra_Detalle.Id_Producto INNER JOIN Orden_Compra ON dbo.Requisicion_Compra_Detalle.id_Orden_Compra=Orden_Compra.Id_Orden_Compra INNER JOIN Requisicion_Compra ON Requisicion_Compra.id_Requisicion_Compra=Requisicion_Compra_Detalle.id_Requisicion_Compra",
                                                   "Requisicion_Compra_Detalle.id_Requisicion_Compra= " + System.Convert.ToInt32(idCompra).ToString(),
                                                   conexionSQL);
            // The empty condition means the value is read from Parametro without any filter.
            string sql = objFunciones.getSelectQueryString("campo_requisicion_compra", 
                                                           "Parametro", 
                                                           "", 
                                                           conexionSQL);

            // Name, paternal surname and date of the signer are taken from
            // Orden_Compra_Procura_Firma through Usuario to Persona, filtered by the requisition
            // id.
            string firma_requerido = objFunciones.getSelectQueryStringFirma("Persona.Nombre, Persona.ApaterPersona, Orden_Compra_Procura_Firma.Fecha",
                                                                            "Orden_Compra_Procura_Firma INNER JOIN Usuario ON Orden_Compra_Procura_Firma.Id_Usuario_Firma=Usuario.Id_Usuario INNER JOIN Persona ON Usuario.Id_Usuario=Persona.Id_Persona",
                                                                            "Orden_Compra_Procura_Firma.Id_Orden_Compra_Procura=" + System.Convert.ToInt32(idCompra).ToString(), 
                                                                            conexionSQL);


            string firma_comprador = objFunciones.getSelectQueryStringFirma("Persona.Nombre, Persona.ApaterPersona, Orden_Compra_Procura_Firma.Fecha",
                                                                            "Orden_Compra_Procura_Firma INNER JOIN Usuario ON Orden_Compra_Procura_Firma.Id_Usuario_Firma=Usuario.Id_Usuario INNER JOIN Persona ON Usuario.Id_Usuario=Persona.Id_Persona",
                                                                            "Orden_Compra_Procura_Firma.id_Orden_Compra_Procura=" + System.Convert.ToInt32(idCompra).ToString(),
                                                                            conexionSQL);


            // The connection is closed before the report opens. The report receives plain values
            // and the table already loaded, not the connection.
            objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);

            frmReporte oFrmReporte = new frmReporte(sql, tablaRequi, firma_requerido, firma_comprador, nombreReporte, empresa, idCompra);
            oFrmReporte.ShowDialog();
           
        }
    }
}
