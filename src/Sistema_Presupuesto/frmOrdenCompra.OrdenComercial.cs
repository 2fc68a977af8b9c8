/*
 * Handles the commercial purchase-order side of the form. It opens a linked quotation only after a
 * permission check, and it authorizes an order by creating it through the accounting SDK, adding
 * its detail lines, then updating the solicitation, order and budget records.
 * AutorizarOrdenCompraComercial drives that path: doGenerarOrdenCompraComercial returns the new
 * document id, or 0 on any failure, and that number decides which follow-up updates run and which
 * message the user sees. Database work goes through connections opened with
 * doConexionSQLContabilidad(empresa) for the current company. The filter checkbox handlers all end
 * in activarBoton, and the values edited in btnCamExt_Click are the camposExtras later passed to
 * the SDK.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;

namespace Sistema_Presupuesto
{
    public partial class frmOrdenCompra : Form
    {
        #region Ejecuta Cotizacion
        /// <summary>
        /// Opens the quotation capture dialog for IDCotizacion only when the user passes the
        /// special-flag permission check, or is a super user; otherwise it shows a warning. Any
        /// exception is reported in a message box instead of propagating.
        /// </summary>
        private void OPEN_Cotizacion(Int32 IDUsuario, Int32 IDCotizacion)
        {
            try
            {
                clsFuncionesConexionSQL objConexion = new clsFuncionesConexionSQL();
                clsFunciones objFunc = new clsFunciones();

                SqlConnection objAdapConection = new SqlConnection();


                StringBuilder strQuery = new StringBuilder();

                DataTable objTablaTemp = new DataTable();

                strQuery.Clear();

                // With a blank empresa no connection is attempted and the method returns silently,
                // with no message.
                if (empresa.Trim().Length > 0)
                {
                    objAdapConection = objConexion.doConexionSQLContabilidad(empresa);

                    if (objAdapConection != null)
                    {
                        if (objAdapConection.State == ConnectionState.Open)
                        {

                            strQuery.Clear();
                            // Reads the first row that matches the user against the special-flag
                            // table: the flag's reviewer name must equal the user's nombre, and
                            // the user's business unit name must equal the flag's company
                            // description. If nothing matches, no dialog and no warning are shown.
                            strQuery.AppendLine("select Top(1) be.IDBanderaEspecial, uen.nombreEmpresa, cot.folio, uen.rutaEmpresa");
                            strQuery.AppendLine(",cot.Es_Subcontratacion");
                            // The subquery yields 1 when the user row has IsSuperUser = 1 and 0
                            // otherwise, so es_superUser arrives as a count and not as a bit.
                            strQuery.AppendLine(String.Format(",(select COUNT(*) from tbUsuario where IDUsuario={0} and IsSuperUser = 1) as es_superUser", IDUsuario));
                            strQuery.AppendLine("from tbCotizacion cot");
                            strQuery.AppendLine("inner join tbOrdenCompra oc on oc.IDSolicitud = cot.IDSolicitud");
                            strQuery.AppendLine("inner join tbBanderaEspecial be on be.id_TipoEsp=1");
                            strQuery.AppendLine(String.Format("inner join tbUsuario usr on usr.IDUsuario = {0} and usr.nombre=be.RevisaManEncargado inner join tbUsuario_x_UEN x on x.IDUsuario = usr.IDUsuario inner join tbUnidadEmpresarial uen on uen.idUEN=x.IDUnidadEmpresarial and be.descripcionEmpresa= uen.nombreEmpresa", IDUsuario));

                            objTablaTemp = objFunc.getSelectQueryBusquedaGrid(strQuery.ToString(), objAdapConection);


                            if (objTablaTemp != null && objTablaTemp.Rows.Count > 0)
                            {
                                if (objTablaTemp.Rows[0]["IDBanderaEspecial"].ToString().Length > 0)
                                {
                                    // The count is turned into a bool through an int: 0 gives
                                    // false and any nonzero count gives true.
                                    bool esSuperUser = Convert.ToBoolean(Convert.ToInt32(objTablaTemp.Rows[0]["es_superUser"]));

                                    String empBand = objTablaTemp.Rows[0]["IDBanderaEspecial"].ToString();

                                    // IDBanderaEspecial holds '|'-separated fields. Only the sixth
                                    // one (index 5) is read below, and a value with fewer than six
                                    // fields makes the index throw, which ends in the catch block.
                                    String[] ExBand = empBand.Split('|');

                                    // The single '|' evaluates both operands, so access is granted
                                    // when field 5 is "1" or when the user is a super user.
                                    if (ExBand[5].Equals("1") | esSuperUser)
                                    {
                                        // The capture form is opened modally, so this method waits
                                        // until it closes before closing the connection.
                                        frmCapturaCotizacion oCap = new frmCapturaCotizacion(formatoFecha, empresa, "Cot_$", IDUsuario, "", false);
                                        oCap.idCotizacion = IDCotizacion;
                                        oCap.ShowDialog();

                                    }
                                    else
                                    {
                                        MessageBox.Show("¡El usuario no cuenta con los permisos necesarios para editar o reactivar\n la Orden Compra debido a que la Empresa es diferente a la empresa de la Cotización!", "Aviso CAR-213 Resolutiva", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                    }
                                }

                            }
                            // The connection is closed here only on the path where it was found
                            // open. Earlier exits and exceptions skip this call.
                            objConexion.doCerrarConexionSQL(objAdapConection);
                        }
                    }
                }
            }
            catch (Exception excp)
            {
                // Every failure in the lookup, the flag parsing or the dialog ends up here, with
                // the exception text added to a fixed prefix.
                MessageBox.Show("!Se Genero un error al intentar abrir la Cotizacion" + excp.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region Autoriza Orden Compra Comercial
        /// <summary>
        /// Authorizes the selected order. It resolves the accounting document linked to the order,
        /// asks doGenerarOrdenCompraComercial to create the order when existeCONTPAQi is set, then
        /// either reports the failure or marks the order authorized, stores the returned document
        /// number, adjusts the project budget and records the authorization date.
        /// </summary>
        private void AutorizarOrdenCompraComercial()
        {
            mensajeEspera(true, "Autorizando OC Comercial...");

            //Variables de uso local del metodo
            int idDocumento;

            SqlConnection objCon = objConexionSQL.doConexionSQLContabilidad(empresa);
            actualizarMontoDetalle();

            if (txtImporteMXN.Text.Trim().Length == 0)
            {
                txtImporteMXN.Text = "0";
            }

            double importeAuxiliar = Convert.ToDouble(txtImporteMXN.Text);

            int idOrdenCompraEditar = Convert.ToInt32(txtIDOrdenCompra.Text);
            // For a recovered order the document is first looked up through the solicitation's
            // ficha. The LIKE pattern has only a leading '%', so it matches cMotivoCancela values
            // that end with the ficha text. Doubling single quotes keeps a ficha that contains an
            // apostrophe inside the SQL literal.
            if (txtEstatus.Text.Equals("Recuperada"))
            {
                string fichaOriginal = objFunciones.getSelectQueryString("D06_Solicitudes", "cIdFicha", "cCodigoConcepto_9 =" + Convert.ToInt32(txtSolicitud.Text.Trim()).ToString(), objCon);
                idDocumento = objFunciones.getSelectQueryId("f_docto_ordencompra", "cIdDocumento", "cMotivoCancela LIKE '%" + (fichaOriginal ?? "").Replace("'", "''") + "'", objCon);

                objConexionSQL.doCerrarConexionSQL(objCon);
            }

            SqlConnection objCon1 = new SqlConnection();
            objCon1 = objConexionSQL.doConexionSQLContabilidad(empresa);
            // Chain of lookups: order id to ficha in f_ficha_ord_com, that ficha to the
            // solicitation ficha in D06_Solicitudes, then to the document whose cancel reason ends
            // with that text. The result is assigned to idDocumento whatever the status is.
            int idDocumentoA = objFunciones.getSelectQueryId("f_ficha_ord_com", "cIdFicha", "cCodigoConcepto_9=" + idOrdenCompraEditar.ToString(), objCon1);
            string idDocumentoCadena = objFunciones.getSelectQueryString("D06_Solicitudes", "cIdFicha", "cCodigoConcepto_9 =" + idDocumentoA.ToString(), objCon1);
            idDocumento = objFunciones.getSelectQueryId("f_docto_ordencompra", "cIdDocumento", "cMotivoCancela LIKE '%" + (idDocumentoCadena ?? "").Replace("'", "''") + "'", objCon1);
            objConexionSQL.doCerrarConexionSQL(objCon1);

            double montoEntrada = Convert.ToDouble(txtImporteMXN.Text);
            String prioridad = txtPrioridad.Text;
            int msgError = 0;
            bool existeEnEnkontrol = false;

            // When existeCONTPAQi is false, no order is generated, msgError stays 0 and the
            // failure branch below shows the beneficiary/supplier message.
            if (existeCONTPAQi)
            {
                msgError = this.doGenerarOrdenCompraComercial(idOrdenCompraEditar);
            }
            else
            {
                existeEnEnkontrol = true;
            }

            //Si se logró insertar la Orden de Compra en CONTPAQ y no se recibio un mensaje de error, ejecutar el update
            if (msgError != 0 || ocAutoriada)
            {
                // Sets the solicitation to CAS = 42 when a document was generated or ocAutoriada
                // is already set. With ocAutoriada set and msgError 0, this update still runs and
                // the failure message below is still shown.
                objCon1 = objConexionSQL.doConexionSQLContabilidad(empresa);

                //Actualización del estatus de la solicitud CAS=42
                objFunciones.setUpdateQuery("D06_Solicitudes", "CAS = 42", "IDSolicitud = " + idSolicitud.ToString(), objCon1);

                objConexionSQL.doCerrarConexionSQL(objCon1);
            }

            //Si no se logró ejecutar la Orden de Compra, mostrar mensaje de que no se genero
            if (msgError == 0)
            {
                mensajeEspera(false, "");

                // existeEnEnkontrol is true only when generation was skipped, so it picks the
                // message about a missing card or supplier rather than the one about the SDK
                // failing.
                if (existeEnEnkontrol)
                {
                    MessageBox.Show("Aún no existe la tarjeta con el tipo de beneficiario + linea de captura que se ingresó o no existe el proveedor y el registro de la Orden de Compra no se generó exitosamente", "Aviso CAR-146", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    MessageBox.Show("Hubo un problema al tratar de crear la Orden de Compra en CONTPAQi y no se generó exitosamente.", "Aviso CAR-146", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else//De lo contrario mostrar notificacion exitosa y actualizar datos del presupuesto.
            {
                //Actualiza el estatus de la orden de compra
                doActualizarEstatusOrdenesCompra(idOrdenCompraEditar, "Autorizada");

                //Actualiza el numero de documento en la orden de compra
                doActualizarDocumentoOrdenesCompra(idOrdenCompraEditar, msgError);

                //Modificar el presupuesto del proyecto

                if (proyTieneMov > 0)
                {
                    // The project budget is changed only when proyTieneMov is positive. The status
                    // and document-number updates above always run on success.
                    modificarPresProy();
                }

                //Agregar la Fecha en la cual se autorizo la Orden Compra
                agregarFechaAutorizacion(idOrdenCompraEditar);

                // Fires the cancel toolbar button's click handler before the success message, so
                // that handler's work runs after every authorization step.
                tsbCancelarOrdenCompra.PerformClick();
                mensajeEspera(false, "");
                MessageBox.Show("La OC se generó exitosamente", "Aviso CAR-146", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Appends a folio row that links an order to the user who acted on it. The id values are
        /// concatenated without quotes, so they must be numeric text.
        /// </summary>
        private void agregarRegistroAutorizacion(String idOrdenCompra, String idUsuario)
        {
            
            SqlConnection objAdapter = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            // The next IDFolio is the current maximum plus one, for example 57 becomes 58.
            int lastRegistro = objFunciones.doObtenerMaximo("tbFolioOrdenCompra", "IDFolio", objAdapter) + 1;
            objFunciones.setInsertQuery("tbFolioOrdenCompra", "IDFolio, IDOrdenCompra, IDUsuario", lastRegistro + "," + idOrdenCompra + "," + idUsuario, objAdapter);


            objFuncionesConexionSQL.doCerrarConexionSQL(objAdapter);

        }

        /// <summary>
        /// Creates the purchase order through the accounting SDK and then one movement per detail
        /// row. It returns the SDK's document id on success and 0 when the SDK reports a nonzero
        /// result or anything throws.
        /// </summary>
        private int doGenerarOrdenCompraComercial(Int32 idCompra)
        {
            //Variables locales del metodo
            int cont = 0;
            int idDocumento = 0;
            //contiene la moneda a utilizar
            String tipoMoneda = "0";
            decimal montoEntrada;
            montoEntrada = 0;
            decimal montoCompra;
            montoCompra = 0;

            try
            {
                SqlConnection objCon0 = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                //Obtiene la ruta de la empresa y la empresa del CONTPAQi respectivamente, y abre la empresa en el SDK 
                rutaEmpresa = objFuncionesConexionSQL.getEmpresa();
                // The working directory is set before the company is opened in the SDK, and the
                // company stays open until fCierraEmpresa runs below.
                objSDK.setCurrentDirectory();
                objSDK.setAbreEmpresa(rutaEmpresa);

                //Determina si los montos de la orden de compra se generan en pesos o dolares
                if (rbtnPesos.Checked)
                {
                    // Pesos: the MXN total goes in montoEntrada, montoCompra is 0 and the currency
                    // code is "1". If neither radio button is checked, both amounts stay 0 and the
                    // code stays "0".
                    montoEntrada = Convert.ToDecimal(txtImporteMXN.Text);

                    montoCompra = 0;
                    tipoMoneda = "1";
                }

                if (rbtnDolares.Checked)
                {
                    // Dollars: the USD total goes in montoCompra, montoEntrada is 0 and the code
                    // is "81".
                    montoCompra = Convert.ToDecimal(txtImporteDLLS.Text);

                    montoEntrada = 0;

                    tipoMoneda = "81";


                }

                // These blank-to-"0" defaults run after the amounts were parsed above, so they
                // affect only the text passed directly to the SDK call.
                if (txtImporteMXN.Text.Trim().Length == 0)
                {
                    txtImporteMXN.Text = "0";
                }

                if (txtImporteDLLS.Text.Trim().Length == 0)
                {
                    txtImporteDLLS.Text = "0";
                }
                String formatoFechaBD = objFunciones.doObtenerFormatoFecha(objCon0);

                //Busca las observaciones de la orden de compra.
                String obser = objFunciones.getSelectQueryString("SG_Ficha_Ord_Com", "mObserva", "cIdFicha = " + idCompra.ToString(), objCon0);

                // A missing observation row returns null, which is turned into an empty string
                // before it is passed to the SDK.
                if (obser == null)
                {
                    obser = "";
                }
                else
                {
                    if (obser.Equals(""))
                    {
                        obser = "";
                    }
                }

                //Llamado al metodo de la libreria SDKC.DLL enviando como parametro la informacion
                //necesaria de la Orden compra para que se genere.

                Int32 DocGenerado = objSDK.doAltaOrdenCompra(dgvOrdenCompra.CurrentRow.Cells[9].Value.ToString(),
                           txtSolicitud.Text.ToString(), Convert.ToString(montoEntrada), Convert.ToString(montoCompra),
                           txtTC.Text.Trim(), txtImporteMXN.Text.Replace(",", ""), DateTime.Now.ToString(formatoFechaBD),
                           dtpFechEntrega.Value.ToString("MM/dd/yyyy"), tipoMoneda, obser, txtObservaciones.Text, txtRef.Text,
                           camposExtras[0], camposExtras[1], camposExtras[2],
                           DateTime.ParseExact(camposExtras[7], sysFormat, null).ToString("MM/dd/yyyy"),
                           camposExtras[3], camposExtras[4], camposExtras[5], camposExtras[6], ref idDocumento);



                // The SDK call gets the current grid row's column 9, the solicitation, the
                // amounts, the exchange rate, the MXN total without thousands commas, today's date
                // in the database format, the delivery date, and camposExtras 0–6 plus entry 7
                // converted from sysFormat to MM/dd/yyyy; it writes the new id into idDocumento. A
                // return of 0 means success, and only then are movements added.
                if (DocGenerado == 0)
                {
                    String tipoCambio1 = "";
                    String tipoCambio2 = "";


                    // Each detail row becomes one SDK movement under idDocumento. Every cell read
                    // must be non-null, or ToString throws and the catch reports the error.
                    for (int x = 0; x < dgvDetalleOC.Rows.Count; x++)
                    {
                        cont = objFunciones.doObtenerMaximo("f_movtos_ord_com", "cNumeroMovimiento", objCon0) + 1;
                        // Column 6 is sent as the first exchange-rate argument for pesos or the
                        // second for dollars, and the other argument is left empty.
                        if (rbtnPesos.Checked)
                        {
                            tipoCambio1 = dgvDetalleOC.Rows[x].Cells[6].Value.ToString();
                            tipoCambio2 = "";
                        }
                        if (rbtnDolares.Checked)
                        {
                            tipoCambio2 = dgvDetalleOC.Rows[x].Cells[6].Value.ToString();
                            tipoCambio1 = "";
                        }
                        String cant = dgvDetalleOC.Rows[x].Cells[1].Value.ToString();
                        String uni = dgvDetalleOC.Rows[x].Cells[2].Value.ToString();
                        String prUnit = dgvDetalleOC.Rows[x].Cells[4].Value.ToString();
                        String desct = dgvDetalleOC.Rows[x].Cells[8].Value.ToString();
                        String importeUnionCosto = dgvDetalleOC.Rows[x].Cells[7].Value.ToString();
                        String numObra = dgvDetalleOC.Rows[x].Cells[9].Value.ToString();
                        String numObra2 = dgvDetalleOC.Rows[x].Cells[11].Value.ToString();
                        String noped = dgvDetalleOC.Rows[x].Cells[13].Value.ToString();
                        String selct = dgvDetalleOC.Rows[x].Cells[14].Value.ToString();
                        String ctro = dgvDetalleOC.Rows[x].Cells[15].Value.ToString();
                        String cnfm = dgvDetalleOC.Rows[x].Cells[16].Value.ToString();
                        String inty = dgvDetalleOC.Rows[x].Cells[17].Value.ToString();
                        String EMB = dgvDetalleOC.Rows[x].Cells[18].Value.ToString();
                        String ncs = dgvDetalleOC.Rows[x].Cells[19].Value.ToString();
                        String pext = dgvDetalleOC.Rows[x].Cells[21].Value.ToString();
                        String qialt = dgvDetalleOC.Rows[x].Cells[23].Value.ToString();
                        String Col = dgvDetalleOC.Rows[x].Cells[25].Value.ToString();
                        String costoMoneda = dgvDetalleOC.Rows[x].Cells[29].Value.ToString();
                        String factor = dgvDetalleOC.Rows[x].Cells[27].Value.ToString();
                        String iSagrup = dgvDetalleOC.Rows[x].Cells[28].Value.ToString();

                        float cant1 = 0;
                        float desct1 = 0;
                        float sumaimp = 0;

                        // Movement amount = unit price × column 6 − EMB + discount − (selct +
                        // cnfm). Example: 10 × 3 = 30, minus EMB 2 gives 28, plus discount 5 gives
                        // 33, minus (1 + 4) gives 28.
                        cant1 = (float.Parse(prUnit) * float.Parse(dgvDetalleOC.Rows[x].Cells[6].Value.ToString()));
                        desct1 = cant1 - float.Parse(EMB);
                        sumaimp = float.Parse(selct) + float.Parse(cnfm);

                        String importeMov = (desct1 + float.Parse(desct) - sumaimp).ToString();
                        // The capture date in column 3 must match sysFormat, and it is re-emitted
                        // as MM/dd/yyyy for the SDK.
                        DateTime fechaCaptura = DateTime.ParseExact(dgvDetalleOC.Rows[x].Cells[3].Value.ToString(), sysFormat, null);
                        //Ejecuta el metodo de la libreria SDKC.DLL y envia la informacion respectiva para generar los movimientos de la orden de compra
                        objSDK.doAltaMovimientoOrdenCompra(idDocumento, cant, prUnit, tipoCambio1, importeMov, desct, importeUnionCosto, numObra,
                                       numObra2, noped, selct, ctro, cnfm, inty, EMB, ncs, pext, qialt, Col,
                                       tipoCambio2, costoMoneda, fechaCaptura.ToString("MM/dd/yyyy"), iSagrup, factor);


                    }
                }
                //Cierra la empresa y el SDK

                SDKC.fCierraEmpresa();
                // The company is closed and the SDK shut down only when no exception was thrown
                // earlier. The catch block does not make these calls.
                SDKC.fTerminaSDK();

                // A nonzero SDK result forces idDocumento to 0, even if the SDK set it, so the
                // caller treats the order as not generated.
                if (DocGenerado != 0)
                {
                    idDocumento = 0;
                }
                else
                {
                    if (idProyA != 0)
                    {
                        // On success, with an authorized-budget id present, the project budget row
                        // for this document is linked to idProyA.
                        objFunciones.setUpdateQuery("Proy_Presupuesto", "IdProyecto_Presupuesto_Autorizado = " + idProyA.ToString(), "IdOrdenCompra = " + idDocumento.ToString(), objCon0);
                    }
                }
                objFuncionesConexionSQL.doCerrarConexionSQL(objCon0);
            }

            catch (Exception eSql)
            {
                // On any exception the wait message is hidden and 0 is returned, which
                // AutorizarOrdenCompraComercial handles as a failed generation.
                mensajeEspera(false, "");
                idDocumento = 0;
                MessageBox.Show("No se pudo generar la Orden Compra\nError Resolutiva 198: " + eSql.Message, "Aviso CAR-199 Resolutiva", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return idDocumento;
        }
        #endregion

        #region Click's del formulario
        /// <summary>
        /// Shows the solicitation PDF only if the configured folder is non-empty and exists, and
        /// the file is present in it; each failed check shows its own message.
        /// </summary>
        private void btnVerPDFSoli_Click(object sender, EventArgs e)
        {
            if (!rutaDocSol.Equals("") && Directory.Exists(rutaDocSol))
            {
                // The path is built by joining the folder and the file name with '/'.
                if (File.Exists(rutaDocSol + "/" + ArchDirectSolTemp))
                {
                    FrmVerPDF verPDF = new FrmVerPDF();
                    verPDF.rutaDocPDF = rutaDocSol + "/" + ArchDirectSolTemp;
                    verPDF.ShowDialog();
                }
                else
                {
                    MessageBox.Show("No se encontró la ruta de acceso del documento, no se puede mostrar el documento. La ruta es incorrecta, verifique el parámetro de documentos de solicitud en el formulario de Parámetros del Sistema en Configuración", "Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("El documento que intenta ver es incorrecto, por favor verifique el documento o vuelva a generarlo de nuevo", "Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Same checks and viewer as the solicitation button, using the quotation folder and file.
        /// </summary>
        private void btnVerPDFCoti_Click(object sender, EventArgs e)
        {
            if (!rutaDocCot.Equals("") && Directory.Exists(rutaDocCot))
            {
                if (File.Exists(rutaDocCot + "/" + ArchDirectCotTemp))
                {
                    FrmVerPDF verPDF = new FrmVerPDF();
                    verPDF.rutaDocPDF = rutaDocCot + "/" + ArchDirectCotTemp;
                    verPDF.ShowDialog();
                }
                else
                {
                    MessageBox.Show("No se encontró la ruta de acceso del documento, no se puede mostrar el documento. La ruta es incorrecta, verifique el parámetro de documentos de solicitud en el formulario de Parámetros del Sistema en Configuración", "Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("El documento que intenta ver es incorrecto, por favor verifique el documento o vuelva a generarlo de nuevo", "Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Checking a filter enables its input and clearing it empties it, then activarBoton
        /// re-evaluates the search button.
        /// </summary>
        private void chkCotizacion_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCotizacion.Checked == true)
            {
                txtCotizacionB.Enabled = true;
            }
            else
            {
                txtCotizacionB.Enabled = false;
                txtCotizacionB.Text = "";
            }

            activarBoton();
        }

        private void chkEstadoOrdenCompra_CheckedChanged(object sender, EventArgs e)
        {
            if (chkEstadoOrdenCompra.Checked == true)
            {
                cbEstadoCompra.Enabled = true;
                // Checking selects the first state, and unchecking sets the index to -1 so no
                // state stays selected.
                cbEstadoCompra.SelectedIndex = 0;
            }
            else
            {
                cbEstadoCompra.SelectedIndex = -1;
                cbEstadoCompra.Enabled = false;
            }

            activarBoton();
        }

        private void chkFecha_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFecha.Checked == true)
            {
                dtpFechaB.Enabled = true;
            }
            else
            {
                dtpFechaB.Enabled = false;
                // An unchecked date filter is reset to today, so re-enabling it starts from the
                // current date.
                dtpFechaB.Value = DateTime.Today;
            }

            activarBoton();
        }

        private void chkProveedor_CheckedChanged(object sender, EventArgs e)
        {
            if (chkProveedor.Checked == true)
            {
                cmbProveedores.Enabled = true;
                cmbProveedores.SelectedIndex = 0;
                btnBuscarProveedor.Enabled = true;
            }
            else
            {
                cmbProveedores.SelectedIndex = -1;
                cmbProveedores.Enabled = false;
                btnBuscarProveedor.Enabled = false;
            }

            activarBoton();
        }

        private void chkDepartamento_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDepartamento.Checked == true)
            {
                cmbDepartamentos.Enabled = true;
                cmbDepartamentos.SelectedIndex = 0;
            }
            else
            {
                cmbDepartamentos.SelectedIndex = -1;
                cmbDepartamentos.Enabled = false;
            }

            activarBoton();
        }

        private void chkSolicitante_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSolicitante.Checked == true)
            {
                cmbSolicitante.Enabled = true;
                cmbSolicitante.SelectedIndex = 0;
            }
            else
            {
                cmbSolicitante.SelectedIndex = -1;
                cmbSolicitante.Enabled = false;
            }

            activarBoton();
        }

        private void chkCotizador_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCotizador.Checked == true)
            {
                cmbCotizador.Enabled = true;
                cmbCotizador.SelectedIndex = 0;
            }
            else
            {
                cmbCotizador.SelectedIndex = -1;
                cmbCotizador.Enabled = false;
            }

            activarBoton();
        }
        #endregion

        #region Metodos de la clase
        /// <summary>
        /// Search is enabled while at least one of the seven filters is checked. When all are
        /// cleared after a search, the query view is reset once.
        /// </summary>
        private void activarBoton()
        {
            if (chkSolicitante.Checked || chkDepartamento.Checked || chkProveedor.Checked || chkFecha.Checked ||
                chkEstadoOrdenCompra.Checked || chkCotizacion.Checked || chkCotizador.Checked)
            {
                btnBuscar.Enabled = true;
            }
            else
            {
                btnBuscar.Enabled = false;
                // buscarOk is cleared right after the reset, so later unchecks do not reset the
                // view again.
                if (buscarOk)
                {
                    inicializarEstadoConsulta();
                    buscarOk = false;
                }
            }
        }

        /// <summary>
        /// Restricts quotation-number typing to digits and backspace.
        /// </summary>
        private void txtCotizacionB_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Backspace (char 8) is always accepted, even when the length check below would block
            // other keys.
            if (e.KeyChar == (char)8)
            {
                e.Handled = false;
                return;
            }

            bool puntoEncontrado = false;

            int contDecimal = 0;

            // Once a '.' is found, the dot and each later character advance contDecimal. With a
            // dot followed by six or more characters, for example "1.234567", every key except
            // backspace is blocked.
            for (int i = 0; i < txtCotizacionB.Text.Length; i++)
            {
                if (txtCotizacionB.Text[i] == '.') puntoEncontrado = true;
                if (puntoEncontrado && !(contDecimal++ < 6))
                {
                    e.Handled = true;
                    return;
                }
            }

            // A typed '.' is rejected like any other non-digit, so a dot can only come from text
            // set some other way.
            if ((e.KeyChar >= '0') && (e.KeyChar <= '9')) e.Handled = false;
            else if (e.KeyChar == '.') e.Handled = true;
            else
                e.Handled = true;
        }


        /// <summary>
        /// Reads the order id from column 0 of the selected grid row and passes it to
        /// reactivarCotizacion.
        /// </summary>
        private void TSBCotizacion_Click(object sender, EventArgs e)
        {
            Int32 Id = Convert.ToInt32(dgvOrdenCompra.CurrentRow.Cells[0].Value.ToString());

            reactivarCotizacion(Id);
        }

        private void btnCamExt_Click(object sender, EventArgs e)
        {
            // The extra-fields dialog edits the current camposExtras, which are replaced only when
            // it closes with OK; entries 0–7 are later sent with the order to the SDK.
            frmCamposExtras frmCamposExtras = new frmCamposExtras(this.camposExtras, this.formatoFecha, this.empresa, true);
            if (frmCamposExtras.ShowDialog() == DialogResult.OK)
            {
                this.camposExtras = frmCamposExtras.camposExtras;
            }

        }

        public String getCodigoProveedor(String nombreProveedor, SqlConnection conexion)
        {
            // rtrim on the stored business name lets padded values match a name without trailing
            // spaces; quotes are doubled so names with apostrophes still match.
            String proveedor = objFunciones.getSelectQueryString("SG_Proveedores", "CIDPROVEEDOR", "rtrim(CRAZONESOCIAL) = '" + (nombreProveedor ?? "").Replace("'", "''") + "'", conexion);
            return proveedor;
        }

        public String getCodigoDepartamento(String nombreDepartamento, SqlConnection conexion)
        {
            // The department name must match cNombre exactly, because no trimming is applied here.
            String codigoDepartamento = objFunciones.getSelectQueryString("f_cat_agente", "cIdAgente", "cNombre = '" + (nombreDepartamento ?? "").Replace("'", "''") + "'", conexion);
            return codigoDepartamento;
        }

        #endregion

        #region Click's de los botones

        /// <summary>
        /// Loads the folio entries and the authorizations of the selected order, then shows both in
        /// frmAutorizo.
        /// </summary>
        private void btnAutorizaciones_Click(object sender, EventArgs e)
        {
            DataTable objDataTable = new DataTable();
            DataTable objDataTable1 = new DataTable();

            SqlConnection objCon = objConexionSQL.doConexionSQLContabilidad(empresa);

            // The user name is cut before the first '@', and appending '@' makes a name without
            // one stay whole: "ana@x" gives "ana" and "ana" gives "ana". Style 113 formats the
            // date as text.
            objDataTable = objFunciones.getSelectQueryBusquedaGrid("tbFolioOrdenCompra INNER JOIN tbUsuario ON tbUsuario.IDUsuario = tbFolioOrdenCompra.IDUsuario",
                                                                            "(SUBSTRING(tbUsuario.nombre, 1, CHARINDEX('@',tbUsuario.nombre + '@') -1)) as nombre, convert(varchar, tbFolioOrdenCompra.fecha, 113) as fecha",
                                                                            "IDOrdenCompra = " + dgvOrdenCompra.CurrentRow.Cells[0].Value.ToString(), objCon);

            // The LEFT JOIN keeps authorizations that have no matching folio entry, and their
            // fecha comes back null.
            objDataTable1 = objFunciones.getSelectQueryBusquedaGrid("tbAutorizaOrdenCompra LEFT JOIN tbFolioOrdenCompra ON tbFolioOrdenCompra.IDOrdenCompra = tbAutorizaOrdenCompra.IDOrdenCompra AND tbFolioOrdenCompra.IDUsuario = tbAutorizaOrdenCompra.IDUsuario INNER JOIN tbUsuario ON tbUsuario.IDUsuario = tbAutorizaOrdenCompra.IDUsuario",
                                                                    "(SUBSTRING(tbUsuario.nombre, 1, CHARINDEX('@',tbUsuario.nombre + '@') -1)) as nombre, convert(varchar, tbFolioOrdenCompra.fecha, 113) as fecha",
                                                                    "tbAutorizaOrdenCompra.IDOrdenCompra = " + dgvOrdenCompra.CurrentRow.Cells[0].Value.ToString(), objCon);

            objConexionSQL.doCerrarConexionSQL(objCon);

            // Both tables are read and the connection is closed before the dialog opens.
            frmAutorizo otrfrm = new frmAutorizo(objDataTable, objDataTable1);
            otrfrm.ShowDialog();
        }

        #endregion
    }
}
