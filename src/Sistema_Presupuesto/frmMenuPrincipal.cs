/*
 * Sets up the main window of the budgeting system. The constructor stores the user, date format,
 * company, path, budget period and two startup flags it is given. It then gives a two-column
 * string table its schema and opens a SQL connection for the company to read a base period. From
 * that period and the licence expiry date returned by ClsMetodos it builds the window caption,
 * then hides three menu items and records the machine's short date pattern. Helper objects for
 * general functions, SQL connections and a wait form are field initializers, so they already exist
 * when the constructor body runs. DisableCloseButton uses four user32 imports to strip the last
 * two entries of the window's system menu, and the closing handler only reports exceptions.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using static Sistema_Presupuesto.clsFunciones;
using static Sistema_Presupuesto.frmModificarOrdenCompra;
using CrystalDecisions.Shared;
using System.Runtime.InteropServices;
using System.Globalization;

namespace Sistema_Presupuesto
{
    public partial class frmMenuPrincipal : Form
    {
        private DataTable dtOrdenesCompraAutorizadas;
        private DataTable dtCotizacionesCapturadas;
        /// <summary>
        /// The constructor declares a local variable with this same name, so the connection it
        /// opens for the base-period lookup is stored in that local, not in this field.
        /// </summary>
        private SqlConnection conexion;
        /// <summary>
        /// Copied from the constructor's usuario argument; idUsuarioPrin below is not set anywhere
        /// in the code here.
        /// </summary>
        private int idUsuario;
        private int idUsuarioPrin;
        /// <summary>
        /// Date format supplied by the caller, kept apart from formFecPC, which the constructor
        /// reads from the machine's current culture.
        /// </summary>
        private string formatoFecha;
        private int idDepartamentoUsuario;
        private int autorizadas=0;
        private int porAutorizar=0;
        int solicitudesGeneradas = 0;
        /// <summary>
        /// Company passed in by the caller; the constructor hands it to doConexionSQLContabilidad
        /// to pick the database it connects to.
        /// </summary>
        private string empresa;
        private string ruta;
        private bool refresh = false;
        ClsMetodos metodos;
        /// <summary>
        /// Field initializers run before the constructor body, so this helper is ready when the
        /// constructor calls getSelectQueryString on it.
        /// </summary>
        private clsFunciones objFunciones = new clsFunciones();
        /// <summary>
        /// Also built at field initialization; the constructor depends on it for the connection
        /// that the base-period query runs on.
        /// </summary>
        clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();
        private bool chk1 = false;
        private bool chk2 = false;
        private bool chk3 = false;
        private bool chk4 = false;
        private Boolean mostrarAuto = false;
        /// <summary>
        /// Budget period from the constructor argument of the same name; assigned through this.
        /// because the parameter hides the field.
        /// </summary>
        private string periodoPresupuesto;
        private bool boolVisto = false;
        private bool boolVerImp = false;
        /// <summary>
        /// Set from the constructor's refreshAut argument; as with mostarAviso, the this. prefix is
        /// what sends the value to the field instead of back to the parameter.
        /// </summary>
        private bool refreshAut = false;
        private bool mostarAviso = false;
        private bool inicioMedida = false;
        private DataTable dt;
        /// <summary>
        /// Created empty here so the constructor can add its two string columns, Columna1 and
        /// Columna2; each form instance gets its own table with exactly that schema.
        /// </summary>
        private DataTable dtOrdenesPorAutorizar = new DataTable();
        private int ranDiasDoc = 0;
        private int ranDiasDocExtra = 0;
        private bool inicio0 = false;
        private bool inicio1 = false;
        private bool inicio2 = false;
        private bool inicio3 = false;
        private bool inicio4 = false;
        private bool existeCONTPAQi;
        private string correoUsuario = "";
        private string nombreUsuario;
        private bool sinCaptura = false;
        private bool conParciales = false;
        private bool filtroSinOC = false;
        private int idDocComercial = 0;
        private DateTime fechaVenceLicencia;
        /// <summary>
        /// One wait-form helper per window instance, created together with the form.
        /// </summary>
        private WaitFormFunc waitForm = new WaitFormFunc();
        private string validarFecha = "";
        /// <summary>
        /// Filled in the constructor from CultureInfo.CurrentCulture, for example M/d/yyyy on an
        /// en-US machine; it is read once, so a culture change after the form is built is not
        /// reflected here.
        /// </summary>
        private string formFecPC = "";
        private bool activarRangoDiasDocumentos = false;
        private bool provieneMasDocs = false;
        private int idProySelFil = 0;
        private int idProySelFilTemp = 0;
        private int[] arrColums = null;
        private string fechaConRango = "";
        private string[] strArrTemp;

        /// <summary>
        /// The constructor sets Visible on tsmiAutorizarOrdenes, tsmiEnvComercial and
        /// tsmiMasDocumentos right after InitializeComponent, so it relies on that call having
        /// created these controls; the public ones can be reached by other forms holding a
        /// reference to this window.
        /// </summary>
        private IContainer components = null;
        public TabControl lblCantidadSA;
        public TabPage tpOrdenes;
        public System.Windows.Forms.Timer Refrescar;
        public MenuStrip menuStrip1;
        public ToolStripMenuItem catálogosToolStripMenuItem;
        public ToolStripMenuItem usuariosToolStripMenuItem1;
        public ToolStripMenuItem departamentosToolStripMenuItem1;
        public ToolStripMenuItem proveedoresToolStripMenuItem1;
        public ToolStripMenuItem productosToolStripMenuItem1;
        public ToolStripMenuItem PuestosToolStripMenuItem1;
        public ToolStripMenuItem módulosToolStripMenuItem;
        public ToolStripMenuItem solicitudesToolStripMenuItem;
        public ToolStripMenuItem cotizacionesToolStripMenuItem2;
        public ToolStripMenuItem envíoDeCotizacionesToolStripMenuItem;
        public ToolStripMenuItem capturaDeCotizacionesToolStripMenuItem1;
        public ToolStripMenuItem tsmiOrdenesCompra;
        public ToolStripMenuItem consultaDeSolicitudesToolStripMenuItem;
        public ToolStripMenuItem configuracionesToolStripMenuItem;
        public ToolStripMenuItem firmasDeAutorizaciónToolStripMenuItem1;
        public ToolStripMenuItem avisosToolStripMenuItem;
        public ToolStripMenuItem ayudaToolStripMenuItem;
        public ToolStripMenuItem acercaDeToolStripMenuItem1;
        public ToolStripMenuItem manualDeUsuarioToolStripMenuItem1;
        public ToolStripMenuItem salirToolStripMenuItem;
        private TabPage tpAutorizada;
        private TabPage tpPorAutorizar;
        private CachedRptSolicitud cachedRptSolicitud1;
        private TabPage tpSolicitudAutorizada;
        private CachedRptSolicitud cachedRptSolicitud2;
        private CachedRptSolicitud cachedRptSolicitud3;
        private ToolStripMenuItem tsmiAutorizarOrdenes;
        private ToolStripMenuItem unidadesDeMedidaToolStripMenuItem;
        private CachedRptSolicitud cachedRptSolicitud4;
        private CachedRptSolicitud cachedRptSolicitud5;
        private ToolStripMenuItem simbologiaToolStripMenuItem;
        private ImageList imgListaImagenes;
        private ToolStripMenuItem tsmiCrearSolicitud;
        private ToolStripMenuItem tsmiEliminarSolicitudes;
        private ToolStripMenuItem tsmiCrearOrdenesCompra;
        private ToolStripMenuItem tsmiReportesOrdenesCompra;
        private ToolStripStatusLabel lblLogin;
        private StatusStrip statusStrip1;
        public ToolStripMenuItem tsmiMontos;
        private ToolStripMenuItem tsmiOcultar;
        private ToolStripMenuItem tsmiMaxMin;
        private CheckBox chkFParciales;
        private CheckBox chkFNoSurtidos;
        private CheckBox chkFSurtidos;
        private CheckBox chkFTodos;
        public ToolStripMenuItem tsmiSalir;
        private ToolTip ttMensaje;
        private ToolStripMenuItem tsmiCorreo;
        private ToolStripMenuItem tsmiOtrasConfiguraciones;
        private ToolStripMenuItem tsmiConfiguraciónDeAcceso;
        private ToolStripMenuItem tsmiLicencia;
        public ToolStripMenuItem tsmiTipoDeCambio;
        public ToolStripMenuItem tsmiOpcionesAvanzadas;
        public ToolStripMenuItem tsmiPresupuestos;
        public ToolStripMenuItem tsmiAgregarPresupuesto;
        public ToolStripMenuItem tsmiModificarPresupuesto;
        public ToolStripMenuItem tsmiOtrosReportes;
        public ToolStripMenuItem tsmiCancelarLineaDeOC;
        private CheckBox chkPedCot;
        public ToolStripMenuItem tsmiEliminarCot;
        private CheckBox chkConformidad;
        public ToolStripMenuItem tsmiPresProyectos;
        public ToolStripMenuItem tsmiClasificaciones;
        private CheckBox chkMisSolAut;
        private Panel pnlSolAut;
        public ToolStripMenuItem tsmiExistSol;
        private Panel pnlSol;
        private CheckBox chkMisSol;
        private CheckBox chkMisOCPorAut;
        private CheckBox chkOCAut;
        public ToolStripMenuItem tsmiPresProyClas;
        private ToolStripMenuItem tsmiMasDocumentos;
        private ToolStripMenuItem tsmiEnvComercial;
        private ToolStripMenuItem tsmiFilProyectos;
        private CheckBox chkbMisMontos;
        private ToolStripMenuItem tsmiAsuntoNotificacionCorreo;
        private Panel plTituloDatos;
        private Label lblTituloDatos;
        private Panel panel4;
        private Label label1;
        private Panel panel5;
        private Label label2;
        private Panel panel6;
        private Label label3;
        private Panel panel8;
        private Label label4;
        private Panel panel9;
        private Label label5;
        private Button btnBorrarPresupuestoE;
        private ToolStripMenuItem tsmPresupuestoPM;
        private DataGridView dgvCotizacionesCapturadas;
        private RadioButton rbTodasCC;
        private RadioButton rbSinOrdenCompraCC;
        private CheckBox chkbConParcialesCC;
        private CheckBox chkbSinCapturaCC;
        private CheckBox chkbMisCotizacionesCapturadas;
        private Label lblCantidadCC;
        public ToolStripMenuItem tsmiPresupuestoEjercido;
        public TabPage tpPresupuestoE;
        public TabPage tpSolicitud;
        private DataGridView dgvSolicitudes;
        private DataGridView dgvSolicitudesAutorizadas;
        private Label lblCantidadSolicitudes;
        private Label lblCantidadSolicitudesAutorizadas;
        private Label lblCantidadOCPA;
        private Label lblCantidadOA;
        private Label lblCantidadPE;
        private DataGridView dgvOrdenesCompraPorAutorizar;
        private DataGridView dgvPresupuestoEjercido;
        private Panel panel2;
        private Panel panel1;
        private Panel panel3;
        private Panel panel7;
        private Panel panel10;
        private Panel panel11;
        private DataGridViewTextBoxColumn cPrioridadPE;
        private DataGridViewTextBoxColumn cIDPresupuestoEjercidoPE;
        private DataGridViewTextBoxColumn cIDDepartamentoPE;
        private DataGridViewTextBoxColumn cCodigoDepartamentoPE;
        private DataGridViewTextBoxColumn cNombreDepartamentoPE;
        private DataGridViewTextBoxColumn cIDUsuarioSolicitantePE;
        private DataGridViewTextBoxColumn cNombreUsuarioPE;
        private DataGridViewTextBoxColumn cFechaPE;
        private DataGridViewTextBoxColumn cIDProyectoPE;
        private DataGridViewTextBoxColumn cCodigoProyectoPE;
        private DataGridViewTextBoxColumn cNombreProyectoPE;
        private DataGridViewTextBoxColumn cObservacionesPE;
        private DataGridViewTextBoxColumn cTipoPE;
        private DataGridViewTextBoxColumn cEstatusPE;
        private DataGridViewTextBoxColumn cSegmentoContablePE;
        private DataGridViewTextBoxColumn cIDUsuarioAutorizoPE;
        private DataGridViewTextBoxColumn cEstatusCorreoPE;
        private DataGridViewTextBoxColumn cDocumentoPDFPE;
        private DataGridViewTextBoxColumn cFechaAutorizacionPE;
        private DataGridViewTextBoxColumn cIDDocComPE;
        private DataGridViewTextBoxColumn cIDClass1PE;
        private DataGridViewTextBoxColumn cValorClass1PE;
        private DataGridViewTextBoxColumn cIDClass2PE;
        private DataGridViewTextBoxColumn cValorClass2PE;
        private DataGridViewTextBoxColumn cTextoExtra1PE;
        private DataGridViewTextBoxColumn cTextoExtra2PE;
        private DataGridViewTextBoxColumn cTextoExtra3PE;
        private DataGridViewTextBoxColumn cFechaExtraPE;
        private DataGridViewTextBoxColumn cImporteExtra1PE;
        private DataGridViewTextBoxColumn cImporteExtra2PE;
        private DataGridViewTextBoxColumn cImporteExtra3PE;
        private DataGridViewTextBoxColumn cImporteExtra4PE;
        private DataGridViewTextBoxColumn cIDCompradorPE;
        private DataGridView dgvOrdenesAutorizadas;
        private DataGridViewTextBoxColumn cPrioridadSolicitud;
        private DataGridViewTextBoxColumn cSolicitudS;
        private DataGridViewTextBoxColumn cDepartamentoSolicitud;
        private DataGridViewTextBoxColumn cIDSolicitanteSolicitud;
        private DataGridViewTextBoxColumn cNombreSolicitante;
        private DataGridViewTextBoxColumn cFechaSolicitud;
        private DataGridViewTextBoxColumn cIDProyectoSolicitud;
        private DataGridViewTextBoxColumn cCodigoProyectoSolicitud;
        private DataGridViewTextBoxColumn cProyectoSolicitud;
        private DataGridViewTextBoxColumn cObservacionesSolicitud;
        private DataGridViewCheckBoxColumn cSeleccionarOCPA;
        private DataGridViewTextBoxColumn cSolicitudOCPA;
        private DataGridViewTextBoxColumn cPrioridadOCPA;
        private DataGridViewTextBoxColumn cCompradorOCPA;
        private DataGridViewTextBoxColumn cIDOrdenCompraPA;
        private DataGridViewTextBoxColumn cEstatusOCPA;
        private DataGridViewTextBoxColumn cFechaGeneracionOCPA;
        private DataGridViewTextBoxColumn cSolicitanteOCPA;
        private DataGridViewTextBoxColumn cDepartamentoOCPA;
        private DataGridViewTextBoxColumn cProveedorOCPA;
        private DataGridViewTextBoxColumn cMontoOCPA;
        private DataGridViewTextBoxColumn cMonedaOCPA;
        private DataGridViewTextBoxColumn cConceptoOCPA;
        private DataGridViewTextBoxColumn cAutorizacionesOCPA;
        private DataGridViewTextBoxColumn cVistoOCPA;
        private DataGridViewTextBoxColumn cTipoCambioOCPA;
        private DataGridViewTextBoxColumn cIDSolicitanteOCPA;
        private DataGridViewTextBoxColumn cIDProyectoOCPA;
        private DataGridViewTextBoxColumn cCodigoProyectoOCPA;
        private DataGridViewTextBoxColumn cProyectoOCPA;
        private DataGridViewTextBoxColumn cIDConfiguracionMontosFirmas;
        private DataGridViewTextBoxColumn cIDCotizacion;
        private DataGridViewTextBoxColumn cSolicitud;
        private DataGridViewTextBoxColumn cPrioridadCotizacion;
        private DataGridViewTextBoxColumn cDepartamento;
        private DataGridViewTextBoxColumn cComprador;
        private DataGridViewTextBoxColumn cProveedor;
        private DataGridViewTextBoxColumn cFechaCaptura;
        private DataGridViewTextBoxColumn cMoneda;
        private DataGridViewTextBoxColumn cImporte;
        private DataGridViewTextBoxColumn cEstatusCorreoCotizacion;
        private DataGridViewTextBoxColumn cVisto;
        private DataGridViewTextBoxColumn cConOC;
        private DataGridViewTextBoxColumn cEstatusCaptura;
        private DataGridViewTextBoxColumn cIDUsuarioSolicitanteCotizado;
        private DataGridViewTextBoxColumn cIDProyectoCotizacion;
        private DataGridViewTextBoxColumn cCodigoProyectoCotizacion;
        private DataGridViewTextBoxColumn cNombreProyectoCotizacion;
        private DataGridViewTextBoxColumn cTieneOC;
        private DataGridViewTextBoxColumn cCodigoProveedor;
        private DataGridViewTextBoxColumn cIDSolicitud;
        private DataGridViewTextBoxColumn cPrioridad;
        private DataGridViewTextBoxColumn cCompradorOCA;
        private DataGridViewTextBoxColumn cIDOrden;
        private DataGridViewTextBoxColumn cEstatus;
        private DataGridViewTextBoxColumn cGeneracionOC;
        private DataGridViewTextBoxColumn cAutorizacionOC;
        private DataGridViewTextBoxColumn cDepartamentoOCA;
        private DataGridViewTextBoxColumn cProveedorOCA;
        private DataGridViewTextBoxColumn cMonto;
        private DataGridViewTextBoxColumn cMonedaOCA;
        private DataGridViewTextBoxColumn cEstatusCorreo;
        private DataGridViewTextBoxColumn cFolioComercial;
        private DataGridViewTextBoxColumn cConcepto;
        private DataGridViewTextBoxColumn cEstatusComercial;
        private DataGridViewTextBoxColumn cConformidad;
        private DataGridViewTextBoxColumn cDocumento;
        private DataGridViewTextBoxColumn cCliente;
        private DataGridViewTextBoxColumn cEstado;
        private DataGridViewTextBoxColumn cIDSolicitante;
        private DataGridViewTextBoxColumn cIDProyecto;
        private DataGridViewTextBoxColumn cCodigoProyecto;
        private DataGridViewTextBoxColumn cProyecto;
        private ToolStripMenuItem tsmiRoles;
        private DataGridViewTextBoxColumn cPrioridadSA;
        private DataGridViewTextBoxColumn cSolicitudA;
        private DataGridViewTextBoxColumn cDepartamentoSA;
        private DataGridViewTextBoxColumn cSolicitanteSA;
        private DataGridViewTextBoxColumn cAutorisoSA;
        private DataGridViewTextBoxColumn cFechaSA;
        private DataGridViewTextBoxColumn cFechaAutorizacionSA;
        private DataGridViewTextBoxColumn cIDCompradorSA;
        private DataGridViewTextBoxColumn cCompradorSA;
        private DataGridViewTextBoxColumn cIDProyectoSA;
        private DataGridViewTextBoxColumn cCodigoProyectoSA;
        private DataGridViewTextBoxColumn cProyectoSA;
        private DataGridViewTextBoxColumn cObservacionesSA;
        private DataGridViewTextBoxColumn cObservacionesComprador;

        /// <summary>
        /// Returns a handle to the window's system menu; with bRevert false the current menu is
        /// returned instead of being reset to its default.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "GetSystemMenu")]
        public static extern IntPtr GetSystemMenu(int hWnd, bool bRevert);
        /// <summary>
        /// Returns the number of items in the given menu; the result comes back as an IntPtr, so
        /// callers read it with ToInt32.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "GetMenuItemCount")]
        public static extern IntPtr GetMenuItemCount(int hMenu);
        /// <summary>
        /// Deletes one item from the menu; DisableCloseButton passes an item position together with
        /// the flag value 0x402.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "RemoveMenu")]
        public static extern IntPtr RemoveMenu(int hMenu, int nPosition, int wFlags);
        /// <summary>
        /// Repaints the window's menu bar so that changes made to its menus show up.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "DrawMenuBar")]
        public static extern IntPtr DrawMenuBar(int hwnd);

        /// <summary>
        /// Removes the last two items of the window's system menu and then redraws it. In the
        /// default Windows system menu those two are the Close command and the separator above it.
        /// </summary>
        public void DisableCloseButton(int hWnd)
        {
            IntPtr hMenu = GetSystemMenu(hWnd, false);
            // The item count is read once, and both removals below are computed from it.
            IntPtr cnt = GetMenuItemCount(hMenu.ToInt32());
            // The last item goes first. With cnt = 7 this removes position 6; position 5 still
            // points at the same item, which the next line removes. In the reverse order, deleting
            // position 5 first would shift the last item down into it, and position 6 would no
            // longer exist.
            RemoveMenu(hMenu.ToInt32(), cnt.ToInt32() - 1, 0x402);
            RemoveMenu(hMenu.ToInt32(), cnt.ToInt32() - 2, 0x402);
            // Without this redraw the removed items could still appear until the window's frame is
            // next repainted.
            DrawMenuBar(hWnd);
        }

        /// <summary>
        /// Takes the session values from the caller, builds the caption from the company's base
        /// period and the licence expiry, and hides three menu items. It opens a database
        /// connection in the process, so a bad company value or an unreachable server surfaces here
        /// as an exception during construction.
        /// </summary>
        public frmMenuPrincipal(int usuario, string formato, string recibeEmpresa, string recibeRuta, string periodoPresupuesto, bool refreshAut, bool mostarAviso)
        {
            
                // Has to come first: the later lines set properties on designer-created menu items
                // and assign this.Text, and those controls must already exist.
                InitializeComponent();
                idUsuario = usuario;
                formatoFecha = formato;
                empresa = recibeEmpresa;
                ruta = recibeRuta;
                this.refreshAut = refreshAut;
                this.mostarAviso = mostarAviso;
                this.periodoPresupuesto = periodoPresupuesto;
                // Only the schema is set here, as two string columns; the table starts with no
                // rows.
                dtOrdenesPorAutorizar.Columns.Add("Columna1", typeof(string));
                dtOrdenesPorAutorizar.Columns.Add("Columna2", typeof(string));
                // Must be created before the caption line below, which calls
                // SELECTFechaVenceLicencia on it.
                metodos = new ClsMetodos();
                // Opens the accounting connection for the given company and keeps it in a local
                // variable used only by the query on the next line.
                SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                // Reads the base period through the shared helper, passing the two Lang values, an
                // empty string and the connection just opened.
                string periodoBase = objFunciones.getSelectQueryString(Lang.catalogoEmpresas, Lang.periodoBase, "",conexion);
                // The caption is four parts joined in order: a Lang prefix, the base period with
                // surrounding spaces trimmed and converted to upper case, a second Lang fragment,
                // and the licence expiry value from ClsMetodos. If the query returns null, ToUpper
                // throws and construction stops.
                string textTitle = Lang.defEmpresaTituloVenEnt + periodoBase.ToUpper().Trim() + Lang.antes12 + metodos.SELECTFechaVenceLicencia();
                this.Text = textTitle;

            // These three menu items start hidden whatever the user or the flags passed in.
            tsmiAutorizarOrdenes.Visible = false;
            tsmiEnvComercial.Visible = false;
            tsmiMasDocumentos.Visible = false;
            
             formFecPC = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            
        }


        /// <summary>
        /// Runs while the window is closing. The handler never sets e.Cancel, so closing always
        /// goes ahead, even after an exception has been reported.
        /// </summary>
        private void frmMenuPrincipal_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                

            }
            catch (Exception ex)
            {
                // Joining the exception to a string calls its ToString, so the message box shows
                // the exception type, its message and the stack trace, not just the message text.
                MessageBox.Show(Lang.catchUnna + ex,Lang.errorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
