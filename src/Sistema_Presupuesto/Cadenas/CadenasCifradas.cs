namespace Sistema_Presupuesto
{
    // Lector de la tabla de cadenas del programa (ver TablaCadenas).
    internal static class CadenasCifradas
    {
        public static string Obtener(int id)
        {
            return TablaCadenas.Obtener(id);
        }
    }
}
