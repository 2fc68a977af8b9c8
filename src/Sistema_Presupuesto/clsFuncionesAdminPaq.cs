/*
 * Wraps an SDK (SDK, SDKC, fSDK) and a DBF layer (DBFWin) to list companies, read one concept
 * record, create quotation and purchase-order documents, add movements to them, affect a document,
 * and read stock and movement units. The two creation methods fill the shared ltDocumento field,
 * which getEstructuraDocumento hands back so setAfectaDocumento can build a document key from it,
 * and the id they return is the idDocumento the movement methods expect. Most state sits in public
 * static fields such as lError and hDbc, so all instances share it and each call overwrites it.
 * Several failure paths report through fSDK.rError and then close the company and terminate the
 * SDK before returning.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    class clsFuncionesAdminPaq
    {
        clsFuncionesConexionSQL objFuncionesConexionSQL;
        clsFunciones objFunciones;
        
        /// <summary>
        /// Document structure reused by both creation methods; each call overwrites its fields, so
        /// getEstructuraDocumento returns whichever document was built last.
        /// </summary>
        SDK.tDocumento ltDocumento;
        /// <summary>
        /// Key built by setAfectaDocumento from a document's concept, series and folio; it keeps
        /// the key of the last document affected.
        /// </summary>
        public SDK.tLlaveDocto estructura_llavedocto;

        /// <summary>
        /// These statics are shared by every instance. lError holds the status of whichever SDK or
        /// DBFWin call ran last.
        /// </summary>
        public static string Entrada = "";
        public static int lIdDocto = 0;
        public static int lIdMovto = 0;
        public static string lpathEmpresa = "";
        public static int lError = 0;
        public static string lLlave = "";
        public static int lError2 = 0;
        public static int lRenglon = 0;
        public static string lDirectorioEmpresa = "";
        /// <summary>
        /// Handle passed to every DBFWin call in ObtenDeptartamento.
        /// </summary>
        public static int hDbc = 0;
        public static int lAux = 0;
        public static string lAux2 = "";
        public static string lTexto = "";
        public static double dVacio = 0;
        public static int parametroIdSolicitud = 0;
        public static int lIdDocum02 = 0;
        public static int lIdDocumento = 0;
        /// <summary>
        /// Buffers filled by ObtenDeptartamento from fields 3, 2 and 128 of the looked-up record.
        /// </summary>
        public static StringBuilder sNombreConcepto = new StringBuilder(60);
        public static StringBuilder sCodigoConcepto = new StringBuilder(30);
        public static string sTipoSolicitud = "";
        public static StringBuilder sSegmentoContable = new StringBuilder(20);
        public static int lIdConcepto = 0;
        public static int lIdConcepto2 = 0;
        public static int iTipoDocumento = 0;

        /// <summary>
        /// The creation methods declare local sSerie and lFecha variables that hide these statics,
        /// so those methods leave these fields unchanged.
        /// </summary>
        public static StringBuilder sSerie = new StringBuilder(11);
        public static double dFolio = 0;
        public static StringBuilder sReferencia = new StringBuilder(20);
        public static string sReferencia2 = "";
        public static StringBuilder sFecha = new StringBuilder(11);
        public static StringBuilder sFechaMandarCotizacion = new StringBuilder(11);
        public static string lFecha = "";
        public static StringBuilder sArticulos = new StringBuilder(50);
        public static double dStatusDocumento = 0;

        public static bool bCompras = true;
        public static bool bPresupuestos = true;
        public static bool bCheques = true;

        public clsFuncionesAdminPaq()
        {
            objFuncionesConexionSQL = new clsFuncionesConexionSQL();
            objFunciones = new clsFunciones();
            ltDocumento = new SDK.tDocumento();
        }

        /// <summary>
        /// Builds a two-column table of company name and path. fPosPrimerEmpresa fills the buffers
        /// with the first company, then each loop pass adds a row from the current buffers and
        /// moves to the next company. The local lAux hides the static lAux.
        /// </summary>
        public DataTable doImportarEmpresas()
        {
            int iloValida = 0;
            StringBuilder sEmpresaNombreBDE = new StringBuilder(255);
            StringBuilder sEmpresaPath = new StringBuilder(255);
            int lReturn = SDK.fPosPrimerEmpresa(ref iloValida, sEmpresaNombreBDE, sEmpresaPath);
            int lAux = 0;
            DataTable dtLocal = new DataTable();
            DataRow dr = dtLocal.NewRow();
            DataColumn column = dtLocal.Columns.Add(consts.Instance.GetString(196918), typeof(string));
            dtLocal.Columns.Add(consts.Instance.GetString(196936), typeof(string));
            // Stops once fPosSiguienteEmpresa returns non-zero; the row for the current position
            // is always added before that call, so the last company is already in the table when
            // the loop ends.
            while (lAux == 0)
            {
                dtLocal.Rows.Add(new object[] { sEmpresaNombreBDE.ToString(), sEmpresaPath.ToString() });
                lAux = SDK.fPosSiguienteEmpresa(ref iloValida, sEmpresaNombreBDE, sEmpresaPath);

            }
            return dtLocal;
        }

        /// <summary>
        /// Looks up the record whose key is iConcepto written as a decimal string, e.g. 15 becomes
        /// "15", then copies fields 1, 3, 2, 128 and 4 into lIdConcepto, sNombreConcepto,
        /// sCodigoConcepto, sSegmentoContable and iTipoDocumento. The field reads run whether or
        /// not the lookup succeeded, and each overwrites lError, so afterwards lError reflects only
        /// the last read.
        /// </summary>
        public void ObtenDeptartamento(int iConcepto)
        {
            lLlave = Convert.ToString(iConcepto);
            lError = DBFWin.dbGetNoLockBDE(hDbc, consts.Instance.GetString(196948), consts.Instance.GetString(196968), lLlave);
            if (lError != 0)
            {
                MessageBox.Show(consts.Instance.GetString(113058), consts.Instance.GetString(113058), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            lError = DBFWin.dbFieldLong(hDbc, consts.Instance.GetString(196948), 1, ref lIdConcepto);
            lError = DBFWin.dbFieldChar(hDbc, consts.Instance.GetString(196948), 3, sNombreConcepto, 61);
            lError = DBFWin.dbFieldChar(hDbc, consts.Instance.GetString(196948), 2, sCodigoConcepto, 31);
            lError = DBFWin.dbFieldChar(hDbc, consts.Instance.GetString(196948), 128, sSegmentoContable, 21);
            lError = DBFWin.dbFieldInt(hDbc, consts.Instance.GetString(196948), 4, ref iTipoDocumento);
        }

        /// <summary>
        /// Reserves the next folio for the quotation concept, fills ltDocumento and creates the
        /// document with fAltaDocumento. It returns the new document id, or 0 when creation fails.
        /// A positive importeDolares selects currency 2 with the dollar amount; otherwise currency
        /// 1 with importe. For example, importe 1000 and importeDolares 0 give aNumMoneda 1 and
        /// aImporte 1000. The exchange rate tc is stored in both cases.
        /// </summary>
        public int doGeneraCotizacion(string codigoProveedor, string codigoDepto, double importe,
            double importeDolares, double tc)
        {
            int lReturn = 0;
            double lFolio = 0;
            StringBuilder sSerie = new StringBuilder(12);
            string lFecha = "";
            string sCodAgente = consts.Instance.GetString(196992);
            int id_Doc = 0;
            string cod_prov = codigoProveedor;
            string cod_concepto_cot = consts.Instance.GetString(121304);

            // Fills sSerie and lFolio, which are copied into the document so the new document
            // takes the next folio of this concept.
            lReturn = SDK.fSiguienteFolio(cod_concepto_cot, sSerie, ref lFolio);

            ltDocumento.aCodConcepto = cod_concepto_cot;
            ltDocumento.aSerie = sSerie.ToString();
            ltDocumento.aFolio = lFolio;
            // The current date is formatted with a format string from consts, and one substring is
            // then replaced by another before it is stored as the document date.
            lFecha = String.Format(consts.Instance.GetString(197014), DateTime.Now).Replace(consts.Instance.GetString(119146), consts.Instance.GetString(121316));
            ltDocumento.aFecha = lFecha;
            ltDocumento.aCodigoCteProv = cod_prov;
            ltDocumento.aCodigoAgente = sCodAgente;
            ltDocumento.aSistemaOrigen = 0;
            ltDocumento.aTipoCambio = tc;
            if (importeDolares > 0)
            {
                ltDocumento.aNumMoneda = 2;
                ltDocumento.aImporte = importeDolares;
            }
            else {
                ltDocumento.aNumMoneda = 1;
                ltDocumento.aImporte = importe;
            }
            ltDocumento.aDescuentoDoc1 = 0;
            ltDocumento.aDescuentoDoc2 = 0;
            ltDocumento.aAfecta = 0;

            // On failure the company is closed and the SDK terminated before returning 0, so
            // callers treat 0 as "no document".
            lReturn = SDK.fAltaDocumento(ref id_Doc, ref ltDocumento);
            if (lReturn != 0)
            {
                fSDK.rError(lReturn);
                SDK.fCierraEmpresa();
                SDK.fTerminaSDK();
                return 0;
            }
            else return id_Doc;

        }
        /// <summary>
        /// The concept, series and folio in the returned structure are what setAfectaDocumento
        /// reads to build its key.
        /// </summary>
        public SDK.tDocumento getEstructuraDocumento() {
            return ltDocumento;
        }

        /// <summary>
        /// Follows the same steps as doGeneraCotizacion, with its own concept code. It returns the
        /// new document id, or 0 after closing the company and terminating the SDK.
        /// </summary>
        public int doGeneraOrdenCompra(string codigoProveedor, string codigoDepto, double importe,
            double importeDolares, double tc, string formato) {
            int lReturn = 0;
            double lFolio = 0;
            StringBuilder sSerie = new StringBuilder(12);
            string sCodAgente = consts.Instance.GetString(196992);
            int id_Doc = 0;
            string cod_prov = codigoProveedor;
            string cod_concepto_cot = consts.Instance.GetString(106084);

            lReturn = SDK.fSiguienteFolio(cod_concepto_cot, sSerie, ref lFolio);

            ltDocumento.aCodConcepto = cod_concepto_cot;
            ltDocumento.aSerie = sSerie.ToString();
            ltDocumento.aFolio = lFolio;
            string lFechaValor = String.Format(consts.Instance.GetString(197014), DateTime.Now).Replace(consts.Instance.GetString(119146), consts.Instance.GetString(121316));
            ltDocumento.aFecha = lFechaValor;
            ltDocumento.aCodigoCteProv = cod_prov;
            ltDocumento.aCodigoAgente = sCodAgente;
            ltDocumento.aSistemaOrigen = 0;
            ltDocumento.aTipoCambio = tc;
            if (importeDolares > 0)
            {
                ltDocumento.aNumMoneda = 2;
                ltDocumento.aImporte = importeDolares;
            }
            else
            {
                ltDocumento.aNumMoneda = 1;
                ltDocumento.aImporte = importe;
            }
            ltDocumento.aDescuentoDoc1 = 0;
            ltDocumento.aDescuentoDoc2 = 0;
            ltDocumento.aAfecta = 0;

            lReturn = SDK.fAltaDocumento(ref id_Doc, ref ltDocumento);
            if (lReturn != 0)
            {
                fSDK.rError(lReturn);
                SDK.fCierraEmpresa();
                SDK.fTerminaSDK();
                return 0;
            }
            else return id_Doc;
        }

        /// <summary>
        /// Adds one movement to document idDocumento in warehouse codigo, then reopens that
        /// movement to set tax, withholding, discount and date fields. It returns the movement id,
        /// or 0 on any failure. The dollar price replaces precioUnitario whenever it is positive.
        /// </summary>
        public int doAgregarMovimientosCotizacion(string codigoProducto, float cantidad, int idDocumento,
            double precioUnitario,
            double importeIva, double porcentajeIva, double retencion1, double montoRet1,
            double retencion2, double montoRet2,
            double precioUnitarioDolares, double descuento, double montoDescuento, string codigo, string fecha)
        {
            SDK.tMovimiento ltMovimiento = new SDK.tMovimiento();
            int ilIdMovimiento = 0;
            String cod_Almacen = codigo;
            ltMovimiento.aCodAlmacen = cod_Almacen; // nombre del almacen en la base de datos Empresas
            ltMovimiento.aConsecutivo = 1;
            ltMovimiento.aCodProdSer = codigoProducto;
            // Going through the string keeps the float's displayed value: 0.1f becomes 0.1 rather
            // than the 0.100000001490116 a direct widening gives.
            ltMovimiento.aUnidades = Double.Parse(cantidad.ToString());
            if (precioUnitarioDolares > 0) ltMovimiento.aPrecio = precioUnitarioDolares;
            else ltMovimiento.aPrecio = precioUnitario;
            ltMovimiento.aCosto = 0;

            lError = SDK.fAltaMovimiento(idDocumento, ref ilIdMovimiento, ref ltMovimiento);
            if (lError != 0)
            {
                fSDK.rError(lError);
                MessageBox.Show(consts.Instance.GetString(197046), consts.Instance.GetString(111886), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                SDK.fCierraEmpresa();
                SDK.fTerminaSDK();
                return 0;
            }
            //al ultimo insertado.
            else
            {
                // Each setter runs only while lError is still 0, so the first failure skips the
                // remaining setters and the save. The movement created by fAltaMovimiento stays in
                // place even then.
                lError = SDK.fEditarMovimiento();
                // Numbers are written with ToString, so they use the current culture's decimal
                // separator.
                if (lError == 0) lError = SDK.fSetDatoMovimiento(consts.Instance.GetString(197102), porcentajeIva.ToString());
                if (lError == 0) lError = SDK.fSetDatoMovimiento(consts.Instance.GetString(197126), importeIva.ToString());
                if (lError == 0) lError = SDK.fSetDatoMovimiento(consts.Instance.GetString(197150), retencion1.ToString());
                if (lError == 0) lError = SDK.fSetDatoMovimiento(consts.Instance.GetString(197174), montoRet1.ToString());
                if (lError == 0) lError = SDK.fSetDatoMovimiento(consts.Instance.GetString(197198), retencion2.ToString());
                if (lError == 0) lError = SDK.fSetDatoMovimiento(consts.Instance.GetString(197222), montoRet2.ToString());
                if (lError == 0) lError = SDK.fSetDatoMovimiento(consts.Instance.GetString(197246), montoDescuento.ToString());
                if (lError == 0) lError = SDK.fSetDatoMovimiento(consts.Instance.GetString(197270), descuento.ToString());
                if (lError == 0) lError = SDK.fSetDatoMovimiento(consts.Instance.GetString(197294), fecha);
                if (lError == 0) lError = SDK.fGuardaMovimiento();
                if (lError != 0)
                {
                    fSDK.rError(lError);
                    return 0;
                }
                return ilIdMovimiento;
            }
        }

        /// <summary>
        /// Same creation steps as doAgregarMovimientosCotizacion, but with a fixed warehouse code
        /// and only the IVA percentage and amount. It returns nothing. Each step overwrites lError
        /// without a check, so only the status of fGuardaMovimiento is reported.
        /// </summary>
        public void doAgregarMovimientosCompra(string codigoProducto, float cantidad, int idDocumento, 
            double precioUnitario,
            double importeIva, double porcentajeIva, double precioUnitarioDolares)
        {
            SDK.tMovimiento ltMovimiento = new SDK.tMovimiento();
            int ilIdMovimiento = 0;
            String cod_Almacen = consts.Instance.GetString(112484);
            ltMovimiento.aCodAlmacen = cod_Almacen; // nombre del almacen en la base de datos Empresas
            ltMovimiento.aConsecutivo = 1;
            ltMovimiento.aCodProdSer = codigoProducto;
            ltMovimiento.aUnidades = Double.Parse(cantidad.ToString());
            if (precioUnitarioDolares > 0) ltMovimiento.aPrecio = precioUnitarioDolares;
            else ltMovimiento.aPrecio = precioUnitario;
            ltMovimiento.aCosto = 0;

            lError = SDK.fAltaMovimiento(idDocumento, ref ilIdMovimiento, ref ltMovimiento);
            if (lError != 0)
            {
                fSDK.rError(lError);
                MessageBox.Show(consts.Instance.GetString(197046), consts.Instance.GetString(111886), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                SDK.fCierraEmpresa();
                SDK.fTerminaSDK();
            }
            //al ultimo insertado.
            else
            {
                lError = SDK.fEditarMovimiento();
                lError = SDK.fSetDatoMovimiento(consts.Instance.GetString(197102), porcentajeIva.ToString());
                lError = SDK.fSetDatoMovimiento(consts.Instance.GetString(197126), importeIva.ToString());
                lError = SDK.fGuardaMovimiento();
                if (lError != 0) fSDK.rError(lError);
            }
        }
        /// <summary>
        /// Copies concept, series and folio from estructura_doc into a fresh key and affects that
        /// document, passing true. On failure it reports the error but leaves the company and SDK
        /// open.
        /// </summary>
        public void setAfectaDocumento(SDK.tDocumento estructura_doc) {

            estructura_llavedocto = new SDK.tLlaveDocto();
            estructura_llavedocto.aCodConcepto = estructura_doc.aCodConcepto;
            estructura_llavedocto.aSerie = estructura_doc.aSerie;
            estructura_llavedocto.aFolio = estructura_doc.aFolio;
            lError = SDK.fAfectaDocto(ref estructura_llavedocto, true);
            if (lError != 0) fSDK.rError(lError);
        }

        /// <summary>
        /// Asks SDKC for the stock of codigoProducto in almacen on the given year, month and day.
        /// On failure it closes the SDKC company and terminates SDKC, but still converts and
        /// returns lAlmacen.
        /// </summary>
        public int getExistencia(string codigoProducto, string almacen, string anio, 
            string mes, string dia) {
           
                double lAlmacen = 0;
                lError = SDKC.fRegresaExistencia(codigoProducto, almacen, anio,
                    mes, dia, ref lAlmacen);
                if (lError != 0)
                {
                    fSDK.rError(lError);
                    SDKC.fCierraEmpresa();
                    SDKC.fTerminaSDK();
                }

                // Convert.ToInt32 rounds to the nearest integer, with ties to even: 2.7 gives 3,
                // 2.5 gives 2, 3.5 gives 4.
                return Convert.ToInt32(lAlmacen);
            
         
        }

        /// <summary>
        /// Positions the SDK on movement idMovimientoAdminPAQ and reads one of its fields as text.
        /// It returns 0 when the movement is not found, after closing the company and terminating
        /// the SDK.
        /// </summary>
        public double getUnidades03(int idMovimientoAdminPAQ) {
            double unidades03 = 0;
            lError = SDK.fBuscarIdMovimiento(idMovimientoAdminPAQ);
            if (lError != 0)
            {
                fSDK.rError(lError);
                SDK.fCierraEmpresa();
                SDK.fTerminaSDK();
            }
            else
            {
                StringBuilder sUnidades = new StringBuilder(9);
                // The text is read into a 9-character buffer, trimmed, and parsed with the current
                // culture; for example " 12.5" becomes 12.5 when the culture's separator is a
                // point.
                lError = SDK.fLeeDatoMovimiento(consts.Instance.GetString(197318), sUnidades, 9);
                unidades03 = Convert.ToDouble(sUnidades.ToString().Trim());
            }
            return unidades03;

        }

    }
}
