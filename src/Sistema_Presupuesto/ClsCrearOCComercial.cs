/*
 * Creates purchase orders through the objSDK wrapper from an AMP_PREP header row, its AMP_PREMP
 * detail rows and the CUNLG_ALM row that matches the order's warehouse and supplier. iniciarSDK
 * opens the company named by objFunConSQL on objSDK, and cerrarSDK closes it, and crearOCComercial
 * issues its document and movement calls through that same objSDK instance. When a document is
 * created, crearOCComercial writes objSDK.serieFolio back to OrdenesCompra and can store the new
 * id in AMP_PREP. validarTipoCambioNoCero reads AMP_PREP afterwards to report orders left without
 * a document. All queries go through the caller's SqlConnection, and ids and text values pass
 * through listaIds and literalSQL before they are put into the query text.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    internal class ClsCrearOCComercial
    {
        int intTemp;
        string formatoFechaSQL;
        string strTemp;
        DataTable dtDocs;
        SqlConnection con;
        clsFuncionesConexionSQL objFunConSQL;
        clsFunciones objFun;
        clsFuncionesSDKC objSDK;
        /// <summary>
        /// Keeps the caller's connection without opening it. crearOCComercial checks its state on
        /// every call.
        /// </summary>
        public ClsCrearOCComercial(string formatoFechaSQL, SqlConnection con)
        {
            this.formatoFechaSQL = "";
            this.strTemp = "";
            this.formatoFechaSQL = formatoFechaSQL;
            this.con = con;
            this.dtDocs = new DataTable();
            this.objFunConSQL = new clsFuncionesConexionSQL();
            this.objFun = new clsFunciones();
            objSDK = new clsFuncionesSDKC();
        }
        /// <summary>
        /// Takes a comma-separated list of AMP_PREP ids and returns one message line for each order
        /// whose idComercialDevolucion and FolioReal are both the text "0". It returns an empty
        /// string when nothing matches or no rows come back. The check compares text, so an empty
        /// or database-null idComercialDevolucion (ToString gives "") is not reported.
        /// </summary>
        public string validarTipoCambioNoCero(string idOCs)
        {
            string retorno = "";
            // The rows are stored in the dtDocs field, replacing whatever an earlier call left
            // there.
            dtDocs = objFun.getSelectQueryBusquedaGrid("AMP_PREP", "idComercialDevolucion,Folio, FolioReal, Serie", "id IN(" + listaIds(idOCs) + ")", con);
            if (dtDocs != null && dtDocs.Rows.Count > 0)
            {
                foreach (DataRow rowOC in dtDocs.Rows)
                {
                    if (rowOC["idComercialDevolucion"].ToString().Equals("0"))
                    {
                        if (rowOC["FolioReal"].ToString().Equals("0"))
                        {
                            retorno += @" No se pudo crear una Borrador para la Orden de Compra con folio " + rowOC["Folio"].ToString() + " y serie " + rowOC["Serie"].ToString() + ".\n";
                        }
                    }
                }
            }
            return retorno;
        }
        /// <summary>
        /// Splits on commas, drops empty entries, parses each piece as an int and joins the pieces
        /// again, so only integer text reaches the IN list. For example, "4,,12" becomes "4,12". A
        /// blank or non-numeric piece such as "4, ,12" makes int.Parse throw FormatException, and
        /// null input returns "".
        /// </summary>
        private static string listaIds(string ids)
        {
            string[] partes = (ids ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            return string.Join(",", Array.ConvertAll(partes, p => int.Parse(p.Trim()).ToString()));
        }
        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal: a'b becomes
        /// a''b. Null becomes "".
        /// </summary>
        private static string literalSQL(string valor)
        {
            return (valor ?? "").Replace("'", "''");
        }
        public void iniciarSDK()
        {
            string empresaNom = "";
            empresaNom = objFunConSQL.getEmpresa();
            objSDK.setCurrentDirectory();
            objSDK.setAbreEmpresa(empresaNom);
        }
        public void cerrarSDK()
        {
            objSDK.setCerrarEmpresa();
        }
        /// <summary>
        /// Returns the id that doAltaOrdenCompra hands back through retorno, or 0 on any failure.
        /// error is filled only when the connection is not open or an exception is caught. A
        /// missing header, missing detail rows or a non-zero SDK status all return 0 and leave
        /// error empty.
        /// </summary>
        public int crearOCComercial(int idOC, ref string error)
        {
            error = "";
            try
            {
                if (con.State == ConnectionState.Open)
                {
                    int retorno = 0;
                    int estatus = 0;
                    int idComercialDevolucion = 0;
                    DataTable dtOCs = new DataTable();
                    DataTable dtCuentaAlmacen = new DataTable();
                    DataTable dtCompDetalle = new DataTable();
                    // Only the first header row is used, and no rows ends the call with 0.
                    dtOCs = objFun.getSelectQueryBusquedaGrid("AMP_PREP", "CodigoConcepto,SERIE,FOLIOREAL,idComercialDevolucion,Usuario,Fecha,FormaPago,Moneda,TipoCambio,CodigoAlmacen,Body,Proveedor, MetodoPago, Mensaje, Metadata1, Metadata2, Metadata3, Metadata4, Metadata5,Referencia,Utilizacion, LugarExpedicion, CondicionPago, UUIDRelacionado, TipoRelacion", "id = " + idOC.ToString(), con);
                    if (dtOCs != null && dtOCs.Rows.Count > 0)
                    {
                        // The exchange rate, body, observations, message, payment method and
                        // metadata sent to the SDK come from this warehouse/supplier row, not from
                        // the order's columns of the same names. If no row matches, Rows[0] throws
                        // and the catch turns that into the error text.
                        dtCuentaAlmacen = objFun.getSelectQueryBusquedaGrid("CUNLG_ALM", "Cuenta,TipoCambio,Body,Observaciones,MetodoPago,Mensaje,Metadata1,Metadata2,Metadata3,Metadata4", "CodigoAlmacen ='" + literalSQL(dtOCs.Rows[0]["CodigoAlmacen"].ToString()) + "' AND Proveedor = '" + literalSQL(dtOCs.Rows[0]["Proveedor"].ToString()) + "'", con);
                        dtCompDetalle = objFun.getSelectQueryBusquedaGrid("AMP_PREMP", "codigoconcepto,Producto,Cantidad,descuentoporcentaje,Precio,Proveedor,CodigoAlmacen,NO_IDENTIFICACION,FORMA_PAGO,METODO_PAGO,IVA,IEPS,IVA_RETENIDO,ISR_RETENIDO,OBSERVACIONES,Cuenta,UNIDAD", "IDPADRE = " + idOC.ToString() + "", con);
                        if (dtCompDetalle != null && dtCompDetalle.Rows.Count > 0)
                        {
                            // An empty value, which includes database null, is set to 0 so that
                            // Convert.ToInt32 below does not throw on "".
                            if (dtOCs.Rows[0]["idComercialDevolucion"].ToString().Equals(""))
                            {
                                dtOCs.Rows[0]["idComercialDevolucion"] = 0;
                            }
                            idComercialDevolucion = Convert.ToInt32(dtOCs.Rows[0]["idComercialDevolucion"].ToString());
                            // Every value is passed as text. The first date is the current time
                            // formatted with formatoFechaSQL, and the order's Fecha is passed next
                            // to it. A status of 0 means success, and retorno then holds the id
                            // the detail lines are attached to.
                            estatus = objSDK.doAltaOrdenCompra(dtOCs.Rows[0]["Proveedor"].ToString(), dtOCs.Rows[0]["FOLIOREAL"].ToString(), "0", "0", dtCuentaAlmacen.Rows[0]["TipoCambio"].ToString(), "", System.DateTime.Now.ToString(formatoFechaSQL), dtOCs.Rows[0]["Fecha"].ToString(), dtOCs.Rows[0]["Moneda"].ToString(), dtOCs.Rows[0]["CodigoConcepto"].ToString(), dtCuentaAlmacen.Rows[0]["Observaciones"].ToString(), dtOCs.Rows[0]["Referencia"].ToString(), dtCuentaAlmacen.Rows[0]["Body"].ToString(), dtCuentaAlmacen.Rows[0]["Mensaje"].ToString(), dtCuentaAlmacen.Rows[0]["MetodoPago"].ToString(), "", dtCuentaAlmacen.Rows[0]["Metadata1"].ToString(), dtCuentaAlmacen.Rows[0]["Metadata2"].ToString(), dtCuentaAlmacen.Rows[0]["Metadata3"].ToString(), dtCuentaAlmacen.Rows[0]["Metadata4"].ToString(), ref retorno);
                            if (estatus == 0)
                            {
                                // Adds one movement to document retorno for each detail row. The
                                // call's result is not read, so the loop and the returned id do
                                // not depend on how each line turns out.
                                foreach (DataRow row_compraDetalle in dtCompDetalle.Rows) {
                                    objSDK.doAltaMovimientoOrdenCompra(retorno, row_compraDetalle["Producto"].ToString(), row_compraDetalle["Cantidad"].ToString(), row_compraDetalle["Precio"].ToString(), "0", "0", row_compraDetalle["IVA"].ToString(), row_compraDetalle["IEPS"].ToString(), "0", row_compraDetalle["IVA_RETENIDO"].ToString(), "0", row_compraDetalle["ISR_RETENIDO"].ToString(), "0", row_compraDetalle["descuentoporcentaje"].ToString(), "0", "0", "0", "0", "0", "", row_compraDetalle["UNIDAD"].ToString(), dtOCs.Rows[0]["Fecha"].ToString(), row_compraDetalle["OBSERVACIONES"].ToString(), row_compraDetalle["CodigoAlmacen"].ToString());
                                }
                            }
                            if (estatus == 0)
                            {
                                // objSDK.serieFolio is written into OrdenesCompra.IDComercial for
                                // the row whose IDOrdenCompra equals idOC.
                                objFun.setUpdateQuery("OrdenesCompra", "IDComercial='" + objSDK.serieFolio + "'", "IDOrdenCompra=" + idOC.ToString(), con);
                                // The new id is written back to AMP_PREP only when the order
                                // already had a non-zero idComercialDevolucion. An order that held
                                // 0 keeps it.
                                if (idComercialDevolucion != 0)
                                {
                                    objFun.setUpdateQuery("AMP_PREP", "idComercialDevolucion=" + retorno.ToString(), "id = " + idOC.ToString(), con);
                                }
                            }
                            else
                            {
                                // A non-zero status clears any id the SDK may have set, so the
                                // caller sees 0.
                                retorno = 0;
                            }
                        }
                    }
                    return retorno;
                }
                else
                {
                    error = "Error: No Hay Conexión Con La Base De Datos.";
                    return 0;
                }
            }
            catch (Exception ex)
            {
                error = "Error Al Crear El Comercial. Descripción: " + ex.Message;
                return 0;
            }
        }
    }
}
