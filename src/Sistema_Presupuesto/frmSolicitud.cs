/*
 * Drives the purchase-request window, which either starts a new request or shows an existing one,
 * whose folio is in solicitudConsultar. The constructor stores the user, company database, date
 * format and route, and seeds the eight extra-field values. Load opens one connection to the
 * company database, loads buyers, product types and classifications, and then branches on ruta.
 * Any route other than "Reporte" prepares a blank request: it checks the license, fills the
 * departments and user name, and reads the budget flags from the Parametros row. "Reporte" loads
 * the saved header, detail lines, notifications and extra fields, and unlocks editing only for the
 * request's creator.
 */
using EpPlusM.Logica;
using OfficeOpenXml;
using Seguridad_NET.Clases;
using Sistema_Presupuesto.Clases;
using Sistema_Presupuesto.Formularios;
using Sistema_Presupuesto.Formularios.Procesos;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Windows.Forms;
using System.Text;

namespace Sistema_Presupuesto
{
	public partial class frmSolicitud : Form
	{
		/// <summary>
		/// Public flag that callers can read. The shown code never changes it from false.
		/// </summary>
		public bool estatusCreacionCotizacion = false;

		private bool createCotizacion = false;

		/// <summary>
		/// Set to true when the creator opens the request for editing and to false in the read-only
		/// branch of Load.
		/// </summary>
		private bool NOPUEDESEDITAR = true;

		private clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();

		private clsFunciones objFunciones = new clsFunciones();

		private clsFuncionesEncriptado objEncriptar = new clsFuncionesEncriptado();

		/// <summary>
		/// Working tables kept for the life of the form. They are not filled anywhere in the code
		/// shown here.
		/// </summary>
		private DataTable dtTempMovCom;

		private DataTable dtTempMovPres;

		private DataTable productos = new DataTable();

		private DataTable servicios = new DataTable();

		private DataTable paquetes = new DataTable();

		private DataTable dtClas1;

		private DataTable dtClas2;

		private DataTable dtConsolidar;

		private frmCamposExtras campExt;

		private WaitFormFunc waitForm = new WaitFormFunc();

		private Cursor wCursor;

		private int iduser;

		private int idCodGen;

		private int idUnidadCodGen;

		private int idTipoPres;

		private int presAct;

		private int idCarProd;

		/// <summary>
		/// Nonzero enables the request-date picker when the creator edits an existing request; zero
		/// keeps it disabled.
		/// </summary>
		private int editFecSol;

		private int idProy;

		/// <summary>
		/// Read from column 0 of Parametros (IDManejaPresupuestoSolicitudProyecto). A nonzero value
		/// is the only way usarClasPres and clasPresSel get loaded.
		/// </summary>
		private int actManejoPresProy;

		private int proyTieneMov;

		/// <summary>
		/// Copy of presAct taken when the parameters are read.
		/// </summary>
		private int presActTemp;

		private int sumCampExt;

		/// <summary>
		/// Also read from Parametros column 0, the same value as actManejoPresProy, but under its
		/// own name.
		/// </summary>
		private int captProyObl;

		private int tipoProy;

		/// <summary>
		/// Taken from Parametros column 1 (PresupuestoActivo), and only when actManejoPresProy is
		/// nonzero. When it equals 1, clasPresSel is read from column 2.
		/// </summary>
		private int usarClasPres;

		private int clasPresSel;

		private double cantPend;

		private bool permiso;

		private bool existeFirma = true;

		private bool rechazado;

		private bool cbCargado;

		private bool masDeUnaUM;

		/// <summary>
		/// Set to true when Parametros column 3 (IDTipoPresupuesto) is 0. It is never reset to
		/// false here.
		/// </summary>
		private bool noIgnorarPresProy;

		private bool cbClas2Vis;

		private bool cbClas1Vis;

		/// <summary>
		/// Set to true in the read-only branch of Load, where the request is being viewed rather
		/// than edited.
		/// </summary>
		private bool consulCampExt;

		private bool modMov;

		private bool presClas;

		private bool btnPresActivo;

		private string rutaDocumentos = "";

		private string formatoFechaSQL;

		private string empresa;

		private string user;

		private string ruta;

		private string departamento;

		private string idsMovEliminar = "";

		private string codGen = "";

		/// <summary>
		/// Kept as a string and defaults to "0" until a commercial document is linked.
		/// </summary>
		private string idDocCom = "0";

