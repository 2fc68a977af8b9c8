/*
 * Exercises the program's entry path against a live SQL Server database: the connection setup form
 * and its encrypted settings file, creating and upgrading a company database, the licence check,
 * user and password validation, the security-password window, sign-out and exit, and the Help
 * menu. Private handlers and designer fields are reached by reflection through Llamar and Control,
 * and message boxes are captured by Dialogos so tests assert on their texts. AbrirMenu builds the
 * main menu the way the login does. Tests that change the access settings restore them with
 * Entorno.ConfigurarAcceso.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Sistema_Presupuesto.Tests
{
    // Acceso al sistema: configuración del servidor, acceso a la empresa, creación y actualización de la base,
    // licencia, contraseñas de seguridad, salida y ayuda.
    public class NucleoTests
    {
        // Ventanas de pruebas anteriores que se cerraron: su cierre se atiende antes de abrir otras.
        public NucleoTests()
        {
            // xUnit creates a new instance of the class for every test, so this runs once before
            // each test in the class.
            Entorno.AtenderCierres();
        }

        /// <summary>
        /// Finds a public or private instance method by name and invokes it. When no arguments are
        /// given it passes (null, EventArgs.Empty), the shape of a WinForms event handler, so a
        /// call with only the handler name behaves like a click. An exception thrown inside the
        /// handler arrives wrapped in TargetInvocationException. A misspelled name makes GetMethod
        /// return null, and the call then fails with NullReferenceException.
        /// </summary>
        static object Llamar(object objeto, string metodo, params object[] argumentos)
        {
            return objeto.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .Invoke(objeto, argumentos.Length == 0 ? new object[] { null, EventArgs.Empty } : argumentos);
        }

        /// <summary>
        /// Designer-generated controls are fields, not properties, so the control is read with
        /// GetField and cast to T. A wrong name makes GetField return null and the call fails; a
        /// wrong T fails the cast.
        /// </summary>
        static T Control<T>(Control forma, string nombre) where T : Control
        {
            return (T)forma.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(forma);
        }

        /// <summary>
        /// Runs a scalar query on a fresh connection that is disposed after the read and returns
        /// the value as text, which is why counts below are compared with strings such as "1".
        /// </summary>
        static string Leer(string sql)
        {
            using (SqlConnection conexion = Entorno.Conexion())
                return new clsFunciones().getSelectQueryStringA(sql, conexion);
        }

        // El menú como lo abre el acceso (frmAccesoSistema.btnAceptar_Click), para el usuario administrador sembrado.
        static frmMenuPrincipal AbrirMenu()
        {
            // Reads the date format and the company title from the company database, just as the
            // login does before opening the menu.
            var funciones = new clsFunciones();
            string formatoFecha, titulo;
            using (SqlConnection conexion = Entorno.Conexion())
            {
                formatoFecha = funciones.doObtenerFormatoFecha(conexion);
                titulo = funciones.getSelectQueryString("Empresas", "Empresa", "", conexion);
            }
            var conexionSQL = new clsFuncionesConexionSQL();
            // The first argument is user id 1. The last two flags come from the saved connection
            // settings, so the menu depends on whatever access settings were last written.
            var menu = new frmMenuPrincipal(1, formatoFecha, Entorno.Empresa, "", titulo, conexionSQL.getRefresh(), conexionSQL.getAviso());
            menu.setDatosUsuario("admin", 1);
            // Showing the menu runs its Load logic before any handler is invoked on it.
            menu.Show();
            return menu;
        }

        // Trabajo 1 y el archivo miconexion.sys: probar la conexión desde la forma y guardar lo que se capturó.
        [Fact]
        public void ConfiguracionDeAccesoPruebaLaConexionYGuardaElAccesoCifrado()
        {
            using (var dialogos = new Dialogos())
            using (var forma = new FrmConfiguracionAcceso(false))
            {
                // The first attempt uses a wrong password and the second uses the configured one,
                // so the two captured messages must arrive in that order.
                Control<TextBox>(forma, "txtServidor").Text = Entorno.Servidor;
                Control<TextBox>(forma, "txtUsuario").Text = Entorno.Usuario;
                Control<TextBox>(forma, "txtPass").Text = "otra";
                Llamar(forma, "btnCargarBD_Click");
                Control<TextBox>(forma, "txtPass").Text = Entorno.Clave;
                Llamar(forma, "btnCargarBD_Click");
                Assert.Equal(new[] { "Error conectando a la Base de Datos", "Conexión establecida" }, dialogos.Mensajes);

                // Lo que guarda tsbGuardarProducto_Click (que después reinicia el programa).
                new clsFuncionesConexionSQL().setParametrosConexionSistema(Control<TextBox>(forma, "txtServidor").Text, Control<TextBox>(forma, "txtUsuario").Text,
                    Control<TextBox>(forma, "txtPass").Text, "comercial", "claveComercial", "conta", "claveConta", true, false);
            }
            // From here on the settings file holds the values saved above. The outer finally
            // rewrites the test access so later tests can still connect.
            try
            {
                string archivo = File.ReadAllText(Path.Combine(Entorno.Carpeta, "miconexion.sys"));
                // The password must not appear in the file as plain text, yet
                // getArchivoAccesoArreglo returns it, so it is encrypted on write and decrypted on
                // read.
                Assert.DoesNotContain(Entorno.Clave, archivo);
                var conexionSQL = new clsFuncionesConexionSQL();
                // Only the first three entries are compared; the other credentials are checked
                // through the form below.
                Assert.Equal(new[] { Entorno.Servidor, Entorno.Usuario, Entorno.Clave }, conexionSQL.getArchivoAccesoArreglo().Take(3));
                Assert.True(conexionSQL.getRefresh());
                // VerificarAccesoConexion succeeds with the saved values, which is what the
                // program relies on when it restarts.
                Assert.True(conexionSQL.VerificarAccesoConexion());

                // Al volver a abrirla, la forma muestra lo guardado.
                string ini = Path.Combine(Entorno.Carpeta, "DatosConexionSistemaP.ini");
                // The form is opened while an empty DatosConexionSistemaP.ini exists. The inner
                // finally deletes that file so no other test sees it.
                File.WriteAllText(ini, "");
                try
                {
                    using (var forma = new FrmConfiguracionAcceso(false))
                    {
                        forma.Show();
                        // All seven text boxes, including the two extra credential pairs, must
                        // show exactly what setParametrosConexionSistema stored, with the
                        // passwords decrypted.
                        Assert.Equal(new[] { Entorno.Servidor, Entorno.Usuario, Entorno.Clave, "comercial", "claveComercial", "conta", "claveConta" },
                            new[] { "txtServidor", "txtUsuario", "txtPass", "txtUsuarioComercial", "txtPassComercial", "txtUsuarioConta", "txtPassWConta" }.Select(c => Control<TextBox>(forma, c).Text));
                    }
                }
                finally
                {
                    File.Delete(ini);
                }
            }
            finally
            {
                Entorno.ConfigurarAcceso();
            }
        }

        // Trabajo 3: sin la tabla usuarios el acceso ofrece crear la base de la empresa.
        [Fact]
        public void CrearBaseDatosCreaLasTablasDeUnaEmpresaNueva()
        {
            // The Ticks suffix gives each run a distinct database name, so CREATE DATABASE does
            // not collide with databases left by earlier runs.
            string nueva = "EmpresaNueva" + DateTime.Now.Ticks;
            // The empty database is created through master with the saved credentials;
            // CrearBaseDatos then fills it with tables and data.
            using (SqlConnection master = new clsFuncionesConexionSQL().doConexionArchivoAcceso("master"))
                new SqlCommand("CREATE DATABASE " + nueva, master).ExecuteNonQuery();
            using (var dialogos = new Dialogos())
            {
                new ClsBaseDatos().CrearBaseDatos(nueva);
            }
            using (SqlConnection conexion = new clsFuncionesConexionSQL().doConexionArchivoAcceso(nueva))
            {
                var funciones = new clsFunciones();
                // The second argument to Assert.True names the table that is absent when the check
                // fails.
                foreach (string tabla in new[] { "DORRIMEXAutorizaOC", "CotizacionesDORRIMEX", "ordenCompraDORRIMEX", "solicitudes_dorrimex", "DORRIMEXClasificacionesSP", "PresupuestoEjercido" })
                    Assert.True(funciones.existeTabla(tabla, conexion), tabla);
                // y siembra sus catálogos básicos en esas mismas tablas
                Assert.Equal(new[] { "11", "16", "1" }, new[] { "DepartamentosDORRIMEX", "PuestosDORRIMEX", "usuarios_sp_dorrimex" }
                    .Select(tabla => funciones.getSelectQueryStringA("SELECT COUNT(*) FROM " + tabla, conexion)));
            }
        }

        // Trabajo 4: la actualización de cada entrada completa la base una vez, guarda la versión y vuelve a pasar.
        [Fact]
        public void CadaEntradaActualizaLaBaseYElEntorno()
        {
            using (var dialogos = new Dialogos())
            using (var acceso = new frmAccesoSistema())
            {
                Entorno.ConfigurarAcceso();
                Assert.True(acceso.validarVersion(Entorno.Empresa));
                // actualizarTablas runs twice, and the second pass must also return true, so the
                // upgrade has to work on a database it has already upgraded.
                Assert.True(acceso.actualizarTablas(Entorno.Empresa));
                Assert.True(acceso.actualizarTablas(Entorno.Empresa));
                new Metodos.ClsBaseDatosSistema().CREATE_EntornoSistema(Entorno.Empresa);
                // None of the version check, the two upgrades or CREATE_EntornoSistema may show a
                // message box.
                Assert.Empty(dialogos.Mensajes);
            }
            // The stored version must equal the one the About form reports, so the upgrade records
            // the running version.
            Assert.Equal(new frmAcerdaDe().getVersion(), Leer("SELECT AVGVERSION FROM CONFPRESUPUESTO"));
            // Each INFORMATION_SCHEMA count confirms one table or column that the upgrade adds.
            Assert.Equal("1", Leer("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'dorrimex_vo_bo'"));
            Assert.Equal("1", Leer("SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'AYACCP' AND COLUMN_NAME = 'PERMITEDEDUCIR'"));
            Assert.Equal("1", Leer("SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'DORRIMEXNotificacionCorreoSolicitud' AND COLUMN_NAME = 'CopiaOculta'"));
            Assert.Equal("1", Leer("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'DORRIMEXRol'"));
        }

        // Trabajos 2 y 5: sin licencia válida el acceso se detiene en la revisión de licencia; detrás de ella, la revisión
        // del usuario acepta la contraseña correcta y rechaza otra.
        [Fact]
        public void SinLicenciaElAccesoSeDetieneYUnaLicenciaInventadaSeRechaza()
        {
            Entorno.ConfigurarAcceso();
            // Dialogos answers No to the offer to enter a licence number, so the login has to stop
            // at the licence check.
            using (var dialogos = new Dialogos(DialogResult.No))
            using (var acceso = new frmAccesoSistema())
            {
                acceso.Show();
                var grid = Control<DataGridView>(acceso, "dgvEmpresas");
                // Makes the test company's grid row current. Single fails if the company is listed
                // zero times or more than once.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == Entorno.Empresa).Cells[0];
                Control<TextBox>(acceso, "txtUsuario").Text = "admin";
                Control<TextBox>(acceso, "txtPassword").Text = "admin";
                // The number of open menus is taken before the click, so the assertion below shows
                // the login opened no new menu.
                int menus = Application.OpenForms.OfType<frmMenuPrincipal>().Count();
                Llamar(acceso, "btnAceptar_Click");
                Assert.Contains("La licencia existente no es válida." + Environment.NewLine + "¿ Desea ingresar un número de licencia ?", dialogos.Mensajes);
                Assert.Equal(menus, Application.OpenForms.OfType<frmMenuPrincipal>().Count());
                Assert.False(acceso.hayLicencia(Entorno.Empresa));
            }

            using (var dialogos = new Dialogos())
            using (var licencia = new FrmLicencia(true, true, false))
            {
                licencia.Show();
                // The licence number is invented. It must be rejected with a single message, and
                // the form's DialogResult must not become OK.
                Control<TextBox>(licencia, "txtLicencia").Text = "PRES-2024-ABCD-EFGH-1234";
                Llamar(licencia, "btnAceptar_Click");
                Assert.Equal(new[] { "El número de licencia no es válido." }, dialogos.Mensajes);
                Assert.NotEqual(DialogResult.OK, licencia.DialogResult);
            }
            // Neither licence table gains a row from the rejected attempts.
            Assert.Equal("0", Leer("SELECT COUNT(*) FROM SPS_Licencia"));
            Assert.Equal("0", Leer("SELECT COUNT(*) FROM Licencias"));

            using (SqlConnection conexion = Entorno.Conexion())
            {
                var funciones = new clsFunciones();
                // doObtenerUsuario returns the user id when the name and password match and 0
                // otherwise.
                Assert.Equal(1, funciones.doObtenerUsuario("admin", "admin", conexion));
                Assert.Equal(0, funciones.doObtenerUsuario("admin", "otra", conexion));
                // The inactive user's password is encrypted with the same Encriptar, so the only
                // thing that can make the next lookup return 0 is Activo = 0.
                new SqlCommand("INSERT INTO Presupuesto_Usuario (idUsuario, Usuario, Palabra_Secreta, Activo) VALUES (99, 'baja', '" + funciones.Encriptar("baja") + "', 0)", conexion).ExecuteNonQuery();
                Assert.Equal(0, funciones.doObtenerUsuario("baja", "baja", conexion));
                Assert.Equal("dd/MM/yyyy", funciones.doObtenerFormatoFecha(conexion));
            }
        }

        // Trabajo 6: cambiar las contraseñas de seguridad propias, como usuario hecho en la ventana de usuarios (su contraseña, la de Finnac).
        [Fact]
        public void CambiarContraseniasDeSeguridadLasGuarda()
        {
            // UsuarioConPermisos creates a user through the users window and returns its id.
            int usuario = AdministracionTests.UsuarioConPermisos("sofia", "Sofía Ríos");
            // Dialogos answers Yes to the confirmation before saving.
            using (var dialogos = new Dialogos(DialogResult.Yes))
            using (var forma = new frmModPass(Entorno.Empresa, usuario))
            {
                forma.Show();
                // txtF starts with the user's current password as the users window saved it, and
                // txtIS is read-only for this user.
                Assert.Equal("Clave.123", Control<TextBox>(forma, "txtF").Text);
                Assert.False(Control<TextBox>(forma, "txtIS").Enabled);
                // The new value goes into both txtF and txtFC. It contains a single quote, which
                // must pass through the SQL save unchanged.
                Control<TextBox>(forma, "txtF").Text = Control<TextBox>(forma, "txtFC").Text = "Fin'2025";
                Llamar(forma, "tsbAceptar_Click");
                Assert.Equal("Las contraseñas han sido aztualizadas", dialogos.Mensajes.Last());
            }
            // The password is stored encrypted in UsuarioSeguridad, and decrypting it must give
            // back the typed value.
            Assert.Equal("Fin'2025", new clsFunciones().Desencriptar(Leer("SELECT pwdF FROM UsuarioSeguridad WHERE IDUsuario = " + usuario)));
            // la nueva es la de su acceso, y la anterior ya no entra
            using (SqlConnection conexion = Entorno.Conexion())
            {
                Assert.Equal(usuario, new clsFunciones().doObtenerUsuario("sofia", "Fin'2025", conexion));
                Assert.Equal(0, new clsFunciones().doObtenerUsuario("sofia", "Clave.123", conexion));
            }
        }

        // Trabajo 7: cerrar sesión vuelve al acceso; salir cierra las ventanas del programa.
        [Fact]
        public void CerrarSesionVuelveAlAccesoYSalirCierraElPrograma()
        {
            Entorno.ConfigurarAcceso();
            using (var dialogos = new Dialogos())
            {
                frmMenuPrincipal menu = AbrirMenu();
                // Sign-out must dispose the menu and leave exactly one visible access form. The
                // test disposes that form itself so later tests do not find it.
                Llamar(menu, "cerrarSesiónTSMI_Click");
                Assert.True(menu.IsDisposed);
                var acceso = Application.OpenForms.OfType<frmAccesoSistema>().Single();
                Assert.True(acceso.Visible);
                acceso.Dispose();

                menu = AbrirMenu();
                Llamar(menu, "salirTSMI_Click");
                // DoEvents handles the close messages that salirTSMI_Click posted before the
                // windows are checked.
                Application.DoEvents();
                // After exit, only access forms may still be visible.
                Assert.Empty(Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is frmAccesoSistema)));
                Assert.False(menu.Visible);
                menu.Dispose();
            }
        }

        // Trabajo 8: acerca de (versión) y simbología desde el menú Ayuda.
        [Fact]
        public void AyudaMuestraVersionYSimbologia()
        {
            Entorno.ConfigurarAcceso();
            // The filter returns true for the symbology window, so Dialogos answers it with OK
            // instead of leaving it open.
            using (var dialogos = new Dialogos(DialogResult.OK, f => f is frmSimbologia))
            using (frmMenuPrincipal menu = AbrirMenu())
            {
                // The About form stays open after the handler returns, so the test finds it in
                // OpenForms and disposes it after reading its version label.
                Llamar(menu, "acercaDeToolStripMenuItem_Click");
                using (var acercaDe = Application.OpenForms.OfType<frmAcerdaDe>().Single())
                    Assert.Equal("Versión " + typeof(frmAcerdaDe).Assembly.GetName().Version, Control<Label>(acercaDe, "lblVersion").Text);
                Llamar(menu, "simbologiaToolStripMenuItem_Click");
                // The symbology window must already be closed once its handler returns.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmSimbologia);
            }
        }
    }
}
