namespace Obfuscation
{
    // Lector de cadenas de frmCotizar.
    internal static class StringTable
    {
        public static string Get(int id)
        {
            return Sistema_Presupuesto.TablaCadenas.Obtener(id);
        }
    }
}
