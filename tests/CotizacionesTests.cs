using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Sistema_Presupuesto.Tests
{
    public class CotizacionesTests
    {
        const string Fmt = "yyyy/MM/dd";

        static frmMenuPrincipal AbrirMenu()
        {
            Entorno.ConfigurarAcceso();
            var menu = new frmMenuPrincipal(1, Fmt, Entorno.Empresa, "", "Empresa de prueba", false, false);
            menu.setDatosUsuario("ADMIN", 1);
            menu.Show();
            return menu;
        }

        static void Llamar(object objeto, string metodo, params object[] args)
        {
            MethodInfo m = objeto.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try { m.Invoke(objeto, args.Length == 0 && m.GetParameters().Length == 2 ? new object[] { null, EventArgs.Empty } : args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        [Fact]
        public void EnviarCotizaciones()
        {
            using (var d = new Dialogos(DialogResult.OK, f => f is frmCotizar))
            using (frmMenuPrincipal menu = AbrirMenu())
            {
                Llamar(menu, "envíoDeCotizacionesToolStripMenuItem_Click");
                Assert.Equal("", string.Join(" | ", d.Mensajes));
            }
        }
    }
}
