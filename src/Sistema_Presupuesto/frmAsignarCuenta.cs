/*
 * Windows Forms dialog that assigns an accounting account and a segment id to each line of a
 * purchase order, checks each choice against the available budget, and saves the result. On load
 * it reads the TABLA setting from CONFIG_PROPIEDADES_COMPRAS. The value "OrdenCompraDetalle"
 * selects the 12-column order layout; any other value selects the 14-column movement layout. That
 * string, kept in consultarConfiguracion, then decides which cell indices every handler reads and
 * writes. Account pickers open frmCuentas, validate the amount with getCuentaDisponible and write
 * the chosen account into the grid. Accept requires every row to have an account and then runs one
 * of the two save methods; cancel removes the imported order data and its SDK document.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Globalization;

namespace Sistema_Presupuesto
{
    public partial class frmAsignarCuenta : Form
    {
        
        /// <summary>
        /// Opens and closes the SQL connection for the company in empresa; each database method
        /// here gets its connection through this helper.
        /// </summary>
        clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();
        /// <summary>
        /// Runs the generic select, insert, update and delete calls; every call is given the
        /// connection explicitly, so all statements of one save share the same connection.
        /// </summary>
        clsFunciones objFunciones = new clsFunciones();

        /// <summary>
        /// Wait window shown while saving or deleting; a new instance is created each time and
        /// closed when that work ends.
        /// </summary>
        frmEspera objEspera;

        int IdMov = 0;
        int idusuario = 0;
        int idOrdenCompra = 0;

        /// <summary>
        /// Company key passed to every SQL connection and to each SDK company open.
        /// </summary>
        string empresa = "";
        /// <summary>
        /// The save methods pass this value to actualizarComprometidoCuenta and
        /// actualizarComprometidoSegmento as their idOrdenCompra argument, so ORDENCOMPRA is looked
        /// up by IDSOLICITUD with it; the grid fills also write it into a hidden column.
        /// </summary>
        int idSolicitud = 0;

        /// <summary>
        /// Stays empty until the Load handler fills it with the TABLA setting; all later branches
        /// compare it with "OrdenCompraDetalle".
        /// </summary>
        string consultarConfiguracion = "";
        /// <summary>
        /// .NET format string used to turn DateTime values into the text of SQL date literals.
        /// </summary>
        string formatoFecha = "";
        string periodoPresupuesto = "";

        /// <summary>
        /// Set true after an account pick passes validation, and false after a failed pick, a
        /// cancel or a close; the Accept handler leaves it unchanged. getEstatusProceso exposes it
        /// to the caller.
        /// </summary>
        bool estatusProceso = false;

        public frmAsignarCuenta(string empresas, int idUser, int idOrdenCompra, int idSolicitud, string formatoFecha, string periodoPresupuesto)
        {
            // Only stores the arguments; the database is not touched until the Load event runs.
            InitializeComponent();
            empresa = empresas;
            this.idusuario = idUser;
            this.idOrdenCompra = idOrdenCompra;
            this.idSolicitud = idSolicitud;
            this.formatoFecha = formatoFecha;
            this.periodoPresupuesto = periodoPresupuesto;
        }

        /*Metodo para asignar cuenta en OrdenCompraMoviminetos*/
        private bool asignarCuentaMovimiento()
        {
            // Saves the movement layout. It reads each row by position: 0 IdDetalle, 1 IdOCM, 7
            // amount, 10 account and 13 the segment id written by the picker. All rows share one
            // connection, which is closed before every return. respuesta starts true and is
            // returned as the result; with no rows the method only opens and closes the connection
            // and returns true.
            bool respuesta = true;

            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            foreach (DataGridViewRow a in dgvCompra.Rows)
            {

                int idDetalle = Convert.ToInt32(a.Cells[0].Value.ToString());
                int idOCM = Convert.ToInt32(a.Cells[1].Value.ToString());
                string cuenta = a.Cells[10].Value.ToString();
                int idSegmento = Convert.ToInt32(a.Cells[11].Value.ToString());
                float monto = float.Parse(a.Cells[7].Value.ToString());
                int idOC = Convert.ToInt32(a.Cells[13].Value.ToString());
                                               
                // Doubling apostrophes keeps an apostrophe in the account text from ending the SQL
                // string literal. The account goes to SEGMENTO and the picked segment id to
                // ID_CLASIFICACION of this movement row.
                objFunciones.setUpdateQuery("OrdenCompraMovimientos", "SEGMENTO = '" + cuenta.Replace("'", "''") + "', ID_CLASIFICACION = " + idOC, "ID_OCM =" + idOCM, conexion);

                // DateTime.Now is read again for each row, so every row is stamped at the moment
                // its own update runs.
                objFunciones.setUpdateQuery("OrdenCompraDetalle", "FECHAASIGGASTO = '" + DateTime.Now.ToString(formatoFecha) + "'", "IDDETALLE =" + idDetalle, conexion);

                // ASIGNACION is read again for every row. A value of 1 charges the amount by
                // account only; any other value charges it by account and segment, using the cell
                // 13 id as the segment.
                int estatus = objFunciones.getSelectQueryId("CONFIG_PROPIEDADES_COMPRAS", "ASIGNACION", "", conexion);

                if (estatus == 1)
                {
                    actualizarComprometidoCuenta(idSolicitud, cuenta, monto, conexion);
                }
                else
                {
                    actualizarComprometidoSegmento(idSolicitud, cuenta, monto, idOC, conexion);
                }

                // Marks the whole order and this detail as ASIGNADA and records its pending-supply
                // rows only while respuesta is true; the branch below closes the connection and
                // returns when it is false.
                if (respuesta)
                {
                    objFunciones.setUpdateQuery("Ordencompra", "ESTATUS = 'ASIGNADA'", "IDSOLICITUD=" + idSolicitud, conexion);
                    objFunciones.setUpdateQuery("OrdenCompraDetalle", "ESTATUS = 'ASIGNADA'", "IDDETALLE =" + idDetalle, conexion);
                    // Uses the idOrdenCompra field together with this row's detail id, so only the
                    // movement rows of this detail are copied.
                    registrarSaldoPorSurtirMovimiento(idOrdenCompra, idSolicitud, idDetalle, conexion);
                }
                if (!respuesta)
                {
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                    return respuesta;
                }
            }

            // Reached after all rows are processed; the connection stays open through the loop
            // because every helper call above uses it.
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

            return respuesta;
        }

        /*Metodo para asignar cuenta en OrdenCompraDetalle*/
        private bool asignarCuentaOrdenCompra()
        {
            // Saves the order layout in the same way as asignarCuentaMovimiento, but with cells 0
            // IdDetalle, 7 amount, 8 account, 9 IdCuenta2 and 11 the segment id from the picker.
            // The account is written to OrdenCompraDetalle instead of the movement table.
            bool respuesta = true;

            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            foreach (DataGridViewRow a in dgvCompra.Rows)
            {

                int idDetalle = Convert.ToInt32(a.Cells[0].Value.ToString());
                string cuenta = a.Cells[8].Value.ToString();
                int idSegmento = Convert.ToInt32(a.Cells[9].Value.ToString());
                float monto = float.Parse(a.Cells[7].Value.ToString());
                int idOC = Convert.ToInt32(a.Cells[11].Value.ToString());

                // One update writes both the account, with apostrophes doubled, and the picked
                // segment id into the detail row, keyed by IDDETALLE.
                objFunciones.setUpdateQuery("OrdenCompraDetalle", "SEGMENTO = '" + cuenta.Replace("'", "''") + "', ID_CLASIFICACION = " + idOC, "IDDETALLE =" + idDetalle, conexion);

                objFunciones.setUpdateQuery("OrdenCompraDetalle", "FECHAASIGGASTO = '" + DateTime.Now.ToString(formatoFecha) + "'", "IDDETALLE =" + idDetalle, conexion);
                
                int estatus = objFunciones.getSelectQueryId("CONFIG_PROPIEDADES_COMPRAS", "ASIGNACION", "", conexion);

                // The same per-row ASIGNACION switch as the movement save; the cell 11 id is used
                // as the segment.
                if (estatus == 1)
                {
                    actualizarComprometidoCuenta(idSolicitud, cuenta, monto, conexion);
                }
                else
                {
                    actualizarComprometidoSegmento(idSolicitud, cuenta, monto, idOC, conexion);
                }

                if (respuesta)
                {
                    objFunciones.setUpdateQuery("Ordencompra", "ESTATUS = 'ASIGNADA'", "IDSOLICITUD=" + idSolicitud, conexion);
                    objFunciones.setUpdateQuery("OrdenCompraDetalle", "ESTATUS = 'ASIGNADA'", "IDDETALLE =" + idDetalle, conexion);
                    // Receives only the order id, not the detail id. Because it runs once per grid
                    // row, each run re-reads and inserts every CF_ORDENCOMPRA row of that order.
                    registrarSaldoPorSurtir(idOrdenCompra, idSolicitud, conexion);
                }
                if (!respuesta)
                {
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

                    return respuesta;
                }
            }

            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

            return respuesta;
        }

        private void registrarSaldoPorSurtirMovimiento(int idOrdenCompra, int idSolicitud, int idDetalle, SqlConnection conexion)
        {
            // Copies one detail's rows from CF_ORDENCOMPRA_MOVIMIENTOS into the pending-supply
            // table. All value lists are collected first and inserted only after the reader is
            // closed, because a SqlConnection without multiple active result sets cannot run
            // another command while a reader is open on it.
            List<string> registros = new List<string>();

            string nTabla = "CF_ORDENCOMPRA_MOVIMIENTOS";
            string ncampos = "DESCRIPCION, CANTIDAD, ENTRANTES, COSTO, PRECIO, SALIDAS, PAQUETE, FECHA_LIB, IDORDENC, ID_DETALLE";

            // Filters on both the order and the detail, so only the movement rows of this detail
            // are read.
            string where = " WHERE IDORDENC = " + idOrdenCompra + " AND ID_DETALLE=" + idDetalle;

            string query = "SELECT " + ncampos + " FROM " + nTabla + " " + where;

            SqlCommand consulta = new SqlCommand(query, conexion);

            SqlDataReader reader = consulta.ExecuteReader();

            while (reader.Read())
            {

                string descripcion = reader.GetString(1);
                int cantidad = reader.GetInt32(2);
                int entrantes = reader.GetInt32(3);

                double costo = reader.GetDouble(4);
                double precio = reader.GetDouble(5);
                double salidas = reader.GetDouble(6);
                double facturas = reader.GetDouble(7);
                double entradas = reader.GetDouble(8);
                double remisiones = reader.GetDouble(9);

                // Worked example: precio 10, salidas 50, facturas 20, entradas 10, remisiones 0
                // and costo 4 give 10 + 20 / 4 = 15. Because these are doubles, a costo of 0
                // yields Infinity or NaN instead of throwing.
                double decimales = precio + (salidas - facturas - entradas - remisiones) / costo;

                DateTime fecha = reader.GetDateTime(10);

                // Values in insert order: detail id, cantidad, costo twice, decimales, the quoted
                // description, entrantes, the quoted date, idSolicitud and idOrdenCompra. Numbers
                // are converted with the current culture's ToString.
                string registroG = idDetalle.ToString() + "," + cantidad + "," + costo + "," + costo + "," + decimales + ",'" + descripcion.Replace("'", "''") + "'," + entrantes + ",'" + fecha.ToString(formatoFecha) + "'," + idSolicitud + "," + idOrdenCompra;

                registros.Add(registroG);

            }
            reader.Close();

            string nTablaI = "FAC_SALDO_OCMOVIMIENTOS";



            foreach (string r in registros)
            {
                // Each list is inserted with its own setInsertQuery call on the shared connection;
                // an empty result inserts nothing.
                objFunciones.setInsertQuery("OC_SALDO_POR_SURTIR", nTablaI, r, conexion);
            }


        }

        private void registrarSaldoPorSurtir(int idOrdenCompra, int idSolicitud, SqlConnection conexion)
        {

            // Order-wide version of registrarSaldoPorSurtirMovimiento. It reads every
            // CF_ORDENCOMPRA row of the order with no detail filter and starts each value list
            // with the row's own id instead of a detail id.
            List<string> registros = new List<string>();

            string nTabla = "CF_ORDENCOMPRA";
            string ncampos = "SUCVE,LINEA,ENTRANTES,COSTO,PRECIO,SALIDAS,PAQUETE,FECHA_LIB,IDORDENC,ID";

            string where = " WHERE IDORDENC = " + idOrdenCompra;

            string query = "SELECT " + ncampos + " FROM " + nTabla + " " + where;

            SqlCommand consulta = new SqlCommand(query, conexion);

            SqlDataReader reader = consulta.ExecuteReader();

            while (reader.Read())
            {
                int id = reader.GetInt32(0);
                string cuenta = reader.GetString(1);
                int cantidad = reader.GetInt32(2);
                int entrantes = reader.GetInt32(3);

                double costo = reader.GetDouble(4);
                double precio = reader.GetDouble(5);
                double salidas = reader.GetDouble(6);
                double facturas = reader.GetDouble(7);
                double entradas = reader.GetDouble(8);
                double remisiones = reader.GetDouble(9);

                // The same formula as the movement version: precio plus (salidas - facturas -
                // entradas - remisiones) divided by costo.
                double decimales = precio + (salidas - facturas - entradas - remisiones) / costo;

                DateTime fecha = reader.GetDateTime(10);

                string registroG = id + "," + cantidad + "," + costo + "," + costo + "," + decimales + ",'" + cuenta.Replace("'", "''") + "'," + entrantes + ",'" + fecha.ToString(formatoFecha) + "'," + idSolicitud + "," + idOrdenCompra;

                registros.Add(registroG);

            }
            // The reader has to be closed here, before the inserts below reuse the connection.
            reader.Close();

            string nTablaI = "FAC_SALDO_PORSURTIR";



            foreach (string r in registros)
            {
                objFunciones.setInsertQuery("OC_SALDO_POR_SURTIR", nTablaI, r, conexion);
            }


        }
        
        /*Metodo para actualizar la cuenta en el movimiento por medio del SDK*/
        private bool actualizarCuentaAdminPaqOrdenCuenta(int idOrdenCompra, SqlConnection conexion)
        {
            // For every detail row of the order, finds its movement in the SDK and saves the
            // account into CCODIGOC3. It returns true only if at least one row is processed and
            // none fails, so an order with no rows returns false. On a failure it reports the
            // error code, closes the company, ends the SDK and returns at once; the success path
            // leaves the company open.
            bool respues = false;

            int lError = 0;

            string nTabla = "ORDENCOMPRADETALLE";
            string campos = "SEGMENTO, ID_CLASIFICACION, IDMOV";
            string where = " WHERE IDORDENC = " + idOrdenCompra;

            string query = "SELECT " + campos + " FROM " + nTabla + " " + where;

            SqlCommand consulta = new SqlCommand(query, conexion);

            SqlDataReader reader = consulta.ExecuteReader();

            clsFuncionesConexionAdminPAQ conexionAdminPaq = new clsFuncionesConexionAdminPAQ();
            // The company must be open in the SDK before fBuscarIdMovimiento can locate movements.
            conexionAdminPaq.doAbreEmpresaAdminPaq(empresa);

            while (reader.Read())
            {

                int id = reader.GetInt32(0);
                int idJ = reader.GetInt32(1);
                string cuenta = reader.GetString(2);
                
                int idMov = reader.GetInt32(3);
                
                // A nonzero code means the movement id was not found or could not be selected; the
                // code is passed to fSDK.rError before the SDK is shut down.
                lError = SDK.fBuscarIdMovimiento(idMov);

                if (lError != 0)
                {
                    fSDK.rError(lError);
                    SDK.fCierraEmpresa();
                    SDK.fTerminaSDK();

                    return false;
                }

                // fEditarMovimiento and fSetDatoMovimiento write to lError, but the value is
                // overwritten before it is tested, so only the code from fGuardaMovimiento decides
                // success.
                lError = SDK.fEditarMovimiento();

                lError = SDK.fSetDatoMovimiento("CCODIGOC3", cuenta);

                lError = SDK.fGuardaMovimiento();

                if (lError != 0)
                {
                    fSDK.rError(lError);
                    SDK.fCierraEmpresa();
                    SDK.fTerminaSDK();

                    return false;
                }


                respues = true;
            }

            reader.Close();

            return respues;
        }

        /*Metodo para actualizar la cuenta en el movimiento detalle por medio del SDK*/
        private bool actualizarCuentaAdminPaqOrdenCuentaMovimiento(int idDetalle, string cuenta, SqlConnection conexion)
        {
            // Single-detail version: reads the detail's IDMOV, opens the company in the SDK, then
            // locates, edits and saves that one movement with the new account in CCODIGOC3. It
            // returns true once the save reports 0; on a failure it reports the code, closes the
            // company and ends the SDK.
            bool respues = false;

            int lError = 0;
                       
            int IdMov = objFunciones.getSelectQueryId("ORDENCOMPRADETALLE", "IDMOV", " WHERE IDDETALLE =" + idDetalle, conexion);
                        
            clsFuncionesConexionAdminPAQ conexionAdminPaq = new clsFuncionesConexionAdminPAQ();
            conexionAdminPaq.doAbreEmpresaAdminPaq(empresa);

            // Runs after the company is opened above.
            lError = SDK.fBuscarIdMovimiento(IdMov);

            if (lError != 0)
            {
                fSDK.rError(lError);
                SDK.fCierraEmpresa();
                SDK.fTerminaSDK();

                return false;
            }

            lError = SDK.fEditarMovimiento();            

            lError = SDK.fSetDatoMovimiento("CCODIGOC3", cuenta);

            lError = SDK.fGuardaMovimiento();

            if (lError != 0)
            {
                fSDK.rError(lError);
                SDK.fCierraEmpresa();
                SDK.fTerminaSDK();

                return false;
            }


            respues = true;

            return respues;
        }

        /*Metodo para actualizar la cuenta en el movimiento por medio del SDK y agregar el idSegmento de Administracion contable*/
        private bool actualizarCuentaAdminPaqOrdenSegmentoMovimiento(int idDetalle, string cuenta, SqlConnection conexion)
        {
            // Like actualizarCuentaAdminPaqOrdenCuentaMovimiento, but it also copies the detail's
            // ID_CLASIFICACION into the movement. It does not open the company itself, so the
            // company must already be open in the SDK when it is called.
            bool respues = false;

            int lError = 0;

            int IdMov = objFunciones.getSelectQueryId("ORDENCOMPRADETALLE", "IDMOV", " WHERE IDDETALLE =" + idDetalle, conexion);
            int idSegmento = objFunciones.getSelectQueryId("ORDENCOMPRADETALLE", "ID_CLASIFICACION", " WHERE IDDETALLE =" + idDetalle, conexion);

            lError = SDK.fBuscarIdMovimiento(IdMov);

            if (lError != 0)
            {
                fSDK.rError(lError);
                SDK.fCierraEmpresa();
                SDK.fTerminaSDK();

                return false;
            }

            lError = SDK.fEditarMovimiento();

            lError = SDK.fSetDatoMovimiento("CCODIGOC3", cuenta);

            lError = SDK.fGuardaMovimiento();

            if (lError != 0)
            {
                fSDK.rError(lError);
                SDK.fCierraEmpresa();
                SDK.fTerminaSDK();

                return false;
            }

            // A second edit-and-save pass writes the classification id as text. It only runs after
            // the account save has returned 0.
            lError = SDK.fEditarMovimiento();

            lError = SDK.fSetDatoMovimiento("CIDCLASIFICACIONMOVIMIENTO", idSegmento.ToString());

            lError = SDK.fGuardaMovimiento();

            if (lError != 0)
            {
                fSDK.rError(lError);
                SDK.fCierraEmpresa();
                SDK.fTerminaSDK();

                return false;
            }


            respues = true;

            return respues;
        }

        /*Metodo para actualizar la cuenta en el movimiento por medio del SDK y agregar el idSegmento de Administracion contable*/
        private bool actualizarCuentaAdminPaqOrdenSegmento(int idOrdenCompra, SqlConnection conexion)
        {
            // Order-wide version that writes both the account and the classification for every
            // detail row of the order. As with the account-only version, an order with no rows
            // returns false, and any failure shuts down the SDK and returns false at once.
            bool respues = false;

            int lError = 0;

            string nTabla = "ORDENCOMPRADETALLE";
            string campos = "IDDETALLE,SEGMENTO, IDMOV, CIDCLASIFICACIONMOVIMIENTO";
            string where = " WHERE IDORDENC = " + idOrdenCompra;

            string query = "SELECT " + campos + " FROM " + nTabla + " " + where;

            SqlCommand consulta = new SqlCommand(query, conexion);

            SqlDataReader reader = consulta.ExecuteReader();

            clsFuncionesConexionAdminPAQ conexionAdminPaq = new clsFuncionesConexionAdminPAQ();
            conexionAdminPaq.doAbreEmpresaAdminPaq(empresa);

            while (reader.Read())
            {

                
                int idDetalle = reader.GetInt32(0);
                int idOC = reader.GetInt32(1);
                string cuenta = reader.GetString(2);
                
                int idMov = reader.GetInt32(3);
                int idSegmento = reader.GetInt32(4);

                lError = SDK.fBuscarIdMovimiento(idMov);

                if (lError != 0)
                {
                    fSDK.rError(lError);
                    SDK.fCierraEmpresa();
                    SDK.fTerminaSDK();

                    return false;
                }

                lError = SDK.fEditarMovimiento();

                lError = SDK.fSetDatoMovimiento("CCODIGOC3", cuenta);
                
                lError = SDK.fGuardaMovimiento();

                if (lError != 0)
                {
                    fSDK.rError(lError);
                    SDK.fCierraEmpresa();
                    SDK.fTerminaSDK();

                    return false;
                }

                // The second edit starts from the movement saved just above, so the account and
                // the classification are saved in two separate saves.
                lError = SDK.fEditarMovimiento();

                lError = SDK.fSetDatoMovimiento("CIDCLASIFICACIONMOVIMIENTO", idSegmento.ToString());

                lError = SDK.fGuardaMovimiento();

                if (lError != 0)
                {
                    fSDK.rError(lError);
                    SDK.fCierraEmpresa();
                    SDK.fTerminaSDK();

                    return false;
                }


                respues = true;
            }


            reader.Close();

            return respues;
        }

        /*Metodo para sumar el total mensual al segmento correspondiente al la cuenta que se actualiza solo si la configuracion es por segmento*/
        private void actualizarComprometidoSegmento(int idOrdenCompra, string cuenta, float monto, int idSegmento, SqlConnection conexion)
        {

            // Adds monto to the monthly and committed totals of the budget line that matches the
            // account and segment. The order date is read from ORDENCOMPRA by IDSOLICITUD and
            // chooses the month column by its Spanish name; its year selects the ANIO row.
            int idEP = objFunciones.getSelectQueryId("CONTABILIDAD_MOVEGPO", "ID", "WHERE CODIGOC2 = '" + cuenta.Replace("'", "''") + "' AND CODIGOSEG = " + idSegmento, conexion);

            DateTime fechaOrden = objFunciones.getSelectQueryDate("ORDENCOMPRA", "FECHA", "WHERE IDSOLICITUD = " + idOrdenCompra, conexion);
            int mesActual = fechaOrden.Month;
            int anhoActual = fechaOrden.Year;
            string mesLetra = getMesLetra(mesActual);

            int comprobarMES = objFunciones.getSelectQueryId("CONTABILIDAD_MOVEGPO_MESES", "CODIGOC2", "WHERE ID_EGP=" + idEP + " AND CODIGOSEGMENTO = " + idSegmento, conexion);

            // A result of 0 means no month row was found. In that case a row is inserted and then
            // updated, so that the month column and COMPROMETIDO both start at monto.
            if (comprobarMES == 0)
            {
                string campos = "ID_EGP,DIA,MES,ANIO,CODIGOC2,CODIGOSEGMENTO";
                string valores = idEP + "," + anhoActual + ",''," + idSegmento;
                objFunciones.setInsertQuery("CONTABILIDAD_MOVEGPO_MESES", campos, valores, conexion);

                campos = mesLetra + "=" + monto + ",COMPROMETIDO=" + monto;

                objFunciones.setUpdateQuery("CONTABILIDAD_MOVEGPO_MESES", campos, "WHERE ID_EGP=" + idEP + " AND ANIO = " + anhoActual + " AND CODIGOSEGMENTO = " + idSegmento, conexion);
            }
            else
            {
                // Existing row: the current month value and COMPROMETIDO are read with two
                // selects, increased in memory and written back in one update. For example, MARZO
                // 1000, COMPROMETIDO 2500 and monto 200 become 1200 and 2700.
                float cantMensual = objFunciones.getSelectQueryFloat("CONTABILIDAD_MOVEGPO_MESES", mesLetra, "WHERE ID_EGP=" + idEP + " AND ANIO = " + anhoActual + " AND CODIGOSEGMENTO = " + idSegmento, conexion);

                cantMensual += monto;

                float comprometido = objFunciones.getSelectQueryFloat("CONTABILIDAD_MOVEGPO_MESES", "COMPROMETIDO", "WHERE ID_EGP=" + idEP + " AND ANIO = " + anhoActual + " AND CODIGOSEGMENTO = " + idSegmento, conexion);
                comprometido += monto;

                // mesLetra comes straight from getMesLetra and is used as the column name in the
                // SET clause.
                string campos = mesLetra + " = " + cantMensual + ",COMPROMETIDO=" + comprometido;

                objFunciones.setUpdateQuery("CONTABILIDAD_MOVEGPO_MESES", campos, "WHERE ID_EGP=" + idEP + " AND ANIO = " + anhoActual + " AND CODIGOSEGMENTO = " + idSegmento, conexion);
            }

        }

        /*Metodo para sumar el total mensual al segmento correspondiente al la cuenta que se actualiza solo si la configuracion es por cuenta*/
        private void actualizarComprometidoCuenta(int idOrdenCompra, string cuenta, float monto, SqlConnection conexion)
        {

            // Per-account version of actualizarComprometidoSegmento. It matches the budget line
            // only on CODIGOC2, so no segment filter appears in the lookup, the insert or the
            // updates.
            int idEP = objFunciones.getSelectQueryId("CONTABILIDAD_MOVEGPO", "ID", "WHERE CODIGOC2 = '" + cuenta.Replace("'", "''") + "'", conexion);

            DateTime fechaOrden = objFunciones.getSelectQueryDate("ORDENCOMPRA", "FECHA", "WHERE IDSOLICITUD = " + idOrdenCompra, conexion);
            int mesActual = fechaOrden.Month;
            int anhoActual = fechaOrden.Year;
            string mesLetra = getMesLetra(mesActual);

            int comprobarMES = objFunciones.getSelectQueryId("CONTABILIDAD_MOVEGPO_MESES", "CODIGOC2", "WHERE ID_EGP=" + idEP, conexion);

            // The same rule as the segment version: with no month row found, the row is created
            // and the month and COMPROMETIDO are set to monto. Otherwise the amount is added to
            // both existing values.
            if (comprobarMES == 0)
            {
                string campos = "ID_EGP,DIA,MES,ANIO,CODIGOC2";
                string valores = idEP + "," + anhoActual + ",''";
                objFunciones.setInsertQuery("CONTABILIDAD_MOVEGPO_MESES", campos, valores, conexion);

                campos = mesLetra + "=" + monto + ",COMPROMETIDO=" + monto;

                objFunciones.setUpdateQuery("CONTABILIDAD_MOVEGPO_MESES", campos, "WHERE ID_EGP=" + idEP + " AND ANIO = " + anhoActual, conexion);
            }
            else
            {
                float cantMensual = objFunciones.getSelectQueryFloat("CONTABILIDAD_MOVEGPO_MESES", mesLetra, "WHERE ID_EGP=" + idEP + " AND ANIO = " + anhoActual, conexion);

                cantMensual += monto;

                float comprometido = objFunciones.getSelectQueryFloat("CONTABILIDAD_MOVEGPO_MESES", "COMPROMETIDO", "WHERE ID_EGP=" + idEP + " AND ANIO = " + anhoActual, conexion);
                comprometido += monto;

                string campos = mesLetra + " = " + cantMensual + ",COMPROMETIDO=" + comprometido;

                objFunciones.setUpdateQuery("CONTABILIDAD_MOVEGPO_MESES", campos, "WHERE ID_EGP=" + idEP + " AND ANIO = " + anhoActual, conexion);
            }

        }

               
       /* Metodo para obtener el mes por letra*/
       private string getMesLetra(int mesActual)
        {
            // Maps a month number to the Spanish name that the CONTABILIDAD_MOVEGPO_MESES queries
            // use as a column name, for example 3 gives "MARZO". Any value outside 1 to 12 returns
            // an empty string; callers pass DateTime.Month, which is always in that range.
            string mesLetra = "";
            switch (mesActual)
            {
                case 1:
                    mesLetra = "ENERO";
                    break;

                case 2:
                    mesLetra = "FEBRERO";
                    break;

                case 3:
                    mesLetra = "MARZO";
                    break;

                case 4:
                    mesLetra = "ABRIL";
                    break;

                case 5:
                    mesLetra = "MAYO";
                    break;

                case 6:
                    mesLetra = "JUNIO";
                    break;

                case 7:
                    mesLetra = "JULIO";
                    break;

                case 8:
                    mesLetra = "AGOSTO";
                    break;

                case 9:
                    mesLetra = "SEPTIEMBRE";
                    break;

                case 10:
                    mesLetra = "OCTUBRE";
                    break;

                case 11:
                    mesLetra = "NOVIEMBRE";
                    break;

                case 12:
                    mesLetra = "DICIEMBRE";
                    break;
            }

            return mesLetra;
        }

        private void AsignarCuenta_Load(object sender, EventArgs e)
        {
            // The setting is read once per dialog. Columns are built before rows are added because
            // the fill methods add rows as positional arrays that must match the column count.
            consultarConfiguracion = getConfiguracion();

            if(consultarConfiguracion == "OrdenCompraDetalle")
            {
                llenarColumnas();
                llenarGrid();
            }
            else
            {
                llenarColumnasMovimiento();
                llenarGridMovimiento();
            }
            
        }

        private string getConfiguracion()
        {
            string asignacion = "";
            // Uses its own short-lived connection, opened and closed around a single read of
            // TABLA.
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            asignacion = objFunciones.getSelectQueryString("CONFIG_PROPIEDADES_COMPRAS", "TABLA", "", conexion);

            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

            return asignacion;
        }

        /*Metodo que usa la ventana si la configuracion es por movimiento*/
        public void llenarColumnasMovimiento()
        {

            // Rebuilds the grid as 14 columns for the movement layout. The save and pick code
            // depends on these exact positions: 0 detail, 1 movement, 7 amount, 10 account and 13
            // segment id. Columns 1, 11, 12 and 13 are hidden.
            dgvCompra.Rows.Clear();
            dgvCompra.Columns.Clear();
            dgvCompra.ColumnCount = 14;
            dgvCompra.RowHeadersVisible = false;
            dgvCompra.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvCompra.AutoGenerateColumns = false;
            dgvCompra.AllowUserToResizeRows = false;
            dgvCompra.AllowUserToResizeColumns = true;
            dgvCompra.AllowUserToDeleteRows = false;
            dgvCompra.AllowUserToAddRows = false;

            // Every column gets a fixed width, left alignment and a name; only the index matters
            // to the code that reads the cells.
            dgvCompra.Columns[0].Name = "IdDetalle";
            dgvCompra.Columns[0].Width = 60;
            dgvCompra.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgvCompra.Columns[1].Name = "IdOCM";
            dgvCompra.Columns[1].Width = 60;
            dgvCompra.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvCompra.Columns[1].Visible = false;

            dgvCompra.Columns[2].Name = "Producto";
            dgvCompra.Columns[2].Width = 150;
            dgvCompra.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgvCompra.Columns[3].Name = "Descripción";
            dgvCompra.Columns[3].Width = 150;
            dgvCompra.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgvCompra.Columns[4].Name = "Clasificación";
            dgvCompra.Columns[4].Width = 150;
            dgvCompra.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgvCompra.Columns[5].Name = "Clasificación Mostrar";
            dgvCompra.Columns[5].Width = 100;
            dgvCompra.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgvCompra.Columns[6].Name = "Unidad";
            dgvCompra.Columns[6].Width = 60;
            dgvCompra.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgvCompra.Columns[7].Name = "Cantidad";
            dgvCompra.Columns[7].Width = 60;
            dgvCompra.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgvCompra.Columns[8].Name = "Costo";
            dgvCompra.Columns[8].Width = 60;
            dgvCompra.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgvCompra.Columns[9].Name = "Total";
            dgvCompra.Columns[9].Width = 60;
            dgvCompra.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgvCompra.Columns[10].Name = "Cuenta";
            dgvCompra.Columns[10].Width = 150;
            dgvCompra.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgvCompra.Columns[11].Name = "IdSegmento";
            dgvCompra.Columns[11].Width = 100;
            dgvCompra.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvCompra.Columns[11].Visible = false;

            dgvCompra.Columns[12].Name = "AplicaGasto";
            dgvCompra.Columns[12].Width = 100;
            dgvCompra.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvCompra.Columns[12].Visible = false;

            // Stays hidden. The picker writes the segment id here, and asignarCuentaMovimiento
            // saves it as ID_CLASIFICACION.
            dgvCompra.Columns[13].Name = "IdocM2";
            dgvCompra.Columns[13].Width = 100;
            dgvCompra.Columns[13].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvCompra.Columns[13].Visible = false;

        }

        /*Metodo que usa la ventana si la configuracion es por Orden*/
        public void llenarColumnas()
        {

            // Rebuilds the grid as 12 columns for the order layout. Other code reads cells 0
            // (detail), 7 (amount), 8 (account), 9 and 11 (picked segment id). Columns 9, 10 and
            // 11 are hidden.
            dgvCompra.Rows.Clear();
            dgvCompra.Columns.Clear();
            dgvCompra.ColumnCount = 12;
            dgvCompra.RowHeadersVisible = false;
            dgvCompra.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvCompra.AutoGenerateColumns = false;
            dgvCompra.AllowUserToResizeRows = false;
            dgvCompra.AllowUserToResizeColumns = true;
            dgvCompra.AllowUserToDeleteRows = false;
            dgvCompra.AllowUserToAddRows = false;

            dgvCompra.Columns[0].Name = "id";
            dgvCompra.Columns[0].Width = 70;
            dgvCompra.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgvCompra.Columns[1].Name = "Cuenta";
            dgvCompra.Columns[1].Width = 140;
            dgvCompra.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgvCompra.Columns[2].Name = "Clasificación";
            dgvCompra.Columns[2].Width = 180;
            dgvCompra.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgvCompra.Columns[3].Name = "Clasificación Mostrar";
            dgvCompra.Columns[3].Width = 140;
            dgvCompra.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgvCompra.Columns[4].Name = "Unidad";
            dgvCompra.Columns[4].Width = 60;
            dgvCompra.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgvCompra.Columns[5].Name = "Cantidad";
            dgvCompra.Columns[5].Width = 70;
            dgvCompra.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgvCompra.Columns[6].Name = "Costo";
            dgvCompra.Columns[6].Width = 70;
            dgvCompra.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgvCompra.Columns[7].Name = "Total";
            dgvCompra.Columns[7].Width = 50;
            dgvCompra.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // Cuenta2 starts empty and receives the picked account; Accept refuses to save while
            // any row leaves it empty.
            dgvCompra.Columns[8].Name = "Cuenta2";
            dgvCompra.Columns[8].Width = 180;
            dgvCompra.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgvCompra.Columns[9].Name = "IdCuenta2";
            dgvCompra.Columns[9].Width = 180;
            dgvCompra.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvCompra.Columns[9].Visible = false;

            dgvCompra.Columns[10].Name = "AplicaGasto";
            dgvCompra.Columns[10].Width = 180;
            dgvCompra.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvCompra.Columns[10].Visible = false;

            dgvCompra.Columns[11].Name = "IdOCM2";
            dgvCompra.Columns[11].Width = 180;
            dgvCompra.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvCompra.Columns[11].Visible = false;

        }

        /*Metodo que usa la ventana si la configuracion es por movimiento*/
        public void llenarGridMovimiento()
        {

            // Fills the movement layout on one connection that is closed at the end. COMUNICANSE
            // is read by IDSOLICITUD, and the company name is read from EXT_EMPRESAS with ID equal
            // to idSolicitud; both values are repeated on every row.
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            string comunican = objFunciones.getSelectQueryString("ORDENCOMPRA", "COMUNICANSE", "WHERE IDSOLICITUD= " + idSolicitud, conexion);

            string empresaEnvia = objFunciones.getSelectQueryString("EXT_EMPRESAS", "NOMBRE", "WHERE ID= " + idSolicitud, conexion);

            // The first SELECT returns the movements of the orders imported under IDGASTO =
            // idOrdenCompra. The UNION adds the details of this order that have no movement row.
            // Its literal zeros and empty strings keep the column count and order matching the
            // first SELECT, as UNION requires.
            string query = "select CF_ORDENCOMPRA_MOVIMIENTOS.ID_DETALLE, CF_ORDENCOMPRA_MOVIMIENTOS.ID_OCM, DESCRIPCION, TIPO_GASTO, PRODUCTO, ENTRANTES, COSTO, CANTIDAD, CF_ORDENCOMPRA_MOVIMIENTOS.SEGMENTO, AC_SEGMENTOS.CUENTA, CFG_CLIENTE_MOVIMIENTOS.EXENTO_IVA, EXENTO_IEPS, SALIDAS, FACTURAS, REMISIONES from CF_ORDENCOMPRA_MOVIMIENTOS left join CFG_CLIENTE_MOVIMIENTOS on CF_ORDENCOMPRA_MOVIMIENTOS.ID_OCM = CFG_CLIENTE_MOVIMIENTOS.IDCOMPRAMOV left join AC_SEGMENTOS on CF_ORDENCOMPRA_MOVIMIENTOS.ID_CLASIFICACION = AC_SEGMENTOS.ID WHERE CF_ORDENCOMPRA_MOVIMIENTOS.ID_OCM IN (SELECT OCMORI FROM CF_ORDENCOMPRA_IMPORTADA WHERE IDGASTO = " + idOrdenCompra + ") UNION SELECT ID_DETALLE, 0, DESCRIPCION, '' AS TIPO_GASTO, PRODUCTO, ENTRANTES, COSTO, CANTIDAD, SEGMENTO, '' AS CUENTA, 0 AS EXENTO_IVA, 0 AS EXENTO_IEPS, 0 AS SALIDAS, 0 AS FACTURAS, 0 AS REMISIONES from CF_ORDENCOMPRA_DETALLES WHERE ID_DETALLE NOT IN (SELECT ID_DETALLE from CF_ORDENCOMPRA_MOVIMIENTOS WHERE IDORDENC =" + idOrdenCompra + ") AND IDORDENC =" + idOrdenCompra;

            SqlCommand consulta = new SqlCommand(query, conexion);

            SqlDataReader reader = consulta.ExecuteReader();
            
            while (reader.Read())
            {
                // Columns are read by position: index 5 ENTRANTES goes into costo, 6 COSTO into
                // cantidad, and 7 CANTIDAD into total. Index 9 is skipped.
                int idDetalle = reader.GetInt32(0);
                int idOMC = reader.GetInt32(1);
                string producto = reader.GetString(2);
                string clasificacion = reader.GetString(3);
                string clasifiMostrar = reader.GetString(4);
                double costo = reader.GetDouble(5);
                double cantidad = reader.GetDouble(6);
                double total = reader.GetDouble(7);
                int idSegmento = reader.GetInt32(8);

                double exentoIVA = reader.GetDouble(10);
                double exentoIEPS = reader.GetDouble(11);
                double salidas = reader.GetDouble(12);
                double facturas = reader.GetDouble(13);
                double remisiones = reader.GetDouble(14);

                                
                // When costo is nonzero: costo 100, exentoIEPS 1, exentoIVA 0, salidas 10,
                // facturas 5 and remisiones 0 give costo 85 and cantidad 0. Otherwise cantidad 4,
                // exentoIEPS 2, exentoIVA 0, salidas 1 and remisiones 1 give cantidad 6, and with
                // total 3, costo becomes 18.
                if(costo != 0)
                {
                    cantidad = 0;                    
                    costo = costo * exentoIEPS + exentoIVA - salidas - facturas - remisiones;
                }
                else
                {                    
                    cantidad = cantidad * exentoIEPS + exentoIVA - salidas - facturas - remisiones;                    
                    costo = cantidad * total;
                }

                // Positions match llenarColumnasMovimiento: costo goes into cell 7 as the row
                // amount, cell 10 starts empty until an account is picked, and cell 13 starts
                // empty for the segment id. N2 with the invariant culture always uses a dot for
                // decimals and commas for thousands.
                dgvCompra.Rows.Add(new object[] { idDetalle.ToString(), idOMC.ToString(), producto, clasificacion, clasifiMostrar, comunican, empresaEnvia, costo.ToString("N2", CultureInfo.InvariantCulture), cantidad.ToString("N2", CultureInfo.InvariantCulture), total.ToString("N2", CultureInfo.InvariantCulture), "", idSegmento.ToString(), idSolicitud.ToString(), "" });
            }
            reader.Close();

            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

        /*Metodo que usa la ventana si la configuracion es por Orden*/
        public void llenarGrid()
        {

            // Fills the order layout. Rows already marked ASIGNADA by a save are not shown again,
            // because the query keeps only ESTATUS = 'PENDIENTE'.
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            
            // Because the subquery on IDGAMAIL is compared with "=", it must return at most one
            // value; if several rows qualify, SQL Server raises an error.
            string query = "select IDDETALLE, ID_CLASIFICACION, SEGMENTO, CUENTA, CLASIFICACION_MOSTRAR, CANTIDAD, COSTO, TOTAL, IDSEGMENTO from ORDENCOMPRADETALLE WHERE COTIZAICON=(SELECT top 1 VALOR from CONFIGPROPIEDADES where NOMBRE = 'CONTABILIDAD.TipoCuenta') AND IDORDENC = (SELECT IDGAMAIL FROM ORDENCOMPRADETALLE WHERE IDORDENC = " + idSolicitud + " GROUP BY IDGAMAIL) AND ESTATUS = 'PENDIENTE' AND IDGASTO=" + idOrdenCompra;

            SqlCommand consulta = new SqlCommand(query, conexion);

            SqlDataReader reader = consulta.ExecuteReader();

            while (reader.Read())
            {
                int idDetalle = reader.GetInt32(0);
                string cuenta = reader.GetString(1);
                string clasificacion = reader.GetString(2);
                string clasifiMostrar = reader.GetString(3);
                string unidad = reader.GetString(4);
                double cantidad = reader.GetDouble(5);
                double costo = reader.GetDouble(6);
                double total = reader.GetDouble(7);
                int idSegmento = reader.GetInt32(8);


                // Positions match llenarColumnas: total in cell 7 is the amount that is validated
                // and saved, cell 8 starts empty for the account, idSegmento goes into cell 9, and
                // cell 11 starts empty for the picked segment id.
                dgvCompra.Rows.Add(new object[] { idDetalle.ToString(), cuenta, clasificacion, clasifiMostrar, unidad, cantidad.ToString("N2", CultureInfo.InvariantCulture), costo.ToString("N2", CultureInfo.InvariantCulture), total.ToString("N2", CultureInfo.InvariantCulture), "", idSegmento.ToString(), idSolicitud.ToString(), "" });
            }
            reader.Close();

            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

        /*Metodo que usa la ventana para seleccionar la cuenta del registro actual*/
        private void dgvCompra_DoubleClick(object sender, EventArgs e)
        {

            // frmCuentas is modal, so disponible, the segment id and cuenta2 are read only after
            // the user closes it. A current row must exist, because its amount and index are used.
            frmCuentas cuentas = new frmCuentas(empresa, "", "", idusuario, periodoPresupuesto);
            cuentas.ShowDialog();

            float disponible = cuentas.getDisponible();

            float total;

            // Both branches read cell 7, since cell 7 holds the amount in both layouts.
            if (consultarConfiguracion == "OrdenCompraDetalle")
                total = float.Parse(dgvCompra.CurrentRow.Cells[7].Value.ToString());
            else
                total = float.Parse(dgvCompra.CurrentRow.Cells[7].Value.ToString());

            int idSegmento = cuentas.getIdSegmento();

            // When the check fails, estatusProceso is cleared and the row keeps its previous
            // account.
            bool estatus = getCuentaDisponible(disponible, total, dgvCompra.CurrentRow.Index);

            if (estatus)
            {
                estatusProceso = true;
                if (consultarConfiguracion == "OrdenCompraDetalle")
                {
                    // The account goes into cell 8 and the segment id into cell 11, which
                    // asignarCuentaOrdenCompra reads as the account and ID_CLASIFICACION.
                    dgvCompra.CurrentRow.Cells[8].Value = cuentas.cuenta2().ToString();
                    dgvCompra.CurrentRow.Cells[11].Value = idSegmento;
                }
                else
                {
                    // Cells 10 and 13 are the movement-layout equivalents that
                    // asignarCuentaMovimiento reads.
                    dgvCompra.CurrentRow.Cells[10].Value = cuentas.cuenta2().ToString();
                    dgvCompra.CurrentRow.Cells[13].Value = idSegmento;
                }
                estatusProceso = true;
            }
            else
            {
                estatusProceso = false;
                MessageBox.Show("La cuenta seleccionada no esta asociada a ningun presupuesto disponible para este año o mes.", "Asignar cuenta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /*Metodo que usa la ventana para seleccionar la cuenta para todos los registros*/
        private void asignarPorOrdenDeCompraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Applies one picked account to all rows. Only the current row's amount is checked
            // against disponible before the account and segment id are written into every row.
            frmCuentas cuentas = new frmCuentas(empresa, "", "", idusuario, periodoPresupuesto);
            cuentas.ShowDialog();

            float disponible = cuentas.getDisponible();

            float total;

            if (consultarConfiguracion == "OrdenCompraDetalle")
                total = float.Parse(dgvCompra.CurrentRow.Cells[7].Value.ToString());
            else
                total = float.Parse(dgvCompra.CurrentRow.Cells[7].Value.ToString());

            int idSegmento = cuentas.getIdSegmento();

            // The row index is passed so that a BLOQUEO rejection colours the current row.
            bool estatus = getCuentaDisponible(disponible, total, dgvCompra.CurrentRow.Index);

            if (estatus)
            {
                estatusProceso = true;
                if (consultarConfiguracion == "OrdenCompraDetalle")
                {
                    for (int i = 0; i < dgvCompra.Rows.Count; i++)
                    {
                        dgvCompra.Rows[i].Cells[8].Value = cuentas.cuenta2().ToString();
                        dgvCompra.Rows[i].Cells[11].Value = idSegmento;
                    }
                }
                else
                {
                    for (int i = 0; i < dgvCompra.Rows.Count; i++)
                    {
                        dgvCompra.Rows[i].Cells[10].Value = cuentas.cuenta2().ToString();
                        dgvCompra.Rows[i].Cells[13].Value = idSegmento;
                    }
                }
                estatusProceso = true;
            }
            else
            {
                estatusProceso = false;
                MessageBox.Show("La cuenta seleccionada no esta asociada a ningun presupuesto disponible para este año o mes.", "Asignar cuenta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private bool getCuentaDisponible(float disponible, float monto, int row)
        {
            // Decides from TIPOAUTORIZACION whether monto fits in disponible. It opens its own
            // connection and closes it before returning.
            bool estatus = false;
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            string tipoAutorizacion = objFunciones.getSelectQueryString("CONFIG_PROPIEDADES_COMPRAS", "TIPOAUTORIZACION", "", conexion);

            // BLOQUEO rejects only when the amount exceeds disponible: it shows a message, paints
            // the row red and returns false. A BLOQUEO amount that fits falls through to the final
            // else and returns true.
            if (disponible < monto && tipoAutorizacion == "BLOQUEO") {
                MessageBox.Show("El monto de la compra excede el presupuesto dispobible.", "Asignar cuenta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                dgvCompra.Rows[row].DefaultCellStyle.BackColor = Color.FromArgb(249, 97,97);
                estatus = false;
            }
            else if (tipoAutorizacion.Equals("ESTRICTO")){
                // ESTRICTO returns false with no message of its own; the caller shows its generic
                // message instead.
                if (disponible >= monto)
                    estatus = true;
            }else if (tipoAutorizacion.Equals("PORCENTUAL1")){
                string tipoExcedente = objFunciones.getSelectQueryString("CONFIG_PROPIEDADES_COMPRAS", "TIPOEXCEDENTE", "", conexion);
                float porcentajeExcedente = objFunciones.getSelectQueryFloat("CONFIG_PROPIEDADES_COMPRAS", "PORCENTAJE", "", conexion);
                float porcentaje = 0;

                // PESO adds a fixed margin: disponible 1000 and PORCENTAJE 10 allow up to 1010, so
                // 1050 fails. Any other type treats the value as a percentage, so 1000 plus 10
                // percent allows up to 1100 and 1050 passes.
                if (tipoExcedente.Equals("PESO")){
                    porcentaje = disponible + porcentajeExcedente;
                    if (porcentaje >= monto)
                        estatus = true;
                    else
                        estatus = false;
                }else{
                    float dispoPorcentaje = disponible * (porcentajeExcedente / 100);
                    porcentaje = disponible + dispoPorcentaje;
                    if (porcentaje >= monto)
                        estatus = true;
                    else
                        estatus = false;
                }
            }else
                estatus = true;

            // Any TIPOAUTORIZACION other than the three named values reaches the final else and
            // accepts the amount.
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            return estatus;
        }

        /*Metodo para cancelar y eliminar la orden de compra importada*/
        private void tsmiCancelar_Click(object sender, EventArgs e)
        {
            // Clears the result before the delete so the caller sees an unsuccessful dialog.
            estatusProceso = false;
            doEliminarOrdenesCompra(idOrdenCompra.ToString());
            Close();
        }

        /*Metodo para guardar las cuentas asignadas*/
        private void tsmiAceptar_Click(object sender, EventArgs e)
        {
            // Scans cell 8 or cell 10 of every row for an empty account; the fill methods start
            // those cells as empty strings. With zero rows the flag stays true and the save runs
            // on an empty grid.
            bool terminar = true;
            foreach (DataGridViewRow a in dgvCompra.Rows)
            {
                if (consultarConfiguracion == "OrdenCompraDetalle"){
                    string linea = a.Cells[8].Value.ToString();
                    if (a.Cells[8].Value.ToString() == "")
                        terminar = false;
                }else{
                    string linea = a.Cells[10].Value.ToString();
                    if (a.Cells[10].Value.ToString() == "")
                        terminar = false;
                }
            }

            if (terminar)
            {
                // The wait window is shown only around the save and closed before any message
                // appears.
                objEspera = new frmEspera(false, "");
                objEspera.Show();

                bool respues = false;

                if (consultarConfiguracion == "OrdenCompraDetalle")
                {
                    respues = asignarCuentaOrdenCompra();
                }
                else
                    respues = asignarCuentaMovimiento();

                objEspera.Close();

                // The dialog closes only on success; on failure it stays open so the user can try
                // again.
                if (respues)
                {
                    MessageBox.Show("Cuentas asignadas correctamente.", "Asignar cuenta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Close();
                }
                else
                    MessageBox.Show("Ocurrio un error al guardar los registros.", "Asignar cuenta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);


            }
            else
                MessageBox.Show("Es necesario asigne una cuenta a los registros que aparecen vacíos.", "Asignar cuenta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            
        }

        /*Metodo para eliminar la orden de compra que se a importado en la compra*/
        private void doEliminarOrdenesCompra(string idOrdenCompra)
        {

            // Uses local helper instances rather than the fields. The two lookups read from the
            // CONTABILIDAD_MOVEGPO row that is deleted further down, so they must run before that
            // delete.
            clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            clsFuncionesConexionAdminPAQ objFuncionesConexionAdminPAQ = new clsFuncionesConexionAdminPAQ();

            clsFunciones func = new clsFunciones();

            objEspera = new frmEspera(false, "");
            objEspera.Show();

            // The id string is placed into the WHERE clause without quotes, so CODIGOC2 is
            // compared with it as a number.
            int idDocumento = func.getSelectQueryId("CONTABILIDAD_MOVEGPO", "IDDOCUMENTO", "WHERE CODIGOC2 = " + idOrdenCompra, conexion);

            int idproveedor = func.getSelectQueryId("CONTABILIDAD_MOVEGPO", "CIDDOCUM02", "WHERE CODIGOC2 = " + idOrdenCompra, conexion);
            

            // Resets COSTO_UNITARIO to COSTO for the detail rows whose IDORDENC equals the
            // CIDDOCUM02 value read above.
            func.setUpdateQuery("ORDENCOMPRADETALLE", "COSTO_UNITARIO = COSTO",  "IDORDENC = " +  idproveedor, conexion);

            func.setDeleteQuery("CONTABILIDAD_MOVEGPO", "CODIGOC2 = " + idOrdenCompra, conexion);
            func.setDeleteQuery("ORDENCOMPRADETALLE", "IDORDENC = " + idOrdenCompra, conexion);
            func.setDeleteQuery("CF_ORDENCOMPRA_MOVIMIENTOS", "IDORDENC = " + idOrdenCompra, conexion);
            

            // The SQL rows are deleted first; the SDK document is then removed only if
            // fBuscarIdDocumento finds it and returns 0, otherwise it is left in place.
            objFuncionesConexionAdminPAQ.doAbreEmpresaAdminPaq(empresa);

            int lError = SDK.fBuscarIdDocumento(idDocumento);
            if (lError == 0)
                SDK.fBorraDocumento();

            objEspera.Close();

        }
        private void frmAsignarCuenta_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Closes without saving anything and reports an unsuccessful result.
        /// </summary>
        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            estatusProceso = false;
            Close();
        }

        /// <summary>
        /// Behaves exactly like asignarPorOrdenDeCompraToolStripMenuItem_Click: it validates the
        /// current row's amount and writes the picked account and segment id into every row.
        /// </summary>
        private void tsbAsignarCuentaDetalle_Click(object sender, EventArgs e)
        {
            frmCuentas cuentas = new frmCuentas(empresa, "", "", idusuario, periodoPresupuesto);
            cuentas.ShowDialog();

            float disponible = cuentas.getDisponible();

            float total;

            if (consultarConfiguracion == "OrdenCompraDetalle")
                total = float.Parse(dgvCompra.CurrentRow.Cells[7].Value.ToString());
            else
                total = float.Parse(dgvCompra.CurrentRow.Cells[7].Value.ToString());

            int idSegmento = cuentas.getIdSegmento();

            bool estatus = getCuentaDisponible(disponible, total, dgvCompra.CurrentRow.Index);

            if (estatus)
            {
                estatusProceso = true;
                if (consultarConfiguracion == "OrdenCompraDetalle")
                {
                    for (int i = 0; i < dgvCompra.Rows.Count; i++)
                    {
                        dgvCompra.Rows[i].Cells[8].Value = cuentas.cuenta2().ToString();
                        dgvCompra.Rows[i].Cells[11].Value = idSegmento;
                    }
                }
                else
                {
                    for (int i = 0; i < dgvCompra.Rows.Count; i++)
                    {
                        dgvCompra.Rows[i].Cells[10].Value = cuentas.cuenta2().ToString();
                        dgvCompra.Rows[i].Cells[13].Value = idSegmento;
                    }
                }
                estatusProceso = true;
            }
            else
            {
                estatusProceso = false;
                MessageBox.Show("La cuenta seleccionada no esta asociada a ningun presupuesto disponible para este año o mes.", "Asignar cuenta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void tsbAceptar_Click(object sender, EventArgs e)
        {
            // Runs the same empty-account scan as tsmiAceptar_Click over cells 8 or 10; the method
            // ends once terminar is set.
            bool terminar = true;
            foreach (DataGridViewRow a in dgvCompra.Rows)
            {
                if (consultarConfiguracion == "OrdenCompraDetalle")
                {
                    string linea = a.Cells[8].Value.ToString();
                    if (a.Cells[8].Value.ToString() == "")
                        terminar = false;
                }
                else
                {
                    string linea = a.Cells[10].Value.ToString();
                    if (a.Cells[10].Value.ToString() == "")
                        terminar = false;
                }
            }
        }

        private void tsbEliminarOrdenCompra_Click(object sender, EventArgs e)
        {
            // Same cancel path as tsmiCancelar_Click: clears the result, deletes the imported
            // order data and the SDK document, then closes.
            estatusProceso = false;
            doEliminarOrdenesCompra(idOrdenCompra.ToString());
            Close();
        }

        public bool getEstatusProceso()
        {
            // Read by the caller after the dialog closes. It is true only when the last account
            // pick passed validation and no close or cancel has happened since.
            return estatusProceso;
        }

        private void tsmiCerrar_Click(object sender, EventArgs e)
        {
            // The same close-without-saving path as tsbCerrar_Click.
            estatusProceso = false;
            Close();
        }
    }
}
