/*
 * Loads the quotation selected in dgvCotizaciones into the capture form and switches the form into
 * edit mode. SELECT_MovimientosCotizacion reads the current grid row by fixed cell index and
 * queries the accounting database through objFunciones. It opens one connection, closes it, and
 * opens it again only when detail rows exist. It fills text boxes, combos, the dgvDetalle grid and
 * the total labels. The result depends on form fields set elsewhere (ruta, presActTemp, captCot,
 * boolVisto, envCot, deConsulta, editable), and it writes fields such as modo, idCotizacion,
 * idProy, almacenPred and camposExtras for later handlers.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace Sistema_Presupuesto
{
    public partial class frmCapturaCotizacion : Form
    {
        ///////////////***********VARIABLE DE ASIGNACION DE ALMACEN DEL PROYECTO*********************///////////////
        
        //******************DESHABILITAR CONTROLES DE PRESUPUESTO SEGUN CONFIGURACIÓN*********************//
        private void SELECT_MovimientosCotizacion()
        {
            // With an empty quotation grid nothing at all changes, including the read-only rules
            // after the catch, because the whole body sits inside this check.
            if (dgvCotizaciones.Rows.Count > 0)
            {
                // Any exception below, such as a failed int.Parse, double.Parse or ParseExact, or
                // a null cell value, only shows its message and ends the load at that point.
                // Controls already enabled stay enabled, and the remaining grid rows and total
                // labels are left as they are.
                try
                {
                    ///habilitando botones del cotizacion
                    tsbRevPres.Enabled = true;
                    // These toolbar actions are switched on first and may be switched off again
                    // further down by the checks on envCot, deConsulta and editable.
                    tsbReEnvioCorreo.Enabled = true;
                    tsbModificarCotizacionC.Enabled = true;
                    tsbImprimirCotizacionC.Enabled = true;
                    ///////
                    TSCBConceptosOC.Visible = true;
                    ///////
                    codProv = dgvCotizaciones.CurrentRow.Cells[8].Value.ToString();
                    // Cell 13 holds the stored name of the request document, and cell 14 holds the
                    // stored name of the quotation document.
                    ArchDirectSolTemp = dgvCotizaciones.CurrentRow.Cells[13].Value.ToString();
                    // GetFileName keeps only the last path segment. When cell 13 is empty the
                    // combined text ends in a backslash and the result is "", which disables the
                    // viewer button below.
                    txtDocSolicitud.Text = Path.GetFileName(rutaDocSol + "\\" + ArchDirectSolTemp);
                    if (txtDocSolicitud.Text.Trim().Equals(""))
                    {
                        btnVerPDFSoli.Enabled = false;
                    }
                    else
                    {
                        btnVerPDFSoli.Enabled = true;
                    }
                    ArchDirectCotTemp = dgvCotizaciones.CurrentRow.Cells[14].Value.ToString();
                    // Works the same way as the request document: an empty cell 14 leaves
                    // txtDocCot blank and turns btnVerPDFCoti off.
                    txtDocCot.Text = Path.GetFileName(rutaDocCot + "\\" + ArchDirectCotTemp);
                    btnBuscarDoc.Enabled = true;
                    if (txtDocCot.Text.Trim().Equals(""))
                    {
                        btnVerPDFCoti.Enabled = false;
                    }
                    else
                    {
                        btnVerPDFCoti.Enabled = true;
                    }
                    txtImporte.Enabled = true;
                    txtObservaciones.Enabled = true;
                    txtRef.Enabled = true;
                    btnCamExt.Enabled = true;

                    //variables
                    string cam, condOC, cond;
                    DataTable ofert;
                    string cons = "";
                    //hace el modo edicion en los controles
                    modo = "edicion";
                    // The importe box is reset to 0.00 here so that a quotation opened through the
                    // prevRequicisiones route, which skips the amount load below, does not show
                    // the previous quotation's amount.
                    dtpFechaEntrega.Enabled = true;
                    txtImporte.Text = "0.00";
                    // Places the form-level cellDateTimePicker inside the detail grid's control
                    // collection.
                    dgvDetalle.Controls.Add(cellDateTimePicker);
                    //comandos
                    LlenarAlmacenes();
                    // Starts with the day's exchange rate. This text is replaced further down when
                    // the quotation is stored in dollars.
                    txtTC.Text = getTipoCambioDia().ToString("N" + decimalesTC);

                    string enCotTemp;
                    try
                    {
                        // Reading cell 11 is guarded on its own, so a null status becomes ""
                        // instead of aborting the whole load.
                        enCotTemp = dgvCotizaciones.CurrentRow.Cells[11].Value.ToString();
                    }
                    catch (Exception)
                    {                                
                        enCotTemp = "";
                    }
                    txtEstatus.Text = enCotTemp;

                    // A status of exactly "Petición" hides the order generation button. The same
                    // status later switches each detail row's price to a looked-up value.
                    if (enCotTemp == "Petición")
                    {
                        tsbGenerarOCCotizacionC.Visible = false;
                    }
                    else
                    {
                        tsbGenerarOCCotizacionC.Visible = true;
                    }


                    ///////////********VALIDAR ACCION EN PRESUPUESTOS DE PROYECTOS********////////////////
                    SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    
                    // Counts purchase orders already made from this quotation. Re-assignment stays
                    // available only when that count is 0.
                    ocCreada = objFunciones.getSelectQueryInt("OrdenesCompra", "COUNT(IDOrdenCompra)", "IDCotizacion = " + dgvCotizaciones.CurrentRow.Cells[0].Value.ToString(), conexion);
                    if (ocCreada == 0)
                    {
                        tsbReaCot.Enabled = true;
                    }
                    else
                    {
                        tsbReaCot.Enabled = false;
                    }

                    // Reads the project-budget switch from PARAM_CONTAB with no filter. Only the
                    // value 1 turns on the project branches below and the project warehouse
                    // lookup.
                    actManejoPresProy = objFunciones.getSelectQueryInt("PARAM_CONTAB", "MANEJO_PRES_PROY", "", conexion);
                    
                    // A non-empty cell 16 marks a quotation tied to a project, and cell 15 must
                    // then hold an integer id or int.Parse throws.
                    if (!(dgvCotizaciones.CurrentRow.Cells[16].Value.ToString().Equals("")))
                    {
                        idProy = int.Parse(dgvCotizaciones.CurrentRow.Cells[15].Value.ToString());
                        lblProy.Text = dgvCotizaciones.CurrentRow.Cells[16].Value.ToString();
                        lblNombreP.Text = dgvCotizaciones.CurrentRow.Cells[18].Value.ToString();
                        //validar que exitan movimientos de productos en proyectos
                        //validar que sea una cotizacion de un proyecto
                        if (idProy > 0 && actManejoPresProy == 1)
                        {                            
                            // Counts the project's budget rows that are not flagged as extra
                            // products (productoExtra_P 0 or null). A count above 0 means the
                            // project has its own budget to follow.
                            proyTieneMov = objFunciones.getSelectQueryInt("PresupuestoP WITH(NOLOCK)", "COUNT(idProy_P)", "idProy_P = " + idProy.ToString() + " and (productoExtra_P = 0 or productoExtra_P is null) ", conexion);
                            if (proyTieneMov > 0)
                            {
                                //verificar que tipo de presupuesto del proyecto se usó
                                tipoProy = objFunciones.getSelectQueryInt("Proyectos WITH(NOLOCK)", "tipo", "id = " + idProy.ToString(), conexion);
                                //si es un presupuesto directo
                                if (tipoProy == 1)
                                {
                                    // tipo 1 loads the project's default product data through
                                    // cargarProductoPredProy, which uses the same open connection.
                                    cargarProductoPredProy(conexion);
                                }//si es un presupuesto por clasificacion
                                else if (tipoProy == 2) 
                                {
                                    // tipo 2 finds the classification through the request number
                                    // in cell 1. The view name in nomClas is only fetched when
                                    // that id is above 0.
                                    idClasSelec = objFunciones.getSelectQueryInt("Req_Servicio_PC", "idClasificacion", "volumOferta_C = " + dgvCotizaciones.CurrentRow.Cells[1].Value.ToString(), conexion);
                                    if (idClasSelec > 0)
                                    {
                                        nomClas = objFunciones.getSelectQueryString("wsClasificacionProy", "vista", "id_proyecto = " + idClasSelec.ToString(), conexion);
                                    }
                                }
                                // Once a project budget is in use, presAct is forced to 0 and the
                                // budget review button is shown. Every other case copies
                                // presActTemp and shows the button only when it is 1.
                                presAct = 0;
                                tsbRevPres.Visible = true;
                            }
                            else
                            {
                                presAct = presActTemp;
                                if (presAct == 1)
                                {
                                    tsbRevPres.Visible = true;
                                }
                            }
                        }
                        else
                        {
                            presAct = presActTemp;
                            if (presAct == 1)
                            {
                                tsbRevPres.Visible = true;
                            }                            
                        }
                    }
                    else
                    {
                        presAct = presActTemp;
                        if (presAct == 1)
                        {
                            tsbRevPres.Visible = true;
                        }
                    }

                    almacenPred = "";
                    // proyTieneMov is a field that is assigned only in the project branch above,
                    // so this test reads whatever value it last held.
                    if (actManejoPresProy == 1 && proyTieneMov > 0)
                    {
                        // When there is no project budget, the warehouse comes from the
                        // quotation's first detail lookup. If that is blank it falls back to the
                        // general text parameter in PARAM_GRAL.
                        almacenPred = objFunciones.getSelectQueryString("ofertas_partida", "id_Almacen", "idProy =  " + idProy.ToString(), conexion);
                    }
                    else
                    {
                        almacenPred = objFunciones.getSelectQueryString("COTIZACION_C_DET", "ID_ALMACEN", "ID_COT_C = " + dgvCotizaciones.CurrentRow.Cells[0].Value.ToString(), conexion);
                        if (almacenPred.Trim().Equals(""))
                        {
                            almacenPred = objFunciones.getSelectQueryString("PARAM_GRAL", "TEXTO_DE_PARAMETRO", "", conexion);
                        }
                    }

                    // almacenPred also fills blank warehouse cells of the detail rows after they
                    // are loaded.
                    cbAlmacen1.SelectedValue = almacenPred;

                    if (!dgvCotizaciones.CurrentRow.Cells[17].Value.ToString().Equals(""))
                    {
                        // Cell 17 is copied only when non-empty, so an empty value leaves the
                        // label's earlier text in place.
                        lblMenEstCorr.Text = dgvCotizaciones.CurrentRow.Cells[17].Value.ToString();
                    }

                        ///////************************CARGA DE DATOS DE LAS COTIZACIONES**********************/////

                        if (!(ruta == "prevRequicisiones"))
                        {
                            // cons first holds the amount from cell 10. It is then reused for the
                            // quotation id from cell 0, which every later query uses as ID_COT_C.
                            cons = dgvCotizaciones.CurrentRow.Cells[10].Value.ToString();
                        txtImporte.Text = cons;
                        rbtnDolares.Enabled = true;
                            rbtnPesos.Enabled = true;
                            dtpFechaEntrega.Enabled = true;
                            // Locking the quotation list keeps the selected quotation from
                            // changing while its detail is loaded and edited.
                            dgvCotizaciones.Enabled = false;
                            btnAgregar.Enabled = true;
                            btnEditar.Enabled = true;
                            btnHistPrecios.Enabled = true;
                            btnBorrarRen.Enabled = true;
                            cons = dgvCotizaciones.CurrentRow.Cells[0].Value.ToString();
                            idCotizacion = int.Parse(cons);
                            txtIdCotizacion.Text = cons.ToString();

                            leerMarVis();
                            
                            string codSol = dgvCotizaciones.CurrentRow.Cells[1].Value.ToString();
                            string prov = dgvCotizaciones.CurrentRow.Cells[5].Value.ToString();
                            string obs = dgvCotizaciones.CurrentRow.Cells[7].Value.ToString();
                            idDepartDoc = objFunciones.getSelectQueryString("COTIZACION_C", "ID_DEPARTAMENTO", "ID_COT_C = " + cons, conexion);

                            int contSol = 0;
                            //proceso para sacar numero de cotizaciones
                            contSol = objFunciones.getSelectQueryInt("ORDENCOMPRA_Cliente", "count(*)", "NUMERO = " + codSol, conexion);
                            // More than one ORDENCOMPRA_Cliente row with this request NUMERO shows
                            // the compare button. For example, a count of 2 shows it, while 1 or 0
                            // hides it.
                            if (contSol > 1)
                            {
                                tsbCompCot.Visible = true;
                            }
                            else
                            {
                                tsbCompCot.Visible = false;
                            }
                            // Convert.ToDateTime parses the cell text with the current culture.
                            DateTime fechaCon = System.Convert.ToDateTime(dgvCotizaciones.CurrentRow.Cells[3].Value.ToString());
                            
                            idSol = codSol;
                            txtCotizacion.Text = codSol;
                            txtProveedor.Text = prov;
                            txtObservaciones.Text = obs;
                            dtpConsulta.Value = fechaCon;
                            // The dates are formatted to text in SQL with formFecPC, the same
                            // pattern ParseExact uses below, so both sides must keep using
                            // formFecPC for the round trip to parse.
                            DataTable proveYC = objFunciones.getSelectQueryBusquedaGrid("COTIZACION_C", "REFERENCIA, CAMPO_EXT_1, CAMPO_EXT_2, CAMPO_EXT_3, CAMPO_EXT_4, CAMPO_EXT_5, CAMPO_EXT_6, FORMAT(CAMPO_EXT_7, '" + formFecPC + "'), FORMAT(CAMPO_EXT_8, '" + formFecPC + "'), FORMAT(FECHA_ENTREGA, '" + formFecPC + "')", "ID_COT_C = " + cons, conexion);
                            if (!(proveYC == null))
                            {
                                if (proveYC.Rows.Count > 0)
                                {
                                    txtRef.Text = proveYC.Rows[0][0].ToString();
                                    // camposExtras slots 0 to 7 follow CAMPO_EXT_1 to CAMPO_EXT_8
                                    // in order, and slots 6 and 7 hold date text in the formFecPC
                                    // pattern.
                                    camposExtras[0] = proveYC.Rows[0][1].ToString();
                                    camposExtras[1] = proveYC.Rows[0][2].ToString();
                                    camposExtras[2] = proveYC.Rows[0][3].ToString();
                                    camposExtras[3] = proveYC.Rows[0][4].ToString();
                                    camposExtras[4] = proveYC.Rows[0][5].ToString();
                                    camposExtras[5] = proveYC.Rows[0][6].ToString();
                                    camposExtras[6] = proveYC.Rows[0][7].ToString();
                                    camposExtras[7] = proveYC.Rows[0][8].ToString();
                                    if (!proveYC.Rows[0][9].ToString().Equals(""))
                                    {
                                        // An empty delivery date falls back to today. A non-empty
                                        // one must match formFecPC exactly, or the exception ends
                                        // the load.
                                        dtpFechaEntrega.Value = DateTime.ParseExact(proveYC.Rows[0][9].ToString(), formFecPC, null);
                                    }
                                    else
                                    {
                                        dtpFechaEntrega.Value = DateTime.Today;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // On the prevRequicisiones route all of the header loading is skipped,
                            // and ftmo must supply the quotation id that the remaining queries
                            // filter on.
                            cons = ftmo;
                        }

                    cam = "";
                    TSCBConceptosOC.SelectedValue = asignarConceptoOC(cons, conexion);

                    // A true result for ID_MONEDA selects dollars and reads the stored rate.
                    // Otherwise pesos are checked and txtTC keeps the day's rate set earlier.
                    bool blRequiCMRA = objFunciones.getSelectQueryPermiso("COTIZACION_C", "ID_MONEDA", "ID_COT_C = " + cons, conexion);
                    if (blRequiCMRA)
                    {
                        cam = "idLocPar";
                        rbtnDolares.Checked = true;
                        string tipCame = objFunciones.getSelectQueryString("COTIZACION_C", "TIPO_CAMBIO", "ID_COT_C = " + cons, conexion);
                        // Only the exact text "1.00" is treated as no rate and shown as 0.00. Any
                        // other text is parsed, so with decimalesTC 2 the value "17.5" shows as
                        // 17.50.
                        if (tipCame.Trim().Equals("1.00"))
                        {
                            txtTC.Text = "0.00";
                        }
                        else
                        {
                            txtTC.Text = double.Parse(tipCame).ToString("N" + decimalesTC);
                        }
                    }
                    else
                    {
                        cam = @"ISNULL(locPar,'Pesos')";
                        rbtnPesos.Checked = true;
                    }

                    //COMANDOS DEL DATAGRID
                    cam = "ALMACEN";

                    condOC = "CLAVE, NOMBRE";

                    // Only warehouses with ESTATUS = 1 are offered in the new combo column. Its
                    // stored value is CLAVE and it shows NOMBRE.
                    almacenes = objFunciones.getSelectQueryBusquedaGrid(cam, condOC, "ESTATUS = 1", conexion);
                    cbAlmacenes = new DataGridViewComboBoxColumn();
                    cbAlmacenes.DataSource = almacenes;
                    cbAlmacenes.DisplayMember = "NOMBRE";
                    cbAlmacenes.ValueMember = "CLAVE";

                    // This runs after cbAlmacenes is rebuilt, so anything it reads from that field
                    // sees this call's warehouse list.
                    ConfiguracionTablaDGVCotizacionDetalle();

                    //Identificar si realmente tiene detalle la cotizacion
                    cam = "COTIZACION_C_DET";
                    // The loops below read these columns by position, so the column order here is
                    // a contract. The price column takes IMPORTE unless it is 0 or null, and then
                    // COSTO_UNITARIO; for example, IMPORTE 0 with a unit cost of 12.5 gives 12.5.
                    condOC = @"ID_COT_C_DET, SOL_COMP_NO, ID_PRODUCTO, CANTIDAD_SOLICITADA, FORMAT(FECHA_ENTREGA_SOLICITADA, '" + formFecPC + @"'), 
                                CANTIDAD_OFERTADA, CONDICION, CLAVE_SAT, ISNULL(NULLIF(IMPORTE, 0), COSTO_UNITARIO), ID_IVA, IVA, " +
                            camposImpRetDesc(1, 1, "COTIZACION_C_DET", "ID_COT_C_DET") + @", 0,
                            " + camposImpRetDesc(1, 2, "COTIZACION_C_DET", "ID_COT_C_DET") + @", 0,
                            " + camposImpRetDesc(1, 3, "COTIZACION_C_DET", "ID_COT_C_DET") + @", 0, "
                            + camposImpRetDesc(2, 1, "COTIZACION_C_DET", "ID_COT_C_DET") + @", 0,
                            " + camposImpRetDesc(2, 2, "COTIZACION_C_DET", "ID_COT_C_DET") + @", 0, 0, 0, 0, 0, 0, 0, 0, 0,
                            ID_ALMACEN, OBSERVACIONES, 0, 0 " + seleccionClasificacion();
                    // Ordering by ID_COT_C_DET makes the grid rows follow the detail ids, which
                    // keeps the row index in step with the loop counter below.
                    cond = "ID_COT_C = " + cons + " order by ID_COT_C_DET";
                    ofert = objFunciones.getSelectQueryBusquedaGrid(cam, condOC, cond, conexion);

                    DataTable rendOferta = objFunciones.getSelectQueryBusquedaGrid(cam, "VISTO", "ID_COT_C = " + cons, conexion);
                    string rendimiento = "";
                    if (rendOferta != null)
                    {
                        if (rendOferta.Rows.Count > 0)
                        {
                            rendimiento = rendOferta.Rows[0][0].ToString();
                        }
                    }

                // The connection is closed before the detail rows are handled, and the next block
                // opens a fresh one only when rows came back.
                objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

                    //valida si hay productos en la consulta, 
                    if (ofert != null && ofert.Rows.Count > 0)
                    {
                        // Reached only when the detail query returned at least one row. Otherwise
                        // the grid and the total labels keep what they had.
                        conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                        // mon is 1 for pesos, 2 for dollars, and stays 0 if neither radio button
                        // is checked. It selects the tipo column in the price lookup.
                        int mon = 0;
                        string tpc = objFunciones.getSelectQueryString("COTIZACION_C", "TIPO_CAMBIO", "ID_COT_C = " + cons, conexion);
                        if (rbtnPesos.Checked)
                        {
                            mon = 1;
                        }
                        if (rbtnDolares.Checked)
                        {
                            mon = 2;
                        }
                        //hacer calculos y llenar el datagridview
                        decimal prCalculado;
                        // All totals start at zero on each call and are built only from the query
                        // rows, not from the grid cells.
                        double cantidadSubtotal = 0, sumaSubtotal = 0, cantidadIVA = 0, cantImp2 = 0,cantImp3 = 0,cantRetISR = 0,cantRetIVA = 0,cantImpDesc = 0, cantImpDesc2 = 0, cantImpDesc3 = 0, cantImpDesc4 = 0, cantImpDesc5 = 0;

                        // Outside prevRequicisiones, cantidadSubtotal is never set, so the
                        // subtotal cell of every row shows 0. The running subtotal is summed
                        // directly, and CALCULATE_Totales is run after each row.
                        if (ruta != "prevRequicisiones")
                        {
                            int cont = 0;
                            DateTime fechaRegistro;
                            foreach (DataRow dr in ofert.Rows)                                
                            {

                                // A blank requested date is replaced with the current moment
                                // before formatting, so every row gets a date in the formFecPC
                                // pattern.
                                if (dr[4].ToString().Trim().Length > 0)
                                {
                                    fechaRegistro = DateTime.ParseExact(dr[4].ToString(), formFecPC, null);
                                }
                                else
                                {
                                    fechaRegistro = DateTime.Now;
                                }

                                // Each row gets 34 values. dr[0] to dr[8] go to cells 0 to 8, the
                                // subtotal goes to cell 9, and from dr[9] on each dr[k] lands in
                                // cell k+1, so the trimmed dr[29] is cell 30.
                                dgvDetalle.Rows.Add(
                                dr[0].ToString(), //idOferpart
                                dr[1].ToString(),  //id producto

                                dr[2].ToString(), // cantidad
                                dr[3].ToString(), //origen
                                fechaRegistro.ToString(formFecPC), //fechaReg
                                dr[5].ToString(), //invID
                                    
                                    dr[6].ToString(), // Materia
                                dr[7].ToString(),
                                double.Parse(dr[8].ToString()).ToString("#,##0.00", CultureInfo.InvariantCulture),
                                cantidadSubtotal.ToString(),//subT A
                                dr[9].ToString(), //PreMSI
                                dr[10].ToString(), //PaPa
                                dr[11].ToString(),  //aPaPC
                                dr[12].ToString(),  //apcPC
                                dr[13].ToString(),  //cSaImp
                                dr[14].ToString(),  //aQimp
                                dr[15].ToString(),  //ret_isrP_vD
                                dr[16].ToString(),  //acXret_isrP_vD
                                dr[17].ToString(),  //impuesto2P_vD"
                                dr[18].ToString(),  //acXImpuesto2P_vD"
                                dr[19].ToString(),
                                dr[20].ToString(),  //cSaImp2
                                dr[21].ToString(),  //aQimp2
                                dr[22].ToString(),  //ret_isrP_vD2
                                dr[23].ToString(),  //acXret_isrP_vD2
                                dr[24].ToString(),  //impuesto2P_vD2"
                                dr[25].ToString(),  //acXImpuesto2P_vD2"
                                dr[26].ToString(),
                                dr[27].ToString(),
                                dr[28].ToString(),
                                dr[29].ToString().Trim(),
                                dr[30].ToString(),
                                dr[31].ToString(),
                                dr[32].ToString()
                                    );
                                // Subtotal adds offered quantity times price, so 3 units at 12.50
                                // add 37.50. The tax, retention and discount totals add dr[10] and
                                // every second column up to dr[28]; the columns between them are
                                // not summed.
                                sumaSubtotal += double.Parse(dr[5].ToString()) * double.Parse(dr[8].ToString());                                
                                //tabla de calculo de impuestos retenciones y descuentos
                                cantidadIVA += double.Parse(dr[10].ToString());                                
                                cantImp2 += double.Parse(dr[12].ToString());
                                cantImp3 += double.Parse(dr[14].ToString());                                
                                cantRetISR += double.Parse(dr[16].ToString());
                                cantRetIVA += double.Parse(dr[18].ToString());
                                cantImpDesc += double.Parse(dr[20].ToString());
                                cantImpDesc2 += double.Parse(dr[22].ToString());
                                cantImpDesc3 += double.Parse(dr[24].ToString());
                                cantImpDesc4 += double.Parse(dr[26].ToString());
                                cantImpDesc5 += double.Parse(dr[28].ToString());

                                if (enCotTemp == "Petición")
                                {
                                    // For a Petición quotation the price comes from summRendi,
                                    // filtered by the product in dr[2], the currency code mon and
                                    // the rate text tpc.
                                    prCalculado = objFunciones.getSelectQueryDecimal("summRendi", "Rendimientosdos", "id_Proveedor = " + tpc + " AND id_Propiedad = " + dr[2].ToString() + " and tipo = " + mon.ToString(), conexion);
                                    // cont is used as the index of the row just added, which
                                    // matches only while dgvDetalle held no rows before this loop.
                                    // The invariant format writes 1234.5 as 1,234.50.
                                    dgvDetalle.Rows[cont].Cells[7].Value = prCalculado.ToString("#,##0.00", CultureInfo.InvariantCulture);
                                }
                                // Totals are recomputed after every added row, and EndEdit commits
                                // any cell still in edit before the next row.
                                CALCULATE_Totales();
                                dgvDetalle.EndEdit();

                                cont++;                                
                            }
                        }
                        else
                        {
                            DateTime fechaRegistro;
                            foreach (DataRow dr in ofert.Rows)
                            {
                                if (dr[4].ToString().Trim().Length > 0)
                                {
                                    fechaRegistro = DateTime.ParseExact(dr[4].ToString(), formFecPC, null);
                                }
                                else
                                {
                                    fechaRegistro = DateTime.Now;
                                }
                                // On the prevRequicisiones route the row subtotal is computed and
                                // shown, for example 4 units at 2.50 giving 10. No price lookup or
                                // CALCULATE_Totales call follows.
                                cantidadSubtotal = double.Parse(dr[5].ToString()) * double.Parse(dr[8].ToString());

                                dgvDetalle.Rows.Add(
                                dr[0].ToString(), //idOferpart
                                dr[1].ToString(),  //id producto

                                dr[2].ToString(), // cantidad
                                dr[3].ToString(), //origen
                                fechaRegistro.ToString(formFecPC), //fechaReg
                                dr[5].ToString(), //invID
                                    
                                    dr[6].ToString(), // Materia
                                dr[7].ToString(),
                                double.Parse(dr[8].ToString()).ToString("#,##0.00", CultureInfo.InvariantCulture),
                                cantidadSubtotal.ToString(),//subT A
                                dr[9].ToString(), //PreMSI
                                dr[10].ToString(), //PaPa
                                dr[11].ToString(),  //aPaPC
                                dr[12].ToString(),  //apcPC
                                dr[13].ToString(),  //cSaImp
                                dr[14].ToString(),  //aQimp
                                dr[15].ToString(),  //ret_isrP_vD
                                dr[16].ToString(),  //acXret_isrP_vD
                                dr[17].ToString(),  //impuesto2P_vD
                                dr[18].ToString(),  //acXImpuesto2P_vD        
                                dr[19].ToString(),
                                dr[20].ToString(),  //cSaImp2
                                dr[21].ToString(),  //aQimp2
                                dr[22].ToString(),  //ret_isrP_vD2
                                dr[23].ToString(),  //acXret_isrP_vD2
                                dr[24].ToString(),  //impuesto2P_vD2
                                dr[25].ToString(),  //acXImpuesto2P_vD2        
                                dr[26].ToString(),
                                dr[27].ToString(),
                                dr[28].ToString(),
                                dr[29].ToString().Trim(),
                                dr[30].ToString(),
                                dr[31].ToString(),
                                dr[32].ToString()
                                    );
                                sumaSubtotal += cantidadSubtotal;
                                //tabla de calculo de impuestos retenciones y descuentos
                                cantidadIVA += double.Parse(dr[10].ToString());
                                cantImp2 += double.Parse(dr[12].ToString());
                                cantImp3 += double.Parse(dr[14].ToString());
                                cantRetISR += double.Parse(dr[16].ToString());
                                cantRetIVA += double.Parse(dr[18].ToString());
                                cantImpDesc += double.Parse(dr[20].ToString());
                                cantImpDesc2 += double.Parse(dr[22].ToString());
                                cantImpDesc3 += double.Parse(dr[24].ToString());
                                cantImpDesc4 += double.Parse(dr[26].ToString());
                                cantImpDesc5 += double.Parse(dr[28].ToString());
                            }
                        }

                        // The labels use the "n" format with decMon decimals and current-culture
                        // separators, so with decMon 2 a sum of 1234.5 shows as 1,234.50 in an
                        // English culture.
                        lblCantST.Text = sumaSubtotal.ToString("n" + decMon);
                        lblCantIVA.Text = cantidadIVA.ToString("n" + decMon);
                        lblCantImp2.Text = cantImp2.ToString("n" + decMon);
                        lblCantImp3.Text = cantImp3.ToString("n" + decMon);
                        lblCantRISR.Text = cantRetISR.ToString("n" + decMon);
                        lblCantRIVA.Text = cantRetIVA.ToString("n" + decMon);
                        lblCantDesc.Text = cantImpDesc.ToString("n" + decMon);
                        lblCantDesc2.Text = cantImpDesc2.ToString("n" + decMon);
                        lblCantDesc3.Text = cantImpDesc3.ToString("n" + decMon);
                        lblCantDesc4.Text = cantImpDesc4.ToString("n" + decMon);
                        lblCantDesc5.Text = cantImpDesc5.ToString("n" + decMon);

                        objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                        // ConfDGVCotDet runs only after the rows and totals are in place, and is
                        // skipped when the detail query was empty.
                        ConfDGVCotDet();
                    }

                // Switches modo to consultar and calls desactivarVisto only when captCot is 0 and
                // boolVisto is set.
                if (captCot == 0 && boolVisto)
                {
                    modo = "consultar";
                    desactivarVisto();
                }

                if (dgvDetalle.Rows.Count > 0)
                {
                    foreach (DataGridViewRow row in dgvDetalle.Rows)
                    {
                                // Rows whose warehouse cell 30 came back blank get the default
                                // warehouse chosen earlier, so every loaded row carries a
                                // warehouse key.
                                if(row.Cells[30].Value.ToString() == "")
                        {
                            row.Cells[30].Value = almacenPred;
                        }
                    }
                }

                // An envCot of 0 turns off re-sending the email, even though it was enabled at the
                // start.
                if (envCot == 0)
                {
                    tsbReEnvioCorreo.Enabled = false;
                }

                // Only when ruta is empty is the filter panel hidden, the totals panel shown and
                // the layout resized.
                if (ruta.Equals(""))
                {
                    pFiltro.Visible = false;
                    pnlTotales.Visible = true;
                    accionResize();
                }
                }
                catch (Exception ex)
                {
                    // The message is the only handling, and execution continues with the button
                    // rules below.
                    MessageBox.Show(ex.Message);
                }
                // These checks sit after the catch, so they run even when loading failed part way.
                if (sumCampExt == 0)
                {
                    btnCamExt.Enabled = false;
                }
                // In consult-only mode every edit path is disabled, but printing stays available.
                // btnCamExt is enabled again so the extra fields can be viewed, which overrides
                // the sumCampExt check just above.
                if (deConsulta && !editable)
                {
                    tsbImprimirCotizacionC.Enabled = true;
                    tsbRevPres.Enabled = false;
                    tsbReEnvioCorreo.Enabled = false;
                    tsbReaCot.Enabled = false;
                    tsbModificarCotizacionC.Enabled = false;

                    dgvCotizaciones.Enabled = false;
                    btnAgregar.Enabled = false;
                    btnEditar.Enabled = false;
                    btnHistPrecios.Enabled = false;
                    btnBorrarRen.Enabled = false;
                    txtObservaciones.Enabled = false;
                    txtRef.Enabled = false;
                    btnCamExt.Enabled = true;
                    rbtnPesos.Enabled = false;
                    dtpFechaEntrega.Enabled = false;
                    tsbGenerarOCCotizacionC.Enabled = false;
                    TSCBConceptosOC.Enabled = false;
                    chkVisto.Enabled = false;
                    cbAlmacen1.Enabled = false;
                    // Making dgvDetalle read-only blocks cell edits even where a row's own
                    // controls might allow them.
                    dgvDetalle.ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Decimal places used when formatting the total labels above.
        /// </summary>
        private int decMon = 2;
    }
}