		private string formatoFechaPC = "";

		private string clasificacion = "";

		private string ArchDirectTemp = "";

		private string idClasSelec = "";

		/// <summary>
		/// Eight slots that line up with the SolM columns campoi1, campoi2, campoi3, campoext1 to
		/// campoext4 and campodatetime, in that order. The constructor seeds them, and Load
		/// overwrites them when a saved request has a SolM row.
		/// </summary>
		private string[] camposExtras = new string[8];

		public bool modDoc = false;

		/// <summary>
		/// Folio of the request to display. A non-empty value is appended to the window title, and
		/// it is passed through obtenerIdSolicitudSQL before any query uses it.
		/// </summary>
		public string solicitudConsultar = "";

		public string usuarioCreoSolicitud = "";

		/// <summary>
		/// When false, the constructor hides the print button.
		/// </summary>
		public bool activarImpr;

		public bool guardarDoc = true;

		/// <summary>
		/// Together with the creator check in Load, this decides whether an existing request opens
		/// editable.
		/// </summary>
		public bool modificar;

		/// <summary>
		/// Set to true at the end of Load even if loading threw an exception.
		/// </summary>
		public bool inicioVent;

		private bool validarProyecto = false;

		private int IDSolicitudCotizacioNuevaCreada = 0;

		private IContainer components = null;

		private Label lblDescripcion1;

		private Label lblDescripcion2;

		private DataGridView dgLista;

		private TextBox txtCantidad;

		private TextBox txtUnidad;

		private Label lblUnidad;

		private Label lblCantidad;

		private Label lblDepartamento;

		private ComboBox cbDepartamento;

		private Label lblFecha;

		private DateTimePicker dtpSolicitud;

		private ComboBox cbTipo;

		private ComboBox cbProducto;

		private TextBox txtDescripcion;

		private Label label2;

		private ComboBox cmbPrioridad;

		private GroupBox groupBox1;

		private Button btnBuscar;

		private ComboBox cmbUm;

		public Label lblEstado;

		private RichTextBox rtxtObservacionesS;

		private CachedRptSolicitud cachedRptSolicitud1;

		private TextBox txtIDUnidad;

		private Button btnVerPDF;

		private Button btnProyecto;

		private ComboBox cbClas2;

		private Label lblNomClas2;

		private ComboBox cbClas1;

		private Label lblNomClas1;

		public TabControl tcSolicitud;

		public TabPage tpDocumento;

		public TabPage tpProyecto;

		private Button btnCamExt;

		private Button btnBuscarDoc;

		private Label lblCompradores;

		private ComboBox cbCompradores;

		private Label lblModMov;

		private Panel panel1;

		private Panel panel2;

		private RichTextBox rtbObservacionesP;

		private Panel panel3;

		private DataGridViewTextBoxColumn Numero;

		private DataGridViewTextBoxColumn tipo;

		private DataGridViewTextBoxColumn codigo;

		private DataGridViewTextBoxColumn DESCRIPCION;

		private DataGridViewTextBoxColumn CANTIDAD;

		private DataGridViewTextBoxColumn UM;

		private DataGridViewTextBoxColumn IDUnidad;

		private DataGridViewTextBoxColumn COLobservaciones;

		private DataGridViewTextBoxColumn IdMov;

		private DataGridViewTextBoxColumn idMovCom;

		private DataGridViewTextBoxColumn idProd;

		private Panel panel30;

		private Label label12;

		private Panel panel4;

		private Label txtNombre;

		private Panel panel5;

		private Label label5;

		private Panel panel6;

		private Label label6;

		private Panel panel7;

		private Label lblNomProy;

		private Panel panel8;

		private Label label8;

		private Panel panel9;

		private Label txtCodProy;

		private Panel panel10;

		private Label label9;

		private Panel panel12;

		private Label label10;

		private Panel plDatosClasificacion;

		private Label label7;

		public Button btnAgregar;

		private TableLayoutPanel tableLayoutPanel1;

		public Button btnEliminar;

		private TabPage tpNotificaciones;

		private DataGridView dgvNotificacionSolicitudes;

		private Panel panel11;

		private Label label11;

		private Panel panel13;

		private Panel plBarra;

		internal Button tsbAutorizarSolicitud;

		internal Button tsbRevPres;

		internal Button tsbNuevaSolicitud;

		internal Button tsddbImportar;

		internal Button tsbImprimirSolicitud;

