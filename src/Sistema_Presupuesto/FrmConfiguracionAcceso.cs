/*
 * A settings dialog where the user enters SQL server credentials and two more user/password pairs
 * (the Comercial and Conta fields), tests the server connection, and saves everything. On load it
 * fills the text boxes from clsFuncionesConexionSQL, but only if miconexion.sys exists beside the
 * executable. Saving needs server, user and password. It writes all fields plus the refresh and
 * aviso flags kept from load, then restarts the application. When the form was not opened from the
 * main menu, closing it with connection fields empty asks whether to quit the whole application.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class FrmConfiguracionAcceso : Form
    {
        #region Variables

        clsFuncionesConexionSQL funcionesCSQL;
        /// <summary>
        /// True when opened from the main menu. That keeps toolStripButton1 visible and skips the
        /// close check in FrmConfiguracionAcceso_FormClosing.
        /// </summary>
        private bool menuPrin;
        private string[] arregloA;
        private string[] arregloB;
        private String[] arregloC;
        /// <summary>
        /// refresh and aviso are only read at load and passed back unchanged on save. They stay
        /// false when the settings file does not exist.
        /// </summary>
        private bool refresh;
        private bool aviso;
        #endregion

        /// <summary>
        /// With the default false, the close button is hidden and closing goes through cerrando.
        /// </summary>
        public FrmConfiguracionAcceso(bool menuPrin=false)
        {
            InitializeComponent();

            configVentana();

            this.menuPrin = menuPrin;

            if (!menuPrin)
            {
                this.toolStripButton1.Visible = false;
            }
        }
        #region Metodos
        private void FrmConfiguracionAcceso_Load(object sender, EventArgs e)
        {
            CargarInformacionAcceso();
        }

        #region Configuraciones
        public void configVentana()
        {
            txtPassComercial.PasswordChar = '●';
            txtPassWConta.PasswordChar = '●';

            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            this.Location = Screen.PrimaryScreen.WorkingArea.Location;
            FormBorderStyle = FormBorderStyle.FixedSingle;

            // The database combo and folder controls start hidden and disabled, so
            // btnBuscarRutaE_Click cannot fire unless they are turned back on.
            lbBD.Visible = false;
            lbRutaEmpresa.Visible = false;
            cmbBD.Enabled = false;
            cmbBD.Visible = false; 
            txtRutaEmpresa.Enabled = false;
            txtRutaEmpresa.Visible = false;
            btnBuscarRutaE.Enabled = false;
            btnBuscarRutaE.Visible = false;


        }
        #endregion
        private void btnCargarBD_Click(object sender, EventArgs e)
        {
         probarConexion();
        }

        private void btnBuscarRutaE_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtRutaEmpresa.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Tests the typed values without saving them. The arguments go in the order password,
        /// user, server. The result is only reported in a message box.
        /// </summary>
        private void probarConexion()
        {
            bool connectionOk = false;
            clsFunciones funciones = null;
            funciones = new clsFunciones();

            connectionOk = funciones.QueryProbarConexion(txtPass.Text, txtUsuario.Text, txtServidor.Text);
            if (connectionOk)
            {
                MessageBox.Show("Conexión establecida", "Advertencia del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("Error conectando a la Base de Datos", "Advertencia del Sistema", MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
            }

        }

        private void CargarInformacionAcceso()
        {
            string ruta = Path.GetDirectoryName(Application.ExecutablePath) + "/miconexion.sys";
            // Without the file, every box stays blank and both flags remain false.
            if (File.Exists(ruta))
            {
                funcionesCSQL = new clsFuncionesConexionSQL();

                arregloA = new String[4];
                arregloB = new String[4];
                arregloC = new String[4];

                arregloA = funcionesCSQL.getArchivoAccesoArreglo();
                arregloB = funcionesCSQL.getEmpresaUserPass();
                arregloC = funcionesCSQL.getParametrosComercialContabilidad();
                refresh= funcionesCSQL.getRefresh();
                aviso = funcionesCSQL.getAviso();

                // arregloA supplies server, user and password at indices 0 to 2.
                if (arregloA != null)
                {   txtServidor.Text = arregloA[0];
                    txtUsuario.Text = arregloA[1];
                    txtPass.Text = arregloA[2];
                }
                
                // arregloC holds the Conta pair at indices 0 and 1 and the Comercial pair at 2 and
                // 3. That is the reverse of the order in which setParametrosConexionSistema
                // receives them.
                if (arregloC!= null)
                {
                    txtUsuarioComercial.Text = arregloC[2];
                    txtPassComercial.Text = arregloC[3];
                    txtUsuarioConta.Text = arregloC[0];
                    txtPassWConta.Text=arregloC[1];

             
                }
            }
        }


        private void tsbGuardarProducto_Click(object sender, EventArgs e)
        {
            try
            {
                // Only these three fields are required. Text made only of spaces counts as empty,
                // but the untrimmed text is what gets saved.
                if ((txtServidor.Text.Trim().Length > 0) && (txtUsuario.Text.Trim().Length > 0) && (txtPass.Text.Trim().Length > 0))
                {
                    clsFuncionesConexionSQL _FConexionSQL = new clsFuncionesConexionSQL();
                    _FConexionSQL.setParametrosConexionSistema(txtServidor.Text, txtUsuario.Text, txtPass.Text, txtUsuarioComercial.Text, txtPassComercial.Text,txtUsuarioConta.Text,txtPassWConta.Text,refresh,aviso);
                    MessageBox.Show("Datos guardados\nEl programa se reiniciara", "Advertencia del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Restart ends this process and launches a new one, so the saved values are
                    // read again from scratch.
                    System.Windows.Forms.Application.Restart();
                }
                else
                {
                    MessageBox.Show("Revise los campos \"Con *\"\nSon datos requeridos", "Advertencia del Sistema", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                }

            }
            catch (Exception)
            { 
            }
        }

        #endregion

        private void FrmConfiguracionAcceso_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!menuPrin)
            {
                // Cancelling keeps the dialog open when cerrando reports that the user chose to
                // stay.
                e.Cancel = cerrando();
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns true to cancel the close. It checks server, user, password and the two
        /// Comercial/Conta user names, but not their passwords. If every checked field is empty, it
        /// shows the "ninguno" prompt; if only some are, it shows the "alguno" prompt. For example,
        /// with the server filled and txtUsuarioConta empty, the second prompt appears, and
        /// answering No returns true.
        /// </summary>
        private bool cerrando()
        {
            if (txtServidor.Text.Trim().Length == 0 &&
                txtUsuario.Text.Trim().Length == 0 &&
                txtPass.Text.Trim().Length == 0 &&
                txtServidor.Text.Trim().Length == 0 &&
                txtUsuarioComercial.Text.Trim().Length == 0 &&
                txtUsuarioConta.Text.Trim().Length == 0)

            {
                DialogResult resultado = MessageBox.Show("No ha introducido ninguno de los campos de conexión necesarios.\n" +
                "¿Desea abandonar la aplicación?", "Advertencia del Sistema", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

                if (resultado == System.Windows.Forms.DialogResult.Yes)
                {
                    // After ExitThread the method falls through to return false, so the close also
                    // goes ahead.
                    Application.ExitThread();
                }
                else
                {
                    return true;
                }
            }
            else
            {
                if (txtServidor.Text.Trim().Length == 0 ||
                    txtUsuario.Text.Trim().Length == 0 ||
                    txtPass.Text.Trim().Length == 0 ||
                    txtServidor.Text.Trim().Length == 0 ||
                    txtUsuarioComercial.Text.Trim().Length == 0 ||
                    txtUsuarioConta.Text.Trim().Length == 0)
                {
                    DialogResult resultado = MessageBox.Show("No ha introducido alguno de los campos de conexión necesarios.\n" +
                  "¿Desea abandonar la aplicación?", "Advertencia del Sistema", MessageBoxButtons.YesNo,
                  MessageBoxIcon.Question);

                    if (resultado == System.Windows.Forms.DialogResult.Yes)
                    {
                        Application.ExitThread();
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            // Reached when every checked field has text, or after the user chose Yes to leave.
            return false;
        }

        
    }
}
