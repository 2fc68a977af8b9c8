namespace l2vD8Fitdl8qSVEp19
{
    // Lector de cadenas de frmOrdenCompra, frmOrdenCompraCancela y frmRequiereAutorizacion.
    internal static class mEqmoE9UxRmX9ogcto
    {
        public static string qZdWvqGMnV(int id)
        {
            return Sistema_Presupuesto.TablaCadenas.Obtener(id);
        }
    }
}
