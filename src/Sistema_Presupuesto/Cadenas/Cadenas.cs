/*
 * Gathers fixed strings as compile-time constants so the forms share one spelling of each name.
 * Several names share one text: cat_proveedores, CAT_PROVEEDORES and CON_PROVEEDORES are all
 * "cat_proveedores". Likewise cotizaciones, COTIZACIONES and var_default are all "cotizaciones".
 * Each is a separate literal, so renaming a table means editing every constant that holds it.
 */
namespace Sistema_Presupuesto
{
    // Nombres de tablas, columnas y textos que usan frmCompra y frmUsuarios.
    internal static class Cadenas
    {
        // frmCompra: tablas
        public const string cat_proveedores = "cat_proveedores";
        public const string cotizaciones = "cotizaciones";
        public const string CAT_PROVEEDORES = "cat_proveedores";
        public const string CON_PROVEEDORES = "cat_proveedores";
        public const string COTIZACIONES = "cotizaciones";
        public const string COTIZACIONES_DETALLE = "cotizaciones_detalle";
        public const string CON_PRODUCTOS = "con_productos";
        public const string CON_PRODUCTOS_CATEGORIAS = "con_productos_categorias";
        public const string ORDEN_COMPRA = "orden_compra";
        public const string ORDEN_COMPRA_DETALLE = "orden_compra_detalle";
        public const string AUTORIZACIONES = "autorizaciones";
        public const string USUARIOS = "usuarios";
        public const string MONTOS_AUTORIZADOS = "montos_autorizados";
        /// <summary>
        /// Holds the same literal as COTIZACIONES rather than referring to it, so editing one
        /// leaves the other unchanged.
        /// </summary>
        public const string var_default = "cotizaciones";

        // frmCompra: columnas
        public const string CON_CATEGORIAS_PRODUCTOS = "categorias";
        public const string ACTIVO = "activo";
        /// <summary>
        /// Spelling varies: idcotizacion and idproveedor have no underscore, while id_orden_compra,
        /// id_autorizacion and id_producto do, so each must match its column exactly.
        /// </summary>
        public const string ID_COTIZACION = "idcotizacion";
        public const string ID_ORDEN_COMPRA = "id_orden_compra";
        public const string ID_AUTORIZACION = "id_autorizacion";
        public const string ID_USUARIO = "id_usuario";
        public const string ID_PROV = "idproveedor";
        public const string ID_PROD = "id_producto";
        public const string ID_SOL = "id_solicitud";
        public const string CANTIDAD = "cantidad";
        public const string NO_PARTE = "no_parte";
        public const string PRODUCTO = "producto";
        public const string PRECIO = "precio";
        public const string PRECIO_UNITARIO = "precio_unitario";
        /// <summary>
        /// Despite the name, FECHA holds "fecha_entrega".
        /// </summary>
        public const string FECHA = "fecha_entrega";
        public const string ANTICIPO = "anticipo";
        public const string COMENTARIO = "comentario";
        public const string ENTREGADO = "entregado";
        public const string POR_ENTREGAR = "por_entregar";
        public const string PENDIENTE = "pendiente";
        public const string CONCEPTO = "concepto";
        public const string SUBCONCEPTO = "subconcepto";
        public const string DESCUENTO = "descuento";
        public const string IMPUESTO = "impuesto";
        public const string IMPORTE = "importe";
        public const string NOMBRE = "nombre";
        public const string CODIGO = "codigo";
        public const string ESTATUS = "estatus";
        public const string MONTO_MIN = "monto_min";
        public const string MONTO_MAX = "monto_max";

        // frmUsuarios
        public const string txtModo = "visual";
        public const string txtEditar = "EDITAR";
        public const string txtIdDepartamento = "idDepartamento";
        public const string txtDepartamento = "Nombre_Departamento";
        public const string txtNombrePuesto = "NOMBRE_PUESTO";
        public const string txtroles = "roles";
        public const string txtidRol = "idRol";
        /// <summary>
        /// Differs from ACTIVO ("activo") only in its capital letter, and from ESTATUS ("estatus")
        /// entirely.
        /// </summary>
        public const string txtEstatus = "Activo";
        public const string txtCPasswo = "Password";
        /// <summary>
        /// Ends with a space so a message can be appended directly.
        /// </summary>
        public const string txtErrSobreNom = "Error: ";
        public const string txtErrorRelatedUsers = "Error al cargar los datos de usuarios";
        public const string txtNoRole = "No se pudo conectar a la base de datos para obtener los roles.";
        public const string txtCnnFail = "No se ha definido la empresa para la conexión.";
        /// <summary>
        /// txtUsr and txtTitle hold the same text, "Usuarios".
        /// </summary>
        public const string txtUsr = "Usuarios";
        public const string txtLBNC1 = "No hay usuarios registrados.";
        public const string txtTitle = "Usuarios";
    }
}
