/*
 * Campos mixes plain column names with whole SQL expressions such as aggregates.
 */
namespace Sistema_Presupuesto
{
    // Tablas y campos del presupuesto por proyecto que consulta frmOrdenCompra.
    internal static class DcProdCom
    {
        internal static class Tablas
        {
            public const string DETCLASIFICACIONESPRESPROY = "DETCLASIFICACIONESPRESPROY";
            public const string ENCOCNA = "ENCOCNA";
        }

        internal static class Campos
        {
            public const string Cantidad = "COUNT(Cantidad)";
            /// <summary>
            /// DETOC is an alias the query must define; ISNULL turns an empty SUM into 0, and rows
            /// of 2×10 and 3×5 give 35.
            /// </summary>
            public const string CantidadPedidoPres = "ISNULL(SUM(DETOC.Cantidad * DETOC.PrecioUnitario), 0)";
            public const string ConceptoActivo = "ConceptoActivo";
            public const string IdOCNADoc = "IdOCNA";
        }
    }
}
