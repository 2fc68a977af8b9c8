// Lector de la tabla de cadenas del programa (ver Sistema_Presupuesto.TablaCadenas).
internal static class StringDecoder
{
    public static string Decode(int id)
    {
        return Sistema_Presupuesto.TablaCadenas.Obtener(id);
    }
}
