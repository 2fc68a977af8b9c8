namespace Sistema_Presupuesto
{
    // Textos del menú principal.
    internal static class Lang
    {
        // Campo y tabla del periodo base que se muestra en el título.
        public const string periodoBase = "PeriodoBase";
        public const string catalogoEmpresas = "CatalogoEmpresas";
        public const string defEmpresaTituloVenEnt = "Sistema de Presupuesto - Periodo ";
        public const string antes12 = " - Vencimiento de licencia: ";
        public const string catchUnna = "Ocurrió un error inesperado: ";
        public const string errorTitle = "Error";
    }
}
