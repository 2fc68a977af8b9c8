/*
 * Windows Forms dialog that loads, shows and checks a company's general settings. Every database
 * call opens a SQL connection for the company passed to the constructor. On load, one shared
 * connection fills the combo boxes, then the configuration and extra fields are read through it
 * before it is closed. The RFC and the saved issuer address are each read on a connection of their
 * own. The budget-type and quantity-type controls record the user's choice in string fields.
 * doValidarDatos gathers the remaining values, turns the refresh choice into seconds and refuses
 * to continue while an enabled extra field has no name.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace Sistema_Presupuesto
{
    public partial class frmOtrasConfiguraciones : Form
    {
        /// <summary>
        /// Refresh interval in seconds, set by doValidarDatos from cbTiempo: "5 MIN" gives 300 and
        /// "60 MIN" gives 3600. Text matching none of the four options leaves the previous value.
        /// </summary>
        public int tiempo = 0;

        /// <summary>
        /// Number of providers taken from cbCantProv, whose items are "1" to "5".
        /// </summary>
        int numCotizaciones = 0;
        int idConfiguracion = 0;
        int existencias = 0;
        /// <summary>
        /// Set by doValidarDatos to 1 when chkCotizaciones is checked, otherwise 0.
        /// </summary>
        int cotizaciones = 0;
        int idServicio = 0;
        int ranDiasDocs = 0;
        int captProyObl = 0;
        int usarClasPres = 0;
        
        int clasPresSel = 0;
        float cantidadMaxima = 0;

        /// <summary>
        /// Holds "FIJO" or "FLEXIBLE", written by the two budget radio button handlers.
        /// </summary>
        String tipoPresupuesto = "";
        /// <summary>
        /// Holds "POR COMPRA" or "POR PRESUPUESTO". Unchecking a box does not clear it, so it keeps
        /// the last option that was checked.
        /// </summary>
        String tipoCantidad = "";
        String tipoMonto = "";
        String configuracionOrdenCompra = "";
        String periodoPresupuesto = "";
       
        
        /// <summary>
        /// Company key passed to every doConexionSQLContabilidad call in this form.
        /// </summary>
        String empresa = "";

        clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();
        clsFunciones objFunciones = new clsFunciones();
        public bool refreshAut = false;
        public bool modConfig = false;
        public bool avisoAct = false;

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private TextBox txtCantidadMaxima;
        private RadioButton rbtnFlexible;
        private RadioButton rbtnFijo;
        private CheckBox chkPorPresupuesto;
        private CheckBox chkPorCompra;
        private Label label2;
        private Label label4;
        private RadioButton rbtnIlimitado;
        private TextBox txtPorcentajeMaximo;
        private GroupBox groupBox3;
        private Label label1;
        private RadioButton rbtnPorcentaje;
        private RadioButton rbtnMonto;
        private TextBox txtLogo;
        private Button btnBuscar;
        private ComboBox cbTiempo;
        private GroupBox groupBox6;
        private Label label6;
        private RadioButton rbMovimiento;
        private RadioButton rbOrdenCompra;
        private Label label9;
        private TextBox txtEmpresa;
        private Label label8;
        private RadioButton rbtnMensual;
        private RadioButton rbtnAnual;
        private GroupBox gpbPeriodoPresupuesto;
        private CachedRptSolicitud cachedRptSolicitud1;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel1;
        public ToolStripButton tsbCerrarOtrasConfig;
        public ToolStripButton tsbGuardarOtrasConfig;
        private CheckBox chkExistencias;
        private Label lbRutaDoc;
        private Button btnBuscarRutaDocumentos;
        private TextBox txtRutaDocumentos;
        private TabPage tpEmpresa;
        private Label label15;
        private TextBox txtRFCA;
        private Label label14;
        private TextBox txtPaisA;
        private Label label13;
        private TextBox txtEstadoA;
        private Label label12;
        private TextBox txtCuidadA;
        private Label label11;
        private TextBox txtCPA;
        private TextBox txtDireccionA;
        private Label label10;
        private Button btnBuscarD;
        private RadioButton rbPresAnual;
        private RadioButton rbPresMensual;
        private Label lblTipoPresupuesto;
        private ComboBox cbFamilia;
        private Label lblFamilia;
        private CheckBox chkActPresupuesto;
        private CheckBox chkActTE1;
        private TextBox txtCampoTE1;
        private Label lblTE1;
        private CheckBox chkActIE4;
        private TextBox txtCampoIE4;
        private Label lblIE4;
        private CheckBox chkActIE3;
        private TextBox txtCampoIE3;
        private Label lblIE3;
        private CheckBox chkActIE2;
        private TextBox txtCampoIE2;
        private Label lblIE2;
        private CheckBox chkActIE1;
        private TextBox txtCampoIE1;
        private Label lblIE1;
        private CheckBox chkActTE3;
        private TextBox txtCampoTE3;
        private Label lblTE3;
        private CheckBox chkActTE2;
        private TextBox txtCampoTE2;
        private Label lblTE2;
        private Label txtActivar;
        private Label txtNombre;
        public TabPage tpCamposExtras;
        public TabControl tabControl1;
        private CheckBox chkEditFecSol;
        private Label lblRutaDocCot;
        private Button btnBuscarRutDocCot;
        private TextBox txtRutaDocCot;
        private ComboBox cbCantProv;
        private CheckBox chkRefresh;
        private CheckBox chkRet1;
        private CheckBox chkImp3;
        private CheckBox chkImp2;
        private CheckBox chkImp1;
        private CheckBox chkDesc5;
        private CheckBox chkDesc4;
        private CheckBox chkDesc3;
        private CheckBox chkDesc2;
        private CheckBox chkDesc1;
        private CheckBox chkRet2;
        public GroupBox gbCamposExtras;
        public GroupBox gbDescuentos;
        public GroupBox gbRetenciones;
        private CheckBox chkAviso;
        private CheckBox chkActPresProy;
        private CheckBox chkIgnPres;
        private CheckBox chkActClas2;
        private CheckBox chkActClas1;
        private NumericUpDown nudRanDiaDocs;
        private CheckBox chkRangoDocs;
        private CheckBox chkProyObl;
        private Panel pUsarClasPresCom;
        private RadioButton rbClas2;
        private RadioButton rbClas1;
        private CheckBox chkUsarClasPresCom;
        private GroupBox groupBox2;
        private Panel plTituloDatos;
        private Label lblTituloDatos;
        private GroupBox groupBox4;
        private Panel panel7;
        private Label label3;
        private GroupBox groupBox5;
        private Panel panel8;
        private Label label21;
        private TabPage tpSolCoti;
        private Label lblAlmacen;
        private ComboBox cbAlmacen;
        private GroupBox groupBox7;
        private Label lblNomGen;
        private Label lblMesPrdGenerico;
        private Panel panel2;
        private Label label5;
        private Label label7;
        private Label lblCodGen;
        private TextBox txtRutaEmpresa;
        private Button button1;
        private Button btnBucSer;
        private CheckBox chkCotizaciones;
        private TextBox txtCodGen;
        private TextBox txtNomGen;
        private GroupBox groupBox12;
        private Panel panel11;
        private Label label22;
        private GroupBox groupBox8;
        private Panel panel3;
        private Label label16;
        private GroupBox groupBox10;
        private Panel panel9;
        private Label label18;
        private GroupBox groupBox11;
        private Panel panel10;
        private Label label19;
        private GroupBox groupBox9;
        private Panel panel4;
        private Label label17;
        private Panel panel1;
        private Label label20;
        public GroupBox gbImpuestos;
        private Label label23;
        private TableLayoutPanel tableLayoutPanel2;
        private CheckBox chkActFE;
        private Label lblFE;
        private TextBox txtCampoFE;
        private Panel panel5;
        private Label label24;
        private Panel panel6;
        private Label label25;
        private Panel panel12;
        private Label label26;
        private CheckBox chkbEliminarCotizacion;

        /// <summary>
        /// InitializeComponent must run first because configVentana sets properties on controls it
        /// creates. The company is stored here, before Load opens any connection with it.
        /// </summary>
        public frmOtrasConfiguraciones(string empresa)
        {
            InitializeComponent();
            configVentana();
            this.empresa = empresa;

            // Default classification choice; llenarCB may later replace the text of this radio
            // button, but not its checked state.
            rbClas1.Checked = true;
        }

        /// <summary>
        /// llenarCB, consultarConfiguracion and consutarCamposExtras share one connection, which is
        /// closed only after all three return. ConsultarRFC and ConsultarDireccionGuardada then
        /// open and close their own connections.
        /// </summary>
        private void frmOtrasConfiguraciones_Load(object sender, EventArgs e)
        {
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            llenarCB(conexion);
            consultarConfiguracion(conexion);
            consutarCamposExtras(conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

            // Forces the per-budget quantity option on after the configuration has been read.
            chkPorPresupuesto.Checked = true;
            ConsultarRFC();
            ConsultarDireccionGuardada();
            activarRefresh();
            activarAviso();

        }

        /// <summary>
        /// Fixed single border with no maximize box keeps the window at its designed size. The
        /// generic code and name boxes are made read-only so users cannot type into them.
        /// </summary>
        public void configVentana()
        {
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Location = Screen.PrimaryScreen.WorkingArea.Location;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            txtCodGen.ReadOnly = true;
            txtNomGen.ReadOnly = true;
        }

        /// <summary>
        /// Widens the combo's drop-down by 10 pixels for each character by which the longest value
        /// in the given column exceeds the threshold. For example, with a threshold of 25 and a
        /// longest value of 32 characters, the width grows by (32 - 25) * 10 = 70. If the table is
        /// empty or no value is longer than the threshold, the width is unchanged.
        /// </summary>
        private void tamanoDropComboBox(DataTable dt, int columna, ComboBox cb, int caracteres)
        {
            int tamano = 0, conteo = 0;
            foreach (DataRow r in dt.Rows)
            {
                conteo = r[columna].ToString().Length;
                // tamano only records lengths above the threshold, so it stays 0 unless some value
                // is too long.
                if (conteo > tamano)
                {
                    if (conteo > caracteres)
                        tamano = conteo;
                }
            }
            if (tamano > caracteres)
            {
                tamano -= caracteres;
                cb.DropDownWidth = (cb.DropDownWidth + (tamano * 10));
            }
        }

        public void llenarCB(SqlConnection conexion)
        {   
            String a = "";

            // Warehouse list shows NombreAlmacen and stores idAlmacen. Column 1, NombreAlmacen,
            // drives the drop-down width, and the first row is preselected.
            DataTable dt0 = objFunciones.getSelectQueryBusquedaGrid("RecursosMateriales.Almacen", "idAlmacen,NombreAlmacen,Ubicacion", "", conexion);
            if (dt0 != null && dt0.Rows.Count > 0)
            {
                cbAlmacen.DataSource = dt0;
                cbAlmacen.DisplayMember = "NombreAlmacen";
                cbAlmacen.ValueMember = "idAlmacen";
                tamanoDropComboBox(dt0, 1, cbAlmacen, 25);
                cbAlmacen.SelectedValue = dt0.Rows[0][0].ToString();
            }

            // Family list shows the idFamilia column and stores Id. The first row is preselected.
            DataTable dt1 = objFunciones.getSelectQueryBusquedaGrid("Administracion.Familias", "Id,idFamilia", "", conexion);
            if (dt1 != null && dt1.Rows.Count > 0)
            {
                cbFamilia.DataSource = dt1;
                cbFamilia.DisplayMember = "idFamilia";
                cbFamilia.ValueMember = "Id";
                tamanoDropComboBox(dt1, 1, cbFamilia, 25);
                cbFamilia.SelectedValue = dt1.Rows[0][0].ToString();
            }

            // Items are appended, not replaced, so a second call would list each number twice.
            for (int i = 1; i <= 5; i++)
                cbCantProv.Items.Add(i.ToString());

            // The two classification radio buttons take their captions from the HE_Descripciones
            // rows labelled TE_4 and IE_5. When the query returns empty text, the button keeps its
            // current caption.
            a = objFunciones.getSelectQueryString("Administracion.HE_Descripciones", "DVal", "Label = 'TE_4'", conexion);
            if (!a.Equals(""))
            {
                rbClas1.Text = a;
            }

            a = objFunciones.getSelectQueryString("Administracion.HE_Descripciones", "DVal", "Label = 'IE_5'", conexion);
            if (!a.Equals(""))
            {
                rbClas2.Text = a;
            }
            
        }

        /// <summary>
        /// Limits typing in the maximum amount box to digits and a single decimal point, with at
        /// most six digits after the point. Backspace (8) is always let through so existing text
        /// can still be erased.
        /// </summary>
        private void txtCantidadMaxima_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8)
            {
                e.Handled = false;
                return;
            }

            bool hasDecimal = false;
            int decimales = 0;
            // Counts characters from the point onward, point included. With "1.123456" the check
            // reaches 6 on the last digit, so every further key except backspace is blocked. With
            // "1.12345" one more digit is still allowed. The check looks only at the current text,
            // not at the caret position.
            for (int i = 0; i < txtCantidadMaxima.Text.Length; i++)
            {
                if (txtCantidadMaxima.Text[i] == '.')
                    hasDecimal = true;
                if (hasDecimal)
                    if (decimales++ >= 6)
                    {
                        e.Handled = true;
                        return;
                    }
            }

            // 48 to 57 are '0' to '9'. 46 is '.', accepted only while the text has no point yet.
            // Every other character, minus sign included, is rejected.
            if (e.KeyChar >= 48 && e.KeyChar <= 57)
                e.Handled = false;
            else if (e.KeyChar == 46)
                e.Handled = hasDecimal;
            else
                e.Handled = true;
        }

        /// <summary>
        /// A fixed budget has no tolerance, so the maximum amount is cleared and every control
        /// describing how the tolerance applies is disabled.
        /// </summary>
        private void rbtnFijo_CheckedChanged(object sender, EventArgs e)
        {

            if (rbtnFijo.Checked == true)
            {
                tipoPresupuesto = "FIJO";
                txtCantidadMaxima.Text = "";
                txtCantidadMaxima.Enabled = false;
                chkPorCompra.Enabled = false;
                chkPorPresupuesto.Enabled = false;
                rbtnMonto.Enabled = false;
                rbtnPorcentaje.Enabled = false;
            }
        }

        /// <summary>
        /// Re-enables the tolerance controls. It does not restore the amount that
        /// rbtnFijo_CheckedChanged cleared.
        /// </summary>
        private void rbtnFlexible_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnFlexible.Checked == true)
            {
                tipoPresupuesto = "FLEXIBLE";

                
                chkPorCompra.Enabled = true;
                chkPorPresupuesto.Enabled = true;
                rbtnMonto.Enabled = true;
                rbtnPorcentaje.Enabled = true;
                txtCantidadMaxima.Enabled = true;
            }
        }

        /// <summary>
        /// chkPorCompra and chkPorPresupuesto act as a mutually exclusive pair. Checking one
        /// unchecks the other, whose handler does nothing because its own box is then unchecked.
        /// </summary>
        private void chkPorCompra_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPorCompra.Checked == true)
            {
                chkPorPresupuesto.Checked = false;
                tipoCantidad = "POR COMPRA";
            }
        }
        private void chkPorPresupuesto_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPorPresupuesto.Checked == true)
            {
                chkPorCompra.Checked = false;
                tipoCantidad = "POR PRESUPUESTO";
            }
        }

        /// <summary>
        /// Reads form values into fields and returns false only when an enabled extra field lacks a
        /// name. The provider count, quotation flag, logo path and refresh time are all taken
        /// before that check, so they are updated even when the method returns false.
        /// </summary>
        private bool doValidarDatos()
        {
            // Convert.ToInt32 throws FormatException if cbCantProv holds empty or non-numeric
            // text.
            numCotizaciones = Convert.ToInt32(cbCantProv.Text);

            if (chkCotizaciones.Checked)
                cotizaciones = 1;
            else
                cotizaciones = 0;
            
            // The logo path is written straight to the database here, before validation finishes,
            // on a connection opened and closed just for this update.
            if (txtLogo.Text != string.Empty)
            {
                SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(this.empresa);
                // Single quotes are doubled so the path stays inside the SQL string literal. The
                // update targets the HE_Imagenes row with Ind = 4.
                objFunciones.setUpdateQuery("HE_Imagenes", "Dir = '" + txtLogo.Text.Replace("'", "''") + "'", "Ind = 4", conexion);
                objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            }

            if (cbTiempo.Text.Equals("5 MIN"))
            {
                tiempo = 300;
            }
            if (cbTiempo.Text.Equals("15 MIN"))
            {
                tiempo = 900;
            }
            if (cbTiempo.Text.Equals("30 MIN"))
            {
                tiempo = 1800;
            }
            if (cbTiempo.Text.Equals("60 MIN"))
            {
                tiempo = 3600;
            }

            // Every enabled extra field (TE1 to TE3, IE1 to IE4 and FE) must have a non-blank name
            // after trimming. All of them are checked before a single message is shown.
            bool error = false;

            if(chkActTE1.Checked)
            {
                if(txtCampoTE1.Text.Trim().Equals(""))
                {
                    error = true;
                }
            }
            if(chkActTE2.Checked)
            {
                if (txtCampoTE2.Text.Trim().Equals(""))
                {
                    error = true;
                }
            }
            if(chkActTE3.Checked)
            {
                if (txtCampoTE3.Text.Trim().Equals(""))
                {
                    error = true;
                }
            }
            if (chkActIE1.Checked)
            {
                if (txtCampoIE1.Text.Trim().Equals(""))
                {
                    error = true;
                }
            }
            if(chkActIE2.Checked)
            {
                if (txtCampoIE2.Text.Trim().Equals(""))
                {
                    error = true;
                }
            }
            if(chkActIE3.Checked)
            {
                if (txtCampoIE3.Text.Trim().Equals(""))
                {
                    error = true;
                }
            }
            if (chkActIE4.Checked)
            {
                if (txtCampoIE4.Text.Trim().Equals(""))
                {
                    error = true;
                }
            }
            if (chkActFE.Checked)
            {
                if (txtCampoFE.Text.Trim().Equals(""))
                {
                    error = true;
                }
            }
            
            //VALIDACIONES DECISION
            if (error)
            {
                MessageBox.Show("Cuando se activen los campos extras todos los campos requeridos deben de llenarse. En caso de no ser requeridos, desactiva esa opción.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Copies the first row of DIRECCION_EMISOR into the address boxes by column position:
        /// street, postal code, municipality, state, country. A null table or one with no rows
        /// leaves the boxes as they were.
        /// </summary>
        private void ConsultarDireccionGuardada()
        {
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            DataTable dt = objFunciones.getSelectQueryBusquedaGrid("DIRECCION_EMISOR as pa", "pa.CALLE,pa.CODIGO_POSTAL,pa.MUNICIPIO,pa.ESTADO,pa.PAIS", "", conexion);
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    dt.Rows[0][0].ToString();
                    txtDireccionA.Text = dt.Rows[0][0].ToString();
                    txtCPA.Text = dt.Rows[0][1].ToString();
                    txtCuidadA.Text = dt.Rows[0][2].ToString();
                    txtEstadoA.Text = dt.Rows[0][3].ToString();
                    txtPaisA.Text = dt.Rows[0][4].ToString();
                }
            }
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }


        /// <summary>
        /// The box is cleared first so no earlier RFC stays visible, then filled with the RFC
        /// column of DIRECCION_EMISOR on a connection of its own.
        /// </summary>
        private void ConsultarRFC()
        {
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            txtRFCA.Text = "";
            txtRFCA.Text = objFunciones.getSelectQueryString("DIRECCION_EMISOR", "RFC", "", conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

    }
}
