using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("Sistema_Presupuesto.Tests.OrdenDeClases", "Sistema_Presupuesto.Tests")]

namespace Sistema_Presupuesto.Tests
{
    // The server access and the company database that test.sh starts (SQL Server stand-in), written the way the
    // program writes them (FrmConfiguracionAcceso, then the login's choice of company).
    static class Entorno
    {
        /// <summary>
        /// Read once, when the class is first used; later changes to the environment are not seen.
        /// Each is null when its variable is unset.
        /// </summary>
        public static readonly string Servidor = Environment.GetEnvironmentVariable("SP_SERVIDOR");
        public static readonly string Usuario = Environment.GetEnvironmentVariable("SP_USUARIO");
        public static readonly string Clave = Environment.GetEnvironmentVariable("SP_CLAVE");
        public static readonly string Empresa = Environment.GetEnvironmentVariable("SP_EMPRESA");

        /// <summary>
        /// MenuTests expects the user manual's path to be in this folder.
        /// </summary>
        public static string Carpeta => Path.GetDirectoryName(Application.ExecutablePath);

        public static void ConfigurarAcceso()
        {
            var conexionSQL = new clsFuncionesConexionSQL();
            // The same user and key fill all three pairs. MenuTests.AbrirMenu writes the same
            // access with both flags true, so each call here sets them back to false.
            conexionSQL.setParametrosConexionSistema(Servidor, Usuario, Clave, Usuario, Clave, Usuario, Clave, false, false);
            conexionSQL.setParametrosConexionEmpresa(Empresa, Empresa);
        }

        public static SqlConnection Conexion()
        {
            // Written again on every call, since a test may have left other flags in the access
            // before.
            ConfigurarAcceso();
            // The caller owns the returned connection and disposes it.
            return new clsFuncionesConexionSQL().doConexionArchivoAcceso(Empresa);
        }

        public static void Ejecutar(string sql)
        {
            // One batch per call: the text may hold several statements, as the one in
            // Datos.Sembrar does.
            using (SqlConnection conexion = Conexion())
                new SqlCommand(sql, conexion).ExecuteNonQuery();
        }

        // Lets the message loop handle the closing of forms that were closed or disposed, before other forms open.
        public static void AtenderCierres()
        {
            // Five rounds with 10 ms pauses, so messages posted while one round runs are handled
            // in a later round.
            for (int i = 0; i < 5; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }
    }

    // Reads a form's private field (a control, a grid column …) as the program's own code sees it.
    static class Reflexion
    {
        public static T Campo<T>(object objeto, string nombre)
        {
            // Throws NullReferenceException when no instance field has that name, and
            // InvalidCastException when its value is not a T.
            return (T)objeto.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(objeto);
        }
    }

    // Answers the message boxes and dialogs that the program shows while a test runs, and keeps their texts.
    sealed class Dialogos : IDisposable
    {
        public readonly List<string> Mensajes = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so it only fires while a message loop
        /// runs, such as the loop a modal dialog runs.
        /// </summary>
        private readonly Timer reloj = new Timer { Interval = 50 };

        /// <summary>
        /// The one respuesta answers both the message boxes and the forms that atender accepts.
        /// </summary>
        public Dialogos(DialogResult respuesta = DialogResult.OK, Func<Form, bool> atender = null)
        {
            reloj.Tick += (s, e) =>
            {
                // Copied first, since closing a form changes Application.OpenForms while it is
                // being walked.
                foreach (Form forma in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    // Mono's message box form. When its private text field is not there, the
                    // caption is kept instead.
                    bool esMensaje = forma.GetType().Name == "MessageBoxForm";
                    if (esMensaje)
                        Mensajes.Add((string)forma.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(forma) ?? forma.Text);
                    // Message boxes are always answered. Other modal forms are answered only when
                    // atender returns true, so atender can fill a form and leave it open.
                    if (esMensaje || (atender != null && atender(forma)))
                    {
                        // Set before Close so that this is the value ShowDialog returns to the
                        // code that opened the form.
                        forma.DialogResult = respuesta;
                        forma.Close();
                    }
                }
            };
            reloj.Start();
        }

        public void Dispose()
        {
            // Stops the answering; a dialog still open after this waits for the user.
            reloj.Dispose();
        }
    }
}

namespace Sistema_Presupuesto.Tests
{
    // Un servidor SMTP en este equipo que acepta cada correo y guarda su texto: netDumbster cierra la conexión ante los correos con
    // adjuntos que arma SmtpClient en Mono.
    sealed class BuzonSmtp : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port, which Puerto reads back once Start has run.
        /// </summary>
        private readonly System.Net.Sockets.TcpListener escucha = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        public readonly List<string> Correos = new List<string>();
        public int Puerto => ((System.Net.IPEndPoint)escucha.LocalEndpoint).Port;

        public BuzonSmtp()
        {
            escucha.Start();
            // A background thread, so a mailbox that is never disposed does not keep the process
            // alive.
            new System.Threading.Thread(() =>
            {
                // Stop in Dispose makes the pending AcceptTcpClient throw, and the empty catch
                // then ends the thread.
                try
                {
                    // One client at a time: each session runs to QUIT or to a closed stream before
                    // the next one is accepted.
                    while (true)
                        using (var cliente = escucha.AcceptTcpClient())
                        {
                            var lector = new System.IO.StreamReader(cliente.GetStream());
                            var escritor = new System.IO.StreamWriter(cliente.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
                            escritor.WriteLine("220 buzon");
                            var correo = new System.Text.StringBuilder();
                            bool enDatos = false;
                            // Any line other than DATA, the lone dot or QUIT gets 250, so every
                            // command is accepted unchecked.
                            for (string linea; (linea = lector.ReadLine()) != null && !linea.StartsWith("QUIT");)
                            {
                                // Lines inside DATA are kept as received, and a dot-stuffed line
                                // keeps its leading dot.
                                if (enDatos && linea != ".") correo.AppendLine(linea);
                                else if (enDatos) { enDatos = false; lock (Correos) Correos.Add(correo.ToString()); escritor.WriteLine("250 recibido"); }
                                else if (linea.StartsWith("DATA")) { enDatos = true; escritor.WriteLine("354 termine con ."); }
                                else escritor.WriteLine("250 bien");
                            }
                            escritor.WriteLine("221 adios");
                        }
                }
                catch (Exception) { }   // se detuvo
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            escucha.Stop();
        }
    }
}

namespace Sistema_Presupuesto.Tests
{
    // The test classes share one company database in a run: they run in this fixed order, so that a run is
    // repeatable.
    public class OrdenDeClases : Xunit.ITestCollectionOrderer
    {
        /// <summary>
        /// Classes that come later use rows that earlier ones leave in the shared database.
        /// </summary>
        static readonly string[] Orden = { "Conexion", "Encriptado", "Cadenas", "Nucleo", "Solicitudes", "Cotizaciones", "Ordenes", "Presupuesto", "Administracion", "Menu" };

        public IEnumerable<Xunit.Abstractions.ITestCollection> OrderTestCollections(IEnumerable<Xunit.Abstractions.ITestCollection> colecciones)
        {
            // Matched on "." + name + "Tests", e.g. ".MenuTests" gives index 9. A class not in
            // Orden gets -1 and runs first; ThenBy orders those by name.
            return colecciones.OrderBy(c => Array.FindIndex(Orden, n => c.DisplayName.Contains("." + n + "Tests"))).ThenBy(c => c.DisplayName);
        }
    }
}
