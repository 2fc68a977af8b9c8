namespace funciones
{
    // Lector de la tabla de cadenas del programa (ver Sistema_Presupuesto.TablaCadenas).
    internal static class Cadenas
    {
        public static string Obtener(int id)
        {
            return Sistema_Presupuesto.TablaCadenas.Obtener(id);
        }
    }
}
