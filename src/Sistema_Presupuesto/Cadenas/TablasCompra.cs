namespace Sistema_Presupuesto
{
    // Tablas de firmas y utilerías que consulta frmCompra al enviar la orden de compra por correo.
    internal static class TablasCompra
    {
        public const string tablaFirma = "ste_firmaOrdenCompra";
        public const string tablaUtilerias = "ste_utilerias";
    }
}
