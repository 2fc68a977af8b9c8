/*
 * Windows Forms screen for quoting purchase requests against up to five supplier slots. The
 * constructor stores the caller's date format, company, entry route and user id. The Load handler
 * then reads company parameters through helper objects, opening a SQL connection for each query
 * and closing it afterwards. Those parameters decide which supplier slots, buttons and grids are
 * shown or enabled. The entry route decides how requests are loaded: all requests, or one request
 * opened automatically. If the comprobation concept is not valid, the screen is left locked.
 */
using CrystalDecisions.Shared;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Globalization;
using CrystalDecisions.CrystalReports.Engine;

namespace Sistema_Presupuesto
{
    public partial class frmCotizar : Form
    {

        #region Variables y objetos
        private int idUsuario;
        private int idProy;
        /// <summary>
        /// Set once in Load from Parametros3.actManejoPresProy, row IdParametros3 = 1.
        /// </summary>
        private int actManejoPresProy;
        private int tieneMovPresProy;
        /// <summary>
        /// Number of decimals for quantities, read from Parametros.NumeroDecimales. A stored 0 is
        /// replaced by 2.
        /// </summary>
        private int decimalesCant;
        private int sumCampExt;
        /// <summary>
        /// Filled in Load by getControlExistencias from row Idparametros3 = 8.
        /// getControlExistencias also writes this field directly.
        /// </summary>
        private bool controlExistencias;
        private bool resetDgvProv;
        private bool existeCONTPAQi;
        /// <summary>
        /// Starts false. Load sets it true only when the proyecto.Activo query returns 0, and
        /// nothing in this class resets it to false.
        /// </summary>
        private bool noIgnorarPresProy;
        private string ID1;
        private string ID2;
        private string ID3;
        private string ID4;
        private string ID5;
        /// <summary>
        /// Set to "4" in the constructor; the value is used as it stands.
        /// </summary>
        private string CIDDOCUMENTO;
        private string IDUsuarioSolicito;
        private string rutaDocSol;
        private string rutaDocCot;
        /// <summary>
        /// Filled in the constructor from the machine's current culture, unlike formatoFecha, which
        /// comes from the caller.
        /// </summary>
        private string validarFecha;
        private string formFecPC;
        private string ruta;
        private string empresa;
        private string formatoFecha;
        /// <summary>
        /// Starts as "Bloqueado" for every new instance.
        /// </summary>
        private string modo;
        private string idCot;
        private string formato;
        /// <summary>
        /// Each correoPrvN / CCcorreoPrvN pair holds the recipient and copy addresses for supplier
        /// slot N. The constructor initialises all ten to "".
        /// </summary>
        private string correoPrv1;
        private string CCcorreoPrv1;
        private string correoPrv2;
        private string CCcorreoPrv2;
        private string correoPrv3;
        private string CCcorreoPrv3;
        private string correoPrv4;
        private string CCcorreoPrv4;
        private string correoPrv5;
        private string CCcorreoPrv5;
        private string ArchDirectSolTemp;
        private string ArchDirectCotTemp;
        private DateTime fechaVenceLicencia;
        /// <summary>
        /// Eight strings, all set to "" in the constructor so no slot is ever null before use.
        /// </summary>
        private string[] camposExtras;
        /// <summary>
        /// Public so the caller can set it before the form loads. On the "MenuChat" route, Load
        /// passes it to doCargarSolicitudesEspecifico.
        /// </summary>
        public int idSolicitud;
        public bool modDoc;
        public bool rechDoc;
        private clsFuncionesConexionSQL objFuncionesConexionSQL;
        private clsFunciones objFunciones;
        private clsFuncionesSDKC objSDK;
        private clsFuncionesConexionSQL objConexion;
        /// <summary>
        /// Load and the helper methods use a local variable of the same name, so this field is not
        /// the connection they open and close.
        /// </summary>
        private SqlConnection conexion;
        private frmCamposExtras campExt;
        private FrmCorreosEnvio frmVentCorEnv;
        private FrmExistencias frmVentExistencias;
        private DialogResult dr;
        private DataTable dgvDetalleProv1;
        private DataTable dgvDetalleProv2;
        private DataTable dgvDetalleProv3;
        private DataTable dgvDetalleProv4;
        private DataTable dgvDetalleProv5;
        private DataTable dtTempMovPres;
        private DataTable dtProveedores;
        private DataTable dtTemp;
        private ClsMetodos metodos;
        private WaitFormFunc waitForm;

