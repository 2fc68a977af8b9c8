/*
 * Drives a Windows Forms screen that lists purchase quotations from the accounting database and
 * shows each one's details on up to five numbered tab pages. The constructor picks the mode: the
 * first one opens a general listing of every open quotation, and the second one also carries a
 * request number and a route code. frmCompra_Load reads the user's permissions, hides the tab
 * pages that are not needed and fills dgvCotizaciones. For routes A, K, V and PDF it then runs the
 * double-click handler itself, so the current quotation loads with no user action. The shared
 * fields ruta, deptoGlobal, departamentoUsr, IdSolicitud2 and modo link these steps, so they must
 * be set before the grid is filled.
 */
namespace Sistema_Presupuesto
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using System.Drawing.Printing;
    using AxAcroPDFLib;

    public partial class frmCompra : Form
    {
        /// <summary>
        /// Route code from the calling screen. frmCompra_Load branches on it, and
        /// dgvCotizaciones_DoubleClick checks it again to decide whether to jump to the supplier's
        /// tab.
        /// </summary>
        private string ruta;
        /// <summary>
        /// Passed to doConexionSQLContabilidad on every connection this form opens.
        /// </summary>
        private string empresa;
        private string formato;
        public String proveedorInformativo;
        private int idUsuario;
        private int idDepartamentoCorreo;
        private clsFuncionesConexionSQL objFuncionesConexionSQL;
        private clsFunciones objFunciones;
        private frmEspera objEspera;
        private int numCotizaciones;
        /// <summary>
        /// Set in frmCompra_Load from the DeptoGlobal permission. While it is false, both grid
        /// queries only return quotations whose CodDEPARTAMENTO equals departamentoUsr.
        /// </summary>
        private bool deptoGlobal;
        /// <summary>
        /// Filled again from PARAusuario.CodDepartamento each time llenaSolicitud or
        /// llenarSolicitudes runs, just before that value is put into the department filter.
        /// </summary>
        private string departamentoUsr;
        bool tab1, tab2, tab3, tab4, tab5;
        private SDK.tDocumento estructura_documento;
        /// <summary>
        /// Starts as "Nuevo" in both constructors and becomes "Editar" once
        /// dgvCotizaciones_DoubleClick loads a quotation.
        /// </summary>
        private string modo;
        private string idCompra;
        /// <summary>
        /// Only the second constructor sets this. llenaSolicitud turns it into an integer for the
        /// CotSOLNUM filter, so with the first constructor it stays null, and Convert.ToInt32 gives
        /// 0.
        /// </summary>
        private string IdSolicitud2;
        private string periodoPresupuesto;

        private IContainer components = null;
        private DataGridView dgvCotizaciones;
        private Label label1;
        private Label lblNumeroSolicitud;
        private DataGridView dgvDetalle1;
        private Label label2;
        private Label label5;
        private TextBox txtTotal1;
        /// <summary>
        /// Controls whose names end in 1 to 5 make up one set per tab page: tabPage1 goes with
        /// txtNombreProv1, dgvDetalle1, txtImporte1 and so on. mostrarTab and frmCompra_Load handle
        /// the five sets in parallel.
        /// </summary>
        private TabControl tabControl;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Button btnCalcula;
        private Label label3;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TextBox txtNombreProv1;
        private Label label4;
        private TextBox txtImporte1;
        private Label label6;
        private TextBox txtIdCotizacion1;
        private TextBox txtIdCotizacion3;
        private TextBox txtIdCotizacion4;
        private TextBox txtIdCotizacion5;
        private TextBox txtObservaciones1;
        private Label label7;
        private TextBox txtCodProv1;
        private Label lblNumCotizaciones;
        private RadioButton rbtnDolares1;
        private RadioButton rbtnPesos1;
        private RadioButton rbtnDolares2;
        private RadioButton rbtnPesos2;
        private TextBox txtCodProv2;
        private TextBox txtObservaciones2;
        private Label label8;
        private TextBox txtIdCotizacion2;
        private TextBox txtImporte2;
        private Label label9;
        private TextBox txtNombreProv2;
        private Label label10;
        private DataGridView dgvDetalle2;
        private Label label11;
        private RadioButton rbtnDolares3;
        private RadioButton rbtnPesos3;
        private TextBox txtCodProv3;
        private TextBox txtObservaciones3;
        private Label label12;
        private TextBox txtImporte3;
        private Label label13;
        private TextBox txtNombreProv3;
        private Label label14;
        private DataGridView dgvDetalle3;
        private Label label15;
        private RadioButton rbtnDolares4;
        private RadioButton rbtnPesos4;
        private TextBox txtCodProv4;
        private TextBox txtObservaciones4;
        private Label label16;
        private TextBox txtImporte4;
        private Label label17;
        private TextBox txtNombreProv4;
        private Label label18;
        private DataGridView dgvDetalle4;
        private Label label19;
        private RadioButton rbtnDolares5;
        private RadioButton rbtnPesos5;
        private TextBox txtCodProv5;
        private TextBox txtObservaciones5;
        private Label label20;
        private TextBox txtImporte5;
        private Label label21;
        private TextBox txtNombreProv5;
        private Label label22;
        private DataGridView dgvDetalle5;
        private Label label23;
        private Label label24;
        private TextBox txtTotal2;
        private TextBox txtTC1;
        private TextBox txtTC2;
        private TextBox txtTC3;
        private TextBox txtTC4;
        private TextBox txtTC5;
        private TextBox txtCodDepartamento;
        private DateTimePicker dtpFechaEntrega1;
        private Label label25;
        private DateTimePicker dtpFechaEntrega2;
        private Label label26;
        private DateTimePicker dtpFechaEntrega3;
        private Label label27;
        private DateTimePicker dtpFechaEntrega4;
        private Label label28;
        private DateTimePicker dtpFechaEntrega5;
        private Label label29;
        private ImageList imageList1;
        private MenuStrip menuStrip1;
        public ToolStripMenuItem tsmiCancelar;
        public ToolStripMenuItem tsmiGenerar;
        public ToolStripMenuItem tsmiImprimir;
        public ToolStripMenuItem tsmiAsignarCuenta;
        public ToolStripMenuItem tsmiAutorizar;
        private TextBox txtAlmacen1;
        public ToolStripMenuItem tsmiReenviar;
        private CachedRptSolicitud cachedRptSolicitud1;
        private CachedRptSolicitud cachedRptSolicitud2;
        private CachedRptSolicitud cachedRptSolicitud3;
        private CachedRptSolicitud cachedRptSolicitud4;
        private ToolStripMenuItem tsmiRechazar;
        private CachedRptSolicitud cachedRptSolicitud5;
        private CachedRptSolicitud cachedRptSolicitud6;
        private CachedRptSolicitud cachedRptSolicitud7;
        private CachedRptSolicitud cachedRptSolicitud8;
        private CachedRptSolicitud cachedRptSolicitud9;
        private CachedRptSolicitud cachedRptSolicitud10;
        private CachedRptSolicitud cachedRptSolicitud11;
        private ToolStripMenuItem tsmiModificarPrecios;
        private ToolStripMenuItem tsmiAceptarCambio;
        private Label lblModoEdicion1;
        private Label lblModoEdicion2;
        private Label lblModoEdicion3;
        private Label lblModoEdicion4;
        private Label lblModoEdicion5;

        /// <summary>
        /// Opens the general listing: IdSolicitud2 and idCompra are left unset, so only the default
        /// branch of frmCompra_Load, which does not use them, is meant for this constructor.
        /// </summary>
        public frmCompra(string formatoFecha, string empresas, string ruta, int idUsuario, string periodoPresupuesto)

        {
            // The helper objects are created before InitializeComponent so they already exist by
            // the time the form is loaded.
            this.objFuncionesConexionSQL = new clsFuncionesConexionSQL();
            this.objFunciones = new clsFunciones();

            this.deptoGlobal = false;
            this.departamentoUsr = "";
            this.tab1 = true;
            this.tab2 = true;
            this.tab3 = true;
            this.tab4 = true;
            this.tab5 = true;

            this.modo = "Nuevo";

            // The arguments are stored after InitializeComponent. Nothing reads them until
            // frmCompra_Load, which runs only when the form is shown.
            InitializeComponent();
            this.ruta = ruta;
            this.empresa = empresas;
            this.idUsuario = idUsuario;

            this.periodoPresupuesto = periodoPresupuesto;
        }

        /// <summary>
        /// Opens the form for one request. Routes A, K, V and PDF need this constructor, because
        /// llenaSolicitud filters by the IdSolicitud2 stored here.
        /// </summary>
        public frmCompra(string formatoFecha, string IdSolicitud, string idCompra, string empresas, string ruta, int idUsuario, string periodoPresupuesto)
        {
            this.objFuncionesConexionSQL = new clsFuncionesConexionSQL();
            this.objFunciones = new clsFunciones();

            this.deptoGlobal = false;
            this.departamentoUsr = "";
            this.tab1 = true;
            this.tab2 = true;
            this.tab3 = true;
            this.tab4 = true;
            this.tab5 = true;

            this.modo = "Nuevo";

            InitializeComponent();
            this.ruta = ruta;
            this.empresa = empresas;
            this.idUsuario = idUsuario;
            this.idCompra = idCompra;

            this.IdSolicitud2 = IdSolicitud;
            // The Calcula button can be designer-enabled, but it is always turned off in this
            // request-specific mode.
            this.btnCalcula.Enabled = false;

            this.periodoPresupuesto = periodoPresupuesto;
        }

        /// <summary>
        /// Reads the user's settings through one connection and closes it. Then, by route, it shows
        /// the matching menu items, hides extra tabs and fills the grid. Last of all it makes the
        /// observation and amount boxes read-only.
        /// </summary>
        private void frmCompra_Load(object sender, EventArgs e)
        {
            SqlConnection cnn = this.objFuncionesConexionSQL.doConexionSQLContabilidad(this.empresa);

            // The user id is written straight into the WHERE text. Because it is an int, only
            // digits can reach the query.
            this.deptoGlobal = this.objFunciones.getSelectQueryPermiso("SELECT_PERMISO_COMPRAS", "DeptoGlobal", "WHERE IDUSUARIO = " + this.idUsuario.ToString(), cnn);
            this.formato = this.objFunciones.doObtenerFormatoFecha(cnn);

            this.idDepartamentoCorreo = this.objFunciones.getSelectQueryId("PARAdepartamentos", "ID", "WHERE CodDepartamento = " + this.idUsuario.ToString(), cnn);
            // The match is an exact, case-sensitive string compare, so only the value "SI" shows
            // tsmiModificarPrecios. Any other value, or an empty one, leaves the item as the
            // designer set it.
            if (objFunciones.getSelectQueryString("COMnivel", "CONDICIONVISIBLE", "WHERE IDUSUARIO = " + this.idUsuario.ToString(), cnn) == "SI")
            {
                tsmiModificarPrecios.Visible = true;
            }


            // This connection is only for the permission lookups above. Each method called below
            // opens and uses its own connection.
            this.objFuncionesConexionSQL.doCerrarConexionSQL(cnn);

            //verificar ruta, ruta llamada desde el principal.
            // A = Autorizar/Rechazar
            // K = Asignar Cuenta
            // V = Generar PDF
            // PDF = Solo ver el PDF
            if (this.ruta == "A")
            {
                this.tsmiAutorizar.Visible = true;
                this.tsmiRechazar.Visible = true;
                this.tsmiGenerar.Visible = false;
                // The count must come before setCotizacionesVisbles, which removes tab pages based
                // on it.
                this.numCotizaciones = this.getNumcotizaciones();
                this.setCotizacionesVisbles(this.numCotizaciones);
                llenaSolicitud();
                // The Load event's sender and arguments are passed along but not used by the
                // handler. The call loads the quotation in the grid's current row right after the
                // grid is filled.
                dgvCotizaciones_DoubleClick(sender, e);
            }
            else if (this.ruta == "K")
            {
                this.tsmiAsignarCuenta.Visible = true;
                this.numCotizaciones = this.getNumcotizaciones();
                this.setCotizacionesVisbles(this.numCotizaciones);
                llenaSolicitud();
                dgvCotizaciones_DoubleClick(sender, e);
                this.tsmiGenerar.Visible = false;
            }
            else if (this.ruta == "V")
            {
                // For V the Generar item only gets enabled here. Its visibility is left as the
                // designer set it, unlike the A, K and PDF branches, which hide it.
                this.tsmiGenerar.Enabled = true;
                this.numCotizaciones = this.getNumcotizaciones();
                this.setCotizacionesVisbles(this.numCotizaciones);
                llenaSolicitud();
                dgvCotizaciones_DoubleClick(sender, e);
            }
            else if (this.ruta == "PDF")
            {
                this.tsmiImprimir.Visible = true;
                this.tsmiReenviar.Visible = true;
                this.numCotizaciones = this.getNumcotizaciones();
                this.setCotizacionesVisbles(this.numCotizaciones);
                llenaSolicitud();
                dgvCotizaciones_DoubleClick(sender, e);
                this.tsmiGenerar.Visible = false;
            }
            else
            {
                this.numCotizaciones = this.getNumcotizaciones();
                this.setCotizacionesVisbles(this.numCotizaciones);
                // Any other route, including "TD", gets the unfiltered listing of all requests and
                // does not auto-load a row.
                llenarSolicitudes();
            }

            // These lines run after every branch, so they override what mostrarTab just set for
            // the selected tab: the boxes end up enabled, meaning their text can be selected and
            // scrolled, but read-only, so it cannot be edited.
            this.txtObservaciones1.Enabled = true;
            this.txtObservaciones2.Enabled = true;
            this.txtObservaciones3.Enabled = true;
            this.txtObservaciones4.Enabled = true;
            this.txtObservaciones5.Enabled = true;

            this.txtObservaciones1.ReadOnly = true;
            this.txtObservaciones2.ReadOnly = true;
            this.txtObservaciones3.ReadOnly = true;
            this.txtObservaciones4.ReadOnly = true;
            this.txtObservaciones5.ReadOnly = true;

            this.txtImporte1.Enabled = true;
            this.txtImporte2.Enabled = true;
            this.txtImporte3.Enabled = true;
            this.txtImporte4.Enabled = true;
            this.txtImporte5.Enabled = true;

            this.txtImporte1.ReadOnly = true;
            this.txtImporte2.ReadOnly = true;
            this.txtImporte3.ReadOnly = true;
            this.txtImporte4.ReadOnly = true;
            this.txtImporte5.ReadOnly = true;
        }

        /// <summary>
        /// Removes tabs from the highest number down, keeping the first numCotizaciones pages. For
        /// example, 3 removes tabPage5 and tabPage4, and 0 or 1 leaves only tabPage1. Removed pages
        /// are never added back, so a later call with a larger count cannot bring them back.
        /// </summary>
        private void setCotizacionesVisbles(int numCotizaciones)
        {
            if (numCotizaciones < 5)
                this.tabControl.TabPages.Remove(tabPage5);
            if (numCotizaciones < 4)
                this.tabControl.TabPages.Remove(tabPage4);
            if (numCotizaciones < 3)
                this.tabControl.TabPages.Remove(tabPage3);
            if (numCotizaciones < 2)
                this.tabControl.TabPages.Remove(tabPage2);
        }

        /// <summary>
        /// Asks the database for the number of headers in COMCOTcabecera with IDESTATUS 1 or 3 and
        /// CotSTATUS 1. The value getSelectQueryId returns replaces the starting value of 1.
        /// </summary>
        private int getNumcotizaciones()
        {
            int numCotizaciones = 1; //pestaña principal

            string campos;
            string tablas;
            string condiciones;

            SqlConnection cnn = this.objFuncionesConexionSQL.doConexionSQLContabilidad(this.empresa);

            campos = "COUNT(CotNUM)";
            tablas = "COMCOTcabecera";
            condiciones = "WHERE IDESTATUS IN(1, 3) AND CotSTATUS = 1";
            numCotizaciones = this.objFunciones.getSelectQueryId(tablas, campos, condiciones, cnn);
            this.objFuncionesConexionSQL.doCerrarConexionSQL(cnn);

            return numCotizaciones;
        }

        //También busca Cotizaciones para Enviar a Autorizar
        private void llenaSolicitud()
        {
            DataTable dtSelect;
            string campos;
            string tablas;
            string condiciones;

            SqlConnection cnn = this.objFuncionesConexionSQL.doConexionSQLContabilidad(this.empresa);

            campos = "CodDepartamento";
            tablas = "PARAusuario";
            condiciones = "Where IdUsuario = " + this.idUsuario.ToString();
            // The department must be read before the filter below is built, since that filter is
            // made from it.
            this.departamentoUsr = this.objFunciones.getSelectQueryString(tablas, campos, condiciones, cnn);

            // The seven selected fields match the seven grid columns by position. The seventh,
            // CotSOLNUM, goes into the hidden "Id" column.
            campos = "COMCOTcabecera.CotNUM, COMCOTcabecera.CotPROVEEDOR, COMCOTcabecera.CotFECHA, sum(COMCOTdetalle.CotIMPORTE) as 'Total', COMCOTcabecera.ObsAnalistaCom, COMCOTcabecera.CotDESCRIPCION, COMCOTcabecera.CotSOLNUM";
            // An inner join leaves out any quotation with no detail rows. Each remaining header's
            // CotIMPORTE values are summed by the GROUP BY; for example, detail rows of 100 and
            // 250 give a Total of 350.
            tablas = "COMCOTcabecera inner join COMCOTdetalle ON COMCOTcabecera.CotNUM = COMCOTdetalle.CotNUM";
            // Turning the stored text into an integer and back means only digits reach the query.
            // Text that is not a number throws FormatException before any SQL runs.
            condiciones = "WHERE IDESTATUS IN(1, 3) AND CotSTATUS = 1 and CotSOLNUM = " + Convert.ToInt32(IdSolicitud2).ToString();
            if (!this.deptoGlobal)
                condiciones = condiciones + " AND COMCOTcabecera.CodDEPARTAMENTO = '" + (this.departamentoUsr ?? "").Replace("'", "''") + "'";
            condiciones += " GROUP BY COMCOTcabecera.CotSOLNUM, COMCOTcabecera.CotNUM, COMCOTcabecera.CotPROVEEDOR, COMCOTcabecera.CotFECHA, COMCOTcabecera.ObsAnalistaCom, COMCOTcabecera.CotDESCRIPCION";

            this.dgvCotizaciones.Enabled = true;

            this.dgvCotizaciones.AllowUserToAddRows = false;
            this.dgvCotizaciones.AllowUserToDeleteRows = false;
            this.dgvCotizaciones.AllowUserToResizeRows = false;
            this.dgvCotizaciones.RowHeadersVisible = false;
            this.dgvCotizaciones.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dtSelect = this.objFunciones.getSelectQueryBusquedaGrid(tablas, campos, condiciones, cnn);

            // A null table is taken to mean no results: the user is told so and the form is
            // closed.
            if (dtSelect == null)
            {
                MessageBox.Show("No se encontraron solicitudes con la búsqueda realizada.", "Resultados sin éxito", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
            }
            else
            {
                // Rows are cleared before ColumnCount is set, so running this again rebuilds the
                // same seven columns on an empty grid.
                this.dgvCotizaciones.Rows.Clear();
                this.dgvCotizaciones.ColumnCount = 7;

                this.dgvCotizaciones.Columns[0].Name = "No. Cotización";
                this.dgvCotizaciones.Columns[0].Width = 70;
                this.dgvCotizaciones.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                this.dgvCotizaciones.Columns[1].Name = "Proveedor";
                this.dgvCotizaciones.Columns[1].Width = 180;
                this.dgvCotizaciones.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                this.dgvCotizaciones.Columns[2].Name = "Fecha";
                this.dgvCotizaciones.Columns[2].Width = 100;
                this.dgvCotizaciones.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                this.dgvCotizaciones.Columns[3].Name = "Importe";
                this.dgvCotizaciones.Columns[3].Width = 70;
                this.dgvCotizaciones.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                this.dgvCotizaciones.Columns[4].Name = "ObsAnalistaCom";
                this.dgvCotizaciones.Columns[4].Width = 200;
                this.dgvCotizaciones.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                this.dgvCotizaciones.Columns[5].Name = "CotDESCRIPCION";
                this.dgvCotizaciones.Columns[5].Width = 200;
                this.dgvCotizaciones.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                this.dgvCotizaciones.Columns[6].Name = "Id";
                this.dgvCotizaciones.Columns[6].Width = 200;
                this.dgvCotizaciones.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                // Hidden but still readable: dgvCotizaciones_DoubleClick reads cell 6 of the
                // current row.
                this.dgvCotizaciones.Columns[6].Visible = false;

                foreach (DataRow dr in dtSelect.Rows)
                {
                    // The date text is parsed again and shown as day, short month name and
                    // four-digit year. The month name follows the current culture, and text that
                    // cannot be parsed throws FormatException.
                    DateTime dateValue = Convert.ToDateTime(dr[2].ToString());
                    this.dgvCotizaciones.Rows.Add(new[] { dr[0].ToString(), dr[1].ToString(), (dateValue.ToString("dd-MMM-yyyy")), dr[3].ToString(), dr[4].ToString(), dr[5].ToString(), dr[6].ToString() });
                }
            }
        }

        //Para ver Cotizaciones generadas en CotCabecera
        private void llenarSolicitudes()
        {
            DataTable dtSelect;
            string campos;
            string tablas;
            string condiciones;

            SqlConnection cnn = this.objFuncionesConexionSQL.doConexionSQLContabilidad(this.empresa);

            campos = "CodDepartamento";
            tablas = "PARAusuario";
            condiciones = "Where IdUsuario = " + this.idUsuario.ToString();
            this.departamentoUsr = this.objFunciones.getSelectQueryString(tablas, campos, condiciones, cnn);

            campos = "COMCOTcabecera.CotNUM, COMCOTcabecera.CotPROVEEDOR, COMCOTcabecera.CotFECHA, sum(COMCOTdetalle.CotIMPORTE) as 'Total', COMCOTcabecera.ObsAnalistaCom, COMCOTcabecera.CotDESCRIPCION, COMCOTcabecera.CotSOLNUM";
            tablas = "COMCOTcabecera inner join COMCOTdetalle ON COMCOTcabecera.CotNUM = COMCOTdetalle.CotNUM";
            condiciones = "WHERE IDESTATUS IN(1, 3) AND CotSTATUS = 1";
            if (!this.deptoGlobal)
                condiciones = condiciones + " AND COMCOTcabecera.CodDEPARTAMENTO = '" + (this.departamentoUsr ?? "").Replace("'", "''") + "'";
            condiciones = condiciones + " GROUP BY COMCOTcabecera.CotSOLNUM, COMCOTcabecera.CotNUM, COMCOTcabecera.CotPROVEEDOR, COMCOTcabecera.CotFECHA, COMCOTcabecera.ObsAnalistaCom, COMCOTcabecera.CotDESCRIPCION";

            this.dgvCotizaciones.Enabled = true;

            this.dgvCotizaciones.AllowUserToAddRows = false;
            this.dgvCotizaciones.AllowUserToDeleteRows = false;
            this.dgvCotizaciones.AllowUserToResizeRows = false;
            this.dgvCotizaciones.RowHeadersVisible = false;
            this.dgvCotizaciones.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dtSelect = this.objFunciones.getSelectQueryBusquedaGrid(tablas, campos, condiciones, cnn);

            if (dtSelect == null)
            {
                MessageBox.Show("No se encontraron solicitudes con la búsqueda realizada.", "Resultados sin éxito", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
            }
            else
            {
                this.dgvCotizaciones.Rows.Clear();
                this.dgvCotizaciones.ColumnCount = 7;

                this.dgvCotizaciones.Columns[0].Name = "No. Cotización";
                this.dgvCotizaciones.Columns[0].Width = 70;
                this.dgvCotizaciones.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                this.dgvCotizaciones.Columns[1].Name = "Proveedor";
                this.dgvCotizaciones.Columns[1].Width = 180;
                this.dgvCotizaciones.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                this.dgvCotizaciones.Columns[2].Name = "Fecha";
                this.dgvCotizaciones.Columns[2].Width = 100;
                this.dgvCotizaciones.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                this.dgvCotizaciones.Columns[3].Name = "Importe";
                this.dgvCotizaciones.Columns[3].Width = 70;
                this.dgvCotizaciones.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                this.dgvCotizaciones.Columns[4].Name = "ObsAnalistaCom";
                this.dgvCotizaciones.Columns[4].Width = 200;
                this.dgvCotizaciones.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                this.dgvCotizaciones.Columns[5].Name = "CotDESCRIPCION";
                this.dgvCotizaciones.Columns[5].Width = 200;
                this.dgvCotizaciones.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                this.dgvCotizaciones.Columns[6].Name = "Id";
                this.dgvCotizaciones.Columns[6].Width = 200;
                this.dgvCotizaciones.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                this.dgvCotizaciones.Columns[6].Visible = false;

                foreach (DataRow dr in dtSelect.Rows)
                {
                    // The date is not parsed here: the text is cut at its first space and only the
                    // first part is kept. When the value converts to text as a date followed by a
                    // time, only the date is left, and its format follows the current culture.
                    string dateValue = dr[2].ToString();
                    string[] partsDate = dateValue.Split(' ');
                    string dateString = partsDate[0].ToString();
                    this.dgvCotizaciones.Rows.Add(new[] { dr[0].ToString(), dr[1].ToString(), dateString, dr[3].ToString(), dr[4].ToString(), dr[5].ToString(), dr[6].ToString() });
                }
            }
        }

        /// <summary>
        /// Selects every tab page whose supplier name text is exactly equal to proveedor and
        /// enables its detail grid. If more than one tab matches, the last one checked stays
        /// selected. If none matches, the selection stays as it was, but tabControl is still
        /// enabled.
        /// </summary>
        public void mostrarTab(string proveedor) 
        {
            this.tabControl.Enabled = true;

            if (this.txtNombreProv1.Text == proveedor)
            {
                this.tabControl.SelectTab(0);
                this.tabControl.SelectedIndex = 0;
                this.dgvDetalle1.Enabled = true;
                // These controls are disabled so that only the detail grid takes input. A disabled
                // box cannot be edited whatever ReadOnly says, and frmCompra_Load later sets these
                // boxes back to enabled and read-only.
                this.txtNombreProv1.Enabled = false;
                this.txtObservaciones1.Enabled = false;
                this.txtObservaciones1.ReadOnly = false;
                this.txtImporte1.Enabled = false;
                this.rbtnPesos1.Enabled = false;
                this.rbtnDolares1.Enabled = false;
                this.txtTC1.Enabled = false;
                this.dtpFechaEntrega1.Enabled = false;
            }
            if (this.txtNombreProv2.Text == proveedor)
            {
                this.tabControl.SelectTab(1);
                this.tabControl.SelectedIndex = 1;
                this.dgvDetalle2.Enabled = true;
                this.txtNombreProv2.Enabled = false;
                this.txtObservaciones2.Enabled = false;
                this.txtObservaciones2.ReadOnly = false;
                this.txtImporte2.Enabled = false;
                this.rbtnPesos2.Enabled = false;
                this.rbtnDolares2.Enabled = false;
                this.txtTC2.Enabled = false;
                this.dtpFechaEntrega2.Enabled = false;
            }
            if (this.txtNombreProv3.Text == proveedor)
            {
                this.tabControl.SelectTab(2);
                this.tabControl.SelectedIndex = 2;
                this.dgvDetalle3.Enabled = true;
                this.txtNombreProv3.Enabled = false;
                this.txtObservaciones3.Enabled = false;
                this.txtObservaciones3.ReadOnly = false;
                this.txtImporte3.Enabled = false;
                this.rbtnPesos3.Enabled = false;
                this.rbtnDolares3.Enabled = false;
                this.txtTC3.Enabled = false;
                this.dtpFechaEntrega3.Enabled = false;
            }
            if (this.txtNombreProv4.Text == proveedor)
            {
                this.tabControl.SelectTab(3);
                this.tabControl.SelectedIndex = 3;
                this.dgvDetalle4.Enabled = true;
                this.txtNombreProv4.Enabled = false;
                this.txtObservaciones4.Enabled = false;
                this.txtObservaciones4.ReadOnly = false;
                this.txtImporte4.Enabled = false;
                this.rbtnPesos4.Enabled = false;
                this.rbtnDolares4.Enabled = false;
                this.txtTC4.Enabled = false;
                this.dtpFechaEntrega4.Enabled = false;
            }
            if (this.txtNombreProv5.Text == proveedor)
            {
                this.tabControl.SelectTab(4);
                this.tabControl.SelectedIndex = 4;
                this.dgvDetalle5.Enabled = true;
                this.txtNombreProv5.Enabled = false;
                this.txtObservaciones5.Enabled = false;
                this.txtObservaciones5.ReadOnly = false;
                this.txtImporte5.Enabled = false;
                this.rbtnPesos5.Enabled = false;
                this.rbtnDolares5.Enabled = false;
                this.txtTC5.Enabled = false;
                this.dtpFechaEntrega5.Enabled = false;
            }
        }

        /// <summary>
        /// Loads the quotation in the grid's current row into the tab pages and sets modo to
        /// "Editar". frmCompra_Load also calls it right after filling the grid. With no rows it
        /// does nothing.
        /// </summary>
        private void dgvCotizaciones_DoubleClick(object sender, EventArgs e)
        {
            if (this.dgvCotizaciones.RowCount > 0)
            {
                this.tsmiGenerar.Enabled = true;
                this.modo = "Editar";

                // Cell 0 holds CotNUM as text, so a value that is not a number would throw here.
                int idCotizacion = Convert.ToInt32(this.dgvCotizaciones.CurrentRow.Cells[0].Value.ToString());
                // Cell 6 is the hidden "Id" column, filled from the seventh selected field
                // (CotSOLNUM), and its value is copied to txtCodDepartamento as it is.
                string departamento = this.dgvCotizaciones.CurrentRow.Cells[6].Value.ToString();
                this.txtCodDepartamento.Text = departamento;

                // borrar runs before doBuscarCotizaciones so the new quotation is loaded after it.
                borrar();

                doBuscarCotizaciones(idCotizacion);



                //Consideramos que siempre se seleccionará un proveedor así que enviamos a los Tabs
                if (this.ruta == "A" || this.ruta == "K" || this.ruta == "PDF" || this.ruta == "TD")
                {
                    mostrarTab(this.proveedorInformativo);
                }
                else
                {
                    // For V and the general listing the tabs are only enabled, and the user
                    // chooses the tab.
                    this.tabControl.Enabled = true;
                }
            }
            
        }

    }


}
