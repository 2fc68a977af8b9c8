/*
 * Builds and upgrades the budgeting database through a connection that doConexionArchivoAcceso
 * returns for the bd value. CrearBaseDatos hands a fixed sequence of SQL scripts to CrearBaseD one
 * at a time: table scripts, procedure scripts, the batches of an embedded Esquema.sql resource,
 * then insert scripts. ActualizarBaseDatos reads an integer from DORRIMEXSolicitudes through
 * getSelectQueryUnidad and takes an upgrade path only when that value is 18 or 12. After the 18
 * path, three private methods each open their own connection and rewrite rows of a status-history
 * table. Both public methods create the two helper objects held in the fields, and the private
 * methods depend on them.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;

namespace Sistema_Presupuesto
{
    partial class ClsBaseDatos
    {
        /// <summary>
        /// Shared by every method below. Each public method assigns it afresh, so the private
        /// actualizar* methods only work after ActualizarBaseDatos has set it.
        /// </summary>
        clsFuncionesConexionSQL objFuncionesConexionSQL;
        /// <summary>
        /// Same lifetime as objFuncionesConexionSQL. It supplies CrearBaseD, setUpdateQuery and the
        /// select helpers used throughout.
        /// </summary>
        clsFunciones objFunciones;
        /// <summary>
        /// Sends scripts in a fixed order over a single connection: tables first, then procedures,
        /// then the embedded schema, and the inserts last.
        /// </summary>
        public void CrearBaseDatos(string bd)
        {
            // Any exception ends the sequence at the failing step. The catch below swallows it, so
            // the scripts already sent stay applied and the caller gets no return value or
            // rethrow.
            try
            {
                objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                objFunciones = new clsFunciones();
                System.Data.SqlClient.SqlConnection cnn_sql_server = objFuncionesConexionSQL.doConexionArchivoAcceso(bd);
                
                // Each script string goes to CrearBaseD separately, so one script's text never
                // merges with the next.
                objFunciones.CrearBaseD(CREATE_Tabla_DORRIMEXAutorizaOC(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_DORRIMEXAutorizaS(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_DORRIMEXConfiguracionCorreo(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_DORRIMEXConfiguracionFirmasOC(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_DORRIMEXConfiguracionFirmasS(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_DORRIMEXLicenciaCliente(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_DORRIMEXUsuariosComercial(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_configuracionFirmasDORRIMEX(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_ConfiguracionMontosDORRIMEX(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_ConfiguracionMontosFirmasDORRIMEX(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_CotizacionesDORRIMEX(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_DepartamentosDORRIMEX(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_DetalleCotizacionDORRIMEX(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_DireccionFiscalDORRIMEX(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_EmpresasDORRIMEX(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_MovimientosDORRIMEX(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_ordenCompraAutorizacionesDORRIMEX(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_ordenCompraDORRIMEX(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_ordenCompraDetalleDORRIMEX(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_OtrasConfiguracionesDORRIMEX(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_UsuariosSP_DORRIMEX(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_PermisosDORRIMEX(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_PuestosDORRIMEX(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_relacionUnidadesDORRIMEX(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_SolicitudesDORRIMEX(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_TipoCambioDORRIMEX(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_DORRIMEXVoBo(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_DORRIMEXPresupuestos(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_DORRIMEXMovimientosPresupuesto(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_DORRIMEXDepartamentosUsuario(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_DORRIMEXDocsRechazados(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_DORRIMEXEtiquetasExtras(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_AYApresProyectos(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_AYAmovPresProy(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_DORRIMEXClasificacionesSP(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_DORRIMEXRegClasificacionesSP(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_AYAregExistencias(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_DORRIMEXConfiguracionNotificacion(),cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_AYAPresupuestoEjercido(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_Tabla_AYAMovimientosPresupuestoEjercido(), cnn_sql_server);

                // Each procedure's CREATE script is sent before its ALTER script for the same
                // name.
                objFunciones.CrearBaseD(CREATE_PROCEDURE_paginacionProducto(), cnn_sql_server);
                objFunciones.CrearBaseD(ALTER_PROCEDURE_paginacionProducto(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_PROCEDURE_paginacionProveedores(), cnn_sql_server);
                objFunciones.CrearBaseD(ALTER_PROCEDURE_paginacionProveedores(), cnn_sql_server);
                objFunciones.CrearBaseD(CREATE_PROCEDURE_borradoSolicitudes(), cnn_sql_server);
                objFunciones.CrearBaseD(ALTER_PROCEDURE_borradoSolicitudes(), cnn_sql_server);
                // Las tablas que leen el acceso y la actualización (usuarios, Licencias, Empresas, ...): el esquema de la empresa, lote por lote.
                using (var esquema = new System.IO.StreamReader(typeof(ClsBaseDatos).Assembly.GetManifestResourceStream("Sistema_Presupuesto.Esquema.sql")))
                    foreach (string lote in System.Text.RegularExpressions.Regex.Split(esquema.ReadToEnd(), @"^GO\r?$", System.Text.RegularExpressions.RegexOptions.Multiline))
                        objFunciones.CrearBaseD(lote, cnn_sql_server);
                // These inserts run only after the Esquema.sql batches. That text was split at
                // lines holding exactly GO, optionally followed by \r, so "A\r\nGO\r\nB" gives
                // "A\r\n" and "\nB", while "go" or "GO " stays inside a batch. If the resource is
                // missing, the null stream makes StreamReader throw and the catch ends the method.
                objFunciones.CrearBaseD(INSERT_TABLE_DepartamentosDORRIMEX(), cnn_sql_server);
                objFunciones.CrearBaseD(INSERT_TABLE_PermisosDORRIMEX(), cnn_sql_server);
                objFunciones.CrearBaseD(INSERT_TABLE_PuestosDORRIMEX(), cnn_sql_server);
                objFunciones.CrearBaseD(INSERT_TABLE_UsuariosSP_DORRIMEX(), cnn_sql_server);
                objFunciones.CrearBaseD(INSERT_TABLE_DORRIMEXEtiquetasExtras(), cnn_sql_server);
                objFunciones.CrearBaseD(INSERT_TABLE_OtrasConfiguracionesDORRIMEX(), cnn_sql_server);
                objFunciones.CrearBaseD(INSERT_TABLE_EmpresasDORRIMEX(), cnn_sql_server);
                objFunciones.CrearBaseD(INSERT_TABLE_DORRIMEXClasificacionesSPC1(), cnn_sql_server);
            }
            catch (Exception e)
            {
                // The message is kept only in a local, so the failure goes no further.
                string m = e.Message;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Upgrade paths are chosen by the integer read from DORRIMEXSolicitudes. Any value other
        /// than 18 or 12 leaves the database untouched apart from opening and closing the
        /// connection.
        /// </summary>
        public void ActualizarBaseDatos(string bd)
        {
            try
            {
                objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                objFunciones = new clsFunciones();
                System.Data.SqlClient.SqlConnection cnn_sql_server = objFuncionesConexionSQL.doConexionArchivoAcceso(bd);
                // The same call is repeated after changes so that each later decision sees the
                // current value rather than this first reading.
                int iNumeroColumnas = objFunciones.getSelectQueryUnidad("referencia", "DORRIMEXSolicitudes", "COUNT(*) (Número)", cnn_sql_server);
                // An exact match is required. A database that already reads above 18 skips this
                // path.
                if (iNumeroColumnas == 18)
                {
                    // MessageBox.Show is modal, so the upgrade waits until the user dismisses the
                    // notice.
                    MessageBox.Show("Por favor, espere un momento la base de datos se está actualizando");
                    // Show is non-modal and returns at once, so the wait form stays visible while
                    // the scripts below run on this thread.
                    frmEspera frmWaiting = new frmEspera(false, "");
                    frmWaiting.Show();
                    // Unlike CrearBaseDatos, these scripts are joined with line breaks into one
                    // string and handed to CrearBaseD in a single call.
                    StringBuilder strSQL = new StringBuilder();
                    strSQL.AppendLine(CREATE_Tabla_DORRIMEXEtiquetasExtras());
                    strSQL.AppendLine(ActualizacionTablas.ALTER_Tabla_TipoCambioDORRIMEX_1());
                    strSQL.AppendLine(ActualizacionTablas.ALTER_Tabla_SolicitudesDORRIMEX_1());
                    strSQL.AppendLine(ActualizacionTablas.ALTER_Tabla_CotizacionesDORRIMEX_1());
                    strSQL.AppendLine(ActualizacionTablas.ALTER_Tabla_CotizacionesDORRIMEX_2());
                    strSQL.AppendLine(ActualizacionTablas.ALTER_Tabla_CotizacionesDORRIMEX_3());
                    strSQL.AppendLine(ActualizacionTablas.ALTER_Tabla_CotizacionesDORRIMEX_4());
                    strSQL.AppendLine(ActualizacionTablas.ALTER_Tabla_ordenCompraDORRIMEX_1());
                    strSQL.AppendLine(ActualizacionTablas.ALTER_Tabla_ordenCompraDORRIMEX_2());
                    strSQL.AppendLine(ActualizacionTablas.ALTER_Tabla_ordenCompraDORRIMEX_3());
                    strSQL.AppendLine(ActualizacionTablas.ALTER_Tabla_ordenCompraDORRIMEX_4());
                    strSQL.AppendLine(CREATE_Tabla_DORRIMEXDepartamentosUsuario());
                    strSQL.AppendLine(CREATE_Tabla_DORRIMEXDocsRechazados());
                    strSQL.AppendLine(CREATE_PROCEDURE_paginacionProducto());
                    strSQL.AppendLine(ALTER_PROCEDURE_paginacionProducto());
                    strSQL.AppendLine(INSERT_TABLE_DepartamentosDORRIMEX());
                    strSQL.AppendLine(INSERT_TABLE_PermisosDORRIMEX());
                    strSQL.AppendLine(INSERT_TABLE_PuestosDORRIMEX());
                    strSQL.AppendLine(INSERT_TABLE_UsuariosSP_DORRIMEX());
                    // The whole batch goes over the connection opened above.
                    objFunciones.CrearBaseD(strSQL.ToString(), cnn_sql_server);
                    // Two strings from ActualizacionTablas are passed as the first two
                    // setUpdateQuery arguments with an empty third, the same call the 12 path
                    // makes.
                    objFunciones.setUpdateQuery(ActualizacionTablas.ALTER_Tabla_SolicitudesDORRIMEX_2(), ActualizacionTablas.ALTER_Tabla_SolicitudesDORRIMEX_3(), "", cnn_sql_server);
                    // Re-read to decide whether the batch took effect. Only a value above 18
                    // counts as success.
                    iNumeroColumnas = objFunciones.getSelectQueryUnidad("referencia", "DORRIMEXSolicitudes", "COUNT(*) (Número)", cnn_sql_server);
                    // Success closes this connection before the three data passes, because each
                    // pass opens and closes its own.
                    if (iNumeroColumnas > 18)
                    {
                        objFuncionesConexionSQL.doCerrarConexionSQL(cnn_sql_server);
                        //Ya se actualizo la Base de datos pero hay que modificar los datos
                        actualizarTablaSolicitudesDORRIMEX(bd);
                        // Runs after the Solicitudes pass and before the OrdenCompra pass. None of
                        // the three reads results from another, but all rely on the fields set at
                        // the top of this method.
                        actualizarTablaCotizacionesDORRIMEX(bd);
                        actualizarTablaOrdenCompraDORRIMEX(bd);
                        // The wait form is closed on both outcomes here. An exception from the
                        // passes would skip this line and go straight to the catch.
                        frmWaiting.Close();
                    }
                    else
                    {
                        frmWaiting.Close();
                        // Shown after the wait form closes, so it is not hidden behind it.
                        MessageBox.Show("Fallo la actualización de la base de datos.");
                    }
                }

                // Read again so that this branch judges the value left by the 18 path when that
                // path ran. The 12 path runs only when this read gives exactly 12.
                iNumeroColumnas = objFunciones.getSelectQueryUnidad("referencia", "DORRIMEXSolicitudes", "COUNT(*) (Número)", cnn_sql_server);
                if (iNumeroColumnas == 12)
                {
                    // Smaller upgrade: one table script and two insert scripts sent as one joined
                    // string, then the same setUpdateQuery call as the 18 path.
                    StringBuilder strSQL = new StringBuilder();
                    strSQL.AppendLine(CREATE_Tabla_DORRIMEXDepartamentosUsuario());
                    strSQL.AppendLine(INSERT_TABLE_DepartamentosDORRIMEX());
                    strSQL.AppendLine(INSERT_TABLE_PermisosDORRIMEX());
                    objFunciones.CrearBaseD(strSQL.ToString(), cnn_sql_server);
                    objFunciones.setUpdateQuery(ActualizacionTablas.ALTER_Tabla_SolicitudesDORRIMEX_2(), ActualizacionTablas.ALTER_Tabla_SolicitudesDORRIMEX_3(), "", cnn_sql_server);
                }

                // Closed here on every path that reaches this line without an exception.
                objFuncionesConexionSQL.doCerrarConexionSQL(cnn_sql_server);
            }
            catch (Exception e)
            {
                // As in CrearBaseDatos, the exception is swallowed and the method returns
                // normally.
                string m = e.Message;
            }
            finally
            { }
        }

        /// <summary>
        /// Two passes over DORRIMEXRegEstatusSolicitudes, each driven by a table from
        /// getSelectQueryBusquedaGrid. The id pass runs only if the date pass got a non-null table.
        /// </summary>
        private void actualizarTablaSolicitudesDORRIMEX(string bd)
        {
            DataTable dt_archivo_acceso;
            System.Data.SqlClient.SqlConnection cnn_sql_server;
            cnn_sql_server = objFuncionesConexionSQL.doConexionArchivoAcceso(bd);
            // Requests MAX(fecha_registro) together with referencia_solicitud, with
            // referencia_solicitud as the third argument. The loop reads the result by column
            // index, not by name.
            dt_archivo_acceso = objFunciones.getSelectQueryBusquedaGrid("DORRIMEXRegEstatusSolicitudes", "MAX(fecha_registro) (fecha), referencia_solicitud", "referencia_solicitud", cnn_sql_server);
            // A null table skips both passes, but the connection is still closed at the end.
            if (dt_archivo_acceso != null)
            {
                foreach (DataRow dr in dt_archivo_acceso.Rows)
                {
                    // Column 1 fills the SET value and the fecha_registro match, and column 0
                    // fills the referencia_solicitud match. Every value is quoted through
                    // valorLiteralSql.
                    objFunciones.setUpdateQuery("DORRIMEXRegEstatusSolicitudes", "(fecha_registro) = '" + valorLiteralSql(dr[1]) + "'", "(referencia_solicitud= '" + valorLiteralSql(dr[0]) + "') AND (fecha_registro= '" + valorLiteralSql(dr[1]) + "')", cnn_sql_server);
                }

                // Second query on the same connection, taking MAX(id) alongside
                // referencia_solicitud.
                dt_archivo_acceso = objFunciones.getSelectQueryBusquedaGrid("DORRIMEXRegEstatusSolicitudes", "MAX(id) (id), referencia_solicitud", "referencia_solicitud", cnn_sql_server);
                if (dt_archivo_acceso != null)
                {
                    foreach (DataRow dr in dt_archivo_acceso.Rows)
                    {
                        // With column 1 = 7 and referencia "ABC", the SET text becomes id = '7' ,
                        // referencia= Concat(referencia,'-7'), padre='7', leaving referencia as
                        // "ABC-7". The WHERE clause matches column 0 against referencia_solicitud
                        // and column 1 against id.
                        objFunciones.setUpdateQuery("DORRIMEXRegEstatusSolicitudes", "id = '" + valorLiteralSql(dr[1]) + "' , referencia= Concat(referencia,'-" + valorLiteralSql(dr[1]) + "'), padre='" + valorLiteralSql(dr[1]) + "'", "(referencia_solicitud= '" + valorLiteralSql(dr[0]) + "') AND (id= '" + valorLiteralSql(dr[1]) + "')", cnn_sql_server);
                    }
                }
            }
            // There is no try here, so an exception in either pass skips this close and reaches
            // the caller's catch.
            objFuncionesConexionSQL.doCerrarConexionSQL(cnn_sql_server);
        }

        /// <summary>
        /// Same two-pass shape as the Solicitudes method, on DORRIMEXRegEstatusCotizaciones with
        /// referencia_cotizacion as the third argument. The select adds a third column, which the
        /// date pass writes into referencia_solicitud.
        /// </summary>
        private void actualizarTablaCotizacionesDORRIMEX(string bd)
        {
            DataTable dt_archivo_acceso;
            System.Data.SqlClient.SqlConnection cnn_sql_server;
            cnn_sql_server = objFuncionesConexionSQL.doConexionArchivoAcceso(bd);
            // The result has three columns: index 2 holds the value taken from
            // referencia_cotizacion.
            dt_archivo_acceso = objFunciones.getSelectQueryBusquedaGrid("DORRIMEXRegEstatusCotizaciones", "MAX(fecha_registro) (fecha), referencia_solicitud, referencia_cotizacion", "referencia_cotizacion", cnn_sql_server);
            if (dt_archivo_acceso != null)
            {
                foreach (DataRow dr in dt_archivo_acceso.Rows)
                {
                    // Besides the date, column 2 overwrites referencia_solicitud, while the WHERE
                    // clause still matches on column 0 and column 1.
                    objFunciones.setUpdateQuery("DORRIMEXRegEstatusCotizaciones", "(fecha_registro) = '" + valorLiteralSql(dr[1]) + "',referencia_solicitud = '" + valorLiteralSql(dr[2]) + "'", "(referencia_solicitud= '" + valorLiteralSql(dr[0]) + "') AND (fecha_registro= '" + valorLiteralSql(dr[1]) + "')", cnn_sql_server);
                }

                dt_archivo_acceso = objFunciones.getSelectQueryBusquedaGrid("DORRIMEXRegEstatusCotizaciones", "MAX(id) (id), referencia_solicitud, referencia_cotizacion", "referencia_cotizacion", cnn_sql_server);
                if (dt_archivo_acceso != null)
                {
                    foreach (DataRow dr in dt_archivo_acceso.Rows)
                    {
                        objFunciones.setUpdateQuery("DORRIMEXRegEstatusCotizaciones", "id = '" + valorLiteralSql(dr[1]) + "' , referencia= Concat(referencia,'-" + valorLiteralSql(dr[1]) + "'), padre='" + valorLiteralSql(dr[1]) + "'", "(referencia_solicitud= '" + valorLiteralSql(dr[0]) + "') AND (id= '" + valorLiteralSql(dr[1]) + "')", cnn_sql_server);
                    }
                }
            }
            objFuncionesConexionSQL.doCerrarConexionSQL(cnn_sql_server);
        }

        /// <summary>
        /// Same two passes on DORRIMEXRegEstatusOC, with referencia_oc in the role
        /// referencia_cotizacion plays in the Cotizaciones method.
        /// </summary>
        private void actualizarTablaOrdenCompraDORRIMEX(string bd)
        {
            DataTable dt_archivo_acceso;
            System.Data.SqlClient.SqlConnection cnn_sql_server;
            cnn_sql_server = objFuncionesConexionSQL.doConexionArchivoAcceso(bd);
            dt_archivo_acceso = objFunciones.getSelectQueryBusquedaGrid("DORRIMEXRegEstatusOC", "MAX(fecha_registro) (fecha), referencia_solicitud, referencia_oc", "referencia_oc", cnn_sql_server);
            if (dt_archivo_acceso != null)
            {
                foreach (DataRow dr in dt_archivo_acceso.Rows)
                {
                    // Column 2 again goes into referencia_solicitud, and the id pass below appends
                    // "-" plus column 1 to referencia.
                    objFunciones.setUpdateQuery("DORRIMEXRegEstatusOC", "(fecha_registro) = '" + valorLiteralSql(dr[1]) + "',referencia_solicitud = '" + valorLiteralSql(dr[2]) + "'", "(referencia_solicitud= '" + valorLiteralSql(dr[0]) + "') AND (fecha_registro= '" + valorLiteralSql(dr[1]) + "')", cnn_sql_server);
                }

                dt_archivo_acceso = objFunciones.getSelectQueryBusquedaGrid("DORRIMEXRegEstatusOC", "MAX(id) (id), referencia_solicitud, referencia_oc", "referencia_oc", cnn_sql_server);
                if (dt_archivo_acceso != null)
                {
                    foreach (DataRow dr in dt_archivo_acceso.Rows)
                    {
                        objFunciones.setUpdateQuery("DORRIMEXRegEstatusOC", "id = '" + valorLiteralSql(dr[1]) + "' , referencia= Concat(referencia,'-" + valorLiteralSql(dr[1]) + "'), padre='" + valorLiteralSql(dr[1]) + "'", "(referencia_solicitud= '" + valorLiteralSql(dr[0]) + "') AND (id= '" + valorLiteralSql(dr[1]) + "')", cnn_sql_server);
                    }
                }
            }
            objFuncionesConexionSQL.doCerrarConexionSQL(cnn_sql_server);
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a '...' SQL literal, turning O'Neil
        /// into O''Neil. A DBNull cell becomes an empty string, and a plain null would throw.
        /// </summary>
        private static string valorLiteralSql(object valor)
        {
            return valor.ToString().Replace("'", "''");
        }
    }
}
