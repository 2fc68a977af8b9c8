using System;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada principal de la aplicación. El acceso se cierra al abrir el menú y el menú
        /// abre un nuevo acceso al cerrar sesión, por eso el ciclo de mensajes no depende de un formulario;
        /// Application.ExitThread() lo termina.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            new frmAccesoSistema().Show();
            Application.Run();
        }
    }
}
