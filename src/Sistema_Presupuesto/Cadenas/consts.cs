/*
 * One shared instance forwards each GetString(id) to TablaCadenas.Obtener, so unknown ids throw
 * the same way.
 */
namespace Sistema_Presupuesto
{
    // Lector de cadenas de clsFuncionesAdminPaq.
    internal class consts
    {
        public static readonly consts Instance = new consts();

        public string GetString(int id)
        {
            return TablaCadenas.Obtener(id);
        }
    }
}
