/*
 * Lets the user define up to six amount ranges and, for each range, choose whether the check needs
 * authorization from selected users. Load opens one connection for the company given to the
 * constructor, reads the stored configuration and signatures, and closes the form if no signature
 * is found. Otherwise it fills a grid pair for each range and then hides all of them. The chkMonto
 * handlers chain the ranges: a range can be switched on only after the one before it, and
 * switching a range off unchecks the later ones, either directly or through the next box's
 * handler. The chkAutorizacion handlers show one range's user grids at a time, and the KeyPress
 * handlers limit the amount boxes to digits, one dot and at most six decimals.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmMontos : Form
    {
        /// <summary>
        /// Company identifier passed to doConexionSQLContabilidad in Load. The constructor assigns
        /// it before the form can be shown, so it is always set by the time Load runs.
        /// </summary>
        string empresa;
        /// <summary>
        /// Load takes one connection from this object and gives the same connection back to
        /// doCerrarConexionSQL on both of its exit paths.
        /// </summary>
        clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();//funciones de conexiones con la base de datos sql server
        clsFunciones objFunciones = new clsFunciones();//funciones generales

        /// <summary>
        /// Six start/end pairs, one per range, numbered like the chkMonto1 to chkMonto6 rows. All
        /// of them start at 0.
        /// </summary>
        double montoInicio1 = 0; //monto a de
        double montoFin1 = 0;//monto a hasta
        double montoInicio2 = 0; //monto a de
        double montoFin2 = 0;//monto a hasta
        double montoInicio3 = 0; //monto a de
        double montoFin3 = 0;//monto a hasta
        double montoInicio4 = 0; //monto a de
        double montoFin4 = 0;//monto a hasta
        double montoInicio5 = 0; //monto a de
        double montoFin5 = 0;//monto a hasta
        double montoInicio6 = 0; //monto a de
        double montoFin6 = 0;//monto a hasta
        /// <summary>
        /// Each range's authorization flag is stored as an int, not a bool, and starts at 0.
        /// </summary>
        int autorizacion1 = 0; //si el rango 1 necesita autorizacion o no
        int autorizacion2 = 0;//si el rango 2 necesita autorizacion o no
        int autorizacion3 = 0;//si el rango 3 necesita autorizacion o no
        int autorizacion4 = 0;//si el rango 4 necesita autorizacion o no
        int autorizacion5 = 0;//si el rango 5 necesita autorizacion o no
        int autorizacion6 = 0;//si el rango 6 necesita autorizacion o no
        /// <summary>
        /// One count per range, numbered like the other range fields and starting at 0.
        /// </summary>
        int cantidad1 = 0;
        int cantidad2 = 0;
        int cantidad3 = 0;
        int cantidad4 = 0;
        int cantidad5 = 0;
        int cantidad6 = 0;
        /// <summary>
        /// The chkAutorizacion handlers read this flag when they shrink the window back to its
        /// compact size. If it is true they recentre the form once and reset it, so repeated
        /// unchecks do not keep moving the window.
        /// </summary>
        bool yaCentrado = false;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Start and end boxes for ranges 1 to 4. Checking a range's chkMonto box enables its two
        /// boxes, and unchecking it disables them.
        /// </summary>
        private System.Windows.Forms.TextBox txtMontoInicio1;
        private System.Windows.Forms.TextBox txtMontoInicio2;
        private System.Windows.Forms.TextBox txtMontoInicio3;
        private System.Windows.Forms.TextBox txtMontoInicio4;
        private System.Windows.Forms.TextBox txtMontoFin4;
        private System.Windows.Forms.TextBox txtMontoFin3;
        private System.Windows.Forms.TextBox txtMontoFin2;
        private System.Windows.Forms.TextBox txtMontoFin1;
        /// <summary>
        /// Enabled only while chkMonto1 is checked. Checking it brings range 1's user grids on
        /// screen.
        /// </summary>
        private System.Windows.Forms.CheckBox chkAutorizacion1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// Range switches. Checking one enables the next box in the chain, so ranges can only be
        /// turned on in order from 1 upward.
        /// </summary>
        private System.Windows.Forms.CheckBox chkMonto1;
        private System.Windows.Forms.CheckBox chkMonto2;
        private System.Windows.Forms.CheckBox chkMonto3;
        private System.Windows.Forms.CheckBox chkMonto4;
        private System.Windows.Forms.CheckBox chkAutorizacion2;
        private System.Windows.Forms.CheckBox chkAutorizacion3;
        private System.Windows.Forms.CheckBox chkAutorizacion4;
        /// <summary>
        /// Each range has a dgDisponibles grid, a btnAsignarMonto button and a dgAutorizados grid.
        /// The handlers always show and hide these three together.
        /// </summary>
        private System.Windows.Forms.DataGridView dgDisponibles1;
        private System.Windows.Forms.Button btnAsignarMonto1;
        private System.Windows.Forms.DataGridView dgAutorizados1;
        private System.Windows.Forms.Label lblDisponibles;
        private System.Windows.Forms.Label lblPermisos;
        private System.Windows.Forms.DataGridView dgAutorizados2;
        private System.Windows.Forms.Button btnAsignarMonto2;
        private System.Windows.Forms.DataGridView dgDisponibles2;
        private System.Windows.Forms.DataGridView dgAutorizados3;
        private System.Windows.Forms.Button btnAsignarMonto3;
        private System.Windows.Forms.DataGridView dgDisponibles3;
        private System.Windows.Forms.DataGridView dgAutorizados4;
        private System.Windows.Forms.Button btnAsignarMonto4;
        private System.Windows.Forms.DataGridView dgDisponibles4;
        /// <summary>
        /// Each btnVer button is enabled when its range's chkAutorizacion box is checked and
        /// disabled when that box is unchecked.
        /// </summary>
        private System.Windows.Forms.Button btnVer1;
        private System.Windows.Forms.Button btnVer2;
        private System.Windows.Forms.Button btnVer3;
        private System.Windows.Forms.Button btnVer4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbFirmas;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Count boxes, one per range. A count box becomes visible together with its range's grids.
        /// </summary>
        private System.Windows.Forms.TextBox txtFirmas1;
        private System.Windows.Forms.TextBox txtFirmas2;
        private System.Windows.Forms.TextBox txtFirmas3;
        private System.Windows.Forms.TextBox txtFirmas4;
        /// <summary>
        /// Controls for ranges 5 and 6. They follow the same pattern and numbering as the controls
        /// for ranges 1 to 4.
        /// </summary>
        private System.Windows.Forms.Button btnVer6;
        private System.Windows.Forms.Button btnVer5;
        private System.Windows.Forms.CheckBox chkAutorizacion6;
        private System.Windows.Forms.CheckBox chkAutorizacion5;
        private System.Windows.Forms.CheckBox chkMonto6;
        private System.Windows.Forms.CheckBox chkMonto5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtMontoFin6;
        private System.Windows.Forms.TextBox txtMontoFin5;
        private System.Windows.Forms.TextBox txtMontoInicio6;
        private System.Windows.Forms.TextBox txtMontoInicio5;
        private System.Windows.Forms.DataGridView dgAutorizados5;
        private System.Windows.Forms.DataGridView dgAutorizados6;
        private System.Windows.Forms.DataGridView dgDisponibles5;
        private System.Windows.Forms.DataGridView dgDisponibles6;
        private System.Windows.Forms.Button btnAsignarMonto5;
        private System.Windows.Forms.Button btnAsignarMonto6;
        private System.Windows.Forms.TextBox txtFirmas5;
        private System.Windows.Forms.TextBox txtFirmas6;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// A single group box shared by every range's user grids. Load hides it, and checking a
        /// chkAutorizacion box shows it again.
        /// </summary>
        private System.Windows.Forms.GroupBox gbSeleccionarUsuarios;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        /// <summary>
        /// These two toolbar buttons are public, so code outside the form can reach them.
        /// </summary>
        public System.Windows.Forms.ToolStripButton tsbCerrarConfiguraciones;
        public System.Windows.Forms.ToolStripButton tsbAceptarConfiguraciones;
        private System.Windows.Forms.ToolTip ttMensaje;
        private System.Windows.Forms.Button btnPueba;
        /// <summary>
        /// Order matters here. InitializeComponent creates the controls that configVentana changes,
        /// and empresa is stored before the form can load, because Load opens the company
        /// connection with it.
        /// </summary>
        public frmMontos(string empresa)
        {
            InitializeComponent();
            configVentana();
            this.empresa = empresa;
        }
        /// <summary>
        /// Uses one connection for the whole load: configuration, then signatures, then the
        /// selected signature, then a user list and saved settings for each range. The same
        /// connection is closed on either branch.
        /// </summary>
        private void frmMontos_Load(object sender, EventArgs e)
        {
            // Stays false when agregarFirmas finds no signature, which sends Load into the
            // early-close branch.
            bool verificacion = false;
            // Every query below shares this one connection.
            SqlConnection conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa); //abrimos conexion con la base de datos sql Contabilidad

            // The configuration is read before the signatures. agregarFirmas then reports whether
            // at least one signature exists.
            consultarConfiguracion(conexionSQL);//metodo que consultamos la configuracion
            verificacion = agregarFirmas(conexionSQL);//metodo que agregamos las firmas de la configuracion origen monto
            // With no signatures there is nothing to configure. The user is told where to add
            // signatures, and the form closes itself from inside Load.
            if (verificacion == false)
            {
                System.Windows.Forms.MessageBox.Show("No se encontro ninguna firma que autorice. Por favor introduzca firmas que pertenezcan\na usuarios que puedan autorizar cheque(s). Firmas se encuentran en el modulo de seguridad.", "Aviso", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                // The connection is closed before this.Close(), so it is released even though none
                // of the grid setup below runs.
                objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL); //cerramos conexion con la base de datos sql server
                this.Close();
            }
            else
            {
                // Reached only when at least one signature exists. The configured signature is
                // selected before the per-range grids are filled.
                seleccionarFirma(conexionSQL); //metodo que seleccionamos la firma que esta en configuracion

                // For each range, the available users are loaded first and the saved configuration
                // second, on the same connection. The formatting that follows indexes Columns[0]
                // and Columns[1], so both grids must have at least two columns by then, or an
                // exception is thrown.
                agregarUsuariosConFirma(conexionSQL, 1);//metodo que agregamos los usuarios con firma
                doObtenerConfiguracionFirmas(conexionSQL, 1);

                // Row headers are hidden, column 0 is hidden and column 1 is widened to 210
                // pixels, so each grid shows only its second column.
                dgDisponibles1.RowHeadersVisible = false;
                dgDisponibles1.Columns[0].Visible = false;
                dgDisponibles1.Columns[1].Width = 210;
                dgAutorizados1.RowHeadersVisible = false;
                dgAutorizados1.Columns[0].Visible = false;
                dgAutorizados1.Columns[1].Width = 210;

                // Range 2 follows the same load, then configure, then format sequence as range 1.
                agregarUsuariosConFirma(conexionSQL, 2);//metodo que agregamos los usuarios con firma
                doObtenerConfiguracionFirmas(conexionSQL, 2);

                dgDisponibles2.RowHeadersVisible = false;
                dgDisponibles2.Columns[0].Visible = false;
                dgDisponibles2.Columns[1].Width = 210;
                dgAutorizados2.RowHeadersVisible = false;
                dgAutorizados2.Columns[0].Visible = false;
                dgAutorizados2.Columns[1].Width = 210;

                // Range 3 follows the same sequence, with index 3.
                agregarUsuariosConFirma(conexionSQL, 3);//metodo que agregamos los usuarios con firma
                doObtenerConfiguracionFirmas(conexionSQL, 3);

                dgDisponibles3.RowHeadersVisible = false;
                dgDisponibles3.Columns[0].Visible = false;
                dgDisponibles3.Columns[1].Width = 210;
                dgAutorizados3.RowHeadersVisible = false;
                dgAutorizados3.Columns[0].Visible = false;
                dgAutorizados3.Columns[1].Width = 210;

                // Range 4 follows the same sequence, with index 4.
                agregarUsuariosConFirma(conexionSQL, 4);//metodo que agregamos los usuarios con firma
                doObtenerConfiguracionFirmas(conexionSQL, 4);

                dgDisponibles4.RowHeadersVisible = false;
                dgDisponibles4.Columns[0].Visible = false;
                dgDisponibles4.Columns[1].Width = 210;
                dgAutorizados4.RowHeadersVisible = false;
                dgAutorizados4.Columns[0].Visible = false;
                dgAutorizados4.Columns[1].Width = 210;

                // The fifth grid pair is loaded with index 6, not 5. The numbers passed to these
                // two methods are therefore not the range numbers for the last two ranges.
                agregarUsuariosConFirma(conexionSQL, 6);//metodo que agregamos los usuarios con firma
                doObtenerConfiguracionFirmas(conexionSQL, 6);

                dgDisponibles5.RowHeadersVisible = false;
                dgDisponibles5.Columns[0].Visible = false;
                dgDisponibles5.Columns[1].Width = 210;
                dgAutorizados5.RowHeadersVisible = false;
                dgAutorizados5.Columns[0].Visible = false;
                dgAutorizados5.Columns[1].Width = 210;

                // The sixth grid pair is loaded with index 7. The code skips 5 and maps ranges 5
                // and 6 to 6 and 7.
                agregarUsuariosConFirma(conexionSQL, 7);//metodo que agregamos los usuarios con firma
                doObtenerConfiguracionFirmas(conexionSQL, 7);

                dgDisponibles6.RowHeadersVisible = false;
                dgDisponibles6.Columns[0].Visible = false;
                dgDisponibles6.Columns[1].Width = 210;
                dgAutorizados6.RowHeadersVisible = false;
                dgAutorizados6.Columns[0].Visible = false;
                dgAutorizados6.Columns[1].Width = 210;

                //Cerramos visibles del usuario 1, 2, 3, 4, 6 y 7
                dgDisponibles1.Visible = false;
                // All grids start hidden after loading. A range's grids reappear only when its
                // chkAutorizacion box is checked.
                btnAsignarMonto1.Visible = false;
                dgAutorizados1.Visible = false;
                dgDisponibles2.Visible = false;
                btnAsignarMonto2.Visible = false;
                dgAutorizados2.Visible = false;
                dgDisponibles3.Visible = false;
                btnAsignarMonto3.Visible = false;
                dgAutorizados3.Visible = false;
                dgDisponibles4.Visible = false;
                btnAsignarMonto4.Visible = false;
                dgAutorizados4.Visible = false;
                dgDisponibles5.Visible = false;
                btnAsignarMonto5.Visible = false;
                dgAutorizados5.Visible = false;
                dgDisponibles6.Visible = false;
                btnAsignarMonto6.Visible = false;
                dgAutorizados6.Visible = false;
                // The shared group box and its two labels are hidden as well. Checking any
                // chkAutorizacion box turns them back on.
                gbSeleccionarUsuarios.Visible = false;
                lblDisponibles.Visible = false;
                lblPermisos.Visible = false;
                // The count boxes start hidden whatever their content.
                txtFirmas1.Visible = false;
                txtFirmas2.Visible = false;
                txtFirmas3.Visible = false;
                txtFirmas4.Visible = false;
                txtFirmas5.Visible = false;
                txtFirmas6.Visible = false;

                //Vaciar datos que estan agregados en el textbox de Cantidad-------------
                if (chkMonto1.Checked == false) txtFirmas1.Text = "";
                // The count is emptied for every range whose chkMonto box is unchecked, so only
                // ranges that are switched on keep a count in their box.
                if (chkMonto2.Checked == false) txtFirmas2.Text = "";
                if (chkMonto3.Checked == false) txtFirmas3.Text = "";
                if (chkMonto4.Checked == false) txtFirmas4.Text = "";
                if (chkMonto5.Checked == false) txtFirmas5.Text = "";
                if (chkMonto6.Checked == false) txtFirmas6.Text = "";

                // This branch closes the connection only after all six grid pairs are filled. The
                // early-close branch above closes it on its own.
                objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL); //cerramos conexion con la base de datos sql server
            }
        }

        /// <summary>
        /// Makes the window a fixed-border, non-maximizable frame. 620x441 is the compact size, and
        /// the chkAutorizacion handlers restore it when no range's grids are visible.
        /// </summary>
        public void configVentana()
        {
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            this.Location = Screen.PrimaryScreen.WorkingArea.Location;//centramos la ventana al iniciar la pantalla principal
            FormBorderStyle = FormBorderStyle.FixedSingle;//evitar redimensionar la ventana

            // Must stay in step with the Size used in the chkAutorizacion handlers, which shrink
            // the window back to this same value.
            this.Size = new Size(620, 441);
        }
        /// <summary>
        /// Checking range 1 enables its bounds and its authorization box, and unlocks chkMonto2
        /// while forcing it unchecked, so range 2 has to be switched on explicitly. Unchecking
        /// range 1 disables and unchecks everything after it. CheckedChanged fires only when the
        /// value actually changes, so a later handler runs only for boxes that were checked.
        /// </summary>
        private void chkMonto1_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMonto1.Checked)
            {
                txtMontoInicio1.Enabled = true;
                txtMontoFin1.Enabled = true;
                chkAutorizacion1.Enabled = true;
                chkMonto2.Enabled = true;
                // Setting Checked to false raises chkMonto2's handler only if chkMonto2 was
                // checked. That handler then disables range 2's bounds and clears the ranges after
                // it.
                chkMonto2.Checked = false;
            }
            else
            {
                txtMontoInicio1.Enabled = false;
                txtMontoFin1.Enabled = false;
                chkAutorizacion1.Enabled = false;
                // Unchecking the authorization box fires its own handler when it was checked, and
                // that handler hides range 1's grids and count box.
                chkAutorizacion1.Checked = false;
                chkMonto2.Enabled = false;
                chkMonto2.Checked = false;
                chkMonto3.Enabled = false;
                chkMonto3.Checked = false;
                chkMonto4.Enabled = false;
                chkMonto4.Checked = false;
                chkMonto5.Enabled = false;
                chkMonto5.Checked = false;
                chkMonto6.Enabled = false;
                chkMonto6.Checked = false;
            }
        }

        /// <summary>
        /// Follows the same pattern as chkMonto1 for range 2. The difference is that checking only
        /// enables chkMonto3 and leaves its Checked value unchanged.
        /// </summary>
        private void chkMonto2_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMonto2.Checked)
            {
                txtMontoInicio2.Enabled = true;
                txtMontoFin2.Enabled = true;
                chkAutorizacion2.Enabled = true;
                chkMonto3.Enabled = true;
            }
            else
            {
                txtMontoInicio2.Enabled = false;
                txtMontoFin2.Enabled = false;
                chkAutorizacion2.Enabled = false;
                // Clearing this box first lets its handler hide range 2's grids before the later
                // ranges are unchecked.
                chkAutorizacion2.Checked = false;
                chkMonto3.Enabled = false;
                chkMonto3.Checked = false;
                chkMonto4.Enabled = false;
                chkMonto4.Checked = false;
                chkMonto5.Enabled = false;
                chkMonto5.Checked = false;
                chkMonto6.Enabled = false;
                chkMonto6.Checked = false;
            }
        }

        /// <summary>
        /// Checking enables range 3 and unlocks chkMonto4. Unchecking disables range 3, unchecks
        /// chkMonto4 and chkMonto6, and also disables range 4's bound boxes and chkAutorizacion5
        /// directly. Range 5's chkMonto box is reached only through the chkMonto4 handler, which
        /// runs if chkMonto4 was checked.
        /// </summary>
        private void chkMonto3_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMonto3.Checked)
            {
                txtMontoInicio3.Enabled = true;
                txtMontoFin3.Enabled = true;
                chkAutorizacion3.Enabled = true;
                chkMonto4.Enabled = true;
            }
            else
            {
                txtMontoInicio3.Enabled = false;
                txtMontoFin3.Enabled = false;
                chkAutorizacion3.Enabled = false;
                chkAutorizacion3.Checked = false;
                chkMonto4.Enabled = false;
                chkMonto4.Checked = false;
                txtMontoInicio4.Enabled = false;
                txtMontoFin4.Enabled = false;
                chkAutorizacion5.Enabled = false;
                chkAutorizacion5.Checked = false;
                chkMonto6.Enabled = false;
                chkMonto6.Checked = false;
            }
        }

        /// <summary>
        /// Checking enables range 4 and unlocks chkMonto5. Unchecking unchecks chkMonto5, and
        /// disables range 5's bound boxes and chkAutorizacion6 directly. chkMonto6 is cleared only
        /// through chkMonto5's handler, which runs if chkMonto5 was checked.
        /// </summary>
        private void chkMonto4_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMonto4.Checked)
            {
                txtMontoInicio4.Enabled = true;
                txtMontoFin4.Enabled = true;
                chkAutorizacion4.Enabled = true;
                chkMonto5.Enabled = true;
            }
            else
            {
                txtMontoInicio4.Enabled = false;
                txtMontoFin4.Enabled = false;
                chkAutorizacion4.Enabled = false;
                chkAutorizacion4.Checked = false;
                chkMonto5.Enabled = false;
                chkMonto5.Checked = false;
                txtMontoInicio5.Enabled = false;
                txtMontoFin5.Enabled = false;
                chkAutorizacion6.Enabled = false;
                chkAutorizacion6.Checked = false;
            }
        }

        /// <summary>
        /// Checking enables range 5 and unlocks chkMonto6. Unchecking clears chkMonto6 and disables
        /// range 6's bound boxes directly, and leaves range 6's authorization box to chkMonto6's
        /// own handler.
        /// </summary>
        private void chkMonto5_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMonto5.Checked)
            {
                txtMontoInicio5.Enabled = true;
                txtMontoFin5.Enabled = true;
                chkAutorizacion5.Enabled = true;
                chkMonto6.Enabled = true;
            }
            else
            {
                txtMontoInicio5.Enabled = false;
                txtMontoFin5.Enabled = false;
                chkAutorizacion5.Enabled = false;
                chkAutorizacion5.Checked = false;
                chkMonto6.Enabled = false;
                chkMonto6.Checked = false;
                txtMontoInicio6.Enabled = false;
                txtMontoFin6.Enabled = false;
            }
        }

        /// <summary>
        /// Range 6 is the last range, so this handler has no later box to unlock or clear. It only
        /// toggles range 6's own controls.
        /// </summary>
        private void chkMonto6_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMonto6.Checked)
            {
                txtMontoInicio6.Enabled = true;
                txtMontoFin6.Enabled = true;
                chkAutorizacion6.Enabled = true;
            }
            else
            {
                txtMontoInicio6.Enabled = false;
                txtMontoFin6.Enabled = false;
                chkAutorizacion6.Enabled = false;
                chkAutorizacion6.Checked = false;
            }
        }
        /// <summary>
        /// Accepts every key unchanged. Unlike the other amount handlers, it applies no digit check
        /// and no decimal limit.
        /// </summary>
        private void txtMontode1_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;//no bloquea la entrada del teclado
        }

        /// <summary>
        /// Backspace always passes. For any other key, the handler scans the text of txtMontoFin1,
        /// not the sender. After a dot is seen, i counts the dot and each character after it, and
        /// the key is blocked once a seventh such character is reached, that is, when six decimals
        /// already exist.
        /// </summary>
        private void txtMontoA1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                bool a = false; int i = 0;
                // The limit looks at the whole text and ignores the caret. Once six decimals
                // exist, digits cannot be typed before the dot either.
                foreach (char c in txtMontoFin1.Text)
                {
                    if (c == '.')
                        a = true;

                    if (a)
                    {
                        // i++ compares before it increments, so the dot is tested at 0. Example:
                        // "1.12345" produces tests 0 to 5, all below 6, so a sixth decimal is
                        // allowed. "1.123456" reaches 6 on its last digit, and every key except
                        // backspace is then rejected.
                        if ((i++) >= 6)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }

                // Digits pass. A dot passes only when the text has no dot yet. Any other
                // character, such as a minus sign, comma or letter, is rejected, so typed amounts
                // are unsigned with at most one dot.
                if (e.KeyChar >= '0' && e.KeyChar <= '9')
                    e.Handled = false;
                else
                if (e.KeyChar == '.')
                    e.Handled = (a) ? true : false;
                else
                    e.Handled = true;
            }


        }

        /// <summary>
        /// Uses the same digit, single-dot and six-decimal filter as txtMontoA1_KeyPress, but scans
        /// txtMontoInicio2 whatever the sender is.
        /// </summary>
        private void txtMontode2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                bool a = false; int i = 0;
                foreach (char c in txtMontoInicio2.Text)
                {
                    if (c == '.')
                        a = true;

                    if (a)
                    {
                        // Becomes true only on the seventh character counted from the dot, so six
                        // decimals are the most that can be entered.
                        if ((i++) >= 6)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }

                if (e.KeyChar >= '0' && e.KeyChar <= '9')
                    e.Handled = false;
                else
                if (e.KeyChar == '.')
                    e.Handled = (a) ? true : false;
                else
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same filter, scanning txtMontoFin2. Backspace is let through before any scan,
        /// so a full box can still be shortened.
        /// </summary>
        private void txtMontoA2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                bool a = false; int i = 0;
                foreach (char c in txtMontoFin2.Text)
                {
                    if (c == '.')
                        a = true;

                    if (a)
                    {
                        if ((i++) >= 6)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }

                if (e.KeyChar >= '0' && e.KeyChar <= '9')
                    e.Handled = false;
                else
                if (e.KeyChar == '.')
                    e.Handled = (a) ? true : false;
                else
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same filter, scanning txtMontoInicio3.
        /// </summary>
        private void txtMontode3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                bool a = false; int i = 0;
                foreach (char c in txtMontoInicio3.Text)
                {
                    if (c == '.')
                        a = true;

                    if (a)
                    {
                        if ((i++) >= 6)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }

                // A second dot is refused because a is already true from the scan above.
                if (e.KeyChar >= '0' && e.KeyChar <= '9')
                    e.Handled = false;
                else
                if (e.KeyChar == '.')
                    e.Handled = (a) ? true : false;
                else
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same filter, scanning txtMontoFin3.
        /// </summary>
        private void txtMontoA3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                bool a = false; int i = 0;
                foreach (char c in txtMontoFin3.Text)
                {
                    if (c == '.')
                        a = true;

                    if (a)
                    {
                        if ((i++) >= 6)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }

                if (e.KeyChar >= '0' && e.KeyChar <= '9')
                    e.Handled = false;
                else
                if (e.KeyChar == '.')
                    e.Handled = (a) ? true : false;
                else
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same filter, scanning txtMontoInicio4.
        /// </summary>
        private void txtMontode4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                bool a = false; int i = 0;
                foreach (char c in txtMontoInicio4.Text)
                {
                    if (c == '.')
                        a = true;

                    if (a)
                    {
                        if ((i++) >= 6)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }

                if (e.KeyChar >= '0' && e.KeyChar <= '9')
                    e.Handled = false;
                else
                if (e.KeyChar == '.')
                    e.Handled = (a) ? true : false;
                else
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same filter, scanning txtMontoFin4.
        /// </summary>
        private void txtMontoA4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                bool a = false; int i = 0;
                foreach (char c in txtMontoFin4.Text)
                {
                    if (c == '.')
                        a = true;

                    if (a)
                    {
                        if ((i++) >= 6)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }

                if (e.KeyChar >= '0' && e.KeyChar <= '9')
                    e.Handled = false;
                else
                if (e.KeyChar == '.')
                    e.Handled = (a) ? true : false;
                else
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same filter, scanning txtMontoInicio5.
        /// </summary>
        private void txtMontode5_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                bool a = false; int i = 0;
                foreach (char c in txtMontoInicio5.Text)
                {
                    if (c == '.')
                        a = true;

                    if (a)
                    {
                        if ((i++) >= 6)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }

                if (e.KeyChar >= '0' && e.KeyChar <= '9')
                    e.Handled = false;
                else
                if (e.KeyChar == '.')
                    e.Handled = (a) ? true : false;
                else
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same filter, scanning txtMontoFin5.
        /// </summary>
        private void txtMontoA5_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                bool a = false; int i = 0;
                foreach (char c in txtMontoFin5.Text)
                {
                    if (c == '.')
                        a = true;

                    if (a)
                    {
                        if ((i++) >= 6)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }

                if (e.KeyChar >= '0' && e.KeyChar <= '9')
                    e.Handled = false;
                else
                if (e.KeyChar == '.')
                    e.Handled = (a) ? true : false;
                else
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same filter, scanning txtMontoInicio6.
        /// </summary>
        private void txtMontode6_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                bool a = false; int i = 0;
                foreach (char c in txtMontoInicio6.Text)
                {
                    if (c == '.')
                        a = true;

                    if (a)
                    {
                        if ((i++) >= 6)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }

                if (e.KeyChar >= '0' && e.KeyChar <= '9')
                    e.Handled = false;
                else
                if (e.KeyChar == '.')
                    e.Handled = (a) ? true : false;
                else
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same filter, scanning txtMontoFin6.
        /// </summary>
        private void txtMontoA6_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                bool a = false; int i = 0;
                foreach (char c in txtMontoFin6.Text)
                {
                    if (c == '.')
                        a = true;

                    if (a)
                    {
                        if ((i++) >= 6)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }

                if (e.KeyChar >= '0' && e.KeyChar <= '9')
                    e.Handled = false;
                else
                if (e.KeyChar == '.')
                    e.Handled = (a) ? true : false;
                else
                    e.Handled = true;
            }
        }
        /// <summary>
        /// Checking shows the shared group box, its labels, range 1's grids and count box, and
        /// enables btnVer1. It also hides ranges 2 to 6, so only one range's user selection is on
        /// screen at a time. Unchecking hides range 1's controls, runs doVerificarAutorizaciones,
        /// and returns the window to 620x441 only if no other range's dgDisponibles grid is still
        /// visible.
        /// </summary>
        private void chkAutorizacion1_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAutorizacion1.Checked)
            {
                gbSeleccionarUsuarios.Visible = true;
                lblDisponibles.Visible = true;
                lblPermisos.Visible = true;
                // chkAutorizacion1, chkAutorizacion2 and chkAutorizacion3 all set the same
                // caption, so switching between these ranges leaves the title unchanged.
                gbSeleccionarUsuarios.Text = "Seleccionar los usuarios que deben autorizar el cheque";
                dgDisponibles1.Visible = true;
                btnAsignarMonto1.Visible = true;
                dgAutorizados1.Visible = true;
                btnVer1.Enabled = true;
                txtFirmas1.Visible = true;

                //Agregamos visibilidad de DataGrid de usuarios que pueden autorizar, cantidad de usuarios deben autorizar y boton para verificar 
                //usuarios disponibles. Cerramos DataGrid del usuarios anteriros y sus textbox de cantidad;

                //cerramos el 2
                dgDisponibles2.Visible = false;
                btnAsignarMonto2.Visible = false;
                dgAutorizados2.Visible = false;
                txtFirmas2.Visible = false;
                //cerramos el 3
                dgDisponibles3.Visible = false;
                btnAsignarMonto3.Visible = false;
                dgAutorizados3.Visible = false;
                txtFirmas3.Visible = false;
                //cerramos el 4
                dgDisponibles4.Visible = false;
                btnAsignarMonto4.Visible = false;
                dgAutorizados4.Visible = false;
                txtFirmas4.Visible = false;
                //cerramos el 5
                dgDisponibles5.Visible = false;
                btnAsignarMonto5.Visible = false;
                dgAutorizados5.Visible = false;
                txtFirmas5.Visible = false;
                //cerramos el 6
                dgDisponibles6.Visible = false;
                btnAsignarMonto6.Visible = false;
                dgAutorizados6.Visible = false;
                txtFirmas6.Visible = false;
            }
            else
            {
                //cerramos el 1
                dgDisponibles1.Visible = false;
                btnAsignarMonto1.Visible = false;
                dgAutorizados1.Visible = false;
                btnVer1.Enabled = false;
                txtFirmas1.Visible = false;

                // Runs before the visibility test below, so whatever this call leaves visible
                // decides whether the window shrinks.
                doVerificarAutorizaciones();

                //redefinimos el tamaño de la ventana si ya no hay DataGrid visibles
                if (dgDisponibles2.Visible == false && dgDisponibles3.Visible == false && dgDisponibles4.Visible == false && dgDisponibles5.Visible == false && dgDisponibles6.Visible == false)
                {
                    // Same value as configVentana's starting size, so the window returns to its
                    // compact layout.
                    this.Size = new Size(620, 441);
                    // Recentres at most once each time yaCentrado is set, then clears the flag.
                    if (yaCentrado)
                    {
                        CenterToScreen();
                        yaCentrado = false;
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as chkAutorizacion1 for range 2. Checking shows range 2's
        /// controls and hides those of ranges 1 and 3 to 6. Unchecking shrinks the window only when
        /// the grids of ranges 1 and 3 to 6 are all hidden.
        /// </summary>
        private void chkAutorizacion2_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAutorizacion2.Checked)
            {
                gbSeleccionarUsuarios.Visible = true;
                lblDisponibles.Visible = true;
                lblPermisos.Visible = true;
                gbSeleccionarUsuarios.Text = "Seleccionar los usuarios que deben autorizar el cheque";
                dgDisponibles2.Visible = true;
                btnAsignarMonto2.Visible = true;
                dgAutorizados2.Visible = true;
                btnVer2.Enabled = true;
                txtFirmas2.Visible = true;

                //Agregamos visibilidad de DataGrid de usuarios que pueden autorizar, cantidad de usuarios deben autorizar y boton para verificar 
                //usuarios disponibles. Cerramos DataGrid del usuarios anteriros y sus textbox de cantidad;
                //cerramos el 1
                dgDisponibles1.Visible = false;
                btnAsignarMonto1.Visible = false;
                dgAutorizados1.Visible = false;
                txtFirmas1.Visible = false;

                //cerramos el 3
                dgDisponibles3.Visible = false;
                btnAsignarMonto3.Visible = false;
                dgAutorizados3.Visible = false;
                txtFirmas3.Visible = false;
                //cerramos el 4
                dgDisponibles4.Visible = false;
                btnAsignarMonto4.Visible = false;
                dgAutorizados4.Visible = false;
                txtFirmas4.Visible = false;
                //cerramos el 5
                dgDisponibles5.Visible = false;
                btnAsignarMonto5.Visible = false;
                dgAutorizados5.Visible = false;
                txtFirmas5.Visible = false;
                //cerramos el 6
                dgDisponibles6.Visible = false;
                btnAsignarMonto6.Visible = false;
                dgAutorizados6.Visible = false;
                txtFirmas6.Visible = false;
            }
            else
            {
                //cerramos el 2
                dgDisponibles2.Visible = false;
                btnAsignarMonto2.Visible = false;
                dgAutorizados2.Visible = false;
                btnVer2.Enabled = false;
                txtFirmas2.Visible = false;

                // Called after range 2 is hidden and before the test below, so its effect on
                // visibility is part of the shrink decision.
                doVerificarAutorizaciones();

                //redefinimos el tamaño de la ventana si ya no hay DataGrid visibles
                if (dgDisponibles1.Visible == false && dgDisponibles3.Visible == false && dgDisponibles4.Visible == false && dgDisponibles5.Visible == false && dgDisponibles6.Visible == false)
                {
                    // Brings the window back to the 620x441 compact size.
                    this.Size = new Size(620, 441);
                    if (yaCentrado)
                    {
                        CenterToScreen();
                        yaCentrado = false;
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same pattern for range 3. Checking shows range 3's controls and hides ranges
        /// 1, 2 and 4 to 6. Unchecking hides range 3, runs doVerificarAutorizaciones, and shrinks
        /// the window only when the grids of ranges 1, 2 and 4 to 6 are hidden.
        /// </summary>
        private void chkAutorizacion3_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAutorizacion3.Checked)
            {
                gbSeleccionarUsuarios.Visible = true;
                lblDisponibles.Visible = true;
                lblPermisos.Visible = true;
                gbSeleccionarUsuarios.Text = "Seleccionar los usuarios que deben autorizar el cheque";
                dgDisponibles3.Visible = true;
                btnAsignarMonto3.Visible = true;
                dgAutorizados3.Visible = true;
                btnVer3.Enabled = true;
                txtFirmas3.Visible = true;

                //Agregamos visibilidad de DataGrid de usuarios que pueden autorizar, cantidad de usuarios deben autorizar y boton para verificar 
                //usuarios disponibles. Cerramos DataGrid del usuarios anteriros y sus textbox de cantidad;
                //cerramos el 1
                dgDisponibles1.Visible = false;
                btnAsignarMonto1.Visible = false;
                dgAutorizados1.Visible = false;
                txtFirmas1.Visible = false;

                //cerramos el 2
                dgDisponibles2.Visible = false;
                btnAsignarMonto2.Visible = false;
                dgAutorizados2.Visible = false;
                txtFirmas2.Visible = false;
                //cerramos el 4
                dgDisponibles4.Visible = false;
                btnAsignarMonto4.Visible = false;
                dgAutorizados4.Visible = false;
                txtFirmas4.Visible = false;
                //cerramos el 5
                dgDisponibles5.Visible = false;
                btnAsignarMonto5.Visible = false;
                dgAutorizados5.Visible = false;
                txtFirmas5.Visible = false;
                //cerramos el 6
                dgDisponibles6.Visible = false;
                btnAsignarMonto6.Visible = false;
                dgAutorizados6.Visible = false;
                txtFirmas6.Visible = false;
            }
            else
            {
                //cerramos el 3
                dgDisponibles3.Visible = false;
                btnAsignarMonto3.Visible = false;
                dgAutorizados3.Visible = false;
                btnVer3.Enabled = false;
                txtFirmas3.Visible = false;

                // The visibility check below reads the state that this call leaves behind.
                doVerificarAutorizaciones();

                //redefinimos el tamaño de la ventana si ya no hay DataGrid visibles
                if (dgDisponibles1.Visible == false && dgDisponibles2.Visible == false && dgDisponibles4.Visible == false && dgDisponibles5.Visible == false && dgDisponibles6.Visible == false)
                {
                    // Brings the window back to the same compact size set in configVentana.
                    this.Size = new Size(620, 441);
                    if (yaCentrado)
                    {
                        // Recentres only while yaCentrado is set, and resets the flag right after
                        // so the window is not recentred again.
                        CenterToScreen();
                        yaCentrado = false;
                    }
                }
            }
        }
    }
}
