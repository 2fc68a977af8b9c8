// Espacios de nombres que nombran las directivas using del programa y que ningun tipo declara.

namespace Sistema_Presupuesto.Clases
{
    /// <summary>
    /// Each empty internal static class places one type in its namespace and adds no behaviour. The
    /// using directives that name these namespaces rely on the namespace being declared somewhere
    /// in the compilation, so removing a class can break those directives unless another type is
    /// declared in the same namespace.
    /// </summary>
    internal static class EspacioNombres { }
}

namespace Sistema_Presupuesto.Clases.Compras
{
    internal static class EspacioNombres { }
}

namespace Sistema_Presupuesto.Clases.Solicitudes
{
    internal static class EspacioNombres { }
}

namespace Sistema_Presupuesto.ClasesRelated
{
    internal static class EspacioNombres { }
}

namespace Sistema_Presupuesto.Comercial
{
    internal static class EspacioNombres { }
}

namespace Sistema_Presupuesto.Formularios
{
    internal static class EspacioNombres { }
}

namespace Sistema_Presupuesto.Formularios.Procesos
{
    internal static class EspacioNombres { }
}

namespace Sistema_Presupuesto.GarriRio_Presupuesto
{
    internal static class EspacioNombres { }
}

namespace Sistema_Presupuesto.Lib.FunctionProyecto
{
    internal static class EspacioNombres { }
}

namespace Sistema_Presupuesto.Migraciones.Tablas
{
    internal static class EspacioNombres { }
}

namespace Sistema_Presupuesto.Modelos
{
    internal static class EspacioNombres { }
}

namespace Sistema_Presupuesto.Operaciones
{
    internal static class EspacioNombres { }
}

namespace Sistema_Presupuesto.Origen
{
    internal static class EspacioNombres { }
}

namespace Sistema_Presupuesto.UsuariosExcel
{
    internal static class EspacioNombres { }
}

namespace Sistema_Presupuesto.Vista.Solicitudes
{
    internal static class EspacioNombres { }
}

namespace Sistema_Presupuesto.src
{
    internal static class EspacioNombres { }
}