		internal Button tsbGuardarSolicitud;

		internal Button tsbCerrarSolicitud;

		private Label label13;

		private PictureBox pictureBox1;

		internal Button tsbConsolidar;

		internal Button tsbRechazarSolicitud;

		internal Button tsbCrearCotizacion;

		private ContextMenuStrip cmsImportar;

		private ToolStripMenuItem tdmiDocExcel;

		private ToolStripMenuItem tsmiDocComercial;

		private ToolStripMenuItem importarTablaToolStripMenuItem;

		private DataGridViewTextBoxColumn cIDNotificacion;

		private DataGridViewTextBoxColumn cIDSolicitud;

		private DataGridViewTextBoxColumn cIDUsuario;

		private DataGridViewTextBoxColumn cCorreoUsuario;

		private DataGridViewTextBoxColumn cFecha;

		private DataGridViewTextBoxColumn cCorreoElectronico;

		private Panel panel39;

		private Label txtDocumentosSolicitud;

		private Panel panel40;

		private Label label14;

		private Panel panel15;

		private Label label4;

		private Label label1;

		private Panel panel14;

		private Label Observaciones;

		/// <summary>
		/// Stores the session context before the window is shown. The defaults set here stay in
		/// effect for a new request, and also for an existing one whose SolM extra-field row is
		/// missing.
		/// </summary>
		public frmSolicitud(int idUsuario, string formatoFechaSQL, string empresas, string ruta, bool activarImpr = false, bool modificar = false)
		{
			InitializeComponent();
			// Fixes the window size and position right after the designer controls exist.
			configVentana();
			btnEliminar.Enabled = false;
			txtCantidad.Enabled = false;
			iduser = idUsuario;
			this.formatoFechaSQL = formatoFechaSQL;
			empresa = empresas;
			this.ruta = ruta;
			this.activarImpr = activarImpr;
			this.modificar = modificar;
			// Captures the current culture's short date pattern, for example "dd/MM/yyyy" on a
			// Spanish (Mexico) machine.
			formatoFechaPC = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
			if (!activarImpr)
			{
				tsbImprimirSolicitud.Visible = false;
			}
			// Import and budget-review buttons start hidden. Load shows the budget-review button
			// only for existing requests.
			tsddbImportar.Visible = false;
			tsbRevPres.Visible = false;
			lblNomProy.Text = "";
			// The first three extra fields default to empty text and the next four to "0".
			camposExtras[0] = "";
			camposExtras[1] = "";
			camposExtras[2] = "";
			camposExtras[3] = "0";
			camposExtras[4] = "0";
			camposExtras[5] = "0";
			camposExtras[6] = "0";
			// The date slot defaults to 1900-01-01, formatted in the machine's short date style.
			// Under dd/MM/yyyy it becomes "01/01/1900".
			camposExtras[7] = DateTime.ParseExact("1900-01-01", "yyyy-MM-dd", null).ToShortDateString();
		}

		/// <summary>
		/// Converts the folio into a number before it is concatenated into WHERE clauses. For
		/// example, "125" returns "125", while "", "A-7" or a value too large for a long returns
		/// "0".
		/// </summary>
		private string obtenerIdSolicitudSQL()
		{
			long idSolicitud;
			return long.TryParse(solicitudConsultar, out idSolicitud) ? idSolicitud.ToString() : "0";
		}

