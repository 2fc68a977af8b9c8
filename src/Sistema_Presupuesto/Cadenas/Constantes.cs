/*
 * The SQL pieces here carry no separators between them, so the code that joins them must put a
 * space or line break between parts. The DELETE pieces end in "= " and expect an id after them.
 * The company SELECT fields end in commas except the last, so joined in order they form a valid
 * select list.
 */
namespace Sistema_Presupuesto
{
    // Textos, nombres de columnas y partes de consultas de FrmPresupuestoEjercido.
    internal static class Constantes
    {
        // Mensajes y títulos
        public const string MsgRequierenDatos = "Se requieren todos los datos del movimiento.";
        /// <summary>
        /// Ends with ": " so the exception text can follow.
        /// </summary>
        public const string MsgErrorConexionSQL = "Error de conexión con la base de datos: ";
        public const string MsgCambioProyecto = "El presupuesto ya tiene movimientos, no es posible cambiar a un proyecto con movimientos.";
        public const string MsgReporteVacio = "No hay movimientos para imprimir.";
        public const string MsgSinMovimientos = "No se han agregado movimientos al presupuesto ejercido.";
        public const string TituloMensajeAtencion = "Atención";
        public const string TituloMensajeError = "Error";
        public const string TituloMensajeAdvertencia = "Advertencia";
        public const string tituloMensajeInformacion = "Información";

        // Textos de controles y valores
        public const string BTNAGREGARTEXTO = "Agregar";
        public const string txtEditar = "Cambiar Movimiento";
        public const string txtCeroPunto0 = "0.0";
        public const string txtINSERT = "INSERT";
        public const string txtEDIT = "EDIT";
        public const string PrioridadNormal = "Normal";
        public const string txtFolioPresupuestoEjercido = "PE";
        /// <summary>
        /// Separator characters are kept as one-character strings, not char values.
        /// </summary>
        public const string CaracterComa = ",";
        public const string CaracterPuntoComa = ";";
        /// <summary>
        /// These are full .NET type names, the form Type.GetType accepts.
        /// </summary>
        public const string cadenaSystemDecimal = "System.Decimal";
        public const string cadenaSystemString = "System.String";

        // Columnas de dgvMovimientos
        public const string colDataGridViewMovimientosPE_IDMovimiento = "cIDMovimiento";
        /// <summary>
        /// Grid column names don't follow the constant names: Clasificacion is "cID", Movimiento is
        /// "cCodigo" and MovimientoFinanzas is "cNombre".
        /// </summary>
        public const string colDataGridViewMovimientosPE_Clasificacion = "cID";
        public const string colDataGridViewMovimientosPE_Movimiento = "cCodigo";
        public const string colDataGridViewMovimientosPE_MovimientoFinanzas = "cNombre";
        public const string colDataGridViewMovimientosPE_Tipo = "cIDTipo";
        public const string colDataGridViewMovimientosPE_NombreTipo = "cTipo";
        public const string colDataGridViewMovimientosPE_Importe = "cImporte";
        public const string colDataGridViewMovimientosPE_UMP = "cIDunidad";
        public const string colDataGridViewMovimientosPE_NombreUMP = "cUnidad";
        public const string colDataGridViewMovimientosPE_Observaciones = "cObservaciones";
        /// <summary>
        /// The classification text and its id sit in cClasificacion and cIDClasificacion, apart
        /// from the "cID" column above.
        /// </summary>
        public const string colDataGridViewMovimientosPE_Clasificacion2 = "cClasificacion";
        public const string colDataGridViewMovimientosPE_IDClasificacion = "cIDClasificacion";

