namespace Sistema_Presupuesto
{
    // Bases de datos auxiliares (comercial y contabilidad) que consulta FrmPresupuestoEjercido.
    internal static class clsAuxiliarConexion
    {
        public const string APPCOMM = "dbo.";
        public const string APPCONT01 = "dbo.";
    }
}
