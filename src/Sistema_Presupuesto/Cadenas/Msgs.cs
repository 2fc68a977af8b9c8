/*
 * Several texts are pieces meant to be joined around other text.
 */
namespace Sistema_Presupuesto
{
    // Mensajes de la revisión del presupuesto (FrmPresupuestoEjercido).
    internal static class Msgs
    {
        /// <summary>
        /// Ends with ": " so the error text can follow.
        /// </summary>
        public const string Msg_008 = "Ocurrió un error: ";
        public const string Msg_009 = "Revisión de Presupuesto";
        public const string Msg_013 = "Error";
        public const string Msg_014 = "Presupuesto";
        /// <summary>
        /// Msg_019 + name + Msg_022 gives "El producto X no tiene configurada una clasificación de
        /// presupuesto.", and Msg_027 and Msg_028 are the plural pair.
        /// </summary>
        public const string Msg_019 = "El producto ";
        public const string Msg_020 = "Autorizado";
        public const string Msg_022 = " no tiene configurada una clasificación de presupuesto.";
        public const string Msg_027 = "Los productos ";
        public const string Msg_028 = " no tienen configurada una clasificación de presupuesto.";
        public const string Msg_035 = "Total ejercido";
        public const string Msg_036 = "Saldo";
        public const string Msg_041 = "Anual";
        public const string Msg_049 = "anual";
        public const string Msg_053 = "Clasificación de Productos";
        /// <summary>
        /// Msg_067 and Msg_072 end with two line breaks, leaving a blank line before the text that
        /// follows.
        /// </summary>
        public const string Msg_067 = "El movimiento está dentro del presupuesto autorizado.\n\n";
        /// <summary>
        /// Msg_049 and Msg_068 are lowercase, unlike Msg_041 "Anual", so they can sit mid-sentence.
        /// </summary>
        public const string Msg_068 = "mensual";
        public const string Msg_069 = "disponible:";
        public const string Msg_070 = "excedido:";
        public const string Msg_071 = "Cargos del mes";
        public const string Msg_072 = "El movimiento excede el presupuesto autorizado.\n\n";
        public const string Msg_073 = "%0000";
        public const string Msg_074 = "No existe presupuesto configurado para el departamento en el año actual.";
    }
}