        // Columnas de dgProductos (frmProductos) y dgvProyectos (FrmProyectos)
        public const string colDataGridViewDgvProductos_Clasificacion = "Clasificacion";
        public const string colDataGridViewProyectos_IDProyecto = "ID";
        public const string colDataGridViewProyectos_Codigo = "Codigo";
        public const string colDataGridViewProyectos_Nombre = "Nombre";
        public const string colDataGridViewProyectos_FechaAlta = "FechaAlta";
        public const string colDataGridViewProyectos_FechaBaja = "FechaBaja";
        public const string colDataGridViewProyectos_Estatus = "Estatus";
        public const string colDataGridViewProyectos_TieneMovs = "TieneMovs";

        // Columnas de la tabla de movimientos y del reporte
        public const string colTablaMovimientosPE_Clasificacion = "ClasificacionPS";
        /// <summary>
        /// The movement name is read from the "Nombre" column.
        /// </summary>
        public const string colTablaMovimientosPE_Movimiento = "Nombre";
        public const string colTablaMovimientosPE_Tipo = "IDTipo";
        /// <summary>
        /// Tipo and ClaveTipo both name "IDTipo", and UMP and NombreUMP both name "Unidad", so each
        /// pair reads the same column.
        /// </summary>
        public const string colTablaMovimientosPE_ClaveTipo = "IDTipo";
        public const string colTablaMovimientosPE_NombreTipo = "Tipo";
        public const string colTablaMovimientosPE_Importe = "Importe";
        public const string colTablaMovimientosPE_UMP = "Unidad";
        public const string colTablaMovimientosPE_NombreUMP = "Unidad";
        public const string colTablaMovimientosPE_Observaciones = "Observaciones";
        /// <summary>
        /// The two conditions split rows by whether IDMovimiento is 0.
        /// </summary>
        public const string txtIDMovimientoIgual0 = "IDMovimiento = 0";
        public const string txtIDMovimientoDiferente0 = "IDMovimiento <> 0";

        // Borrado de movimientos
        public const string txtDeleteMovimientosPE_Linea1 = "DELETE";
        public const string txtDeleteMovimientosPE_Linea2 = "FROM Presupuesto_Ejercido_Movimientos";
        public const string txtDeleteMovimientosPE_Linea3 = "WITH (ROWLOCK)";
        /// <summary>
        /// Joined in order with spaces and an id, the pieces read DELETE FROM
        /// Presupuesto_Ejercido_Movimientos WITH (ROWLOCK) WHERE IDMovimiento = 12; the ROWLOCK
        /// hint must follow the table name.
        /// </summary>
        public const string txtDeleteMovimientosPE_Where = "WHERE IDMovimiento = ";

        // Datos de la empresa para las impresiones
        public const string txtSelect = "SELECT";
        /// <summary>
        /// In order these give SELECT E.IDLogo, L.RutaArchivo, E.RFC, E.NombreComercial FROM
        /// Empresa AS E WITH (NOLOCK) INNER JOIN Logo AS L ... WHERE E.Activa = 1, and the INNER
        /// JOIN drops companies without a matching logo row.
        /// </summary>
        public const string txtCampoEmpresaLogoId = "E.IDLogo,";
        public const string txtCampoEmpresaLogoRutaArchivo = "L.RutaArchivo,";
        public const string txtCampoEmpresaRFC = "E.RFC,";
        public const string txtCampoEmpresaNombreComercial = "E.NombreComercial";
        public const string txtFromEmpresa = "FROM Empresa AS E WITH (NOLOCK)";
        public const string txtInnerJoinLogo = "INNER JOIN Logo AS L WITH (NOLOCK) ON L.IDLogo = E.IDLogo";
        public const string txtWhereEmpresaActiva = "WHERE E.Activa = 1";
        /// <summary>
        /// These are the result column names read back from that query; they match the selected
        /// columns without their prefixes.
        /// </summary>
        public const string LogoRutaArchivo = "RutaArchivo";
        public const string NombreComercialEmpresa = "NombreComercial";
        /// <summary>
        /// Ends with a backslash so a logo file name can be appended.
        /// </summary>
        public const string txtRutaLocalLogoImpresiones = @"C:\SistemaPresupuesto\Logos\";
    }
}