        #endregion Variables y objetos

        #region Controles
        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvSolicitudes;
        private TextBox txtBuscar;
        private Label lblBuscar;
        private TextBox txtID;
        private Button btnBorrar4;
        private Button btnBorrar2;
        private Button btnBorrar3;
        private TextBox txtObservaciones;
        private DataGridView dgvDetalleSolicitud;
        private Button btnBorrar5;
        private CachedRptSolicitud cachedRptSolicitud1;
        private CachedRptSolicitud cachedRptSolicitud2;
        private Button btnEditar1;
        private Button btnEditar5;
        private Button btnEditar4;
        private Button btnEditar3;
        private Button btnEditar2;
        private CheckBox cbCorreo5;
        private CheckBox cbCorreo4;
        private CheckBox cbCorreo2;
        private CheckBox cbCorreo1;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label4;
        private Label label3;
        private CheckBox chklHistorialProv;
        private Button btnCamExt;
        private CheckBox chkMisSolicitudes;
        private Panel panel5;
        private Label lblCodigoP;
        private Panel panel6;
        private Label label10;
        private Panel panel3;
        private Label txtConcepto;
        private Panel panel4;
        private Label label8;
        private Panel panel1;
        private Label txtSolicitud;
        private Panel panel2;
        private Label label5;
        private GroupBox groupBox1;
        private Panel panel7;
        private Label label9;
        private GroupBox groupBox2;
        private Panel panel9;
        private Label label7;
        private Panel panel21;
        private Label txtProv5;
        private Panel panel22;
        private Label label23;
        private Panel plProveedor4;
        private Label txtProv4;
        private Panel panel26;
        private Label label27;
        private Panel plCodigo4;
        private Label txtCod4;
        private Panel panel28;
        private Panel plProveedor2;
        private Label txtProv2;
        private Panel panel14;
        private Label label15;
        private Panel plCodigo3;
        private Label txtCod3;
        private Panel panel20;
        private Panel plProveedor1;
        private Label txtProv1;
        private Panel plLinea1;
        private Label label13;
        private Panel plCodigo2;
        private Label txtCod2;
        private Panel panel16;
        private Panel panel17;
        private Label txtProv3;
        private Panel panel18;
        private Label label19;
        private Panel plCodigo5;
        private Label txtCod5;
        private Panel panel24;
        private Panel plCodigo1;
        private Label txtCod1;
        private Panel panel10;
        private Panel panel30;
        private Label label12;
        private TabControl tcOpcionesSP;
        private TabPage tpSolicitud;
        private TabPage tpProveedor;
        private DataGridViewTextBoxColumn tipo;
        private DataGridViewTextBoxColumn codigo;
        private DataGridViewTextBoxColumn producto;
        private DataGridViewTextBoxColumn cantidad;
        private DataGridViewTextBoxColumn um;
        private DataGridViewTextBoxColumn existenciaAlmacen;
        private DataGridViewTextBoxColumn historialProveedor;
        private DataGridViewTextBoxColumn proveedor;
        private DataGridViewTextBoxColumn idunidad;
        private DataGridViewTextBoxColumn observacion;
        private DataGridViewTextBoxColumn idProducto;
        private DataGridViewTextBoxColumn cantTemp;
        private Panel panel29;
        private Panel panel8;
        private Panel panel11;
        private CheckBox cbCorreo3;
        private Panel panel12;
        private Panel panel13;
        private Panel panel15;
        private Label lblNombreP;
        private Panel panel19;
        private Label label16;
        private Button btnBorrar1;
        private TabPage tpObservacionesComprador;
        private TextBox txtObservacionComprador;
        private Panel panel54;
        private Label label43;
        private TabPage tpDetalle;
        private Panel panel23;
        private Label label18;
        private Button btnGuardarObservacionesComprador;
        private Panel plBarra;
        internal Button tsbSurtirAlmacenCotizar;
        internal Button tsbReenviarCotizar;
        internal Button tsbImprimirCotizar;
        internal Button tsbExistencia;
        internal Button tsbRechazarSolicitudCotizar;
        internal Button TSBReactivatS;
        internal Button tsbCotizar;
        private Label label1;
        private PictureBox pictureBox1;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel33;
        private Label lblClasificacion1;
        private Panel panel34;
        private Label lblNombreClasifiacion1;
        private Panel panel35;
        private Label lblClasificacion2;
        private Panel panel36;
        private Label lblNombreClasifiacion2;
        private Panel panel37;
        private Panel panel38;
        private Label label22;
        private TableLayoutPanel tableLayoutPanel3;
        private Button btnBuscarDoc;
        private Button btnVerPDF;
        private Button btnVerPDFCoti;
        private Panel panel39;
        private Label txtDocSol;
        private Panel panel40;
        private Label label2;
        private Panel panel41;
        private Label txtDocCoti;
        private Panel panel42;
        private Label label24;
        private Panel panel25;
        private Panel panel43;
        private Panel panel32;
        private Panel panel31;
        private Panel panel27;
        private Panel panel44;
        private Panel panel46;
        private Button tsbCancelarCotizar;
        private DataGridView dgvProveedores;
        private DataGridViewTextBoxColumn cID;
        private DataGridViewTextBoxColumn cCodigo;
        private DataGridViewTextBoxColumn cNombre;
        private DataGridViewTextBoxColumn cDenominacionComercial;
        #endregion Controles

