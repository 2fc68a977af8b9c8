/*
 * Shows the path of a PDF chosen by the caller and hands that file to the operating system to
 * open, once when the form loads and again each time the open button is clicked. rutaArchivo
 * builds the path to use, and abrirDocumento checks that the file exists before starting a viewer.
 * A missing file or a failed launch is reported in a message box, not thrown, and the form stays
 * open. rutaDocPDF must be set before the form is shown, because Load reads it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class FrmVerPDF : Form
    {
        /// <summary>
        /// Read again on every open, so a value set after loading takes effect on the next click of
        /// the open button.
        /// </summary>
        public string rutaDocPDF = "";

        public FrmVerPDF()
        {
            InitializeComponent();
        }

        private void FrmVerPDF_Load(object sender, EventArgs e)
        {
            lblRuta.Text = rutaArchivo();
            abrirDocumento();
        }

        private string rutaArchivo()
        {
            string ruta = rutaDocPDF ?? "";
            // Backslashes become slashes only on systems whose separator is '/' and only when the
            // path as given is not found, e.g. "docs\a.pdf" becomes "docs/a.pdf"; a null path
            // becomes "".
            if (!File.Exists(ruta) && Path.DirectorySeparatorChar == '/')
                ruta = ruta.Replace('\\', '/');
            return ruta;
        }

        private void abrirDocumento()
        {
            string ruta = rutaArchivo();
            if (!File.Exists(ruta))
            {
                MessageBox.Show("No se encontró el documento: " + ruta, "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                // On Unix or macOS the path goes to xdg-open as one quoted argument, with inner
                // double quotes escaped; elsewhere shell execution opens the file with the program
                // associated with it.
                if (Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX)
                {
                    ProcessStartInfo psi = new ProcessStartInfo("xdg-open");
                    psi.Arguments = "\"" + ruta.Replace("\"", "\\\"") + "\"";
                    psi.UseShellExecute = false;
                    Process.Start(psi);
                }
                else
                {
                    ProcessStartInfo psi = new ProcessStartInfo(ruta);
                    psi.UseShellExecute = true;
                    Process.Start(psi);
                }
            }
            catch (Exception ex)
            {
                // Any exception from starting the process ends here, so the user sees the reason
                // in the message.
                MessageBox.Show("No se pudo abrir el documento. " + ex.Message, "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsbAbrir_Click(object sender, EventArgs e)
        {
            abrirDocumento();
        }

        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
