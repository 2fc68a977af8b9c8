/*
 * Joined with spaces in the order Qry_013, Qry_005, Qry_014, Qry_018, the pieces select
 * EnciPedidos rows with Estado 1 whose FecAuto falls in the server's current year and month and
 * whose ordkz ends in PE.
 */
namespace Sistema_Presupuesto
{
    // Partes de la consulta de cargos a presupuesto (FrmPresupuestoEjercido).
    internal static class Query
    {
        public const string Qry_013 = "SELECT c.descripcion AS ClasificacionDescripcion, p.Cantidad AS Cantidad, p.ID AS ID";
        public const string Qry_005 = "FROM EnciPedidos AS p WITH (NOLOCK) INNER JOIN mrp_clasificacion_producto AS c WITH (NOLOCK) ON p.IDClasificacion = c.id";
        public const string Qry_014 = "WHERE p.Estado = 1 AND YEAR(p.FecAuto) = YEAR(GETDATE()) AND MONTH(p.FecAuto) = MONTH(GETDATE())";
        public const string Qry_018 = "AND ordkz LIKE '%PE'";
    }
}