        /// <summary>
        /// idCot defaults to "0" when the caller omits it. The string fields are first blanked and
        /// then overwritten with the parameters after InitializeComponent and configVentana have
        /// run. For example, formFecPC becomes "M/d/yyyy" under an en-US culture.
        /// </summary>
        public frmCotizar(string formatoFecha, string empresa, string ruta, int idUsuario, string idCot = "0")
        {
            controlExistencias = false;
            resetDgvProv = false;
            ID1 = ""; ID2 = ""; ID3 = ""; ID4 = ""; ID5 = "";
            CIDDOCUMENTO = "4"; IDUsuarioSolicito = ""; rutaDocSol = ""; rutaDocCot = "";
            // These assignments are provisional; ruta, empresa, formatoFecha and idCot are
            // replaced by the constructor arguments a few lines below.
            validarFecha = ""; formFecPC = ""; this.ruta = ""; this.empresa = ""; this.formatoFecha = ""; modo = "Bloqueado"; this.idCot = "";
            formato = ""; correoPrv1 = ""; CCcorreoPrv1 = ""; correoPrv2 = ""; CCcorreoPrv2 = ""; correoPrv3 = ""; CCcorreoPrv3 = ""; correoPrv4 = "";
            CCcorreoPrv4 = ""; correoPrv5 = ""; CCcorreoPrv5 = ""; ArchDirectSolTemp = ""; ArchDirectCotTemp = ""; camposExtras = new string[8];
            objFuncionesConexionSQL = new clsFuncionesConexionSQL(); objFunciones = new clsFunciones(); objSDK = new clsFuncionesSDKC();
            objConexion = new clsFuncionesConexionSQL(); waitForm = new WaitFormFunc();

            // InitializeComponent must run before configVentana, because configVentana sets
            // properties on the initialised form.
            InitializeComponent(); configVentana();

            this.ruta = ruta;
            this.empresa = empresa;
            this.idUsuario = idUsuario;
            this.formatoFecha = formatoFecha;
            this.idCot = idCot;
            this.formFecPC = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            formato = this.formatoFecha;
            this.camposExtras[0] = ""; this.camposExtras[1] = ""; this.camposExtras[2] = "";
            this.camposExtras[3] = ""; this.camposExtras[4] = ""; this.camposExtras[5] = "";
            this.camposExtras[6] = ""; this.camposExtras[7] = "";
        }