		/// <summary>
		/// Fills the form from the database. Parameters and lookups come first, then the
		/// new-request or existing-request branch, and finally the extra-field button, the
		/// connection close and the load flags.
		/// </summary>
		private void frmSolicitud_Load(object sender, EventArgs e)
		{
			wCursor = getCursor("");
			try
			{
				// Shows the folio in the title bar so the user can see which request is open.
				if (solicitudConsultar != "")
				{
					Text = Text + "    Folio: " + solicitudConsultar;
				}
				cargarComboDocumentosSolicitud();
				string cmdText = "";
				string tabla = "";
				string where = "";
				DataTable dt;
				// One connection is shared by every lookup in this method and is closed after the
				// branch finishes. SELECT_Notificaciones opens its own connection.
				SqlConnection objSQLConnection = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
				cargarCompradores(objSQLConnection);
				llenarTiposProducto();
				configClasificaciones();
				// Any route other than "Reporte" is treated as creating a new request.
				if (ruta != "Reporte")
				{
					ValidarLicencia();
					limpiarCampos();
					cmbPrioridad.SelectedIndex = 1;
					// The save button is shown only when the grid already has lines. When it is
					// shown, the free-text description box is cleared and hidden.
					if (dgLista.Rows.Count == 0)
					{
						tsbGuardarSolicitud.Visible = false;
					}
					else
					{
						tsbGuardarSolicitud.Visible = true;
						txtDescripcion.Text = "";
						txtDescripcion.Visible = false;
					}
					DataTable dataTable = new DataTable();
					// First read of the Parametros row. It sets the project-budget flags; the
					// second read below sets the budget and classification settings.
					dataTable = objFunciones.getSelectQueryBusquedaGrid("Parametros", "IDManejaPresupuestoSolicitudProyecto, PresupuestoActivo, IDCaracteristicaProducto, IDTipoPresupuesto", "", objSQLConnection);
					if (dataTable != null && dataTable.Rows.Count > 0)
					{
						actManejoPresProy = Convert.ToInt32(dataTable.Rows[0][0]);
						if (actManejoPresProy != 0)
						{
							usarClasPres = Convert.ToInt32(dataTable.Rows[0][1]);
							if (usarClasPres == 1)
							{
								clasPresSel = Convert.ToInt32(dataTable.Rows[0][2]);
							}
						}
						if (Convert.ToInt32(dataTable.Rows[0][3]) == 0)
						{
							noIgnorarPresProy = true;
						}
					}
					cbTipo.SelectedIndex = -1;
					tabla = "Departamentos PS inner join Lic_AsignarPermisoUsuario PU on PU.IDVariableFiltro = PS.idDepartamento inner join Presupuesto_Usuario U on U.idUsuario = PU.IDUsuario";
					cmdText = "PS.idDepartamento,nomDepartamento,U.IDUsuario";
					// IDSupAdmin decides how departments are filtered. A value of 2 restricts the
					// list; any other value lists every non-deleted department.
					int num = objFunciones.getSelectQueryInt("Usuarios", "IDSupAdmin", "where IDUsuario = " + iduser.ToString(), objSQLConnection);
					// Because AND binds before OR, the first part keeps non-deleted departments
					// that either carry permission filter 8 or are assigned to this user. The
					// UNION adds the departments the user holds through nomDepsXUs, when that user
					// is active, not deleted and has filter 8.
					if (num == 2)
					{
						where = "where PU.IDVariableFiltro = 8 and PS.Eliminado = 0 OR PU.IDUsuario = " + iduser.ToString() + " and PS.Eliminado = 0 UNION Select PS.idDepartamento,nomDepartamento,U.IDUsuario From Lic_fdm_PermisosUsuario PU inner join Usuarios U on U.IDUsuario = PU.IDUsuario inner join nomDepsXUs DX on DX.idUsuario = PU.IDUsuario inner join Departamentos PS on PS.nomDepartamento = DX.nomDepartamento where U.Eliminado = 0 and U.Activo = 1 and PU.IDVariableFiltro = 8 and PU.IDUsuario = " + iduser.ToString() + " and PS.Eliminado = 0";
					}
					else
					{
						where = "where PS.Eliminado = 0";
					}
					dt = objFunciones.getSelectQueryBusquedaGrid(tabla, cmdText, where, objSQLConnection);
					if (dt != null && dt.Rows.Count > 0)
					{
						cbDepartamento.DisplayMember = "nomDepartamento";
						cbDepartamento.ValueMember = "idDepartamento";
						cbDepartamento.DataSource = dt.DefaultView;
						tamanoDropComboBox(dt, 1, cbDepartamento, 21);
						// Clears the automatic first selection, then preselects the user's own
						// department by the name looked up in nomDepsXUs.
						cbDepartamento.SelectedIndex = -1;
						tabla = "Departamentos";
						cmdText = "nomDepartamento";
						where = "where nomDepartamento = (select nomDepartamento from nomDepsXUs where idUsuario = " + iduser + ")";
						departamento = objFunciones.getSelectQueryString(tabla, cmdText, where, objSQLConnection);
						cbDepartamento.Text = departamento;
					}
					tabla = "Presupuesto_Usuario";
					cmdText = "nombre";
					where = "where IDUsuario = " + iduser.ToString();
					user = objFunciones.getSelectQueryString(tabla, cmdText, where, objSQLConnection);
					txtNombre.Text = user;
					// Permission flag based on the user's Lic_Grupo. It is read here only for new
					// requests.
					permiso = objFunciones.getSelectQueryPermiso("Usuarios", "Lic_Grupo", "where IDUsuario = " + iduser.ToString(), objSQLConnection);
					DataTable dataTable2 = new DataTable();
					dataTable2 = objFunciones.getSelectQueryBusquedaGrid("Parametros", "IDManejaPresupuestoSolicitudProyecto, PresupuestoActivo, IDCaracteristicaProducto, IDTipoPresupuesto", "", objSQLConnection);
					// The same Parametros row is read again. Column 0 now sets captProyObl, and
					// the budget type in column 3 is used only when the budget is active (presAct
					// equals 1); otherwise the budget-review button stays hidden.
					if (dataTable2 != null && dataTable2.Rows.Count > 0)
					{
						captProyObl = Convert.ToInt32(dataTable2.Rows[0][0]);
						presAct = Convert.ToInt32(dataTable2.Rows[0][1]);
						idCarProd = Convert.ToInt32(dataTable2.Rows[0][2]);
						clasificacion = seleccionClasificacion(idCarProd);
						presActTemp = presAct;
						if (presAct == 1)
						{
							idTipoPres = Convert.ToInt32(dataTable2.Rows[0][3]);
						}
						else
						{
							tsbRevPres.Visible = false;
						}
						btnBuscar.Enabled = false;
					}
				}
				else
				{
					// The folio is parsed once and reused in every query of this branch.
					string idSolicitudSQL = obtenerIdSolicitudSQL();
					SELECT_Notificaciones();
					int num2 = 0;
					// Budget review and extra fields are available whenever an existing request is
					// opened. Later lines may hide the review button again, or disable the
					// extra-field button.
					tsbRevPres.Visible = true;
					btnCamExt.Enabled = true;
					DataTable dataTable3 = new DataTable();
					dataTable3 = objFunciones.getSelectQueryBusquedaGrid("Parametros", "IDManejaPresupuestoSolicitudProyecto, PresupuestoActivo, IDCaracteristicaProducto, IDTipoPresupuesto", "", objSQLConnection);
					if (dataTable3 != null && dataTable3.Rows.Count > 0)
					{
						actManejoPresProy = Convert.ToInt32(dataTable3.Rows[0][0]);
						if (actManejoPresProy != 0)
						{
							usarClasPres = Convert.ToInt32(dataTable3.Rows[0][1]);
							if (usarClasPres == 1)
							{
								clasPresSel = Convert.ToInt32(dataTable3.Rows[0][2]);
							}
						}
						if (Convert.ToInt32(dataTable3.Rows[0][3]) == 0)
						{
							noIgnorarPresProy = true;
						}
					}
					// Returns one row per detail line, joined with the header, requester,
					// department and project, and ordered by idSolicitudDetalle. ISNULL turns a
					// missing project into an empty code and name.
					dt = objFunciones.getSelectQueryBusquedaGrid("SolM SM inner join Solicitudes S on S.idSolicitud = SM.idSolicitud left join Presupuesto_Usuario U on U.idUsuario = SM.idUsuario left join Departamentos D on D.idDepartamento = SM.idDepartamento left join PROYECTOS P on P.IDPROYECTO = SM.idProyecto", "U.nombre, D.nomDepartamento, SM.FechaSolicitud, SM.ITEstatus, SM.Prioridad, S.Item, S.idArticulo, S.Descripcion, S.cantidad, S.Unidad, S.idSolicitud, SM.observ1, SM.ITDOC, S.nota1, S.idSolicitudDetalle, S.CentroCostos, S.Estatus, SM.idDocCom, SM.idProyecto, ISNULL(P.CODIGO, ''), 0, S.codFamilia, ISNULL(P.NOMBRE, '')", "where SM.idSolicitud = " + idSolicitudSQL + " order by S.idSolicitudDetalle", objSQLConnection);
					// The creator's user id, compared with the current user to decide whether the
					// request can be edited.
					int num3 = objFunciones.getSelectQueryInt("SolM", "idUsuario", "where idSolicitud = " + idSolicitudSQL, objSQLConnection);
					DataTable dataTable4 = new DataTable();
					dataTable4 = objFunciones.getSelectQueryBusquedaGrid("Parametros", "IDManejaPresupuestoSolicitudProyecto, PresupuestoActivo, IDCaracteristicaProducto, IDTipoPresupuesto", "", objSQLConnection);
					if (dataTable4 != null && dataTable4.Rows.Count > 0)
					{
						captProyObl = Convert.ToInt32(dataTable4.Rows[0][0]);
						presAct = Convert.ToInt32(dataTable4.Rows[0][1]);
						presActTemp = presAct;
						idCarProd = Convert.ToInt32(dataTable4.Rows[0][2]);
						clasificacion = seleccionClasificacion(idCarProd);
						if (presAct == 1)
						{
							idTipoPres = Convert.ToInt32(dataTable4.Rows[0][3]);
						}
						else
						{
							tsbRevPres.Visible = false;
						}
					}
					// Saved budget classifications are restored only into combos that are visible
					// and have items.
					if (cbClas1Vis && cbClas1.Items.Count > 0)
					{
						num2 = objFunciones.getSelectQueryInt("SolM", "ClasePresup1", "where idSolicitud = " + idSolicitudSQL, objSQLConnection);
						cbClas1.SelectedValue = num2;
					}
					if (cbClas2Vis && cbClas2.Items.Count > 0)
					{
						num2 = objFunciones.getSelectQueryInt("SolM", "ClasePresup2", "where idSolicitud = " + idSolicitudSQL, objSQLConnection);
						cbClas2.SelectedValue = num2;
					}
					DataTable dataTable5 = objFunciones.getSelectQueryBusquedaGrid("SolM", "campoi1, campoi2, campoi3, campoext1, campoext2, campoext3, campoext4, campodatetime", "where idSolicitud = " + idSolicitudSQL, objSQLConnection);
					// The saved extra fields replace the constructor defaults only when the SolM
					// row exists.
					if (dataTable5 != null && dataTable5.Rows.Count > 0)
					{
						camposExtras[0] = dataTable5.Rows[0][0].ToString();
						camposExtras[1] = dataTable5.Rows[0][1].ToString();
						camposExtras[2] = dataTable5.Rows[0][2].ToString();
						camposExtras[3] = dataTable5.Rows[0][3].ToString();
						camposExtras[4] = dataTable5.Rows[0][4].ToString();
						camposExtras[5] = dataTable5.Rows[0][5].ToString();
						camposExtras[6] = dataTable5.Rows[0][6].ToString();
						camposExtras[7] = dataTable5.Rows[0][7].ToString();
					}
					Consulta(dt);
					// Only the creator, and only when the window was opened with modificar, gets
					// the editable layout. Everyone else gets a read-only view.
					if (modificar && iduser == num3)
					{
						tsbConsolidar.Visible = true;
						tsddbImportar.Visible = true;
						tsbGuardarSolicitud.Visible = true;
						tsbCrearCotizacion.Visible = true;
						cbDepartamento.Enabled = true;
						DateTimePicker dateTimePicker = dtpSolicitud;
						int enabled;
						// editFecSol is mapped to 0 or 1, and the date picker is enabled only for
						// 1. For example, editFecSol = 0 leaves the date locked.
						if (editFecSol == 0)
						{
							enabled = 0;
						}
						else
						{
							enabled = 1;
						}
						dateTimePicker.Enabled = enabled != 0;
						cmbPrioridad.Enabled = true;
						// The buyer combo is enabled only when buyers were loaded.
						if (cbCompradores.Items.Count > 0)
						{
							cbCompradores.Enabled = true;
						}
						txtDocumentosSolicitud.Enabled = true;
						rtxtObservacionesS.Enabled = true;
						cbTipo.Enabled = true;
						cbTipo.SelectedIndex = -1;
						btnAgregar.Enabled = true;
						// Unit, quantity and line notes stay locked until a product is chosen.
						cmbUm.Enabled = false;
						txtCantidad.Enabled = false;
						rtbObservacionesP.Enabled = false;
						btnEliminar.Enabled = true;
						txtDescripcion.Enabled = true;
						btnBuscar.Enabled = false;
						btnProyecto.Enabled = true;
						if (cbClas1Vis && cbClas1.Items.Count > 0)
						{
							cbClas1.Enabled = true;
						}
						if (cbClas2Vis && cbClas2.Items.Count > 0)
						{
							cbClas2.Enabled = true;
						}
						NOPUEDESEDITAR = true;
					}
					else
					{
						cbProducto.Enabled = false;
						consulCampExt = true;
						btnProyecto.Visible = false;
						tsbConsolidar.Visible = false;
						tsddbImportar.Visible = false;
						btnBuscarDoc.Enabled = false;
						btnBuscar.Enabled = false;
						rtbObservacionesP.Enabled = false;
						NOPUEDESEDITAR = false;
					}
				}
				// Counts the defined extra fields. When there are none, the extra-field button is
				// disabled in both branches.
				sumCampExt = objFunciones.getSelectQueryInt("TBL_CAMPOS_EXTRAS", "COUNT(1)", "", objSQLConnection);
				if (sumCampExt == 0)
				{
					btnCamExt.Enabled = false;
				}
				objFuncionesConexionSQL.doCerrarConexionSQL(objSQLConnection);
				txtDescripcion.Enabled = false;
				// Marks the combos as loaded only after every data source is set, then clears any
				// type selection made during loading.
				cbCargado = true;
				cbTipo.SelectedIndex = -1;
			}
			catch (Exception ex)
			{
				// Any failure while loading is shown to the user. The window stays open and the
				// steps after the try block still run.
				MessageBox.Show("Error al cargar la ventana de Solicitudes de Compra: " + ex.Message, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			inicioVent = true;
			// With two or more lines the consolidate button is shown, even in the read-only branch
			// that hid it.
			if (dgLista.Rows.Count >= 2)
			{
				tsbConsolidar.Visible = true;
			}
		}

		/// <summary>
		/// Loads the non-deleted change notifications for the current folio into the notification
		/// grid, using a connection of its own.
		/// </summary>
		public void SELECT_Notificaciones()
		{
			StringBuilder stringBuilder = new StringBuilder();
			ClsMetodos clsMetodos = new ClsMetodos();
			SqlConnection sqlConnection = new SqlConnection();
			DataTable dataTable = new DataTable();
			try
			{
				// An empty company name or a connection that did not open stops the query and
				// shows a warning instead.
				if (empresa.Trim().Length > 0)
				{
					sqlConnection = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
					if (sqlConnection != null && sqlConnection.State == ConnectionState.Open)
					{
						stringBuilder.AppendLine("SELECT S.IDNotificacion, ");
						stringBuilder.AppendLine("S.IDSolicitud, ");
						stringBuilder.AppendLine("S.idUsuario, ");
						stringBuilder.AppendLine("S.CorreoElectronicoUsuario, ");
						stringBuilder.AppendLine("S.Fecha, ");
						stringBuilder.AppendLine("S.CorreoElectronico ");
						stringBuilder.AppendLine("FROM Solicitudes SOL ");
						stringBuilder.AppendLine("INNER JOIN SolicitudesNotificacion S ");
						stringBuilder.AppendLine("ON S.IDSolicitud = SOL.IDSolicitud ");
						stringBuilder.AppendLine("INNER JOIN Usuarios U ");
						stringBuilder.AppendLine("ON U.IDUsuario = S.idUsuario ");
						stringBuilder.AppendLine("WHERE S.Eliminado = 0 AND S.IDSolicitud = " + obtenerIdSolicitudSQL());
						dataTable = objFunciones.getSelectQueryBusquedaGrid(stringBuilder.ToString(), sqlConnection);
						// The grid is bound only when rows come back. An empty result leaves the
						// grid's previous data source in place.
						if (dataTable != null && dataTable.Rows.Count > 0)
						{
							dgvNotificacionSolicitudes.DataSource = dataTable;
						}
						objFuncionesConexionSQL.doCerrarConexionSQL(sqlConnection);
					}
					else
					{
						MessageBox.Show("No fue posible conectar al servidor", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				else
				{
					MessageBox.Show("El nombre de la Base de datos no fue especificada. Por favor verifique", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error al obtener la notificación de cambios: " + ex.Message, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Gives the window a fixed border, disables maximizing and centers it on screen.
		/// </summary>
		public void configVentana()
		{
			MaximizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			Location = Screen.PrimaryScreen.WorkingArea.Location;
			FormBorderStyle = FormBorderStyle.FixedSingle;
		}

		/// <summary>
		/// Checks the application license. If the check fails, a warning is shown and the form is
		/// closed.
		/// </summary>
		private void ValidarLicencia()
		{
			if (!new ClsMetodos().SELECTLicencia())
			{
				MessageBox.Show("No tiene una licencia válida para el uso de la aplicación. Por favor comuniquese con el personal del soporte.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				Close();
			}
		}
	}
}
