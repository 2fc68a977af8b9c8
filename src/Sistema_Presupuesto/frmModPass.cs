/*
 * Lets a user view and change the three passwords stored in the UsuarioSeguridad row for
 * idUsuario, on the connection that doConexionSQLContabilidad opens for empresa. Load reads
 * pwdSis, pwdF and pwdC, fills each entry/confirm pair, and disables the pair whose column is
 * blank. Accept asks for confirmation, checks for missing values with validarTextBoxes, builds a
 * SET list with armarUpdate and sends it through setUpdateQuery. Only pwdF is run through
 * Desencriptar when read and Encriptar when saved. objFun, objFunConSQL and conFMP are created in
 * Load, so the toolbar handlers rely on Load having run first.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmModPass : Form
    {
        /// <summary>
        /// Key used in the WHERE clause of both the select in Load and the update in
        /// tsbAceptar_Click.
        /// </summary>
        int idUsuario;
        /// <summary>
        /// crip holds the decrypted pwdF after Load, and is then overwritten with the encrypted
        /// value when armarUpdate builds the update.
        /// </summary>
        string empresa, crip;
        /// <summary>
        /// Opened in Load, reopened on accept if it is no longer open, and closed by Cancel.
        /// </summary>
        System.Data.SqlClient.SqlConnection conFMP;
        clsFuncionesConexionSQL objFunConSQL;
        clsFunciones objFun;

        public frmModPass(string empresa, int idUsuario)
        {
            InitializeComponent();
            this.empresa = empresa;
            this.idUsuario = idUsuario;
            // Runs after InitializeComponent, so its border style (FixedSingle) replaces the
            // designer's None.
            configVent();
        }

        private void frmModPass_Load(object sender, EventArgs e)
        {
            objFunConSQL = new clsFuncionesConexionSQL();
            objFun = new clsFunciones();
            conFMP = objFunConSQL.doConexionSQLContabilidad(empresa);
            // The column order here fixes the indexes read below: 0 is pwdSis, 1 is pwdF and 2 is
            // pwdC.
            DataTable dataselFMP = objFun.getSelectQueryBusquedaGrid("UsuarioSeguridad", " pwdSis, pwdF, pwdC", " IDUsuario = " + idUsuario.ToString(), conFMP);
            if (dataselFMP != null && dataselFMP.Rows.Count > 0)
            {
                // A blank or whitespace-only value disables both boxes of the pair, which also
                // excludes them from validation and, for pwdF and pwdC, from the update.
                if (!dataselFMP.Rows[0][0].ToString().Trim().Equals(""))
                {
                    txtIS.Text = dataselFMP.Rows[0][0].ToString();
                    txtISC.Text = dataselFMP.Rows[0][0].ToString();
                }
                else
                {
                    txtIS.Enabled = false; //seguridad Sistema
                    txtISC.Enabled = false;
                }
                if (!dataselFMP.Rows[0][1].ToString().Trim().Equals(""))
                {
                    crip = objFun.Desencriptar(dataselFMP.Rows[0][1].ToString());
                    txtF.Text = crip;
                    txtFC.Text = crip;
                }
                else
                {
                    txtF.Enabled = false; //seguridad Finnac
                    txtFC.Enabled = false;
                }
                if (!dataselFMP.Rows[0][2].ToString().Trim().Equals(""))
                {
                    txtC.Text = dataselFMP.Rows[0][2].ToString();
                    txtCC.Text = dataselFMP.Rows[0][2].ToString();
                }
                else
                {
                    txtC.Enabled = false; //seguridad Clips
                    txtCC.Enabled = false;
                }
            }
            else
            {
                // Shown when the query returns null or no rows; every box then stays enabled and
                // empty.
                MessageBox.Show("No se encontró usuario en el sistema/Error de Conexión", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void configVent()
        {
            this.ControlBox = false; //controlBox X para Cerras ventana FORM
            this.StartPosition = FormStartPosition.CenterScreen; //posicion de FORM en la central de la ventana
            this.Location = Screen.PrimaryScreen.WorkingArea.Location;
            this.FormBorderStyle = FormBorderStyle.FixedSingle; //tipo de borde
        }

        /// <summary>
        /// True only when the connection is non-null and in the Open state.
        /// </summary>
        private bool comprobarConSQL(System.Data.SqlClient.SqlConnection con)
        {
            if (con != null)
            {
                if (con.State == ConnectionState.Open)
                {
                   return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true when something is missing, so true means invalid. Only enabled pairs are
        /// checked. If txtF is disabled and empty, it is skipped.
        /// </summary>
        private bool validarTextBoxes()
        {
            if (txtIS.Enabled && (txtIS.Text.Trim().Equals("") || txtISC.Text.Trim().Equals("")))
            {
                return true;
            }
            else if (txtF.Enabled && (txtF.Text.Trim().Equals("") || txtFC.Text.Trim().Equals("")))
            {
                return true;
            }
            else if (txtC.Enabled && (txtC.Text.Trim().Equals("") || txtCC.Text.Trim().Equals("")))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Appends one "column='value'," fragment per pair and leaves the trailing comma for the
        /// caller to trim. It returns false on the first pair whose two boxes differ. The
        /// comparison is exact and untrimmed, so "ab " and "ab" do not match.
        /// </summary>
        private bool armarUpdate(ref string update) {
            if (txtIS.Text.Equals(txtISC.Text))
            {
                // Single quotes are doubled so the value stays inside the SQL literal: O'Neil
                // becomes 'O''Neil'. pwdSis is written whether or not its boxes are enabled.
                update = "pwdSis='" + txtIS.Text.Replace("'", "''") + "',";
            }
            else
            {
                MessageBox.Show("Las contraseñas de seguridad Sist. no coinciden, vuelva a intentarlo.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (txtF.Enabled)
            {
                if (txtF.Text.Equals(txtFC.Text))
                {
                    crip = objFun.Encriptar(txtF.Text);
                    update = update + "pwdF='" + crip + "',";
                }
                else {
                    MessageBox.Show("Las contraseñas de seguridad Finnac. no coinciden, vuelva a intentarlo.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            if (txtC.Enabled)
            {
                if (txtC.Text.Equals(txtCC.Text))
                {
                    update = update + "pwdC='" + txtC.Text.Replace("'", "''") + "',";
                }
                else {
                    MessageBox.Show("Las contraseñas de seguridad Clips no coinciden, vuelva a intentarlo.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            return true;
        }

        private void tsbAceptar_Click(object sender, EventArgs e)
        {
            // (char)13 and \n break the prompt into lines.
            if (MessageBox.Show("¿Realmente desea modificar sus contraseñas de seguridad? " + (char)13 + "Tome en consideración que las mismas serán cambiadas \nen todos los sistemas en los que este activo.", this.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (!validarTextBoxes())
                {
                    string update= "";
                    if (armarUpdate(ref update))
                    {
                        if (!comprobarConSQL(conFMP))
                        {
                            conFMP = objFunConSQL.doConexionSQLContabilidad(empresa);
                        }
                        // TrimEnd drops the final comma, so "pwdSis='ab',pwdC='cd'," becomes
                        // "pwdSis='ab',pwdC='cd'".
                        objFun.setUpdateQuery("UsuarioSeguridad", update.TrimEnd(','), "IDUsuario=" + idUsuario.ToString(),conFMP);
                        MessageBox.Show("Las contraseñas han sido aztualizadas", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else {
                    MessageBox.Show("Hay contraseñas sin indicar.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void btnEnableDisable_Click(object sender, EventArgs e)
        {
            btnEnableDisable.BackgroundImage = Properties.Resources.visible;
            btnEnableDisable.BackgroundImage = Properties.Resources.hide;
            // Toggles masking for txtC only. The icon shows hide while the text is revealed and
            // visible while it is masked.
            if (txtC.UseSystemPasswordChar)
            {
                btnEnableDisable.BackgroundImage = Properties.Resources.hide;
                txtC.UseSystemPasswordChar = false;
            }
            else
            {
                txtC.UseSystemPasswordChar = true;
                btnEnableDisable.BackgroundImage = Properties.Resources.visible;
            }
        }

        private void tbsCancelar_Click(object sender, EventArgs e)
        {
            // Closes the connection only if it is open; a null or closed connection is left as it
            // is.
            if (comprobarConSQL(conFMP))
            {
                objFunConSQL.doCerrarConexionSQL(conFMP);
            }
            this.Close();
        }
    }
}
