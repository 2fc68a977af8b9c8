namespace Sistema_Presupuesto
{
    // Valores de la ruta con la que se abre frmCompra (ver el constructor de frmCompra).
    internal static class ControlConfiguracion
    {
        public const string folderCompras = "A";
        public const string menuUsuariosEntidades = "K";
        public const string menuProcesosSimplesCompras = "PDF";
        public const string menuUsuarioEntidadesBD = "TD";
    }
}
