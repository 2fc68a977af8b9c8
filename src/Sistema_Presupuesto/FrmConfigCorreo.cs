/*
 * Edits the mail-sending settings stored in tConfiguracionCorreos. Load reads the first row into
 * the text boxes and records whether a row exists. Guardar then issues an UPDATE or an INSERT
 * according to that flag. Probar sends a test message with the values on screen without saving
 * them, and the SSL check box is used only by that test.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class FrmConfigCorreo : Form
    {
        private const string tablaCorreo = "tConfiguracionCorreos";
        private clsFunciones objFunciones = new clsFunciones();
        private clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();
        public string empresa;
        /// <summary>
        /// True once a row has been read or an insert has succeeded. It decides whether Guardar
        /// updates or inserts.
        /// </summary>
        private bool existeConfiguracion = false;

        public FrmConfigCorreo()
        {
            InitializeComponent();
        }

        private void FrmConfigCorreo_Load(object sender, EventArgs e)
        {
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            // Without a connection the fields stay blank and the flag stays false, so a later save
            // inserts.
            if (conexion == null) return;
            // The column order here must match the indexes 0 to 6 read below.
            DataTable dt = objFunciones.SELECT_DataTable("SELECT TOP 1 SMTPHost, SMTPPort, userGmail, passGmail, mailEnvio, passEnvio, imgCorreo FROM " + tablaCorreo, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            if (dt.Rows.Count == 0) return;
            existeConfiguracion = true;
            DataRow fila = dt.Rows[0];
            // Convert.ToString turns DBNull into an empty string, so null columns show as blank
            // fields.
            txtServidor.Text = Convert.ToString(fila[0]);
            txtPuerto.Text = Convert.ToString(fila[1]);
            txtUsuario.Text = Convert.ToString(fila[2]);
            txtPassword.Text = Convert.ToString(fila[3]);
            txtCorreoEnvio.Text = Convert.ToString(fila[4]);
            txtPasswordEnvio.Text = Convert.ToString(fila[5]);
            txtLogo.Text = Convert.ToString(fila[6]);
        }

        private bool validar()
        {
            int puerto;
            // The server and the sending address are required, and the port must parse as an int.
            // The user, password, sending password and logo fields may be empty.
            if (txtServidor.Text.Trim().Length == 0 || !int.TryParse(txtPuerto.Text.Trim(), out puerto) || txtCorreoEnvio.Text.Trim().Length == 0)
            {
                MessageBox.Show("Capture el servidor, un puerto numérico y el correo de envío.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private static string valorSQL(TextBox txt)
        {
            // Returns the trimmed text as a quoted SQL literal with inner quotes doubled, for
            // example A'B becomes 'A''B'.
            return "'" + txt.Text.Trim().Replace("'", "''") + "'";
        }

        private void tsbGuardar_Click(object sender, EventArgs e)
        {
            if (!validar()) return;
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            if (conexion == null) return;
            bool error;
            // The UPDATE has no WHERE clause, so it applies to every row in the table. validar
            // already checked that the port parses, so int.Parse here gets a valid number.
            if (existeConfiguracion)
                error = objFunciones.setUpdateQuery("UPDATE " + tablaCorreo + " SET SMTPHost = " + valorSQL(txtServidor) + ", SMTPPort = " + int.Parse(txtPuerto.Text.Trim()).ToString() +
                    ", userGmail = " + valorSQL(txtUsuario) + ", passGmail = " + valorSQL(txtPassword) + ", mailEnvio = " + valorSQL(txtCorreoEnvio) +
                    ", passEnvio = " + valorSQL(txtPasswordEnvio) + ", imgCorreo = " + valorSQL(txtLogo), conexion);
            else
                error = objFunciones.setInsertQuery(tablaCorreo, "SMTPHost, SMTPPort, userGmail, passGmail, mailEnvio, passEnvio, imgCorreo",
                    valorSQL(txtServidor) + ", " + int.Parse(txtPuerto.Text.Trim()).ToString() + ", " + valorSQL(txtUsuario) + ", " + valorSQL(txtPassword) + ", " +
                    valorSQL(txtCorreoEnvio) + ", " + valorSQL(txtPasswordEnvio) + ", " + valorSQL(txtLogo), conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            // The value returned by setUpdateQuery or setInsertQuery is treated as an error flag,
            // so false means success. Only then does the form switch to update mode for the next
            // save.
            if (!error)
            {
                existeConfiguracion = true;
                MessageBox.Show("Configuración guardada.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void tsbProbar_Click(object sender, EventArgs e)
        {
            if (!validar()) return;
            Cursor = Cursors.WaitCursor;
            // The test uses the sending address and the sending password, which is not trimmed,
            // rather than the user fields. The wait cursor is shown because the call runs on the
            // UI thread and blocks it.
            bool enviado = new ClsMetodos().ProbarConfiguracionCorreo(txtServidor.Text.Trim(), txtCorreoEnvio.Text.Trim(), txtPasswordEnvio.Text,
                int.Parse(txtPuerto.Text.Trim()), chkSSL.Checked);
            Cursor = Cursors.Default;
            if (enviado)
                MessageBox.Show("Se envió un correo de prueba a " + txtCorreoEnvio.Text.Trim() + ".", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("No se pudo enviar el correo de prueba. Revise la configuración.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void btnLogo_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialogo = new OpenFileDialog())
            {
                dialogo.Filter = "Imágenes (*.png;*.jpg)|*.png;*.jpg;*.jpeg";
                // Only the chosen file path is stored; the image is not read here.
                if (dialogo.ShowDialog(this) == DialogResult.OK) txtLogo.Text = dialogo.FileName;
            }
        }

        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
