/*
 * Drives the administration forms end to end against the test database behind Entorno, calling
 * private handlers and fields by reflection and checking results with direct SQL. Most tests open
 * the main menu through AbrirMenu. EnForma then runs a menu action, waits for the modal form of
 * the requested type, runs the test's action inside it on its own message loop, closes it and
 * returns the messages shown meanwhile. Data persists between tests in the same database, so
 * seeding checks before inserting and many tests clear their tables first. Pending window closings
 * are handled before each test and after each EnForma, so one test's closing form never lands
 * inside the next test's dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Sistema_Presupuesto.Tests.Reflexion;

namespace Sistema_Presupuesto.Tests
{
    // Administración y configuración: usuarios, permisos, firmas, montos, correo, catálogos.
    public class AdministracionTests
    {
        // Ventanas de pruebas anteriores que se cerraron: su cierre se atiende antes de abrir otras.
        public AdministracionTests()
        {
            // xUnit builds a new instance of the class for every test, so this runs before each
            // one.
            Entorno.AtenderCierres();
        }

        /// <summary>
        /// Lets Invocar and the field lookups reach private instance handlers and controls as well
        /// as public ones.
        /// </summary>
        const BindingFlags Miembros = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        // El menú como lo abre el acceso al sistema, con el usuario 1.
        internal static frmMenuPrincipal AbrirMenu(int idUsuario = 1)
        {
            Entorno.ConfigurarAcceso();
            SembrarUsuarios();
            var menu = new frmMenuPrincipal(idUsuario, "yyyyMMdd", Entorno.Empresa, "", "Empresa", false, false);
            menu.setDatosUsuario("admin", idUsuario);
            return menu;
        }

        // Departamentos, puestos, un rol y otros usuarios (el administrador, usuario 1, y sus permisos vienen en el esquema).
        static void SembrarUsuarios()
        {
            // Seeding is all-or-nothing per database. If the user with id 70 exists, every row
            // below was already inserted, so returning early avoids duplicate-key failures when
            // several tests call this.
            if (Convert.ToInt32(Valor("SELECT COUNT(*) FROM Presupuesto_Usuario WHERE idUsuario = 70")) > 0) return;
            Entorno.Ejecutar("INSERT INTO Presupuesto_Depto (idDepartamento, Nombre_Departamento, Activo) VALUES (50, 'Adquisiciones', 1)");
            Entorno.Ejecutar("INSERT INTO Presupuesto_Depto (idDepartamento, Nombre_Departamento, Activo) VALUES (51, 'Almacén', 1)");
            Entorno.Ejecutar("INSERT INTO Presupuesto_Puestos (ID_PUESTO, NOMBRE_PUESTO, ACTIVO) VALUES (50, 'Comprador', 1)");
            Entorno.Ejecutar("INSERT INTO Presupuesto_Roles (idRol, roles, descripcion, activo) VALUES (50, 'ADM', 'Administrador', 1)");
            Usuario(70, "jperez", "Juan Pérez", "Juan.70");
            Usuario(71, "lruiz", "Laura Ruiz", "Laura.71");
            Usuario(72, "capturista", "Capturista", "Cap.72");
            Usuario(73, "gsanchez", "Gabriela Sánchez", "Gab.73");
            Usuario(74, "ptorres", "Pedro Torres", "Ped.74");
        }

        static void Usuario(int id, string usuario, string nombre, string clave)
        {
            Entorno.Ejecutar("INSERT INTO Presupuesto_Usuario (idUsuario, Usuario, Nombre, Palabra_Secreta, idDepartamento, idPuesto, Correo, Activo, TodosDepartamentos, FIRMA_AUT) VALUES (" +
                id + ", '" + usuario + "', '" + nombre + "', '" + new clsFunciones().Encriptar(clave) + "', 50, 50, '" + usuario + "@empresa.mx', 1, 1, 0)");
        }

        /// <summary>
        /// With no arguments the call is shaped like an event handler, (null, EventArgs.Empty). The
        /// method is the first one found with that name and parameter count, so overloads with
        /// equal counts are not told apart. A TargetInvocationException is unwrapped and rethrown
        /// with its original stack, so assertion failures raised inside the form surface as
        /// themselves. The trailing throw is never reached.
        /// </summary>
        internal static object Invocar(object o, string metodo, params object[] args)
        {
            if (args.Length == 0) args = new object[] { null, EventArgs.Empty };
            MethodInfo m = o.GetType().GetMethods(Miembros).First(x => x.Name == metodo && x.GetParameters().Length == args.Length);
            try { return m.Invoke(o, args); }
            catch (TargetInvocationException ex) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); throw; }
        }


        // Corre la acción del menú; cuando se abre como diálogo la forma T, hace en ella `accion` y la cierra.
        // Devuelve los mensajes que el programa mostró mientras tanto.
        internal static List<string> EnForma<T>(Action abrir, Action<T> accion) where T : Form
        {
            // iniciado marks the first time the callback sees a visible T and queues the action.
            // hecho is set once the action finished and the form was told to close. abierta keeps
            // the form for disposal, and error carries any exception out of the queued action.
            bool iniciado = false, hecho = false;
            Exception error = null;
            Form abierta = null;
            List<string> mensajes;
            // La acción se encola en la forma (no corre dentro del reloj de Dialogos, que así sigue contestando los mensajes).
            using (var dialogos = new Dialogos(DialogResult.Yes, f =>
            {
                // Only forms of type T are handled, and the callback returns true only once the
                // queued action has finished. A T that is not yet visible is skipped, so the
                // action runs on a shown form. Later calls before completion skip it as well, so
                // the action is queued exactly once.
                if (!(f is T)) return false;
                if (hecho) return true;
                if (iniciado || !f.Visible) return false;
                iniciado = true;
                abierta = f;
                // BeginInvoke posts the action to the form's message loop. The modal form is
                // therefore fully running when the action executes, and any dialogs it raises
                // reach Dialogos. Whatever happens in the action, the form is then closed with
                // Cancel, which ends the ShowDialog that abrir is waiting on.
                f.BeginInvoke((Action)(() =>
                {
                    try { accion((T)f); } catch (Exception ex) { error = ex; }
                    hecho = true;
                    f.DialogResult = DialogResult.Cancel;
                    f.Close();
                }));
                return false;
            }))
            {
                // abrir returns only after the form closes, so the messages read here include
                // everything shown during the action.
                abrir();
                mensajes = dialogos.Mensajes;
            }
            abierta?.Dispose();
            // El cierre de la ventana se atiende aquí y no dentro del diálogo que abra la prueba siguiente.
            Entorno.AtenderCierres();
            // The action's exception is rethrown after cleanup with the form type and all recorded
            // messages in the text. A failing test then shows both what broke and what the program
            // displayed.
            if (error != null) throw new Exception("En " + typeof(T).Name + ": " + error.Message + " / " + string.Join(" | ", mensajes), error);
            Assert.True(hecho, typeof(T).Name + " no se abrió. Mensajes: " + string.Join(" | ", mensajes));
            return mensajes;
        }

        /// <summary>
        /// The current cell is placed in the first visible column, because a DataGridView refuses
        /// to make a hidden cell current. When a handler name is given, it is invoked as a cell
        /// event on that same column and row, imitating a user click.
        /// </summary>
        internal static void Seleccionar(object forma, DataGridView dgv, int fila, string manejador = null)
        {
            int columna = dgv.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index;
            dgv.CurrentCell = dgv.Rows[fila].Cells[columna];
            if (manejador != null)
                Invocar(forma, manejador, dgv, new DataGridViewCellEventArgs(columna, fila));
        }

        /// <summary>
        /// Returns the index of the first row whose cell in the given column, trimmed, equals the
        /// text. No match throws InvalidOperationException from First, which fails the calling
        /// test.
        /// </summary>
        internal static int Fila(DataGridView dgv, int columna, string texto)
        {
            return dgv.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[columna].Value).Trim() == texto).Index;
        }

        /// <summary>
        /// Reads a query result into a DataTable over a fresh connection that is disposed at once.
        /// </summary>
        static DataTable Consulta(string sql)
        {
            using (SqlConnection conexion = Entorno.Conexion())
            {
                var dt = new DataTable();
                new SqlDataAdapter(sql, conexion).Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// Returns the first column of the first row, or null when the query yields no rows, over
        /// its own connection.
        /// </summary>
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
            // Departments need only a name, so the capture sets that single text box.
            Catalogo<frmDepartamentos>("departamentosToolStripMenuItem_Click", "Presupuesto_Depto", "idDepartamento", "Nombre_Departamento", "Activo",
                (f, texto) => Campo<TextBox>(f, "txtNombreDepartamento").Text = texto);
        }

        [Fact]
        public void CatalogoDeUnidades()
        {
            // The abbreviation is the first two letters of the name: "Al" for the first save and
            // "Ca" for the rename.
            Catalogo<frmAdministracionUM>("unidadesDeMedidaToolStripMenuItem_Click", "UNIDADES", "IDUNIDAD", "NOMBRE", "Activo", (f, texto) =>
            {
                Campo<TextBox>(f, "txtNOMBRE").Text = texto;
                Campo<TextBox>(f, "txtABREVIATURA").Text = texto.Substring(0, 2);
            });
        }

        [Fact]
        public void CatalogoDeProductos()
        {
            // Products and providers show their name in grid column 2, so that index is passed for
            // row lookup.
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
                Campo<TextBox>(forma, "txtNOMBREPUESTO").Text = "Auxiliar";
                Invocar(forma, "tsbGuardar_Click");
                Seleccionar(forma, dgv, Fila(dgv, 1, "Auxiliar"), "dgvDatos_CellClick");
                Campo<TextBox>(forma, "txtNOMBREPUESTO").Text = "Jefe de compras";
                Invocar(forma, "tsbGuardar_Click");
                Seleccionar(forma, dgv, Fila(dgv, 1, "Jefe de compras"), "dgvDatos_CellClick");
                Invocar(forma, "tsbDesactivar_Click");
                forma.Close();
            }
            // The same alta, rename and deactivate cycle as Catalogo, checked on
            // Presupuesto_Puestos.
            DataTable dt = Consulta("SELECT NOMBRE_PUESTO, ACTIVO FROM Presupuesto_Puestos WHERE NOMBRE_PUESTO IN ('Auxiliar', 'Jefe de compras')");
            Assert.Single(dt.Rows);
            Assert.Equal("Jefe de compras", dt.Rows[0][0]);
            Assert.False(Convert.ToBoolean(dt.Rows[0][1]));
        }
            // ---- 64. Roles ----

        [Fact]
        public void CatalogoDeRoles()
        {
            // Roles are stored in Presupuesto_Roles with a lower-case activo column, which is
            // passed as the active field to check.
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
            // Saves a rate, saves a second one for the same day, then edits the first grid row.
            // The table must end with one row for that day holding the edited value, 17.5. Rates
            // are written with the current culture so the form parses the decimal separator it
            // expects.
            using var menu = AbrirMenu();
            using (var dialogos = new Dialogos(DialogResult.Yes))
            {
                Invocar(menu, "tsmiTipoDeCambio_Click");
                var forma = Application.OpenForms.OfType<frmTipoCambio>().Single();
                Campo<DateTimePicker>(forma, "dtpFecha").Value = new DateTime(2025, 3, 14);
                Campo<TextBox>(forma, "txtTipoCambio").Text = (17.25m).ToString(System.Globalization.CultureInfo.CurrentCulture);
                Invocar(forma, "tsbGuardar_Click");
                Campo<DateTimePicker>(forma, "dtpFecha").Value = new DateTime(2025, 3, 14);
                Campo<TextBox>(forma, "txtTipoCambio").Text = "18";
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

        // Guarda en la ventana de correo de la empresa el servidor de este equipo en el puerto dado, con la cuenta de compras.
        internal static void GuardarServidorDeCorreo(Form forma, int puerto)
        {
            Campo<TextBox>(forma, "txtServidor").Text = "127.0.0.1";
            Campo<TextBox>(forma, "txtPuerto").Text = puerto.ToString();
            Campo<TextBox>(forma, "txtCorreoEnvio").Text = "compras@empresa.mx";
            Campo<TextBox>(forma, "txtPasswordEnvio").Text = "secreto";
            Campo<CheckBox>(forma, "chkSSL").Checked = false;
            Invocar(forma, "tsbGuardar_Click");
        }

        // El correo de prueba incrusta Img/logo.jpg e Img/baner.jpg, que van con el programa.
        [Fact]
        public void ServidorDeCorreoSeGuardaYSePrueba()
        {
            // Binding a listener to port 0 makes the system pick a free port. The listener is
            // stopped right away so the SMTP test server can take that port.
            var libre = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            libre.Start();
            int puerto = ((System.Net.IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();
            // The netDumbster server receives the test mail, so the test checks the message
            // actually arrived, plus its subject and recipient, and not only the confirmation
            // text. The saved configuration row must hold the loopback host and this port.
            using (var smtp = netDumbster.smtp.SimpleSmtpServer.Start(puerto))
            {
                using var menu = AbrirMenu();
                var mensajes = EnForma<FrmConfigCorreo>(() => Invocar(menu, "tsmiCorreo_Click"), forma =>
                {
                    GuardarServidorDeCorreo(forma, puerto);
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
            // Saves the first subject and text pair of the notification settings and checks the
            // subject in tb_ConfiguracionNotificacion.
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
            // Two providers are seeded so the selection is a real choice. The grid row is found by
            // its name in column 2, and the selector must then report the code and name of the
            // chosen provider.
            Entorno.Ejecutar("INSERT INTO Proveedores (Id, Codigo, Nombre, Nit, Activo) VALUES (101, 'PRV-101', 'Papelería del Centro', 'PCE010101AAA', 1)");
            Entorno.Ejecutar("INSERT INTO Proveedores (Id, Codigo, Nombre, Nit, Activo) VALUES (102, 'PRV-102', 'Ferretería Norte', 'FNO010101BBB', 1)");
            Entorno.ConfigurarAcceso();
            var selector = new frmProveedores(Entorno.Empresa, "CATÁLOGOS");
            // The selector is shown modally and directly, without the menu. Its getters are read
            // after EnForma has closed it.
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
            // quienes firman son los usuarios con firma de la ventana de usuarios; quien firma los incrementos (categoría 2, que la
            // ventana no muestra) ya está asignado
            using var menu = AbrirMenu();
            // Creates the two signer users through the user window, then rewrites the
            // configuration table so its only row is category 2, assigned to the first of them.
            // The frmFirmas window does not show that category.
            SembrarFirmasDeMontos(menu);
            Entorno.Ejecutar("DELETE FROM Sistema_Administracion_Configuracion_Firmas; INSERT INTO Sistema_Administracion_Configuracion_Firmas (id, Administrativo, Administrativo_usuario_firma, Categoria) "
                + "VALUES (90, 'aperez', (SELECT id FROM Sistema_Administracion_Usuario_Firmas WHERE Administrativo = 'aperez' AND categoria = 2), 2)");
            EnForma<frmFirmas>(() => Invocar(menu, "tsmiFirmas_Click"), forma =>
            {
                // The second signer is double-clicked from the available list into the assigned
                // list and saved.
                var disponibles = Campo<DataGridView>(forma, "dgUsuariosDisponiblesSolicitud");
                Seleccionar(forma, disponibles, Fila(disponibles, 0, "lgomez"));
                Invocar(forma, "dgUsuariosDisponiblesSolicitud_DoubleClick");
                Invocar(forma, "tsbGuardarFormasAutorizacion_Click");
            });
            // Al volver a abrirla, la firma asignada aparece en su categoría, y asignarla otra vez no la repite.
            List<string> asignadas = null;
            // Reopening shows the saved assignment. Double-clicking the same user again must leave
            // the assigned list with a single row and raise the already-assigned message. The
            // category 2 row must still name the first signer after both sessions.
            var mensajes = EnForma<frmFirmas>(() => Invocar(menu, "tsmiFirmas_Click"), forma =>
            {
                var disponibles = Campo<DataGridView>(forma, "dgUsuariosDisponiblesSolicitud");
                Seleccionar(forma, disponibles, Fila(disponibles, 0, "lgomez"));
                Invocar(forma, "dgUsuariosDisponiblesSolicitud_DoubleClick");
                asignadas = Campo<DataGridView>(forma, "dgFirmasAsignadasSolicitud").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value.ToString()).ToList();
            });
            Assert.Equal(new[] { "Luis Gómez" }, asignadas);
            Assert.Contains(mensajes, m => m.Contains("ya existe en usuarios asignados"));
            Assert.Equal("aperez", Valor("SELECT Administrativo FROM Sistema_Administracion_Configuracion_Firmas WHERE Categoria = 2"));
        }
            // ---- 55. Usuarios: alta con departamentos e imagen de firma, cambio y baja; carga desde Excel ----

        internal static void AbrirUsuario(frmUsuarios forma, string usuario)
        {
            var dgv = Campo<DataGridView>(forma, "dgvUsuarios");
            Seleccionar(forma, dgv, Fila(dgv, 1, usuario), "dgvUsuarios_CellDoubleClick");
        }

        /// <summary>
        /// FindStringExact returns -1 when the text is missing. The assertion then fails with that
        /// text as its message instead of leaving the combo silently unselected.
        /// </summary>
        static void Elegir(ComboBox cb, string texto)
        {
            cb.SelectedIndex = cb.FindStringExact(texto);
            Assert.True(cb.SelectedIndex >= 0, texto);
        }

        // Alta de un usuario en frmUsuarios desde el menú: nombre, usuario, contraseña, departamento (Adquisiciones) y puesto (Comprador),
        // lo que haga `mas` y Aceptar. Devuelve los mensajes mostrados.
        internal static List<string> AgregarUsuario(frmMenuPrincipal menu, string usuario, string nombre, string clave, Action<frmUsuarios> mas = null, string departamento = "Adquisiciones", string puesto = "Comprador")
        {
            return EnForma<frmUsuarios>(() => Invocar(menu, "usuariosToolStripMenuItem_Click"), forma =>
            {
                Invocar(forma, "tsbAgregar_Click");
                Campo<TextBox>(forma, "txtNombreUsuario").Text = nombre;
                Campo<TextBox>(forma, "txtUsuario").Text = usuario;
                Campo<TextBox>(forma, "txtPassword").Text = clave;
                Campo<TextBox>(forma, "txtConfirmarPassword").Text = clave;
                Elegir(Campo<ComboBox>(forma, "cbDepartamento"), departamento);
                Elegir(Campo<ComboBox>(forma, "cbPuesto"), puesto);
                mas?.Invoke(forma);
                Invocar(forma, "tsbAceptar_Click");
            });
        }

        // Un usuario dado de alta en frmUsuarios con las casillas dadas marcadas en su ventana de permisos; devuelve su id.
        internal static int UsuarioConPermisos(string usuario, string nombre, params string[] casillas)
        {
            using var menu = AbrirMenu();
            AgregarUsuario(menu, usuario, nombre, "Clave.123");
            return Permisos(menu, usuario, casillas);
        }

        // Marca las casillas dadas en la ventana de permisos del usuario (abierta desde frmUsuarios) y las guarda; devuelve su id.
        internal static int Permisos(frmMenuPrincipal menu, string usuario, params string[] casillas)
        {
            EnForma<frmUsuarios>(() => Invocar(menu, "usuariosToolStripMenuItem_Click"), forma =>
            {
                AbrirUsuario(forma, usuario);
                EnForma<frmPermisos>(() => Invocar(forma, "tsbPermisos_Click"), permisos =>
                {
                    foreach (string casilla in casillas) Campo<CheckBox>(permisos, casilla).Checked = true;
                    Invocar(permisos, "tsbAceptar_Click");
                });
            });
            using (SqlConnection conexion = Entorno.Conexion())
                return new clsFunciones().getSelectQueryInt("Presupuesto_Usuario", "idUsuario", "Usuario = '" + usuario + "'", conexion);
        }

        [Fact]
        public void AltaDeUsuarioConDepartamentosYFirma()
        {
            // A 60 by 40 bitmap fits within the 80 by 60 limit that dimensionImagen enforces for
            // signature images.
            string imagen = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "firma_prueba.png");
            using (var bmp = new System.Drawing.Bitmap(60, 40))
                bmp.Save(imagen, System.Drawing.Imaging.ImageFormat.Png);
            using var menu = AbrirMenu();
            // Beyond the basic fields, this adds department 51 to the assigned grid, turns the
            // signature on with a text and a mailbox, and loads the image.
            var mensajes = AgregarUsuario(menu, "mlopez", "María López", "Clave.123", forma =>
            {
                Campo<RadioButton>(forma, "rbSeleccionar").Checked = true;
                var disponibles = Campo<DataGridView>(forma, "dgvDepartamento1");
                Seleccionar(forma, disponibles, Fila(disponibles, 1, "Almacén"));
                Invocar(forma, "btnAgregar_Click");
                Campo<CheckBox>(forma, "chkFirma").Checked = true;
                Campo<TextBox>(forma, "txtFirma").Text = "mar24";
                Campo<TextBox>(forma, "txtCorreo").Text = "mlopez@empresa.mx";
                Campo<TextBox>(forma, "txtPassCorreo").Text = "correo.1";
                // Lo que hace el botón de la imagen de firma con el archivo elegido
                byte[] firma = (byte[])Invocar(forma, "imagenArray", imagen);
                forma.GetType().GetField("firmaDigital", Miembros).SetValue(forma, firma);
                Invocar(forma, "leerImagen", firma, Campo<PictureBox>(forma, "pbFirmaDigital"));
            });
            Assert.Contains("El Usuario se registró exitosamente", mensajes);
            // The stored row must show the chosen department 50 and position 50 as primary,
            // signature and active flags set, and IMAGENFIRMA equal byte for byte to the file. The
            // extra department 51 must be in UsuariosDeptos. The password must decrypt to what was
            // typed and log the user in.
            DataTable dt = Consulta("SELECT idUsuario, Nombre, Palabra_Secreta, idDepartamento, idPuesto, FIRMA_AUT, IMAGENFIRMA, Activo FROM Presupuesto_Usuario WHERE Usuario = 'mlopez'");
            Assert.Single(dt.Rows);
            DataRow u = dt.Rows[0];
            Assert.Equal("María López", u["Nombre"]);
            Assert.Equal("Clave.123", new clsFunciones().Desencriptar(u["Palabra_Secreta"].ToString()));
            Assert.Equal(50, Convert.ToInt32(u["idDepartamento"]));
            Assert.Equal(50, Convert.ToInt32(u["idPuesto"]));
            Assert.True(Convert.ToBoolean(u["FIRMA_AUT"]) && Convert.ToBoolean(u["Activo"]));
            Assert.Equal(System.IO.File.ReadAllBytes(imagen), (byte[])u["IMAGENFIRMA"]);
            Assert.Equal(51, Convert.ToInt32(Valor("SELECT Id_Departamento FROM UsuariosDeptos WHERE Id_Usuario = " + u["idUsuario"])));
            // El acceso al sistema la reconoce con su usuario y contraseña
            using (SqlConnection conexion = Entorno.Conexion())
                Assert.Equal(Convert.ToInt32(u["idUsuario"]), new clsFunciones().doObtenerUsuario("mlopez", "Clave.123", conexion));

            // Al abrirlo de nuevo, la forma muestra sus datos, su firma y su imagen; guardarlo sin tocarla la conserva
            mensajes = EnForma<frmUsuarios>(() => Invocar(menu, "usuariosToolStripMenuItem_Click"), forma =>
            {
                AbrirUsuario(forma, "mlopez");
                Assert.Equal("Adquisiciones", Campo<ComboBox>(forma, "cbDepartamento").Text);
                Assert.Equal("mar24", Campo<TextBox>(forma, "txtFirma").Text);
                Assert.NotNull(Campo<PictureBox>(forma, "pbFirmaDigital").Image);
                Assert.Equal(new[] { "Almacén" }, Campo<DataGridView>(forma, "dgvDepartamento2").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()));
                Invocar(forma, "tsbAceptar_Click");
            });
            Assert.Contains("El Usuario a sido actualizado existosamente.", mensajes);
            Assert.Equal("mar24", new clsFunciones().Desencriptar(Valor("SELECT Firma FROM Presupuesto_Usuario WHERE Usuario = 'mlopez'").ToString()));
        }

        [Fact]
        public void CambioYBajaDeUsuario()
        {
            // Edits seeded user 70. The password box shows the decrypted password. The department
            // changes to 51, the phone is set and the user is deactivated. Dialogos answers the
            // confirmation with Yes, so the change is saved.
            using var menu = AbrirMenu();
            var mensajes = EnForma<frmUsuarios>(() => Invocar(menu, "usuariosToolStripMenuItem_Click"), forma =>
            {
                AbrirUsuario(forma, "jperez");
                Assert.Equal("Juan.70", Campo<TextBox>(forma, "txtPassword").Text);
                Campo<TextBox>(forma, "txtTelUsuario").Text = "555-1234";
                Elegir(Campo<ComboBox>(forma, "cbDepartamento"), "Almacén");
                Campo<CheckBox>(forma, "chkActivo").Checked = false;
                Invocar(forma, "tsbAceptar_Click");
            });
            Assert.Contains("¿Desea desactivar al usuario seleccionado?", mensajes);
            DataTable dt = Consulta("SELECT Telefono, idDepartamento, Activo FROM Presupuesto_Usuario WHERE idUsuario = 70");
            Assert.Equal("555-1234", dt.Rows[0]["Telefono"]);
            Assert.Equal(51, Convert.ToInt32(dt.Rows[0]["idDepartamento"]));
            Assert.False(Convert.ToBoolean(dt.Rows[0]["Activo"]));
        }

        [Fact]
        public void ElAdministradorNoSePuedeDesactivar()
        {
            // Unchecking Activo for the administrator, user 1, must raise the refusal message and
            // leave the row active.
            using var menu = AbrirMenu();
            var mensajes = EnForma<frmUsuarios>(() => Invocar(menu, "usuariosToolStripMenuItem_Click"), forma =>
            {
                AbrirUsuario(forma, "admin");
                Campo<CheckBox>(forma, "chkActivo").Checked = false;
                Invocar(forma, "tsbAceptar_Click");
            });
            Assert.Contains("El usuario administrador no puede desactivarse.", mensajes);
            Assert.True(Convert.ToBoolean(Valor("SELECT Activo FROM Presupuesto_Usuario WHERE idUsuario = 1")));
        }

        [Fact]
        public void CargaDeUsuariosDesdeExcel()
        {
            // The workbook is rebuilt before each load with EPPlus. Cell A1 holds a header word
            // and A2 a fixed value. Row 3 holds one user in fifteen columns: name, position,
            // department, phone, login, password, then flags and the mailbox.
            string archivo = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "usuarios_carga.xlsx");
            using var menu = AbrirMenu();
            List<string> Cargar(string departamento)
            {
                using (var paquete = new OfficeOpenXml.ExcelPackage())
                {
                    var hoja = paquete.Workbook.Worksheets.Add("Usuarios");
                    hoja.Cells[1, 1].Value = "Nombre";
                    hoja.Cells[2, 1].Value = "1TELMEXHG";
                    object[] fila = { "Rosa Díaz", "Comprador", departamento, "555-0101", "rdiaz", "Rosa.1", "1", "0", "", "0", "0", "0", "1", "rdiaz@empresa.mx", "" };
                    for (int c = 0; c < fila.Length; c++) hoja.Cells[3, c + 1].Value = fila[c];
                    paquete.SaveAs(new System.IO.FileInfo(archivo));
                }
                return EnForma<frmUsuarios>(() => Invocar(menu, "usuariosToolStripMenuItem_Click"), forma =>
                {
                    Campo<TextBox>(forma, "txtRutaExcel").Text = archivo;
                    Invocar(forma, "btnCargarUsuarios_Click");
                });
            }
            var mensajes = Cargar("Almacén");
            // The second load uses a department that does not exist. It must report the row as not
            // inserted and leave the user's department at 51 from the first load. mensajes still
            // holds the first load's messages for the checks below.
            Assert.Contains("Los usuarios se cargaron correctamente.", mensajes);
            // cargarla otra vez con un departamento que no existe no le quita el suyo, y se avisa
            Assert.Contains(Cargar("Bodega X"), m => m.StartsWith("Los siguientes puntos no fueron insertados: "));
            DataTable dt = Consulta("SELECT Nombre, Palabra_Secreta, idDepartamento, idPuesto, Telefono, Correo, Activo FROM Presupuesto_Usuario WHERE Usuario = 'rdiaz'");
            Assert.True(dt.Rows.Count == 1, string.Join(" | ", mensajes));
            Assert.Equal("Rosa Díaz", dt.Rows[0]["Nombre"]);
            Assert.Equal("Rosa.1", new clsFunciones().Desencriptar(dt.Rows[0]["Palabra_Secreta"].ToString()));
            Assert.Equal(51, Convert.ToInt32(dt.Rows[0]["idDepartamento"]));
            Assert.Equal(50, Convert.ToInt32(dt.Rows[0]["idPuesto"]));
            Assert.Equal("rdiaz@empresa.mx", dt.Rows[0]["Correo"]);
            Assert.DoesNotContain(mensajes, m => m.StartsWith("Error"));
            // la usuaria cargada entra al sistema
            using var entrada = Entrar("rdiaz", "Rosa.1");
            Assert.False(entrada.usuariosToolStripMenuItem1.Available);
        }

        // ---- 56. Lista de usuarios a Excel (un .xlsx real, leído con EPPlus) ----

        [Fact]
        public void ListaDeUsuariosAExcel()
        {
            using var menu = AbrirMenu();
            // The report lands in a fixed folder under My Documents. Files already there are
            // listed first, so the new report is the only name added by the click.
            string carpeta = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Resultados de busqueda");
            var antes = System.IO.Directory.Exists(carpeta) ? System.IO.Directory.GetFiles(carpeta, "ReporteUsuarios_*.xlsx") : new string[0];
            EnForma<frmUsuarios>(() => Invocar(menu, "usuariosToolStripMenuItem_Click"), forma => Invocar(forma, "btnReportUsuarios_Click"));
            string archivo = System.IO.Directory.GetFiles(carpeta, "ReporteUsuarios_*.xlsx").Except(antes).Single();
            using (var paquete = new OfficeOpenXml.ExcelPackage(new System.IO.FileInfo(archivo)))
            {
                var hoja = paquete.Workbook.Worksheets["Usuarios"];
                Assert.Equal("Reporte de Usuarios", hoja.Cells[1, 1].Text);
                Assert.Equal("Nombre", hoja.Cells[3, 1].Text);
                Assert.Equal("Password", hoja.Cells[3, 9].Text);
                // The sheet has a title in row 1, headers in row 3 and users from row 4 to the
                // last used row. With a last row of 10 this covers rows 4 through 10. Column 3 is
                // the login, and column 9 shows the password as plain text.
                var filas = Enumerable.Range(4, hoja.Dimension.End.Row - 3).ToList();
                int admin = filas.Single(f => hoja.Cells[f, 3].Text == "admin");
                Assert.Equal("Administrador", hoja.Cells[admin, 1].Text);
                Assert.Equal("admin", hoja.Cells[admin, 9].Text);
                int usuario = filas.Single(f => hoja.Cells[f, 3].Text == "gsanchez");
                Assert.Equal("Gabriela Sánchez", hoja.Cells[usuario, 1].Text);
                Assert.Equal("Adquisiciones", hoja.Cells[usuario, 4].Text);
                Assert.Equal("Comprador", hoja.Cells[usuario, 5].Text);
                Assert.Equal("Activo", hoja.Cells[usuario, 8].Text);
                Assert.Equal("Gab.73", hoja.Cells[usuario, 9].Text);
            }
            System.IO.File.Delete(archivo);
        }

        // ---- 57. Permisos de un usuario; el menú respeta los permisos de botones del usuario que entra ----

        // Los permisos de un usuario dado de alta en la ventana; guardarlos lo permite el registro BAJA del administrador que entró.
        // Cuando ese usuario entra, el acceso (lo que sigue a la revisión de licencia) le muestra lo permitido y le oculta lo demás.
        [Fact]
        public void PermisosDeUnUsuario()
        {
            // Adds a user with no permissions, then grants two menu items through the permissions
            // window. guardar records that its save button was visible to the administrator.
            using var menu = AbrirMenu();
            AgregarUsuario(menu, "lvega", "Luis Vega", "Luis.57");
            bool guardar = false;
            EnForma<frmUsuarios>(() => Invocar(menu, "usuariosToolStripMenuItem_Click"), forma =>
            {
                AbrirUsuario(forma, "lvega");
                EnForma<frmPermisos>(() => Invocar(forma, "tsbPermisos_Click"), permisos =>
                {
                    guardar = Campo<ToolStripButton>(permisos, "tsbAceptar").Visible;
                    Assert.False(Campo<CheckBox>(permisos, "chkbUsuarios").Checked);
                    Campo<CheckBox>(permisos, "chkDepartamentos").Checked = true;
                    Campo<CheckBox>(permisos, "chkMontos").Checked = true;
                    Invocar(permisos, "tsbAceptar_Click");
                });
            });
            Assert.True(guardar);

            // After logging in as that user, only the granted items are available. The amounts
            // window opens with its save button visible, using the button rights the user was
            // given when added.
            using var entrada = Entrar("lvega", "Luis.57");
            Assert.True(entrada.departamentosToolStripMenuItem1.Available && entrada.tsmiMontos.Available);
            Assert.False(entrada.usuariosToolStripMenuItem1.Available);
            Assert.False(entrada.firmasDeAutorizaciónToolStripMenuItem1.Available);
            // el elemento permitido se abre con los botones que el alta le dio
            bool guardarMontos = false;
            EnForma<frmMontos>(() => Invocar(entrada, "tsmiMontos_Click"), f => guardarMontos = f.tsbAceptarConfiguraciones.Visible);
            Assert.True(guardarMontos);
        }

        // El acceso al sistema con ese usuario y contraseña (lo que sigue a la revisión de licencia); devuelve el menú que abre.
        static frmMenuPrincipal Entrar(string usuario, string clave)
        {
            // Snapshots the open menus before logging in, so the one new menu opened by
            // validarAcceso can be returned. The company is injected into the private field that
            // the login form would normally fill from its own selection.
            var antes = Application.OpenForms.OfType<frmMenuPrincipal>().ToList();
            using (new Dialogos())
            using (SqlConnection conexion = Entorno.Conexion())
            {
                var acceso = new frmAccesoSistema();
                Campo<TextBox>(acceso, "txtUsuario").Text = usuario;
                Campo<TextBox>(acceso, "txtPassword").Text = clave;
                typeof(frmAccesoSistema).GetField("empresaSeleccionada", Miembros).SetValue(acceso, Entorno.Empresa);
                Invocar(acceso, "validarAcceso", conexion, new clsFunciones());
            }
            return Application.OpenForms.OfType<frmMenuPrincipal>().Except(antes).Single();
        }

        [Fact]
        public void ElMenuMuestraSoloLosBotonesDeUsuariosPermitidos()
        {
            Entorno.ConfigurarAcceso();
            SembrarUsuarios();
            // User 72 gets button rights with new and delete off, and changes and print on. The
            // user window opened from that user's menu must hide Agregar and Eliminar and show
            // Aceptar and Permisos. The buttons are looked up by name among the toolstrip items.
            Entorno.Ejecutar("INSERT INTO GralPermisoUsuario (IdUsuario, IdPermiso, NuevoActivo, BorrarActivo, CambiosActivo, ImprimirActivo) VALUES (72, 1, 0, 0, 1, 1)");
            using var menu = AbrirMenu(72);
            var visibles = new Dictionary<string, bool>();
            EnForma<frmUsuarios>(() => Invocar(menu, "usuariosToolStripMenuItem_Click"), forma =>
            {
                foreach (string boton in new[] { "tsbAgregar", "tsbEliminar", "tsbAceptar", "tsbPermisos" })
                    visibles[boton] = forma.tsbAgregar.Owner.Items[boton].Visible;
            });
            Assert.False(visibles["tsbAgregar"]);
            Assert.False(visibles["tsbEliminar"]);
            Assert.True(visibles["tsbAceptar"]);
            Assert.True(visibles["tsbPermisos"]);
        }

        // ---- 58. Delegar firmas ----

        [Fact]
        public void DelegarFirmas()
        {
            using var menu = AbrirMenu();
            EnForma<frmUsuarios>(() => Invocar(menu, "usuariosToolStripMenuItem_Click"), forma =>
            {
                // Seeded user 73 delegates to user 74 over a date range. The window must list one
                // delegation, and Presupuesto_FirmasDelegadas must hold that delegate and range.
                AbrirUsuario(forma, "gsanchez");
                EnForma<frmDelegarFirmas>(() => Invocar(forma, "btnDelegarFirmas_Click"), delegar =>
                {
                    Campo<ComboBox>(delegar, "cbUsuarioDelegado").SelectedValue = 74;
                    Campo<DateTimePicker>(delegar, "dtpFechaInicio").Value = new DateTime(2025, 7, 1);
                    Campo<DateTimePicker>(delegar, "dtpFechaFin").Value = new DateTime(2025, 7, 15);
                    Invocar(delegar, "tsbDelegar_Click");
                    Assert.Equal(1, Campo<DataGridView>(delegar, "dgvDelegaciones").Rows.Count);
                });
            });
            DataTable dt = Consulta("SELECT idUsuarioDelegado, FechaInicio, FechaFin, Activo FROM Presupuesto_FirmasDelegadas WHERE idUsuario = 73");
            Assert.Single(dt.Rows);
            Assert.Equal(74, Convert.ToInt32(dt.Rows[0][0]));
            Assert.Equal(new DateTime(2025, 7, 1), Convert.ToDateTime(dt.Rows[0][1]).Date);
            Assert.Equal(new DateTime(2025, 7, 15), Convert.ToDateTime(dt.Rows[0][2]).Date);
        }
            // ---- 59. Quién firma las solicitudes y las órdenes de compra ----

        [Fact]
        public void FirmasDeSolicitudesYOrdenesDeCompra()
        {
            using var menu = AbrirMenu();
            EnForma<FrmConfiguracionFirmas>(() => Invocar(menu, "firmasDeAutorizaciónToolStripMenuItem_Click"), forma =>
            {
                var usuariosS = Campo<DataGridView>(forma, "dgvUsuariosDS");
                // User 74 is moved into the request signers. User 71 then goes into the purchase
                // order signers.
                Seleccionar(forma, usuariosS, Fila(usuariosS, 1, "Pedro Torres"));
                Invocar(forma, "btnPasar1_Click");
                var usuariosOC = Campo<DataGridView>(forma, "dgvUsuariosDOC");
                // Walks up from the purchase order grid to its TabPage and selects that tab, so
                // the grid is on the visible page before a row in it is made current.
                Control pagina = usuariosOC;
                while (!(pagina is TabPage)) pagina = pagina.Parent;
                ((TabControl)pagina.Parent).SelectedTab = (TabPage)pagina;
                Seleccionar(forma, usuariosOC, Fila(usuariosOC, 1, "Laura Ruiz"));
                Invocar(forma, "btnPasar3_Click");
                Invocar(forma, "tsbAceptarConfiguraciones_Click");
            });
            // After saving, user 74 has one row among request signers and user 71 is the only
            // purchase order signer. Reopening must list each among the signers of their document.
            Assert.Equal(1, Convert.ToInt32(Valor("SELECT COUNT(*) FROM sp_DeleteFirmaUsuarioS WHERE usuarioId = 74")));
            Assert.Equal(71, Convert.ToInt32(Valor("SELECT usuarioId FROM sp_DeleteFirmaUsuarioOC")));
            // Al volver a abrirla, cada quien aparece entre las firmas de su documento
            List<string> firmasS = null, firmasOC = null;
            EnForma<FrmConfiguracionFirmas>(() => Invocar(menu, "firmasDeAutorizaciónToolStripMenuItem_Click"), forma =>
            {
                firmasS = Campo<DataGridView>(forma, "dgvFirmasUS").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[1].Value.ToString()).ToList();
                firmasOC = Campo<DataGridView>(forma, "dgvFirmasUOC").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[1].Value.ToString()).ToList();
            });
            Assert.Contains("Pedro Torres", firmasS);   // con quien ya firmaba las solicitudes
            Assert.Equal(new[] { "Laura Ruiz" }, firmasOC);
        }
            // ---- 60. Rangos de montos y sus firmas; control de montos ----

        // Dos usuarios con firma, dados de alta en la ventana de usuarios; devuelve sus códigos de firma (sus id).
        internal static string[] SembrarFirmasDeMontos(frmMenuPrincipal menu)
        {
            // Adds each signer user only if missing, so repeated calls in one database reuse them.
            // Each is added with a signature and mailbox. The returned codes are their idUsuario
            // values as text, in the order listed.
            foreach (var (usuario, nombre) in new[] { ("aperez", "Ana Pérez"), ("lgomez", "Luis Gómez") })
                if (Convert.ToInt32(Valor("SELECT COUNT(*) FROM Presupuesto_Usuario WHERE Usuario = '" + usuario + "'")) == 0)
                    AgregarUsuario(menu, usuario, nombre, "Clave.60", forma =>
                    {
                        Campo<CheckBox>(forma, "chkFirma").Checked = true;
                        Campo<TextBox>(forma, "txtFirma").Text = "firma60";
                        Campo<TextBox>(forma, "txtCorreo").Text = usuario + "@empresa.mx";
                        Campo<TextBox>(forma, "txtPassCorreo").Text = "correo.60";
                    });
            return new[] { "aperez", "lgomez" }.Select(u => Valor("SELECT idUsuario FROM Presupuesto_Usuario WHERE Usuario = '" + u + "'").ToString()).ToArray();
        }

        /// <summary>
        /// Enables range n and fills its start and end boxes. Controls are found by the numeric
        /// suffix in their names.
        /// </summary>
        static void Rango(frmMontos forma, int n, string inicio, string fin)
        {
            Campo<CheckBox>(forma, "chkMonto" + n).Checked = true;
            Campo<TextBox>(forma, "txtMontoInicio" + n).Text = inicio;
            Campo<TextBox>(forma, "txtMontoFin" + n).Text = fin;
        }

        // El usuario dado (su nombre en la ventana de usuarios), con firma dada en esa ventana, firma el primer rango de montos,
        // guardado en frmMontos de inicio a fin (el único rango): es su rango de montos.
        internal static void RangoDelUsuario(string usuario, string nombre, string inicio, string fin)
        {
            using var menu = AbrirMenu();
            Entorno.Ejecutar("DELETE FROM Montos");
            EnForma<frmUsuarios>(() => Invocar(menu, "usuariosToolStripMenuItem_Click"), forma =>
            {
                AbrirUsuario(forma, usuario);
                Campo<CheckBox>(forma, "chkFirma").Checked = true;
                Campo<TextBox>(forma, "txtFirma").Text = "firma60";
                Campo<TextBox>(forma, "txtCorreo").Text = usuario + "@empresa.mx";
                Campo<TextBox>(forma, "txtPassCorreo").Text = "correo.60";
                Invocar(forma, "tsbAceptar_Click");
            });
            var mensajes = EnForma<frmMontos>(() => Invocar(menu, "tsmiMontos_Click"), forma =>
            {
                Campo<ComboBox>(forma, "cmbFirmas").SelectedIndex = 0;
                Rango(forma, 1, inicio, fin);
                Campo<CheckBox>(forma, "chkAutorizacion1").Checked = true;
                Campo<TextBox>(forma, "txtFirmas1").Text = "1";
                var disponibles = Campo<DataGridView>(forma, "dgDisponibles1");
                Seleccionar(forma, disponibles, Fila(disponibles, 1, nombre));
                Invocar(forma, "dgDisponibles1_DoubleClick");
                Invocar(forma, "tsbAceptarConfiguraciones_Click");
            });
            Assert.Contains("Configuración Realizada con Éxito!", mensajes);
        }

        [Fact]
        public void RangosDeMontos()
        {
            using var menu = AbrirMenu();
            SembrarFirmasDeMontos(menu);
            // Montos is cleared so only this test's ranges are counted. The window must accept
            // ranges with a gap between them and store them numbered 1 and 2.
            Entorno.Ejecutar("DELETE FROM Montos");
            var mensajes = EnForma<frmMontos>(() => Invocar(menu, "tsmiMontos_Click"), forma =>
            {
                Assert.True(forma.tsbAceptarConfiguraciones.Visible);
                Campo<ComboBox>(forma, "cmbFirmas").SelectedIndex = 0;
                Rango(forma, 1, "0", "2000");
                Rango(forma, 2, "5000", "10000"); // deja un hueco entre 2,000 y 5,000: la forma no lo impide
                Invocar(forma, "tsbAceptarConfiguraciones_Click");
            });
            Assert.Contains("Configuración Realizada con Éxito!", mensajes);
            DataTable dt = Consulta("SELECT NumMonto, MontoInicio, MontoLimite FROM Montos WHERE NumMonto > 0 ORDER BY NumMonto");
            Assert.Equal(new[] { "1:0-2000", "2:5000-10000" }, dt.Rows.Cast<DataRow>().Select(r => r[0] + ":" + Convert.ToDouble(r[1]) + "-" + Convert.ToDouble(r[2])));

            // Al volver a abrirla muestra los rangos; desde ahí, el control de montos agrega otro
            string inicio2 = null;
            // Reopening shows the second start as 5,000.00 with grouping and two decimals. The
            // amount-control window opened from there sees the two ranges and adds a third, from
            // 10000.01 to 50000, with one required signature.
            EnForma<frmMontos>(() => Invocar(menu, "tsmiMontos_Click"), forma =>
            {
                inicio2 = Campo<TextBox>(forma, "txtMontoInicio2").Text;
                EnForma<FrmControlMontos>(() => Invocar(forma, "btnPueba_Click"), control =>
                {
                    Assert.Equal(2, Campo<DataGridView>(control, "dgvMontos").Rows.Count);
                    Campo<NumericUpDown>(control, "nudNumMonto").Value = 3;
                    Campo<NumericUpDown>(control, "nudMontoInicio").Value = 10000.01m;
                    Campo<NumericUpDown>(control, "nudMontoLimite").Value = 50000m;
                    Campo<CheckBox>(control, "chkAutorizacion").Checked = true;
                    Campo<NumericUpDown>(control, "nudFirmas").Value = 1;
                    Invocar(control, "tsbGuardar_Click");
                });
            });
            Assert.Equal("5,000.00", inicio2);
            Assert.Equal(50000.0, Convert.ToDouble(Valor("SELECT MontoLimite FROM Montos WHERE NumMonto = 3")));
        }

        // La firma principal elegida en el combo (que lista los códigos de quienes firman) se guarda, se muestra al volver a abrir
        // la ventana y se cambia por otra.
        [Fact]
        public void FirmaPrincipalDeLosMontos()
        {
            using var menu = AbrirMenu();
            string[] firmas = SembrarFirmasDeMontos(menu);
            // Montos_Grupo is cleared, so the first opening shows an empty combo. Each later
            // opening shows the firm saved the time before, so the recorded list is the empty
            // text, the first code, then the second. The stored principal with TipoFirma 1 must be
            // the second code.
            Entorno.Ejecutar("DELETE FROM Montos_Grupo");
            var elegidas = new List<string>();
            foreach (string firma in firmas)
                EnForma<frmMontos>(() => Invocar(menu, "tsmiMontos_Click"), forma =>
                {
                    var combo = Campo<ComboBox>(forma, "cmbFirmas");
                    elegidas.Add(combo.Text);
                    combo.SelectedIndex = combo.FindStringExact(firma);
                    Invocar(forma, "tsbAceptarConfiguraciones_Click");
                });
            EnForma<frmMontos>(() => Invocar(menu, "tsmiMontos_Click"), forma => elegidas.Add(Campo<ComboBox>(forma, "cmbFirmas").Text));
            Assert.Equal(new[] { "", firmas[0], firmas[1] }, elegidas);
            Assert.Equal(firmas[1], Valor("SELECT CodigoFirma FROM Montos_Grupo WHERE TipoFirma = 1").ToString());
        }

        // Quien firma en un rango se elige de los usuarios con firma disponibles, se guarda y aparece al volver a abrir la ventana.
        [Fact]
        public void FirmasDeUnRangoDeMontos()
        {
            using var menu = AbrirMenu();
            string[] firmas = SembrarFirmasDeMontos(menu);
            Entorno.Ejecutar("DELETE FROM Montos; DELETE FROM Montos_Grupo");
            // Saves range 0 to 2000 with one required signature from the second signer. Reopening
            // must show that user among the authorised rows, counting only rows whose name cell is
            // visible, and no longer among the available ones.
            var mensajes = EnForma<frmMontos>(() => Invocar(menu, "tsmiMontos_Click"), forma =>
            {
                var combo = Campo<ComboBox>(forma, "cmbFirmas");
                combo.SelectedIndex = combo.FindStringExact(firmas[0]);
                Rango(forma, 1, "0", "2000");
                Campo<CheckBox>(forma, "chkAutorizacion1").Checked = true;
                Campo<TextBox>(forma, "txtFirmas1").Text = "1";
                var disponibles = Campo<DataGridView>(forma, "dgDisponibles1");
                Seleccionar(forma, disponibles, Fila(disponibles, 1, "Luis Gómez"));
                Invocar(forma, "dgDisponibles1_DoubleClick");
                Invocar(forma, "tsbAceptarConfiguraciones_Click");
            });
            Assert.Contains("Configuración Realizada con Éxito!", mensajes);
            List<string> autorizados = null, disponiblesDespues = null;
            EnForma<frmMontos>(() => Invocar(menu, "tsmiMontos_Click"), forma =>
            {
                autorizados = Campo<DataGridView>(forma, "dgAutorizados1").Rows.Cast<DataGridViewRow>().Where(r => r.Cells[1].Visible).Select(r => r.Cells[1].Value.ToString()).ToList();
                disponiblesDespues = Campo<DataGridView>(forma, "dgDisponibles1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).ToList();
            });
            Assert.Equal(new[] { "Luis Gómez" }, autorizados);
            Assert.DoesNotContain("Luis Gómez", disponiblesDespues);
        }

        [Fact]
        public void RangosDeMontosQueSeEnciman()
        {
            using var menu = AbrirMenu();
            SembrarFirmasDeMontos(menu);
            Entorno.Ejecutar("DELETE FROM Montos");
            // Neither save may go through. The first overlaps range 1, since 1500 is below 2000.
            // The second has an end below its start. Both messages must appear, no success message
            // may appear and Montos must stay empty.
            var mensajes = EnForma<frmMontos>(() => Invocar(menu, "tsmiMontos_Click"), forma =>
            {
                Campo<ComboBox>(forma, "cmbFirmas").SelectedIndex = 0;
                Rango(forma, 1, "0", "2000");
                Rango(forma, 2, "1500", "10000");
                Invocar(forma, "tsbAceptarConfiguraciones_Click");
                Rango(forma, 2, "12000", "10000");
                Invocar(forma, "tsbAceptarConfiguraciones_Click");
            });
            Assert.Contains("El rando de monto 2 debe ser mayor que el monto 1.", mensajes);
            Assert.Contains("El monto final debe ser mayor que el inicio", mensajes);
            Assert.DoesNotContain("Configuración Realizada con Éxito!", mensajes);
            Assert.Equal(0, Convert.ToInt32(Valor("SELECT COUNT(*) FROM Montos")));
        }
            // ---- 61. Otras configuraciones: la dirección fiscal elegida de los domicilios de la empresa ----
        // (la forma se crea como la crea el menú; su carga lee tablas en esquemas RecursosMateriales, Administracion y Datos_Varios)

        // ---- 67. Asignar cuentas: la orden autorizada que se elige en la pestaña, con su solicitud ----

        [Fact]
        public void AsignarCuentasAbreLaOrdenElegidaConSuSolicitud()
        {
            // Creates an authorised order through OrdenesTests and reads its request id. The menu
            // is shown so its grids exist before the tab is filled.
            int oc = OrdenesTests.OrdenDeCotizacion();
            int solicitud = Convert.ToInt32(Valor("SELECT IDSolicitud FROM OrdenesCompra WHERE IDOrdenCompra = " + oc));
            using var menu = AbrirMenu();
            menu.Show();
            // la orden en la pestaña de órdenes autorizadas, en las columnas que da su consulta (la que corre al refrescar el menú)
            Invocar(menu, "SELECT_OrdenesCompraAutorizadas", Entorno.Empresa, 1, false, false);
            var grid = Campo<DataGridView>(menu, "dgvOrdenesAutorizadas");
            var pestana = (DataTable)grid.DataSource;
            pestana.Rows.Add(pestana.NewRow());
            pestana.Rows[pestana.Rows.Count - 1]["IdOrdenCompraCaptura"] = oc;
            pestana.Rows[pestana.Rows.Count - 1]["IDSolicitud"] = solicitud;
            Seleccionar(menu, grid, grid.Rows.Count - 1);
            int[] abierta = null;
            // The account window must open on the selected order and its request, read from its
            // private fields.
            EnForma<frmAsignarCuenta>(() => Invocar(menu, "tsmiAsignarCuenta_Click"), f => abierta = new[] { Campo<int>(f, "idOrdenCompra"), Campo<int>(f, "idSolicitud") });
            Assert.Equal(new[] { oc, solicitud }, abierta);
        }

        // ---- 68. Sincronizar catálogos desde el sistema contable: los almacenes de la empresa que abre el SDK ----

        // Sincroniza desde el menú con una casilla marcada, sobre la empresa del sistema contable en la carpeta (que se borra al final).
        static List<string> Sincronizar(string carpeta, string casilla)
        {
            using var menu = AbrirMenu();
            Entorno.Ejecutar("DELETE FROM tEmpComercial; INSERT INTO tEmpComercial (directorioCompleto) VALUES ('" + carpeta + "')");
            try
            {
                return EnForma<frmSincronizar>(() => Invocar(menu, "tsmiSincronizar_Click"), forma =>
                {
                    Campo<CheckBox>(forma, casilla).Checked = true;
                    Campo<ToolStripMenuItem>(forma, "tsmiSincronizar").PerformClick();
                });
            }
            finally { Entorno.Ejecutar("DELETE FROM tEmpComercial"); System.IO.Directory.Delete(carpeta, true); }
        }

        [Fact]
        public void SincronizacionTraeLosAlmacenesDelSistemaContable()
        {
            // la segunda sincronización encuentra los mismos almacenes por su id del sistema contable y los conserva
            for (int vez = 0; vez < 2; vez++)
            {
                // Each run uses a new folder whose tab-separated file supplies two warehouses.
                // Both runs must report success, and afterwards exactly those two rows exist with
                // their codes and names. The second run keeps the first run's rows instead of
                // duplicating them.
                string carpeta = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "sinc_" + Guid.NewGuid().ToString("N"));
                System.IO.Directory.CreateDirectory(carpeta);
                System.IO.File.WriteAllText(System.IO.Path.Combine(carpeta, "almacenes.txt"), "CIDALMACEN\tCCODIGOALMACEN\tCNOMBREALMACEN\n31\tALM31\tBodega norte\n32\tALM32\tBodega sur\n");
                Assert.Equal(new[] { "El proceso terminó exitosamente." }, Sincronizar(carpeta, "chkAlmacenes"));
            }
            DataTable dt = Consulta("SELECT IdAlmacenPaq, Codigo, Nombre FROM Almacen WHERE IdAlmacenPaq IN (31, 32) ORDER BY IdAlmacenPaq");
            Assert.Equal(new[] { "31/ALM31/Bodega norte", "32/ALM32/Bodega sur" }, dt.Rows.Cast<DataRow>().Select(r => r[0] + "/" + r[1] + "/" + r[2]));
        }

        // Productos desde AdminPAQ: la relación de unidades por compañía se lee por FoxPro; productos y unidades, por el SDK.
        [Fact]
        public void SincronizacionTraeLosProductosYUnidadesDelSistemaContable()
        {
            // Products and units come from tab-separated files. The unit relation is a table
            // created in the same folder through the FoxPro ODBC connection with two rows.
            string carpeta = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "sincp_" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(carpeta);
            System.IO.File.WriteAllText(System.IO.Path.Combine(carpeta, "productos.txt"), "CIDPRODUCTO\tCTIPOCOSTEO\tCCODIGOPRODUCTO\tCNOMBREPRODUCTO\tCIDUNIDADMEDIDA\tCPRECIO1\tCIMPUESTO1\tCRETENCIONIMSS\tCRETENCIONISR\tCSTATUS\n" +
                "1\t2\tTOR-68\tTornillo 1/4\t7\t12.5\t16\t0\t10\t1\n");
            System.IO.File.WriteAllText(System.IO.Path.Combine(carpeta, "unidades.txt"), "CIDUNIDAD\tCNOMBREUNIDAD\tCABREVIAUNIDAD\n7\tPieza\tPZA\n");
            using (var foxPro = new clsFuncionesConexionFoxPro().doConexionFoxPro(carpeta))
            {
                new System.Data.Odbc.OdbcCommand("CREATE TABLE RELACIONUNIDADES (NUM_CIA varchar(10), UNIDAD varchar(60), CODIGO varchar(30))", foxPro).ExecuteNonQuery();
                new System.Data.Odbc.OdbcCommand("INSERT INTO RELACIONUNIDADES VALUES ('01', 'Pieza', 'TOR-68'), ('01', 'Caja', 'TOR-69')", foxPro).ExecuteNonQuery();
            }
            Assert.Equal(new[] { "El proceso terminó exitosamente." }, Sincronizar(carpeta, "chkProductos"));
            // The relation must be copied with both rows in insert order. The product fields must
            // map to name, unit id, price, tax, both withholdings, status and costing type. Unit 7
            // must carry its name and abbreviation.
            Assert.Equal(new[] { "01/Pieza/TOR-68", "01/Caja/TOR-69" }, Consulta("SELECT Compania, Unidad, Codigo FROM RELACIONUNIDADES ORDER BY ID").Rows.Cast<DataRow>().Select(r => r[0] + "/" + r[1] + "/" + r[2]));
            Assert.Equal(new object[] { "Tornillo 1/4", 7, 12.5, 16.0, 0.0, 10.0, 1, 2 }, Consulta("SELECT Nombre, IdUM, Precio, Impuesto1, Retencion1, Retencion2, Estatus, Tipo FROM PRODUCTO WHERE Codigo = 'TOR-68'").Rows[0].ItemArray);
            Assert.Equal(new object[] { "Pieza", "PZA" }, Consulta("SELECT NOMBRE, ABREVIATURA FROM UNIDADES WHERE IDUNIDADPAQ = 7").Rows[0].ItemArray);
        }

        // Proveedores desde AdminPAQ (por el SDK, con su dirección): uno nuevo se da de alta y uno que ya estaba se actualiza.
        [Fact]
        public void SincronizacionTraeLosProveedoresDelSistemaContable()
        {
            string carpeta = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "sincv_" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(carpeta);
            System.IO.File.WriteAllText(System.IO.Path.Combine(carpeta, "clientes.txt"), "CIDCLIENTEPROVEEDOR\tCCODIGOCLIENTE\tCRAZONSOCIAL\tCTIPOCATALOGO\tCTIPOCLIENTE\tCEMAIL\tCRFC\n" +
                "1\tPRV-681\tAceros del Golfo\tN\t3\tventas@acero.mx\tAGO010101AB1\n2\tPRV-682\tPapelería Centro\tN\t3\tpc@papel.mx\tPCE020202CD2\n");
            System.IO.File.WriteAllText(System.IO.Path.Combine(carpeta, "direcciones.txt"), "CIDDIRECCION\tCIDCATALOGO\tCTIPOCATALOGO\tCTIPODIRECCION\tCCALLE\tCNUMEROINTERIOR\tCNUMEROEXTERIOR\tCCOLONIA\tCCODIGOPOSTAL\tCCIUDAD\tCPAIS\n" +
                "1\t1\t1\t0\tAv. Puerto\tB\t120\tCentro\t91700\tVeracruz\tMéxico\n2\t2\t1\t0\tCalle 5\t2\t45\tNorte\t64000\tMonterrey\tMéxico\n");
            // Provider 682 already exists with a shorter name. The run must update it and insert
            // 681, both with the address fields from the second file and status 3.
            Entorno.Ejecutar("INSERT INTO PROVEEDOR (IdPro, Codigo, Nombre) VALUES (682, 'PRV-682', 'Papelería')");
            Assert.Equal(new[] { "El proceso terminó exitosamente." }, Sincronizar(carpeta, "chkProveedores"));
            DataTable dt = Consulta("SELECT Codigo, Nombre, Calle, NoExterior, NoInterior, Colonia, CP, RFC, Ciudad, Email, Estatus FROM PROVEEDOR WHERE Codigo LIKE 'PRV-68%' ORDER BY Codigo");
            Assert.Equal("PRV-681|Aceros del Golfo|Av. Puerto|120|B|Centro|91700|AGO010101AB1|Veracruz|ventas@acero.mx|3 / PRV-682|Papelería Centro|Calle 5|45|2|Norte|64000|PCE020202CD2|Monterrey|pc@papel.mx|3",
                string.Join(" / ", dt.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray))));
        }

        [Fact]
        public void OtrasConfiguracionesSeGuardanYSeVuelvenALeer()
        {
            // Runs as a user whose only permission is the other-settings item. Saving must show
            // exactly one message, and the warehouse combo starts on the default warehouse.
            using var menu = AbrirMenu(UsuarioConPermisos("olga", "Olga Treviño", "chkOtrosConfiguraciones"));
            string almacen = null;
            var mensajes = EnForma<frmOtrasConfiguraciones>(() => Invocar(menu, "tsmiOtrasConfiguraciones_Click"), forma =>
            {
                almacen = Campo<ComboBox>(forma, "cbAlmacen").Text;
                Campo<CheckBox>(forma, "chkActPresupuesto").Checked = true;
                Campo<RadioButton>(forma, "rbPresAnual").Checked = true;
                Campo<ComboBox>(forma, "cbCantProv").Text = "4";
                Campo<CheckBox>(forma, "chkRefresh").Checked = true;
                Campo<ComboBox>(forma, "cbTiempo").SelectedItem = "30 min";
                Campo<TextBox>(forma, "txtRutaDocumentos").Text = "/datos/documentos";
                Campo<TextBox>(forma, "txtDireccionA").Text = "Calle Norte 5";
                Campo<TextBox>(forma, "txtCPA").Text = "64000";
                Campo<TextBox>(forma, "txtRFCA").Text = "EMP020202BBB";
                Invocar(forma, "tsbGuardarOtrasConfig_Click");
            });
            Assert.True(mensajes.SequenceEqual(new[] { "Configuración Guardada" }), string.Join(" || ", mensajes));
            Assert.Equal("Almacén general", almacen);

            // Al volver a abrirla muestra lo guardado
            var leido = new List<object>();
            // Reopening must show every saved choice. The postal code box is set before saving but
            // not read back.
            EnForma<frmOtrasConfiguraciones>(() => Invocar(menu, "tsmiOtrasConfiguraciones_Click"), forma =>
            {
                leido.Add(Campo<RadioButton>(forma, "rbPresAnual").Checked);
                leido.Add(Campo<CheckBox>(forma, "chkActPresupuesto").Checked);
                leido.Add(Campo<ComboBox>(forma, "cbCantProv").Text);
                leido.Add(Campo<CheckBox>(forma, "chkRefresh").Checked);
                leido.Add(Campo<ComboBox>(forma, "cbTiempo").Text);
                leido.Add(Campo<TextBox>(forma, "txtRutaDocumentos").Text);
                leido.Add(Campo<TextBox>(forma, "txtDireccionA").Text);
                leido.Add(Campo<TextBox>(forma, "txtRFCA").Text);
            });
            Assert.Equal(new object[] { true, true, "4", true, "30 min", "/datos/documentos", "Calle Norte 5", "EMP020202BBB" }, leido);
        }

        [Fact]
        public void DireccionFiscalDeLaEmpresa()
        {
            // Adds a company address row to admDomicilios. The settings form is built directly
            // with the company, as the menu builds it.
            Entorno.Ejecutar("INSERT INTO admDomicilios (CIDDIRECCION, CIDCATALOGO, CTIPOCATALOGO, CTIPODIRECCION, CNOMBRECALLE, CNUMEROEXTERIOR, CNUMEROINTERIOR, CCOLONIA, CCODIGOPOSTAL, CCIUDAD, CESTADO, CPAIS) " +
                "VALUES (1, 1, 4, 0, 'Av. Juárez', '100', '', 'Centro', '06000', 'Ciudad de México', 'CDMX', 'México')");
            Entorno.ConfigurarAcceso();
            using var configuracion = new frmOtrasConfiguraciones(Entorno.Empresa);
            // Accepting the address dialog fills street and number with the neighbourhood prefixed
            // by COL., plus the postal code. The private save method is then called directly, and
            // DIRECCION_EMISOR must hold one row with city, state, country and the typed RFC.
            EnForma<frmDireccionFiscal>(() => Invocar(configuracion, "btnBuscarD_Click"), direccion => Invocar(direccion, "tsbAceptar_Click"));
            Assert.Equal("Av. Juárez 100, COL. Centro", Campo<TextBox>(configuracion, "txtDireccionA").Text);
            Assert.Equal("06000", Campo<TextBox>(configuracion, "txtCPA").Text);
            Campo<TextBox>(configuracion, "txtRFCA").Text = "EMP010101AAA";
            typeof(frmOtrasConfiguraciones).GetMethod("GuardarDireccionEmpresa", Miembros).Invoke(configuracion, null);
            DataTable dt = Consulta("SELECT CALLE, CODIGO_POSTAL, MUNICIPIO, ESTADO, PAIS, RFC FROM DIRECCION_EMISOR");
            Assert.Single(dt.Rows);
            Assert.Equal(new object[] { "Av. Juárez 100, COL. Centro", "06000", "Ciudad de México", "CDMX", "México", "EMP010101AAA" }, dt.Rows[0].ItemArray);
        }
    }
}
