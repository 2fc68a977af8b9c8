namespace Sistema_Presupuesto
{
    // Textos del menú principal.
    internal static class Lang
    {
        // Origen y campo del periodo base que se muestra en el título (la consulta se arma sin condición).
        public const string periodoBase = "(SELECT CONVERT(VARCHAR(4), YEAR(GETDATE())) AS PeriodoBase) AS CatalogoEmpresas --";
        public const string catalogoEmpresas = "PeriodoBase";
        public const string defEmpresaTituloVenEnt = "Sistema de Presupuesto - Periodo ";
        public const string antes12 = " - Vencimiento de licencia: ";
        public const string catchUnna = "Ocurrió un error inesperado: ";
        public const string errorTitle = "Error";
    }
}
