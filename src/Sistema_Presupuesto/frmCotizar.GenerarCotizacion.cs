/*
 * Turns the selected material request into quotations for up to five suppliers, emails each
 * quotation or builds its report, then saves the buyer's notes and refreshes the form. The quote
 * handler reads the request's Estatus and a configSdk flag from SQL, and that flag chooses the
 * path for every supplier: "0" creates a CONTPAQi SDK document before the SQL records, "2" writes
 * only to SQL. Each filled and validated supplier slot runs the same sequence: create the
 * movement, insert the quotation header and detail, then email or build a report. The request is
 * marked COTIZADA afterwards. The cancel handler clears the quotation tab or closes the form, and
 * the PDF button opens the request's attached file in a viewer.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using Sistema_Presupuesto.Vista.Solicitudes;
using System.Net.Mail;
using Sistema_Presupuesto.ClasesRelated;
using Sistema_Presupuesto.Clases.Compras;
using Sistema_Presupuesto.Clases.Solicitudes;
using Sistema_Presupuesto.Migraciones.Tablas;

namespace Sistema_Presupuesto
{
    public partial class frmCotizar : Form
    {

        //Evento para cotizar. Armado del mensaje. Históricos de movimientos de cotización
        private void tsbCotizar_Click(object sender, EventArgs e)
        {
            // bConcepto starts true, so the quote goes ahead when there are no project budget
            // movements; validarPendienteDGV only gets a say when tieneMovPresProy is positive.
            Boolean bConcepto = true;
            // Reference text joins the code and the name with three spaces, a hyphen and two
            // spaces: with lblCodigoP "A" and lblNombreP "B" it reads "A   -  B". Every
            // doEnviarCotizacionPorCorreo call below receives it unchanged.
            string sRefMensaje = lblCodigoP.Text + "   -  " + lblNombreP.Text;
            
            if (tieneMovPresProy > 0)
            {
                // A false result here stops the whole click. This method shows no message of its
                // own in that case.
                bConcepto = validarPendienteDGV();//Se valida que sólo haya un 'Pendiente' en la grilla
            }
            if (bConcepto == true)
            {
                // Any exception below lands in the single catch at the end, which only shows a
                // message. That covers a FormatException from parsing camposExtras[7], a bad txtID
                // and failures inside the SDK calls. Toolbar buttons disabled before the failure
                // are not re-enabled there.
                try
                {
                    // The Crystal Reports runtime check runs only when at least one of the five
                    // email boxes is ticked.
                    if (cbCorreo1.Checked == true || cbCorreo2.Checked == true || cbCorreo3.Checked == true || cbCorreo4.Checked == true || cbCorreo5.Checked == true) // Si alguno de los proveedores va a recibir cotizacion por correo
                    {
                        // Unticking all five boxes sends every later supplier down the
                        // crearReporte branch instead of doEnviarCotizacionPorCorreo, so quoting
                        // continues without email.
                        if (!crystalInstalado()) // Si no esta instalado avisa y desmarca checkboxs
                        {
                            cbCorreo1.Checked = false;
                            cbCorreo2.Checked = false;
                            cbCorreo3.Checked = false;
                            cbCorreo4.Checked = false;
                            cbCorreo5.Checked = false;

                            //Cotiza sin enviar correo
                            MessageBox.Show("El componente Crystal Reports:  Runtime, no esta instalado en el sistema, no se enviará correo a proveedor", "JallaNo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                     
                    ////Determina que es obligatorio seleccionar por lo menos un proveedor para poder cotizar  
                    conexion = objConexion.doConexionSQLContabilidad(empresa);
                    // The concept must be active before any supplier work starts. An inactive
                    // concept ends the click with the warning in the else branch, and nothing is
                    // written.
                    if (conceptoActivo(conexion))
                    {
                        // At least one of the five supplier code boxes must be filled. Empty slots
                        // are skipped later, so filling only slots 1 and 4 processes just those
                        // two.
                        if (txtCod1.Text == string.Empty && txtCod2.Text == string.Empty && txtCod3.Text == string.Empty && txtCod4.Text == string.Empty && txtCod5.Text == string.Empty)
                        {
                            MessageBox.Show("Seleccionar por lo menos un proveedor para poder cotizar.", "JallaNo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            // When verificarCotizacionVacia returns true, the whole quoting block
                            // is skipped. INSERT_ObservacionesComprador after it still runs, so
                            // buyer notes are saved even then.
                            if (verificarCotizacionVacia() == false)
                            {
                                int intRes = 0;
                                string empresaSeleccionada = "";
                                string fechaActual = DateTime.Now.ToString(formatoFecha);

                                // Company name used by setAbreEmpresa when a slot opens the
                                // company in the SDK.
                                empresaSeleccionada = objConexion.getEmpresa();
                                modDoc = true;
                                Boolean bProv = true;
                                Boolean bCotizado = false;
                                // Quoting, stock, rejecting and reactivating buttons are disabled
                                // before any write, so the action cannot be started again while it
                                // runs. This method does not re-enable them.
                                tsbExistencia.Enabled = false;
                                tsbRechazarSolicitudCotizar.Enabled = false;
                                tsbCotizar.Enabled = false;

                                // Convert.ToInt32 throws on a blank or non-numeric txtID, and the
                                // outer catch reports it.
                                int intIdSolicitud = Convert.ToInt32(txtID.Text);
                                int intMovID = 0;
                                int intCotiID = 0;
                                string strQuery, strTable, strWhere, strQueryResult;
                                // The project comes from the fourth cell (index 3) of the selected
                                // request row, so dgvSolicitudes must have a current row here.
                                string strProyectoCon = dgvSolicitudes.CurrentRow.Cells[3].Value.ToString();
                                DataTable dtIntelisisEsModulo = new DataTable();

                                TSBReactivatS.Enabled = false;

                                // This conn is shared by the status read, the flag read, every
                                // validarProveedor call and every insert below.
                                SqlConnection conn = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                                strQuery = "Estatus";
                                strTable = "ADAMTables";
                                strWhere = "IDSolicitud=" + intIdSolicitud.ToString();
                                // Reads Estatus from ADAMTables for this request. The returned
                                // text is handed unchanged to doInsertCotizacion for each
                                // supplier.
                                strQueryResult =objFunciones.getSelectQueryString(strTable, strQuery, strWhere, conn);


                                // The first cell of this table decides the path for every slot:
                                // "0" is the SDK path, "2" is SQL-only, and any other value makes
                                // each slot do nothing after validation. An empty result makes
                                // Rows[0] throw, which the outer catch reports.
                                dtIntelisisEsModulo = objFunciones.getSelectQueryBusquedaGrid("tblDatosGenerales", "configSdk", "", conn);
                                // Only a stored "0" enters this block. A stored "2" skips it and
                                // is used as read.
                                if (dtIntelisisEsModulo.Rows[0][0].ToString().Equals("0"))
                                {

                                    // With CONTPAQi present, the SDK working directory is set once
                                    // here, before any slot opens the company.
                                    if (existeCONTPAQi == true)//Si esta la instalación de CONTPAQi
                                    {
                                       
                                        if (dtIntelisisEsModulo.Rows[0][0].ToString().Equals("0")) //Si el contpaqi instalado es intelisis como módulo, ya se hicieron los cambios necesarios y se abren las instalaciones
                                            objSDK.setCurrentDirectory();

                                    }
                                    else
                                    {
                                        // Without CONTPAQi, the flag table is replaced by a
                                        // one-row, one-column table holding "2". Every later check
                                        // then follows the SQL-only path even though the database
                                        // held "0".
                                        dtIntelisisEsModulo = new DataTable();
                                        dtIntelisisEsModulo.Columns.Add("STATUS");
                                        dtIntelisisEsModulo.Rows.Add(new object[] { "2" });
                                        // The message appears once per click, before any supplier
                                        // is processed. On the "2" path quotations are still
                                        // inserted into SQL below.
                                        MessageBox.Show("El contpaqi instalado es intelisis como servidor, por tanto no se creará la Cotiación.", "JallaNo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                
                                }

                                // Copies the form's idUsuario as text into IDUsuarioSolicito
                                // before any supplier is processed.
                                IDUsuarioSolicito = idUsuario.ToString();//Guardo el usuario quien hizo la solicitud

                                #region Funciones para insertar movimientos de cotización
                                // Slot 1 runs only when its code box is filled and
                                // validarProveedor accepts the supplier. bProv is overwritten by
                                // each filled slot, so after slot 5 it holds the result of the
                                // last filled slot only.
                                if (txtCod1.Text != "")
                                {
                                    bProv = validarProveedor(intIdSolicitud, txtCod1.Text, conn);
                                    if (bProv == true)
                                    {
                                        // SDK path: open the company, create the quotation
                                        // document, add its lines from the slot's detail grid only
                                        // if creation returned 0, then close the company whether
                                        // or not it succeeded.
                                        if (dtIntelisisEsModulo.Rows[0][0].ToString().Equals("0"))//Si el contpaqi instalado es intelisis como módulo
                                        {
                                            objSDK.setAbreEmpresa(empresaSeleccionada);
                                            // Passes seven camposExtras text values and the date
                                            // in camposExtras[7], reparsed with formFecPC and
                                            // rewritten as fechaCorta. intMovID comes back by
                                            // reference as the SDK movement id.
                                            intRes = objSDK.doAltaCotizaciones(Convert.ToString(intIdSolicitud), txtCod1.Text, txtObservaciones.Text, camposExtras[0],
                                            camposExtras[1], camposExtras[2], DateTime.ParseExact(camposExtras[7], formFecPC, null).ToString(fechaCorta), camposExtras[3], camposExtras[4],
                                            camposExtras[5], camposExtras[6], ref intMovID);

                                            //Si se realiza de forma correcta movimiento en cotizaciones, entonces se guarda el Cotizacion, el detalle de la cotizacion y manda correo.
                                            if (intRes == 0)//Guarda movimientos de compra en SQL.
                                                objSDK.doAltaMovimientoCotizacion(intMovID, dgvDetalleProv1);

                                            // The company is closed after every slot, even after a
                                            // failed creation. The SDK itself ends only once,
                                            // through fTerminaSDK after all five slots.
                                            SDKC.fCierraEmpresa();
                                            // A nonzero intRes means this supplier gets no SQL
                                            // header, no detail, no email and no report, and
                                            // bCotizado is left as it was.
                                            if (intRes == 0)//Guarda movimientos de compra en SQL.
                                            {
                                            // The SQL header receives the SDK movement id. The id
                                            // it returns keys the detail rows, the email and the
                                            // report for this supplier.
                                            intCotiID = doInsertCotizacion(intMovID, intIdSolicitud, strQueryResult, txtCod1.Text, strProyectoCon, conn);
                                            bCotizado = true;

                                            // intMovID is cleared once used, so the next slot's
                                            // doAltaCotizaciones call starts from 0.
                                            intMovID = 0;
                                            doInsertarDetalle(intCotiID, txtCod1.Text, conn, dgvDetalleProv1);//guarda detalle de cotización
                                            // A failed send is caught and reported per supplier,
                                            // so the remaining slots still run. The box is
                                            // unticked even after a failure.
                                            if (cbCorreo1.CheckState == CheckState.Checked)
                                            {
                                                try
                                                {
                                                    // The second argument is 1 in all ten email calls of
                                                    // this method, for every supplier and both paths.
                                                    doEnviarCotizacionPorCorreo(intCotiID, 1, txtCod1.Text, correoPrv1, CCcorreoPrv1, sRefMensaje);
                                                }
                                                catch (Exception ex)
                                                {
                                                    MessageBox.Show("Error al enviar correo al proveedor, intente Ver PDF nueva y enviar correo. Error: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }

                                                cbCorreo1.Checked = false;
                                            }
                                            else
                                            {
                                                // Without email, crearReporte is called with the new
                                                // quotation id instead.
                                                crearReporte(intCotiID);
                                            }
                                            }

                                            // Reset on both outcomes, so an id from slot 1 never
                                            // reaches slot 2.
                                            intCotiID = 0;

                                        }
                                        else
                                        {
                                            // SQL-only path: no SDK document exists, so the header
                                            // gets movement id 0. Detail, email or report then
                                            // follow as on the SDK path.
                                            if (dtIntelisisEsModulo.Rows[0][0].ToString().Equals("2"))//Si el contpaqi instalado es intelisis como servidor
                                            {
                                                // bCotizado is set as soon as the header insert
                                                // returns. This path has no result code to check
                                                // first.
                                                intCotiID = doInsertCotizacion(0, intIdSolicitud, strQueryResult, txtCod1.Text, strProyectoCon, conn);
                                                bCotizado = true;
                                                doInsertarDetalle(intCotiID, txtCod1.Text, conn, dgvDetalleProv1);

                                                if (cbCorreo1.CheckState == CheckState.Checked)
                                                {
                                                    try
                                                    {
                                                        doEnviarCotizacionPorCorreo(intCotiID, 1, txtCod1.Text, correoPrv1, CCcorreoPrv1, sRefMensaje);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        MessageBox.Show("Error al enviar correo al proveedor, intente Ver PDF nueva y enviar correo. Error: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    }
                                                    cbCorreo1.Checked = false;
                                                }
                                                else
                                                {
                                                    // Same fallback as the SDK path: no email box ticked
                                                    // means the report is built for this quotation id.
                                                    crearReporte(intCotiID);
                                                }

                                            }
                                            // Cleared even when the flag is neither "0" nor "2"
                                            // and nothing was inserted.
                                            intCotiID = 0;
                                        }

                                    }
                                }

                                // Slot 2 repeats slot 1 with txtCod2, dgvDetalleProv2, cbCorreo2
                                // and the second supplier's address and copy address, sharing
                                // conn, intMovID and intCotiID.
                                if (txtCod2.Text != "")
                                {
                                    bProv = validarProveedor(intIdSolicitud, txtCod2.Text, conn);
                                    if (bProv == true)
                                    {
                                        if (dtIntelisisEsModulo.Rows[0][0].ToString().Equals("0"))//Si el contpaqi instalado es intelisis como módulo                                                                                        
                                        {

                                            objSDK.setAbreEmpresa(empresaSeleccionada);
                                            // Same header values as slot 1 except the supplier
                                            // code, so every supplier's SDK document carries the
                                            // same observations and camposExtras.
                                            intRes = objSDK.doAltaCotizaciones(Convert.ToString(intIdSolicitud), txtCod2.Text, txtObservaciones.Text, camposExtras[0],
                                            camposExtras[1], camposExtras[2], DateTime.ParseExact(camposExtras[7], formFecPC, null).ToString(fechaCorta), camposExtras[3], camposExtras[4],
                                            camposExtras[5], camposExtras[6], ref intMovID);

                                            //Si se realiza de forma correcta movimiento en cotizaciones, entonces se guarda el Cotizacion, el detalle de la cotizacion y manda correo.
                                            if (intRes == 0)
                                                objSDK.doAltaMovimientoCotizacion(intMovID, dgvDetalleProv2);

                                            // Closed before the SQL inserts, as in slot 1, so the
                                            // company is not held open while the email is sent.
                                            SDKC.fCierraEmpresa();
                                            if (intRes == 0)//Guarda movimientos de compra en SQL.
                                            {
                                                // intMovID still holds this slot's SDK id here and
                                                // is cleared just after the header insert.
                                                intCotiID = doInsertCotizacion(intMovID, intIdSolicitud, strQueryResult, txtCod2.Text, strProyectoCon, conn);
                                                bCotizado = true;
                                                intMovID = 0;
                                                doInsertarDetalle(intCotiID, txtCod2.Text, conn, dgvDetalleProv2);

                                                // Only cbCorreo2 decides email for supplier 2. The
                                                // other boxes have no effect on this slot.
                                                if (cbCorreo2.CheckState == CheckState.Checked)
                                                {
                                                    try
                                                    {
                                                        doEnviarCotizacionPorCorreo(intCotiID, 1, txtCod2.Text, correoPrv2, CCcorreoPrv2, sRefMensaje);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        MessageBox.Show("Error al enviar correo al proveedor, intente Ver PDF nueva y enviar correo. Error: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    }
                                                    cbCorreo2.Checked = false;
                                                }
                                                else
                                                {
                                                    crearReporte(intCotiID);
                                                }

                                            }
                                            intCotiID = 0;

                                        }
                                        else
                                        {
                                            // SQL-only path for supplier 2, identical to slot 1
                                            // apart from the controls and the addresses used.
                                            if (dtIntelisisEsModulo.Rows[0][0].ToString().Equals("2"))//Si el contpaqi instalado es intelisis como servidor
                                            {
                                                intCotiID = doInsertCotizacion(0, intIdSolicitud, strQueryResult, txtCod2.Text, strProyectoCon, conn);
                                                bCotizado = true;
                                                doInsertarDetalle(intCotiID, txtCod2.Text, conn, dgvDetalleProv2);

                                                if (cbCorreo2.CheckState == CheckState.Checked)
                                                {
                                                    try
                                                    {
                                                        doEnviarCotizacionPorCorreo(intCotiID, 1, txtCod2.Text, correoPrv2, CCcorreoPrv2, sRefMensaje);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        MessageBox.Show("Error al enviar correo al proveedor, intente Ver PDF nueva y enviar correo. Error: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    }
                                                    cbCorreo2.Checked = false;
                                                }
                                                else
                                                {
                                                    crearReporte(intCotiID);
                                                }

                                            }
                                            intCotiID = 0;
                                        }
                                    }
                                }

                                // Slot 3 follows the same pattern with txtCod3, dgvDetalleProv3,
                                // cbCorreo3 and the third supplier's addresses.
                                if (txtCod3.Text != "")
                                {
                                    bProv = validarProveedor(intIdSolicitud, txtCod3.Text, conn);
                                    if (bProv == true)
                                    {
                                        // The flag is read again from the same table cell for each
                                        // slot. It cannot change between slots, so all five take
                                        // the same path.
                                        if (dtIntelisisEsModulo.Rows[0][0].ToString().Equals("0"))//Si el contpaqi instalado es intelisis como módulo          
                                        {

                                            objSDK.setAbreEmpresa(empresaSeleccionada);
                                            intRes = objSDK.doAltaCotizaciones(Convert.ToString(intIdSolicitud), txtCod3.Text, txtObservaciones.Text, camposExtras[0],
                                            camposExtras[1], camposExtras[2], DateTime.ParseExact(camposExtras[7], formFecPC, null).ToString(fechaCorta), camposExtras[3], camposExtras[4],
                                            camposExtras[5], camposExtras[6], ref intMovID);

                                            //Si se realiza de forma correcta movimiento en cotizaciones, entonces se guarda el Cotizacion, el detalle de la cotizacion y manda correo.
                                            if (intRes == 0)
                                                objSDK.doAltaMovimientoCotizacion(intMovID, dgvDetalleProv3);

                                            SDKC.fCierraEmpresa();
                                            // Without a successful SDK creation, slot 3 inserts
                                            // nothing in SQL. Slots 4 and 5 are still attempted.
                                            if (intRes == 0)//Guarda movimientos de compra en SQL.
                                            {
                                                intCotiID = doInsertCotizacion(intMovID, intIdSolicitud, strQueryResult, txtCod3.Text, strProyectoCon, conn);
                                                bCotizado = true;
                                                intMovID = 0;
                                                doInsertarDetalle(intCotiID, txtCod3.Text, conn, dgvDetalleProv3);

                                                if (cbCorreo3.CheckState == CheckState.Checked)
                                                {
                                                    try
                                                    {
                                                        doEnviarCotizacionPorCorreo(intCotiID, 1, txtCod3.Text, correoPrv3, CCcorreoPrv3, sRefMensaje);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        MessageBox.Show("Error al enviar correo al proveedor, intente Ver PDF nueva y enviar correo. Error: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    }
                                                    cbCorreo3.Checked = false;
                                                }
                                                else
                                                {
                                                    crearReporte(intCotiID);
                                                }

                                            }
                                            intCotiID = 0;
                                        }
                                        else
                                        {
                                            // SQL-only path for supplier 3, with movement id 0 in
                                            // the header.
                                            if (dtIntelisisEsModulo.Rows[0][0].ToString().Equals("2"))//Si el contpaqi instalado es intelisis como servidor
                                            {
                                                intCotiID = doInsertCotizacion(0, intIdSolicitud, strQueryResult, txtCod3.Text, strProyectoCon, conn);
                                                bCotizado = true;
                                                doInsertarDetalle(intCotiID, txtCod3.Text, conn, dgvDetalleProv3);

                                                if (cbCorreo3.CheckState == CheckState.Checked)
                                                {
                                                    try
                                                    {
                                                        doEnviarCotizacionPorCorreo(intCotiID, 1, txtCod3.Text, correoPrv3, CCcorreoPrv3, sRefMensaje);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        MessageBox.Show("Error al enviar correo al proveedor, intente Ver PDF nueva y enviar correo. Error: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    }
                                                    cbCorreo3.Checked = false;
                                                }
                                                else
                                                {
                                                    crearReporte(intCotiID);
                                                }

                                            }
                                            intCotiID = 0;
                                        }
                                    }
                                }

                                // Slot 4 follows the same pattern with txtCod4, dgvDetalleProv4,
                                // cbCorreo4 and the fourth supplier's addresses.
                                if (txtCod4.Text != "")
                                {
                                    bProv = validarProveedor(intIdSolicitud, txtCod4.Text, conn);
                                    if (bProv == true)
                                    {
                                        if (dtIntelisisEsModulo.Rows[0][0].ToString().Equals("0"))//Si el contpaqi instalado es intelisis como módulo    
                                        {

                                            objSDK.setAbreEmpresa(empresaSeleccionada);
                                            intRes = objSDK.doAltaCotizaciones(Convert.ToString(intIdSolicitud), txtCod4.Text, txtObservaciones.Text, camposExtras[0],
                                            camposExtras[1], camposExtras[2], DateTime.ParseExact(camposExtras[7], formFecPC, null).ToString(fechaCorta), camposExtras[3], camposExtras[4],
                                            camposExtras[5], camposExtras[6], ref intMovID);

                                            //Si se realiza de forma correcta movimiento en cotizaciones, entonces se guarda el Cotizacion, el detalle de la cotizacion y manda correo.
                                            if (intRes == 0)
                                                objSDK.doAltaMovimientoCotizacion(intMovID, dgvDetalleProv4);

                                            SDKC.fCierraEmpresa();
                                            // intRes is overwritten by each slot's own
                                            // doAltaCotizaciones call, so a failure in an earlier
                                            // slot does not block this one.
                                            if (intRes == 0)//Guarda movimientos de compra en SQL.
                                            {
                                                intCotiID = doInsertCotizacion(intMovID, intIdSolicitud, strQueryResult, txtCod4.Text, strProyectoCon, conn);
                                                bCotizado = true;
                                                intMovID = 0;
                                                doInsertarDetalle(intCotiID, txtCod4.Text, conn, dgvDetalleProv4);

                                                if (cbCorreo4.CheckState == CheckState.Checked)
                                                {
                                                    try
                                                    {
                                                        doEnviarCotizacionPorCorreo(intCotiID, 1, txtCod4.Text, correoPrv4, CCcorreoPrv4, sRefMensaje);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        MessageBox.Show("Error al enviar correo al proveedor, intente Ver PDF nueva y enviar correo. Error: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    }
                                                    cbCorreo4.Checked = false;
                                                }
                                                else
                                                {
                                                    crearReporte(intCotiID);
                                                }

                                            }
                                            intCotiID = 0;
                                        }
                                        else
                                        {
                                            // SQL-only path for supplier 4.
                                            if (dtIntelisisEsModulo.Rows[0][0].ToString().Equals("2"))//Si el contpaqi instalado es intelisis como servidor
                                            {
                                                intCotiID = doInsertCotizacion(0, intIdSolicitud, strQueryResult, txtCod4.Text, strProyectoCon, conn);
                                                bCotizado = true;
                                                doInsertarDetalle(intCotiID, txtCod4.Text, conn, dgvDetalleProv4);

                                                if (cbCorreo4.CheckState == CheckState.Checked)
                                                {
                                                    try
                                                    {
                                                        doEnviarCotizacionPorCorreo(intCotiID, 1, txtCod4.Text, correoPrv4, CCcorreoPrv4, sRefMensaje);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        MessageBox.Show("Error al enviar correo al proveedor, intente Ver PDF nueva y enviar correo. Error: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    }
                                                    cbCorreo4.Checked = false;
                                                }
                                                else
                                                {
                                                    crearReporte(intCotiID);
                                                }

                                            }
                                            intCotiID = 0;
                                        }
                                    }
                                }

                                // Slot 5 is the last one processed. Its validarProveedor result is
                                // the value of bProv seen by the status check below.
                                if (txtCod5.Text != "")
                                {
                                    bProv = validarProveedor(intIdSolicitud, txtCod5.Text, conn);
                                    if (bProv == true)
                                    {
                                        if (dtIntelisisEsModulo.Rows[0][0].ToString().Equals("0"))//Si el contpaqi instalado es intelisis como módulo   
                                        {

                                            objSDK.setAbreEmpresa(ruta);
                                            intRes = objSDK.doAltaCotizaciones(Convert.ToString(intIdSolicitud), txtCod5.Text, txtObservaciones.Text, camposExtras[0],
                                            camposExtras[1], camposExtras[2], DateTime.ParseExact(camposExtras[7], formFecPC, null).ToString(fechaCorta), camposExtras[3], camposExtras[4],
                                            camposExtras[5], camposExtras[6], ref intMovID);

                                            //Si se realiza de forma correcta movimiento en cotizaciones, entonces se guarda el Cotizacion, el detalle de la cotizacion y manda correo.
                                            if (intRes == 0)
                                                objSDK.doAltaMovimientoCotizacion(intMovID, dgvDetalleProv5);

                                            SDKC.fCierraEmpresa();
                                            // A success here sets bCotizado, which alone is enough
                                            // for the SDK-path status update even if earlier slots
                                            // failed.
                                            if (intRes == 0)//Guarda movimientos de compra en SQL.
                                            {
                                                intCotiID = doInsertCotizacion(intMovID, intIdSolicitud, strQueryResult, txtCod5.Text, strProyectoCon, conn);
                                                bCotizado = true;
                                                intMovID = 0;
                                                doInsertarDetalle(intCotiID, txtCod5.Text, conn, dgvDetalleProv5);

                                                if (cbCorreo5.CheckState == CheckState.Checked)
                                                {
                                                    try
                                                    {
                                                        doEnviarCotizacionPorCorreo(intCotiID, 1, txtCod5.Text, correoPrv5, CCcorreoPrv5, sRefMensaje);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        MessageBox.Show("Error al enviar correo al proveedor, intente Ver PDF nueva y enviar correo. Error: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    }
                                                    cbCorreo5.Checked = false;
                                                }
                                                else
                                                {
                                                    crearReporte(intCotiID);
                                                }

                                            }
                                            intCotiID = 0;

                                        }
                                        else
                                        {
                                            // SQL-only path for supplier 5.
                                            if (dtIntelisisEsModulo.Rows[0][0].ToString().Equals("2"))//Si el contpaqi instalado es intelisis como servidor
                                            {
                                                intCotiID = doInsertCotizacion(0, intIdSolicitud, strQueryResult, txtCod5.Text, strProyectoCon, conn);
                                                bCotizado = true;
                                                doInsertarDetalle(intCotiID, txtCod5.Text, conn, dgvDetalleProv5);

                                                if (cbCorreo5.CheckState == CheckState.Checked)
                                                {
                                                    try
                                                    {
                                                        doEnviarCotizacionPorCorreo(intCotiID, 1, txtCod5.Text, correoPrv5, CCcorreoPrv5, sRefMensaje);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        MessageBox.Show("Error al enviar correo al proveedor, intente Ver PDF nueva y enviar correo. Error: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    }
                                                    cbCorreo5.Checked = false;
                                                }
                                                else
                                                {
                                                    crearReporte(intCotiID);
                                                }

                                            }
                                            intCotiID = 0;
                                        }
                                    }
                                }
                                #endregion
                                // Because bProv reflects only the last filled slot, this test
                                // passes when that slot validated or when any slot produced a
                                // quotation. If every filled slot failed validation, the status is
                                // left alone and no message is shown.
                                if (bProv == true || bCotizado)
                                {
                                    /*Se cambia el estatus de la solicitud solo si se cumple alguna de las siguientes condiciones:
                                     - Se está usando la instalación DE CONTPAQI P Y EL MOVIMIENTO SE CREÓ CORRECTAMENTE, o
                                     -Se está usando la instalación DE INTELISIS SERVIDOR
                                  - */
                                    if (dtIntelisisEsModulo.Rows[0][0].ToString().Equals("0"))//SI EL inltelisis instalado es el modulo
                                    {
                                        // On the SDK path the request becomes COTIZADA only if at
                                        // least one supplier got a quotation. Otherwise the
                                        // warning below is shown.
                                        if (bCotizado)//Si se realiza de forma correcta movimiento entonces se cambia el estatus
                                        {
                                            conn = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                                            strQuery = "Estatus = 'COTIZADA'";
                                            strTable = "SolicitudesMat";
                                            strWhere = "IDSolicitud=" + intIdSolicitud.ToString();
                                            objFunciones.setUpdateQuery(strTable, strQuery, strWhere, conn);
                                            MessageBox.Show("Intelisis GERENTES     Se realizó cotización correctamente.", "JallaNo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                        // Reached when the last filled slot validated but no SDK
                                        // creation returned 0.
                                        if (!bCotizado)
                                        {
                                            MessageBox.Show("Intelisis GERENTES     No se pudo realizar la Compra. O ya fue cotizada por otro comprador.", "JallaNo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        }
                                    }
                                    else
                                    {
                                        // On the SQL-only path the update does not check
                                        // bCotizado. Reaching it with bProv or bCotizado true is
                                        // enough.
                                        if (dtIntelisisEsModulo.Rows[0][0].ToString().Equals("2"))//si el intelisis instalado es un servidor
                                        {
                                            conn = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                                            strQuery = "Estatus = 'COTIZADA'";
                                            strTable = "SolicitudesMat";
                                            strWhere = "IDSolicitud=" + intIdSolicitud.ToString();
                                            objFunciones.setUpdateQuery(strTable, strQuery, strWhere, conn);
                                            MessageBox.Show("Intelisis GERENTES     Se realizó cotización correctamente.", "JallaNo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                    }
                                }

                                
                                // fTerminaSDK runs only on the SDK path, after the last slot has
                                // closed its company.
                                if (dtIntelisisEsModulo.Rows[0][0].ToString().Equals("0"))//SI El intelisis instalado es el modulo
                                {
                                    SDKC.fTerminaSDK();//Termina SDK al final de envios de Cotizaciones
                                }
                                                                    
                                // Closes conn, then tsmiCancelar_Click resets the form and
                                // doCargarSolicitudes reloads the request list.
                                objFuncionesConexionSQL.doCerrarConexionSQL(conn);
                                tsmiCancelar_Click(sender, e);
                                doCargarSolicitudes();

                                // Clearing the stored file names and disabling the PDF buttons
                                // keeps the next request from showing this one's documents.
                                // ArchDirectSolTemp stays empty until something else sets it.
                                txtDocSol.Text = "";
                                txtDocCoti.Text = "";
                                ArchDirectSolTemp = "";
                                ArchDirectCotTemp = "";
                                btnVerPDF.Enabled = false;
                                btnBuscarDoc.Enabled = false;
                                btnVerPDFCoti.Enabled = false;

                                // Runs only when the quoting block ran. A cancelled or empty
                                // quotation leaves the tables for the cancel handler.
                                limpiarTablas();

                            }
                            // Runs on every click that had at least one supplier code, whether or
                            // not any quotation was created.
                            INSERT_ObservacionesComprador(txtID.Text);
                        }

                    }
                    else//Si el concepto esta INACTIVO OCULTO      
                    {
                        MessageBox.Show("El concepto seleccionado en la solicitud está inactivo, por favor cambiar a un concepto válido.", "JallaNo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }



                }
                catch (Exception error)
                {
                    MessageBox.Show("Ha ocurrido un error inesperado al generar la cotización verifique: " + error.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        //Generación de observaciones del comprador acerca de la cotización colocadas en tab_Cotización
        void INSERT_ObservacionesComprador(string IDSolicitud)
        {
            // Writes one Observaciones row with Tabla 'Comprador', the buyer's text and the
            // server's GETDATE(). Any exception is shown and not rethrown, so the quote handler's
            // cleanup has already finished when this runs.
            try
            {
                clsFuncionesConexionSQL objFuncConSQl = new clsFuncionesConexionSQL();
                clsFunciones objFunciones = new clsFunciones();
                SqlConnection conn = new SqlConnection();
                StringBuilder query2 = new StringBuilder();
                DataTable dtObservaciones = new DataTable();

                query2.Clear();
                // A blank or whitespace-only empresa skips the insert silently. So does a
                // connection that is null or not Open.
                if (empresa.Trim().Length > 0)
                {
                    conn = objFuncConSQl.doConexionSQLContabilidad(empresa);
                    if (conn != null && conn.State == ConnectionState.Open)
                    {
                        query2.AppendLine("Insert into Observaciones");
                        // Single quotes in the buyer's text are doubled, so a text containing it's
                        // is stored as it's instead of ending the SQL literal.
                        query2.AppendLine("(Tabla, Observaciones, FechaLocal, IDDoc) values ('Comprador', '" + txtObservacionComprador.Text.Replace("'", "''") + "', ");
                        query2.AppendLine("GETDATE(), ");
                        // IDDoc is taken from the form's idSolicitud field. The IDSolicitud
                        // parameter, which the caller fills from txtID.Text, is not read here.
                        query2.AppendLine(string.Format("{0})", idSolicitud));

                        // A true result from setInsertQuery is treated as the failure case and
                        // shows the error message.
                        if (objFunciones.setInsertQuery(query2.ToString(), conn) == true)
                        {
                            MessageBox.Show("Error al agregar las observciaciones.", "JallaNo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        // The connection is closed whichever way the insert went, but only on the
                        // path where it was found open.
                        objFuncConSQl.doCerrarConexionSQL(conn);
                    }
                }
            }
            catch (Exception error)
            {
                MessageBox.Show("Ha ocurrido un error inesperado al insertar observaciones: " + error.Message, "JallaNo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        #region Tab Cotización
        /// <summary>
        /// In Solicitud mode the click resets the quotation tab and returns to Ninguno. In any
        /// other mode it closes the form.
        /// </summary>
        private void tsbCancelarCotizar_Click(object sender, EventArgs e)
        {

            if (modo == "Solicitud")
            {
                modo = "Ninguno";
                // resetDgvProv stays true while the controls and grids below are cleared and is
                // set back to false at the end, so anything reading it during the reset sees true.
                resetDgvProv = true;
                dgvSolicitudes.Enabled = true;
                chklHistorialProv.Checked = false;

                txtBuscar.Text = "";
                txtCod1.Text = "";
                txtCod2.Text = "";
                txtCod3.Text = "";
                txtCod4.Text = "";
                txtCod5.Text = "";
                txtProv1.Text = "";
                txtProv2.Text = "";
                txtProv3.Text = "";
                txtProv4.Text = "";
                txtProv5.Text = "";
                txtSolicitud.Text = "";
                txtConcepto.Text = "";
                txtObservaciones.Text = "";
                txtDocSol.Text = "";
                txtDocCoti.Text = "";
                
                txtObservacionComprador.Text= "";
                tsbRechazarSolicitudCotizar.Enabled = false;
                tsbSurtirAlmacenCotizar.Enabled = false;
                txtObservaciones.Enabled = false;
                TSBReactivatS.Enabled = false;
                tsbExistencia.Enabled = false;
                tsbCotizar.Enabled = false;
                btnCamExt.Enabled = false;
                btnVerPDF.Enabled = false;
                btnBuscarDoc.Enabled = false;
                btnVerPDFCoti.Enabled = false;

                chklHistorialProv.Enabled = false;
                chklHistorialProv.Checked = false;
                chkMisSolicitudes.Enabled = true;

                // Unbinding the data source empties the supplier grid. The request detail grid is
                // cleared through limpiarDGV, and then limpiarTablas runs.
                dgvProveedores.DataSource = null;

                limpiarDGV(dgvDetalleSolicitud);
                dgvSolicitudes.Focus();
                limpiarTablas();


                // Lowered only after every control has been cleared and focus has moved to
                // dgvSolicitudes.
                resetDgvProv = false;
            }
            else
            {
                // Outside Solicitud mode, including Ninguno, the same button closes the form.
                Close();
            }
        }
        #endregion
        #region Botones de PDF
        /// <summary>
        /// Opens the request's attached file only when rutaDocSol is non-empty, names an existing
        /// directory, and the joined path exists. The path always uses a forward slash: rutaDocSol
        /// "D" and ArchDirectSolTemp "f.pdf" give "D/f.pdf".
        /// </summary>
        private void btnVerPDF_Click(object sender, EventArgs e)
        {
            
            if (!rutaDocSol.Equals("") && Directory.Exists(rutaDocSol))
            {

                // With ArchDirectSolTemp empty, as after a quote run, the path ends in "/",
                // File.Exists returns false, and the not-found message is shown.
                if (System.IO.File.Exists(rutaDocSol + "/" + ArchDirectSolTemp))
                {
                    FrmVerPDF objfrmVerPDF = new FrmVerPDF();
                    objfrmVerPDF.rutaDocPDF = rutaDocSol + "/" + ArchDirectSolTemp;
                    // ShowDialog blocks this form until the viewer is closed.
                    objfrmVerPDF.ShowDialog();

                }
                else
                {
                    MessageBox.Show("El archivo seleccionado para ver desde la ruta no se encontrón.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            else
            {
                MessageBox.Show("No se encontró la ruta en la base de datos para el Documento Asitido de la solicitud.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }
        #endregion

        /// <summary>
        /// Month, day and four-digit year. In .NET custom formats "/" is the current culture's date
        /// separator, so the separator in the output follows that culture. Here it rewrites
        /// camposExtras[7] before it goes to doAltaCotizaciones.
        /// </summary>
        private const string fechaCorta = "MM/dd/yyyy";
    }
}
