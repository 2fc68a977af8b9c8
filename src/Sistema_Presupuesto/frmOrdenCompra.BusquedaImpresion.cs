/*
 * Fills the requester and quoter pick lists, searches purchase orders using filters from the
 * form's check boxes and combos, and prints or resends the selected order. The search builds one
 * SQL statement from fixed joins, state flags such as autorizadaExt and deptoGlobal, and the
 * optional filters, then loads dgvOrdenCompra row by row. Printing reads the current grid row and
 * txtIDOrdenCompra. A "COMERCIAL" order may go through the CONTPAQi SDK to a PDF; otherwise a
 * Crystal report form opens with data queried here. Methods that query open their own connection
 * through objConexionSQL and pass it to the objFunciones helpers, and the cancel button either
 * resets the form to search mode or closes it, depending on estado and modoInicio.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net.Mail;
using OfficeOpenXml;


namespace Sistema_Presupuesto
{
    public partial class frmOrdenCompra : Form
    {
        /// <summary>
        /// Loads users into cmbSolicitante, and the logged user's BPAR_INT_ACT parameter decides
        /// whether the list is narrowed to users sharing that user's CUN.
        /// </summary>
        private void llenarSolicitantes()
        {
            DataTable listaSolicitantes;
            string criterio = "";
            SqlConnection conexion = objConexionSQL.doConexionSQLContabilidad(empresa);
            // The parameter row is looked up by the logged user's id. A value of 2 limits the
            // list, and any other value lists every row of BUSUARIOS.
            int tipoSolicitante = objFunciones.getSelectQueryInt("BPARAMETROS", "BPAR_INT_ACT", "BPAR_IDENTIFICADOR = " + idUsuario, conexion);

            if (tipoSolicitante == 2)
            {
                // The OR keeps the logged user in the list even if their CUN is NULL, since a NULL
                // comparison matches no row.
                criterio = " WHERE CUN = (SELECT CUN FROM BUSUARIOS WHERE BUSU_IDUSUARIO = " + idUsuario + ") OR " + " BUSU_IDUSUARIO = " + idUsuario + " ";
            }
            else
            {
                criterio = "";
            }

            listaSolicitantes = objFunciones.getSelectQueryBusquedaGrid("BUSUARIOS",
                                                                        "BUSU_IDUSUARIO, BUSU_PRIMER_NOMBRE AS 'SOLICITANTES'", criterio, conexion);

            if (listaSolicitantes != null)
            {
                // A null or empty result leaves the combo's previous data source untouched.
                if (listaSolicitantes.Rows.Count > 0)
                {
                    // These names match the select list: the id is the value, and the first name,
                    // aliased SOLICITANTES, is shown.
                    cmbSolicitante.ValueMember = "BUSU_IDUSUARIO";
                    cmbSolicitante.DisplayMember = "SOLICITANTES";

                    cmbSolicitante.DataSource = listaSolicitantes.DefaultView;

                    // Column 1 of the table is the SOLICITANTES name column, which is passed in to
                    // size the drop-down.
                    tamanoDropComboBox(listaSolicitantes, 1, cmbSolicitante, 30);
                    // No requester starts selected, so the chkSolicitante filter in
                    // BuscarOrdenCompra stays inactive until the user picks one, because that
                    // filter is skipped while SelectedIndex is -1.
                    cmbSolicitante.SelectedIndex = -1;
                }
            }

            objConexionSQL.doCerrarConexionSQL(conexion);
        }

        /// <summary>
        /// Loads users of the Compras and Licitaciones departments into cmbCotizador, with the same
        /// CUN-based narrowing as llenarSolicitantes.
        /// </summary>
        private void llenarCotizadores()
        {
            DataTable listaCotizadores;
            string criterio = "";
            SqlConnection conexion = objConexionSQL.doConexionSQLContabilidad(empresa);
            int tipoCotizador = objFunciones.getSelectQueryInt("BPARAMETROS", "BPAR_INT_ACT", "BPAR_IDENTIFICADOR = " + idUsuario, conexion);

            // The department join is carried in the criterio text, so this string starts with
            // INNER JOIN instead of WHERE.
            criterio = "INNER JOIN BDEPARTAMENTOS ON BDEPARTAMENTOS.DEPA_ID = BUSUARIOS.DEPA_ID ";
            criterio = criterio+" WHERE DEPA_NOMBRE IN ('Compras','Licitaciones') ";

            if (tipoCotizador == 2)
            {
                // The parentheses group the CUN test with the user-id test. Without them, AND
                // would bind first, and the logged user would be listed regardless of department.
                criterio = criterio+" AND (CUN = (SELECT CUN FROM BUSUARIOS WHERE BUSU_IDUSUARIO = " + idUsuario + ") OR " + " BUSU_IDUSUARIO = " + idUsuario + ")";
            }

            // ORDER BY 2 sorts by the second selected column, the first name aliased COTIZADORES.
            criterio = criterio+" ORDER BY 2";

            listaCotizadores = objFunciones.getSelectQueryBusquedaGrid("BUSUARIOS",
                                                                        "BUSU_IDUSUARIO, BUSU_PRIMER_NOMBRE AS 'COTIZADORES'", criterio, conexion);
            if (listaCotizadores != null)
            {
                if (listaCotizadores.Rows.Count > 0)
                {
                    cmbCotizador.ValueMember = "BUSU_IDUSUARIO";
                    cmbCotizador.DisplayMember = "COTIZADORES";
                    cmbCotizador.DataSource = listaCotizadores.DefaultView;
                    tamanoDropComboBox(listaCotizadores, 1, cmbCotizador, 30);
                    // As with requesters, no quoter starts selected, so the chkCotizador filter
                    // needs an explicit choice.
                    cmbCotizador.SelectedIndex = -1;
                }
            }
            objConexionSQL.doCerrarConexionSQL(conexion);
        }

        /// <summary>
        /// Rebuilds dgvOrdenCompra from a single SELECT whose FROM text already holds the WHERE, so
        /// every later filter is appended as an AND clause.
        /// </summary>
        private void BuscarOrdenCompra()
        {
            ClsMetodos clsmetod = new ClsMetodos();
            // This is reset on each search so that a licence cutoff from a previous call is not
            // reused when no expiry date comes back now.
            validarFecha = "";
            if (clsmetod.SELECTFechaVenceLicencia().Trim().Length > 0)
            {
                fechaVenceLicencia = formatoFechaPC(clsmetod.SELECTFechaVenceLicencia().Trim());
                // When there is an expiry date, only orders elaborated on or before that day are
                // listed, with the date written in formatoFecha.
                validarFecha = " AND CONVERT(DATE,OC.FechaElaboroOC) <= '" + fechaVenceLicencia.ToString(formatoFecha) + "' ";
            }

            dgvOrdenCompra.Rows.Clear();

            SqlConnection conexion = objConexionSQL.doConexionSQLContabilidad(empresa);
            // The database's own date format is read here, and only the chkFecha filter below uses
            // it.
            string formatoFechaBD = objFunciones.doObtenerFormatoFecha(conexion);

            DataTable listaOrdenCompra;
            string campos = "PR.IdProyA, OC.IdOrdenCompraProveedor AS 'OrdenCompra', OC.ContactoOC, OC.FechaElaboroOC, PR.BPROY_DESCRIPCION AS 'Departamento'," +
                            " OC.COnceptoBase, OC.COnceptoEstatus, OC.TipoMoneda, OC.ordenCompraValida,OC.ordenCompraValidaPR, OC.compraConsumible";
            // sysFormat is spliced into the name of the database holding PARC, which links each
            // project's client code to the supplier of the order.
            string tabla = "BornesProyecto AS PR INNER JOIN CL" + sysFormat + "..PARC AS C ON PR.CLIENTE_ID = C.CCODCLIENTE" +
                            " INNER JOIN COCOrdenCompra AS OC ON C.CIDCLIENTEPROVEEDOR = OC.IdProveedor " +
                            " LEFT JOIN BposFlujoProcesoAltaProyecto ON PR.IdPROY_ID = BposFlujoProcesoAltaProyecto.BPROY_IDPROYECTO " +            
                            " WHERE OC.SerieOCProveedor = PR.BPROY_COT_ID ";
            
            // With autorizadaExt, projects in ESTADO 4 are also accepted, and their orders may
            // have COnceptoBase 1014 or 1019. Otherwise only ESTADO 1 projects with base 1014
            // appear, and both cases require COnceptoEstatus 1.
            if (autorizadaExt)
            {
                tabla += " AND ((PR.ESTADO = 1 AND OC.COnceptoEstatus = 1" +
                " AND OC.COnceptoBase = 1014) OR (PR.ESTADO = 4 AND OC.COnceptoEstatus = 1" +
                " AND (OC.COnceptoBase = 1014 OR OC.COnceptoBase = 1019) ) )  ";
            }
            else
            {
                tabla += "AND PR.ESTADO = 1" +
                " AND OC.COnceptoEstatus = 1" +
                " AND OC.COnceptoBase = 1014 ";
            }
            
            // ISNULL treats a missing cancelada flag as 0, so orders with no value there are kept.
            tabla += " AND ISNULL(OC.cancelada,0) = 0";
            if (autorizadaExt)
            {
                // The LEFT JOIN can leave the flow state NULL. ISNULL turns it into 0 so those
                // projects are not dropped by the != 13 test.
                tabla += " AND ISNULL(BposFlujoProcesoAltaProyecto.BPOSFLUJOLP_ESTADO,0) != 13";
            }
            tabla += " AND OC.compraInventario = 0 ";
            
            string criterio = "";
            // A specific idOrdenCompra selects that order alone and skips the mostrarOrdenCompra
            // test. Otherwise a NULL mostrarOrdenCompra counts as 1 and the order is listed.
            if (idOrdenCompra != 0)
            {
                criterio = " AND OC.IdOrdenCompraProveedor = " + idOrdenCompra.ToString() + " ";
            }
            else
            {
                criterio = " AND ISNULL(OC.mostrarOrdenCompra, 1) = 1 ";
            }
            
            //Si el usuario logeado tiene departamento global, entonces se buscaran las ordenes de todos los departamentos
            if (deptoGlobal)
            {
                // A global-department user with consultarTodos sees orders of the departments
                // granted in BasumePermisos under COP_ID 46, plus projects of the user's own
                // client. A global user without consultarTodos gets no department restriction at
                // all.
                if (consultarTodos)
                {
                    criterio = criterio + " AND (PR.BPROY_DE_ID IN (SELECT D.DEPA_ID FROM " +
                                "BasumePermisos P INNER JOIN BDEPARTAMENTOS D ON P.DEPA_ID = D.DEPA_ID " +
                                "WHERE BUSU_ID = " + idUsuario +
                                " AND COP_ID = 46) OR PR.Cliente_ID = (SELECT TOP 1 Cliente_ID FROM BUSUARIOS WHERE BUSU_IDUSUARIO = " + idUsuario + "))";
                }
            }
            else
            {
                // A non-global user sees only projects of their own department, iddepartamentoUsr.
                criterio = criterio + " AND PR.BPROY_DE_ID = " + iddepartamentoUsr;
            }

            if (chkCotizacion.Checked && txtCotizacionB.Text != "")
            {
                // Single quotes are doubled so typed text stays inside the LIKE literal. The % on
                // both sides matches the text anywhere in the quotation number.
                criterio = criterio + " AND PR.BPROY_NO_COTIZACION like '%" + txtCotizacionB.Text.Replace("'", "''") + "%'";
            }

            if (chkFecha.Checked)
            {
                // Only the date part of FechaElaboroOC is compared, so any time of day on the
                // chosen date matches.
                criterio = criterio + " AND convert(date, OC.FechaElaboroOC) = '" + dtpFechaB.Value.ToString(formatoFechaBD) + "'";
            }

            // Each optional filter applies only when its check box is on and its combo has a
            // selection; a checked box with nothing picked adds nothing.
            if (chkProveedor.Checked && cmbProveedores.SelectedIndex != -1)
            {
                criterio = criterio + " AND C.CCODCLIENTE = '" + cmbProveedores.SelectedValue.ToString().Replace("'", "''") + "'";
            }

            if (chkDepartamento.Checked && cmbDepartamentos.SelectedIndex != -1)
            {
                criterio = criterio + " AND PR.BPROY_DE_ID = " + cmbDepartamentos.SelectedValue.ToString();
            }

            if (chkEstadoOrdenCompra.Checked && cbEstadoCompra.SelectedIndex != -1)
            {
                // The status filter compares against the combo's display text, not its
                // SelectedValue.
                criterio = criterio + " AND PR.BPROY_ESTATUS = '" + cbEstadoCompra.Text.Replace("'", "''") + "'";
            }

            if (chkSolicitante.Checked && cmbSolicitante.SelectedIndex != -1)
            {
                criterio = criterio + " AND PR.PERSONA_ID = " + cmbSolicitante.SelectedValue.ToString() + " ";
            }

            if (chkCotizador.Checked && cmbCotizador.SelectedIndex != -1)
            {
                criterio = criterio + " AND PR.BPROY_PERSONA_CT = " + cmbCotizador.SelectedValue.ToString() + " ";
            }

            // The licence cutoff goes last, just before the sort, so it applies to every search
            // whatever other filters are set.
            criterio = criterio + validarFecha + " ORDER BY OC.IdOrdenCompraProveedor";

            // Only a null result shows the "no records" message. A table with no rows leaves the
            // grid empty without a message.
            listaOrdenCompra = objFunciones.getSelectQueryBusquedaGrid("SELECT " + campos + " FROM " + tabla + criterio, conexion);
            if (listaOrdenCompra != null)
            {
                foreach (DataRow renglon in listaOrdenCompra.Rows)
                {
                    // Contact name and supplier name are fetched with two extra queries per
                    // returned row, keyed by the order id in query column 1.
                    string contacto = objFunciones.getSelectQueryString("PARC, COCOrdenCompra", "PARC.CNOMBREC",
                        "PARC.CIDCLIENTEPROVEEDOR = COCOrdenCompra.IdProveedor AND COCOrdenCompra.IdOrdenCompraProveedor = " + renglon[1].ToString(), conexion);
                    string proveedorOC = objFunciones.getSelectQueryString("COCOrdenCompra", "CRAZONSOCIAL", "IdOrdenCompraProveedor = " + renglon[1].ToString(), conexion);
                    string strFecha = renglon[3].ToString();
                    // Convert.ToDateTime parses with the current culture, the same culture
                    // ToString used to render the value, so the date survives the round trip.
                    DateTime fechaOrdenCompra = Convert.ToDateTime(strFecha);
                    // The looked-up contact takes grid column 4 and the supplier name takes column
                    // 6. As a result, query columns from 4 onward land one or two grid columns
                    // further right, and grid column 8 gets an empty string.
                    dgvOrdenCompra.Rows.Add(new Object[] { renglon[0].ToString(), int.Parse(renglon[1].ToString()), renglon[2].ToString(),
                        fechaOrdenCompra, contacto, renglon[4].ToString(), proveedorOC,
                        renglon[5].ToString(), "", renglon[6].ToString(), renglon[7].ToString(), renglon[8].ToString(), renglon[9].ToString(), renglon[10].ToString(), renglon[11].ToString(), renglon[12].ToString()});
                }
            }
            else
            {
                MessageBox.Show("No se encontraron registros.", "Atención!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            objConexionSQL.doCerrarConexionSQL(conexion);
        }

        /// <summary>
        /// Builds the commercial-format PDF of the selected order through the CONTPAQi SDK and
        /// returns its path, or an empty string whenever no PDF is available. When envio is false,
        /// the PDF is also shown.
        /// </summary>
        private string crearPDFComercial(Boolean envio=false)
        {
            bool enviado = false;
            // claveDoc collects the non-digit characters of the series and cveDoc collects the
            // digits; together they name the PDF file.
            string tituloDoc = "", claveDoc = "", cveDoc = "", serieDoc = "";
            SqlConnection conexionSQLCONTPAQ = objConexionSQL.doConexionSQLContabilidad(empresa);
            // The concept check uses the value in grid column 0 of the current row together with
            // CLCON_CT_ID.
            if (conceptoActivo(dgvOrdenCompra[0, dgvOrdenCompra.CurrentCell.RowIndex].Value.ToString(), CLCON_CT_ID, conexionSQLCONTPAQ))
            {
                //Se obtiene el nombre del concepto
                tituloDoc = objFunciones.getSelectQueryString("COCOrdenCompra", "COCOrdenCompra.CONOMBRE", "COCOrdenCompra.IdOrdenCompraProveedor = " + txtIDOrdenCompra.Text, conexionSQLCONTPAQ);
        
                //Se obtiene la serie del documento
                serieDoc = dgvOrdenCompra[10, dgvOrdenCompra.CurrentCell.RowIndex].Value.ToString();

                // A blank series cannot name a PDF, so the user is told and an empty path is
                // returned.
                if (!serieDoc.Trim().Equals(""))
                {
                    //Se separan las letras de los numeros
                    foreach (char c in serieDoc)
                    {
                        // short.Parse succeeds only for a digit character, so the exception sends
                        // every other character to claveDoc. For example, series "OC123" gives
                        // claveDoc "OC" and cveDoc "123", while "A1B2" gives "AB" and "12".
                        try
                        {
                            short.Parse(c.ToString());
                            cveDoc = cveDoc + c.ToString();
                        }
                        catch
                        {
                            claveDoc = claveDoc + c.ToString();
                        }
                    }

                    //Se crea el documento PDF con SDKContpaq
                    
                    rutaEmpresa = objFuncionesConexionSQL.getEmpresa();
                    // The SDK's working directory is set before the company held in rutaEmpresa is
                    // opened, and that company folder is also the base of the PDF path below.
                    objSDK.setCurrentDirectory();    
                    objSDK.setAbreEmpresa(rutaEmpresa);
                    enviado = objFunciones.generarDocumentoPDF(tituloDoc,claveDoc,cveDoc,conexionSQLCONTPAQ);
                    // The company is closed and the SDK terminated right after generation, whether
                    // or not it succeeded.
                    SDKC.fCierraEmpresa();
                    SDKC.fTerminaSDK();
                    objConexionSQL.doCerrarConexionSQL(conexionSQLCONTPAQ);

                    if (enviado)
                    {
                        //Despues de crear el PDF se busca su ruta para mostrarlo
                        rutaEmpresa = rutaEmpresa + "/TRABAJO/Impresion/" + claveDoc + cveDoc + ".pdf";

                        // The file name puts all letters before all digits. So "OC123" is looked
                        // up as "OC123.pdf" under /TRABAJO/Impresion/, but "A1B2" is looked up as
                        // "AB12.pdf".
                        if (File.Exists(rutaEmpresa))
                        {
                            // With envio true, the viewer is skipped and the caller gets only the
                            // path.
                            if (!envio)
                            {
                                FrmVerPDF frmDocPDF = new FrmVerPDF();
                                frmDocPDF.rutaDocPDF = rutaEmpresa;

                                // The viewer opens modally, so this method returns only after the
                                // viewer is closed.
                                frmDocPDF.ShowDialog();
                            }

                        }
                        else
                        {
                            // A generated document whose file is not at the expected path counts
                            // as no PDF, and the caller gets an empty path.
                            rutaEmpresa = "";
                            MessageBox.Show("Verifique que la ruta del PDF exista en el servidor.", "Atención!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        rutaEmpresa = "";
                    }
                }
                else
                {
                    rutaEmpresa = "";
                    MessageBox.Show("La orden de compra no tiene una serie asociada, por lo tanto no se puede generar su PDF.", "Atención!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                rutaEmpresa = "";
            }

            // rutaEmpresa is a form field, so the returned path also stays there until the next
            // call changes it.
            return rutaEmpresa;
        }

        /// <summary>
        /// Acts as cancel while editing and as close while only viewing.
        /// </summary>
        private void tsbCancelarOrdenCompra_Click(object sender, EventArgs e)
        {
            if (estado != STAT_VISUALIZAR)
            {
                if (modoInicio == "Todos Nuevos")
                {
                    idOrdenCompra = 0;
                    idProyA = 0;
                    tsbRevisarPresupuesto.Visible = false;
                    tsbAutorizarOC.Visible = false;
                    tsbCompCot.Visible = false;
                    tsbRechazarordenCompra.Visible = false;
                    tsbReenviarOrdenCompra.Visible = false;
                    tsbImprimirOrdenCompra.Visible = false;
                    TSBCotizacion.Visible = false;
                    btnAutorizaciones.Enabled = false;
                    btnCamExt.Enabled = false;
                    tsbCompCot.Enabled = false;
                    chkVisto.Visible = true;
                    chkVisto.Enabled = false;
                    chkVisto.Checked = false;
                    chkRecCon.Checked = false;
                    chkRecCon.Visible = false;
                    txtObservaciones.Text = "";
                    txtRef.Text = "";
                    btnCamExt.Enabled = false;
                    txtImporteDLLS.Text = "";
                    txtImporteMXN.Text = "";
                    txtTC.Text = "";
                    rbtnDolares.Checked = false;
                    rbtnDolares.Enabled = false;
                    rbtnPesos.Checked = false;
                    rbtnPesos.Enabled = false;
                    dgvOrdenCompra.Rows.Clear();
                    dgvDetalleOC.Rows.Clear();
                    inicializarEstadoConsulta();
                    dgvOrdenCompra.Enabled = true;
                    lblCantST.Text = "";
                    lblCantIVA.Text = "";
                    lblCantImp2.Text = "";
                    lblCantImp3.Text = "";
                    lblCantRISR.Text = "";
                    lblCantRIVA.Text = "";
                    lblCantDesc.Text = "";
                    lblCantDesc2.Text = "";
                    lblCantDesc3.Text = "";
                    lblCantDesc4.Text = "";
                    lblCantDesc5.Text = "";
                    gbCondicionesBusqueda.Visible = true;
                    pBusqueda.Visible = true;
                    pnlTotales.Visible = false;
                    lblCodProy.Text = "";
                    lblNombreP.Text = "";
                    lblEstCorText.Text = "";
                    txtDocSolicitud.Text = "";
                    txtDocCoti.Text = "";
                    btnVerPDFSoli.Enabled = false;
                    btnVerPDFCoti.Enabled = false;
                    // The form is back in view state, so a second click closes it.
                    estado = STAT_VISUALIZAR;
                }
                else if (modoInicio == "Solo Uno")
                {
                    // In "Solo Uno" mode cancelling closes the form. Any other modoInicio value
                    // leaves everything as it is.
                    this.Close();
                }
            }
            else
            {
                this.Close();
            }
        }      

        /// <summary>
        /// Chooses between the commercial PDF and the Crystal report for the selected order, and
        /// answering Cancel to the question stops both.
        /// </summary>
        private void tsbImprimirOrdenCompra_Click(object sender, EventArgs e)
        {
            bool generarPDF = false, cancelar = false;
            string rutaPDF = "";

            //Se verifica que la OC sea formato comercial para extraer los datos
            if (dgvOrdenCompra[7, dgvOrdenCompra.CurrentCell.RowIndex].Value.ToString().Trim().Equals(CLCON_CT_ID))
            {
                // Only orders whose grid column 7 reads CLCON_CT_ID get this question. Yes takes
                // the PDF path, No falls through to the Crystal report, and Cancel does nothing.
                DialogResult msj = MessageBox.Show("¿Deseas buscar la plantilla para imprimir orden de compra comercial?", "Atención!", MessageBoxButtons.YesNoCancel);

                if (msj == DialogResult.Yes)
                {
                    generarPDF = true;
                }
                else if (msj == DialogResult.Cancel)
                {
                    cancelar = true;
                }
            }

            if (!cancelar)
            {
                if (generarPDF)
                {
                    if (existeCONTPAQi)
                    {
                        // The returned path is not needed here because crearPDFComercial shows the
                        // PDF itself when envio is false.
                        crearPDFComercial();
                    }
                    else
                    {
                        MessageBox.Show("No tiene instalado el software CONTPAQi, por lo tanto no puede imprimir una orden de compra formato comercial.", "Atención!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    // crystalInstalado gates the report; without it, only a message is shown.
                    if (crystalInstalado())
                    {
                        string firmaElaboro, firmaAutorizo, camposReport, tablaReport, campoRelacion;
                        DataTable reporte = new DataTable();
                        SqlConnection conexSQLCotProv;
                        string rpt = "CrystalReportOrdenCompra.rpt";
                        conexSQLCotProv = objConexionSQL.doConexionSQLContabilidad(empresa);

                        // Convert.ToInt32 throws FormatException if txtIDOrdenCompra does not hold
                        // a whole number. A non-zero result switches to the material
                        // customer-order layout, and zero keeps CrystalReportOrdenCompra.rpt.
                        float idOCor = objFunciones.getSelectQueryFloat("BposOrdenCompraProveedor P, BposRelacionCotizacionProveedorOrdenCompra R", "P.IdOrdenCompraProveedor",
                                                                            "P.BPROVEEDOR_ID = " + Convert.ToInt32(txtIDOrdenCompra.Text), conexSQLCotProv);

                        if (idOCor != 0)
                        {
                            rpt = "CrystalReportOrdenCompraMaterialPedidoCliente.rpt";
                            // Columns this layout has no source for are filled with constants such
                            // as 0 or ' ', so the result still carries those column names.
                            camposReport = "P.BPROVEEDOR_ID AS 'ID OC COMERCIAL', P.IdOrdenCompraProveedor AS 'ID OC CONTPAQi', P.BPROVEEDOR_CANTIDAD_VAL AS 'VALIDO?'," +
                                            "0 AS 'VALIDO BUENO', PR.MATERIAL AS 'MATERIAL', PR.ID_TORRE AS 'ID_TORRE', R.RELCOT_CANTIDAD AS 'CANTIDAD', PR.DESCRIPCION AS 'DESCRIPCION'," +
                                            "0 AS 'NUMERO CUENTA', R.RELCOT_PRECIO AS 'IMPORTE', R.RELCOT_FECHA_ENTREGA AS 'FECHA DESEADA', R.RELCOT_CANTIDAD AS 'CANTIDAD_OC', (R.RELCOT_PRECIO*R.RELCOT_CANTIDAD) AS 'IMPORTE_OC', PR.UMEDIDA AS 'UNIDAD MEDIDA', R.RELCOT_ITEM AS 'ITEM'," +
                                            "PR.BPROD_MATERIAL_ID AS 'MATERIAL ID', 0 AS 'TALLA', 0 AS 'COLOR', PR.UMEDIDA AS 'UNIDAD MEDIDA_OC', R.BPROD_ID AS 'PRODUCTO EXTRAORDINARIO', ' ' AS 'DESC TALLA COLOR', 0 AS 'FACTOR', 0  AS 'RELCOT_ID', " +
                                            "0 AS 'PARTIDA', 0 AS 'PARTIDAID', R.RELCOT_NOCOTIZO AS 'NO COTIZO', R.BPRODUCTO_MARCA_ID AS 'CATALOGO MATERIAL MARCA ID', 0 AS 'CATALOGO MATERIAL COLOR ID', a.ALM_CLAVE AS 'ALMACEN CLAVE', a.ALM_NOMBRE AS 'ALMACEN NOMBRE'  ";
                            // The UNION ALL gives catalog-linked relation rows their
                            // BPRODUCTO_MARCA_ID and gives rows with BPROD_ID 0 a constant 0, so
                            // both kinds share one column list.
                            tablaReport = "BposOrdenCompraProveedor P LEFT OUTER JOIN " +
                                            "(SELECT R.*,C.BPRODUCTO_MARCA_ID FROM BposRelacionCotizacionProveedorOrdenCompra R INNER JOIN BposCatalogoMateriales C ON R.BPROD_ID = C.BPROD_ID " +
                                            "UNION ALL " +
                                            "SELECT *,0 BPRODUCTO_MARCA_ID FROM BposRelacionCotizacionProveedorOrdenCompra " +
                                            "WHERE BPROD_ID = 0) R ON P.BPROVEEDOR_ID = R.BPROVEEDOR_ID " +
                                            "INNER JOIN BposProyectoRepartoCotizacion AS PR ON R.BPROD_ID = PR.BPROD_ID AND R.BPROD_ID != 0 " +
                                            "LEFT OUTER JOIN admAlmacenes AS a ON R.IdAlmacen = a.ALM_ID ";
                            campoRelacion = "P.BPROVEEDOR_ID = " + Convert.ToInt32(txtIDOrdenCompra.Text);
                        }
                        else
                        {
                            // In this layout, MATERIAL and ID_TORRE both come from the product
                            // code, and the size, colour and warehouse columns are empty
                            // constants.
                            camposReport = "COCOrdenCompra.IdOrdenCompraProveedor AS 'ID OC COMERCIAL', 0 AS 'ID OC CONTPAQi', COCOrdenCompra.ContactoOC AS 'VALIDO?'," +
                                            "ADMPRODUCTOS.CCODIGOPRODUCTO AS 'MATERIAL', ADMPRODUCTOS.CCODIGOPRODUCTO AS 'ID_TORRE', R.RELCOT_CANTIDAD AS 'CANTIDAD', R.RELCOT_DESCRIPCION AS 'DESCRIPCION'," +
                                            "0 AS 'NUMERO CUENTA', R.RELCOT_PRECIO AS 'IMPORTE', R.RELCOT_FECHA_ENTREGA AS 'FECHA DESEADA', R.RELCOT_CANTIDAD AS 'CANTIDAD_OC', (R.RELCOT_CANTIDAD * R.RELCOT_PRECIO) AS 'IMPORTE_OC', ADMPRODUCTOS.CUNIDADBASE AS 'UNIDAD MEDIDA', R.RELCOT_ITEM AS 'ITEM'," +
                                            "R.CIDPRODUCTO AS 'MATERIAL ID','' AS 'TALLA', '' AS 'COLOR', ADMPRODUCTOS.CUNIDADBASE AS 'UNIDAD MEDIDA_OC', R.BPROD_ID AS 'PRODUCTO EXTRAORDINARIO', datalength(cord_descripcionmaterial) AS 'DESC TALLA COLOR', R.RELCOT_FACTOR AS 'FACTOR', R.RELCOT_ID AS 'RELCOT_ID', " +
                                            "R.RELCOT_PARTIDA AS 'PARTIDA', R.RELCOT_PARTIDA_ID AS 'PARTIDAID', R.RELCOT_NOCOTIZO AS 'NO COTIZO', '0' AS 'CATALOGO MATERIAL MARCA ID', '0' AS 'CATALOGO MATERIAL COLOR ID', '' AS 'ALMACEN CLAVE', '' AS 'ALMACEN NOMBRE' ";
                            tablaReport = "BposOrdenCompraProveedor INNER JOIN BposRelacionCotizacionProveedorOrdenCompra R ON " +
                                            "BposOrdenCompraProveedor.BPROVEEDOR_ID = R.BPROVEEDOR_ID " +
                                            "INNER JOIN ADMPRODUCTOS ON R.CIDPRODUCTO = ADMPRODUCTOS.CIDPRODUCTO " +
                                            "INNER JOIN COCOrdenCompra ON R.BPROVEEDOR_ID = COCOrdenCompra.BPROVEEDOR_ID ";
                            campoRelacion = "BposOrdenCompraProveedor.BPROVEEDOR_ID = " + Convert.ToInt32(txtIDOrdenCompra.Text);
                        }

                        // Both branches feed the same helper; only the table text, the column list
                        // and the BPROVEEDOR_ID condition differ.
                        reporte = objFunciones.getSelectQueryBusquedaGrid(tablaReport, camposReport, campoRelacion, conexSQLCotProv);

                        frmReporte frmReporte;                        
                        // The empty condition reads FNRUTAARCHIVO from TORGANIZACIONES without any
                        // filter.
                        rutaPDF = objFunciones.getSelectQueryString("TORGANIZACIONES", "FNRUTAARCHIVO", "", conexSQLCotProv);

                        // Signatures are read by order id through getSelectQueryStringFirma,
                        // separately from the report rows.
                        firmaElaboro = objFunciones.getSelectQueryStringFirma("COCOrdenCompra", "FirmaElaboro", "IdOrdenCompraProveedor = " + Convert.ToInt32(txtIDOrdenCompra.Text), conexSQLCotProv);
                        firmaAutorizo = objFunciones.getSelectQueryStringFirma("COCOrdenCompra", "FirmaAutorizo", "IdOrdenCompraProveedor = " + Convert.ToInt32(txtIDOrdenCompra.Text), conexSQLCotProv);

                        // The connection is closed before the modal report opens, so it is not
                        // held while the report is on screen.
                        objConexionSQL.doCerrarConexionSQL(conexSQLCotProv);

                        // The report form receives the rows, signatures, layout name, empresa,
                        // order id text, camposExtras and user id, and all querying is finished by
                        // this point.
                        frmReporte = new frmReporte(rutaPDF, reporte, firmaElaboro, firmaAutorizo, rpt, empresa,
                            txtIDOrdenCompra.Text, camposExtras, idUsuario.ToString());

                        frmReporte.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show("No tiene instalado Crystal Reports, por lo tanto no puede imprimir una orden de compra.", "Atención!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// Resending needs Crystal Reports. The order id is passed to doEnviarOrdenCompraPorCorreo
        /// with the fixed argument 2.
        /// </summary>
        private void tsbReenviarOrdenCompra_Click(object sender, EventArgs e)
        {
            if (crystalInstalado())
            {
                doEnviarOrdenCompraPorCorreo(Convert.ToInt32(txtIDOrdenCompra.Text), 2);
            }
            else
            {
                MessageBox.Show("No tiene instalado Crystal Reports, por lo tanto no puede reenviar una orden de compra.", "Atención!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Compared with grid column 7 when printing, and passed to conceptoActivo when building
        /// the commercial PDF.
        /// </summary>
        private const string CLCON_CT_ID = "COMERCIAL";
        private const string STAT_VISUALIZAR = "visual";
    }
}
