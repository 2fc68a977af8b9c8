using System.Collections.Generic;

namespace Sistema_Presupuesto
{
    // Stand-in for the string encryptor used by frmTraspaso: the texts it hides (names and texts of the form, and the pieces
    // of its SQL over the budget movements of an account, PresupuestoMovimientosCuentas) are kept here by their key.
    internal static class StringEncryptor
    {
        // Tipo de movimiento: 1 presupuesto asignado, 2 traspaso recibido, 3 traspaso enviado, 4 reserva, 5 reserva ejercida,
        // 6 ejercido, 7 modificado (rebajas).
        private static readonly Dictionary<string, string> textos = new Dictionary<string, string>
        {
            { "texto_label7", "TRASPASO DE PRESUPUESTO ENTRE CUENTAS" },
            { "fuente_label7", "Microsoft Sans Serif" },
            { "texto_label2", "Cuenta emisora" },
            { "texto_disponible", "Disponible" },
            { "texto_label3", "Monto a traspasar" },
            { "texto_label1", "Cuenta receptora" },
            { "texto_label5", "Disponible nuevo" },
            { "texto_aceptarTSMI", "Aceptar" },
            { "texto_cancelarTSMI", "Cancelar" },
            { "titulo_frmTraspaso", "Traspasos" },
            { "icono_frmTraspaso", "$this.Icon" },
            { "aviso", "Aviso" },
            { "traspasodatosExitosos", "El traspaso se realizó correctamente." },
            { "montoMayorDisponible", "El monto a traspasar es mayor al disponible de la cuenta emisora." },
            // filtros del catálogo de cuentas: todas las afectables
            { "nada", "" },
            { "frmTraspaso", "" },
            // formato de fecha de la empresa → estilo de CONVERT
            { "H-s", "dd/MM/yyyy" },
            { "H-s_H-d", "103" },
            { "I-s", "MM/dd/yyyy" },
            { "I-s_H-d", "101" },
            // configuración del presupuesto: periodos y uso de segmentos
            { "empresaPresupuesto", "PresupuestoConfiguracion" },
            { "existeFormatoFijoPeriodo", "PeriodoInicial" },
            { "existePeridoFormato", "PeriodoFinal" },
            { "airport", "PresupuestoConfiguracion" },
            { "usarSegmento", "UsarSegmento" },
            { "airport_Formato", "CONVERT(varchar(10), GETDATE(), " },
            { "airport_A", ")" },
            // movimientos de presupuesto por cuenta
            { "contabilidadCuenta", "PresupuestoMovimientosCuentas" },
            { "id", "id" },
            { "Columnas", "id, IdCuenta, PeriodoDesde, PeriodoHasta, Importe, ImporteOriginal, Usuario, Tipo, Fecha, IdSegmento" },
            { "saldo_inicial", "CAST(ISNULL(SUM(Importe), 0) AS FLOAT)" },
            { "contabilidad_idCuenta", "IdCuenta = " },
            { "donde", "IdCuenta = " },
            { "and_idsegmento", " AND IdSegmento = " },
            { "and_periododesde", " AND Tipo = 1 AND PeriodoDesde >= " },
            { "and_periododesde2", " AND Tipo = 2 AND PeriodoDesde >= " },
            { "and_periododesde3", " AND Tipo = 3 AND PeriodoDesde >= " },
            { "and_periododesde4", " AND Tipo = 4 AND PeriodoDesde >= " },
            { "and_periododesde5", " AND Tipo = 5 AND PeriodoDesde >= " },
            { "and_periodohasta", " AND PeriodoHasta <= " },
            { "PMensual_Equivalente", "PresupuestoMovimientosCuentas" },
            { "PMensual_EquivalenteSegmento", "PresupuestoMovimientosCuentas" },
            { "warning", "CAST(ISNULL(SUM(Importe), 0) AS FLOAT)" },
            { "sinSegmentos", "CAST(ISNULL(SUM(Importe), 0) AS FLOAT)" },
            { "tPMensualequivalente1", "Tipo = 6 AND PeriodoHasta <= " },
            { "and_idcuentapresupuesto", " AND IdCuenta = " },
            { "and_idsegmento2", " AND IdSegmento = " },
            { "PModificado", "PresupuestoMovimientosCuentas" },
            { "suma_Anual_Equivalente", "CAST(ISNULL(SUM(Importe), 0) AS FLOAT)" },
            { "tPMensualequivalente2", "Tipo = 7 AND PeriodoHasta <= " },
            { "and_seg", " AND IdSegmento = " },
            // usuario que registra
            { "usuarioapp", "Tbl_Usuarios" },
            { "usuario1", "Usuario" },
            { "id_1", "Id = " },
            // valores del INSERT: id, cuenta, periodos, importes, 'usuario', tipo (2 recibe, 3 envía), 'fecha', segmento
            { "values_end", "," },
            { "_comilla", "," },
            { "_valores_doublecomilla", ",'" },
            { "valores_fomatoComilla", "', 2, '" },
            { "valores_doublecomilla2C", "', 3, '" },
            { "airport_B", "', " },
        };

        public static string Decrypt(string clave, string texto)
        {
            string valor;
            if (texto.StartsWith("nombre_"))
                return texto.Substring("nombre_".Length);
            return textos.TryGetValue(texto, out valor) ? valor : texto;
        }
    }

    // Clave con la que frmTraspaso llama a StringEncryptor.Decrypt.
    internal static class ClassMasterEncryted
    {
        public const string StringConexionContabilidad = "Contabilidad";
    }
}
