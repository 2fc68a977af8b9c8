/*
 * Builds a purchase-order list window: it loads the user's permissions, fills the search combo
 * boxes and tax column headers, then lists the matching orders in a grid. On load, the form opens
 * one SQL connection, runs permisos, configControles and llenarCompraConsulta in that order, and
 * then closes the connection. permisos must run first, because llenarCompraConsulta reads the
 * department and query flags it sets (deptoGlobal, consultarTodos, iddepartamentoUsr). Every
 * table, column and filter fragment comes from CadenasOcultas.Obtener by numeric key, and each
 * query's text is assembled by string concatenation.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CryptoSystem;
using Presupuesto.Busquedas;
using Sistema_Presupuesto;

namespace Sistema_Presupuesto
{
	public partial class frmOrdenCompraCancela : Form
	{
		private int idUsuario;
		private string empresa;
		private string formatoFecha;
		/// <summary>
		/// Set in permisos by parsing the single character at index 6 of the user's permission
		/// string; stays 0 when that string is null or empty.
		/// </summary>
		private int verOC;
		private string rutaEmpresa;
		/// <summary>
		/// First slash-separated part of the permission query; when deptoGlobal is false,
		/// llenarCompraConsulta limits the listing to this department.
		/// </summary>
		private string iddepartamentoUsr;
		private clsFuncionesConexionSQL objConexionSQL;
		private clsFunciones objFunciones;
		private clsFuncionesSDKC objSDK;
		private int idTipoPres;
		private int presAct;
		private int idCarProd;
		/// <summary>
		/// Count read in configControles; a value of zero disables btnCamExt.
		/// </summary>
		private int sumCampExt;
		private string idOC;
		private string codProv;
		private string estOC;
		private string idSol;
		/// <summary>
		/// Current culture's short date pattern, inserted into the WHERE text of the order query.
		/// </summary>
		private string sysFormat;
		private string codConcepto;
		/// <summary>
		/// True when the second permission part equals the marker constant; decides whether the
		/// listing is limited to the user's department.
		/// </summary>
		private bool deptoGlobal;
		/// <summary>
		/// Only takes effect when deptoGlobal is true; it then adds a filter built from idUsuario
		/// twice.
		/// </summary>
		private bool consultarTodos;
		private bool consultaDoc;
		private bool boolVisto;
		private string rutaDocSol;
		private string rutaDocCot;
		private string ArchDirectSolTemp;
		private string ArchDirectCotTemp;
		/// <summary>
		/// Opened in frmOrdenCompraCancela_Load and closed at the end of it; configControles reads
		/// it directly for the cotizador query.
		/// </summary>
		private System.Data.SqlClient.SqlConnection conexion;
		private WaitFormFunc waitForm;
		private bool txtCot;
		private bool dtpFec;
		private bool cmbDep;
		private bool cmbProv;
		private bool cmbSol;
		private bool buscarOk;
		private bool cmbCot;
		private bool btnBsq;
		private string[] camposExtras;
		private IContainer components;

		private GroupBox gbCondicionesBusqueda;

		private Button btnBuscarProveedor;

		public Button btnBuscar;

		private ComboBox cmbProveedores;

		private CheckBox chkProveedor;

		private DateTimePicker dtpFechaB;

		private CheckBox chkFecha;

		private ComboBox cmbDepartamentos;

		private CheckBox chkDepartamento;

		private TextBox txtCotizacionB;

		private CheckBox chkCotizacion;

		private GroupBox gbDetalleDocumento;

		private TextBox txtImporteDLLS;

		private Label label1;

		private TextBox txtTC;

		private Label label8;

		private DataGridView dgvDetalle;

		private RadioButton rbtnDolares;

		private RadioButton rbtnPesos;

		private Label lblFecha;

		private DateTimePicker dtpConsulta;

		private TextBox txtImporteMXN;

		private Label label6;

		private Label label2;

		private TextBox txtObservaciones;

		private Label label5;

		private Label lblFechaAutorizo;

		private DateTimePicker dtpFechaAutorizacion;

		private Label lblEstatusEdiciónProducto;

		private CachedRptSolicitud cachedRptSolicitud1;

		private CachedRptSolicitud cachedRptSolicitud2;

		private CachedRptSolicitud cachedRptSolicitud3;

		private ToolStrip toolStrip1;

		private ToolStripLabel toolStripLabel1;

		private ToolStripButton tsbCancelarOrdenCompra;

		private ToolStripButton tsbImprimirOrdenCompra;

		private TableLayoutPanel tableLayoutPanel2;

		private Button btnVerPDFSoli;

		private Button btnVerPDFCoti;

		private TextBox txtDocSolicitud;

		private Label label10;

		private TextBox txtDocCoti;

		private Label label11;

		private GroupBox groupBox1;

		private Panel pBusqueda;

		private TableLayoutPanel tableLayoutPanel1;

		private Button btnAutorizaciones;

		private Label lblRef;

		private TextBox txtRef;

		private Button btnCamExt;

		private CheckBox chkVisto;

		private DataGridView dgvCotizaciones;

		private ToolStripButton tsbCanLinOC;

		private DateTimePicker dtpFechEntrega;

		private Label lblFechEntrega;

		private ComboBox cmbSolicitante;

		private CheckBox chkSolicitante;

		private ComboBox cmbCotizador;

		private CheckBox chkCotizador;

		private DataGridViewTextBoxColumn colOrdenCompra;

		private DataGridViewTextBoxColumn colSolicitud;

		private DataGridViewTextBoxColumn colDepartamento;

		private DataGridViewTextBoxColumn colGeneracionOrdenCompra;

		private DataGridViewTextBoxColumn colPrioridad;

		private DataGridViewTextBoxColumn colSolicitante;

		private DataGridViewTextBoxColumn colEstatusOrdenCompra;

		private DataGridViewTextBoxColumn colCodigoProv;

		private DataGridViewTextBoxColumn colProveedor;

		private DataGridViewTextBoxColumn colIDComer;

		private DataGridViewTextBoxColumn colDocSoli;

		private DataGridViewTextBoxColumn colDocCoti;

		private DataGridViewTextBoxColumn idDocComercial;

		private DataGridViewTextBoxColumn codigoCon;

		private DataGridViewCheckBoxColumn check;

		private DataGridViewTextBoxColumn colDDetalleOrden;

		private DataGridViewTextBoxColumn colCodigo;

		private DataGridViewTextBoxColumn colDesc;

		private DataGridViewTextBoxColumn colFecEnt;

		private DataGridViewTextBoxColumn colCantidad;

		private DataGridViewTextBoxColumn uniCompra;

		private DataGridViewTextBoxColumn unPend;

		private DataGridViewTextBoxColumn colUM;

		private DataGridViewTextBoxColumn colPrecioUnitario;

		private DataGridViewTextBoxColumn colIVA;

		private DataGridViewTextBoxColumn colMontoIVA;

		private DataGridViewTextBoxColumn PORCIMPT2;

		private DataGridViewTextBoxColumn IMPT2;

		private DataGridViewTextBoxColumn PORCIMPT3;

		private DataGridViewTextBoxColumn IMPT3;

		private DataGridViewTextBoxColumn colRet1;

		private DataGridViewTextBoxColumn colMontoRet1;

		private DataGridViewTextBoxColumn colRet2;

		private DataGridViewTextBoxColumn colMontoRet2;

		private DataGridViewTextBoxColumn colDescuento;

		private DataGridViewTextBoxColumn colMontoDescuento;

		private DataGridViewTextBoxColumn PORCDESC2;

		private DataGridViewTextBoxColumn DESC2;

		private DataGridViewTextBoxColumn PORCDESC3;

		private DataGridViewTextBoxColumn DESC3;

		private DataGridViewTextBoxColumn PORCDESC4;

		private DataGridViewTextBoxColumn DESC4;

		private DataGridViewTextBoxColumn PORCDESC5;

		private DataGridViewTextBoxColumn DESC5;

		private DataGridViewTextBoxColumn almacenOC;

		private DataGridViewTextBoxColumn colMovObservaciones;

		private DataGridViewTextBoxColumn colIDUM;

		private DataGridViewTextBoxColumn idMovComercial;

		private Panel pnlTotales;

		private Label lblDesc5;

		private Label lblCantDesc5;

		private Label lblDesc4;

		private Label lblCantDesc4;

		private Label lblDesc3;

		private Label lblCantDesc3;

		private Label lblDesc2;

		private Label lblCantDesc2;

		private Label lblImp3;

		private Label lblCantImp3;

		private Label lblImp2;

		private Label lblCantImp2;

		private Label lblDescuento;

		private Label lblCantDesc;

		private Label lblIVA;

		private Label lblSubTotal;

		private Label lblCantST;

		private Label lblCantRIVA;

		private Label lblCantIVA;

		private Label lblRetISR;

		private Label lblRetIVA;

		private Label lblCantRISR;

		/// <summary>
		/// String fields start as empty strings and the helper objects are created before
		/// InitializeComponent. The constructor arguments are stored only after configVentana, so
		/// the empty values for empresa and formatoFecha are replaced here.
		/// </summary>
		public frmOrdenCompraCancela(string empresa, string formatoFecha, int idUsuario)
		{
			this.empresa = "";
			this.formatoFecha = "";
			this.rutaEmpresa = "";
			this.iddepartamentoUsr = "";
			this.idOC = "";
			this.codProv = "";
			this.estOC = "";
			this.idSol = "";
			this.sysFormat = "";
			this.codConcepto = "";
			this.rutaDocSol = "";
			this.rutaDocCot = "";
			this.ArchDirectSolTemp = "";
			this.ArchDirectCotTemp = "";
			this.objConexionSQL = new clsFuncionesConexionSQL();
			this.objFunciones = new clsFunciones();
			this.objSDK = new clsFuncionesSDKC();
			this.waitForm = new WaitFormFunc();
			this.components = null;
			this.InitializeComponent();
			this.configVentana();
			this.empresa = empresa;
			this.formatoFecha = formatoFecha;
			this.idUsuario = idUsuario;
			// Captured once when the form is built, so a culture change made later does not reach
			// the order query.
			this.sysFormat = global::System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
		}

		/// <summary>
		/// Order matters: the connection must exist before the three loaders use it. permisos fills
		/// the permission flags that llenarCompraConsulta reads. The listing call passes 0 and
		/// false, so it adds no order-id filter and no search-box filters.
		/// </summary>
		private void frmOrdenCompraCancela_Load(object sender, EventArgs e)
		{
			this.conexion = this.objConexionSQL.doConexionSQLContabilidad(this.empresa);
			this.permisos(this.conexion);
			this.configControles(this.conexion);
			this.llenarCompraConsulta(this.conexion, 0, false);
			this.objConexionSQL.doCerrarConexionSQL(this.conexion);
		}

		/// <summary>
		/// FixedSingle keeps the user from resizing the window by dragging its border.
		/// </summary>
		public void configVentana()
		{
			base.StartPosition = FormStartPosition.CenterScreen;
			base.Location = Screen.PrimaryScreen.WorkingArea.Location;
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
		}

		/// <summary>
		/// Widens a combo's drop-down to fit the longest text in the given column. It adds 10
		/// pixels for each character beyond the caracteres threshold. Example: with caracteres 30
		/// and a longest entry of 42 characters, 12 × 10 = 120 pixels are added to the current
		/// DropDownWidth. If no entry is longer than the threshold, the width stays the same.
		/// </summary>
		private void tamanoDropComboBox(DataTable dt, int columna, ComboBox cb, int caracteres)
		{
			int maxLongitud = 0;
			int longitud = 0;
			foreach (DataRow item in dt.Rows)
			{
				longitud = item[columna].ToString().Length;
				// The extra condition keeps maxLongitud at 0 unless some entry is longer than the
				// threshold.
				if (longitud > maxLongitud && longitud > caracteres)
				{
					maxLongitud = longitud;
				}
			}
			if (maxLongitud > caracteres)
			{
				maxLongitud -= caracteres;
				// Adds to the current width rather than setting it, so calling this twice on the
				// same combo widens it twice.
				cb.DropDownWidth = cb.DropDownWidth + maxLongitud * 10;
			}
		}

		/// <summary>
		/// Loads the document paths and the extra-field count, binds the supplier, department,
		/// requester and quoter combos, and relabels the tax and discount columns. Each combo is
		/// bound only when its query returns rows; otherwise it keeps whatever binding it had.
		/// </summary>
		public void configControles(global::System.Data.SqlClient.SqlConnection conCC)
		{
			this.rutaDocSol = this.objFunciones.getSelectQueryString(CadenasOcultas.Obtener(3304), CadenasOcultas.Obtener(236422), "", conCC);
			this.rutaDocCot = this.objFunciones.getSelectQueryString(CadenasOcultas.Obtener(3304), CadenasOcultas.Obtener(236458), "", conCC);
			this.sumCampExt = this.objFunciones.getSelectQueryInt(CadenasOcultas.Obtener(142880), CadenasOcultas.Obtener(236536), "", conCC);
			if (this.sumCampExt == 0)
			{
				this.btnCamExt.Enabled = false;
			}
			DataTable dtProveedores = this.objFunciones.getSelectQueryBusquedaGrid(CadenasOcultas.Obtener(263804), CadenasOcultas.Obtener(263830), CadenasOcultas.Obtener(263900), conCC);
			if (dtProveedores != null && dtProveedores.Rows.Count > 0)
			{
				this.cmbProveedores.ValueMember = CadenasOcultas.Obtener(159232);
				this.cmbProveedores.DisplayMember = CadenasOcultas.Obtener(120430);
				this.cmbProveedores.DataSource = dtProveedores.DefaultView;
				this.tamanoDropComboBox(dtProveedores, 1, this.cmbProveedores, 30);
				// Index -1 leaves no item preselected, so a search filter only applies after the
				// user picks a value.
				this.cmbProveedores.SelectedIndex = -1;
			}
			int nivelUsuario = this.objFunciones.getSelectQueryInt(CadenasOcultas.Obtener(12214), CadenasOcultas.Obtener(214766), CadenasOcultas.Obtener(112010) + this.idUsuario.ToString(), conCC);
			string condicion = "";
			// A user level of 2 gets a department condition that embeds idUsuario twice; every
			// other level gets one fixed condition.
			if (nivelUsuario == 2)
			{
				condicion = CadenasOcultas.Obtener(263994) + this.idUsuario.ToString() + CadenasOcultas.Obtener(264170) + this.idUsuario.ToString() + CadenasOcultas.Obtener(264364);
			}
			else
			{
				condicion = CadenasOcultas.Obtener(264412);
			}
			DataTable dtDepartamentos = this.objFunciones.getSelectQueryBusquedaGrid(CadenasOcultas.Obtener(264460), CadenasOcultas.Obtener(264506), condicion, conCC);
			if (dtDepartamentos != null && dtDepartamentos.Rows.Count > 0)
			{
				this.cmbDepartamentos.ValueMember = CadenasOcultas.Obtener(169056);
				this.cmbDepartamentos.DisplayMember = CadenasOcultas.Obtener(116512);
				this.cmbDepartamentos.DataSource = dtDepartamentos.DefaultView;
				this.tamanoDropComboBox(dtDepartamentos, 1, this.cmbDepartamentos, 30);
				this.cmbDepartamentos.SelectedIndex = -1;
			}
			// Cleared so the requester list runs with no condition.
			condicion = "";
			DataTable dtSolicitantes = this.objFunciones.getSelectQueryBusquedaGrid(CadenasOcultas.Obtener(234694), CadenasOcultas.Obtener(264586), condicion, conCC);
			if (dtSolicitantes != null && dtSolicitantes.Rows.Count > 0)
			{
				this.cmbSolicitante.ValueMember = CadenasOcultas.Obtener(156390);
				this.cmbSolicitante.DisplayMember = CadenasOcultas.Obtener(116430);
				this.cmbSolicitante.DataSource = dtSolicitantes.DefaultView;
				this.tamanoDropComboBox(dtSolicitantes, 1, this.cmbSolicitante, 30);
				this.cmbSolicitante.SelectedIndex = -1;
			}
			// For level 2 the quoter condition is only the fragment appended next; other levels
			// get an extra leading fragment before it.
			if (nivelUsuario != 2)
			{
				condicion = CadenasOcultas.Obtener(246140);
			}
			condicion += CadenasOcultas.Obtener(302166);
			// This query uses this.conexion instead of the conCC parameter; during Load both are
			// the same open connection.
			DataTable dtCotizadores = this.objFunciones.getSelectQueryBusquedaGrid(CadenasOcultas.Obtener(234694), CadenasOcultas.Obtener(264586), condicion, this.conexion);
			if (dtCotizadores != null && dtCotizadores.Rows.Count > 0)
			{
				this.cmbCotizador.ValueMember = CadenasOcultas.Obtener(156390);
				this.cmbCotizador.DisplayMember = CadenasOcultas.Obtener(116430);
				this.cmbCotizador.DataSource = dtCotizadores.DefaultView;
				this.tamanoDropComboBox(dtCotizadores, 1, this.cmbCotizador, 30);
				this.cmbCotizador.SelectedIndex = -1;
			}
			// The first row's columns 0–9 name the tax, withholding and discount slots. Column k
			// of that row labels grid columns 10+2k (name plus a suffix) and 11+2k (name alone).
			// Example: k = 3 labels columns 16 and 17 and sets lblRetISR. The row needs at least
			// 10 columns, and dgvDetalle needs at least 30.
			DataTable dtImpuestos = this.objFunciones.getSelectQueryBusquedaGrid(CadenasOcultas.Obtener(123308), CadenasOcultas.Obtener(220386), "", conCC);
			if (dtImpuestos != null && dtImpuestos.Rows.Count > 0)
			{
				this.dgvDetalle.Columns[10].HeaderText = dtImpuestos.Rows[0][0].ToString().Trim() + CadenasOcultas.Obtener(220790);
				this.lblIVA.Text = dtImpuestos.Rows[0][0].ToString().Trim() + CadenasOcultas.Obtener(119106);
				this.dgvDetalle.Columns[11].HeaderText = dtImpuestos.Rows[0][0].ToString().Trim();
				this.dgvDetalle.Columns[12].HeaderText = dtImpuestos.Rows[0][1].ToString().Trim() + CadenasOcultas.Obtener(220790);
				this.lblImp2.Text = dtImpuestos.Rows[0][1].ToString().Trim() + CadenasOcultas.Obtener(119106);
				this.dgvDetalle.Columns[13].HeaderText = dtImpuestos.Rows[0][1].ToString().Trim();
				this.dgvDetalle.Columns[14].HeaderText = dtImpuestos.Rows[0][2].ToString().Trim() + CadenasOcultas.Obtener(220790);
				this.lblImp3.Text = dtImpuestos.Rows[0][2].ToString().Trim() + CadenasOcultas.Obtener(119106);
				this.dgvDetalle.Columns[15].HeaderText = dtImpuestos.Rows[0][2].ToString().Trim();
				this.dgvDetalle.Columns[16].HeaderText = dtImpuestos.Rows[0][3].ToString().Trim() + CadenasOcultas.Obtener(220790);
				this.lblRetISR.Text = dtImpuestos.Rows[0][3].ToString().Trim() + CadenasOcultas.Obtener(119106);
				this.dgvDetalle.Columns[17].HeaderText = dtImpuestos.Rows[0][3].ToString().Trim();
				this.dgvDetalle.Columns[18].HeaderText = dtImpuestos.Rows[0][4].ToString().Trim() + CadenasOcultas.Obtener(220790);
				this.lblRetIVA.Text = dtImpuestos.Rows[0][4].ToString().Trim() + CadenasOcultas.Obtener(119106);
				this.dgvDetalle.Columns[19].HeaderText = dtImpuestos.Rows[0][4].ToString().Trim();
				this.dgvDetalle.Columns[20].HeaderText = dtImpuestos.Rows[0][5].ToString().Trim() + CadenasOcultas.Obtener(220790);
				this.lblDescuento.Text = dtImpuestos.Rows[0][5].ToString().Trim() + CadenasOcultas.Obtener(119106);
				this.dgvDetalle.Columns[21].HeaderText = dtImpuestos.Rows[0][5].ToString().Trim();
				this.dgvDetalle.Columns[22].HeaderText = dtImpuestos.Rows[0][6].ToString().Trim() + CadenasOcultas.Obtener(220790);
				this.lblDesc2.Text = dtImpuestos.Rows[0][6].ToString().Trim() + CadenasOcultas.Obtener(119106);
				this.dgvDetalle.Columns[23].HeaderText = dtImpuestos.Rows[0][6].ToString().Trim();
				this.dgvDetalle.Columns[24].HeaderText = dtImpuestos.Rows[0][7].ToString().Trim() + CadenasOcultas.Obtener(220790);
				this.lblDesc3.Text = dtImpuestos.Rows[0][7].ToString().Trim() + CadenasOcultas.Obtener(119106);
				this.dgvDetalle.Columns[25].HeaderText = dtImpuestos.Rows[0][7].ToString().Trim();
				this.dgvDetalle.Columns[26].HeaderText = dtImpuestos.Rows[0][8].ToString().Trim() + CadenasOcultas.Obtener(220790);
				this.lblDesc4.Text = dtImpuestos.Rows[0][8].ToString().Trim() + CadenasOcultas.Obtener(119106);
				this.dgvDetalle.Columns[27].HeaderText = dtImpuestos.Rows[0][8].ToString().Trim();
				this.dgvDetalle.Columns[28].HeaderText = dtImpuestos.Rows[0][9].ToString().Trim() + CadenasOcultas.Obtener(220790);
				this.lblDesc5.Text = dtImpuestos.Rows[0][9].ToString().Trim() + CadenasOcultas.Obtener(119106);
				this.dgvDetalle.Columns[29].HeaderText = dtImpuestos.Rows[0][9].ToString().Trim();
			}
		}

		/// <summary>
		/// Runs three lookups for idUsuario and sets fields that later steps read.
		/// </summary>
		public void permisos(global::System.Data.SqlClient.SqlConnection conP)
		{
			// Expects at least four '/'-separated parts: a department id, then three flags. Each
			// flag is true only when it equals the same marker string.
			string resultado = this.objFunciones.getSelectQueryString(CadenasOcultas.Obtener(12214), CadenasOcultas.Obtener(302478), CadenasOcultas.Obtener(236496) + this.idUsuario.ToString(), conP);
			string[] valores = resultado.Split(new char[1]
			{
				'/'
			});
			if (valores != null && valores.Length != 0)
			{
				this.iddepartamentoUsr = valores[0];
				this.deptoGlobal = valores[1].Equals(CadenasOcultas.Obtener(112484));
				this.consultarTodos = valores[2].Equals(CadenasOcultas.Obtener(112484));
				this.boolVisto = valores[3].Equals(CadenasOcultas.Obtener(112484));
				// The checkbox is visible exactly when boolVisto is true, because both come from
				// the same part.
				this.chkVisto.Visible = valores[3].Equals(CadenasOcultas.Obtener(112484));
			}
			// The second lookup has no user condition and yields three integers in this order:
			// presAct, idCarProd, idTipoPres. Convert.ToInt32 throws if any part is not numeric.
			resultado = this.objFunciones.getSelectQueryString(CadenasOcultas.Obtener(14116), CadenasOcultas.Obtener(302790), "", conP);
			valores = resultado.Split(new char[1]
			{
				'/'
			});
			if (valores != null && valores.Length != 0)
			{
				this.presAct = Convert.ToInt32(valores[0]);
				this.idCarProd = Convert.ToInt32(valores[1]);
				this.idTipoPres = Convert.ToInt32(valores[2]);
			}
			string permisosUsuario = this.objFunciones.getSelectQueryString(CadenasOcultas.Obtener(13410), CadenasOcultas.Obtener(236774), CadenasOcultas.Obtener(112010) + this.idUsuario.ToString(), conP);
			if (permisosUsuario != null && !permisosUsuario.Equals(""))
			{
				// Reads one character at index 6, so the string must be at least seven characters
				// long and that character must be a digit.
				this.verOC = short.Parse(permisosUsuario.Substring(6, 1));
			}
		}

		/// <summary>
		/// Clears both grids and builds the filter string in a fixed order: the base fragment, the
		/// optional order id, the permission scope, the search-box criteria (only when busqueda is
		/// true), and a final fragment. Returns true only when at least one row was added to
		/// dgvCotizaciones.
		/// </summary>
		private bool llenarCompraConsulta(global::System.Data.SqlClient.SqlConnection conLCC, int idOrdenCompra, bool busqueda)
		{
			this.dgvDetalle.Rows.Clear();
			this.dgvCotizaciones.Rows.Clear();
			this.gbCondicionesBusqueda.Visible = true;
			string selectText = CadenasOcultas.Obtener(303030);
			string whereText = CadenasOcultas.Obtener(303350) + this.sysFormat + CadenasOcultas.Obtener(303634);
			string filtros = CadenasOcultas.Obtener(304898);
			// An order id of 0 means no id filter is added.
			if (idOrdenCompra != 0)
			{
				filtros = filtros + CadenasOcultas.Obtener(305140) + idOrdenCompra.ToString();
			}
			// Permission scope: global with consultarTodos adds a user-based filter; global
			// without it adds nothing; non-global limits the listing to iddepartamentoUsr.
			if (this.deptoGlobal)
			{
				if (this.consultarTodos)
				{
					filtros = filtros + CadenasOcultas.Obtener(246200) + this.idUsuario.ToString() + CadenasOcultas.Obtener(246378) + this.idUsuario.ToString() + CadenasOcultas.Obtener(246574);
				}
			}
			else
			{
				filtros = filtros + CadenasOcultas.Obtener(246582) + this.iddepartamentoUsr;
			}
			if (busqueda)
			{
				if (this.chkCotizacion.Checked)
				{
					int folioCotizacion;
					// If the text is not a valid integer, TryParse leaves folioCotizacion at 0, so
					// the filter then compares against 0.
					int.TryParse(this.txtCotizacionB.Text.Trim(), out folioCotizacion);
					filtros = filtros + CadenasOcultas.Obtener(305192) + folioCotizacion.ToString();
				}
				if (this.chkFecha.Checked)
				{
					// The date is formatted with the formatoFecha given to the constructor, not
					// sysFormat, and is wrapped between two fragments.
					filtros = filtros + CadenasOcultas.Obtener(305240) + this.dtpFechaB.Value.ToString(this.formatoFecha) + CadenasOcultas.Obtener(4694);
				}
				if (this.chkProveedor.Checked)
				{
					// A checked supplier filter needs a selected supplier, because SelectedValue
					// is converted directly to text.
					filtros = filtros + CadenasOcultas.Obtener(305300) + this.cmbProveedores.SelectedValue.ToString();
				}
				if (this.chkDepartamento.Checked)
				{
					filtros = filtros + CadenasOcultas.Obtener(246582) + this.cmbDepartamentos.SelectedValue.ToString();
				}
				if (this.chkSolicitante.Checked)
				{
					// The requester and quoter values are each followed by a closing fragment,
					// unlike the supplier and department values.
					filtros = filtros + CadenasOcultas.Obtener(305348) + this.cmbSolicitante.SelectedValue.ToString() + CadenasOcultas.Obtener(3952);
				}
				if (this.chkCotizador.Checked)
				{
					filtros = filtros + CadenasOcultas.Obtener(305536) + this.cmbCotizador.SelectedValue.ToString() + CadenasOcultas.Obtener(3952);
				}
			}
			// Appended last, after all optional filters, whatever the flags are.
			filtros += CadenasOcultas.Obtener(305844);
			DataTable dtOrdenes = this.objFunciones.getSelectQueryBusquedaGrid(selectText, whereText, filtros, conLCC);
			if (dtOrdenes != null && dtOrdenes.Rows.Count > 0)
			{
				foreach (DataRow item in dtOrdenes.Rows)
				{
					// Adds 14 values per row in query column order. Column 1 is parsed as an int
					// and column 3 as a DateTime; either parse throws on a value it cannot
					// convert.
					this.dgvCotizaciones.Rows.Add(item[0].ToString(), int.Parse(item[1].ToString()), item[2].ToString(), Convert.ToDateTime(item[3].ToString()), item[4].ToString(), item[5].ToString(), item[6].ToString(), item[7].ToString(), item[8].ToString(), item[9].ToString(), item[10].ToString(), item[11].ToString(), item[12].ToString(), item[13].ToString());
				}
				// Column sizing is set after the rows are added, so the widths fit the loaded cell
				// contents.
				this.dgvCotizaciones.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
				return true;
			}
			return false;
		}
	}
}
