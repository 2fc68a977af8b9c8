/*
 * Prints one request or quotation document through a Crystal Reports template chosen by the
 * caller, sending it straight to the printer picked in a PrintDialog. impresionMasiva first reads
 * over a SQL connection: a contact row, a main DataTable whose query depends on tipoDoc and
 * tipoPlantilla, and for types 1 and 2 the newest general observation. It then closes the
 * connection, loads the template and writes the gathered strings into the report's formula fields;
 * type 3 reopens the connection to fill many more fields and attach a signature image. comillas
 * doubles single quotes in text bound for those fields, and the main table becomes the report's
 * first data source just before printing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace Sistema_Presupuesto
{
    public partial class frmConsultaSolicitudes : Form
    {
        /// <summary>
        /// tipoDoc selects the data: 1 reads TBL_DOCUMENTOS_SOLICITUD_OC by idSol, 2 reads the
        /// request header and quotation by idCot, and any other value takes the supplier query,
        /// with the extra formula fields written only when it equals 3. tipoPlantilla picks a
        /// variant inside type 2, plantilla is a file name under the Plantillas folder, and PD
        /// supplies the printer name, copies, collation and page range. Failures are shown in a
        /// message box instead of being thrown to the caller.
        /// </summary>
        public void impresionMasiva(int idSol, int idCot, int tipoDoc, bool tipoPlantilla, String plantilla, PrintDialog PD)
        {
            // These strings start empty so every formula field below can still be written when a
            // query returns no rows.
            string busquedaSol = "";
            string solicitante = "";
            string validador = "";
            string desProv = "";
            string tipoMon = "";
            string tipoExp = "";
            string tipoBoleta = "";
            byte[] image = null;
            // Declared outside the try so the finally block can close and dispose the report when
            // loading or printing throws.
            CrystalDecisions.CrystalReports.Engine.ReportDocument myRd = null;

            try
            {
                //Declaración de variables.
                DataTable miTablaP = new DataTable();
                DataTable miTableEmp = new DataTable();
                DataTable miTableFirma = new DataTable();

                // Uses the form's shared conexion and empresa fields; the connection is closed
                // before the template is loaded and reopened only for tipoDoc 3.
                conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                #region Datos de contactos del sistema.
                //NOMBRE, EMAIL TELEFONO DE LOS CONTACTOS DEL SISTEMA.
                miTableEmp = objFunciones.getSelectQueryBusquedaGrid("TBL_CON_SIS_CONTAC", "TBL_CON_SIS_CONTAC.Telefono AS Telefono, Email, '' AS TipoMon, '' AS DesProv", "DepartamentoLlamada = 1 AND Empresa = 'INGENIERIA'", conexion);

                // Only the first row is read. Column 0 is the phone and column 1 the email, stored
                // in solicitante and validador; columns 2 and 3 are the constant empty strings of
                // the query, so tipoMon and desProv stay empty and the fields later fed from them
                // print blank.
                if (miTableEmp != null && miTableEmp.Rows.Count > 0)
                {
                    solicitante = miTableEmp.Rows[0][0].ToString();
                    validador = miTableEmp.Rows[0][1].ToString();
                    tipoMon = miTableEmp.Rows[0][2].ToString();
                    desProv = miTableEmp.Rows[0][3].ToString();
                }
                #endregion

                #region Tipo Solicitud.
                //TIPO DE SOLICITUD
                if (tipoDoc == 1)
                {
                    // idSol is placed in the filter as a bare number; the constant TipoSol column
                    // labels the result for the template.
                    miTablaP = objFunciones.getSelectQueryBusquedaGrid("TBL_DOCUMENTOS_SOLICITUD_OC", "'Solicitud de Orden de Compra' AS TipoSol, fch_DestinoSolicitud, txt_ObservacionesSolicitud," +
                        "txt_IDSolicitudesOC, Fecha, ID_SOLICITUD_CABECERA, DEST_SOL", "ID_SOLICITUD_CABECERA = " + idSol.ToString(), conexion);
                }
                else if (tipoDoc == 2)
                {
                    //TIPO PLANTILLA SI O NO.
                    if (tipoPlantilla)
                    {
                        // Template variant of type 2: three columns, the header's two destination
                        // fields and a constant label, over the same join chain as the
                        // non-template branch, so any join without a match drops the row and
                        // leaves the table empty.
                        miTablaP = objFunciones.getSelectQueryBusquedaGrid("TBL_SOLICITUDES_CABECERA.DEST_SOL AS DEST_SOL,TBL_SOLICITUDES_CABECERA.DEST_OBS AS DEST_OBS," +
                            "'MODIFICACION DE SOLICITUD' AS MODIFICACION", "TBL_SOLICITUDES_CABECERA INNER JOIN TBL_COTIZACIONES ON TBL_SOLICITUDES_CABECERA.ID_COTIZACION = TBL_COTIZACIONES.ID_COTIZACION " +
                            "INNER JOIN TBL_USUARIOS ON TBL_USUARIOS.ID_USUARIO = TBL_COTIZACIONES.ID_USUARIO INNER JOIN TBL_PROVEEDORES_CLIENTES ON TBL_COTIZACIONES.ID_PROVEEDOR = TBL_PROVEEDORES_CLIENTES.ID_PROVEEDOR " +
                            "INNER JOIN TBL_TIPOS_MONEDA ON TBL_COTIZACIONES.ID_TIPO_MONEDA_COTIZACIONES = TBL_TIPOS_MONEDA.ID_TIPO_MONEDA INNER JOIN TBL_TIPOS_DOCUMENTOS_PROVEEDORES " +
                            "ON TBL_TIPOS_DOCUMENTOS_PROVEEDORES.ID_TIPO_DOCUMENTO_PROVEEDOR = TBL_COTIZACIONES.ID_TIPO_DOCUMENTO_COTIZACION INNER JOIN TBL_TIPOS_DOCTO_REFERENCIA " +
                            "ON TBL_TIPOS_DOCTO_REFERENCIA.ID_TIPO_DOCTO_REF = TBL_PROVEEDORES_CLIENTES.ID_TIPO_DOCTO_REF INNER JOIN TBL_COTIZACIONES_BOLETAS ON TBL_COTIZACIONES.ID_COTIZACION = TBL_COTIZACIONES_BOLETAS.ID_COTIZACION " +
                            "INNER JOIN TBL_TIPOS_BOLETAS ON TBL_COTIZACIONES_BOLETAS.ID_TIPO_BOLETA_COTIZACION = TBL_TIPOS_BOLETAS.ID_TIPOS_BOLETAS", "TBL_SOLICITUDES_CABECERA.ID_COTIZACION = " + idCot.ToString(), conexion);

                        //Verificar tipo de solicitud de modificacion.
                        if (miTablaP != null && miTablaP.Rows.Count > 0)
                        {
                            // Column 2 is the constant label of this query; comillas doubles any
                            // single quote so the text can sit inside the quoted formula value.
                            tipoBoleta = comillas(miTablaP.Rows[0][2].ToString());
                        }
                    }
                    else
                    {
                        // Non-template variant of type 2. Positions matter because the code reads
                        // by index: 0 DEST_SOL, 1 DEST_OBS, 2 a constant code, 3 CARGO_USUARIO, 4
                        // TipoSol, and so on up to 13 numCot.
                        miTablaP = objFunciones.getSelectQueryBusquedaGrid("TBL_SOLICITUDES_CABECERA.DEST_SOL AS DEST_SOL,TBL_SOLICITUDES_CABECERA.DEST_OBS AS DEST_OBS," +
                            "'RPEREZ', TBL_USUARIOS.CARGO_USUARIOS AS CARGO_USUARIO, 'CUENTA BANCARIA INDEFINIDA PARA' AS TipoSol, TBL_TIPOS_MONEDA.txt_DescripcionMoneda AS TipoMon, " +
                            "TBL_PROVEEDORES_CLIENTES.txt_RutProveedores AS RutProv, TBL_PROVEEDORES_CLIENTES.txt_RazonSocialProveedores AS RazSoc,  TBL_PROVEEDORES_CLIENTES.txt_DireccionProveedores AS DirProv, " +
                            "TBL_PROVEEDORES_CLIENTES.txt_DireccionProveedores AS DirProv2, TBL_PROVEEDORES_CLIENTES.txt_CodigoBanco AS CodBanco, TBL_TIPOS_BOLETAS_OPCIONES.txt_TextoTipoBoleta AS TipoBoleta, TBL_TIPOS_DOCUMENTOS_PROVEEDORES.txt_TipoDocProveedor AS TipoDoc, " +
                            "TBL_COTIZACIONES.N_COTIZACION AS numCot", "TBL_SOLICITUDES_CABECERA INNER JOIN TBL_COTIZACIONES ON TBL_SOLICITUDES_CABECERA.ID_COTIZACION = TBL_COTIZACIONES.ID_COTIZACION " +
                            "INNER JOIN TBL_USUARIOS ON TBL_USUARIOS.ID_USUARIO = TBL_COTIZACIONES.ID_USUARIO INNER JOIN TBL_PROVEEDORES_CLIENTES ON TBL_COTIZACIONES.ID_PROVEEDOR = TBL_PROVEEDORES_CLIENTES.ID_PROVEEDOR " +
                            "INNER JOIN TBL_TIPOS_MONEDA ON TBL_COTIZACIONES.ID_TIPO_MONEDA_COTIZACIONES = TBL_TIPOS_MONEDA.ID_TIPO_MONEDA INNER JOIN TBL_TIPOS_DOCUMENTOS_PROVEEDORES " +
                            "ON TBL_TIPOS_DOCUMENTOS_PROVEEDORES.ID_TIPO_DOCUMENTO_PROVEEDOR = TBL_COTIZACIONES.ID_TIPO_DOCUMENTO_COTIZACION INNER JOIN TBL_TIPOS_DOCTO_REFERENCIA " +
                            "ON TBL_TIPOS_DOCTO_REFERENCIA.ID_TIPO_DOCTO_REF = TBL_PROVEEDORES_CLIENTES.ID_TIPO_DOCTO_REF INNER JOIN TBL_COTIZACIONES_BOLETAS ON TBL_COTIZACIONES.ID_COTIZACION = TBL_COTIZACIONES_BOLETAS.ID_COTIZACION " +
                            "INNER JOIN TBL_TIPOS_BOLETAS_OPCIONES ON TBL_COTIZACIONES_BOLETAS.ID_TIPO_BOLETA_COTIZACION = TBL_TIPOS_BOLETAS_OPCIONES.ID_TIPOS_BOLETAS",
                            "TBL_SOLICITUDES_CABECERA.ID_COTIZACION = " + idCot.ToString(), conexion);

                        //Verificar tipo de solicitud de modificacion.
                        if (miTablaP != null && miTablaP.Rows.Count > 0)
                        {
                            // Index 13 is numCot, the quotation number; further down it is
                            // compared with the constant code also selected as column 2 to choose
                            // which of two fixed names goes into FORM_CUENTABANCARIA.
                            tipoExp = miTablaP.Rows[0][13].ToString();
                        }
                    }
                }
                else
                {
                    //TIPO DE PLANTILLA SI O NO.
                    if (tipoPlantilla)
                    {
                        // Supplier query used for every tipoDoc other than 1 and 2. The currency
                        // comes from joining the supplier's ID_TIPO_DOC_PAGO to TBL_TIPOS_MONEDA,
                        // and the document type from the supplier's own
                        // ID_TIPO_DOCUMENTO_PROVEEDOR.
                        miTablaP = objFunciones.getSelectQueryBusquedaGrid("'RPEREZ', TBL_USUARIOS.CARGO_USUARIOS AS CARGO_USUARIO, " +
                            "'Apertura de Proveedores para' AS TipoSol, TBL_TIPOS_DOCUMENTOS_PROVEEDORES.txt_TipoDocProveedor AS TipoDocProv, " +
                            "TBL_TIPOS_MONEDA.txt_DescripcionMoneda AS TipoMon, TBL_PROVEEDORES_CLIENTES.txt_RutProveedores AS RutProv, " +
                            "TBL_PROVEEDORES_CLIENTES.txt_RazonSocialProveedores AS RazSoc, TBL_PROVEEDORES_CLIENTES.txt_DireccionProveedores AS DirProv, " +
                            "TBL_PROVEEDORES_CLIENTES.txt_DireccionProveedores AS DirProv2, TBL_PROVEEDORES_CLIENTES.txt_NombreBancoProveedores AS Banco, " +
                            "TBL_PROVEEDORES_CLIENTES.txt_CodigoBanco AS CodBanco,TBL_PROVEEDORES_CLIENTES.txt_CuentaBancariaProveedores AS CtaBanco, " +
                            "TBL_PROVEEDORES_CLIENTES.txt_ClaveProveedores AS ClaProv, TBL_PROVEEDORES_CLIENTES.txt_TelefonoProveedores AS TelProv, " +
                            "TBL_PROVEEDORES_CLIENTES.txt_ComentariosProveedor AS Obs", "TBL_SOLICITUDES_CABECERA INNER JOIN TBL_COTIZACIONES " +
                            "ON TBL_SOLICITUDES_CABECERA.ID_COTIZACION = TBL_COTIZACIONES.ID_COTIZACION INNER JOIN TBL_PROVEEDORES_CLIENTES " +
                            "ON TBL_COTIZACIONES.ID_PROVEEDOR = TBL_PROVEEDORES_CLIENTES.ID_PROVEEDOR INNER JOIN TBL_USUARIOS " +
                            "ON TBL_USUARIOS.ID_USUARIO = TBL_COTIZACIONES.ID_USUARIO INNER JOIN TBL_TIPOS_MONEDA " +
                            "ON TBL_PROVEEDORES_CLIENTES.ID_TIPO_DOC_PAGO = TBL_TIPOS_MONEDA.ID_TIPO_MONEDA INNER JOIN TBL_TIPOS_DOCUMENTOS_PROVEEDORES " +
                            "ON TBL_TIPOS_DOCUMENTOS_PROVEEDORES.ID_TIPO_DOCUMENTO_PROVEEDOR = TBL_PROVEEDORES_CLIENTES.ID_TIPO_DOCUMENTO_PROVEEDOR",
                            "TBL_SOLICITUDES_CABECERA.ID_COTIZACION = " + idCot.ToString(), conexion);
                    }
                    else
                    {
                        // Same SQL as the template branch, so for these types tipoPlantilla
                        // changes neither the data nor any formula field; only the template file
                        // passed by the caller differs.
                        miTablaP = objFunciones.getSelectQueryBusquedaGrid("'RPEREZ', TBL_USUARIOS.CARGO_USUARIOS AS CARGO_USUARIO, " +
                            "'Apertura de Proveedores para' AS TipoSol, TBL_TIPOS_DOCUMENTOS_PROVEEDORES.txt_TipoDocProveedor AS TipoDocProv, " +
                            "TBL_TIPOS_MONEDA.txt_DescripcionMoneda AS TipoMon, TBL_PROVEEDORES_CLIENTES.txt_RutProveedores AS RutProv, " +
                            "TBL_PROVEEDORES_CLIENTES.txt_RazonSocialProveedores AS RazSoc, TBL_PROVEEDORES_CLIENTES.txt_DireccionProveedores AS DirProv, " +
                            "TBL_PROVEEDORES_CLIENTES.txt_DireccionProveedores AS DirProv2, TBL_PROVEEDORES_CLIENTES.txt_NombreBancoProveedores AS Banco, " +
                            "TBL_PROVEEDORES_CLIENTES.txt_CodigoBanco AS CodBanco,TBL_PROVEEDORES_CLIENTES.txt_CuentaBancariaProveedores AS CtaBanco, " +
                            "TBL_PROVEEDORES_CLIENTES.txt_ClaveProveedores AS ClaProv, TBL_PROVEEDORES_CLIENTES.txt_TelefonoProveedores AS TelProv, " +
                            "TBL_PROVEEDORES_CLIENTES.txt_ComentariosProveedor AS Obs", "TBL_SOLICITUDES_CABECERA INNER JOIN TBL_COTIZACIONES " +
                            "ON TBL_SOLICITUDES_CABECERA.ID_COTIZACION = TBL_COTIZACIONES.ID_COTIZACION INNER JOIN TBL_PROVEEDORES_CLIENTES " +
                            "ON TBL_COTIZACIONES.ID_PROVEEDOR = TBL_PROVEEDORES_CLIENTES.ID_PROVEEDOR INNER JOIN TBL_USUARIOS " +
                            "ON TBL_USUARIOS.ID_USUARIO = TBL_COTIZACIONES.ID_USUARIO INNER JOIN TBL_TIPOS_MONEDA " +
                            "ON TBL_PROVEEDORES_CLIENTES.ID_TIPO_DOC_PAGO = TBL_TIPOS_MONEDA.ID_TIPO_MONEDA INNER JOIN TBL_TIPOS_DOCUMENTOS_PROVEEDORES " +
                            "ON TBL_TIPOS_DOCUMENTOS_PROVEEDORES.ID_TIPO_DOCUMENTO_PROVEEDOR = TBL_PROVEEDORES_CLIENTES.ID_TIPO_DOCUMENTO_PROVEEDOR",
                            "TBL_SOLICITUDES_CABECERA.ID_COTIZACION = " + idCot.ToString(), conexion);
                    }
                }
                #endregion

                //COMENTARIOS
                if (tipoDoc == 1 || tipoDoc == 2)
                {
                    // idSol is compared as a quoted string and the observations are sorted newest
                    // first by N_OBSERVACIONES_DATE. Type 3 skips this read, so busquedaSol stays
                    // empty there.
                    busquedaSol = objFunciones.getSelectQueryString("TBL_GENERAL_OBSERVACIONES", "txt_ObservacionesGenericas",
                    "ID_IDENTIFICACION_SOLICITUD_CABECERA = '" + idSol.ToString() + "' ORDER BY N_OBSERVACIONES_DATE DESC", conexion);
                }

                // Closed before the report work; the type 3 block below must reopen it before
                // querying again.
                objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                myRd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                // plantilla is appended to the startup folder path, so it must name a file under
                // Plantillas; if Load fails the catch shows the message and nothing prints.
                myRd.Load(Application.StartupPath + "/Plantillas/" + plantilla);

                //SE DECLARAN LOS CAMPOS EN EL REPORTE EN BASE A LO RECIBIDO POR FILTROS Y LOS OBTENIDOS DE LAS QUERYS REALIZADAS.
                myRd.DataDefinition.FormulaFields["FORM_CONTACTO_SOLICITANTE"].Text = "'" + solicitante + "'";
                // Each value is wrapped in single quotes so the formula text becomes a string
                // literal; the field above gets the phone and this one the email from the contact
                // row.
                myRd.DataDefinition.FormulaFields["FORM_CONTACTO_PROVEEDOR"].Text = "'" + validador + "'";

                if (tipoDoc == 1 || tipoDoc == 2)
                {
                    // For types 1 and 2 the newest observation goes here; type 3 writes this same
                    // field further down with the signature value instead.
                    myRd.DataDefinition.FormulaFields["FORM_CONTACTO_LOGISTICA"].Text = "'" + busquedaSol + "'";
                }

                if (tipoDoc == 2)
                {
                    if (tipoPlantilla)
                    {
                        // Both values come from earlier reads: desProv from the contact query,
                        // which is empty, and tipoBoleta from column 2 of the main table.
                        myRd.DataDefinition.FormulaFields["FORM_MOTIVO_SOLICITUD"].Text = "'" + desProv + "'";
                        myRd.DataDefinition.FormulaFields["FORM_TIPOBOLETA"].Text = "'" + tipoBoleta + "'";
                    }
                    else
                    {
                        // tipoExp holds numCot from column 13. If it equals the constant code, one
                        // fixed name is printed; any other value, including the empty string left
                        // when no row was found, prints the other fixed name.
                        if (tipoExp == "RPEREZ")
                        {
                            tipoExp = "ROBERTO PEREZ";
                        }
                        else
                        {
                            tipoExp = "MARIA SOTO";
                        }

                            myRd.DataDefinition.FormulaFields["FORM_CUENTABANCARIA"].Text = "'" + tipoExp + "'";
                    }
                }

                // Type 3 reopens the shared connection that was closed before the template load,
                // and closes it again at the end of the signature block.
                if (tipoDoc == 3)
                {
                    //Se realiza conexión nuevamente para la captura del tipo de cuenta
                    conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                    // tipoMon is the empty constant column read from the contact query, so this
                    // field receives an empty literal.
                    myRd.DataDefinition.FormulaFields["FORM_ESPEC_TEC"].Text = "'" + tipoMon + "'";
                    // ISNULL(SUM(...),0) yields 0 rather than NULL when VIEW_COTIZACIONES_TOTALES
                    // has no rows for the quotation.
                    float cuenAbo = objFunciones.getSelectQueryFloat("ISNULL(SUM(CUENTA_ABONO),0) AS CUENTA_ABONO", "VIEW_COTIZACIONES_TOTALES", "ID_COTIZACION = " + idCot.ToString(), conexion);

                    myRd.DataDefinition.FormulaFields["FORM_CUENTABANCARIA"].Text = "'X'";

                    if (cuenAbo != 0)
                    {
                        myRd.DataDefinition.FormulaFields["FORM_CUENTABANCARIA"].Text = "'X'";
                    }

                    // busquedaSol is filled only for types 1 and 2, so here this field always
                    // receives an empty literal.
                    myRd.DataDefinition.FormulaFields["FORM_DOCREF_DOCGEN"].Text = "'" + busquedaSol + "'";
                    // ImagenFirma of the user who owns the quotation, joined through
                    // TBL_COTIZACIONES; the value is written as text into FORM_CONTACTO_LOGISTICA
                    // just below.
                    string firmaSolicitante = objFunciones.getSelectQueryStringFirma("ImagenFirma", "USUARIOS_LOGIN INNER JOIN TBL_COTIZACIONES ON TBL_COTIZACIONES.ID_USUARIO = USUARIOS_LOGIN.ID_USUARIO", 
                        "TBL_COTIZACIONES.ID_COTIZACION = " + idCot.ToString(), conexion);

                    myRd.DataDefinition.FormulaFields["FORM_CONTACTO_LOGISTICA"].Text = "'" + firmaSolicitante + "'";
                    myRd.DataDefinition.FormulaFields["FORM_ESPEC_TEC2"].Text = "'" + desProv + "'";
                    myRd.DataDefinition.FormulaFields["FORM_NROSOLIFINAL"].Text = "'" + idSol.ToString() + "'";

                    // Attached documents are looked up by quotation and by the Texto tag; the OTRO
                    // and FORMULARIO entries fill two separate fields.
                    string docGenera = objFunciones.getSelectQueryString("DOC_GENERAL","TBL_DOCUMENTOS_ADJUNTOS",
                        "ID_COTIZACION = '" + idCot.ToString() + "' AND Texto = 'OTRO'", conexion);

                    myRd.DataDefinition.FormulaFields["OTRODOC"].Text = "'" + docGenera + "'";

                    string docGenera2 = objFunciones.getSelectQueryString("DOC_GENERAL", "TBL_DOCUMENTOS_ADJUNTOS",
                        "ID_COTIZACION = '" + idCot.ToString() + "' AND Texto = 'FORMULARIO'", conexion);

                    myRd.DataDefinition.FormulaFields["FORMULARIO"].Text = "'" + docGenera2 + "'";

                    string entregaGts = objFunciones.getSelectQueryString("ESPEC_REQUERID_SOL", "TBL_SOLICITUDES_OC_CAB",
                    "ID_COTIZACION = '" + idCot.ToString() + "'", conexion);

                    // The special delivery requirements text is placed without passing through
                    // comillas.
                    myRd.DataDefinition.FormulaFields["ENTREGA_ESPECIALES"].Text = "'" + entregaGts + "'";

                    //Condiciones de pago.
                    string[] condicionesPago = new string[2];
                    // The subquery takes the first request header for the quotation and reads its
                    // payment date and payment condition into the two-slot array passed by ref;
                    // the return value says whether a row was found. When it is false, the two
                    // payment fields are left as the template defines them.
                    bool existeCondicion = objFunciones.getSelectQueryStringArray("TIP_FECPAG, TIP_COND_PAGO", "TBL_IDENTIFICACION_SOLICITUD_CABECERA",
                        "ID_IDENTIFICACION_SOL_CAB = (SELECT TOP 1 ID_SOLICITUD_CABECERA FROM TBL_SOLICITUDES_CABECERA WHERE ID_COTIZACION = '" + idCot.ToString() + "')", conexion, ref condicionesPago);

                    if (existeCondicion)
                    {
                        myRd.DataDefinition.FormulaFields["txt_FechaPago"].Text = "'" + condicionesPago[0] + "'";
                        myRd.DataDefinition.FormulaFields["txt_CondPago"].Text = "'" + condicionesPago[1] + "'";
                    }

                    // idUsuario is the form's current user, while FORM_CARGO below uses the
                    // position of the user who owns the quotation.
                    string nombreUsuario = objFunciones.getSelectQueryString("txt_username_usuarios", "TBL_USUARIOS", "ID_USUARIO = " + idUsuario.ToString(), conexion);
                    myRd.DataDefinition.FormulaFields["FORM_NOMBRE"].Text = "'" + nombreUsuario + "'";

                    string cargoUsu = "";

                    cargoUsu = objFunciones.getSelectQueryString("CARGO_USUARIOS", "TBL_USUARIOS INNER JOIN TBL_COTIZACIONES ON TBL_COTIZACIONES.ID_USUARIO = TBL_USUARIOS.ID_USUARIO",
                        "TBL_COTIZACIONES.ID_COTIZACION = " + idCot.ToString(), conexion);

                    // An empty position is printed as X so the field never receives an empty
                    // literal.
                    if (cargoUsu.Equals(""))
                    {
                        cargoUsu = "X";
                    }

                    myRd.DataDefinition.FormulaFields["FORM_CARGO"].Text = "'" + cargoUsu + "'";

                    // The derived table SOLICITUD turns both dates into 10-character text using
                    // the CONVERT style in formatoFechaSQL and adds a constant NroSolFinanza
                    // column; idSol and idCot filter it as quoted values.
                    DataTable miTableSols = objFunciones.getSelectQueryBusquedaGrid("*", "(SELECT CONVERT(VARCHAR(10),ENT_SOL," + formatoFechaSQL + ") AS EntregaSol, NOMBRE_AUTORIZADO_RETIRO_SOL," +
                        "CORREO_INGENIERO_SOL,NOMBRE_ENCARGADO_AREA_SOL,txt_DescripcionArea, CORREO_ENCARGADO_AREA_SOL, ENT_OBS_SOL2,84 AS NroSolFinanza, CONVERT(VARCHAR(10),LIMIT_ENT_SOL," +
                        formatoFechaSQL + ") AS LimiteSol, SubSubUbicacion, ID_SOLICITUD_CABECERA, ID_COTIZACION FROM TBL_SOLICITUDES_OC_CAB) AS SOLICITUD",
                        "ID_SOLICITUD_CABECERA = '" + idSol.ToString() + "' AND ID_COTIZACION = '" + idCot.ToString() + "'", conexion);

                    //TABLA DE SOLICITUDES
                    if (miTableSols != null && miTableSols.Rows.Count > 0)
                    {
                        // Fields are filled by position, columns 0 to 9 of the select list above,
                        // so adding or reordering a column there shifts every field; positions 0
                        // to 4 pass through comillas and the rest go in unchanged.
                        myRd.DataDefinition.FormulaFields["EmpresaID"].Text = "'" + comillas(miTableSols.Rows[0][0].ToString()) + "'";
                        myRd.DataDefinition.FormulaFields["FORM_NOMBRERETIRO"].Text = "'" + comillas(miTableSols.Rows[0][1].ToString()) + "'";
                        myRd.DataDefinition.FormulaFields["FORM_EMAILINGENIERO"].Text = "'" + comillas(miTableSols.Rows[0][2].ToString()) + "'";
                        myRd.DataDefinition.FormulaFields["FORM_NOMBRE_JEFEAREA"].Text = "'" + comillas(miTableSols.Rows[0][3].ToString()) + "'";
                        myRd.DataDefinition.FormulaFields["FORM_EMIAL_JEFEAREA"].Text = "'" + comillas(miTableSols.Rows[0][4].ToString()) + "'";
                        myRd.DataDefinition.FormulaFields["AreaOperacional"].Text = "'" + miTableSols.Rows[0][5].ToString() + "'";
                        myRd.DataDefinition.FormulaFields["OBS_SOL"].Text = "'" + miTableSols.Rows[0][6].ToString() + "'";
                        myRd.DataDefinition.FormulaFields["FORM_NROSOLFINANZA"].Text = "'" + miTableSols.Rows[0][7].ToString() + "'";
                        myRd.DataDefinition.FormulaFields["LimiteEntrega"].Text = "'" + miTableSols.Rows[0][8].ToString() + "'";
                        myRd.DataDefinition.FormulaFields["SubSubUbicacion"].Text = "'" + miTableSols.Rows[0][9].ToString() + "'";
                    }

                    //NOMBRE, EMAIL, TELEFONO DE LOS CONTACTOS DEL SISTEMA.
                    DataTable miTableContactos = objFunciones.getSelectQueryBusquedaGrid("OFI_TECN_NOMBRE, OFI_TECN_EMAIL, OFI_TECN_TELEFONO, COMPR_INGN_NOMBRE, COMPR_INGN_EMAIL, " +
                        "COMPR_INGN_TELEFONO, CNTR_GESTI_NOMBRE, CNTR_GESTI_EMAIL, CNTR_GESTI_TELEFONO, COMPRADOR", "VIEW_CONTACTOS_SISTEMA", "", conexion);

                    //TABLA DE NOMBRE, EMAIL, TELEFONO DE LOS CONTACTOS DEL SISTEMA.
                    if (miTableContactos != null && miTableContactos.Rows.Count > 0)
                    {
                        // The view is read with an empty filter and only its first row is used;
                        // each value is trimmed before being quoted.
                        myRd.DataDefinition.FormulaFields["DEPT_OFI_TECN_NOMB"].Text = "'" + miTableContactos.Rows[0][0].ToString().Trim() + "'";
                        myRd.DataDefinition.FormulaFields["DEPT_OFI_TECN_EMAIL"].Text = "'" + miTableContactos.Rows[0][1].ToString().Trim() + "'";
                        myRd.DataDefinition.FormulaFields["DEPT_OFI_TECN_TELEF"].Text = "'" + miTableContactos.Rows[0][2].ToString().Trim() + "'";
                        myRd.DataDefinition.FormulaFields["DEPT_COMPR_INGN_NOMB"].Text = "'" + miTableContactos.Rows[0][3].ToString().Trim() + "'";
                        myRd.DataDefinition.FormulaFields["DEPT_COMPR_INGN_EMAIL"].Text = "'" + miTableContactos.Rows[0][4].ToString().Trim() + "'";
                        myRd.DataDefinition.FormulaFields["DEPT_COMPR_INGN_TELEF"].Text = "'" + miTableContactos.Rows[0][5].ToString().Trim() + "'";
                        myRd.DataDefinition.FormulaFields["DEPT_CNTR_GESTI_NOMB"].Text = "'" + miTableContactos.Rows[0][6].ToString().Trim() + "'";
                        myRd.DataDefinition.FormulaFields["DEPT_CNTR_GESTI_EMAIL"].Text = "'" + miTableContactos.Rows[0][7].ToString().Trim() + "'";
                        myRd.DataDefinition.FormulaFields["DEPT_CNTR_GESTI_TELEF"].Text = "'" + miTableContactos.Rows[0][8].ToString().Trim() + "'";
                        myRd.DataDefinition.FormulaFields["COMPRADOR"].Text = "'" + miTableContactos.Rows[0][9].ToString().Trim() + "'";
                    }
                }

                #region Formulario especial.
                //DATOS DE FIRMA.
                if (tipoDoc == 3)
                {
                    // Signature rows for the quotation: authorizing users joined to suppliers by
                    // RUT and to TBL_USUARIOS, with FECHA converted to date text. The whole table
                    // is passed to armadoImagenFirmas, whose byte array is attached below.
                    miTableFirma = objFunciones.getSelectQueryBusquedaGrid("ImagenFirma, CONVERT(NVARCHAR(10),CONVERT(DATE,FECHA,103)) AS FECHA,ID_USUARIO_VISADOR, RazonSocialProveedores, USUARIOS_LOGIN.GLOSA_USUARIOS", 
                        "USUARIOS_LOGIN INNER JOIN TBL_COTIZACIONES_AUTORIZACIONES_ROLES ON TBL_COTIZACIONES_AUTORIZACIONES_ROLES.ID_USUARIO_VISADOR = USUARIOS_LOGIN.ID_USUARIO  " +
                        "INNER JOIN TBL_PROVEEDORES_CLIENTES ON USUARIOS_LOGIN.txt_rutUsuarios = TBL_PROVEEDORES_CLIENTES.txt_RutProveedores INNER JOIN " +
                        "TBL_USUARIOS ON USUARIOS_LOGIN.ID_USUARIO = TBL_USUARIOS.ID_USUARIO",
                        "ID_COTIZACION = '" + idCot.ToString() + "'", conexion);

                    if (miTableFirma != null && miTableFirma.Rows.Count > 0)
                    {
                        image = objFunciones.armadoImagenFirmas(miTableFirma);
                        if (miTablaP != null && miTablaP.Rows.Count > 0)
                        {
                            // A byte[] column named Firma is added to the main table and set only
                            // on its last row, so other rows hold DBNull. The column is added only
                            // when both tables have rows.
                            miTablaP.Columns.Add("Firma", typeof(System.Byte[]));
                            miTablaP.Rows[miTablaP.Rows.Count - 1]["Firma"] = image;
                        }
                    }

                    // Closes the connection reopened for type 3; the other types closed it before
                    // loading the template.
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                }
                
                #endregion
                
                // Printer, copies, collation and page range all come from the dialog; Copies is a
                // short and is cast to int. The main table is bound only to the report's first
                // table.
                myRd.PrintOptions.PrinterName = PD.PrinterSettings.PrinterName;
                myRd.Database.Tables[0].SetDataSource(miTablaP);
                myRd.PrintToPrinter((int)PD.PrinterSettings.Copies, PD.PrinterSettings.Collate, PD.PrinterSettings.FromPage, PD.PrinterSettings.ToPage);
            }
            catch (Exception ex)
            {
                // Any failure in the queries, the template load or printing is shown to the user
                // and not rethrown.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (myRd != null)
                {
                    // Runs whether or not an exception was caught, releasing the loaded template
                    // before the report object is disposed.
                    myRd.Close();
                    myRd.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns texto with every single quote doubled, then removes one fixed block of text if
        /// it appears. Example: it's becomes it''s, since at i 2 the quote is found, a quote is
        /// inserted at 2 + 0 and espacioAgregado becomes 1. A null texto throws; the callers here
        /// pass ToString results.
        /// </summary>
        private String comillas(String texto)
        {
            string textoFinal = texto;
            int espacioAgregado = 0;

            for (int i = 0; i <= texto.Length - 1; i++)
            {
                if (texto[i].Equals('\''))
                {
                    // textoFinal grows by one character per quote already found, so the insert
                    // index is i plus that count; using i alone would put later quotes one place
                    // too early.
                    textoFinal = textoFinal.Insert(i + espacioAgregado, "'");
                    espacioAgregado = espacioAgregado + 1;
                }
            }

            // The fixed block is matched exactly, long dash run included; it contains no single
            // quotes, so the doubling above cannot stop the match. An empty result skips the
            // replace.
            if (!textoFinal.Equals(""))
            {
                textoFinal = textoFinal.Replace("]]------------------------------------------------------------------------------------------------------------------------------" +
                    "--------------------------[[]]Comentario importante:[[]]]] Si la dirección de la obra para la entrega de productos no aparece en este correo, " +
                    "entregar con factura a planta Norte, Sur o Centro " +
                    "en las siguientes direcciones:Planta Norte: Camino Ejemplo 100|Planta Sur: Avenida Ficticia 200|Planta Centro: Calle Modelo 300.[[Y]] Comprar con cuenta cta cte n° 00000000000 Banco Ejemplo " +
                    "S.A., Ciudad Ejemplo.@@ENTREGA IMPORTACIÓN Nº 00000 ##)) ", "");
            }

            return textoFinal;
        }
    }
}
