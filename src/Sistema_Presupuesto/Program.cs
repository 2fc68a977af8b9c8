using System;
using System.Linq;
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
            // Application.Exit dentro de una ventana modal (el de Application.Restart al guardar el acceso) deja el ciclo de
            // esa ventana esperando sin ninguna ventana abierta (el acceso ya desechado sigue contado): sin ventanas vivas, el programa termina.
            Application.Idle += (s, e) => { if (Application.OpenForms.Cast<Form>().All(f => f.IsDisposed)) Environment.Exit(0); };
            new frmAccesoSistema().Show();
            Application.Run();
        }
    }
}
