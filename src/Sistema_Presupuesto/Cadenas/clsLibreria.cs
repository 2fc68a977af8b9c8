/*
 * Each value comes from a method call rather than a constant; the status, system, digit-count and
 * id values are returned as strings, so callers compare or parse text.
 */
namespace Sistema_Presupuesto
{
    // Valores fijos y textos comunes que usa FrmPresupuestoEjercido.
    internal static class clsLibreria
    {
        public static string CONSTANT_AUTORIZADO() { return "AUTORIZADO"; }
        public static string CONSTANT_APARTADO() { return "APARTADO"; }
        public static string CONSTANT_STATUS_RECHAZADO() { return "3"; }
        public static string CONSTANT_SISTEMA_CONSTRUCCION() { return "1"; }
        public static string CONSTANT_DIGITOS_CODIGO_MOVIMIENTOS() { return "6"; }
        public static string CONSTANT_ID_Presupuesto_Ejercido() { return "1"; }
        public static string CONSTANT_INFORMACION() { return "Información"; }
        /// <summary>
        /// Custom format: 1234.5 becomes $1,234.50 where the culture uses comma grouping and a
        /// decimal point.
        /// </summary>
        public static string Formato_Moneda() { return "$#,##0.00"; }
        public static string vDialogTitle() { return "Sistema de Presupuesto"; }
        public static string vMENSAJE_Error_al_intentar() { return "Error al intentar realizar la operación: "; }
    }
}
