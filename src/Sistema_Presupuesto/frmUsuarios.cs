/*
 * Manages the budget system's users: it lists them in a grid and fills the department, position
 * and role combo boxes used to edit them. Load runs SELECT_Usuarios first, then reads departments
 * and positions over one connection, then calls SELECT_Rol, which opens its own connection. Each
 * connection comes from objFuncionesConexionSQL using the company name given to the constructor,
 * and is closed after its reads. Stored passwords whose row is flagged in the Cadenas.txtEstatus
 * column are decrypted in memory before the table is bound to the grid. Double-clicking a grid row
 * switches the form to edit mode, enables the edit fields and disables bulk loading from Excel,
 * then hands off to Selecciona.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text;
using System.Net.Mail;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.OleDb;
using OfficeOpenXml;
using System.Media;
using System.Security.Cryptography;

namespace Sistema_Presupuesto
{
    public partial class frmUsuarios : Form
    {
        /// <summary>
        /// Holds the IdUsuario value passed to the constructor.
        /// </summary>
        private int id;
        int activoTemp;
        /// <summary>
        /// Set to true by a grid double-click just before Selecciona runs, so Selecciona sees it
        /// already set.
        /// </summary>
        private bool carga;
        DataTable dt = null;
        DataTable dtDeptosAgr = null;
        DataTable dtDeptosNoAgr = null;
        private byte[] firmaDigital;
        /// <summary>
        /// Company name used to open every connection; SELECT_Rol shows a message and
        /// SELECT_Usuarios does nothing when it is blank after trimming.
        /// </summary>
        string empresa;
        string formatoFecha;
        /// <summary>
        /// Starts as Cadenas.txtModo and becomes Cadenas.txtEditar when a user row is
        /// double-clicked.
        /// </summary>
        string modo = Cadenas.txtModo;
        string usuarioSelec = "Selc";

        clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();
        clsFunciones objFunciones = new clsFunciones();
        WaitFormFunc waitForm = new WaitFormFunc();
        /// <summary>
        /// Replaced by a new table on each SELECT_Usuarios call, and bound to dgvUsuarios with any
        /// decrypted passwords written into it.
        /// </summary>
        private DataTable dtUsuarios;

        private System.ComponentModel.IContainer components = null;
        private TextBox txtNombreUsuario;
        private TextBox txtUsuario;
        private Label label5;
        private TextBox txtPassword;
        private Label label6;
        private TextBox txtConfirmarPassword;
        private Label label2;
        private ToolTip toolTip1;
        private ComboBox cbDepartamento;
        private Label lblDepto;
        private Label lblPuesto;
        private ComboBox cbPuesto;
        private TextBox txtFirma;
        private CheckBox chkFirma;
        private CachedRptSolicitud cachedRptSolicitud1;
        private Button btnDelegarFirmas;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel1;
        public ToolStripButton tsbPermisos;
        public ToolStripButton tsbAgregar;
        public ToolStripButton tsbCerrar;
        public ToolStripButton tsbAceptar;
        public ToolStripButton tsbEliminar;
        private Label label4;
        private TabControl tabControl2;
        private TabPage tpDatos;
        private TabPage tpConsulta;
        private Label label7;
        private Button btnBuscarRuta;
        private TextBox txtRutaExcel;
        private Button btnCargarUsuarios;
        private CheckBox chkPerVisto;
        private TabPage tpCorreo;
        private GroupBox gbUsuarios;
        private Label lbServidor;
        private Label lbPuerto;
        private TextBox textBox1;
        private TextBox textBox2;
        private CheckBox chkConsulta;
        private Button btnQuitar;
        private Button btnAgregar;
        private DataGridView dgvDepartamento2;
        private DataGridView dgvDepartamento1;
        private RadioButton rbSeleccionar;
        private RadioButton rbTodos;
        private Label label3;
        private CheckBox chkbConfiguracionEspecial;
        private TextBox txtCorreo;
        private Label label1;
        private TextBox txtID;
        private TextBox txtPassCorreo;
        private TextBox txtTelUsuario;
        private Label lblTelUsuario;
        private PictureBox pbFirmaDigital;
        private Button btnDirFirmaDig;
        private Button btnBorrarFirma;
        private CheckBox chkVerImp;
        private Label lblNoPerm;
        private Label lblPerm;
        private Label label8;
        private Button btnReportUsuarios;
        private CheckBox chkRecCon;
        private CheckBox chkActivo;
        private Panel plTituloDatos;
        private Label lblTituloDatos;
        private GroupBox groupBox1;
        private Panel panel2;
        private Label label10;
        private Panel panel1;
        private Label label9;
        private Panel panel5;
        private Panel panel4;
        private Panel panel3;
        private Label label11;
        private TabPage tpFirma;
        private Label label18;
        private Panel panel9;
        private Label label16;
        private Panel panel10;
        private Label label17;
        private CheckBox chkbViernes;
        private Panel panel6;
        private Label label12;
        private CheckBox chkbJueves;
        private CheckBox chkbMiercoles;
        private Panel panel7;
        private Label label14;
        private CheckBox chkbMartes;
        private Label label13;
        private CheckBox chkbLunes;
        private Panel panel11;
        private Label label19;
        private Panel panel8;
        private Label label15;
        private CheckBox chkbSabado;
        private CheckBox chkbDomingo;
        private TextBox txtBusquedaUsuario;
        private Label label20;
        private CheckBox chkMostrarAct;
        private DataGridView dgvUsuarios;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private ComboBox cbRoles;
        private Panel panel12;
        private Label label21;
        private DataGridViewTextBoxColumn cID;
        private DataGridViewTextBoxColumn cUsuario;
        private DataGridViewTextBoxColumn cNombre;
        private DataGridViewTextBoxColumn cPassword;
        private DataGridViewTextBoxColumn cNombreDepartamento;
        private DataGridViewTextBoxColumn cNombrePuesto;
        private DataGridViewTextBoxColumn cFirmaAutorizada;
        private DataGridViewTextBoxColumn cFirma;
        private DataGridViewTextBoxColumn cCorreo;
        private DataGridViewTextBoxColumn cConsulta;
        private DataGridViewTextBoxColumn cPasswordCorreo;
        private DataGridViewTextBoxColumn cVisto;
        private DataGridViewTextBoxColumn cTodosDepartamentos;
        private DataGridViewTextBoxColumn cTelefonoUsuario;
        private DataGridViewTextBoxColumn cVerImportes;
        private DataGridViewTextBoxColumn cRecConformidad;
        private DataGridViewTextBoxColumn cEstatusUsuario;
        private DataGridViewTextBoxColumn cPermisoCapturarSolicitud;
        private DataGridViewTextBoxColumn cIDRol;


        /// <summary>
        /// InitializeComponent must run before configVentana, because configVentana sets properties
        /// on controls that it creates; the company, user id and date format are stored only after
        /// that.
        /// </summary>
        public frmUsuarios(string recibeEmpresa, string recibeRuta, int IdUsuario, string formatoFecha)
        {
            InitializeComponent();
            configVentana();
            this.empresa = recibeEmpresa;
            this.id = IdUsuario;
            this.formatoFecha = formatoFecha;
        }

        /// <summary>
        /// Any exception in the sequence shows one message box and skips the remaining steps, so a
        /// failed user query leaves the combo boxes and roles unloaded.
        /// </summary>
        private void frmUsuarios_Load(object sender, EventArgs e)
        {                        
            try
            {
                string SQL, SQL2, SQL3;

                SQL = "";
                SQL2 = "";
                SQL3 = "";
                SELECT_Usuarios();


                SqlConnection myCnn = new SqlConnection();
                // The connection created on the line above is replaced by the one the helper
                // returns for this company.
                myCnn = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                SQL = "SELECT idDepartamento,Nombre_Departamento from Presupuesto_Depto";
                SQL2 = "idDepartamento";
                SQL3 = "Nombre_Departamento";
                DataTable data = objFunciones.getSelectQueryBusquedaGrid(SQL, myCnn);
                if (data != null)
                {

                    // The value and display members are set before DataSource, and SelectedIndex
                    // is then set to -1 so no department is preselected.
                    cbDepartamento.ValueMember = Cadenas.txtIdDepartamento;
                    cbDepartamento.DisplayMember = Cadenas.txtDepartamento;
                    cbDepartamento.DataSource = data.DefaultView;
                    cbDepartamento.SelectedIndex = -1;
                    // Column 1 of this result is Nombre_Departamento, so the drop-down width
                    // follows the longest department name beyond 14 characters.
                    tamanoDropComboBox(data, 1, cbDepartamento, 14);
                }

                SQL = "SELECT ID_PUESTO,NOMBRE_PUESTO FROM Presupuesto_Puestos";
                SQL2 = "NOMBRE_PUESTO";
                SQL3 = "ID_PUESTO";
                DataTable data2 = objFunciones.getSelectQueryBusquedaGrid(SQL, myCnn);
                if (data2 != null)
                {
                    
                    cbPuesto.DisplayMember = Cadenas.txtNombrePuesto;
                    cbPuesto.DataSource = data2.DefaultView;

                    cbPuesto.SelectedIndex = -1;
                    // Widens the drop-down from the lengths in column 0 of the result, which is
                    // ID_PUESTO in this query.
                    tamanoDropComboBox(data2, 0, cbPuesto, 14);
                }
                // Both lookups above share myCnn, so it is closed only after the second query.
                objFuncionesConexionSQL.doCerrarConexionSQL(myCnn);
                
                SELECT_Rol();
                

            }
            catch (Exception ex)
            {
                MessageBox.Show(Cadenas.txtErrSobreNom + ex.Message,Cadenas.txtErrorRelatedUsers,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Loads active roles ordered by idRol into cbRoles, showing "role - description" with
        /// idRol as the value. The combo box is bound only when at least one row comes back; an
        /// empty result leaves any earlier binding in place. A blank company and a connection that
        /// is not open each show their own error message.
        /// </summary>
        public void SELECT_Rol()
        {
            StringBuilder sSql = new StringBuilder();
            ClsMetodos MTD = new ClsMetodos();
            SqlConnection cnn = new SqlConnection();
            DataTable dtRol = new DataTable();

            try
            {
                if (empresa.Trim().Length > 0)
                {
                    cnn = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    if (cnn != null && cnn.State == ConnectionState.Open)
                    {
                        sSql.Clear();
                        // RTRIM strips trailing padding before the join, so 'ADMIN   ' with
                        // description 'Administrador' displays as 'ADMIN - Administrador'; in SQL
                        // Server with default settings, a NULL descripcion makes the whole
                        // displayed text NULL.
                        sSql.AppendLine("SELECT RTRIM(roles)+' - '+descripcion roles,idRol ");
                        sSql.AppendLine("FROM dbo.Presupuesto_Roles ");
                        sSql.AppendLine("WHERE activo=1 ");
                        sSql.AppendLine("ORDER BY idRol ");

                        dtRol = objFunciones.getSelectQueryBusquedaGrid(sSql.ToString(), cnn);

                        if (dtRol != null && dtRol.Rows.Count > 0)
                        {
                            // Unlike the department combo box, DataSource is assigned here before
                            // the display and value members.
                            cbRoles.DataSource = dtRol;
                            cbRoles.DisplayMember = Cadenas.txtroles;
                            cbRoles.ValueMember = Cadenas.txtidRol;
                        }
                        objFuncionesConexionSQL.doCerrarConexionSQL(cnn);
                    }
                    else
                    {
                        MessageBox.Show(Cadenas.txtNoRole, Cadenas.txtUsr, 
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(Cadenas.txtCnnFail, Cadenas.txtUsr, 
                        MessageBoxButtons.OK,MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Cadenas.txtErrSobreNom + ex.Message, Cadenas.txtUsr, 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region "Métodos"

        /// <summary>
        /// Fixes the window size and centers it, then disables every permission check box, the
        /// all/selected department radio buttons and the department transfer grids and buttons.
        /// Those grids are also made read-only, with no row headers and no new-row line.
        /// </summary>
        public void configVentana()
        {
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            this.Location = Screen.PrimaryScreen.WorkingArea.Location;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            chkbConfiguracionEspecial.Enabled = false;
            chkFirma.Enabled = false;
            chkConsulta.Enabled = false;
            chkPerVisto.Enabled = false;
            chkVerImp.Enabled = false;
            rbTodos.Enabled = false;
            rbSeleccionar.Enabled = false;
            chkRecCon.Enabled = false;

            // "All departments" is the default choice, so the per-department grids and buttons
            // start disabled.
            rbTodos.Checked = true;
            btnAgregar.Enabled = false;
            btnQuitar.Enabled = false;
            dgvDepartamento1.Enabled = false;
            dgvDepartamento2.Enabled = false;
            dgvDepartamento1.RowHeadersVisible = false;
            dgvDepartamento2.RowHeadersVisible = false;
            dgvDepartamento1.AllowUserToAddRows = false;
            dgvDepartamento2.AllowUserToAddRows = false;
            dgvDepartamento1.ReadOnly = true;
            dgvDepartamento2.ReadOnly = true;
            dgvDepartamento1.BackgroundColor = Color.White;
            dgvDepartamento2.BackgroundColor = Color.White;
        }

        /// <summary>
        /// Adds width to a combo box drop-down when a value in the given column is longer than
        /// caracteres. Each extra character adds 10 pixels to the current width. For example, with
        /// caracteres 14 and a longest value of 20 characters, the excess is 6 and the width grows
        /// by 60. The increase is added to the existing width, so calling this again on the same
        /// combo box widens it again.
        /// </summary>
        private void tamanoDropComboBox(DataTable dt, int columna, ComboBox cb, int caracteres)
        {
            int maxLong = 0;
            int longitudString = 0;

            foreach (DataRow rowDepto in dt.Rows)
            {
                // A DBNull cell converts to an empty string and counts as length 0.
                longitudString = rowDepto[columna].ToString().Length;

                if (longitudString > maxLong)
                {
                    // Only lengths above the threshold are recorded, so maxLong stays 0 and the
                    // width is unchanged when every value fits.
                    if (longitudString > caracteres)
                    {
                        maxLong = longitudString;
                    }

                }
            }

            if (maxLong > caracteres)
            {
                maxLong = maxLong - caracteres;
                cb.DropDownWidth = cb.DropDownWidth + (maxLong * 10);
            }
        }

        /// <summary>
        /// Switches the form into edit mode for the clicked user. It enables the identity,
        /// password, phone, status, department, position and role fields, plus the permissions and
        /// delete buttons. Add is disabled and Accept is enabled.
        /// </summary>
        private void dgvUsuarios_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            modo = Cadenas.txtEditar;

            txtConfirmarPassword.Enabled = true;
            txtNombreUsuario.Enabled = true;
            txtPassword.Enabled = true;
            txtUsuario.Enabled = true;
            chkActivo.Enabled = true;
            txtTelUsuario.Enabled = true;
            
            tsbPermisos.Enabled = true;
            tsbEliminar.Enabled = true;
            cbDepartamento.Enabled = true;
            cbPuesto.Enabled = true;
            cbRoles.Enabled = true;

            tsbAgregar.Enabled = false;
            tsbAceptar.Enabled = true;



            //Carga Usuarios masivo

            btnBuscarRuta.Enabled = false;
            // Bulk loading from Excel does not apply while a single user is being edited, so its
            // controls are disabled and the path is cleared.
            btnCargarUsuarios.Enabled = false;
            txtRutaExcel.Text = "";
            txtRutaExcel.Enabled = false;
            
            txtPassCorreo.Enabled = true;

            // carga is set before Selecciona so that it is already true while Selecciona runs.
            carga = true;
            Selecciona();
        }

        /// <summary>
        /// Fills dgvUsuarios with every user whose Usuario is neither NULL nor empty, newest
        /// idUsuario first. Passwords are decrypted where a row's status flag is true. A blank
        /// company or a connection that is not open returns without a message, leaving dtUsuarios
        /// as a new empty table and the grid on its previous source.
        /// </summary>
        public void SELECT_Usuarios()
        {
            dtUsuarios = new DataTable();
            StringBuilder sSql = new StringBuilder();
            SqlConnection cnn = new SqlConnection();
            string strPass = "";
            bool bEncripta = false;

            if (empresa.Trim().Length > 0)
            {
                cnn = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                if (cnn != null && cnn.State == ConnectionState.Open)
                {

                    sSql.AppendLine("");
                    sSql.AppendLine("SELECT  dbo.Presupuesto_Usuario.idUsuario AS ID, dbo.Presupuesto_Usuario.Usuario, ");
                    sSql.AppendLine("dbo.Presupuesto_Usuario.Nombre, dbo.Presupuesto_Usuario.Palabra_Secreta AS Password,");
                    sSql.AppendLine("dbo.Presupuesto_Depto.Nombre_Departamento AS NombreDepartamento,");
                    sSql.AppendLine("dbo.Presupuesto_Puestos.NOMBRE_PUESTO AS NombrePuesto, ");
                    sSql.AppendLine("dbo.Presupuesto_Usuario.FIRMA_AUT AS [FirmaAutorizada], ");
                    sSql.AppendLine("dbo.Presupuesto_Usuario.Firma, dbo.Presupuesto_Usuario.Correo, Consulta, PasswordCorreo, ");
                    sSql.AppendLine("VistoBueno AS Visto, TodosDepartamentos as [Todos Departamentos], ");
                    sSql.AppendLine("dbo.Presupuesto_Usuario.Telefono as [Telefono Usuario], dbo.Presupuesto_Usuario.VerImportes as [Ver Importes], ");
                    sSql.AppendLine("dbo.Presupuesto_Usuario.RecibeConformidad as [Recibe Conformidad], ");
                    sSql.AppendLine("dbo.Presupuesto_Usuario.Activo, PermisoCapturarSolicitud, dbo.Presupuesto_Usuario.idRol ");
                    // NOLOCK reads do not wait for locks held by other transactions, so
                    // uncommitted changes can appear in the list.
                    sSql.AppendLine("FROM dbo.Presupuesto_Usuario WITH (NOLOCK) ");
                    // These are inner joins, so users without a matching department or position
                    // are left out of the grid.
                    sSql.AppendLine("INNER JOIN dbo.Presupuesto_Depto WITH (NOLOCK) ");
                    sSql.AppendLine("ON dbo.Presupuesto_Usuario.idDepartamento = Presupuesto_Depto.idDepartamento ");
                    sSql.AppendLine("INNER JOIN dbo.Presupuesto_Puestos WITH (NOLOCK) ");
                    sSql.AppendLine("ON dbo.Presupuesto_Usuario.idPuesto = Presupuesto_Puestos.ID_PUESTO ");
                    sSql.AppendLine("WHERE dbo.Presupuesto_Usuario.Usuario IS NOT NULL ");
                    sSql.AppendLine("AND dbo.Presupuesto_Usuario.Usuario != '' ");
                    sSql.AppendLine("ORDER BY dbo.Presupuesto_Usuario.idUsuario DESC");

                    dtUsuarios = objFunciones.getSelectQueryBusquedaGrid(sSql.ToString(), cnn);
                    // The connection is closed before the rows are processed; decryption works
                    // only on the in-memory table.
                    objFuncionesConexionSQL.doCerrarConexionSQL(cnn);
                    // With no rows, the grid is not rebound and the report button is not enabled.
                    if (dtUsuarios == null || dtUsuarios.Rows.Count == 0)
                    {
                        MessageBox.Show(Cadenas.txtLBNC1, Cadenas.txtTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        btnReportUsuarios.Enabled = true;
                        //Descencriptamos contraseñas:
                        #region"Desencriptar la contraseña"

                        strPass = "";
                        bEncripta = false;

                        foreach(DataRow row in dtUsuarios.Rows)
                        {
                            // The flag cell's text must be "True" or "False"; a DBNull cell
                            // becomes an empty string, Convert.ToBoolean throws, and the exception
                            // leaves this method, where Load's handler catches it.
                            bEncripta = Convert.ToBoolean(row[Cadenas.txtEstatus].ToString());

                            if(bEncripta == true)
                            {
                                strPass = objFunciones.Desencriptar(row[Cadenas.txtCPasswo].ToString());
                                // Only the in-memory cell is overwritten with the decrypted text;
                                // the stored value in the database is unchanged.
                                row[Cadenas.txtCPasswo] = strPass;
                            }
                        }

                        #endregion

                        dgvUsuarios.DataSource = dtUsuarios;
                        // Headers are centered and columns fill the grid width. Rows are then
                        // shown or hidden by Activo state through esconderMostrarFilasDGV, which
                        // is passed the inverse of chkMostrarAct and the selection marker "Selc".
                        dgvUsuarios.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        //Ajustamos ancho de celdas
                        dgvUsuarios.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                        //Mostramos/ocultamos filas dependiendo si el usuario esta Activo o no
                        esconderMostrarFilasDGV(dgvUsuarios, !chkMostrarAct.Checked, "Selc");
                    }
                }
            }
        }
        #endregion
    }
}
