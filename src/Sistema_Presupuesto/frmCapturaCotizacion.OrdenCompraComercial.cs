/*
 * Turns the quotation selected in the form into a purchase order through the accounting SDK, and
 * handles the form's search filters, requisition reopening, price history, line deletion, mail
 * resend, quotation report and manual product entry. Generating an order writes one header through
 * objSDK, which fills in the new order id, and then one movement per row of dgvDetalle. These
 * methods share form-level state: empresa picks the SQL database, camposExtras must hold at least
 * eight entries with index 7 a date in formFecPC format, and lError and tipoMoneda are fields the
 * order code overwrites. The filter checkbox handlers all end in activarBoton, which can reload
 * the quotation list once every filter is cleared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Runtime.InteropServices;

namespace Sistema_Presupuesto {
    public partial class frmCapturaCotizacion : Form {
        #region TSBReportes
        /// <summary>
        /// Returns the id of the new purchase order, or 0 if the SDK rejected the header or
        /// anything threw. The header has to succeed (lError == 0) before any detail row is sent,
        /// because each movement is tied to the idOrdenCompra that the header call fills by
        /// reference.
        /// </summary>
        private int doGenerarOrdenCompraComercial() {
            int idOrdenCompra = 0;
            try {
                int idMovimiento = 0;
                // The SQL connection is only read inside the detail loop; the order itself is
                // written through the SDK.
                SqlConnection con = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                rutaEmpresa = objFuncionesConexionSQL.getEmpresa();
                // The SDK working directory is set before the company path from getEmpresa is
                // opened, and that company stays open until fCierraEmpresa below.
                objSDK.setCurrentDirectory();
                objSDK.setAbreEmpresa(rutaEmpresa);
                int cotizacion = Convert.ToInt32(txtCotizacion.Text);
                // Only one of the two amounts ends up non-zero. If neither currency button is
                // checked, both stay 0 and tipoMoneda keeps whatever value it had from an earlier
                // call.
                decimal importeP; importeP = 0; decimal importeD; importeD = 0;
                string tipoCompra = dgvCotizaciones.CurrentRow.Cells[8].Value.ToString();
                if (rbtnPesos.Checked) {
                    importeP = Convert.ToDecimal(txtImporte.Text);
                    importeD = 0;
                    tipoMoneda = "PESOS";
                }
                if (rbtnDolares.Checked) {
                    importeP = 0;
                    importeD = Convert.ToDecimal(txtImporteDLLS.Text);
                    tipoMoneda = "CAMBIO";
                }
                // An empty or missing concept selection falls back to the default import concept,
                // so the header always carries a concept text.
                string concepto = Convert.ToString(TSCBConceptosOC.SelectedValue);
                if (concepto == null) {
                    concepto = "IMPORTACION DE PROVEEDOR (PASE)";
                } else {
                    if (concepto.Equals("")) {
                        concepto = "IMPORTACION DE PROVEEDOR (PASE)";
                    }
                }
                // Both dates are sent as yyyy-MM-dd. camposExtras[7] is first parsed with
                // formFecPC, so a value in another format throws and ends in the catch with id 0.
                // The total is sent with any "$" removed.
                lError = objSDK.doAltaOrdenCompra(dgvCotizaciones.CurrentRow.Cells[8].Value.ToString(), txtCotizacion.Text, Convert.ToString(importeP), Convert.ToString(importeD), txtTC.Text.Trim(), txtImporte.Text.Replace("$", ""), Convert.ToString(DateTime.Now.ToString(formato)), dtpFechaEntrega.Value.ToString("yyyy-MM-dd"), tipoMoneda, concepto, txtObservaciones.Text, txtRef.Text, camposExtras[0], camposExtras[1], camposExtras[2], DateTime.ParseExact(camposExtras[7], formFecPC, null).ToString("yyyy-MM-dd"), camposExtras[3], camposExtras[4], camposExtras[5], camposExtras[6], ref idOrdenCompra);
                if (lError == 0) {
                    string importe = ""; string importeDocumento = "";
                    // One SDK movement is created per grid row, in grid order, all under the same
                    // idOrdenCompra.
                    for (int k = 0; k < dgvDetalle.Rows.Count; k++) {
                        idMovimiento = objFunciones.doObtenerMaximo("compraspartidas", "cve_doc", con) + 1;
                        // The row amount in column 8 goes to importe for pesos or to
                        // importeDocumento for dollars, and the other one is blanked. This mirrors
                        // the header's split between importeP and importeD.
                        if (rbtnPesos.Checked) {
                            importe = dgvDetalle.Rows[k].Cells[8].Value.ToString(); importeDocumento = "";
                        }
                        if (rbtnDolares.Checked) {
                            importeDocumento = dgvDetalle.Rows[k].Cells[8].Value.ToString(); importe = "";
                        }
                        string codProd = dgvDetalle.Rows[k].Cells[2].Value.ToString();
                        string nomProd = dgvDetalle.Rows[k].Cells[3].Value.ToString();
                        string unidad = dgvDetalle.Rows[k].Cells[5].Value.ToString();
                        string cantidad = dgvDetalle.Rows[k].Cells[11].Value.ToString();
                        string precio = dgvDetalle.Rows[k].Cells[10].Value.ToString();
                        string subtotal = dgvDetalle.Rows[k].Cells[12].Value.ToString();
                        string cteRet = dgvDetalle.Rows[k].Cells[14].Value.ToString();
                        string devProc = dgvDetalle.Rows[k].Cells[16].Value.ToString();
                        string gastos = dgvDetalle.Rows[k].Cells[17].Value.ToString();
                        string descuento = dgvDetalle.Rows[k].Cells[18].Value.ToString();
                        string dsctoValor = dgvDetalle.Rows[k].Cells[19].Value.ToString();
                        string iepsFactor = dgvDetalle.Rows[k].Cells[20].Value.ToString();
                        string iepsValor = dgvDetalle.Rows[k].Cells[21].Value.ToString();
                        string ivaFactor = dgvDetalle.Rows[k].Cells[22].Value.ToString();
                        string ivaValor = dgvDetalle.Rows[k].Cells[24].Value.ToString();
                        string totalProd = dgvDetalle.Rows[k].Cells[26].Value.ToString();
                        string ieps = dgvDetalle.Rows[k].Cells[28].Value.ToString();
                        string tc = dgvDetalle.Rows[k].Cells[7].Value.ToString();
                        // Column 30 must be a combo box cell with a value; otherwise clave or its
                        // Value is null, and the resulting exception aborts the remaining rows
                        // through the catch.
                        DataGridViewComboBoxCell clave = dgvDetalle.Rows[k].Cells[30] as DataGridViewComboBoxCell;
                        string claveU = clave.Value.ToString();
                        string concepto_pedidos = dgvDetalle.Rows[k].Cells[9].Value.ToString();
                        string pedimento = "";
                        // The pedimento column is optional, and a null cell is sent as an empty
                        // string.
                        if (dgvDetalle.Rows[k].Cells[31].Value != null) { pedimento = dgvDetalle.Rows[k].Cells[31].Value.ToString(); } else { pedimento = ""; }
                        // The entry date in column 4 must match formFecPC exactly. It is
                        // re-emitted as yyyy-MM-dd for the SDK.
                        DateTime fechaEntrada = DateTime.ParseExact(dgvDetalle.Rows[k].Cells[4].Value.ToString(), formFecPC, null);
                        objSDK.doAltaMovimientoOrdenCompra(idOrdenCompra, codProd, unidad, importe, concepto_pedidos, cantidad, precio,
                            subtotal, cteRet, devProc, gastos, descuento, dsctoValor, iepsFactor, iepsValor, ivaFactor,
                            ivaValor, totalProd, ieps, importeDocumento, tc, fechaEntrada.ToString("yyyy-MM-dd"), pedimento, claveU);
                    }
                }
                // The SDK company is closed and the SDK shut down on both the success path and the
                // lError path, before the result is reported.
                SDKC.fCierraEmpresa(); SDKC.fTerminaSDK();
                // If the header failed, the wait message is dismissed and 0 is returned, so
                // callers can test the id to decide whether an order exists.
                if (lError != 0) {
                    mensajeEspera(false, "");
                    idOrdenCompra = 0;
                    MessageBox.Show("No se guardó la orden de compra, es posible que no haya sido autorizado el producto ó que el producto ya esté dado de alta, favor de verificar", "Sistema de presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                objFuncionesConexionSQL.doCerrarConexionSQL(con);
            } catch (Exception ex) {
                mensajeEspera(false, "");
                idOrdenCompra = 0;
                MessageBox.Show("No se guardó la orden de compra, es posible que no hayan sido dadas de alta todos los productos ó que cada producto no haya sido autorizado según la normativa del sistema: " + ex.Message, "Sistema de presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return idOrdenCompra;
        }
        /// <summary>
        /// Checking a filter enables its combo and preselects the first entry. Unchecking clears
        /// the selection to -1 and disables the combo, so a disabled filter carries no value into a
        /// search.
        /// </summary>
        private void chkSolicitante_CheckedChanged(object sender, EventArgs e) {
            if (chkSolicitante.Checked) { cmbSolicitante.Enabled = true; cmbSolicitante.SelectedIndex = 0; } else { cmbSolicitante.SelectedIndex = -1; cmbSolicitante.Enabled = false;}
            activarBoton();
        }

        private void chkDepartamento_CheckedChanged(object sender, EventArgs e) {
            if (chkDepartamento.Checked) { cmbDepartamentos.Enabled = true; cmbDepartamentos.SelectedIndex = 0; } else { cmbDepartamentos.SelectedIndex = -1; cmbDepartamentos.Enabled = false;}
            activarBoton();
        }

        /// <summary>
        /// The provider filter also controls its search button, so a provider can be picked only
        /// while this filter is on.
        /// </summary>
        private void chkProveedor_CheckedChanged(object sender, EventArgs e) {
            if (chkProveedor.Checked) { cmbProveedores.Enabled = true; cmbProveedores.SelectedIndex = 0; btnBuscarProveedor.Enabled = true; } else { cmbProveedores.SelectedIndex = -1; cmbProveedores.Enabled = false; btnBuscarProveedor.Enabled = false;}
            activarBoton();
        }

        /// <summary>
        /// The date filter is reset to today when unchecked rather than cleared, because a
        /// DateTimePicker always holds a value.
        /// </summary>
        private void chkFecha_CheckedChanged(object sender, EventArgs e) {
            if (chkFecha.Checked) { dtpFechaB.Enabled = true; } else { dtpFechaB.Enabled = false; dtpFechaB.Value = DateTime.Today;}
            activarBoton();
        }

        private void chkPrioridad_CheckedChanged(object sender, EventArgs e) {
            if (chkPrioridad.Checked) { cmbPrioridad.Enabled = true; cmbPrioridad.SelectedIndex = 0; } else { cmbPrioridad.SelectedIndex = -1; cmbPrioridad.Enabled = false;}
            activarBoton();
        }

        private void chkCotizacion_CheckedChanged(object sender, EventArgs e) {
            if (chkCotizacion.Checked) { txtCotizacionB.Enabled = true; } else { txtCotizacionB.Enabled = false; txtCotizacionB.Text = "";}
            activarBoton();
        }

        /// <summary>
        /// Keeps btnBuscar enabled while at least one filter is checked. Once all six are unchecked
        /// after a search (buscarOk), it reloads the quotations for deptoGlobal and clears the flag
        /// so the reload runs once. Outside PORTAFOLIO it then applies or removes the
        /// purchase-order filter according to chkCOrdenCompra.
        /// </summary>
        private void activarBoton() {
            if (chkSolicitante.Checked || chkDepartamento.Checked || chkProveedor.Checked || chkFecha.Checked || chkPrioridad.Checked || chkCotizacion.Checked) {
                btnBuscar.Enabled = true;
            } else {
                btnBuscar.Enabled = false;
                if (buscarOk) { llenarCotizaciones(deptoGlobal); buscarOk = false; if (ruta != "PORTAFOLIO") { if (chkCOrdenCompra.Checked) { filtrarCotizaciones(dgvCotizaciones); } else { quitarFiltroDVG(dgvCotizaciones); } } }
            }
        }

        /// <summary>
        /// Reopening sets FirmadoCotizacion back to 0 for requisition idSol and sets modDoc, so the
        /// signed requisition can be edited again.
        /// </summary>
        private void tsbReaCot_Click(object sender, EventArgs e) {
            DialogResult result = MessageBox.Show("Desea el reabrir la requisición No. " + idSol.ToString() + " ?", "Sistema de Presupuesto", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes) {
                modDoc = true;
                SqlConnection con = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                objFunciones.setUpdateQuery("solicitudrequisicion", "FirmadoCotizacion = 0", "Idsolicitud = " + idSol, con);
                objFuncionesConexionSQL.doCerrarConexionSQL(con);
                MessageBox.Show("Requisición reabierta, puede proceder a modificaciones");
            }
        }

        /// <summary>
        /// Fills unit prices in column 8 from earlier purchase-order lines for the same products,
        /// the current provider codProv and the chosen currency. Blank prices are first set to "0"
        /// so the recalculation in dgvDetalle_CellEndEdit can run.
        /// </summary>
        private void btnHistPrecios_Click(object sender, EventArgs e) {
            DataTable dtbPrecios;
            string tabla = ""; string campos = ""; string condicion = ""; string productos = ""; string moneda = ""; SqlConnection conn;
            foreach (DataGridViewRow row in dgvDetalle.Rows) {
                if (row.Cells[8].Value.ToString() == "") { row.Cells[8].Value = "0"; }
                dgvDetalle_CellEndEdit(dgvDetalle, new DataGridViewCellEventArgs(0, 0));
                // Each product code has its single quotes doubled and is appended as an OR clause,
                // so code A'1 becomes codigoProducto = 'A''1' OR.
                productos = productos + " codigoProducto = '" + row.Cells[2].Value.ToString().Replace("'", "''") + "' OR";
            }
            // An empty grid leaves productos empty, so the method returns without querying.
            if (productos.Length == 0) { return; }
            // Removing the last two characters drops the trailing OR. For example, "
            // codigoProducto = 'A' OR" becomes " codigoProducto = 'A' ", which is then wrapped in
            // parentheses.
            productos = productos.Remove(productos.Length - 2);
            if (rbtnPesos.Checked) {
                moneda = "P";
            } else if (rbtnDolares.Checked) { moneda = "D"; }
            tabla = "ordencomprapartidas";
            campos = "codigoProducto, ValorUnitario";
            // The currency is P for pesos or D for dollars. With neither button checked it is
            // empty and the match is on TipoMoneda = ''.
            condicion = "(" + productos + ")" + " AND cveProv = '" + (codProv ?? "").Replace("'", "''") + "' AND TipoMoneda = '" + moneda + "'";
            conn = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            dtbPrecios = objFunciones.getSelectQueryBusquedaGrid(tabla, campos, condicion, conn);
            objFuncionesConexionSQL.doCerrarConexionSQL(conn);
            if (dtbPrecios != null) {
                foreach (DataRow row in dtbPrecios.Rows) {
                    foreach (DataGridViewRow gridRow in dgvDetalle.Rows) {
                        // Every history row overwrites the price of each grid row with the same
                        // code. If a product has prices 10 and then 12 in the result, the grid
                        // keeps 12, the last row read, and totals are recalculated after each
                        // write.
                        if (gridRow.Cells[2].Value.ToString() == row[0].ToString()) {
                            gridRow.Cells[8].Value = row[1].ToString();
                            dgvDetalle_CellEndEdit(dgvDetalle, new DataGridViewCellEventArgs(0, 0));
                        } 
                    }
                }
            } else {
                MessageBox.Show("No existen histórico de precios para la combinación de artículos y proveedor. Es posible que el artículo nunca se le haya comprado a este proveedor o que no se le haya comprado en dólares/pesos según sea el caso", "Sistema de Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Deletes the detail line under the current cell by its id in column 0. At least two rows
        /// must remain beforehand, so an order is never left without lines. The quotation is then
        /// reloaded by invoking the double-click handler with synthetic arguments.
        /// </summary>
        private void btnBorrarRen_Click(object sender, EventArgs e) {
            int contador = dgvDetalle.RowCount;
            if (contador > 1) {
                DialogResult result = MessageBox.Show("Desea el borrar este producto. El borrar o modificar un producto en una orden de compra provoca el cambio en todos los productos que hayan sido afectados por la combinacion, ¿ desea continuar ?", "Sistema de Presupuesto", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes) { 
                    SqlConnection con;
                    int id = Convert.ToInt32(dgvDetalle[0, dgvDetalle.CurrentCell.RowIndex].Value);
                    con = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    objFunciones.setDeleteQuery("comprasPartidas", "cve_doc = " + id, con);
                    objFuncionesConexionSQL.doCerrarConexionSQL(con);
                    dgvCotizaciones_DoubleClick(null, new DataGridViewCellCancelEventArgs(1, 0));
                }
            } else { MessageBox.Show("No puedes borrar un concepto, eliminar la orden de compra en su lugar", "Sistema de Presupuesto", MessageBoxButtons.OK); }
        }
        /// <summary>
        /// Resending requires Crystal Reports. The file path comes from column 0 of the selected
        /// quotation and the attachment name joins columns 16 and 18 with an underscore, for
        /// example 123_ABC. A true result from the mail helper triggers the instructions to the
        /// user.
        /// </summary>
        private void tsbReEnvioCorreo_Click(object sender, EventArgs e) {
            if (crystalInstalado()) {
                string ruta = dgvCotizaciones.CurrentRow.Cells[0].Value.ToString();
                string nombre = dgvCotizaciones.CurrentRow.Cells[16].Value.ToString() + "_" + dgvCotizaciones.CurrentRow.Cells[18].Value.ToString();
                if (doEnviarCotizacionPorCorreo(ruta, 2, nombre)) { MessageBox.Show("Favor de activar el CD y dar clic en abrir el programa de correo en sus estación de trabajo debe esperar el aviso de envío y enviar el correo seleccionado", "Sistema de Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Information); }
            } else { MessageBox.Show("El programa está buscando el Crystal Reports y no lo encuentra, favor de verificar", "Sistema de Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Information); }
        }
        /// <summary>
        /// Shows the quotation report for idCotizacion, but only when a recorded quotation exists
        /// with FirmaParticular = 0 and EstatusCotizacion = 1; otherwise nothing is opened.
        /// </summary>
        private void testCrearDoc(string idCotizacion) {
            int idCot = Convert.ToInt32(idCotizacion);
            mensajeEspera(true, "");
            int idBase = 0;
            string strCadena = "";
            string strUsuario = "";
            string strTabla = "";
            string strCadenaColumnas = "";
            string strCondicion = "";
            DataTable dtpDatos = new DataTable();
            SqlConnection con = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            strTabla = "CotizacionGrabada";
            strCadenaColumnas = "*";
            strCondicion = "FirmaParticular = 0 AND EstatusCotizacion = 1 AND IdCotizacion = " + idCot;
            dtpDatos = objFunciones.getSelectQueryBusquedaGrid(strTabla, strCadenaColumnas, strCondicion, con);
            if (dtpDatos != null) {
                if (dtpDatos.Rows.Count > 0) {
                    strCadena = objFunciones.getSelectQueryString("CotizacionPartidasView", "*", "", con);
                    strTabla = "PartidasBase";
                    strCadenaColumnas = "IdPartidaBase";
                    // The base item is looked up first for this quotation in the recorded item
                    // table. If that returns 0, the most recent entry for cotizacionPartidas is
                    // used instead.
                    strCondicion = "idTabla = 81 AND BD_stringtext = 'cotizacionGrabadaPartidas' AND idPartida = " + idCot + " ORDER BY IdB";
                    idBase = objFunciones.getSelectQueryId(strTabla, strCadenaColumnas, strCondicion, con);
                    if (idBase == 0) {
                        strTabla = "partidasBase";
                        strCadenaColumnas = "idPartidaBase";
                        strCondicion = "idtabla = 81 and BD_stringtext = 'cotizacionPartidas' order by IdB DESC";
                        idBase = objFunciones.getSelectQueryBusqueda(strTabla, strCadenaColumnas, strCondicion, con);
                    }
                    strUsuario = objFunciones.getSelectQueryString("usuarios", "Nombre", "IdUsuario = " + idUsuario.ToString(), con);
                    strTabla = "pcproveedores";
                    strCadenaColumnas = "cveProv";
                    strCondicion = "IdProveedor = (SELECT PCProveedoresIdPCProveedor FROM cotizacion WHERE IdCotizacion = " + idCot + ")";
                    string proveedor = objFunciones.getSelectQueryString(strTabla, strCadenaColumnas, strCondicion, con);
                    // The report receives the detail view query text, the header rows from
                    // CotizacionGrabada, the current user's name and the company. The wait message
                    // is hidden just before the window is shown.
                    frmReporte r = new frmReporte(strCadena, dtpDatos, strUsuario, "r63_modCotizacion.rpt", empresa);
                    mensajeEspera(false, "");
                    r.Show();
                    objFunciones.empresaConexion = empresa;
                }
            }
            objFuncionesConexionSQL.doCerrarConexionSQL(con);
        }
        #endregion

        private void lblSubTotal_Click(object sender, EventArgs e) {

        }

        private void groupBox1_Enter(object sender, EventArgs e) {

        }

        /// <summary>
        /// Adds one detail row from the product dialog, using the current classification and
        /// project idProy. Nothing is added unless the dialog reports estatus true.
        /// </summary>
        private void btnAgregar_Click(object sender, EventArgs e) {
            string cuentaPadre = seleccionClasificacion();
            string idCotiz = "0";
            string tipo = "";
            string[] dat = new string[2];
            string ccpCod = "0";
            string ccpNom = "";
            string fechaEntr = "";
            string cant = "0";
            string unidad = "";
            string unidadCanCod = "0";
            double prec = 0, importe = 0, res = 0, iva = 0, imp = 0, retencion = 0, devolucion = 0, gasto = 0, dscto = 0, doscto = 0, ieps = 0, vieps = 0, iva2 = 0, viva = 0, totFin = 0, aux1 = 0, aux2 = 0, aux3 = 0, aux4 = 0, aux5 = 0, aux6 = 0, aux7 = 0;
            string c1 = "", c2 = "";
            FrmAgregarProducto frmAgregarProducto = new FrmAgregarProducto();
            frmAgregarProducto.empresa = empresa;
            frmAgregarProducto.idProyConMov = idProy;
            frmAgregarProducto.clasificacion = cuentaPadre;
            frmAgregarProducto.ShowDialog();
            if (frmAgregarProducto.estatus == true) {
                tipo = frmAgregarProducto.cbTipo.Text;
                // A NUEVO product has a typed name and unit and keeps code "0". An existing
                // product takes its code from the text before the first '|' of the combo text, and
                // its unit code from the unit combo.
                if (frmAgregarProducto.cbTipo.Text.Equals("NUEVO")) {
                    ccpNom = frmAgregarProducto.txtProducto.Text;
                    unidad = frmAgregarProducto.txtUMP.Text;
                } else {
                    dat = frmAgregarProducto.cbProducto.Text.Split('|');
                    ccpCod = dat[0];
                    ccpNom = frmAgregarProducto.cbProducto.Text;
                    unidadCanCod = frmAgregarProducto.cbUMP.SelectedValue.ToString();
                    unidad = frmAgregarProducto.cbUMP.Text.ToString();
                    c2 = frmAgregarProducto.cbProducto.SelectedValue.ToString();
                }
                // The delivery date is stored with ToShortDateString, which follows the current
                // culture's short date format.
                fechaEntr = frmAgregarProducto.dtpFechaEntrega.Value.ToShortDateString(); ;
                cant = frmAgregarProducto.txtCantidad.Text;
                prec = Convert.ToDouble(frmAgregarProducto.txtPrecioUnitario.Text);
                // The line amount is quantity times unit price rounded to 5 decimals. For example,
                // 3 × 12.345678 = 37.037034 is stored as 37.03703.
                importe = Math.Round(Convert.ToDouble(cant) * prec, 5);
                c1 = frmAgregarProducto.rtbObservacionesProducto.Text;
                // The row values follow column order: id 0 for a line not yet saved, then type,
                // code, name, date, quantity, unit, unit code and price in columns 0 to 8, and the
                // amount in 9. The computed fields start at zero, observations go to index 31 and
                // the selected product value to index 32. CALCULATE_Totales then recomputes the
                // form totals.
                dgvDetalle.Rows.Add(new object[] { idCotiz, tipo, ccpCod, ccpNom, fechaEntr, cant, unidad, unidadCanCod, prec, importe, res, iva, imp, retencion, devolucion, gasto, dscto, doscto, ieps, vieps, iva2, viva, totFin, aux1, aux2, aux3, aux4, aux5, aux6, aux7, "", c1, c2, "", "" });
                CALCULATE_Totales();
            }
        }
    }
}
