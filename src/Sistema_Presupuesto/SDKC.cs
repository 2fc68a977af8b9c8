/*
 * Declares the native entry points, marshaling structures and two small error helpers through
 * which the program talks to an external accounting SDK in MGWSERVICIOS.DLL and MGW_SDK.DLL. It
 * also declares a few Win32 registry and directory calls from advapi32 and kernel32. Everything is
 * static on SDKC, so callers reach it without an instance and share the static lError and
 * lLicencia fields. The structs mirror native records field by field: their order, sizes and
 * packing fix the byte offsets the DLL reads, so none can be reordered or resized freely. Most SDK
 * calls return an Int32 status that rError or rErrorSDK turns into text through fError, while the
 * fSetDato and fLeeDato functions exchange single fields as named strings.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    /// <summary>
    /// Has no access modifier, so it is internal to this assembly; it holds only static members and
    /// nested types.
    /// </summary>
    class SDKC
    {
        /// <summary>
        /// Address record passed by reference to fAltaDireccion and fActualizaDireccion. It has no
        /// StructLayout attribute, so the default sequential layout applies. Because it holds only
        /// Int32 and inline strings, its offsets match what Pack = 4 would give: cCodCteProv fills
        /// bytes 0 to 30, one padding byte follows, and cTipoCatalogo starts at 32. With no CharSet
        /// given, each ByValTStr buffer is ANSI, one byte per character.
        /// </summary>
        public struct tDireccion
        {
            /// <summary>
            /// A ByValTStr buffer of 31 holds at most 30 characters plus the terminating null, and
            /// the marshaler cuts longer strings to fit; the same rule holds for every SizeConst in
            /// these structs.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
            public string cCodCteProv;
            public Int32 cTipoCatalogo;
            public Int32 cTipoDireccion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 61)]
            public string cNombreCalle;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
            public string cNumeroExterior;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
            public string cNumeroInterior;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 61)]
            public string cColonia;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
            public string cCodigoPostal;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string cTelefono1;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string cTelefono2;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string cTelefono3;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string cTelefono4;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 51)]
            public string cEmail;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 51)]
            public string cDireccionWeb;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 61)]
            public string cCiudad;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 61)]
            public string cEstado;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 61)]
            public string cPais;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 61)]
            public string cTextoExtra;
        }


        /// <summary>
        /// Header record for fAltaDocumento. Pack = 4 lets each double sit on a 4-byte boundary, so
        /// aFolio takes bytes 0 to 7, aNumMoneda takes 8 to 11, and aTipoCambio starts at 12 rather
        /// than 16. Changing Pack or the field order shifts every later offset the DLL reads.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct tDocumento
        {
            public double aFolio;
            public Int32 aNumMoneda;
            public double aTipoCambio;
            public double aImporte;
            public double aDescuentoDoc1;
            public double aDescuentoDoc2;
            public Int32 aSistemaOrigen;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (31))]
            public string aCodConcepto;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (12))]
            public string aSerie;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (24))]
            public string aFecha;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (31))]
            public string aCodigoCteProv;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (31))]
            public string aCodigoAgente;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (21))]
            public string aReferencia;
            /// <summary>
            /// aReferencia ends at byte 198 (177 + 21), so two padding bytes are inserted and
            /// aAfecta starts at 200 to keep the Int32 on a 4-byte boundary.
            /// </summary>
            public Int32 aAfecta;
            public double aGasto1;
            public double aGasto2;
            public double aGasto3;

        }

        /// <summary>
        /// Line record for fAltaMovimiento. Under Pack = 4 there is no gap after the leading Int32,
        /// so aUnidades starts at 4, aPrecio at 12 and aCosto at 20. The four string buffers then
        /// run from byte 28 to 141, and the total of 142 is rounded up to 144 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct tMovimiento
        {
            public Int32 aConsecutivo;
            public double aUnidades;
            public double aPrecio;
            public double aCosto;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (31))]
            public string aCodProdSer;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (31))]
            public string aCodAlmacen;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (21))]
            public string aReferencia;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (31))]
            public string aCodClasificacion;

        }

        /// <summary>
        /// Product record for fAltaProducto and fActualizaProducto, both by reference, so the
        /// struct is marshaled in and any changes the DLL makes are copied back. The cPrecio,
        /// cImpuesto, cRetencion and cImporteExtra fields are doubles that follow ints and strings
        /// without 8-byte alignment.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct tProduto
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (31))]
            public string cCodigoProducto;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (61))]
            public string cNombreProducto;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (256))]
            public string cDescripcionProducto; 
            public Int32 cTipoProducto; 
            public Int32 cUnidadCompra; 
            public Int32 cUnidadVenta; 
            public Int32 cBanUnidades;
            public Int32 cIDUnidadBase;
            /// <summary>
            /// Date buffers are sized 23 + 1, which allows up to 23 characters of text plus the
            /// null terminator.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (23 + 1))]
            public string cFechaAltaProducto;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (23 + 1))]
            public string cFechaBaja;
            public Int32 cStatusProducto; 
            public Int32 cControlExistencia; 
            public Int32 cMetodoCosteo;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (31))]
            public string cCodigoUnidadBase;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (31))]
            public string cCodigoUnidadNoConvertible;
            public double cPrecio1; 
            public double cPrecio2; 
            public double cPrecio3; 
            public double cPrecio4; 
            public double cPrecio5; 
            public double cPrecio6; 
            public double cPrecio7; 
            public double cPrecio8; 
            public double cPrecio9; 
            public double cPrecio10; 
            public double cImpuesto1; 
            public double cImpuesto2; 
            public double cImpuesto3; 
            public double cRetencion1; 
            public double cRetencion2; 
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (61))]
            public string cNombreCaracteristica1;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (61))]
            public string cNombreCaracteristica2;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (61))]
            public string cNombreCaracteristica3;
            /// <summary>
            /// Each classification code buffer is 3 + 1 bytes, so a code longer than three
            /// characters is cut to three.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (3 + 1))]
            public string cCodigoValorClasificacion1;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (3 + 1))]
            public string cCodigoValorClasificacion2;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (3 + 1))]
            public string cCodigoValorClasificacion3;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (3 + 1))]
            public string cCodigoValorClasificacion4;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (3 + 1))]
            public string cCodigoValorClasificacion5;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (3 + 1))]
            public string cCodigoValorClasificacion6;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (51))]
            public string cTextoExtra1;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (51))]
            public string cTextoExtra2;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (51))]
            public string cTextoExtra3;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (23 + 1))]
            public string cFechaExtra;
            public double cImporteExtra1;
            public double cImporteExtra2;
            public double cImporteExtra3;
            public double cImporteExtra4;
        }

        /// <summary>
        /// Customer and supplier record passed by reference to fAltaCteProv; it interleaves
        /// strings, ints and doubles, all packed to 4 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct tCteProv
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (31))]
            public string cCodigoCliente;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (61))]
            public string cRazonSocial;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (23 + 1))]
            public string cFechaAlta;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (20 + 1))]
            public string cRFC;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (20 + 1))]
            public string cCURP;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (50 + 1))]
            public string cDenComercial;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (50 + 1))]
            public string cRepLegal;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (60 + 1))]
            public string cNombreMoneda;
            /// <summary>
            /// The eight strings before this field total 321 bytes, so three padding bytes place
            /// cListaPreciosCliente at 324, and cDescuentoMovto follows directly at 328.
            /// </summary>
            public int cListaPreciosCliente;
            public double cDescuentoMovto;
            public int cBanVentaCredito;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (3 + 1))]
            public string cCodigoValorClasificacionCliente1;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (3 + 1))]
            public string cCodigoValorClasificacionCliente2;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (3 + 1))]
            public string cCodigoValorClasificacionCliente3;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (3 + 1))]
            public string cCodigoValorClasificacionCliente4;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (3 + 1))]
            public string cCodigoValorClasificacionCliente5;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (3 + 1))]
            public string cCodigoValorClasificacionCliente6;
            public int cTipoCliente;
            public int cEstatus;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (23 + 1))]
            public string cFechaBaja;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (23 + 1))]
            public string cFechaUltimaRevision;
            public double cLimiteCreditoCliente;
            public int cDiasCreditoCliente;
            public int cBanExcederCredito;
            public double cDescuentoProntoPago;
            public int cDiasProntoPago;
            /// <summary>
            /// Lacks the public modifier, so callers cannot set it, but it still occupies eight
            /// bytes in the marshaled layout and is sent as whatever the struct holds, which is
            /// zero for a default-constructed value.
            /// </summary>
            double cInteresMoratorio;
            public int cDiaPago;
            public int cDiasRevision;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (20 + 1))]
            public string cMensajeria;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (60 + 1))]
            public string cCuentaMensajeria;
            public int cDiasEmbarqueCliente;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (30 + 1))]
            public string cCodigoAlmacen;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (30 + 1))]
            public string cCodigoAgenteVenta;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (30 + 1))]
            public string cCodigoAgenteCobro;
            public int cRestriccionAgente;
            public double cImpuesto1;
            public double cImpuesto2;
            public double cImpuesto3;
            public double cRetencionCliente1;
            public double cRetencionCliente2;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (3 + 1))]
            public string cCodigoValorClasificacionProveedor1;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (3 + 1))]
            public string cCodigoValorClasificacionProveedor2;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (3 + 1))]
            public string cCodigoValorClasificacionProveedor3;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (3 + 1))]
            public string cCodigoValorClasificacionProveedor4;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (3 + 1))]
            public string cCodigoValorClasificacionProveedor5;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (3 + 1))]
            public string cCodigoValorClasificacionProveedor6;
            public double cLimiteCreditoProveedor;
            public int cDiasCreditoProveedor;
            public int cTiempoEntrega;
            public int cDiasEmbarqueProveedor;
            public double cImpuestoProveedor1;
            public double cImpuestoProveedor2;
            public double cImpuestoProveedor3;
            public double cRetencionProveedor1;
            public double cRetencionProveedor2;
            public int cBanInteresMoratorio;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (50 + 1))]
            public string cTextoExtra1;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (50 + 1))]
            public string cTextoExtra2;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (50 + 1))]
            public string cTextoExtra3;
            /// <summary>
            /// Unlike the other date buffers in these structs, this one is 50 + 1 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (50 + 1))]
            public string cFechaExtra;
            public double cImporteExtra1;
            public double cImporteExtra2;
            public double cImporteExtra3;
            public double cImporteExtra4;
        }

        /// <summary>
        /// Takes a field name and a value and returns an Int32 status; fInicioSesionSDK below takes
        /// a user and a password but returns nothing, so its outcome cannot be read from a result.
        /// </summary>
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern int fInicioSesionSDKCONTPAQi(string aCampo, string aValor);

        [DllImport("MGWSERVICIOS.DLL")]
        public static extern void fInicioSesionSDK(string aUsuario, string aContrasenia);


        public class constantes
        {
        }
        /// <summary>
        /// Static, so every part of the program reads and overwrites this same single value.
        /// </summary>
        public static int lError;
        /// <summary>
        /// Byte-sized, matching the single Byte parameter of fInicializaLicenseInfo.
        /// </summary>
        public static byte lLicencia;
        
        /// <summary>
        /// CharSet.Auto resolves to RegOpenKeyExW on current Windows. On success the call returns 0
        /// and hkResult receives a handle that should later be passed to RegCloseKey.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Auto )]
        public static extern int RegOpenKeyEx(System.UIntPtr hKey, String subKey, int ulOptions, int samDesired, out System.UIntPtr hkResult);
        

        [DllImport("advapi32")]
        public static extern int RegCloseKey(System.UIntPtr hKey);
        

        /// <summary>
        /// Bound to RegQueryValueExW, so lpData receives UTF-16 text. lpcbData counts bytes, not
        /// characters: a 256-capacity builder needs 512 passed in. If the buffer is too small, the
        /// call returns ERROR_MORE_DATA and lpcbData reports the size needed.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "RegQueryValueExW", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int RegQueryValueEx(
          System.UIntPtr hKey, string lpValueName, int lpReserved,
          out uint lpType, StringBuilder lpData, ref uint lpcbData);

        /// <summary>
        /// No CharSet is given, so the ANSI entry point is used, and the int is a Win32 BOOL that
        /// is nonzero on success. The new directory affects every relative path the process
        /// resolves afterwards.
        /// </summary>
        [DllImport("KERNEL32")]
        public static extern int SetCurrentDirectory(string pPtrDirActual);


        /// <summary>
        /// These MGWSERVICIOS.DLL imports use default ANSI marshaling, so string arguments are
        /// converted to the system code page, and characters outside it do not pass through
        /// unchanged.
        /// </summary>
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fInicializaSDK();
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern void fTerminaSDK();
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fSetNombrePAQ(string aNombrePAQ);
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fAbreEmpresa(String Directorio);
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern void fCierraEmpresa();
        /// <summary>
        /// Writes the text for NumeroError into Mensaje. Longitud tells the DLL how much room it
        /// has, so it must not exceed the builder's capacity; both helpers below keep this by
        /// passing 512 for a 512-capacity builder.
        /// </summary>
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern void fError(int NumeroError, StringBuilder Mensaje, int Longitud);
                
        /// <summary>
        /// For a nonzero code, shows the SDK's message in a modal box that blocks until the user
        /// closes it. For zero it does nothing, so any status can be passed straight through.
        /// </summary>
        public static void rError(Int32 iError)
        {
            StringBuilder Mensaje = new StringBuilder(512);
            if (iError != 0)
            {
                fError(iError, Mensaje, 512);
                // Concatenation calls ToString on the builder, so the box shows "Error: " followed
                // by whatever fError wrote.
                MessageBox.Show("Error: " + Mensaje);
            }
        }

        /// <summary>
        /// Does the same lookup as rError but returns the text instead of showing it; for code 0,
        /// fError is skipped and the untouched builder yields an empty string.
        /// </summary>
        public static string rErrorSDK(Int32 iError)
        {
            StringBuilder Mensaje = new StringBuilder(512);
            if (iError != 0)
            {
                fError(iError, Mensaje, 512);
            }
            return Mensaje.ToString();
        }

        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fInicializaLicenseInfo(Byte lSistema);

        // busca producto
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fBuscaProducto(String aCodProducto);

        // abre un producto para ser editado
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fEditaProducto();

        // asigna los datos del producto
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fSetDatoProducto(String aCampo, String aValor);

        // guarda el producto
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fGuardaProducto();

        // elimina un producto
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fEliminarProducto(string aCodProducto);

        // lee los datos del producto
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fLeeDatoProducto(String aCampo, StringBuilder aValor, Int32 aLen);

        // da de alta un producto
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fAltaProducto(ref Int32 aIdProducto, ref tProduto astProducto);

        //habilita la carga de datos de la estructura cargada
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fInsertaProducto();

        /// <summary>
        /// The product is identified by code, and the struct goes by reference, so it is copied in
        /// and back out.
        /// </summary>
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fActualizaProducto(String aCodProducto, ref tProduto astProducto);

        /// <summary>
        /// The unit functions load from MGW_SDK.DLL, a separate library, which is loaded on the
        /// first call to one of them and must be found at that point.
        /// </summary>
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fBuscaUnidad(String aNombreUnidad);

        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fLeeDatoUnidad(String aCampo, StringBuilder aValor, Int32 aLen);


        /// <summary>
        /// Unlike the other fAlta imports, astUnidad is passed by value, so the DLL gets a copy and
        /// nothing it writes to the struct comes back; only aIdUnidad returns through ref.
        /// </summary>
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fAltaUnidad(ref Int32 aIdUnidad, tUnidad astUnidad);

        /// <summary>
        /// Unit record whose abbreviation buffer holds at most three characters plus the
        /// terminator.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct tUnidad
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (61))]
            public string cNombreUnidad;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (4))]
            public string cAbreviatura;
            /// <summary>
            /// With no MarshalAs, this string is marshaled as a pointer to a separately allocated
            /// ANSI string rather than an inline buffer, so it adds one pointer-sized slot to the
            /// layout.
            /// </summary>
            public String cDespliegue;

        }

        /// <summary>
        /// aIdCteProv is passed by ref, so the DLL can write an id back into the caller's variable.
        /// </summary>
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fAltaCteProv(ref Int32 aIdCteProv, ref tCteProv astCteProv);

        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fAltaDireccion(ref Int32 tipoDireccion, ref tDireccion tDireccion);

        // busca un cliente por su id
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fBuscaIdCteProv(Int32 aIdCteProv);

        // busca cliente
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fBuscaCteProv(string CodCteProv);

        // abre un cliente para ser editado
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fEditaCteProv();

        // asigna los datos de clientes
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fSetDatoCteProv(String aCampo, String aValor);

        // guarda el cliente
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fGuardaCteProv();

        // elimina un cliente
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fEliminarCteProv(string aCodigoCteProv);

        // lee los datos de cliente
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fLeeDatoCteProv(String aCampo, StringBuilder aValor, Int32 aLen);

        // abre los datos de la direccion
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fEditaDireccion();

        // busca la direccion del cliente
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fBuscaDireccionCteProv(string lCodCteProv, byte lTipoDireccion);

        // asigna los datos de direccion
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fSetDatoDireccion(String aCampo, String aValor);

        // busca las direccion de la empresa
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fBuscaDireccionEmpresa();

        // actualiza la direccion
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fActualizaDireccion(ref tDireccion tDireccion);

        // guardar la direccion
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fGuardaDireccion();

        // busca la direccion del documento
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fBuscaDireccionDocumento(Int32 aIdDocumento, String aValo);

        // inserta la direccion
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fInsertaDireccion();

        // borrar un documento
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fBorraDocumento();

        /// <summary>
        /// A document is identified by concept code, series and folio, with the folio passed as a
        /// double, as in tDocumento.aFolio.
        /// </summary>
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fEmitirDocumento(String aCodCOncepto, String aSerie, double aFolio, String aPassword, String aArchivoAdicional);

        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fEntregEnDiscoXML(String aCodCOncepto, String aNumSerie, double aFolio, Int32 aFormato, String aFormatoAmig);

        //inicializa la estructura con que se va a grabar el documento
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fAltaDocumento(ref Int32 aIdDocumento, ref tDocumento atDocumento);

        /// <summary>
        /// Strings are marked LPStr explicitly, and bool marshals as a 4-byte Win32 BOOL, so true
        /// arrives as 1 and false as 0.
        /// </summary>
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fAfectaDocto_Param([MarshalAs(UnmanagedType.LPStr)] string aCodConcepto, [MarshalAs(UnmanagedType.LPStr)] string aSerie, double aFolio, bool aAfecta);

        // obtiene la serie y el siguiente folio
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fSiguienteFolio(String aCodigoConcepto, StringBuilder aSerie, ref double aFolio);

        // abrir un documento para ser editado
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fBuscarIdDocumento(Int32 aIdDocumento);

        // abre los datos del documento para ser editados
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fEditarDocumento();

        // asigna los datos del documento
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fSetDatoDocumento(String aCampo, String aValor);

        // guarda el documento
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fGuardaDocumento();

        // lee la propiedad del documento
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fLeeDatoDocumento(String aCampo, StringBuilder aValor, Int32 aLen);

        // desbloquea un documento
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fDesbloqueaDocumento();

        // almacena los datos en el movimiento inicializado anteriormente
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fAltaMovimiento(Int32 aIdDocumento, ref Int32 aIdMovimiento, ref tMovimiento atMovimiento);

        // afecta movimiento de capas
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fAltaMovimientoSeriesCapas_Param(string aIdMovimiento, string aUnidades, string aTipoCambio, string aSeries, string aPedimento, string aAgencia, string aFechaPedimento,
                                                                   string aNumeroLote, string aFechaFabricacion, string aFechaCaducidad);
        /// <summary>
        /// Takes the movement id as an Int32, whereas fAltaMovimientoSeriesCapas_Param above takes
        /// its id and every number and date as strings.
        /// </summary>
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fCalculaMovtoSerieCapa(Int32 lIdMovimiento);

        // abrir un movimiento para ser editado
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fBuscarIdMovimiento(Int32 aIdMovimiento);

        // abre los datos del movimiento para ser editados
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fEditarMovimiento();

        // asigna los datos del movimiento
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fSetDatoMovimiento(String aCampo, String aValor);

        // guarda el movimiento
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fGuardaMovimiento();

        // regresa la existencia del producto
        [DllImport("MGWSERVICIOS.DLL")]
        public static extern Int32 fRegresaExistencia(String aCodigoProducto, String aCodigoAlmacen, String aAnio, String aMes, String aDia, ref double aExistencia);
    }
}
