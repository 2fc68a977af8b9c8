namespace Sistema_Presupuesto
{
    // Lector de la tabla de cadenas del programa (ver TablaCadenas).
    internal static class clsChar
    {
        public static string decodeChar(int id)
        {
            return TablaCadenas.Obtener(id);
        }
    }
}
