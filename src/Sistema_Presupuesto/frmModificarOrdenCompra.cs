/*
 * Declares an internal class with no members.
 */
namespace Sistema_Presupuesto
{
    internal class frmModificarOrdenCompra
    {
    }
}
