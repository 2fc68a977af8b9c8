using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Sistema_Presupuesto.Tests
{
    // Administración y configuración: usuarios, permisos, firmas, montos, correo, catálogos.
    public class AdministracionTests
    {
        const BindingFlags Miembros = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        // El menú como lo abre el acceso al sistema, con el usuario 1.
        static frmMenuPrincipal AbrirMenu()
        {
            Entorno.ConfigurarAcceso();
            var menu = new frmMenuPrincipal(1, "yyyyMMdd", Entorno.Empresa, "", "Empresa", false, false);
            menu.setDatosUsuario("admin", 1);
            return menu;
        }

        static object Invocar(object o, string metodo, params object[] args)
        {
            if (args.Length == 0) args = new object[] { null, EventArgs.Empty };
            MethodInfo m = o.GetType().GetMethods(Miembros).First(x => x.Name == metodo && x.GetParameters().Length == args.Length);
            try { return m.Invoke(o, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        static T Campo<T>(object o, string nombre)
        {
            return (T)o.GetType().GetField(nombre, Miembros).GetValue(o);
        }

        // Corre la acción del menú; cuando se abre como diálogo la forma T, hace en ella `accion` y la cierra.
        // Devuelve los mensajes que el programa mostró mientras tanto.
        static List<string> EnForma<T>(Action abrir, Action<T> accion) where T : Form
        {
            bool iniciado = false, hecho = false;
            Exception error = null;
            List<string> mensajes;
            // La acción se encola en la forma (no corre dentro del reloj de Dialogos, que así sigue contestando los mensajes).
            using (var dialogos = new Dialogos(DialogResult.Yes, f =>
            {
                if (!(f is T) || iniciado) return false;
                iniciado = true;
                f.BeginInvoke((Action)(() =>
                {
                    try { accion((T)f); } catch (Exception ex) { error = ex; }
                    hecho = true;
                    f.Close();
                }));
                return false;
            }))
            {
                abrir();
                mensajes = dialogos.Mensajes;
            }
            if (error != null) throw new Exception("En " + typeof(T).Name + ": " + error.Message + " / " + string.Join(" | ", mensajes), error);
            Assert.True(hecho, typeof(T).Name + " no se abrió. Mensajes: " + string.Join(" | ", mensajes));
            return mensajes;
        }

        static void Seleccionar(object forma, DataGridView dgv, int fila, string manejador = null)
        {
            int columna = dgv.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index;
            dgv.CurrentCell = dgv.Rows[fila].Cells[columna];
            if (manejador != null)
                Invocar(forma, manejador, dgv, new DataGridViewCellEventArgs(columna, fila));
        }

        static int Fila(DataGridView dgv, int columna, string texto)
        {
            return dgv.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[columna].Value).Trim() == texto).Index;
        }

        static DataTable Consulta(string sql)
        {
            using (SqlConnection conexion = Entorno.Conexion())
            {
                var dt = new DataTable();
                new SqlDataAdapter(sql, conexion).Fill(dt);
                return dt;
            }
        }

        static object Valor(string sql)
        {
            using (SqlConnection conexion = Entorno.Conexion())
                return new SqlCommand(sql, conexion).ExecuteScalar();
        }

        // ---- 65. Catálogos: alta, cambio y baja desde el menú Catálogos ----

        static void Catalogo<T>(string menuItem, string tabla, string campoId, string campoNombre, string campoActivo, Action<T, string> capturar, int columnaNombre = 1) where T : Form
        {
            using var menu = AbrirMenu();
            var mensajes = EnForma<T>(() => Invocar(menu, menuItem), forma =>
            {
                capturar(forma, "Alta");
                Invocar(forma, "tsbGuardar_Click");
                var dgv = Campo<DataGridView>(forma, "dgvDatos");
                Seleccionar(forma, dgv, Fila(dgv, columnaNombre, "Alta"), "dgvDatos_CellClick");
                capturar(forma, "Cambio");
                Invocar(forma, "tsbGuardar_Click");
                Seleccionar(forma, dgv, Fila(dgv, columnaNombre, "Cambio"), "dgvDatos_CellClick");
                Invocar(forma, "tsbDesactivar_Click");
            });
            DataTable dt = Consulta("SELECT " + campoNombre + ", " + campoActivo + " FROM " + tabla + " WHERE " + campoNombre + " IN ('Alta', 'Cambio')");
            Assert.True(dt.Rows.Count == 1, string.Join(" | ", mensajes));
            Assert.Equal("Cambio", dt.Rows[0][0].ToString());
            Assert.False(Convert.ToBoolean(dt.Rows[0][1]));
        }

        [Fact]
        public void CatalogoDeDepartamentos()
        {
            Catalogo<frmDepartamentos>("departamentosToolStripMenuItem_Click", "Presupuesto_Depto", "idDepartamento", "Nombre_Departamento", "Activo",
                (f, texto) => Campo<TextBox>(f, "txtNombreDepartamento").Text = texto);
        }

        [Fact]
        public void CatalogoDeUnidades()
        {
            Catalogo<frmAdministracionUM>("unidadesDeMedidaToolStripMenuItem_Click", "UNIDADES", "IDUNIDAD", "NOMBRE", "Activo", (f, texto) =>
            {
                Campo<TextBox>(f, "txtNOMBRE").Text = texto;
                Campo<TextBox>(f, "txtABREVIATURA").Text = texto.Substring(0, 2);
            });
        }

        [Fact]
        public void CatalogoDeProductos()
        {
            Catalogo<frmAdministracionProductos>("productosToolStripMenuItem_Click", "Productos", "Id", "Nombre", "Activo", (f, texto) =>
            {
                Campo<TextBox>(f, "txtCodigo").Text = "P-" + texto;
                Campo<TextBox>(f, "txtNombre").Text = texto;
                Campo<TextBox>(f, "txtTipo").Text = "Material";
                Campo<TextBox>(f, "txtPorcentajeIva").Text = "16";
            }, 2);
        }

        [Fact]
        public void CatalogoDeProveedores()
        {
            Catalogo<frmAdministracionProveedores>("proveedoresToolStripMenuItem_Click", "Proveedores", "Id", "Nombre", "Activo", (f, texto) =>
            {
                Campo<TextBox>(f, "txtCodigo").Text = "PRV-" + texto;
                Campo<TextBox>(f, "txtNombre").Text = texto;
                Campo<TextBox>(f, "txtNit").Text = "XAXX010101000";
                Campo<TextBox>(f, "txtCorreo").Text = "ventas@proveedor.mx";
            }, 2);
        }

        [Fact]
        public void CatalogoDePuestos()
        {
            // El menú abre la forma de puestos sin esperar (Show): se trabaja sobre la ventana abierta.
            using var menu = AbrirMenu();
            using (var dialogos = new Dialogos(DialogResult.Yes))
            {
                Invocar(menu, "puestosToolStripMenuItem_Click");
                var forma = Application.OpenForms.OfType<frmPuestos>().Single();
                var dgv = Campo<DataGridView>(forma, "dgvDatos");
                Campo<TextBox>(forma, "txtNOMBREPUESTO").Text = "Comprador";
                Invocar(forma, "tsbGuardar_Click");
                Seleccionar(forma, dgv, Fila(dgv, 1, "Comprador"), "dgvDatos_CellClick");
                Campo<TextBox>(forma, "txtNOMBREPUESTO").Text = "Jefe de compras";
                Invocar(forma, "tsbGuardar_Click");
                Seleccionar(forma, dgv, Fila(dgv, 1, "Jefe de compras"), "dgvDatos_CellClick");
                Invocar(forma, "tsbDesactivar_Click");
                forma.Close();
            }
            DataTable dt = Consulta("SELECT NOMBRE_PUESTO, ACTIVO FROM Presupuesto_Puestos WHERE NOMBRE_PUESTO IN ('Comprador', 'Jefe de compras')");
            Assert.Single(dt.Rows);
            Assert.Equal("Jefe de compras", dt.Rows[0][0]);
            Assert.False(Convert.ToBoolean(dt.Rows[0][1]));
        }
            // ---- 64. Roles ----

        [Fact]
        public void CatalogoDeRoles()
        {
            Catalogo<frmRol>("tsmiRoles_Click", "Presupuesto_Roles", "idRol", "roles", "activo", (f, texto) =>
            {
                Campo<TextBox>(f, "txtRoles").Text = texto;
                Campo<TextBox>(f, "txtDescripcion").Text = "Rol " + texto;
            });
        }

        // ---- 63. Tipo de cambio ----

        [Fact]
        public void TipoDeCambioDelDia()
        {
            using var menu = AbrirMenu();
            using (var dialogos = new Dialogos(DialogResult.Yes))
            {
                Invocar(menu, "tsmiTipoDeCambio_Click");
                var forma = Application.OpenForms.OfType<frmTipoCambio>().Single();
                Campo<DateTimePicker>(forma, "dtpFecha").Value = new DateTime(2025, 3, 14);
                Campo<TextBox>(forma, "txtTipoCambio").Text = (17.25m).ToString(System.Globalization.CultureInfo.CurrentCulture);
                Invocar(forma, "tsbGuardar_Click");
                var dgv = Campo<DataGridView>(forma, "dgvDatos");
                Seleccionar(forma, dgv, 0, "dgvDatos_CellClick");
                Campo<TextBox>(forma, "txtTipoCambio").Text = (17.5m).ToString(System.Globalization.CultureInfo.CurrentCulture);
                Invocar(forma, "tsbGuardar_Click");
                forma.Close();
            }
            DataTable dt = Consulta("SELECT fecha, tipo_cambio FROM tipo_cambioDORRIMEX");
            Assert.Single(dt.Rows);
            Assert.Equal(new DateTime(2025, 3, 14), Convert.ToDateTime(dt.Rows[0][0]).Date);
            Assert.Equal(17.5m, Convert.ToDecimal(dt.Rows[0][1]));
        }

        // ---- 62. Servidor de correo (probado contra un servidor SMTP local) y asunto de las notificaciones ----

        [Fact]
        public void ServidorDeCorreoSeGuardaYSePrueba()
        {
            string img = System.IO.Path.Combine(Entorno.Carpeta, "Img");
            System.IO.Directory.CreateDirectory(img);
            System.IO.File.WriteAllBytes(System.IO.Path.Combine(img, "logo.jpg"), new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 });
            System.IO.File.WriteAllBytes(System.IO.Path.Combine(img, "baner.jpg"), new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 });
            var libre = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            libre.Start();
            int puerto = ((System.Net.IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();
            using (var smtp = netDumbster.smtp.SimpleSmtpServer.Start(puerto))
            {
                using var menu = AbrirMenu();
                var mensajes = EnForma<FrmConfigCorreo>(() => Invocar(menu, "tsmiCorreo_Click"), forma =>
                {
                    Campo<TextBox>(forma, "txtServidor").Text = "127.0.0.1";
                    Campo<TextBox>(forma, "txtPuerto").Text = puerto.ToString();
                    Campo<TextBox>(forma, "txtCorreoEnvio").Text = "compras@empresa.mx";
                    Campo<TextBox>(forma, "txtPasswordEnvio").Text = "secreto";
                    Campo<CheckBox>(forma, "chkSSL").Checked = false;
                    Invocar(forma, "tsbGuardar_Click");
                    Invocar(forma, "tsbProbar_Click");
                });
                Assert.Contains("Se envió un correo de prueba a compras@empresa.mx.", mensajes);
                Assert.Equal(1, smtp.ReceivedEmailCount);
                Assert.Equal("Correo de Prueba", smtp.ReceivedEmail[0].Subject);
                Assert.Equal("compras@empresa.mx", smtp.ReceivedEmail[0].ToAddresses[0].Address);
                DataTable dt = Consulta("SELECT SMTPHost, SMTPPort, mailEnvio FROM tConfiguracionCorreos");
                Assert.Single(dt.Rows);
                Assert.Equal("127.0.0.1", dt.Rows[0][0]);
                Assert.Equal(puerto, Convert.ToInt32(dt.Rows[0][1]));
            }
        }

        [Fact]
        public void AsuntoDeLasNotificaciones()
        {
            using var menu = AbrirMenu();
            EnForma<frmAsuntoNotificaciones>(() => Invocar(menu, "tsmiAsuntoNotificacionCorreo_Click"), forma =>
            {
                Campo<TextBox>(forma, "txtAsunto1").Text = "Solicitud por autorizar";
                Campo<TextBox>(forma, "txtTexto1").Text = "Tiene una solicitud pendiente";
                Invocar(forma, "tsbGuardar_Click");
            });
            Assert.Equal("Solicitud por autorizar", Valor("SELECT Asunto1 FROM tb_ConfiguracionNotificacion"));
        }

        // ---- 66. Selector de proveedor: devuelve el código y el nombre que lee quien lo abre ----

        [Fact]
        public void SelectorDeProveedorDevuelveCodigoYNombre()
        {
            Entorno.Ejecutar("INSERT INTO Proveedores (Id, Codigo, Nombre, Nit, Activo) VALUES (101, 'PRV-101', 'Papelería del Centro', 'PCE010101AAA', 1)");
            Entorno.Ejecutar("INSERT INTO Proveedores (Id, Codigo, Nombre, Nit, Activo) VALUES (102, 'PRV-102', 'Ferretería Norte', 'FNO010101BBB', 1)");
            Entorno.ConfigurarAcceso();
            var selector = new frmProveedores(Entorno.Empresa, "CATÁLOGOS");
            EnForma<frmProveedores>(() => selector.ShowDialog(), forma =>
            {
                var dgv = Campo<DataGridView>(forma, "dgProveedores");
                Seleccionar(forma, dgv, Fila(dgv, 2, "Ferretería Norte"));
                Invocar(forma, "aceptarTSMI_Click");
            });
            Assert.Equal("PRV-102", selector.getCodigoProveedor());
            Assert.Equal("Ferretería Norte", selector.getNombreProveedor());
        }

        // ---- 71. Firmas por categoría ----

        [Fact]
        public void FirmasPorCategoria()
        {
            Entorno.Ejecutar("INSERT INTO Administrativo (Codigo, descripci) VALUES ('A01', 'Ana Pérez')");
            Entorno.Ejecutar("INSERT INTO Administrativo (Codigo, descripci) VALUES ('A02', 'Luis Gómez')");
            Entorno.Ejecutar("INSERT INTO Sistema_Administracion_Usuario_Firmas (Administrativo, categoria) VALUES ('A01', 1)");
            Entorno.Ejecutar("INSERT INTO Sistema_Administracion_Usuario_Firmas (Administrativo, categoria) VALUES ('A02', 1)");
            using var menu = AbrirMenu();
            EnForma<frmFirmas>(() => Invocar(menu, "tsmiFirmas_Click"), forma =>
            {
                var disponibles = Campo<DataGridView>(forma, "dgUsuariosDisponiblesSolicitud");
                Seleccionar(forma, disponibles, Fila(disponibles, 0, "A02"));
                Invocar(forma, "dgUsuariosDisponiblesSolicitud_DoubleClick");
                Invocar(forma, "tsbGuardarFormasAutorizacion_Click");
            });
            // Al volver a abrirla, la firma asignada aparece en su categoría.
            List<string> asignadas = null;
            EnForma<frmFirmas>(() => Invocar(menu, "tsmiFirmas_Click"), forma =>
                asignadas = Campo<DataGridView>(forma, "dgFirmasAsignadasSolicitud").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value.ToString()).ToList());
            Assert.Equal(new[] { "Luis Gómez" }, asignadas);
        }
    }
}
