namespace Sistema_Presupuesto
{
    // Lector de la tabla de cadenas del programa (ver TablaCadenas).
    internal static class CadenasOcultas
    {
        public static string Obtener(int id)
        {
            return TablaCadenas.Obtener(id);
        }
    }
}