        /// <summary>
        /// Runs once when the form is shown. It reads its settings through a connection to the
        /// company database held open until the end of the method. The helper methods it calls open
        /// and close their own connections alongside it.
        /// </summary>
        private void frmCotizar_Load(object sender, EventArgs e)
        {
            SELECT_NombreClasificaciones();
            // These three toolbar buttons always start disabled here; nothing in this handler
            // enables them again.
            tsbExistencia.Enabled = false;
            tsbRechazarSolicitudCotizar.Enabled = false;
            tsbCotizar.Enabled = false;
            // Result is stored for other members. The false argument is passed to validarCONTPAQi
            // unchanged.
            existeCONTPAQi = objFunciones.validarCONTPAQi(false);

            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            actManejoPresProy = objFunciones.getSelectQueryInt("Parametros3", "actManejoPresProy", "IdParametros3 = 1", conexion);
            string valor = objFunciones.getSelectQueryString("Usuario", "Destino", "IdUsuario=" + idUsuario, conexion);
            // Exact, case-sensitive comparison: only a Destino of "Si" shows the "my requests"
            // filter; any other value, including "si", hides it.
            if (valor.Equals("Si"))
            {
                chkMisSolicitudes.Visible = true;
            }
            else
            {
                chkMisSolicitudes.Visible = false;
            }

            // The empty condition string means the query applies no filter on the proyecto table.
            if (objFunciones.getSelectQueryInt("proyecto", "Activo", "", conexion) == 0)
            {
                noIgnorarPresProy = true;
            }

            decimalesCant = objFunciones.getSelectQueryInt("Parametros", "NumeroDecimales", "", conexion);
            if (decimalesCant == 0)
            {
                decimalesCant = 2;
            }
            // Must run before the "MenuChat" branch, which checks rutaDocCot to decide whether the
            // quotation-document buttons stay enabled.
            CargarDirDocumentos();
            // Stays 0 on the "vieneMenu" route, so none of the supplier-slot controls below are
            // made visible on that route.
            int numCot = 0;
            controlExistencias = getControlExistencias();
            // Any route other than the two named values loads the full request list and keeps the
            // reactivate button disabled.
            if (ruta != "vieneMenu" && ruta != "MenuChat")
            {
                doCargarSolicitudes();
                numCot = getNumcotizaciones();
                TSBReactivatS.Enabled = false;
            }
            else if (ruta == "MenuChat")
            {
                numCot = getNumcotizaciones();
                doCargarSolicitudesEspecifico(idSolicitud);
                // Simulates a double-click on row 0, column 1 with a null sender, so the request
                // loaded just above is opened without user action.
                dgvSolicitudes_DoubleClick(null, new DataGridViewCellEventArgs(1, 0));
                // Checked after the simulated double-click. With no quotation-document folder
                // configured, searching for or viewing the quotation PDF is disabled.
                if (rutaDocCot.Equals(""))
                {
                    btnBuscarDoc.Enabled = false;
                    btnVerPDFCoti.Enabled = false;
                }
            }

            // Each threshold only turns a slot on; slots above the count keep their designer
            // visibility. For example, numCot = 3 shows slots 1 to 3, and any value of 5 or more
            // shows all five.
            if (numCot > 0)
            {
                cbCorreo1.Visible = true;
                txtCod1.Visible = true;
                txtProv1.Visible = true;
                btnBorrar1.Visible = true;
                btnEditar1.Visible = true;
            }
            if (numCot > 1)
            {
                cbCorreo2.Visible = true;
                txtCod2.Visible = true;
                txtProv2.Visible = true;
                btnBorrar2.Visible = true;
                btnEditar2.Visible = true;
            }
            if (numCot > 2)
            {
                cbCorreo3.Visible = true;
                txtCod3.Visible = true;
                txtProv3.Visible = true;
                btnBorrar3.Visible = true;
                btnEditar3.Visible = true;
            }
            if (numCot > 3)
            {
                cbCorreo4.Visible = true;
                txtCod4.Visible = true;
                txtProv4.Visible = true;
                btnBorrar4.Visible = true;
                btnEditar4.Visible = true;
            }
            if (numCot > 4)
            {
                cbCorreo5.Visible = true;
                txtCod5.Visible = true;
                txtProv5.Visible = true;
                btnBorrar5.Visible = true;
                btnEditar5.Visible = true;
            }

            bool RestriccionAlmacen = false;
            // Same column as getControlExistencias, but row IdParametros3 = 1. This row only
            // controls whether the "supply from warehouse" button is visible.
            RestriccionAlmacen = objFunciones.getSelectQueryBoolean("Parametros3", "CotizarConProv", "IdParametros3 = 1", conexion);
            if (!RestriccionAlmacen)
            {
                tsbSurtirAlmacenCotizar.Visible = false;
            }
            else
            {
                tsbSurtirAlmacenCotizar.Visible = true;
            }

            // Checked last, so on the "MenuChat" route the request already opened stays on screen.
            // The grids, tabs and action buttons are disabled afterwards and a warning is shown.
            if (!conceptoActivo(conexion))
            {
                TSBReactivatS.Enabled = false;
                tsbRechazarSolicitudCotizar.Enabled = false;
                tsbCotizar.Enabled = false;
                dgvSolicitudes.Enabled = false;
                dgvDetalleSolicitud.Enabled = false;
                tcOpcionesSP.Enabled = false;
                MessageBox.Show("El tipo de concepto de comprobación no es válido.", "Tipo de concepto", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

        #region Metodos y Funciones

        /// <summary>
        /// Called from the constructor. In WinForms, with StartPosition set to CenterScreen, the
        /// Location assigned here is not used when the form is first shown.
        /// </summary>
        public void configVentana()
        {
            StartPosition = FormStartPosition.CenterScreen;
            Location = Screen.PrimaryScreen.WorkingArea.Location;
            FormBorderStyle = FormBorderStyle.FixedSingle;//Fijar tamaño de la ventana
        }

        /// <summary>
        /// Reads the company's request-document folder and quotation-document folder into
        /// rutaDocSol and rutaDocCot, using a connection opened and closed within this method.
        /// </summary>
        private void CargarDirDocumentos()
        {
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            rutaDocSol = objFunciones.getSelectQueryString("EMPRESA", "RUTA_DOCUMENTOS", "", conexion);
            rutaDocCot = objFunciones.getSelectQueryString("EMPRESA", "RUTA_DOCUMENTOS_COTIZACION", "", conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

        //Cargar Número de cotizaciones
        private int getNumcotizaciones()
        {
            // The initial 1 is always overwritten by the query result before returning, so it
            // never reaches the caller.
            int numCot = 1;
            String sTabla, sCampos, sCondicion;
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            sTabla = "Parametros3";
            sCampos = "NumeroProv";
            sCondicion = "";
            // Parametros3.NumeroProv with no filter. Load compares the result with 0 to 4 to
            // decide how many supplier slots to show.
            numCot = objFunciones.getSelectQueryId(sTabla, sCampos, sCondicion, conexion);

            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            return numCot;
        }

        /// <summary>
        /// Reads Parametros3.CotizarConProv for row Idparametros3 = 8 through
        /// getSelectQueryReporte. It stores the result in controlExistencias and also returns it,
        /// so the caller's assignment writes the same value again.
        /// </summary>
        private bool getControlExistencias()
        {
            string sTabla, sCampos, sCondicion;
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            sTabla = "Parametros3";
            sCampos = "CotizarConProv";
            sCondicion = "Idparametros3 = 8";
            controlExistencias = objFunciones.getSelectQueryReporte(sTabla, sCampos, sCondicion, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            return controlExistencias;
        }


        #endregion Metodos y Funciones
    }
}
