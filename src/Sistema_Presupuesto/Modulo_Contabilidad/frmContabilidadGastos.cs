/*
 * Declares an internal class with no fields, methods or base class.
 */
namespace Sistema_Presupuesto.Modulo_Contabilidad
{
    internal class frmContabilidadGastos
    {
    }
}
