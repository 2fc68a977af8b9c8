/*
 * Handles rejecting, authorizing and quoting the purchase order selected in the form, and prints a
 * quotation report. Rejection and authorization both read the MXN amount. They check it against
 * the OCR_Autorizacion amounts through doValidarMontos and check the user through
 * getUsuarioAutorizado. Then they either act at once or first open FrmFirmaAutoriza so more users
 * can sign. InsertarAutorizacionOC adds rows to tb_OrdenCompraAutorizacion, and the authorization
 * handler counts the distinct users in that table per order against the number from
 * getCantidadFirmas. The handlers share form state such as empresa, idUsuario, idOrdenCompra, the
 * selected rows of dgvOrdenCompra and the amount text boxes.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmOrdenCompra : Form
    {
        /// <summary>
        /// When rechazado is set, this only opens frmRechazarDoc to show the status. Otherwise it
        /// requires rows in OCR_Autorizacion and a confirmation, then decides whether the user can
        /// reject directly or must go through the signing form first. Every rejecting path runs the
        /// same sequence: frmRechazarDoc dialog, wait message, status set to RECHAZADA, wait
        /// message hidden, then a click on tsbCancelarOrdenCompra.
        /// </summary>
        private void tsbRechazarordenCompra_Click(object sender, EventArgs e)
        {
            // Reused by every branch below; the last constructor argument is false when rejecting
            // and true when only showing the status.
            frmRechazarDoc objRechazarDoc;
            if (!rechazado)
            {
                // Serves the count and status queries of this branch and is closed once at its
                // end, after every inner path has finished.
                SqlConnection objConexionSQLcontabilidad = objConexionSQL.doConexionSQLContabilidad(empresa);
                string codigoResultado = "";
                // Counts all rows in OCR_Autorizacion with no filter, so this check passes
                // whenever the table has any row at all.
                codigoResultado = objFunciones.getSelectQueryString("OCR_Autorizacion", "COUNT(*)", "", objConexionSQLcontabilidad);
                // The count comes back as text; Convert.ToInt32 turns it into a number, and zero
                // stops the rejection with a warning.
                if (Convert.ToInt32(codigoResultado) == 0)
                {
                    MessageBox.Show("La Orden de Compra no esta autorizada dentro del Sistema de Firma ", "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // Only a Yes answer continues; No leaves the order untouched and falls through
                    // to closing the connection.
                    if (MessageBox.Show("¿Seguro que desea cancelar la Orden de Compra seleccionada?\n Esta accion no se puede revertir", "Advertencia",
                  MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // Set before any of the checks below, so it stays true even if no
                        // rejection ends up being made.
                        modDoc = true;
                        string Validacion = "";
                        // OCR_IDEstatus of this order; the value "13" lets the rejection go ahead
                        // without the signing form.
                        Validacion = objFunciones.getSelectQueryString("OCR_Autorizacion", "OCR_IDEstatus", "WHERE OCR_IDOrdenCompra = " + idOrdenCompra.ToString() + "", objConexionSQLcontabilidad);
                        // Parsed with the current culture; empty or non-numeric text throws a
                        // FormatException, and this handler has no try block.
                        double montoOC = Convert.ToDouble(txtImporteMXN.Text);
                        int cantfirmaer = getCantidadFirmas(montoOC);
                        bool estOK = false;
                        // True only when no OCR_Autorizacion amount lies between 0 and this
                        // amount; in that case the user lookup below is skipped.
                        bool estmonto = doValidarMontos(montoOC);
                        bool todoOK = false;
                        if (!estmonto)
                        {
                            estOK = getUsuarioAutorizado(idUsuario, montoOC);
                        }
                        if (!estmonto && cantfirmaer > 0 && estOK) { todoOK = true; }
                        if (!estmonto && cantfirmaer == 0) { todoOK = true; }
                        if (!estmonto && cantfirmaer > 0 && !estOK) { todoOK = false; }
                        if (estmonto) { todoOK = false; }
                        // When estmonto is true, the else branch further down rejects straight
                        // away, with no user or status check.
                        if (!estmonto)
                        {
                            if (todoOK)
                            {
                                objRechazarDoc = new frmRechazarDoc(empresa, formatoFecha, idUsuario, 3, idOrdenCompra, 2, false);
                                objRechazarDoc.ShowDialog();
                                mensajeEspera(true, "");
                                // The status update follows the dialog without reading its result.
                                doActualizarEstatusOrdenesCompra(idOrdenCompra, "RECHAZADA");
                                mensajeEspera(false, "");
                                tsbCancelarOrdenCompra.PerformClick();
                            }
                            else
                            {
                                if (Convert.ToInt32(codigoResultado) > 0)
                                {
                                    // The order already carries status "13", so it is rejected
                                    // without the signing form.
                                    if (Validacion.Equals("13"))
                                    {
                                        objRechazarDoc = new frmRechazarDoc(empresa, formatoFecha, idUsuario, 3, idOrdenCompra, 2, false);
                                        objRechazarDoc.ShowDialog();
                                        mensajeEspera(true, "");
                                        doActualizarEstatusOrdenesCompra(idOrdenCompra, "RECHAZADA");
                                        mensajeEspera(false, "");
                                        tsbCancelarOrdenCompra.PerformClick();
                                    }
                                    else
                                    {
                                        // This handler passes true as the second argument; the
                                        // authorization handler passes false.
                                        FrmFirmaAutoriza cotiza = new FrmFirmaAutoriza(txtImporteMXN.Text, true);
                                        cotiza.tipoDocumentoNotificacion = "OCR";
                                        cotiza.empresa = empresa;

                                        // The order ID and request come from the row of the first
                                        // selected cell, while the fields below use the current
                                        // cell's row, so both must point at the order being
                                        // rejected.
                                        cotiza.IDOrdenCompraAutorizar = dgvOrdenCompra.Rows[dgvOrdenCompra.SelectedCells[0].RowIndex].Cells[0].Value.ToString();
                                        cotiza.solicitud = dgvOrdenCompra.Rows[dgvOrdenCompra.SelectedCells[0].RowIndex].Cells[1].Value.ToString();
                                        cotiza.IDUsuarioFirma = Convert.ToString(idUsuario);
                                        cotiza.tipoDocumento = "Orden de Compra";

                                        // Grid columns 1, 2, 4, 5 and 6 feed request, department,
                                        // priority, supplier and requester name; reordering the
                                        // grid columns changes what the signing form receives.
                                        cotiza.idSolTemp = dgvOrdenCompra[1, dgvOrdenCompra.CurrentCell.RowIndex].Value.ToString();
                                        cotiza.departamento = dgvOrdenCompra[2, dgvOrdenCompra.CurrentCell.RowIndex].Value.ToString();
                                        cotiza.prioridad = dgvOrdenCompra[4, dgvOrdenCompra.CurrentCell.RowIndex].Value.ToString();
                                        cotiza.proveedor = dgvOrdenCompra[5, dgvOrdenCompra.CurrentCell.RowIndex].Value.ToString();
                                        cotiza.nombreUsuSol = dgvOrdenCompra[6, dgvOrdenCompra.CurrentCell.RowIndex].Value.ToString();

                                        cotiza.fechaSol = dtpConsulta.Value.ToShortDateString();
                                        cotiza.moneda = "MXN";
                                        cotiza.importe = txtImporteMXN.Text;
                                        cotiza.observaciones = txtObservaciones.Text;
                                        // The detail grid is passed through llenarDataTable as the
                                        // movement table of the signing form.
                                        cotiza.dtMovimientos = llenarDataTable(dgvDetalleOC);
                                        cotiza.idDepartamentoDoc = idDepartDoc;

                                        // Currency defaults to MXN; with the dollars option
                                        // checked, the currency and amount switch to USD and
                                        // txtImporteDLLS.
                                        if (rbtnDolares.Checked)
                                        {
                                            cotiza.moneda = "USD";
                                            cotiza.importe = txtImporteDLLS.Text;
                                        }

                                        cotiza.ShowDialog();
                                        // After the form reports banderaCerroV, the status is read
                                        // again so that the value after signing decides; a status
                                        // other than "13" leaves the order as it was.
                                        if (cotiza.banderaCerroV == true)
                                        {
                                            Validacion = objFunciones.getSelectQueryString("OCR_Autorizacion", "OCR_IDEstatus", "WHERE OCR_IDOrdenCompra = " + idOrdenCompra.ToString() + "", objConexionSQLcontabilidad);
                                            if (Validacion.Equals("13"))
                                            {
                                                objRechazarDoc = new frmRechazarDoc(empresa, formatoFecha, idUsuario, 3, idOrdenCompra, 2, false);
                                                objRechazarDoc.ShowDialog();
                                                mensajeEspera(true, "");
                                                doActualizarEstatusOrdenesCompra(idOrdenCompra, "RECHAZADA");
                                                mensajeEspera(false, "");
                                                tsbCancelarOrdenCompra.PerformClick();
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("¡ ATENCIÓN !\n" +
                                               "No se puede cancelar la Orden de Compra, no esta autorizada ", "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                        }
                        else
                        {
                            // estmonto is true: the order is rejected with no user or status
                            // checks.
                            objRechazarDoc = new frmRechazarDoc(empresa, formatoFecha, idUsuario, 3, idOrdenCompra, 2, false);
                            objRechazarDoc.ShowDialog();
                            mensajeEspera(true, "");
                            doActualizarEstatusOrdenesCompra(idOrdenCompra, "RECHAZADA");
                            mensajeEspera(false, "");
                            tsbCancelarOrdenCompra.PerformClick();
                        }
                    }
                }
                // Reached for every path through the not-rejected branch, including the warning
                // and the No answer.
                objFuncionesConexionSQL.doCerrarConexionSQL(objConexionSQLcontabilidad);
            }
            else // Ver Estatus
            {
                // Last argument true: frmRechazarDoc shows the rejection status instead of
                // rejecting.
                objRechazarDoc = new frmRechazarDoc(empresa, formatoFecha, idUsuario, 3, idOrdenCompra, 2, true);
                objRechazarDoc.ShowDialog();
            }
        }


        /// <summary>
        /// Counts the OCR_Autorizacion rows whose OCR_Monto lies between 0 and the given amount,
        /// and returns true only when that count is 0. Example: with rows at 5000 and 20000, an
        /// amount of 3000 counts 0 and returns true, while 10000 counts 1 and returns false. Both
        /// handlers read a true result as "act directly".
        /// </summary>
        bool doValidarMontos(double monto)
        {
            int masmeno = 0;
            bool todook = false;
            SqlConnection objConexionSQLcontabilidad = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            masmeno = objFunciones.getSelectQueryInt("OCR_Autorizacion", "COUNT(*)", "WHERE (OCR_Monto >= 0 AND OCR_Monto <=" + monto.ToString() + ")", objConexionSQLcontabilidad);
            objFuncionesConexionSQL.doCerrarConexionSQL(objConexionSQLcontabilidad);
            if (masmeno == 0) { todook = true; }
            return todook;
        }
        /// <summary>
        /// Takes the IDUsuario that getSelectQueryId returns from tb_FlujoUsuario for DPC_Prioridad
        /// 1 or 9, and returns true only when it equals iduser. The monto argument does not enter
        /// the query.
        /// </summary>
        bool getUsuarioAutorizado(int iduser, double monto)
        {
            int codUs = 0;
            bool res = false;
            SqlConnection objConexionSQLcontabilidad = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            codUs = objFunciones.getSelectQueryId("tb_FlujoUsuario", "IDUsuario", "WHERE (DPC_Prioridad =1 OR DPC_Prioridad =9) ", objConexionSQLcontabilidad);
            if (codUs == iduser) { res = true; }
            objFuncionesConexionSQL.doCerrarConexionSQL(objConexionSQLcontabilidad);
            return res;
        }
        // Frame que es insertado la autorizacion de la orden de compra en SQL
        private void InsertarAutorizacionOC(string idUsu, string idOCA)
        {
            // Both IDs arrive as strings and go through Convert.ToInt32, so non-numeric text
            // throws before the insert. Each call adds a row, but the authorization handler counts
            // DISTINCT IDUsuario per order, so a second signature by the same user does not raise
            // the count.
            SqlConnection objConexionSQLcontabilidad = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            objFunciones.setInsertQuery("tb_OrdenCompraAutorizacion", "IDUsuario, IDOrdenCompra", Convert.ToInt32(idUsu) + ", " + Convert.ToInt32(idOCA), objConexionSQLcontabilidad);
            objConexionSQL.doCerrarConexionSQL(objConexionSQLcontabilidad);
        }

        /// <summary>
        /// Authorizes the selected order after the pending-budget, inactive-product, active-concept
        /// and budget checks. It then authorizes directly, or collects signatures through
        /// FrmFirmaAutoriza until the distinct signers in tb_OrdenCompraAutorizacion reach the
        /// number from getCantidadFirmas.
        /// </summary>
        private void tsbAutorizarOC_Click(object sender, EventArgs e)
        {
            // Defaults to true, so the pending check only applies when the project has movements
            // and tipoProy is 1.
            bool flagPen = true;
            if (proyTieneMov > 0)
            {
                if (tipoProy == 1)
                {
                    flagPen = validarPendienteDGV();
                }
            }
            // VALIDACIONES: Hay pendiente de autorizacion de presupuesto, si hay alguna partida inactiva
            // Si no hay pendientes, empieza a ejecutar la accion de autorizacion

            if (flagPen == true)
            {
                // If validadProdInac returns false over the detail grid, nothing else happens and
                // no connection is opened.
                if (validadProdInac(dgvDetalleOC, 1, empresa) == true)
                {
                    modDoc = true;
                    // Shared by the concept, budget and count queries below, and closed at the end
                    // of this block even when a check fails.
                    SqlConnection objConexionSQLcom = objConexionSQL.doConexionSQLContabilidad(empresa);
                    // Uses the order ID in column 0 of the current row with the "OCR" document
                    // type; when the check fails, the handler only closes the connection.
                    if (conceptoActivo(dgvOrdenCompra[0, dgvOrdenCompra.CurrentCell.RowIndex].Value.ToString(), "OCR", objConexionSQLcom))
                    {
                        // The budget is checked against the current calendar year.
                        string selYear = System.DateTime.Today.Year.ToString();
                        bool flag = true;
                        // When presAct is 1, the budget is checked by project. Otherwise tipoProy
                        // 2 checks it by classifier, and in every other case flag stays true and
                        // no budget check runs.
                        if (presAct == 1)
                        {
                            // Revisar presupuesto con proyecto
                            flag = revisarPresupuesto(selYear, dgvOrdenCompra[0, dgvOrdenCompra.CurrentCell.RowIndex].Value.ToString(), dgvDetalleOC, objConexionSQLcom, false);
                        }
                        else
                        {
                            if (tipoProy == 2)
                            {
                                // Revisar presupuesto Con clasificador
                                flag = revisarPresupuestoProyClas(idProyA.ToString(), idClasSelec.ToString(), dgvDetalleOC, objConexionSQLcom, false);
                            }
                        }

                        if (flag)
                        {
                            string codigoResultado = ""; string codigoResultado2 = "";
                            // codigoResultado counts every OCR_Autorizacion row, and
                            // codigoResultado2 counts the distinct users stored for this order.
                            // Both come back as text and are parsed later; int.Parse throws on
                            // non-numeric text.
                            codigoResultado = objFunciones.getSelectQueryString("OCR_Autorizacion", "COUNT(*)", "", objConexionSQLcom);
                            codigoResultado2 = objFunciones.getSelectQueryString("tb_OrdenCompraAutorizacion", "COUNT(DISTINCT IDUsuario)", " WHERE IDOrdenCompra= " + Convert.ToInt32(dgvOrdenCompra.Rows[dgvOrdenCompra.SelectedCells[0].RowIndex].Cells[0].Value.ToString()) + "", objConexionSQLcom);

                            double montoOC = Convert.ToDouble(txtImporteMXN.Text);
                            int cantfirmaer = getCantidadFirmas(montoOC);
                            bool estOK = false; ;
                            bool estmonto = doValidarMontos(montoOC);
                            bool todoOK = false;

                            // Same decision rules as in tsbRechazarordenCompra_Click, applied here
                            // to authorization.
                            if (!estmonto)
                            {
                                estOK = getUsuarioAutorizado(idUsuario, montoOC);
                            }
                            if (!estmonto && cantfirmaer > 0 && estOK) { todoOK = true; }
                            if (!estmonto && cantfirmaer == 0) { todoOK = true; }
                            if (!estmonto && cantfirmaer > 0 && !estOK) { todoOK = false; }
                            if (estmonto) { todoOK = false; }

                            if (Convert.ToInt32(codigoResultado) == 0) // si la consulta obtuvo cero resultados para la orden de compra, osea que no hay ninguna autorizada
                            {
                                MessageBox.Show("La Orden de Compra no esta autorizada dentro del Sistema de Firma ", "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                if (!estmonto)
                                {
                                    if (todoOK)
                                    {
                                        // Direct authorization also records the signature:
                                        // agregarRegistroAutorizacion and then
                                        // InsertarAutorizacionOC run for the order in the first
                                        // selected row.
                                        AutorizarOrdenCompraComercial();
                                        agregarRegistroAutorizacion(dgvOrdenCompra.Rows[dgvOrdenCompra.SelectedCells[0].RowIndex].Cells[0].Value.ToString(),
                                        idUsuario.ToString());
                                        InsertarAutorizacionOC(idUsuario.ToString(), dgvOrdenCompra.Rows[dgvOrdenCompra.SelectedCells[0].RowIndex].Cells[0].Value.ToString());
                                    }
                                    else
                                    {
                                        if (Convert.ToInt32(codigoResultado) > 0)
                                        {
                                            if (int.Parse(codigoResultado2) >= cantfirmaer) // codigoResultado2 es el total de los firmantes que hay en SQL
                                            {
                                                // Example: cantfirmaer 2 with two distinct signers
                                                // already stored authorizes without opening the
                                                // signing form.
                                                AutorizarOrdenCompraComercial();
                                            }
                                            else
                                            {
                                                // Passing false opens the signing form for
                                                // authorization; its fields are filled from the same
                                                // grid columns and text boxes as in the rejection
                                                // handler.
                                                FrmFirmaAutoriza cotiza = new FrmFirmaAutoriza(txtImporteMXN.Text, false);
                                                cotiza.tipoDocumentoNotificacion = "OCR";
                                                cotiza.empresa = empresa;

                                                cotiza.IDOrdenCompraAutorizar = dgvOrdenCompra.Rows[dgvOrdenCompra.SelectedCells[0].RowIndex].Cells[0].Value.ToString();
                                                cotiza.solicitud = dgvOrdenCompra.Rows[dgvOrdenCompra.SelectedCells[0].RowIndex].Cells[1].Value.ToString();
                                                cotiza.IDUsuarioFirma = Convert.ToString(idUsuario);
                                                cotiza.tipoDocumento = "Orden de Compra";

                                                cotiza.idSolTemp = dgvOrdenCompra[1, dgvOrdenCompra.CurrentCell.RowIndex].Value.ToString();
                                                cotiza.departamento = dgvOrdenCompra[2, dgvOrdenCompra.CurrentCell.RowIndex].Value.ToString();
                                                cotiza.prioridad = dgvOrdenCompra[4, dgvOrdenCompra.CurrentCell.RowIndex].Value.ToString();
                                                cotiza.proveedor = dgvOrdenCompra[5, dgvOrdenCompra.CurrentCell.RowIndex].Value.ToString();
                                                cotiza.nombreUsuSol = dgvOrdenCompra[6, dgvOrdenCompra.CurrentCell.RowIndex].Value.ToString();

                                                cotiza.fechaSol = dtpConsulta.Value.ToShortDateString();
                                                cotiza.moneda = "MXN";
                                                cotiza.importe = txtImporteMXN.Text;
                                                cotiza.observaciones = txtObservaciones.Text;
                                                cotiza.dtMovimientos = llenarDataTable(dgvDetalleOC);
                                                cotiza.idDepartamentoDoc = idDepartDoc;

                                                if (rbtnDolares.Checked)
                                                {
                                                    cotiza.moneda = "USD";
                                                    cotiza.importe = txtImporteDLLS.Text;
                                                }

                                                cotiza.ShowDialog();
                                                // Only when the form reports banderaCerroV are both
                                                // counts read again, so that signatures added while
                                                // it was open are counted.
                                                if (cotiza.banderaCerroV == true)
                                                {
                                                    codigoResultado = objFunciones.getSelectQueryString("OCR_Autorizacion", "COUNT(*)", "", objConexionSQLcom);
                                                    codigoResultado2 = objFunciones.getSelectQueryString("tb_OrdenCompraAutorizacion", "COUNT(DISTINCT IDUsuario)", " WHERE IDOrdenCompra= " + Convert.ToInt32(dgvOrdenCompra.Rows[dgvOrdenCompra.SelectedCells[0].RowIndex].Cells[0].Value.ToString()) + "", objConexionSQLcom);

                                                    if (int.Parse(codigoResultado2) >= cantfirmaer) // codigoResultado2 es el total de los firmantes que hay en SQL
                                                    {
                                                        // Example: cantfirmaer 2, one signer before the form
                                                        // and two after it, so the count now reaches the
                                                        // requirement, ocAutoriada becomes true and the
                                                        // order is authorized.
                                                        ocAutoriada = true;
                                                        AutorizarOrdenCompraComercial();

                                                    }
                                                    else
                                                    {
                                                        // The count is still below cantfirmaer, so nothing
                                                        // is authorized and ocAutoriada is set to false.
                                                        ocAutoriada = false;
                                                    }
                                                }
                                            }
                                        }
                                        else // si la consulta obtuvo cero resultados para la orden de compra, osea que no hay ninguna autorizada
                                        {
                                            MessageBox.Show("No se puede Autorizar la Orden de Compra, revisar los Firmantes(Dentro del Sistema de Firmas) " +
                                        "para Autorizar esta Orden de Compra ", "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        }
                                    }
                                }
                                else
                                {
                                    // estmonto is true: the order is authorized directly, with no
                                    // signer count and no authorization row inserted here.
                                    AutorizarOrdenCompraComercial();
                                }
                            }
                        }
                    }
                    objConexionSQL.doCerrarConexionSQL(objConexionSQLcom);
                }
            }
        }

        /// <summary>
        /// Opens FrmSolicitudCotizacion for this order's request with document type "13". When that
        /// form reports estatus, the new quotation is opened through OPEN_Cotizacion and this form
        /// closes.
        /// </summary>
        private void tsbCotizar_Click(object sender, EventArgs e)
        {
            // Reset first, so it stays false if the dialog is cancelled or something throws before
            // it is set; it becomes true only just before Close.
            cotizacionOrdenCompra = false;
            try
            {
                FrmSolicitudCotizacion cotiza = new FrmSolicitudCotizacion();
                cotiza.bdEmpresa = empresa;

                cotiza.IDSolicitudCotizar = idSolicitud.ToString();
                cotiza.IDUsuarioSolicitanteSolicitud_OrdenCompra = idUsuario.ToString();
                cotiza.IDOrdenCompraCotizar = idOrdenCompra.ToString();
                cotiza.tipoDocumento = "13";
                cotiza.IDDepartamento = idDepartDoc;

                cotiza.IDSolicitudCotizar = idSolicitud.ToString();
                cotiza.ShowDialog();

                if (cotiza.estatus)
                {
                    // Read only after estatus is true, when the dialog has created a quotation.
                    int IDCotizacionNuevaCreada = cotiza.IDCotizacionNuevaCreada;
                    OPEN_Cotizacion(idUsuario, IDCotizacionNuevaCreada);
                    cotizacionOrdenCompra = true;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Any exception inside the try block is shown as an error message instead of
                // propagating, and this form stays open.
                MessageBox.Show("¡ ATENCIÓN !\n" +
                               "Error: " + ex.Message, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the quotation header for IDCotizacion, reads the report title and the signature
        /// of IDUsuarioFirma, shows them in frmReporte, then writes a PDF next to the executable.
        /// Nothing happens when empresa is blank, when the connection is not open or when the
        /// quotation query returns no rows.
        /// </summary>
        private void GENERATE_FormatoCotizacion(int IDCotizacion, string IDUsuarioFirma)
        {
            StringBuilder sb = new StringBuilder();
            // These locals hide the form fields of the same names inside this method; only the
            // title and signature queries reach the field, through this.objFunciones.
            clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();
            clsFunciones objFunciones = new clsFunciones();
            SqlConnection objConexionSQL = new SqlConnection();

            DataTable dtCotizacion;

            string Titulo;

            try
            {
                // A null empresa makes Trim throw, which the catch below reports; a blank one
                // skips everything.
                if (empresa.Trim().Length > 0)
                {
                    objConexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    if (objConexionSQL != null && objConexionSQL.State == ConnectionState.Open)
                    {
                        sb.Clear();
                        // Joins the quotation, supplier, currency and description tables by key in
                        // the WHERE clause, filtered to one IDCotizacion.
                        sb.AppendLine("SELECT DIS_CotizacionDescripcion AS Descripcion, CtC_NoCotizacion AS NoCotizacion, CtC_Fecha AS Fecha, PVE_RazonSocial AS Cliente, ");
                        sb.AppendLine("PVE_NombreCompercial AS Proveedor, PVE_Telefono AS Tel, CtC_Observacion AS Observacion, CtC_Mod_Mon_Anterior AS MONAnterior, ");
                        sb.AppendLine("CtC_BanderaMonedalocal AS BanderaMLocal, MON_TipoCambio AS TipCambio, MON_Abreviacion AS Abrev, ");
                        sb.AppendLine("MON_Descripcion AS Mon, CtC_Tiempo_Entrega AS tiempentrega, CtC_Forma_Pago AS pagoformpago, CtC_Ciudad_Entrega AS ciudadEnt, CtC_No_Act_Partida AS NoActualizacPartida   ");
                        sb.AppendLine("FROM dbo.CtCotizacion,dbo.COiPROVEEDORES,dbo.CoiMONEDA,tiCoiDescripcionCotizacion  ");
                        sb.AppendLine("WHERE PVE_Clave = CtC_PRVIDProveedor AND MON_IDMoneda=CtC_MonedaImporte AND DIS_IDCotizacionDescripcion = CtC_DIS_IDCotizacionDescripcion  ");
                        sb.AppendLine("AND IDCotizacion=" + String.Format("{0}", IDCotizacion) + "");
                        dtCotizacion = new DataTable();
                        // The DataTable created on the line above is replaced by the one returned
                        // here.
                        dtCotizacion = objFunciones.getSelectQueryBusquedaGrid(sb.ToString(), objConexionSQL);

                        if (dtCotizacion != null && dtCotizacion.Rows.Count > 0)
                        {
                            sb.Clear();
                            sb.AppendLine("SELECT GrupoReporte_Titulo FROM cisTOREP..RepGrupoReportes WHERE GrupoReporte_Nombre=''CotizaciónOrdenCompra'' ");
                            // The title is read from the report group table in the cisTOREP
                            // database.
                            Titulo = this.objFunciones.getSelectQueryString(sb.ToString(), objConexionSQL);

                            sb.Clear();
                            sb.AppendLine("SELECT U_Firma");
                            sb.AppendLine("    FROM Users ");
                            // Convert.ToInt32 throws on a non-numeric IDUsuarioFirma, and the
                            // catch below shows that error.
                            sb.AppendLine("	    WHERE IDUsuario=" + Convert.ToInt32(IDUsuarioFirma));
                            String firmaUsu = this.objFunciones.getSelectQueryString(sb.ToString(), objConexionSQL);

                            string pathP = Path.GetDirectoryName(Application.ExecutablePath);
                            // "hh" gives the 12-hour hour, so quotation 45 produces a name of the
                            // form Cotizacion-45-ddMMyyyyhhmmss.pdf in the executable's folder.
                            string fechaActual2 = DateTime.Now.ToString("ddMMyyyyhhmmss");
                            string ajuste = string.Format(@"{0}\Cotizacion-{1}-{2}.pdf", pathP, IDCotizacion, fechaActual2);

                            frmReporte report3 = new frmReporte(Titulo, dtCotizacion, firmaUsu, "OrdenCompra", empresa);
                            // generarPDF runs only after the user closes the report window.
                            report3.ShowDialog();
                            report3.generarPDF(ajuste);

                        }
                        // Closed only on the path where the connection was open; an exception
                        // before this line skips it.
                        objFuncionesConexionSQL.doCerrarConexionSQL(objConexionSQL);
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure ends here as an information message, and the caller gets no sign
                // that the PDF was not written.
                MessageBox.Show("¡ ATENCIÓN !\n" +
                               "Error: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
