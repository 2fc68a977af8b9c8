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

        // Una solicitud autorizada (documento de CONTPAQi), sus partidas y dos proveedores.
        static void SolicitudAutorizada(int folio)
        {
            string formato = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            Entorno.Ejecutar("IF NOT EXISTS (SELECT * FROM CuentasUsuario WHERE CIDUSUARIO = 1) INSERT INTO CuentasUsuario VALUES (1, 1, 0)");
            Entorno.Ejecutar("DELETE FROM admDocumentos WHERE CFOLIOCOM = " + folio);
            Entorno.Ejecutar("INSERT INTO admDocumentos (CIDDOCUMENTO, idDocumento, CFOLIOCOM, CCODIGOCLIENTE, CFECHACREACION, CSERIEDOCUMENTO, CRAZONSOCIAL, CSOLICITAAUTORIZACION, cConceptoCom, cAutoriza, cComentarioAdmin, cIdMoneda, cImporte, cAlmacenClave, cObservaciones, cRefiereSolicitud, cTipoCom, cConfirmado, CCANCELADO, CFORMATODOCUMENTO) " +
                "VALUES (" + folio + ", 1, " + folio + ", 'OBRA1', '2026-12-01', 'SOL', 'Papelería para obra', 1, '0', 1, '', 1, 1500, 'ALM1', 'False', 0, 3, 1, 0, '" + formato + "')");
            Entorno.Ejecutar("DELETE FROM admCatalogoProveedores; DELETE FROM admCondicionesPago");
            Entorno.Ejecutar("INSERT INTO admCondicionesPago VALUES (1, 1, 1)");
            Entorno.Ejecutar("INSERT INTO admCatalogoProveedores (iCodigoProveedor, iTipoProveedor, STCODIGO01, STRAZONSOCIAL01, STRFC01, STCONTACTO01, STMAIL101, STAFECTARADMINISTRATIVO01, STBAJA, CTEIEPS, CTECONDICIONPAGO) " +
                "VALUES ('PRV01', 1, 'PRV01', 'Papelera del Norte', 'PNO010101AAA', 'Ana', 'ventas@papelera.mx', 1, 0, 0, 1), ('PRV02', 1, 'PRV02', 'Oficinas Modernas', 'OMO010101AAA', 'Luis', 'luis@oficinas.mx', 1, 0, 0, 1)");
        }

        static T Control<T>(Form forma, string nombre) where T : Control
        {
            return (T)forma.Controls.Find(nombre, true).Single();
        }

        [Fact]
        public void EnviarCotizaciones()
        {
            SolicitudAutorizada(101);
            bool hecho = false;
            int filas = -1;
            using (var d = new Dialogos(DialogResult.OK, f =>
            {
                if (!(f is frmCotizar) || hecho) return false;
                hecho = true;
                filas = Control<DataGridView>(f, "dgvSolicitudes").Rows.Count;
                return true;
            }))
            using (frmMenuPrincipal menu = AbrirMenu())
            {
                d.Mensajes.Clear();
                Llamar(menu, "envíoDeCotizacionesToolStripMenuItem_Click");
                Assert.Equal("", string.Join(" | ", d.Mensajes));
                Assert.Equal(1, filas);
            }
        }
    }
}
