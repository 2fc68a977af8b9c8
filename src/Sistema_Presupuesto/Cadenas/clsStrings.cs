/*
 * Keeps display words and one number format as constants.
 */
namespace Sistema_Presupuesto
{
    // Textos y formatos de la revisión de presupuesto de la orden de compra (frmOrdenCompra).
    internal static class clsStrings
    {
        /// <summary>
        /// 1234.5 formats as 1,234.50 and 0 as 0.00, with the separators following the current
        /// culture.
        /// </summary>
        public const string formato2D = "#,##0.00";
        public const string avisoAtencion = "Atención";
        public const string errorCap = "Error de captura";
        public const string anual = "anual";
        public const string apFaltAntes = "Solicitado en esta orden";
        /// <summary>
        /// Despite its name, cantidadDe holds a table name, the same text as
        /// DcProdCom.Tablas.DETCLASIFICACIONESPRESPROY.
        /// </summary>
        public const string cantidadDe = "DETCLASIFICACIONESPRESPROY";
        public const string consumoAdministrativo = "Consumo Administrativo";
        public const string consumoProductivo = "Consumo Productivo";
        public const string inversiones = "Inversiones";
        public const string inventarioAlmacen = "Inventario Almacén";
        public const string inventarioProduccion = "Inventario Producción";
        public const string servicios = "Servicios";
        public const string emitida = "Emitida";
        /// <summary>
        /// activac and cancelac start in lowercase, unlike the category words above.
        /// </summary>
        public const string activac = "activación";
        public const string cancelac = "cancelación";
        public const string conceptos = "Conceptos";
    }
}
