namespace Sistema_Presupuesto
{
    // Consultas y nombres de reporte de frmCompra (alta en AdminPAQ y envío por correo de la orden de compra).
    internal static class clsConsultas
    {
        // Se completa con el parámetro @idOrden.
        public const string queryDetallesPrincipalesOrdenCompra =
            "SELECT pkId, CONVERT(VARCHAR(20), panFolio) AS Folio, CONVERT(VARCHAR(10), panFecha, 103) AS Fecha, " +
            "CAST(panIdProveedor AS FLOAT) AS IdProveedor, CAST(panIdAlmacen AS FLOAT) AS IdAlmacen, " +
            "CAST(ISNULL(numAutorizacion, 0) AS FLOAT) AS NumAutorizacion FROM ste_ordenCompra WHERE pkId = ";

        // Se completa con el parámetro @idOrden.
        public const string queryDetallesMovimientosOrdenCompra =
            "SELECT pkId, panConcepto, CAST(panCantidad AS FLOAT), CAST(panPrecioUnitario AS FLOAT), CAST(panCosto AS FLOAT), " +
            "CAST(panPorcImpuesto1 AS FLOAT), CAST(panPorcImpuesto2 AS FLOAT), CAST(panPorcImpuesto3 AS FLOAT), " +
            "CAST(panPorcImpuesto4 AS FLOAT), CAST(panPorcImpuesto5 AS FLOAT), CAST(panPorcImpuesto6 AS FLOAT), " +
            "CAST(panImporte AS FLOAT), CAST(panTotal AS FLOAT), panOrdenCompra, panIdProducto, panUnidad, " +
            "panCodigoMovimiento, panFechaMovimiento FROM ste_ordenCompraDetalle WHERE panOrdenCompra = ";

        // Reportes del correo de la orden de compra.
        public const string queryCuerpoCorreo = "rptOrdenCompraCorreo.rpt";
        public const string queryCuerpoCorreoProductosArrendamientoDetalle = "rptOrdenCompraArrendamientoCorreo.rpt";

        // Tablas con los productos de la orden de compra.
        public const string queryProductosOrdenCompraDetalleCorreo = "ste_ordenCompraDetalle";
        public const string queryProductosOrdenCompraArrendamientoDetalleCorreo = "ste_ordenCompraArrendamientoDetalle";
    }
}
