/*
 * Fills three grids on the consultation window, for requests, quotations and purchase orders, and
 * then narrows each grid locally as the user types or picks options. Each SELECT_ method turns the
 * license date field into a lower date bound and opens a connection for the current company. It
 * reads three settings from the first row of dtConfigUsuarios to choose a department or user
 * restriction, runs the query through objFunciones.getSelectQueryBusquedaGrid and binds the result
 * to its grid. The constant derived tables map the program's own tables onto the column names the
 * queries read, filling columns that have no source with blanks or zeros. Each SEARCH_ method
 * works only on its DataTable already loaded by the matching SELECT_ method, and rebuilds that
 * view's RowFilter from scratch on every call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmConsultaSolicitudes : Form
    {
        // Las solicitudes (SolM), las cotizaciones enviadas (Cotizaciones), las órdenes de compra (OrdenesCompra) y los usuarios
        // que guarda el programa, con los nombres de columna que leen las consultas de esta ventana.
        private const string tablaSolicitud = "(SELECT CAST(SM.idSolicitud AS varchar(30)) AS SOLICITUD, SM.idSolicitud AS IDSOLICND, SM.idSolicitud AS CONSECUT, SM.FechaSolicitud AS FECHAHORAALTA, SM.FechaSolicitud AS FEC_COM, D.nomDepartamento AS CC, '' AS IDPROVEED, '' AS CODFAM_P1, '' AS Codigo_Fo, '' AS Codigo_P1, NULL AS Codigo_P2, NULL AS Codigo_P3, "
            + "CAST(SM.idUsuario AS varchar(30)) AS USUARIO, CASE WHEN SM.ITEstatus = 'AUTORIZADA' THEN 1 ELSE 0 END AS STATUS_AUT, CASE WHEN SM.ITEstatus = 'Rechazado' THEN 1 ELSE 0 END AS STATUS_REC, 0 AS ENTREGADO, 0 AS Compra, ISNULL(P.CODIGO + ' ' + P.NOMBRE, '') AS NOMBRE, D.nomDepartamento AS departa_final "
            + "FROM SolM SM LEFT JOIN Departamentos D ON D.idDepartamento = SM.idDepartamento LEFT JOIN PROYECTOS P ON P.IDPROYECTO = SM.idProyecto)";
        /// <summary>
        /// REFCOMPRA is the highest non-cancelled order id that points at the quotation, or 0 when
        /// there is none; a NULL Cancelada counts as not cancelled. For example, orders 5
        /// (cancelled) and 3 give 3. The request and order queries below test REFCOMPRA against 0
        /// and follow it to the order folio.
        /// </summary>
        private const string tablaCotizacion = "(SELECT CAST(C.IDCotizacion AS varchar(30)) AS DOCUMENTO, C.IDCotizacion AS SERIE, C.Fecha AS FEC_COT, C.CodigoProveedor AS IDPROVEED, ISNULL((SELECT MAX(O.IDOrdenCompra) FROM OrdenesCompra O WHERE O.IDCotizacion = C.IDCotizacion AND ISNULL(O.Cancelada, 0) = 0), 0) AS REFCOMPRA, "
            + "C.IDSolicitudCot AS IDSOLIC, '' AS CODFAM_G2, '' AS CODFAM_O, '' AS NOMBRE, 0 AS CANTIDAD, '' AS UNIDAD, 0 AS TOTAL, 0 AS PRECUNIT, CAST(C.IDProyecto AS varchar(30)) AS IDPROYECTO, 0 AS CANTREC, C.IDCotizacion AS IDCOTIZA FROM Cotizaciones C)";
        /// <summary>
        /// Only non-cancelled orders appear here. FOLIO is the order id as text, CONSECUT carries
        /// the request id so orders can be matched to visible requests, and IDTIPOMONEDA is fixed
        /// at 1 for the currency join in SELECT_OrdenCompras.
        /// </summary>
        private const string tablaCompras = "(SELECT IDOrdenCompra AS ID, CAST(IDOrdenCompra AS varchar(20)) AS FOLIO, FechaGeneracion AS FECHA, CAST(IDSolicitud AS varchar(30)) AS Solicitud, '' AS CodPart, '' AS CONDPAGO, '' AS CODFAM_G2, Estatus AS pagado, CodProveedor AS IDPROVEED, 1 AS IDTIPOMONEDA, IDSolicitud AS CONSECUT, 0 AS PAGOANTIC FROM OrdenesCompra WHERE ISNULL(Cancelada, 0) = 0)";
        /// <summary>
        /// One row per order, cancelled or not, with IDORDEN equal to ID so the inner join pairs
        /// each order with itself. NUMERO is always 1, which makes NumeroPartida 0, and AUTORIZADO
        /// is 1 only when Estatus equals 'AUTORIZADA'.
        /// </summary>
        private const string tablaCompraD = "(SELECT IDOrdenCompra AS ID, IDOrdenCompra AS IDORDEN, CASE WHEN Estatus = 'AUTORIZADA' THEN 1 ELSE 0 END AS AUTORIZADO, '' AS CODFAMART, '' AS NOMDOLAR, 0 AS CANT_OC, '' AS UNIDAD, 0 AS PRECIOUNIT, 0 AS IMPARTDOL, 1 AS NUMERO, '' AS IDPROYECTO FROM OrdenesCompra)";
        /// <summary>
        /// The user id is cast to varchar so it can be compared with the text USUARIO column that
        /// tablaSolicitud produces.
        /// </summary>
        private const string tablaUsuarios = "(SELECT CAST(IDUsuario AS varchar(30)) AS IDUSUARIO, nombre AS NOMBRE FROM Usuarios)";

        #region ----------------- Funciones y Procedimientos Propios -----------------
        /// <summary>
        /// Converts a slash-separated date string to DateTime. When the machine's short date
        /// pattern is dd/MM/yyyy, the first two parts are swapped before Convert.ToDateTime, so
        /// parts a/b/c become b/a/c; otherwise the string is converted as it stands with the
        /// current culture. Input with fewer than three slash-separated parts makes the swap branch
        /// throw.
        /// </summary>
        private DateTime formatoFechaPC(string fechaVenceLicencia) {
            string formatoFecha = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            DateTime fVL;

            if (formatoFecha.Equals("dd/MM/yyyy") || formatoFecha.Equals("dd/MM/yyyy") || formatoFecha.Equals("dd/MM/yyyy") || formatoFecha.Equals("dd/MM/yyyy")) {
                string[] fechaArray = fechaVenceLicencia.Split(Convert.ToChar("/"));
                string fechaFormatoCultura = fechaArray[1] + "/" + fechaArray[0] + "/" + fechaArray[2];
                fVL = Convert.ToDateTime(fechaFormatoCultura);
            } else {
                fVL = Convert.ToDateTime(fechaVenceLicencia);
            }

            return fVL;
        }

        /// <summary>
        /// Función que obtiene la solicitudes registradas
        /// </summary>
        public void SELECT_Solicitudes() {
            // querySB and dtSolicitud are replaced here, so a table from an earlier load is not
            // reused if this query fails.
            querySB = new StringBuilder();
            dtSolicitud = new DataTable();
            validarFecha = "";
            string departamentosAutorizados = "";
            bool validarRelacionDepartamento = false, usuarioSinFiltroPorDepartamentos = false;

            try {
                // FecVenLic must match dd/MM/yyyy exactly or ParseExact throws, which the catch
                // below reports. The parsed date, rewritten with formatoFechaSQL, becomes the
                // lower bound on the request date.
                if (FecVenLic != null && FecVenLic.Length > 0) {
                    fechaVenceLicencia = DateTime.ParseExact(FecVenLic, "dd/MM/yyyy", null);
                    validarFecha = fechaVenceLicencia.ToString(formatoFechaSQL);
                }

                // Nothing is queried and the grid is left as it was when empresa is blank.
                if (empresa.Trim().Length > 0) {
                    conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                    if (conexion.State == ConnectionState.Open) {

                        // dtConfigUsuarios needs at least one row with three columns, the first
                        // two convertible to bool. Column 2 is read as department text or as a
                        // user id, depending on column 0.
                        validarRelacionDepartamento = Convert.ToBoolean(dtConfigUsuarios.Rows[0][0]);
                        usuarioSinFiltroPorDepartamentos = Convert.ToBoolean(dtConfigUsuarios.Rows[0][1]);
                        departamentosAutorizados = dtConfigUsuarios.Rows[0][2].ToString();

                        // permiso is compared as the text "True"; any other value skips the query
                        // but the connection is still closed.
                        if (permiso == "True") {
                            querySB.Clear();
                            // With the ORDER BY on FEC_COM descending, TOP (400) keeps the 400
                            // newest grouped requests.
                            querySB.AppendLine("SELECT TOP (400) Solicitud");
                            // FECHAHORAALTA is not in the GROUP BY, so it is wrapped in MAX; the
                            // result is the time of day of the latest registration in the group,
                            // shown as text.
                            querySB.AppendLine("     , CONVERT(varchar(MAX), CONVERT(time, max(solicitudd.FECHAHORAALTA), 0)) AS HoraRegistro");
                            querySB.AppendLine("     , FEC_COM AS FechaRegistro");
                            querySB.AppendLine("     , CC AS CCosto");
                            // Holgura is the number of days from the request date to today, whose
                            // date is inserted as a literal; a request made three days ago gives
                            // 3.
                            querySB.AppendLine(@"     , DATEDIFF(dd, solicitudd.FEC_COM, '" + DateTime.Today.ToString(formatoFechaSQL) + "') AS Holgura");
                            // Cotizacio is the document of the highest-numbered quotation for the
                            // request, or NULL when the request has none.
                            querySB.AppendLine("     , (SELECT TOP 1 cotizacion.documento FROM " + tablaCotizacion + " cotizacion WHERE cotizacion.IDSOLIC = solicitudd.IDSOLICND ORDER BY cotizacion.SERIE DESC) AS Cotizacio");
                            // Follows that same latest quotation's REFCOMPRA to the order folio.
                            // COALESCE turns a missing quotation or order into 0, and
                            // SEARCH_Solicitud's pending and authorized filters test OrdenCompra =
                            // 0.
                            querySB.AppendLine(@"     , COALESCE((SELECT TOP 1 CONVERT(int, FOLIO) FROM " + tablaCompras + " compras WHERE compras.ID = (SELECT TOP 1 cotizacion.REFCOMPRA FROM " + tablaCotizacion + " cotizacion WHERE cotizacion.IDSOLIC = solicitudd.IDSOLICND ORDER BY cotizacion.SERIE DESC)), 0) AS OrdenCompra");
                            // A binary collation is forced on the provider id so the comparison
                            // does not depend on each table's collation; the subquery must return
                            // at most one row or SQL Server raises an error.
                            querySB.AppendLine("     , (SELECT cpprov.ccnomprov FROM cpprov WHERE cpprov.ccidprov COLLATE SQL_Latin1_General_BIN = solicitudd.IDPROVEED) AS Proveedor");
                            querySB.AppendLine("     , (SELECT codfam_p1.DESCRIPCIO FROM codfam_p1 WHERE codfam_p1.CODFAM_P1 = solicitudd.CODFAM_P1) AS Partida");
                            // NULL second and third codes are replaced by empty text so the
                            // concatenation is not NULL; the separating spaces stay either way.
                            querySB.AppendLine("     , SolicitudD.Codigo_Fo + ' ' + SolicitudD.Codigo_P1 + ' ' + CASE WHEN SolicitudD.Codigo_P2 IS NULL THEN '' ELSE SolicitudD.Codigo_P2 END + ' ' + CASE WHEN SolicitudD.Codigo_P3 IS NULL THEN '' ELSE SolicitudD.Codigo_P3 END AS Codigo");
                            // USUARIO is not grouped, so its MAX is used to look up the
                            // requester's name in tablaUsuarios.
                            querySB.AppendLine("     , (SELECT users.NOMBRE FROM " + tablaUsuarios + " users WHERE users.IDUSUARIO = max(solicitudd.USUARIO COLLATE SQL_Latin1_General_BIN)) AS Usuario");
                            querySB.AppendLine("     , STATUS_AUT AS Autorizado");
                            querySB.AppendLine("     , STATUS_REC AS Rechazado");
                            querySB.AppendLine("     , CONVERT(varchar(max), ENTREGADO) AS SurtidoAlmacen");
                            // NOMBRE holds the project code and name, and SEARCH_Solicitud filters
                            // on it when the project check box is set.
                            querySB.AppendLine("     , SolicitudD.IDSOLICND, NOMBRE, max(SolicitudD.USUARIO) AS IDSolicitante");
                            querySB.AppendLine("FROM " + tablaSolicitud + " as SolicitudD");
                            // CONSECUT is the request id, so only positive ids pass.
                            querySB.AppendLine("WHERE (SolicitudD.CONSECUT > 0) AND");
                            querySB.AppendLine("      SolicitudD.FEC_COM >= '" + validarFecha + "'");

                            // Three cases: column 0 and column 1 both true add a LIKE on the
                            // department name plus the condition text in
                            // IDsDepartamentosAutorizadosUsuario, inserted as is; column 0 true
                            // with column 1 false adds nothing, so every request is listed; column
                            // 0 false lists only requests whose user id equals column 2.
                            if (validarRelacionDepartamento)
                            {
                                if (usuarioSinFiltroPorDepartamentos) {
                                    // IDsDepartamentosAutorizadosUsuario must be a complete
                                    // boolean SQL expression, because it follows AND directly.
                                    querySB.AppendLine("      AND departa_final LIKE '%" + departamentosAutorizados + "%' AND " + IDsDepartamentosAutorizadosUsuario + "");
                                }
                            } else {
                                querySB.AppendLine(@"      AND solicitudd.usuario = '" + departamentosAutorizados + "'");
                            }

                            // Every column selected without an aggregate must appear here; a new
                            // column in the SELECT list needs an entry here or an aggregate around
                            // it.
                            querySB.AppendLine("GROUP BY SolicitudD.IDSOLICND, SolicitudD.Codigo_Fo, SolicitudD.Codigo_P1, SolicitudD.Codigo_P2, SolicitudD.Codigo_P3, SolicitudD.FEC_COM, SolicitudD.CC, SolicitudD.IDPROVEED, SolicitudD.CODFAM_P1, SolicitudD.STATUS_AUT, SolicitudD.STATUS_REC, SolicitudD.ENTREGADO, SolicitudD.Compra, SolicitudD.NOMBRE, SolicitudD.SOLICITUD");
                            querySB.AppendLine("ORDER BY SolicitudD.FEC_COM DESC;");
                            dtSolicitud = objFunciones.getSelectQueryBusquedaGrid(querySB.ToString(), conexion);

                            // When the query returns no rows the grid keeps the source it already
                            // had, while dtSolicitud holds the new empty table.
                            if (dtSolicitud != null && dtSolicitud.Rows.Count > 0) {
                                dgvSolicitud.DataSource = dtSolicitud;
                            }
                        }

                        // The connection is closed after the query, whether or not permiso allowed
                        // it to run.
                        objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                    }
                }
            } catch (Exception ex) {
                // Any exception raised above, from date parsing, the connection or the query, is
                // shown in a message box and the method returns.
                MessageBox.Show("Error al cargar el grid \nError: " + ex.Message, "Mensaje de Sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        
        /// <summary>
        /// Función que obtiene las cotizaciones regsitradas
        /// </summary>
        public void SELECT_Cotizacion() {
            // querySB is cleared here but not recreated, so it must already hold a StringBuilder.
            // This method has no exception handler, so errors reach the caller.
            validarFecha = "";
            bool validarRelacionDepartamento = true, usuarioSinFiltroPorDepartamentos = false;
            string departamentosAutorizados = "";

            if (FecVenLic != null && FecVenLic.Length > 0) {
                fechaVenceLicencia = DateTime.ParseExact(FecVenLic, "dd/MM/yyyy", null);
                validarFecha = fechaVenceLicencia.ToString(formatoFechaSQL);
            }

            if (empresa.Trim().Length > 0) {
                conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                if (conexion.State == ConnectionState.Open) {

                    // The same three settings as in SELECT_Solicitudes decide the restriction; the
                    // defaults set above are always overwritten once the connection is open.
                    validarRelacionDepartamento = Convert.ToBoolean(dtConfigUsuarios.Rows[0][0]);
                    usuarioSinFiltroPorDepartamentos = Convert.ToBoolean(dtConfigUsuarios.Rows[0][1]);
                    departamentosAutorizados = dtConfigUsuarios.Rows[0][2].ToString();

                    querySB.Clear();
                    // No permiso check is made here; the ten newest quotations by FEC_COT are
                    // returned.
                    querySB.AppendLine("SELECT TOP (10) cotizacion.DOCUMENTO AS COTIZACION");
                    querySB.AppendLine("     , CAST(FEC_COT AS DATE) AS FECHA_COT");
                    // The id and the provider name are joined with ' - '; if no provider row
                    // matches, the concatenation with NULL gives NULL under SQL Server's default
                    // setting.
                    querySB.AppendLine("     , IDPROVEED + ' - ' + (SELECT cpprov.ccnomprov FROM cpprov WHERE cpprov.ccidprov COLLATE sql_latin1_general_bin = cotizacion.IDPROVEED) AS IDPROVEED");
                    querySB.AppendLine("     , (SELECT PLAZOPAGO FROM proveedores WHERE proveedores.CodProveedor COLLATE sql_latin1_general_bin = cotizacion.IDPROVEED) AS PLAZO_PAGO");
                    // COMPRA is 0 when the quotation has no live order, and SEARCH_Cotizaciones
                    // separates captured from not captured quotations with COMPRA > 0 and COMPRA =
                    // 0.
                    querySB.AppendLine("     , REFCOMPRA AS COMPRA");
                    // The order's folio and, on the next line, its date are looked up through the
                    // same REFCOMPRA, so both are NULL when no live order matches.
                    querySB.AppendLine("     , (SELECT FOLIO FROM " + tablaCompras + " COMPRAS WHERE COMPRAS.ID = cotizacion.REFCOMPRA) AS ORDEN_COMPRA");
                    querySB.AppendLine("     , (SELECT CAST(FECHA AS DATE) FROM " + tablaCompras + " COMPRAS WHERE COMPRAS.ID = cotizacion.REFCOMPRA) AS FECHA_OC");
                    querySB.AppendLine("     , IDSOLIC AS SOLICIT");
                    querySB.AppendLine("     , (SELECT codfam_p1.DESCRIPCIO FROM codfam_p1 WHERE codfam_p1.CODFAM_P1 COLLATE sql_latin1_general_bin = cotizacion.CODFAM_G2) AS PARTIDA");
                    querySB.AppendLine("     , CODFAM_O AS CODIGO");
                    querySB.AppendLine("     , NOMBRE AS ARTICULO");
                    querySB.AppendLine("     , CANTIDAD");
                    querySB.AppendLine("     , UNIDAD");
                    querySB.AppendLine("     , TOTAL");
                    querySB.AppendLine("     , PRECUNIT AS PRECIO_UNITARIO");
                    // PROYECTO holds the project code that SEARCH_Cotizaciones matches against the
                    // chosen project.
                    querySB.AppendLine("     , (SELECT CODIGOPROY FROM proyectos WHERE proyectos.CODIGOINTERNO = cotizacion.IDPROYECTO) AS PROYECTO");
                    querySB.AppendLine("     , IDCOTIZA");
                    querySB.AppendLine("FROM " + tablaCotizacion + " cotizacion");
                    querySB.AppendLine("WHERE FEC_COT >= '" + validarFecha + "'");
                    // IDSOLIC > 0 keeps only quotations tied to a request.
                    querySB.AppendLine("      AND IDSOLIC > 0");
                    querySB.AppendLine("      AND CANTREC >= 0");

                    // Same three cases as for requests, but the restriction is applied through an
                    // IN over the ids of the requests in tablaSolicitud that pass it.
                    if (validarRelacionDepartamento) {
                        if (usuarioSinFiltroPorDepartamentos) {
                            querySB.AppendLine(@"AND cotizacion.IDSOLIC IN (SELECT solicitud.IDSOLICND FROM " + tablaSolicitud + " solicitud WHERE solicitud.departa_final LIKE '%" + departamentosAutorizados + @"%' AND " + IDsDepartamentosAutorizadosUsuario + ")");
                        }
                    } else {
                        querySB.AppendLine(@"AND cotizacion.IDSOLIC IN (SELECT solicitud.IDSOLICND FROM " + tablaSolicitud + " solicitud WHERE solicitud.usuario = '" + departamentosAutorizados + "')");
                    }

                    querySB.AppendLine("ORDER BY FEC_COT DESC");
                    dtCotizacion = objFunciones.getSelectQueryBusquedaGrid(querySB.ToString(), conexion);

                    if (dtCotizacion != null && dtCotizacion.Rows.Count > 0)
                    {
                        dgvCotizacion.DataSource = dtCotizacion;
                    }
                    // The connection is closed only after a successful query and binding.
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                }
            }
        }

        /// <summary>
        /// Función que obtiene las ordenes de compras registradas
        /// </summary>
        public void SELECT_OrdenCompras() {
            // querySB is recreated here, unlike in SELECT_Cotizacion.
            querySB = new StringBuilder();
            bool validarRelacionDepartamento = false, usuarioSinFiltroPorDepartamentos = false;
            string departamentosAutorizados = "";
            validarFecha = "";

            if (FecVenLic != null && FecVenLic.Length > 0) {
                fechaVenceLicencia = DateTime.ParseExact(FecVenLic, "dd/MM/yyyy", null);
                validarFecha = fechaVenceLicencia.ToString(formatoFechaSQL);
            }

            if (empresa.Trim().Length > 0) {
                conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                if (conexion.State == ConnectionState.Open) {

                    validarRelacionDepartamento = Convert.ToBoolean(dtConfigUsuarios.Rows[0][0]);
                    usuarioSinFiltroPorDepartamentos = Convert.ToBoolean(dtConfigUsuarios.Rows[0][1]);
                    departamentosAutorizados = dtConfigUsuarios.Rows[0][2].ToString();

                    if (permiso == "True")
                    {
                        querySB.Clear();
                        // Each order yields one row through tablaCompraD, so TOP (10) gives the
                        // ten newest orders.
                        querySB.AppendLine("SELECT TOP (10) Folio");
                        querySB.AppendLine("     , CAST(Fecha AS date) AS Fecha");
                        querySB.AppendLine("     , Solicitud");
                        querySB.AppendLine("     , CodPart AS CCosto");
                        // The provider name comes from the left join below; with no match the
                        // whole value is NULL.
                        querySB.AppendLine("     , COMPRAS.IDPROVEED + ' - ' + cpprov.ccnomprov AS Proveedor");
                        querySB.AppendLine("     , COMPRAS.CONDPAGO AS Condiciones");
                        querySB.AppendLine("     , (SELECT codfam_p1.DESCRIPCIO FROM codfam_p1 WHERE codfam_p1.CODFAM_P1 COLLATE sql_latin1_general_bin = COMPRAS.CODFAM_G2) AS Partida");
                        querySB.AppendLine("     , compraD.AUTORIZADO");
                        querySB.AppendLine("     , pagado AS Pagada");
                        // Holgura is the number of days from the order's generation date to today.
                        querySB.AppendLine("     , DATEDIFF(dd, Fecha, '" + DateTime.Today.ToString(formatoFechaSQL) + "') AS Holgura");
                        querySB.AppendLine("     , CODFAMART AS Codigo");
                        querySB.AppendLine("     , NOMDOLAR AS Nombre");
                        querySB.AppendLine("     , proyectos.NOMBRE AS Proyecto");
                        querySB.AppendLine("     , CANT_OC AS Cantidad");
                        querySB.AppendLine("     , UNIDAD");
                        querySB.AppendLine("     , PRECIOUNIT AS PrecioU");
                        querySB.AppendLine("     , '' AS PrecioDolar");
                        querySB.AppendLine("     , IMPARTDOL AS Descuento");
                        querySB.AppendLine("     , COMPRAS.ID");
                        querySB.AppendLine("     , compraD.ID AS IDORDENCD");
                        querySB.AppendLine("     , mone.DESCR AS Moneda");
                        // NUMERO is always 1 in tablaCompraD, so NumeroPartida is 0 for every row.
                        querySB.AppendLine("     , NUMERO-1 AS NumeroPartida");
                        querySB.AppendLine("     , PAGOANTIC AS Pago_Anticipado");
                        querySB.AppendLine("FROM " + tablaCompras + " COMPRAS");
                        // tablaCompras excludes cancelled orders, so this inner join drops the
                        // cancelled rows that tablaCompraD still contains.
                        querySB.AppendLine("     INNER JOIN " + tablaCompraD + " compraD ON COMPRAS.ID = compraD.IDORDEN");
                        querySB.AppendLine("     LEFT JOIN codfam_p1 WITH (NOLOCK) ON codfam_p1.CODFAM_P1 COLLATE sql_latin1_general_bin = COMPRAS.CODFAM_G2");
                        querySB.AppendLine("     LEFT JOIN cpprov ON cpprov.ccidprov COLLATE SQL_Latin1_General_BIN = COMPRAS.IDPROVEED");
                        querySB.AppendLine("     LEFT OUTER JOIN mone on mone.IDTIPOMON = COMPRAS.IDTIPOMONEDA");
                        querySB.AppendLine("     LEFT OUTER JOIN proyectos on proyectos.CODIGOINTERNO = compraD.IDPROYECTO");
                        // FOLIO is the order id as text; it is cast back to int to keep positive
                        // ids only.
                        querySB.AppendLine("WHERE CAST(FOLIO AS INT) > 0");

                        if (validarRelacionDepartamento)
                        {
                            if (usuarioSinFiltroPorDepartamentos)
                            {
                                querySB.AppendLine("      AND");
                                // compras.CONSECUT is the request id, so an order is shown only
                                // when its request passes the same department filter as in the
                                // request list.
                                querySB.AppendLine("      compras.CONSECUT in (SELECT CONSECUT FROM " + tablaSolicitud + " solicitud WHERE departa_final LIKE '%" + departamentosAutorizados + "%' AND " + IDsDepartamentosAutorizadosUsuario + ")");
                            }
                        } else {
                            querySB.AppendLine("      AND");
                            // When column 0 of the settings is false, only orders whose request
                            // belongs to the user id in column 2 are kept.
                            querySB.AppendLine("      compras.CONSECUT in (SELECT CONSECUT FROM " + tablaSolicitud + " solicitud WHERE usuario = '" + departamentosAutorizados + "')");
                        }

                        // NumeroPartida sorts the lines of one order; since it is always 0 here,
                        // the date alone decides the order.
                        querySB.AppendLine("ORDER BY Fecha DESC, NumeroPartida");
                        dtOrdenCompra = objFunciones.getSelectQueryBusquedaGrid(querySB.ToString(), conexion);

                        if (dtOrdenCompra != null && dtOrdenCompra.Rows.Count > 0) {
                            dgvOrdenCompra.DataSource = dtOrdenCompra;
                        }
                    }
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                }
            }
        }

        /// <summary>
        /// Función que busca la solicitudes según aplique
        /// </summary>
        private void SEARCH_Solicitud() {
            // Builds a DataView RowFilter expression, not SQL, from the search box, the status
            // radio buttons and the project check box; an empty expression removes any filter.
            string query = "";

            if (dtSolicitud != null && dtSolicitud.Rows.Count > 0) {
                if (txtBuscarSolicitud.Text.Trim().Length > 0) {
                    // Single quotes are doubled so the text stays inside the filter's string
                    // literals; for example a'b becomes a''b.
                    string busqueda = txtBuscarSolicitud.Text.Replace("'", "''");
                    query = "(Solicitud like '%" + busqueda + "%' OR CCosto like '%" + busqueda + "%' OR Codigo like '%" + busqueda + "%' OR Proveedor like '%" + busqueda + "%' OR Partida like '%" + busqueda + "%' OR Usuario like '%" + busqueda + "%')";
                }

                // Each checked option adds its conditions with AND after the text search. Pending
                // means neither authorized nor rejected and with no purchase order.
                if (rbPendientesSolicitud.Checked) {
                    query += (query != "" ? " AND Autorizado = 0 AND Rechazado = 0 AND OrdenCompra = 0" : "Autorizado = 0 AND Rechazado = 0 AND OrdenCompra = 0");
                }
                if (rbRechazadasSolicitud.Checked) {
                    query += (query != "" ? " AND Rechazado = 1" : "Rechazado = 1");
                }
                // Authorized means authorized, not rejected and not yet turned into a purchase
                // order.
                if (rbAutorizadasSolicitud.Checked) {
                    query += (query != "" ? " AND Autorizado = 1 AND Autorizado = 1 AND Rechazado = 0 AND OrdenCompra = 0" : "Autorizado = 1 AND Autorizado = 1 AND Rechazado = 0 AND OrdenCompra = 0");
                }
                if (rbSurtirAlmacenSolicitud.Checked) {
                    query += (query != "" ? " AND SurtidoAlmacen = 1" : "SurtidoAlmacen = 1");
                }
                if (chkbFiltroProyectoSolicitud.CheckState == CheckState.Checked) {
                    // NOMBRE holds the project code and name, so a LIKE on codigoProyectoSolicitud
                    // matches the chosen project.
                    query += (query != "" ? " AND NOMBRE like '%" + codigoProyectoSolicitud + "%'" : "NOMBRE like '%" + codigoProyectoSolicitud + "%'");
                }

                // Setting RowFilter applies the expression at once to the table's default view.
                dtSolicitud.DefaultView.RowFilter = query;
            }
        }

        /// <summary>
        /// Función que busca la cotizaciones según aplique
        /// </summary>
        private void SEARCH_Cotizaciones() {
            string query = "";
            if (dtCotizacion != null && dtCotizacion.Rows.Count > 0) {
                if (txtBusquedaCotizacion.Text.Trim().Length > 0) {
                    string busqueda = txtBusquedaCotizacion.Text.Replace("'", "''");
                    // The search text is matched against the document, provider, order folio, item
                    // group and project columns.
                    query = "(COTIZACION like '%" + busqueda + "%' OR IDPROVEED like '%" + busqueda + "%' OR ORDEN_COMPRA like '%" + busqueda + "%' OR PARTIDA like '%" + busqueda + "%' OR PROYECTO like '%" + busqueda + "%')";
                }

                if (rbCapturadasCotizaciones.Checked) {
                    // Captured quotations are those with a live purchase order, and not captured
                    // quotations have COMPRA equal to 0.
                    query += (query != "" ? " AND COMPRA > 0" : "COMPRA > 0");
                }
                if (rbNoCapturadasCotizaciones.Checked)
                {
                    query += (query != "" ? " AND COMPRA = 0" : "COMPRA = 0");
                }
                if (chkbProyectoCotizaciones.CheckState == CheckState.Checked) {
                    query += (query != "" ? " AND PROYECTO like '%" + codigoProyectoCotizacion + "%'" : "PROYECTO like '%" + codigoProyectoCotizacion + "%'");
                }
                
                // The filter replaces any earlier one, because the expression is rebuilt on every
                // call.
                dtCotizacion.DefaultView.RowFilter = query;
            }
        }

        /// <summary>
        /// Función que busca la ordenes de compra según aplique
        /// </summary>
        private void SEARCH_OrdenCompra() {
            string query = "";
            if (dtOrdenCompra != null && dtOrdenCompra.Rows.Count > 0) {
                if (txtBusquedaOrdenCompra.Text.Trim().Length > 0) {
                    string busqueda = txtBusquedaOrdenCompra.Text.Replace("'", "''");
                    // Only the search text and the project box filter orders; no status options
                    // apply here.
                    query = "(Folio like '%" + busqueda + "%' OR Solicitud like '%" + busqueda + "%' OR CCosto like '%" + busqueda + "%' OR Proveedor like '%" + busqueda + "%' OR Partida like '%" + busqueda + "%' OR Codigo like '%" + busqueda + "%' OR Proyecto like '%" + busqueda + "%' OR Moneda like '%" + busqueda + "%')";
                }

                if (chkbProyectoOrdenCompra.CheckState == CheckState.Checked) {
                    query += (query != "" ? " AND Proyecto like '%" + codigoProyectoOrdenCompra + "%'" : "Proyecto like '%" + codigoProyectoOrdenCompra + "%'");
                }

                // The view filter applies immediately to the default view of dtOrdenCompra.
                dtOrdenCompra.DefaultView.RowFilter = query;
            }
        }
        #endregion
    }
}
