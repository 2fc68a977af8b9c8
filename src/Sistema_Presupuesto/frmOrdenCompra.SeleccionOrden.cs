/*
 * Loads a purchase order picked in the orders grid into the editing form, and lets a user send it
 * for authorization. On a double-click it reads ids and texts from fixed column positions of the
 * current row of dgvOrdenCompra. It then opens one accounting connection for the company and runs
 * a chain of objFunciones lookups that fill the header, the project and budget flags, the document
 * links, the extra fields and the detail grid. After that it closes the connection and sets
 * toolbar visibility from the status string. Editing a detail cell and the authorize action both
 * recompute amounts through actualizarMontoDetalle before txtImporteMXN is used. The authorize
 * action moves the order to "POR AUTORIZAR" only when the signatures dialog returns at least the
 * number of signatures that the amount requires.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;


namespace Sistema_Presupuesto
{
    public partial class frmOrdenCompra : Form

    {
        /// <summary>
        /// The selected order is always taken from dgvOrdenCompra.CurrentRow; the row and column
        /// indexes in the event arguments are not used, so the order shown depends only on which
        /// row is current.
        /// </summary>
        private void dgvCotizaciones_CellDoubleClick(
          object sender,
          DataGridViewCellEventArgs e)
        {
            // Starts as false so that, if anything throws before conceptoActivo runs, the
            // authorize button ends up disabled after the catch.
            bool activo = false;
            // Runs outside the try block, so an exception here is not caught by this handler's
            // message box.
            this.SELECT_Notificaciones();
            try
            {
                this.chkRecCon.Visible = false;
                // First guess for the budget-review button; the project branch and the status
                // checks below can still show or hide it.
                if (this.presAct == 1)
                    this.tsbRevisarPresupuesto.Visible = true;
                else
                    this.tsbRevisarPresupuesto.Visible = false;
                this.btnAutorizaciones.Enabled = true;
                this.btnCamExt.Enabled = true;
                // Cleared up front so rows from the previously selected order never mix with the
                // new order's detail.
                this.dgvDetalleOC.Rows.Clear();
                // Fixed positions in the current row: 0 order id, 1 request id, 3 date, 5
                // supplier, 7 status, 11 and 12 file names, 13 detail-grid setting, 14 to 16
                // project id, code and name. Reordering grid columns breaks all of them, and an
                // empty cell makes Value.ToString throw into the catch.
                this.idOrdenCompra = Convert.ToInt32(this.dgvOrdenCompra.CurrentRow.Cells[0].Value.ToString());
                this.idSolicitud = Convert.ToInt32(this.dgvOrdenCompra.CurrentRow.Cells[1].Value.ToString());
                string proveedor = this.dgvOrdenCompra.CurrentRow.Cells[5].Value.ToString();
                string estatusOC = this.dgvOrdenCompra.CurrentRow.Cells[7].Value.ToString();
                string fechaOC = this.dgvOrdenCompra.CurrentRow.Cells[3].Value.ToString();
                this.leerMarVis(3);
                // Convert.ToDateTime parses with the current culture, so the grid's date text must
                // match it.
                this.dtpConsulta.Value = Convert.ToDateTime(fechaOC);
                this.ArchDirectSolTemp = this.dgvOrdenCompra.CurrentRow.Cells[11].Value.ToString();
                // When the stored file name is empty, the combined path ends in "/" and
                // Path.GetFileName returns "", which is what disables the view button below.
                this.txtDocSolicitud.Text = Path.GetFileName(this.rutaDocSol + "/" + this.ArchDirectSolTemp);
                if (this.txtDocSolicitud.Text.Trim().Equals(""))
                    this.btnVerPDFSoli.Enabled = false;
                else
                    this.btnVerPDFSoli.Enabled = true;
                this.ArchDirectCotTemp = this.dgvOrdenCompra.CurrentRow.Cells[12].Value.ToString();
                this.txtDocCoti.Text = Path.GetFileName(this.rutaDocCot + "/" + this.ArchDirectCotTemp);
                if (this.txtDocCoti.Text.Trim().Equals(""))
                    this.btnVerPDFCoti.Enabled = false;
                else
                    this.btnVerPDFCoti.Enabled = true;
                // Locks the order grid while this order is being edited, so CurrentRow cannot
                // change underneath the later reads.
                this.dgvOrdenCompra.Enabled = false;
                // This single connection serves every lookup until conceptoActivo has run; it is
                // closed further down on the normal path.
                SqlConnection sqlConnection = this.objConexionSQL.doConexionSQLContabilidad(this.empresa);
                string idDepartamento = this.objFunciones.getSelectQueryString("EST_DOCUMENTOS", "idDepartamento", "idDocumento=" + this.idOrdenCompra.ToString(), sqlConnection);
                this.idDepartDoc = idDepartamento;
                // The project logic runs only when the row carries a project code (cell 15);
                // otherwise the budget flag is simply restored from presActTemp.
                if (!this.dgvOrdenCompra.CurrentRow.Cells[15].Value.ToString().Equals(""))
                {
                    this.idProyA = int.Parse(this.dgvOrdenCompra.CurrentRow.Cells[14].Value.ToString());
                    this.lblCodProy.Text = this.dgvOrdenCompra.CurrentRow.Cells[15].Value.ToString();
                    this.lblNombreP.Text = this.dgvOrdenCompra.CurrentRow.Cells[16].Value.ToString();
                    this.lblCodProy.Visible = true;
                    // With cell 10 empty, project budget handling applies only for a positive
                    // project id and actManejoPresProy set to 1; otherwise presAct is left as it
                    // was.
                    if (this.dgvOrdenCompra.CurrentRow.Cells[10].Value.ToString().Equals(""))
                    {
                        if (this.idProyA > 0 && this.actManejoPresProy == 1)
                        {
                            // Counts the requests of this project that are not deleted or
                            // cancelled and whose idOrdenCompra is above 10000. A count of zero
                            // means the project has no such movement, and the normal budget flag
                            // is restored.
                            this.proyTieneMov = this.objFunciones.getSelectQueryInt("CXP_SOLICITUD", "COUNT(*)", "idSolicitud IN (SELECT idSolicitud FROM CXP_SOLICITUD WHERE xEliminar=0 AND estatus<>'Cancelada' AND idProyecto=" + this.idProyA.ToString() + ") AND idOrdenCompra>10000", sqlConnection);
                            if (this.proyTieneMov <= 0)
                            {
                                this.presAct = this.presActTemp;
                                if (this.presAct == 1)
                                    this.tsbRevisarPresupuesto.Visible = true;
                            }
                            else
                            {
                                // Project type 1 loads the project's predefined products, and type
                                // 2 looks up the expense classification name. Any other type does
                                // neither, but all of them end with presAct at 0 and the review
                                // button shown.
                                this.tipoProy = this.objFunciones.getSelectQueryInt("PROYECTO", "tipoProy", "idProyecto=" + this.idProyA.ToString(), sqlConnection);
                                if (this.tipoProy == 1)
                                {
                                    this.cargarProductoPredProy(sqlConnection);
                                }
                                else if (this.tipoProy == 2)
                                {
                                    // Counts the joined rows first so the classification name is
                                    // fetched only when the request actually resolves through
                                    // line, expense type and classification.
                                    this.idClasSelec = this.objFunciones.getSelectQueryInt("CXP_SOLICITUD s INNER JOIN LINEA l ON l.idLinea = s.idLinea INNER JOIN TIPO_GASTO tg ON tg.idTipo = l.idTipo INNER JOIN CLASIFICACION c ON c.idClasificacion = tg.idClasificacion", "COUNT(*)", "s.idSolicitud = " + this.dgvOrdenCompra.CurrentRow.Cells[1].Value.ToString(), sqlConnection);
                                    if (this.idClasSelec > 0)
                                        this.nomClas = this.objFunciones.getSelectQueryString("CXP_SOLICITUD s INNER JOIN LINEA l ON l.idLinea = s.idLinea INNER JOIN TIPO_GASTO tg ON tg.idTipo = l.idTipo INNER JOIN CLASIFICACION c ON c.idClasificacion = tg.idClasificacion", "c.nombre", "s.idSolicitud = " + this.dgvOrdenCompra.CurrentRow.Cells[1].Value.ToString(), sqlConnection);
                                }
                                this.presAct = 0;
                                this.tsbRevisarPresupuesto.Visible = true;
                            }
                        }
                    }
                    else
                    {
                        this.presAct = this.presActTemp;
                        if (this.presAct == 1)
                            this.tsbRevisarPresupuesto.Visible = true;
                    }
                }
                else
                {
                    this.presAct = this.presActTemp;
                    if (this.presAct == 1)
                        this.tsbRevisarPresupuesto.Visible = true;
                }
                // rechazado and the button label track the rejected state; for any other status
                // the reject button is hidden here, though the CREADA/POR AUTORIZAR check further
                // down shows it again.
                if (estatusOC.Equals("RECHAZADA"))
                {
                    this.rechazado = true;
                    this.tsbRechazarordenCompra.Visible = true;
                    this.tsbRechazarordenCompra.Enabled = true;
                    this.tsbRechazarordenCompra.Text = "RECHAZADA";
                }
                else
                {
                    this.rechazado = false;
                    this.tsbRechazarordenCompra.Text = "Rechazar   ";
                    this.tsbRechazarordenCompra.Visible = false;
                }
                // The authorization date is formatted in SQL with sysFormat and parsed back with
                // the same format, so both sides must agree. When no date is stored, the control
                // falls back to the order date already put in dtpConsulta.
                if (estatusOC == "AUTORIZADA")
                {
                    this.tsbImprimirOrdenCompra.Visible = true;
                    this.lblFechaAutorizo.Visible = true;
                    this.dtpFechaAutorizacion.Visible = true;
                    string date = this.objFunciones.getSelectQueryString("(SELECT idDocumento, FORMAT(fechaAutorizacion, N'" + this.sysFormat + "') AS fechaAutorizacion FROM OT_CONCEPTO_MOV) AS OC", "fechaAutorizacion", "idDocumento=" + this.idOrdenCompra.ToString(), sqlConnection);
                    this.dtpFechaAutorizacion.Value = !string.IsNullOrEmpty(date) ? DateTime.ParseExact(date, this.sysFormat, null) : this.dtpConsulta.Value;
                    DataTable usuariosAutorizacion = this.objFunciones.getSelectQueryBusquedaGrid("V_USUARIOS_AUTORIZACION_REQ", "Usuario", "idDocumento=" + this.idOrdenCompra.ToString(), sqlConnection);
                }
                // Pending orders can be resent but not budget-reviewed, which hides the review
                // button even if the project logic showed it. The conformity checkbox appears only
                // when boolConformidad is set.
                if (estatusOC == "POR AUTORIZAR" || estatusOC == "PENDIENTE")
                {
                    this.tsbReenviarOrdenCompra.Visible = true;
                    this.tsbRevisarPresupuesto.Visible = false;
                    this.chkVisto.Enabled = false;
                    this.chkVisto.Visible = false;
                    if (this.boolConformidad)
                    {
                        this.chkRecCon.Visible = true;
                        this.leerMarVis(4);
                    }
                    this.lblFechaAutorizo.Visible = true;
                    this.dtpFechaAutorizacion.Visible = true;
                    string date = this.objFunciones.getSelectQueryString("(SELECT idDocumento, FORMAT(fechaAutorizacion, N'" + this.sysFormat + "') AS fechaAutorizacion FROM OT_CONCEPTO_MOV) AS OC", "fechaAutorizacion", "idDocumento = " + this.idOrdenCompra.ToString(), sqlConnection);
                    this.dtpFechaAutorizacion.Value = !string.IsNullOrEmpty(date) ? DateTime.ParseExact(date, this.sysFormat, null) : this.dtpConsulta.Value;
                    DataTable usuariosAutorizacion = this.objFunciones.getSelectQueryBusquedaGrid("V_USUARIOS_AUTORIZACION_REQ", "Usuario", "idDocumento=" + this.idOrdenCompra.ToString(), sqlConnection);
                }
                this.txtIDOrdenCompra.Text = this.idOrdenCompra.ToString();
                // Must be filled before the extra-fields query below, because that query filters
                // on the text of txtCodProveedor.
                this.txtCodProveedor.Text = this.objFunciones.getSelectQueryString("OT_CONCEPTO_MOV", "codigoProveedor", "idDocumento=" + this.idOrdenCompra.ToString(), sqlConnection);
                this.txtEstatus.Text = estatusOC;
                this.txtSolicitud.Text = this.idSolicitud.ToString();
                this.txtProveedor.Text = proveedor;
                this.txtObservaciones.ReadOnly = true;
                this.tsbCompCot.Visible = true;
                // Comparing quotes only makes sense with two or more, so a count of 0 or 1
                // disables the comparison button.
                int cotizaciones = 0 + this.objFunciones.getSelectQueryInt("CXP_COTIZACION", "COUNT(*)", "idSolicitud = " + this.idSolicitud.ToString(), sqlConnection);
                if (cotizaciones > 1)
                    this.tsbCompCot.Enabled = true;
                else
                    this.tsbCompCot.Enabled = false;
                // Fresh array on every selection; if the query below finds no row, all eight slots
                // stay null instead of keeping the previous order's values.
                this.camposExtras = new string[8];
                // NULLs are first turned into 0 by ISNULL and then into '' by the CASE, so missing
                // values show as blank. A creation date equal to the formatted 1899-01-01 is also
                // blanked. Result columns 0 to 10 are read by position below.
                DataTable datosOC = this.objFunciones.getSelectQueryBusquedaGrid("(SELECT CASE cPRC.referencia WHEN '0' THEN '' ELSE cPRC.referencia END AS referencia, CASE cPRC.observaciones WHEN '0' THEN '' ELSE cPRC.observaciones END AS observaciones, CASE cPRC.campoExtra1 WHEN '0' THEN '' ELSE cPRC.campoExtra1 END AS campoExtra1, CASE cPRC.campoExtra2 WHEN '0' THEN '' ELSE cPRC.campoExtra2 END AS campoExtra2, CASE cPRC.campoExtra3 WHEN '0' THEN '' ELSE cPRC.campoExtra3 END AS campoExtra3, CASE cPRC.campoExtra4 WHEN '0' THEN '' ELSE cPRC.campoExtra4 END AS campoExtra4, CASE cPRC.campoExtra5 WHEN '0' THEN '' ELSE cPRC.campoExtra5 END AS campoExtra5, CASE cPRC.campoExtra6 WHEN '0' THEN '' ELSE cPRC.campoExtra6 END AS campoExtra6, CASE cPRC.campoExtra7 WHEN '0' THEN '' ELSE cPRC.campoExtra7 END AS campoExtra7, CASE cPRC.campoExtra8 WHEN '0' THEN '' ELSE cPRC.campoExtra8 END AS campoExtra8, CASE cPRC.fechaCreacion WHEN FORMAT(CAST('1899-01-01' AS DATETIME), N'" + this.sysFormat + "') THEN '' ELSE cPRC.fechaCreacion END AS fechaCreacion, cPRC.idSolicitud, cPRC.codigoProveedor FROM (SELECT CS.idSolicitud, ISNULL(OC.codigoProveedor, '') AS codigoProveedor, ISNULL(CS.referencia, 0) AS referencia, ISNULL(CS.observaciones, 0) AS observaciones, ISNULL(CS.campoExtra1, 0) AS campoExtra1, ISNULL(CS.campoExtra2, 0) AS campoExtra2, ISNULL(CS.campoExtra3, 0) AS campoExtra3, ISNULL(CS.campoExtra4, 0) AS campoExtra4, ISNULL(CS.campoExtra5, 0) AS campoExtra5, ISNULL(CS.campoExtra6, 0) AS campoExtra6, ISNULL(CS.campoExtra7, 0) AS campoExtra7, ISNULL(FORMAT(CS.campoExtra8, N'" + this.sysFormat + "'), 0) AS campoExtra8, ISNULL(FORMAT(CS.fechaCreacion, N'" + this.sysFormat + "'), '') AS fechaCreacion FROM OT_CONCEPTO_ORIGEN AS CS LEFT JOIN (SELECT idOrigen, codigoProveedor, referencia, observaciones, campoExtra1, campoExtra2, campoExtra3, campoExtra4, campoExtra5, campoExtra6, campoExtra7, campoExtra8 ,fechaCreacion FROM OT_CONCEPTO_MOV) AS OC ON CS.idOrigen = OC.idOrigen) AS cPRC) AS CXP_SOLICITUD", "*", "idSolicitud = " + this.idSolicitud.ToString() + " AND codigoProveedor = '" + this.txtCodProveedor.Text + "'", sqlConnection);
                if (datosOC != null && datosOC.Rows.Count > 0)
                {
                    this.txtRef.Text = datosOC.Rows[0][0].ToString();
                    this.txtObservaciones.Text = datosOC.Rows[0][1].ToString();
                    this.camposExtras[0] = datosOC.Rows[0][2].ToString();
                    this.camposExtras[1] = datosOC.Rows[0][3].ToString();
                    this.camposExtras[2] = datosOC.Rows[0][4].ToString();
                    this.camposExtras[3] = datosOC.Rows[0][5].ToString();
                    this.camposExtras[4] = datosOC.Rows[0][6].ToString();
                    this.camposExtras[5] = datosOC.Rows[0][7].ToString();
                    this.camposExtras[6] = datosOC.Rows[0][8].ToString();
                    this.camposExtras[7] = datosOC.Rows[0][9].ToString();
                    // A blank delivery date (missing or the 1899 placeholder) shows today instead
                    // of failing ParseExact.
                    if (!datosOC.Rows[0][10].ToString().Equals(""))
                        this.dtpFechEntrega.Value = DateTime.ParseExact(datosOC.Rows[0][10].ToString(), this.sysFormat, null);
                    else
                        this.dtpFechEntrega.Value = DateTime.Today;
                }
                // A nonzero first value selects pesos with an exchange rate of 1, and a nonzero
                // second value selects dollars with the rate from the third lookup. When both are
                // nonzero, dollars win because they are set last; when both are zero, neither
                // radio button is touched here.
                double impPesos = this.objFunciones.getSelectQueryDouble("OT_CONCEPTO_MOV", "impTipoCambio", "idDocumento=" + this.idOrdenCompra.ToString(), sqlConnection);
                double impDolares = this.objFunciones.getSelectQueryDouble("OT_CONCEPTO_MOV", "impImporte", "idDocumento=" + this.idOrdenCompra.ToString(), sqlConnection);
                double tipoCambio = this.objFunciones.getSelectQueryDouble("OT_CONCEPTO_MOV", "impTipoCambio", "idDocumento=" + this.idOrdenCompra.ToString(), sqlConnection);
                string estatusCorrecto = this.objFunciones.getSelectQueryString("OT_CONCEPTO_MOV", "codigoEstatusCorrecto", "idDocumento=" + this.idOrdenCompra.ToString(), sqlConnection);
                // correcionEstatusCorreo turns the stored status code into the text shown in
                // lblEstCorText.
                this.lblEstCorText.Text = this.correcionEstatusCorreo(estatusCorrecto);
                if (impPesos != 0.0)
                {
                    this.rbtnPesos.Checked = true;
                    this.txtTC.Text = "1";
                }
                if (impDolares != 0.0)
                {
                    this.rbtnDolares.Checked = true;
                    this.txtTC.Text = tipoCambio.ToString();
                }
                // The exchange rate stays read-only; it comes only from the stored order.
                this.txtTC.Enabled = false;
                // These 33 columns are read by position in the loop: 6 is the unit price, 7 is
                // always the literal 0, and 9 is the VAT amount. For example, impImporte 1000 at
                // tasaIVA 16 gives ROUND(1000*16/100, 2) = 160.00. The loop reads 32 of these
                // values plus the chosen price.
                string columnas = "idDocumento, codProdServ, codProdServ AS producto, fechaCreacion AS fechaEntrega, cantidad, '' AS unidad, impTipoCambio, 0 AS impDolares, tasaIVA, ISNULL(ROUND(impImporte * tasaIVA / 100, 2), 0) AS montoIVA, 0 AS tasaImp2, impIVA2PESOS, 0 AS tasaImp3, impIVA3PESOS, 0 AS tasaRetISR, impRetencionISRPESOS, 0 AS tasaRetIVA, impRetencionIVAPESOS, 0 AS tasaDesc, impDescuentoPESOS, 0 AS tasaDesc2, impDescuento2PESOS, 0 AS tasaDesc3, impDescuento3PESOS, 0 AS tasaDesc4, impDescuento4PESOS, 0 AS tasaDesc5, impDescuento5PESOS, '' AS almacen, '' AS observaciones, '' AS idUM, codProdServ AS idProducto, '' AS idClas";
                // Per line, impTipoCambio is impImporte/cantidad when impMoneda is 0 and
                // impPrecioUnitario otherwise; for example 500/4 = 125. clasificacionProd is
                // appended right after the alias D, so it must be empty or valid SQL that
                // continues this FROM clause.
                string tablas = "(SELECT cPRC.idDocumento, cantidad, impPrecioUnitario, impImporte, subTotal, codProdServ, tasaIVA, cPRC.impTipoCambio, ISNULL(ROUND(cPRC.impTipoCambio * cPRC.subTotal * 16/100, 2), 0) AS impTipoCambio2, ISNULL(ROUND(cPRC.impTipoCambio * 0, 2), 0) AS impTipoCambio3, ISNULL(ROUND(cPRC.impTipoCambio, 2), 0) AS impTipoCambioF, ISNULL(ROUND(cPRC.impTipoCambio * cPRC.subTotal * 16/100, 2), 0) AS impTipoCambio2F, ISNULL(ROUND(cPRC.impTipoCambio * 0, 2), 0) AS impTipoCambio3F, impGastoPESOS, impGastoDolares, impIVA2PESOS, impIVA2Dolares, impIVA3PESOS, impIVA3Dolares, impRetencionIVAPESOS, impRetencionIVADolares, impRetencionISRPESOS, impRetencionISRDolares, impDescuentoPESOS, impDescuentoDolares, impDescuento2PESOS, impDescuento2Dolares, impDescuento3PESOS, impDescuento3Dolares, impDescuento4PESOS, impDescuento4Dolares, impDescuento5PESOS, impDescuento5Dolares, fechaCreacion FROM (SELECT C.idDocumento, ISNULL(CS.cantidad,0) AS cantidad, ISNULL(C.impPrecioUnitario,0) AS impPrecioUnitario, ISNULL((C.impPrecioUnitario * CS.cantidad),0) AS impImporte, ISNULL((C.impPrecioUnitario * CS.cantidad) - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100 - ((CS.cantidad * C.impPrecioUnitario - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100) * C.impDescuento2)/100 - ((CS.cantidad * C.impPrecioUnitario - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100 - ((CS.cantidad * C.impPrecioUnitario - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100) * C.impDescuento2)/100) * C.impDescuento3)/100 - ((CS.cantidad * C.impPrecioUnitario - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100 - ((CS.cantidad * C.impPrecioUnitario - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100) * C.impDescuento2)/100 - ((CS.cantidad * C.impPrecioUnitario - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100 - ((CS.cantidad * C.impPrecioUnitario - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100) * C.impDescuento2)/100) * C.impDescuento3)/100) * C.impDescuento4)/100 - ((CS.cantidad * C.impPrecioUnitario - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100 - ((CS.cantidad * C.impPrecioUnitario - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100) * C.impDescuento2)/100 - ((CS.cantidad * C.impPrecioUnitario - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100 - ((CS.cantidad * C.impPrecioUnitario - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100) * C.impDescuento2)/100) * C.impDescuento3)/100 - ((CS.cantidad * C.impPrecioUnitario - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100 - ((CS.cantidad * C.impPrecioUnitario - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100) * C.impDescuento2)/100 - ((CS.cantidad * C.impPrecioUnitario - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100 - ((CS.cantidad * C.impPrecioUnitario - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100) * C.impDescuento2)/100) * C.impDescuento3)/100) * C.impDescuento4)/100) * C.impDescuento5)/100 - ((CS.cantidad * C.impPrecioUnitario - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100 - ((CS.cantidad * C.impPrecioUnitario - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100) * C.impDescuento2)/100 - ((CS.cantidad * C.impPrecioUnitario - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100 - ((CS.cantidad * C.impPrecioUnitario - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100) * C.impDescuento2)/100) * C.impDescuento3)/100 - ((CS.cantidad * C.impPrecioUnitario - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100 - ((CS.cantidad * C.impPrecioUnitario - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100) * C.impDescuento2)/100 - ((CS.cantidad * C.impPrecioUnitario - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100 - ((CS.cantidad * C.impPrecioUnitario - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100) * C.impDescuento2)/100) * C.impDescuento3)/100) * C.impDescuento4)/100 - ((CS.cantidad * C.impPrecioUnitario - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100 - ((CS.cantidad * C.impPrecioUnitario - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100) * C.impDescuento2)/100 - ((CS.cantidad * C.impPrecioUnitario - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100 - ((CS.cantidad * C.impPrecioUnitario - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100) * C.impDescuento2)/100) * C.impDescuento3)/100 - ((CS.cantidad * C.impPrecioUnitario - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100 - ((CS.cantidad * C.impPrecioUnitario - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100) * C.impDescuento2)/100 - ((CS.cantidad * C.impPrecioUnitario - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100 - ((CS.cantidad * C.impPrecioUnitario - (C.impPrecioUnitario * CS.cantidad) * (C.impDescuento)/100) * C.impDescuento2)/100) * C.impDescuento3)/100) * C.impDescuento4)/100) * C.impDescuento5)/100) * (C.impTasaIVA)/100),0) AS subTotal, ISNULL(CS.codProdServ,'') AS codProdServ, ISNULL(C.impTasaIVA,0) AS tasaIVA, ISNULL((CASE 0 WHEN C.impMoneda THEN C.impImporte/CS.cantidad ELSE C.impPrecioUnitario END),0) AS impTipoCambio, CS.impGastoPESOS AS impGastoPESOS, CS.impGastoDolares AS impGastoDolares, C.impIVA2PESOS, C.impIVA2Dolares, C.impIVA3PESOS, C.impIVA3Dolares, C.impRetencionIVAPESOS, C.impRetencionIVADolares, C.impRetencionISRPESOS, C.impRetencionISRDolares, C.impDescuentoPESOS, C.impDescuentoDolares, C.impDescuento2PESOS, C.impDescuento2Dolares, C.impDescuento3PESOS, C.impDescuento3Dolares, C.impDescuento4PESOS, C.impDescuento4Dolares, C.impDescuento5PESOS, C.impDescuento5Dolares, FORMAT(C.fechaCreacion, N'" + this.sysFormat + "') AS fechaCreacion FROM OT_CONCEPTO_ORIGEN AS CS LEFT JOIN OT_CONCEPTO_MOV AS C ON CS.idOrigen = C.idOrigen) AS cPRC) AS D" + this.clasificacionProd;
                string condicion = "idDocumento = " + this.idOrdenCompra.ToString();
                DataTable detalle;
                // A null result leaves the grid empty and the total labels untouched, but amounts
                // are still recomputed below.
                if ((detalle = this.objFunciones.getSelectQueryBusquedaGrid(tablas, columnas, condicion, sqlConnection)) != null)
                {
                    // Grid columns are configured from cell 13 before any row is added, since
                    // Rows.Add below passes 32 values by position.
                    this.configPorConcepto(this.dgvDetalleOC, 7, this.dgvOrdenCompra.CurrentRow.Cells[13].Value.ToString());
                    // precio lives across iterations: a row that matches neither currency test
                    // reuses the previous row's price.
                    string precio = "0";
                    double subTotal = 0.0;
                    double iva = 0.0;
                    double retISR = 0.0;
                    double retIVA = 0.0;
                    double desc1 = 0.0;
                    double imp2 = 0.0;
                    double imp3 = 0.0;
                    double desc2 = 0.0;
                    double desc3 = 0.0;
                    double desc4 = 0.0;
                    double desc5 = 0.0;
                    foreach (DataRow row in detalle.Rows)
                    {
                        // If rbtnDolares is checked but the row's price (row[6]) is above 0, this
                        // branch switches the form to pesos. Because row[7] is always 0, the
                        // dollar branch then runs only when the form was already in dollars and
                        // the price was not positive, which gives a price of "0". Example: dollars
                        // checked and row[6] = "125" gives pesos with price 125.
                        if (this.rbtnPesos.Checked || row[6].ToString().Trim().Length > 0 && Convert.ToDouble(row[6].ToString()) > 0.0)
                        {
                            precio = row[6].ToString();
                            this.rbtnPesos.Checked = true;
                            this.rbtnDolares.Checked = false;
                        }
                        if (this.rbtnDolares.Checked || row[7].ToString().Trim().Length > 0 && Convert.ToDouble(row[7].ToString()) > 0.0)
                        {
                            precio = row[7].ToString();
                            this.rbtnDolares.Checked = true;
                            this.rbtnPesos.Checked = false;
                        }
                        // Grid column 6 receives the chosen precio in place of row[6] and row[7];
                        // the other 31 values are copied from rows 0 to 5 and 8 to 32 in order.
                        this.dgvDetalleOC.Rows.Add(row[0].ToString(), row[1].ToString(), row[2].ToString(), row[3].ToString(), row[4].ToString(), row[5].ToString(), precio, row[8].ToString(), row[9].ToString(), row[10].ToString(), row[11].ToString(), row[12].ToString(), row[13].ToString(), row[14].ToString(), row[15].ToString(), row[16].ToString(), row[17].ToString(), row[18].ToString(), row[19].ToString(), row[20].ToString(), row[21].ToString(), row[22].ToString(), row[23].ToString(), row[24].ToString(), row[25].ToString(), row[26].ToString(), row[27].ToString(), row[28].ToString(), row[29].ToString(), row[30].ToString(), row[31].ToString(), row[32].ToString());
                        // The subtotal is built from quantity times the chosen price, for example
                        // 4 × 125 = 500. The tax, withholding and discount totals add up the
                        // amounts already computed in SQL, and double.Parse throws into the catch
                        // on any non-numeric value.
                        subTotal += double.Parse(row[4].ToString()) * double.Parse(precio);
                        iva += double.Parse(row[9].ToString());
                        imp2 += double.Parse(row[11].ToString());
                        imp3 += double.Parse(row[13].ToString());
                        retISR += double.Parse(row[15].ToString());
                        retIVA += double.Parse(row[17].ToString());
                        desc1 += double.Parse(row[19].ToString());
                        desc2 += double.Parse(row[21].ToString());
                        desc3 += double.Parse(row[23].ToString());
                        desc4 += double.Parse(row[25].ToString());
                        desc5 += double.Parse(row[27].ToString());
                    }
                    // The custom format groups digits and keeps at least one integer digit, so
                    // 1234.5 shows as "$1,234.50" and 0.5 as "$0.50"; the separators follow the
                    // current culture.
                    this.lblCantST.Text = subTotal.ToString("$###,###,###,##0.00");
                    this.lblCantIVA.Text = iva.ToString("$###,###,###,##0.00");
                    this.lblCantImp2.Text = imp2.ToString("$###,###,###,##0.00");
                    this.lblCantImp3.Text = imp3.ToString("$###,###,###,##0.00");
                    this.lblCantRISR.Text = retISR.ToString("$###,###,###,##0.00");
                    this.lblCantRIVA.Text = retIVA.ToString("$###,###,###,##0.00");
                    this.lblCantDesc.Text = desc1.ToString("$###,###,###,##0.00");
                    this.lblCantDesc2.Text = desc2.ToString("$###,###,###,##0.00");
                    this.lblCantDesc3.Text = desc3.ToString("$###,###,###,##0.00");
                    this.lblCantDesc4.Text = desc4.ToString("$###,###,###,##0.00");
                    this.lblCantDesc5.Text = desc5.ToString("$###,###,###,##0.00");
                    // Widths are set after the rows are loaded so the product columns stay
                    // readable.
                    this.dgvDetalleOC.Columns[1].Width = 150;
                    this.dgvDetalleOC.Columns[2].Width = 230;
                }
                // Recomputes amounts from the grid even when no detail was loaded; it runs before
                // txtImporteMXN is read further down, the same order the authorize handler uses.
                this.actualizarMontoDetalle();
                this.estado = "Edición";
                // Checked while the shared connection is still open; the result enables the
                // authorize button only after the try block finishes.
                activo = this.conceptoActivo(this.idOrdenCompra.ToString(), estatusOC, sqlConnection);
                // Nothing after this uses the shared connection.
                this.objConexionSQL.doCerrarConexionSQL(sqlConnection);
                // Either condition puts the form in read-only "visual" mode when boolVisto is set;
                // if both hold, desactivarVisto runs twice.
                if (this.verOC == 0 && this.boolVisto)
                {
                    this.estado = "visual";
                    this.desactivarVisto();
                }
                if (!this.montoOk && this.boolVisto)
                {
                    this.estado = "visual";
                    this.desactivarVisto();
                }
                // For these two statuses, authorize, reject and quote are offered and resend is
                // hidden. This overrides the earlier choices for POR AUTORIZAR, which had shown
                // resend and hidden reject.
                if (estatusOC == "CREADA" || estatusOC == "POR AUTORIZAR")
                {
                    this.tsbAutorizarOC.Visible = true;
                    this.tsbRechazarordenCompra.Visible = true;
                    this.tsbReenviarOrdenCompra.Visible = false;
                    this.TSBCotizacion.Enabled = true;
                    this.TSBCotizacion.Visible = true;
                }
                else
                {
                    this.TSBCotizacion.Enabled = false;
                    this.TSBCotizacion.Visible = false;
                }
                // When CargarUsuariosAutorizacion fails for the user's department and the amount
                // text, the quote button is hidden; the print button ends up visible in both
                // cases.
                if (!this.CargarUsuariosAutorizacion(this.iddepartamentoUsr, this.txtImporteMXN.Text))
                {
                    this.TSBCotizacion.Visible = false;
                    this.tsbImprimirOrdenCompra.Visible = true;
                }
                else
                {
                    if (estatusOC == "CREADA" || estatusOC == "POR AUTORIZAR")
                        this.TSBCotizacion.Visible = true;
                    this.tsbImprimirOrdenCompra.Visible = true;
                }
                // Leaves search mode: the search filters and panel are hidden and the totals panel
                // is shown.
                this.gbCondicionesBusqueda.Visible = false;
                this.pBusqueda.Visible = false;
                this.pnlTotales.Visible = true;
            }
            catch (Exception ex)
            {
                // Any failure only shows its message; the fields and buttons already set stay as
                // they are, and the order grid can remain disabled.
                MessageBox.Show(ex.Message);
            }
            // Runs even after an exception, so the extra-fields button is disabled whenever
            // sumCampExt is 0.
            if (this.sumCampExt == 0)
                this.btnCamExt.Enabled = false;
            // Stays false when the try block failed before conceptoActivo ran.
            this.tsbAutorizarOC.Enabled = activo;
        }

        /// <summary>
        /// Keeps totals and txtImporteMXN in step with every edited detail cell.
        /// </summary>
        private void dgvDetalle_CellEndEdit(object sender, DataGridViewCellEventArgs e) => this.actualizarMontoDetalle();

        /// <summary>
        /// Recomputes the amount, works out how many signatures it needs, and collects signatures
        /// in a modal dialog; status and date are written only when enough come back.
        /// </summary>
        private void tsmiAutorizar_Click(object sender, EventArgs e)
        {
            this.actualizarMontoDetalle();
            // Both conversions throw FormatException on non-numeric text, and nothing in this
            // handler catches it.
            double importe = Convert.ToDouble(this.txtImporteMXN.Text);
            int idOC = Convert.ToInt32(this.txtIDOrdenCompra.Text);
            if (this.txtEstatus.Text.Equals("CREADA"))
            {
                SqlConnection connection = this.objConexionSQL.doConexionSQLContabilidad(this.empresa);
                string departamento = this.objFunciones.getSelectQueryString("departamento", "SOLICITUD", "solicitud = " + this.txtSolicitud.Text, connection);
                int idDepartamentoCreada = this.objFunciones.getSelectQueryId("idDepartamento", "DEPARTAMENTO_USUARIO", "nombre = '" + departamento + "'", connection);
                this.objConexionSQL.doCerrarConexionSQL(connection);
            }
            // The department is resolved from the database by chaining order id to request id,
            // request to department name, and name to idDepartamento; it does not come from the
            // request number typed in the form.
            SqlConnection conexion = this.objConexionSQL.doConexionSQLContabilidad(this.empresa);
            int idSolicitudOC = this.objFunciones.getSelectQueryId("idSolicitud", "OT_CONCEPTO_MOV", "idDocumento = " + idOC.ToString(), conexion);
            string departamentoSolicitud = this.objFunciones.getSelectQueryString("departamento", "SOLICITUD", "solicitud = " + idSolicitudOC.ToString(), conexion);
            int idDepartamento = this.objFunciones.getSelectQueryId("idDepartamento", "DEPARTAMENTO_USUARIO", "nombre = '" + departamentoSolicitud + "'", conexion);
            this.objConexionSQL.doCerrarConexionSQL(conexion);
            double montoMXN = Convert.ToDouble(this.txtImporteMXN.Text);
            // getCantidadFirmas maps the peso amount to the signature threshold checked after the
            // dialog closes.
            int cantidadFirmas = this.getCantidadFirmas(montoMXN);
            string prioridad = this.txtPrioridad.Text;
            frmRequiereAutorizacion requiereAutorizacion = new frmRequiereAutorizacion(this.empresa, "0", prioridad, montoMXN, idOC);
            this.objConexionSQL.doCerrarConexionSQL(conexion);
            // Set before ShowDialog so the dialog already knows the department when it opens.
            requiereAutorizacion.setIdDepartamento(idDepartamento);
            requiereAutorizacion.ShowDialog();
            // Read only after the modal dialog has closed.
            int firmasAutorizadas = requiereAutorizacion.getCantidadFirmasAutorizadas();
            // With fewer signatures than required, the handler leaves the order unchanged: needing
            // 2 and getting 1 returns here, while getting 2 or more continues.
            if (firmasAutorizadas < cantidadFirmas)
                return;
            // Status first, then the authorization date; after both are saved, the cancel button's
            // Click handler runs just as it would on a user click.
            this.doActualizarEstatusOrdenesCompra(idOC, "POR AUTORIZAR");
            this.agregarFechaAutorizacion(idOC);
            this.tsbCancelarOrdenCompra.PerformClick();
        }
    }
}
