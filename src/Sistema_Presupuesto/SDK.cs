/*
 * Declares the native interface the program calls: structs laid out byte for byte like the records
 * MGW_SDK.DLL reads and writes, Win32 registry and current-directory imports, and that DLL's entry
 * points grouped as session and company, documents, movements, and catalog sets of first, next,
 * EOF and read-field calls. Most DLL calls return an Int32 code, which rError turns into a message
 * through fError when it is nonzero. Results come back through ref parameters and caller-sized
 * StringBuilder buffers.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    // Declaraciones del SDK de AdminPAQ (MGW_SDK.DLL).
    class SDK
    {
        /// <summary>
        /// Pack = 4 aligns each double on a 4-byte boundary, not 8: aFolio takes bytes 0 to 7,
        /// aNumMoneda 8 to 11, and aTipoCambio starts at 12 with no gap, so changing any field's
        /// order, type or SizeConst shifts every later field the DLL reads.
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
            /// <summary>
            /// With no CharSet on the struct, each ByValTStr field is an inline ANSI array of
            /// SizeConst bytes that includes the terminating null, so 31 bytes hold at most 30
            /// characters.
            /// </summary>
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
            /// The character fields run from byte 48 to 197, so two padding bytes put aAfecta at
            /// offset 200 and aGasto3 at 220, for 228 bytes in all.
            /// </summary>
            public Int32 aAfecta;
            public double aGasto1;
            public double aGasto2;
            public double aGasto3;
        }

        /// <summary>
        /// Under Pack = 4, aConsecutivo fills bytes 0 to 3 and aUnidades follows directly at offset
        /// 4.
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
        /// Repeats tDocumento's concept code, series and folio with the same 31 and 12 sizes; the
        /// 43 character bytes pad to 44 so aFolio sits on a 4-byte boundary.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct tLlaveDocto
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (31))]
            public string aCodConcepto;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (12))]
            public string aSerie;
            public double aFolio;
        }

        /// <summary>
        /// Returns 0 on success; the handle written to hkResult is to be released with RegCloseKey.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Auto)]
        public static extern int RegOpenKeyEx(System.UIntPtr hKey, String subKey, int ulOptions, int samDesired, out System.UIntPtr hkResult);

        [DllImport("advapi32")]
        public static extern int RegCloseKey(System.UIntPtr hKey);

        /// <summary>
        /// lpcbData counts bytes, not characters, going in and coming out; with this Unicode entry
        /// point a 256-character StringBuilder is 512 bytes.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "RegQueryValueExW", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int RegQueryValueEx(System.UIntPtr hKey, string lpValueName, int lpReserved, out uint lpType, StringBuilder lpData, ref uint lpcbData);

        [DllImport("KERNEL32")]
        public static extern int SetCurrentDirectory(string pPtrDirActual);

        // sesion
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fInicializaSDK();
        [DllImport("MGW_SDK.DLL")]
        public static extern void fTerminaSDK();
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fSetNombrePAQ(string aNombrePAQ);
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fAbreEmpresa(String Directorio);
        [DllImport("MGW_SDK.DLL")]
        public static extern void fCierraEmpresa();
        [DllImport("MGW_SDK.DLL")]
        public static extern void fError(int NumeroError, StringBuilder Mensaje, int Longitud);

        /// <summary>
        /// Code 0 shows nothing; any other code is looked up by fError into a 512-character buffer
        /// and shown after "Error: ". It neither throws nor returns anything, so the caller
        /// continues after the message.
        /// </summary>
        public static void rError(Int32 iError)
        {
            StringBuilder Mensaje = new StringBuilder(512);
            if (iError != 0)
            {
                fError(iError, Mensaje, 512);
                MessageBox.Show("Error: " + Mensaje);
            }
        }

        // empresas
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fPosPrimerEmpresa(ref Int32 aIdEmpresa, StringBuilder aNombreEmpresa, StringBuilder aDirectorioEmpresa);
        /// <summary>
        /// No buffer length is passed, so the StringBuilder capacities the caller sets are the only
        /// limit on the name and directory written back.
        /// </summary>
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fPosSiguienteEmpresa(ref Int32 aIdEmpresa, StringBuilder aNombreEmpresa, StringBuilder aDirectorioEmpresa);

        // documentos
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fSiguienteFolio(String aCodigoConcepto, StringBuilder aSerie, ref double aFolio);
        /// <summary>
        /// aIdDocumento is by reference so the DLL can write an id back, of the same Int32 type
        /// that fAltaMovimiento and fBuscarIdDocumento take by value.
        /// </summary>
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fAltaDocumento(ref Int32 aIdDocumento, ref tDocumento atDocumento);
        /// <summary>
        /// The bool is marshaled as a 4-byte Win32 BOOL, so true crosses as 1.
        /// </summary>
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fAfectaDocto(ref tLlaveDocto aLlaveDocto, bool aAfecta);
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fBuscarIdDocumento(Int32 aIdDocumento);
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fBorraDocumento();

        // movimientos
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fAltaMovimiento(Int32 aIdDocumento, ref Int32 aIdMovimiento, ref tMovimiento atMovimiento);
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fBuscarIdMovimiento(Int32 aIdMovimiento);
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fEditarMovimiento();
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fSetDatoMovimiento(String aCampo, String aValor);
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fGuardaMovimiento();
        /// <summary>
        /// In every fLeeDato call aCampo names the field, aValor receives its text and aLen gives
        /// the buffer size, which should match the StringBuilder capacity.
        /// </summary>
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fLeeDatoMovimiento(String aCampo, StringBuilder aValor, Int32 aLen);

        // productos
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fPosPrimerProducto();
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fPosSiguienteProducto();
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fPosEOFProducto();
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fLeeDatoProducto(String aCampo, StringBuilder aValor, Int32 aLen);

        // clientes y proveedores
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fPosPrimerCteProv();
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fPosSiguienteCteProv();
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fPosEOFCteProv();
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fLeeDatoCteProv(String aCampo, StringBuilder aValor, Int32 aLen);

        // direcciones
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fBuscaDireccionCteProv(string aCodCteProv, byte aTipoDireccion);
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fLeeDatoDireccion(String aCampo, StringBuilder aValor, Int32 aLen);

        // unidades
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fPosPrimerUnidad();
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fPosSiguienteUnidad();
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fPosEOFUnidad();
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fLeeDatoUnidad(String aCampo, StringBuilder aValor, Int32 aLen);

        // almacenes
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fPosPrimerAlmacen();
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fPosSiguienteAlmacen();
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fPosEOFAlmacen();
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fLeeDatoAlmacen(String aCampo, StringBuilder aValor, Int32 aLen);

        // conceptos de documento
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fPosPrimerConceptoDocto();
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fPosSiguienteConceptoDocto();
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fPosEOFConceptoDocto();
        /// <summary>
        /// Values come back as text, so numeric fields have to be parsed by the caller.
        /// </summary>
        [DllImport("MGW_SDK.DLL")]
        public static extern Int32 fLeeDatoConceptoDocto(String aCampo, StringBuilder aValor, Int32 aLen);
    }
}
