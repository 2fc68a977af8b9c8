/*
 * Second part of the quotation capture form: the constructor stores the caller's settings and
 * prepares the toolbar and an in-grid date picker, and the Load handler does the rest of the
 * setup. Load first checks that the module has a concept, then reads configuration flags,
 * permissions and departments, fills the combos and the quotations grid, and either filters the
 * list or opens a quote directly depending on `ruta`. The SQL connection opened at the start of
 * Load is passed to each read and closed on both of its exits. The concept combo's drop-down is
 * widened from the length of its longest text, and resizing is handed to `accionResize`.
 */
using CrystalDecisions.Shared;
using OfficeOpenXml;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmCapturaCotizacion : Form
    {
        #region Variables

        /// <summary>
        /// Wait window created once with the form; `mensajeEspera` reuses it, setting `lblMensaje`
        /// and toggling `Visible` instead of opening a new window each time.
        /// </summary>
        frmEspera espera = new frmEspera(false, "");

        private frmCamposExtras campExt = null;
        private int columnaTabla = 0;
        #endregion

        #region Constructor
        /// <summary>
        /// `numero` defaults to an empty string and `consulCampExt` to false, so callers that only
        /// open the capture screen can leave both out.
        /// </summary>
        public frmCapturaCotizacion(string formatoFecha, string empresas, string ruta, int idUsuario, string numero = "", bool consulCampExt = false)
        {
            InitializeComponent();
            // Runs after `InitializeComponent`, so its start position and fixed border replace
            // whatever the designer set.
            configVentana();
            this.ruta = ruta;
            this.empresa = empresas;
            this.ftmo = formatoFecha;
            this.idUsuario = idUsuario;
            this.numero = numero;
            this.consulCampExt = consulCampExt;
            // The machine's short date pattern, kept apart from the `formatoFecha` passed in
            // (`ftmo`) and from the format read from the database in Load (`formato`).
            formFecPC = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            // These toolbar actions start disabled, and the concept combo and compare button start
            // hidden.
            tsbRevPres.Enabled = false;
            tsbReaCot.Enabled = false;
            tsbReEnvioCorreo.Enabled = false;

            tsbModificarCotizacionC.Enabled = false;
            tsbImprimirCotizacionC.Enabled = false;
            TSCBConceptosOC.Visible = false;
            tsbCompCot.Visible = false;
            // One date picker is added to the detail grid's own controls so it can be placed over
            // a cell, and it stays hidden until it is needed.
            cellDateTimePicker = new DateTimePicker();
            dgvDetalle.Controls.Add(this.cellDateTimePicker);
            this.cellDateTimePicker.Visible = false;
            this.cellDateTimePicker.Format = DateTimePickerFormat.Short;
            this.cellDateTimePicker.Enabled = true;
            // Edits are caught on `TextChanged` and on `LostFocus`, and these handlers are the
            // only hooks the picker gets here.
            this.cellDateTimePicker.TextChanged += new EventHandler(cellDateTimePickerValueChanged);
            this.cellDateTimePicker.LostFocus += new EventHandler(cellDatetTimePickerLeaver);
            // Cleared so no stale mail status text shows before a quote is loaded.
            lblMenEstCorr.Text = "";
        }
        #endregion

        #region Propiedades
        #region Variables
        /// <summary>
        /// Helper objects created once per form: the connection factory and the general query
        /// helpers used all through Load.
        /// </summary>
        private clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();
        private clsFunciones objFunciones = new clsFunciones();
        private clsFuncionesSDKC objSDK = new clsFuncionesSDKC();
        DateTimePicker cellDateTimePicker;
        Rectangle _Rectangle;
 
        /// <summary>
        /// `decimalesTC` starts at 1 and is overwritten in Load, where a value of zero is also
        /// raised back to 1.
        /// </summary>
        private int lError = 0, idUsuario, captCot, envCot, idTipoPres, presAct, idCarProd, sumCampExt, decimalesTC = 1, idProy, actManejoPresProy, proyTieneMov, presActTemp, tipoProy, ocCreada, idClasSelec;
        private int[] arrImpRet;

        private string ruta, empresa, formato, ftmo, formFecPC, departamentoUsr = "", iddepartamentoUsr, rutaEmpresa, tipoMoneda, almacenPred = "", idSol = "", codProv = "", modo;

        private string idDepart = "", validarFecha, idDepartDoc = "", rutaDocSol = "", rutaDocCot = "", strTemp = "", ArchDirectSolTemp = "", ArchDirectCotTemp = "", nomProy, nomClas = "";
        /// <summary>
        /// Flags for permissions and state; `inicio` becomes true only after Load has finished its
        /// setup.
        /// </summary>
        private bool deptoGlobal = false, edicionProducto = false, generarCotizacion = false, tituloOculto = false, inicio = false, boolVisto = false, consultarTodos, editable = true, buscarOk, oCGen, consulCampExt, ventPrimeraVez, existeCONTPAQi;
        private float tc, tcTemp;
        private double dlbTemp, pendPresProy;
        /// <summary>
        /// Public so the code that opens this form can read or set the current quotation id; 0
        /// means none.
        /// </summary>
        public int idCotizacion = 0;

        System.Data.DataTable almacenes, nomImpRetDesc, dtTempMovPres;
        public bool deConsulta = false;
        public bool modDoc = false;
        private DateTime fechaVenceLicencia;

        string[] camposExtras, arrStr;
        bool noIgnorarPresProy = false;
        public string periodoPresupuesto = "";
        public string numero = "";
        DataGridViewComboBoxColumn cbAlmacenes;
        private string mensajeError = "";

        #endregion

        #region Controles
        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvCotizaciones;
        public Button btnEditar;
        private TextBox txtObservaciones;
        private CheckBox chkCotizacion;
        private TextBox txtCotizacionB;
        private CheckBox chkDepartamento;
        private ComboBox cmbDepartamentos;
        private CheckBox chkFecha;
        private DateTimePicker dtpFechaB;
        private ComboBox cmbProveedores;
        private CheckBox chkProveedor;
        private Label label2;
        private Label label7;
        private RadioButton rbtnDolares;
        private RadioButton rbtnPesos;
        public Button btnBuscar;
        private ComboBox cmbPrioridad;
        private CheckBox chkPrioridad;
        private Button btnBuscarProveedor;
        private DateTimePicker dtpFechaEntrega;
        private Label label9;
        private ComboBox cbAlmacen1;
        private CachedRptSolicitud cachedRptSolicitud1;
        private CachedRptSolicitud cachedRptSolicitud2;
        private CachedRptSolicitud cachedRptSolicitud3;
        private CachedRptSolicitud cachedRptSolicitud4;
        private CachedRptSolicitud cachedRptSolicitud5;
        private CachedRptSolicitud cachedRptSolicitud6;
        private CachedRptSolicitud cachedRptSolicitud7;
        private CachedRptSolicitud cachedRptSolicitud8;
        private CachedRptSolicitud cachedRptSolicitud9;
        private Button btnVerPDFSoli;
        private Button btnHistPrecios;
        private Button btnBorrarRen;
        private CheckBox chkCOrdenCompra;
        private TextBox txtRef;
        private Label lblRef;
        private CheckBox chkVisto;
        private Panel pnlTotales;
        private ComboBox cmbSolicitante;
        private CheckBox chkSolicitante;
        private Button btnBuscarDoc;
        private Button btnVerPDFCoti;
        private Panel panel7;
        private Label label12;
        private Panel panel1;
        private Label label19;
        private Button btnCamExt;
        private Panel panel11;
        private Label txtImporteDLLS;
        private Panel panel12;
        private Label label26;
        private Panel panel9;
        private Label txtImporte;
        private Panel panel10;
        private Label label24;
        private Panel panel16;
        private Label label1;
        private Panel plSubTotal;
        private Label lblCantST;
        private Panel panel18;
        private Label lblSubTotal;
        private Panel plIVA;
        private Label lblCantIVA;
        private Panel panel20;
        private Label lblIVA;
        private Panel plImpuesto2;
        private Label lblCantImp2;
        private Panel panel22;
        private Label lblImp2;
        private Panel plImpuesto3;
        private Label lblCantImp3;
        private Panel panel24;
        private Label lblImp3;
        private Panel plRetencionIVA;
        private Label lblCantRIVA;
        private Panel panel26;
        private Label lblRetIVA;
        private Panel plRetencionISR;
        private Label lblCantRISR;
        private Panel panel28;
        private Label lblRetISR;
        private Panel plDescuento2;
        private Label lblCantDesc2;
        private Panel panel30;
        private Label lblDesc2;
        private Panel plDescuento1;
        private Label lblCantDesc;
        private Panel panel32;
        private Label lblDescuento;
        private Panel plDescuento4;
        private Label lblCantDesc4;
        private Panel panel34;
        private Label lblDesc4;
        private Panel plDescuento3;
        private Label lblCantDesc3;
        private Panel panel36;
        private Label lblDesc3;
        private Panel plDescuento5;
        private Label lblCantDesc5;
        private Panel panel38;
        private Label lblDesc5;
        private DataGridView dgvDetalle;
        private Panel pFiltro;
        private Panel plCotizacion;
        private Panel panel15;
        private TextBox txtTC;
        private Panel panel14;
        private Panel panel19;
        private Panel panel6;
        private Label lblNombreP;
        private Panel panel8;
        private Label label23;
        private Panel panel4;
        private Label lblProy;
        private Panel panel5;
        private Label Proyecto;
        private Panel panel2;
        private Label lblMenEstCorr;
        private Panel panel3;
        private Label label20;
        public Button btnAgregar;
        public Label lbAlmacen;
        private DataGridView dgvSolicitudes;
        private DataGridViewTextBoxColumn cID;
        private DataGridViewTextBoxColumn cTipo;
        private DataGridViewTextBoxColumn cCodigo;
        private DataGridViewTextBoxColumn cProducto;
        private DataGridViewTextBoxColumn cFechaEntrega;
        private DataGridViewTextBoxColumn cCantidad;
        private DataGridViewTextBoxColumn cUM;
        private DataGridViewTextBoxColumn cIDUnidad;
        private DataGridViewTextBoxColumn cPrecioUnitario;
        private DataGridViewTextBoxColumn cSubtotal;
        private Panel pBusqueda;
        private TextBox txtIdCotizacion;
        private TextBox txtProveedor;
        private TextBox txtCotizacion;
        private TextBox txtEstatus;
        private DateTimePicker dtpConsulta;
        private TabControl tabControl1;
        private TabPage tpCotizaciones;
        private TabPage tpNotificaciones;
        private Panel panel25;
        private Label txtDocSolicitud;
        private Panel panel27;
        private Label label4;
        private Panel panel29;
        private Label txtDocCot;
        private Panel panel31;
        private Label label8;
        private Panel panel33;
        private Panel panel35;
        private Label label3;
        private Panel panel37;
        private Panel panel39;
        private Label label5;
        private Panel panel40;
        private Panel panel41;
        private Label label6;
        private Panel panel13;
        private Panel gbBusqueda;
        private Panel panel17;
        private Label label11;
        private TabPage tpDetalle;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel23;
        private Label label13;
        private Panel plBarra;
        internal Button tsbGenerarOCCotizacionC;
        internal Button tsbRevPres;
        internal Button tsbReEnvioCorreo;
        internal Button tsbReaCot;
        internal Button tsbImprimirCotizacionC;
        internal Button tsbModificarCotizacionC;
        internal Button tsbCancelarCotizacionC;
        private Label label10;
        private PictureBox pictureBox1;
        internal Button tsbCompCot;
        private ComboBox TSCBConceptosOC;
        private Panel panel43;
        private Panel plBody;
        private Panel panel21;
        private DataGridView dgvNotificacionSolicitudes;
        private DataGridViewTextBoxColumn cIDNotificacion;
        private DataGridViewTextBoxColumn cIDCotizacion;
        private DataGridViewTextBoxColumn cIDUsuario;
        private DataGridViewTextBoxColumn cCorreoUsuario;
        private DataGridViewTextBoxColumn cFecha;
        private DataGridViewTextBoxColumn cCorreoElectronico;
        #endregion

        #endregion

        #region Metodos

        #region Formulario_configuracion
        /// <summary>
        /// The connection opened here is closed near the end of the successful branch and again
        /// before the warning in the else branch.
        /// </summary>
        private void frmCapturaCotizacion_Load(object sender, EventArgs e)
        {
            SqlConnection sqlConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(this.empresa);
            existeCONTPAQi = objFunciones.validarCONTPAQi(false);
            // Nothing else is loaded unless the module has an active concept; otherwise the form
            // warns and closes itself.
            if (conceptoActivo(sqlConexion))
            {
                this.formato = objFunciones.doObtenerFormatoFecha(sqlConexion);
                llenarCBConceptosOC();

                // `Activo` reads as 0 when NULL, and a copy goes into `presActTemp` so the value
                // read at load time is kept apart from `presAct`.
                presAct = objFunciones.getSelectQueryInt("PRES_CONFIGURACION", "ISNULL(Activo,0)", "", sqlConexion);
                presActTemp = presAct;
                // NULL gives 2 decimals, and a stored 0 is changed to 1 just below; for example 0
                // becomes 1, NULL becomes 2, and 4 stays 4.
                decimalesTC = objFunciones.getSelectQueryInt("SISTEMA_CONFIGURACION_GENERAL", "isnull(DecimalesTC,2)", "", sqlConexion);
                actManejoPresProy = objFunciones.getSelectQueryInt("PRES_CONFIGURACION", "ISNULL(ManejaPresupProy,0)", "", sqlConexion);
                idCarProd = objFunciones.getSelectQueryInt("PRES_CONFIGURACION", "ISNULL(CaracProdInt,1)", "", sqlConexion);
                // When `PermitirIgnorarPresProy` is 0 or NULL the flag becomes true; in any other
                // case it keeps its initial false.
                if (objFunciones.getSelectQueryInt("PRES_CONFIGURACION", "ISNULL(PermitirIgnorarPresProy,0)", "", sqlConexion) == 0)
                {
                    this.noIgnorarPresProy = true;
                }
                if (decimalesTC == 0)
                {
                    decimalesTC = 1;
                }

                // The budget type is read only when budgets are active; `int.Parse` throws if
                // `PTipoPres` is not numeric. With budgets off, the budget review button is
                // hidden.
                if (presAct == 1)
                {
                    idTipoPres = int.Parse(objFunciones.getSelectQueryString("PRES_CONFIGURACION", "PTipoPres", "", sqlConexion));
                }
                else
                {
                    tsbRevPres.Visible = false;
                }
                // Counts the extra-field definitions for module 6 whose column ordinal is 4–5 or
                // 7–13; when there are none, the extra-fields button is disabled.
                sumCampExt = objFunciones.getSelectQueryInt("PRES_CAMPOSCONSULTAS", "Count(*)", "(COLUMNPROPERTY(Object_Id(CUR_ObjID), CS_Nombre, 'ColumnId') between 4 and 5 Or COLUMNPROPERTY(Object_Id(CUR_ObjID), CS_Nombre, 'ColumnId') between 7 and 13) and IDModulo = 6", sqlConexion);
                if (sumCampExt == 0)
                {
                    btnCamExt.Enabled = false;
                }
                nomImpRetDesc = objFunciones.getSelectQueryBusquedaGrid("RETENCIONES_DESCUENTOS", "NombreIR_D", "", sqlConexion);

                // Reads the whole general configuration row as a single string and splits it on
                // '|'; if the result is null or empty, `arrStr` stays unassigned.
                string Mstring = objFunciones.getSelectQueryString("SISTEMA_CONFIGURACION_GENERAL", "*", "", sqlConexion);

                if (Mstring != null && !Mstring.Equals(""))
                {
                    this.arrStr = Mstring.Split('|');
                }
                #region Documentos de Solicitud
                cargarComboDocumentosSolicitud();
                #endregion

                #region Departamentos y permisos
                // Any `ruta` except "notificaciones" goes through permissions and the filtered
                // list; "notificaciones" skips all of that and goes straight to the quote through
                // `Consulta`.
                if (this.ruta != "notificaciones")
                {
                    // Permission flags sit at fixed positions: the character at index 10 gives
                    // `captCot` and the one at index 4 gives `envCot`. The string must be at least
                    // 11 characters long and hold digits at those spots, or `Substring` or
                    // `short.Parse` throws.
                    string permisos = objFunciones.getSelectQueryString("PERMISOS", "Permisos", "IDApartado = 46 And Modulo = 2 And IDUsuario = " + this.idUsuario.ToString(), sqlConexion);
                    if (permisos != null && !permisos.Equals(""))
                    {
                        this.captCot = short.Parse(permisos.Substring(10, 1));
                        this.envCot = short.Parse(permisos.Substring(4, 1));
                    }
                    this.departamentoUsr = objFunciones.getSelectQueryString("USUARIOS_DEPTOS", "IDDepartamento", "Principal = 1 And Active = 1 And IDUsuario = " + this.idUsuario.ToString(), sqlConexion);
                    this.iddepartamentoUsr = objFunciones.getSelectQueryString("Departamentos", "leer", "IDApartado = 46 And IDUsuario = " + this.idUsuario.ToString(), sqlConexion);

                    // `consultarTodos` is asked for only when the user has global department
                    // reading rights; otherwise it keeps its default of false.
                    this.deptoGlobal = objFunciones.getSelectQueryPermiso("Departamentos", "leer", "IDApartado = 46 And IDUsuario = " + this.idUsuario.ToString(), sqlConexion);
                    if (this.deptoGlobal)
                    {
                        this.consultarTodos = objFunciones.getSelectQueryPermiso("Departamentos", "consultar", "IDApartado = 46 And IDUsuario = " + this.idUsuario.ToString(), sqlConexion);
                    }
                    this.boolVisto = objFunciones.getSelectQueryPermiso("Cat_Notificaciones", "permitirVisto", "IDApartado = 46 And IDUsuario = " + this.idUsuario.ToString(), sqlConexion);
                    chkVisto.Visible = this.boolVisto;

                    // Configuration and the proveedor, departamento and solicitante combos are
                    // filled before `llenarCotizaciones` runs, and pesos is selected before that
                    // call.
                    getConfiguracion();
                    llenarProveedores();
                    llenarDepartamentos();
                    llenarSolicitante();

                    rbtnPesos.Checked = true;
                    llenarCotizaciones(this.deptoGlobal);
                    // Only the exact value "notificacion" takes this path. It opens the first
                    // quote by calling the double-click handler with column 1 and row 0, hides the
                    // filter panel and selects that row.
                    if (this.ruta == "notificacion")
                    {
                        if (dgvCotizaciones.Rows.Count > 0)
                        {
                            dgvCotizaciones_DoubleClick(null, new DataGridViewCellCancelEventArgs(1, 0));
                            pFiltro.Visible = false;
                            pnlTotales.Visible = true;
                            dgvCotizaciones.Enabled = true;
                            dgvCotizaciones.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                            dgvCotizaciones.MultiSelect = false;
                            dgvCotizaciones.Rows[0].Cells[1].Selected = true;
                        }
                    }

                    // The purchase-order filter checkbox is ticked whenever the list has at least
                    // one quotation.
                    if (dgvCotizaciones.Rows.Count > 0)
                    {
                        chkCOrdenCompra.Checked = true;
                    }

                }
                else//Directo a cotizacion
                {
                    Consulta();
                    // Passes Load's own sender and `EventArgs` on to the double-click handler, not
                    // cell arguments.
                    dgvCotizaciones_DoubleClick(sender, e);
                }
                #endregion
                // Set only after the loading steps above have run.
                inicio = true;
                #region Permiso visto
                // Read again here because the earlier read happens only in the
                // non-"notificaciones" branch; this value decides whether document search is
                // enabled, and the quote PDF button is enabled either way.
                boolVisto = objFunciones.getSelectQueryPermiso("Cat_Notificaciones", "permitirVisto", "IDApartado = 46 And IDUsuario = " + this.idUsuario.ToString(), sqlConexion);
                if (this.boolVisto)
                {
                    btnBuscarDoc.Enabled = false;
                    btnVerPDFCoti.Enabled = true;
                }
                else
                {
                    btnBuscarDoc.Enabled = true;
                    btnVerPDFCoti.Enabled = true;
                }
                #endregion
                objFuncionesConexionSQL.doCerrarConexionSQL(sqlConexion);
            }
            else
            {
                // Closed before the message box so the connection isn't held open while the
                // warning is shown.
                objFuncionesConexionSQL.doCerrarConexionSQL(sqlConexion);
                MessageBox.Show("No se ha asignado un concepto a este módulo.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
            }
        }

        private void frmCapturaCotizacion_SizeChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// All layout changes on resize are done by `accionResize`.
        /// </summary>
        private void frmCapturaCotizacion_Resize(object sender, EventArgs e)
        {
            accionResize();
        }

        private void configVentana()
        {
            this.StartPosition = FormStartPosition.CenterScreen;
            // Puts the form at the top-left of the primary screen's working area, which leaves out
            // the taskbar; `FixedSingle` keeps the user from resizing it by the border.
            this.Location = Screen.PrimaryScreen.WorkingArea.Location;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }

        /// <summary>
        /// Widens the drop-down by 10 pixels for each character that the longest text in `columna`
        /// goes past `caracteres`. Only values longer than `caracteres` can raise `tam`, so if none
        /// is longer the width stays as it is. For example, with a limit of 19 and a longest text
        /// of 25 characters, `tam` is 6 and the width grows by 60.
        /// </summary>
        private void tamanoDropComboBox(DataTable dt,int columna, ComboBox cb,int caracteres)
        {
            int tam = 0;
            int tamT = 0;
            foreach(DataRow r in dt.Rows)
                {
                tamT = r[columna].ToString().Length; ;
                if(tamT > tam)
                {
                    if (tamT > caracteres)
                    {
                        tam = tamT;
                    }
                        
                }
            }
            if (tam > caracteres)
            {
                tam = tam - caracteres;
                cb.DropDownWidth = cb.DropDownWidth + (tam * 10);
            }
        }

        #endregion

        #region Combos_llenado
        private void llenarCBConceptosOC()
        {
            SqlConnection sqlConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(this.empresa);
            // Reads the concepts set up for quotation configuration ids 1 to 8, joining the code
            // and name into one display column named `CCODIGOCONCEPTO`.
            DataTable dt = objFunciones.getSelectQueryBusquedaGrid("CONCEPTOS Co INNER JOIN PRES_CONFCONCEPTOS_COTIZACIONES Pc On Co.CIDCONCEPTODOCUMENTO = Pc.CONCEPTO", "Co.CIDCONCEPTO,Co.CCODIGOCONCEPTO + ' '+ Co.CNOMBRECONCEPTO AS CCODIGOCONCEPTO", "ID In (1,2,3,4,5,6,7,8) ", sqlConexion);
            // Trims both columns so the shown text and the selected value have no padding spaces.
            foreach (DataRow r in dt.Rows)
            {    r["CCODIGOCONCEPTO"] = r["CCODIGOCONCEPTO"].ToString().Trim();
                 r["CIDCONCEPTO"] = r["CIDCONCEPTO"].ToString().Trim();  }

            if (dt != null && dt.Rows.Count > 0)
            {
                // `DataSource` is assigned before the display and value members are set; the combo
                // is left unbound when the query returns no rows.
                TSCBConceptosOC.DataSource = dt;
                TSCBConceptosOC.DisplayMember = "CCODIGOCONCEPTO";
                TSCBConceptosOC.ValueMember = "CIDCONCEPTO";
                // Column index 1 is the joined code-and-name column, and text longer than 19
                // characters widens the drop-down.
                tamanoDropComboBox(dt, 1, TSCBConceptosOC, 19);
            }
            // This method opens and closes its own connection instead of using the one Load
            // opened.
            objFuncionesConexionSQL.doCerrarConexionSQL(sqlConexion);
        }
        #endregion

        #endregion
    }
}
