/*
 * Integration tests that run the program's data helpers, login and access-settings windows, and
 * licence window against a live SQL Server described by Entorno. Most tests open windows directly
 * in the test process, read private fields through Reflexion.Campo, and read or close message
 * boxes through Dialogos. The restart test is different: it copies the build output to a temporary
 * folder, compiles a small launcher with mcs, and runs it under mono. That launcher drives the
 * program's windows from a timer and reports back through procesos.txt and empresas.txt.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Sistema_Presupuesto.Tests.Reflexion;

namespace Sistema_Presupuesto.Tests
{
    public class ConexionTests
    {
        [Fact]
        public void ProbarConexionAceptaLaClaveCorrectaYRechazaOtra()
        {
            var funciones = new clsFunciones();
            // The same user and server are used in both calls, so the password is the only thing
            // that changes the result.
            Assert.True(funciones.QueryProbarConexion(Entorno.Clave, Entorno.Usuario, Entorno.Servidor));
            Assert.False(funciones.QueryProbarConexion("otra", Entorno.Usuario, Entorno.Servidor));
        }

        [Fact]
        public void LasFuncionesDeDatosInsertanLeenYActualizan()
        {
            var f = new clsFunciones();
            using (SqlConnection conexion = Entorno.Conexion())
            {
                // Every helper call below uses this one open connection, so each step sees the
                // rows written by the steps before it.
                f.CrearBaseD("CREATE TABLE PruebaFunciones (Id int IDENTITY(1,1) PRIMARY KEY, Nombre varchar(50), Activo bit)", conexion);
                Assert.True(f.existeTabla("PruebaFunciones", conexion));
                Assert.False(f.existeTabla("NoExiste", conexion));

                Assert.False(f.setInsertQuery("PruebaFunciones", "Nombre, Activo", "'Papelería', 1", conexion)); // devuelve si hubo error
                // The table was just created with IDENTITY(1,1), so the first insert gets Id 1.
                Assert.Equal(1, f.getSelectQueryIdentity(conexion));
                f.setInsertQuery("PruebaFunciones", "Nombre, Activo", "'Limpieza', 0", conexion);

                f.setUpdateQuery("PruebaFunciones", "Activo = 1", "Nombre = 'limpieza'", conexion);
                DataTable activos = f.getSelectQueryBusquedaGrid("PruebaFunciones", "Id, Nombre", "WHERE Activo = 1", conexion);
                Assert.Equal(new[] { "Papelería", "Limpieza" }, activos.Rows.Cast<DataRow>().Select(r => r["Nombre"].ToString()));
                Assert.Equal("Limpieza", f.getSelectQueryString("PruebaFunciones", "Nombre", "Id = 2", conexion));
                // An empty condition string is passed, and the count must cover both rows.
                Assert.Equal(2, f.getSelectQueryInt("PruebaFunciones", "COUNT(*)", "", conexion));
                // The largest Id is 2, taken from the second insert.
                Assert.Equal(2, f.doObtenerMaximo("PruebaFunciones", "Id", conexion));
            }
        }

        [Fact]
        public void ElAccesoListaLasBasesDeDatosDelServidor()
        {
            Entorno.ConfigurarAcceso();
            using (var acceso = new frmAccesoSistema())
            {
                // Showing the form runs its load code, which fills the grid; without it the grid
                // would still be empty.
                acceso.Show();
                // The search goes through child controls, because the grid may sit inside a
                // container; Single fails if no control or more than one has this name.
                var grid = (DataGridView)acceso.Controls.Find("dgvEmpresas", true).Single();
                var empresas = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToList();
                Assert.Contains(Entorno.Empresa, empresas);
                // master exists on every SQL Server, so finding it shows the list holds the
                // server's databases and not only company ones.
                Assert.Contains("master", empresas);
            }
        }

        // Reopening the access settings, the window shows what the save wrote (miconexion.sys), and keeps the
        // refresh and notice settings that its save writes again.
        [Fact]
        public void LaConfiguracionDeAccesoMuestraLoGuardado()
        {
            new clsFuncionesConexionSQL().setParametrosConexionSistema(Entorno.Servidor, Entorno.Usuario, Entorno.Clave, "comercial", "claveComercial", "conta", "claveConta", true, true);
            try
            {
                using (var forma = new FrmConfiguracionAcceso(true))
                {
                    forma.Show();
                    // Values and field names are matched by position: the first value belongs in
                    // txtServidor, the last in txtPassWConta.
                    Assert.Equal(new[] { Entorno.Servidor, Entorno.Usuario, Entorno.Clave, "comercial", "claveComercial", "conta", "claveConta" },
                        new[] { "txtServidor", "txtUsuario", "txtPass", "txtUsuarioComercial", "txtPassComercial", "txtUsuarioConta", "txtPassWConta" }.Select(c => Campo<TextBox>(forma, c).Text));
                    Assert.True(Campo<bool>(forma, "refresh") && Campo<bool>(forma, "aviso"));
                }
            }
            finally
            {
                // This runs even when an assertion fails, so later tests get the environment's
                // access settings back instead of the comercial/conta values saved above.
                Entorno.ConfigurarAcceso();
            }
        }

        // The program's start (Program.Main) in a process of its own, with a timer that answers its windows as the user
        // would: on the first start it fills in and saves the access settings; once restarted (miconexion.sys saved) it
        // writes the databases that the login lists and cancels the login.
        const string Lanzador = @"
using System; using System.IO; using System.Linq; using System.Reflection; using System.Windows.Forms;
static class Lanzador
{
    static object Campo(object o, string n) { return o.GetType().GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o); }
    static void Llamar(object o, string n) { o.GetType().GetMethod(n, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { null, EventArgs.Empty }); }
    [STAThread]
    static void Main(string[] args)
    {
        string carpeta = AppDomain.CurrentDomain.BaseDirectory;
        bool reiniciado = File.Exists(Path.Combine(carpeta, ""miconexion.sys""));
        bool hecho = false;
        File.AppendAllText(Path.Combine(carpeta, ""procesos.txt""), System.Diagnostics.Process.GetCurrentProcess().Id + ""\n"");
        var reloj = new Timer { Interval = 100 };
        reloj.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (f.GetType().Name == ""MessageBoxForm"") { f.DialogResult = DialogResult.OK; f.Close(); }
                else if (f.GetType().Name == ""FrmConfiguracionAcceso"" && !hecho)
                {
                    hecho = true;
                    ((TextBox)Campo(f, ""txtServidor"")).Text = args[0];
                    ((TextBox)Campo(f, ""txtUsuario"")).Text = args[1];
                    ((TextBox)Campo(f, ""txtPass"")).Text = args[2];
                    ((TextBox)Campo(f, ""txtUsuarioComercial"")).Text = ((TextBox)Campo(f, ""txtUsuarioConta"")).Text = args[1];
                    f.BeginInvoke(new Action(() => Llamar(f, ""tsbGuardarProducto_Click"")));
                }
                else if (f.GetType().Name == ""frmAccesoSistema"" && reiniciado && !hecho && f.Visible && ((DataGridView)Campo(f, ""dgvEmpresas"")).Rows.Count > 0)
                {
                    hecho = true;
                    File.WriteAllLines(Path.Combine(carpeta, ""empresas.txt""), ((DataGridView)Campo(f, ""dgvEmpresas"")).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray());
                    Llamar(f, ""btnCancelar_Click"");
                }
            }
        };
        reloj.Start();
        Assembly.LoadFrom(Path.Combine(carpeta, ""Sistema_Presupuesto.exe"")).EntryPoint.Invoke(null, null);
    }
}";

        // On a first start, saving the access settings (its Comercial and Contabilidad users filled in) restarts the program for real; the first process ends
        // and the new one lists the server's databases.
        [Fact]
        public void GuardarElAccesoReiniciaElProgramaYTerminaElAnterior()
        {
            // A fresh folder named from a GUID in "N" form keeps parallel or repeated runs apart.
            string carpeta = Path.Combine(Path.GetTempPath(), "reinicio_" + Guid.NewGuid().ToString("N"));
            // miconexion.sys is left out so the copied program starts as a first start, and the
            // launcher's reiniciado flag is false.
            foreach (string archivo in Directory.GetFiles(Entorno.Carpeta, "*", SearchOption.AllDirectories).Where(a => Path.GetFileName(a) != "miconexion.sys"))
            {
                // The copy keeps each file's path relative to Entorno.Carpeta; for example,
                // Carpeta "/b" and file "/b/x/y.dll" give "x/y.dll" in the new folder.
                string destino = Path.Combine(carpeta, archivo.Substring(Entorno.Carpeta.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(destino));
                File.Copy(archivo, destino);
            }
            File.WriteAllText(Path.Combine(carpeta, "Lanzador.cs"), Lanzador);
            // The program runs inside the launcher's process, where .NET reads the configuration
            // of the entry executable, so the launcher needs the program's own config under its
            // name.
            File.Copy(Path.Combine(carpeta, "Sistema_Presupuesto.exe.config"), Path.Combine(carpeta, "Lanzador.exe.config"));
            // Both the compiler and mono start in the temporary folder, so relative names like
            // Lanzador.cs and Lanzador.exe resolve there.
            Func<string, string, Process> correr = (programa, argumentos) => Process.Start(new ProcessStartInfo(programa, argumentos) { UseShellExecute = false, WorkingDirectory = carpeta });
            using (var mcs = correr("mcs", "-out:Lanzador.exe -r:System.Windows.Forms.dll Lanzador.cs"))
                Assert.True(mcs.WaitForExit(60000) && mcs.ExitCode == 0);
            string procesos = Path.Combine(carpeta, "procesos.txt"), empresas = Path.Combine(carpeta, "empresas.txt");
            Func<Func<bool>, bool> esperar = condicion =>
            {
                // This polls every 100 ms, up to 600 times (about 60 seconds), then checks once
                // more so the result reflects the final state.
                for (int i = 0; i < 600 && !condicion(); i++) System.Threading.Thread.Sleep(100);
                return condicion();
            };
            // The three quoted arguments become the launcher's args[0..2]: server, user and
            // password.
            var primero = correr("mono", "Lanzador.exe \"" + Entorno.Servidor + "\" \"" + Entorno.Usuario + "\" \"" + Entorno.Clave + "\"");
            try
            {
                // Each launcher process adds its PID as a line, so a second line means the restart
                // started the entry executable again.
                Assert.True(esperar(() => File.Exists(procesos) && File.ReadAllLines(procesos).Length == 2), "el programa no se reinició");
                Assert.True(primero.WaitForExit(30000), "el proceso anterior sigue vivo");
                // Only the restarted launcher writes empresas.txt, and only after the login grid
                // has rows.
                Assert.True(esperar(() => File.Exists(empresas) && File.ReadAllLines(empresas).Length > 0), "el programa reiniciado no mostró el acceso");
                Assert.Contains(Entorno.Empresa, File.ReadAllLines(empresas));
                // The second line holds the PID of the restarted process, which must exit once the
                // launcher cancels the login.
                int segundo = int.Parse(File.ReadAllLines(procesos)[1]);
                Assert.True(esperar(() => !Process.GetProcesses().Any(p => p.Id == segundo)), "el programa reiniciado no terminó al cancelar el acceso");
            }
            finally
            {
                // Any PID still recorded is killed. GetProcessById throws ArgumentException when
                // the process is already gone, and Kill throws InvalidOperationException when it
                // exited in between; both are ignored.
                foreach (int id in File.Exists(procesos) ? File.ReadAllLines(procesos).Select(int.Parse) : Enumerable.Empty<int>())
                    try { Process.GetProcessById(id).Kill(); } catch (ArgumentException) { } catch (InvalidOperationException) { }
                Directory.Delete(carpeta, true);
            }
        }

        // On a company database (the accounting system's) without the program's tables the login creates them, and seeds the
        // permissions (PermisosDORRIMEX, whose users are those of usuarios_sp_dorrimex); the login then reads it.
        [Fact]
        public void CrearLaBaseDeLaEmpresaSiembraLosPermisos()
        {
            // Tick counts give each run a new database name.
            string nueva = "EmpresaPermisos" + DateTime.Now.Ticks;
            Entorno.ConfigurarAcceso();
            // The new database does not exist yet, so it is created from a connection to master.
            using (SqlConnection master = new clsFuncionesConexionSQL().doConexionArchivoAcceso("master"))
                new SqlCommand("CREATE DATABASE " + nueva, master).ExecuteNonQuery();
            // The script is loaded from the stubs folder, four levels above the build folder, and
            // gives the new database the company system's tables.
            using (SqlConnection conexion = new clsFuncionesConexionSQL().doConexionArchivoAcceso(nueva))
                new SqlCommand(File.ReadAllText(Path.Combine(Entorno.Carpeta, "../../../../stubs/Contpaqi/adm.sql")), conexion).ExecuteNonQuery();
            using (var dialogos = new Dialogos())
            using (var acceso = new frmAccesoSistema())
            {
                new ClsBaseDatos().CrearBaseDatos(nueva);
                // Creating the tables must not show any message box.
                Assert.Empty(dialogos.Mensajes);
                // the login can go on in it: its licence check and the update read the created tables
                Assert.False(acceso.hayLicencia(nueva));
                // Across this call and the licence check before it, exactly one message is
                // expected, the licence warning checked next.
                Assert.True(acceso.actualizarTablas(nueva));
                Assert.StartsWith("La licencia existente no es válida.", Assert.Single(dialogos.Mensajes));
            }
            // The result comes back as a string, so the seeded permission rows are counted as
            // "16".
            using (SqlConnection conexion = new clsFuncionesConexionSQL().doConexionArchivoAcceso(nueva))
                Assert.Equal("16", new clsFunciones().getSelectQueryStringA("SELECT COUNT(*) FROM PermisosDORRIMEX", conexion));
        }

        // The login offers the licence window when it finds no valid licence (frmAccesoSistema.hayLicencia). A
        // made-up key is refused, nothing is stored where the checks read (Licencias, SPS_Licencia), and the window
        // answers No, so the login stops there.
        [Fact]
        public void UnaLicenciaInventadaSeRechazaYNoSeGuarda()
        {
            // One query adds both tables' row counts, so a single before/after comparison covers
            // both places a key could be stored.
            const string guardadas = "SELECT (SELECT COUNT(*) FROM Licencias) + (SELECT COUNT(*) FROM SPS_Licencia)";
            Func<string> contar = () => { using (var conexion = Entorno.Conexion()) return new clsFunciones().getSelectQueryStringA(guardadas, conexion); };
            string antes = contar();
            bool escrita = false;
            string estado = null;
            DialogResult respuesta;
            using (var dialogos = new Dialogos(DialogResult.OK, f =>
            {
                // The escrita flag makes sure the key is typed only once, and the Visible check
                // waits until the dialog is actually on screen.
                if (f is FrmLicencia licencia && f.Visible && !escrita)
                {
                    escrita = true;
                    // BeginInvoke queues the steps on the form's message loop, so they run after
                    // this callback returns, while ShowDialog is active.
                    f.BeginInvoke(new Action(() =>
                    {
                        Campo<TextBox>(licencia, "txtLicencia").Text = "PRES-2026-ABCD-1234-EFGH";
                        licencia.GetType().GetMethod("btnAceptar_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(licencia, new object[] { null, EventArgs.Empty });
                        // The label is read between Aceptar and Cancelar, capturing the state the
                        // refusal left on it.
                        estado = Campo<Label>(licencia, "lblEstado").Text;
                        licencia.GetType().GetMethod("btnCancelar_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(licencia, new object[] { null, EventArgs.Empty });
                    }));
                }
                return false;
            }))
            {
                // ShowDialog blocks until the queued Cancelar click closes the window.
                respuesta = new FrmLicencia(true, true, false).ShowDialog();
                // Dialogos gathered exactly one message box, and it holds the refusal text.
                Assert.Equal(new[] { "El número de licencia no es válido." }, dialogos.Mensajes);
            }
            Assert.Equal("El número de licencia no es válido.", estado);
            // Cancelling after a refused key gives No, which is the answer that stops the login.
            Assert.Equal(DialogResult.No, respuesta);
            // The unchanged count shows the refused key was not written to either table.
            Assert.Equal(antes, contar());
        }
    }
}
