/*
 * A Windows Forms screen that lets a user browse requests, quotations and purchase orders on three
 * tabs of one TabControl. On load it reads licence, user configuration, department and permission
 * data, then fills the three lists. Typing in a search box or switching a status radio button
 * re-runs that tab's search. Double-clicking a row opens the matching detail form as a modal
 * dialog. After an order dialog closes, the quotation and order lists may be reloaded and their
 * filters reapplied. The shared `conexion` field is opened and closed around individual queries,
 * and printing runs only after a registry check finds the Crystal Reports runtime.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.OleDb;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using CrystalDecisions.Windows.Forms;
using System.Threading;

namespace Sistema_Presupuesto
{
    public partial class frmConsultaSolicitudes : Form
    {
        /// <summary>
        /// Helper objects shared by every method; `conexion` is reassigned each time a method opens
        /// a connection for its own query.
        /// </summary>
        clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();
        clsFunciones objFunciones = new clsFunciones();
        ClsMetodos metodos = new ClsMetodos();
        SqlConnection conexion;

        /// <summary>
        /// Per-user state filled during the load sequence from the user's configuration and
        /// authorised departments.
        /// </summary>
        String permiso = "";
        String IDsDepartamentosAutorizadosUsuario = "";
        /// <summary>
        /// Selected project per tab (request, quotation, order); ints start at 0 and the matching
        /// code/name strings start empty until set through the public accessors below.
        /// </summary>
        int idUsuario, IDProyectoSolicitud, IDProyectoCotizacion, IDProyectoOrdenCompra;
        String formatoFechaSQL, formatoFechaSys, periodoPresupuesto,
            validarFecha, empresa, FecVenLic, codigoProyectoSolicitud = "", nombreProyectoSolicitud = "", 
            codigoProyectoCotizacion = "", nombreProyectoCotizacion = "", codigoProyectoOrdenCompra = "", nombreProyectoOrdenCompra = "";
        DateTime fechaVenceLicencia;
        /// <summary>
        /// One table per tab plus the user configuration and department-ID lookups, all created
        /// empty so later code can fill them without null checks.
        /// </summary>
        DataTable dtSolicitud = new DataTable();
        DataTable dtCotizacion = new DataTable();
        DataTable dtOrdenCompra = new DataTable();
        DataTable dtConfigUsuarios = new DataTable();
        DataTable dtIDsDepartamentos = new DataTable();
        StringBuilder querySB = new StringBuilder();
        /// <summary>
        /// Public so other code can read or seed the current request search text and the quotation
        /// search text.
        /// </summary>
        public String usuarioCreoSolicitud = "", txtSolBusqueda = "", strSolBusqueda = "", solBusqTemp = "", 
            txtCotBusqueda = "", strCotBusqueda = "", cotBusqTemp = "";
        /// <summary>
        /// Wait window driven only through ventanaEspera, so show and close stay paired on one
        /// instance.
        /// </summary>
        WaitFormFunc waitForm = new WaitFormFunc();

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.TabControl tcConsulta;
        public System.Windows.Forms.TabPage tpSolicitud;
        public System.Windows.Forms.TabPage tpCotizacion;
        public System.Windows.Forms.TabPage tpCompra;
        private System.Windows.Forms.DataGridView dgvSolicitud;
        private System.Windows.Forms.DataGridView dgvCotizacion;
        private System.Windows.Forms.DataGridView dgvOrdenCompra;
        private System.Windows.Forms.RadioButton rbTodosCotizaciones;
        private System.Windows.Forms.RadioButton rbNoCapturadasCotizaciones;
        private System.Windows.Forms.RadioButton rbCapturadasCotizaciones;
        private System.Windows.Forms.RadioButton rbTodasSolicitud;
        private System.Windows.Forms.RadioButton rbRechazadasSolicitud;
        private System.Windows.Forms.RadioButton rbAutorizadasSolicitud;
        private System.Windows.Forms.TextBox txtBusquedaCotizacion;
        private System.Windows.Forms.TextBox txtBusquedaOrdenCompra;
        private System.Windows.Forms.RadioButton rbSurtirAlmacenSolicitud;
        private CachedRptSolicitud cachedRptSolicitud1;
        private CachedRptSolicitud cachedRptSolicitud2;
        private CachedRptSolicitud cachedRptSolicitud3;
        private System.Windows.Forms.TextBox txtBuscarSolicitud;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton tsbCerrar;
        private System.Windows.Forms.Label lblFiltros;
        private System.Windows.Forms.Label lblFiltros1;
        private System.Windows.Forms.Label lblFiltros2;
        private System.Windows.Forms.ToolStripButton tsbImpMas;
        private System.Windows.Forms.GroupBox gbBuscarSolicitud;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.GroupBox gbFiltrarCotizaciones;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ImageList imgListaImagenes;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column20;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column21;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column22;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column23;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column24;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column25;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column26;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column28;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column27;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCodigoProyectoC;
        private System.Windows.Forms.DataGridViewTextBoxColumn cNombreProyectoC;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCodigoProyectoS;
        private System.Windows.Forms.DataGridViewTextBoxColumn cNombreProyectoS;
        private System.Windows.Forms.DataGridViewTextBoxColumn cObservaciones;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column18;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column19;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCodigoProyectoOC;
        private System.Windows.Forms.DataGridViewTextBoxColumn cNombreProyectoOC;
        private System.Windows.Forms.CheckBox chkbFiltroProyectoSolicitud;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label lblProyectoSolicitud;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnProyectoSolicitud;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblProyectoCotizaciones;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnProyectoCotizaciones;
        private System.Windows.Forms.CheckBox chkbProyectoCotizaciones;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label lblProyectoOrdenCompra;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnProyectoOrdenCompra;
        private System.Windows.Forms.CheckBox chkbProyectoOrdenCompra;
        private System.Windows.Forms.RadioButton rbPendientesSolicitud;

        /// <summary>
        /// Stores the company, user ID, SQL date format and budget period that every query and
        /// child form receives. Also captures the current culture's short date pattern (for example
        /// "dd/MM/yyyy") as a second format kept apart from the SQL one.
        /// </summary>
        public frmConsultaSolicitudes(String empresa, int id, String formatoFecha, String periodoPresupuesto)
        {
            InitializeComponent();
            this.empresa = empresa;
            this.idUsuario = id;
            this.formatoFechaSQL = formatoFecha;
            this.periodoPresupuesto = periodoPresupuesto;
            // Read once at construction, so a culture change while the form is open is not picked
            // up.
            formatoFechaSys = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
        }

        /// <summary>
        /// Load runs in a fixed order: the quotation permission step can disable and uncheck
        /// quotation radios before SELECT_Cotizacion runs, so the quotation list is loaded with
        /// those restrictions already applied to the radios.
        /// </summary>
        private void frmConsultaSolicitudes_Load(object sender, EventArgs e)
        {
            // The "all requests" radio is selected before any list is loaded; its own
            // CheckedChanged handler is empty, so this choice does not start a search by itself.
            rbTodasSolicitud.Checked = true;
            FecVenLic = "";
            // The field is blanked first, then replaced with the trimmed licence expiry text from
            // the helper.
            FecVenLic = metodos.SELECTFechaVenceLicencia().Trim();
            SELECT_ConfiguracionUsuarios();
            SELECT_IDDepartamentosUsuarios();
            SELECT_Permisos();
            SELECT_PermisosUsuarioCotizacion(empresa, idUsuario);
            SELECT_Solicitudes();
            SELECT_Cotizacion();
            SELECT_OrdenCompras();
        }

        /// <summary>
        /// Public read/write accessors for the project chosen on each tab; they store values
        /// without validation, so 0 and empty strings stay possible.
        /// </summary>
        public int IDProyectoSolicitudE
        {
            get { return IDProyectoSolicitud; }
            set { IDProyectoSolicitud = value; }
        }

        public string codigoProyectoSolicitudE
        {
            get { return codigoProyectoSolicitud; }
            set { codigoProyectoSolicitud = value; }
        }

        public string nombreProyectoSolicitudE
        {
            get { return nombreProyectoSolicitud; }
            set { nombreProyectoSolicitud = value; }
        }

        public int IDProyectoCotizacionE
        {
            get { return IDProyectoCotizacion; }
            set { IDProyectoCotizacion = value; }
        }

        public string codigoProyectoCotizacionE
        {
            get { return codigoProyectoCotizacion; }
            set { codigoProyectoCotizacion = value; }
        }

        public string nombreProyectoCotizacionE
        {
            get { return nombreProyectoCotizacion; }
            set { nombreProyectoCotizacion = value; }
        }

        public int IDProyectoOrdenCompraE
        {
            get { return IDProyectoOrdenCompra; }
            set { IDProyectoOrdenCompra = value; }
        }

        public string codigoProyectoOrdenCompraE
        {
            get { return codigoProyectoOrdenCompra; }
            set { codigoProyectoOrdenCompra = value; }
        }

        public string nombreProyectoOrdenCompraE
        {
            get { return nombreProyectoOrdenCompra; }
            set { nombreProyectoOrdenCompra = value; }
        }

        /// <summary>
        /// Opens the clicked request in a view-oriented frmSolicitud. Header clicks arrive with
        /// RowIndex -1 and are ignored. Column 0 supplies the request ID, and the creator comes
        /// from column 7 of the row holding the first selected cell.
        /// </summary>
        private void dgvSolicitud_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && this.dgvSolicitud.RowCount > 0)
            {
                frmSolicitud s = new frmSolicitud(idUsuario, formatoFechaSQL, empresa, "Reporte", true, false);
                s.solicitudConsultar = this.dgvSolicitud.CurrentRow.Cells[0].Value.ToString();
                // Value.ToString() throws if the cell is null, so column 7 must always be filled.
                s.usuarioCreoSolicitud = this.dgvSolicitud.Rows[this.dgvSolicitud.SelectedCells[0].RowIndex].Cells[7].Value.ToString();
                // Import, add, delete, save, new-request and budget-review controls are hidden and
                // printing is enabled, so the dialog can be viewed and printed but not edited.
                s.tsbRevPres.Visible = false;
                s.tsddbImportar.Visible = false;
                s.btnAgregar.Visible = false;
                s.btnEliminar.Visible = false;
                s.tsbGuardarSolicitud.Visible = false;
                s.tsbNuevaSolicitud.Visible = false;
                s.tsbImprimirSolicitud.Visible = true;
                s.tsbImprimirSolicitud.Enabled = true;
                // Convert.ToString turns a null status into "", so only rows whose column 4 reads
                // exactly "Pendiente" get the authorise and reject buttons.
                if (Convert.ToString(this.dgvSolicitud.CurrentRow.Cells[4].Value).Equals("Pendiente"))
                {
                    s.tsbAutorizarSolicitud.Visible = true;
                    s.tsbRechazarSolicitud.Visible = true;
                }
                // Modal, so this handler waits until the request dialog closes; the form is not
                // disposed here, unlike the quotation and order dialogs.
                s.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the clicked quotation in one of two forms depending on a STATUS lookup. Column 8
        /// holds the quotation ID. If it cannot be parsed, TryParse leaves 0 and the lookup queries
        /// IDCotizacion = 0.
        /// </summary>
        private void dgvCotizacion_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && this.dgvCotizacion.RowCount > 0)
            {
                int idCotizacionConsulta;
                int.TryParse(Convert.ToString(this.dgvCotizacion.CurrentRow.Cells[8].Value), out idCotizacionConsulta);
                // The connection is opened just for this single lookup and closed before any
                // dialog opens, so it is not held while the user works.
                conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                bool capturar = objFunciones.getSelectQueryReporte("Cotizaciones", "STATUS", "WHERE IDCotizacion = " + idCotizacionConsulta.ToString(), conexion);
                objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                // When the status lookup returns false, the quotation is shown in frmCotizar with
                // the quote action hidden and only print and resend offered.
                if (!capturar)
                {                    
                    frmCotizar form = new frmCotizar(formatoFechaSQL, empresa, "", idUsuario, this.dgvCotizacion.CurrentRow.Cells[8].Value.ToString());
                    form.tsbCotizar.Visible = false;
                    form.tsbImprimirCotizar.Visible = true;
                    form.tsbReenviarCotizar.Visible = true;
                    form.ShowDialog();
                    form.Dispose();
                }
                else if(capturar)
                {
                    // When it returns true, the captured quotation opens in frmCapturaCotizacion
                    // with search and edit hidden. idCotizacion is set again from column 8 of the
                    // selected row, and Convert.ToInt32 throws if that text is not numeric.
                    frmCapturaCotizacion f = new frmCapturaCotizacion(formatoFechaSQL, empresa, "", idUsuario, 
                        this.dgvCotizacion.CurrentRow.Cells[8].Value.ToString(),true);
                    f.deConsulta = true;
                    f.btnBuscar.Visible = false;
                    f.btnEditar.Visible = false;
                    f.tsbImprimirCotizacionC.Visible = true;
                    f.idCotizacion = Convert.ToInt32(this.dgvCotizacion.Rows[this.dgvCotizacion.SelectedCells[0].RowIndex].Cells[8].Value.ToString());
                    f.ShowDialog();
                    f.Dispose();
                }
            }
        }

        /// <summary>
        /// Opens the clicked purchase order. Column 0 holds its ID and column 9 its status. A
        /// "Pagada" order uses the constructor overload with an extra true argument; every other
        /// status uses the shorter one.
        /// </summary>
        private void dgvCompra_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && this.dgvOrdenCompra.RowCount > 0)
            {
                // Convert.ToInt32 on the cell text throws if column 0 is empty or not numeric.
                int idCompra = Convert.ToInt32(this.dgvOrdenCompra.CurrentRow.Cells[0].Value.ToString());
                frmOrdenCompra f;
                if (this.dgvOrdenCompra.CurrentRow.Cells[9].Value.ToString().Equals("Pagada"))
                {
                    f = new frmOrdenCompra(idCompra, empresa, formatoFechaSQL, periodoPresupuesto, idUsuario, true);
                }
                else
                {
                    f = new frmOrdenCompra(idCompra, empresa, formatoFechaSQL, periodoPresupuesto, idUsuario);
                }
                // "Solo Uno" is assigned before ShowDialog so the order form sees it while it
                // initialises.
                f.modoInicio = "Solo Uno";
                f.ShowDialog();
                f.Dispose();
                // Only a "Pendiente" order triggers a reload, since closing the dialog may have
                // changed related quotation and order data. The status is read from CurrentRow
                // after the dialog closes.
                if (this.dgvOrdenCompra.CurrentRow.Cells[9].Value.ToString().Equals("Pendiente"))
                {
                    // The filter texts are saved before the reload. Each box is then cleared and
                    // reassigned, so TextChanged fires even when the text is unchanged and the
                    // search reapplies the old filter to the freshly loaded tables.
                    String colFiltro1 = txtBusquedaCotizacion.Text;
                    String colFiltro2 = txtBusquedaOrdenCompra.Text;
                    SELECT_Cotizacion();
                    SELECT_OrdenCompras();
                    txtBusquedaOrdenCompra.Text = "";
                    txtBusquedaOrdenCompra.Text = colFiltro2;
                    rbCapturadasCotizaciones.Checked = rbCapturadasCotizaciones.Checked;
                    rbNoCapturadasCotizaciones.Checked = rbNoCapturadasCotizaciones.Checked;
                    rbTodosCotizaciones.Checked = rbTodosCotizaciones.Checked;
                    txtBusquedaCotizacion.Text = "";
                    txtBusquedaCotizacion.Text = colFiltro1;
                }
            }
        }

        /// <summary>
        /// RadioButton raises CheckedChanged on both the radio being unchecked and the one being
        /// checked, so moving between Capturadas and No Capturadas runs SEARCH_Cotizaciones twice.
        /// </summary>
        private void rbCapturadas_CheckedChanged(object sender, EventArgs e)
        {
            SEARCH_Cotizaciones();
        }

        private void rbnoCapturadas_CheckedChanged(object sender, EventArgs e)
        {
            SEARCH_Cotizaciones();
        }

        /// <summary>
        /// Empty handler: choosing "all quotations" reaches the search only through the
        /// CheckedChanged of whichever status radio was unchecked.
        /// </summary>
        private void rbTodos_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Each keystroke re-runs the search for its tab, so the grids filter as the user types.
        /// </summary>
        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            SEARCH_Solicitud();
        }

        private void txtBusquedaCotizacion_TextChanged(object sender, EventArgs e)
        {
            SEARCH_Cotizaciones();
        }

        private void txtBusquedaCompra_TextChanged(object sender, EventArgs e)
        {
            SEARCH_OrdenCompra();
        }

        /// <summary>
        /// Prints the documents of the active tab. Tab index 0, 1 or 2 maps to document type 1, 2
        /// or 3 for tipoDocumento. Any other index prints nothing, and without the Crystal runtime
        /// a notice is shown instead.
        /// </summary>
        private void tsbImpMas_Click(object sender, EventArgs e)
        {
            if (this.crystalInstalado())
            {
                switch (tcConsulta.SelectedIndex)
                {
                    case 0:
                        tipoDocumento(tcConsulta.SelectedIndex + 1, empresa);
                        break;
                    case 1:
                        tipoDocumento(tcConsulta.SelectedIndex + 1, empresa);
                        break;
                    case 2:
                        tipoDocumento(tcConsulta.SelectedIndex + 1, empresa);
                        break;
                }
            }
            else
            {
                MessageBox.Show("No estan instaladas las librerias en su version de 32 bits.", "Aviso sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        
        /// <summary>
        /// Every request status radio routes to the same SEARCH_Solicitud call, so the search reads
        /// the radio states itself and does not use which one fired.
        /// </summary>
        private void chkPendientes_CheckedChanged(object sender, EventArgs e)
        {
            SEARCH_Solicitud();
        }

        private void chkRechazadas_CheckedChanged(object sender, EventArgs e)
        {
            SEARCH_Solicitud();
        }

        private void chkAutorizadas_CheckedChanged(object sender, EventArgs e)
        {
            SEARCH_Solicitud();
        }

        private void chkSurtirAlmacen_CheckedChanged(object sender, EventArgs e)
        {
            SEARCH_Solicitud();
        }

        /// <summary>
        /// Empty handler: "all requests" is applied when SEARCH_Solicitud runs from the status
        /// radio that was unchecked.
        /// </summary>
        private void chkTodasSolicitud_CheckedChanged(object sender, EventArgs e)
        {
                        
        }

        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reads two Config_Usuarios flags for the user as text and compares them with "No". Both
        /// "No" disables and unchecks all three quotation radios. Only bMostrarTodasCotizaciones
        /// "No" locks "all" and "captured". Only bSinCapturar "No" locks "all" and "not captured".
        /// Any other value, including empty, leaves every radio enabled.
        /// </summary>
        private void SELECT_PermisosUsuarioCotizacion(String empresa, int id)
        {
            String permisoTodas = "";
            String permisonotCapt = "";
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            permisoTodas = objFunciones.getSelectQueryString("Config_Usuarios", "bMostrarTodasCotizaciones",
                "WHERE IDUsuario = " + id.ToString(), conexion);
            permisonotCapt = objFunciones.getSelectQueryString("Config_Usuarios", "bSinCapturar",
                "WHERE IDUsuario = " + id.ToString(), conexion);
            // The combined case must be tested first; otherwise the single-flag branches would
            // catch it and leave one radio enabled.
            if (permisoTodas == "No" && permisonotCapt == "No")
            {
                rbTodosCotizaciones.Enabled = false;
                rbTodosCotizaciones.Checked = false;
                rbCapturadasCotizaciones.Enabled = false;
                rbCapturadasCotizaciones.Checked = false;
                rbNoCapturadasCotizaciones.Enabled = false;
                rbNoCapturadasCotizaciones.Checked = false;
            }
            else if (permisoTodas == "No")
            {
                rbTodosCotizaciones.Enabled = false;
                rbTodosCotizaciones.Checked = false;
                rbCapturadasCotizaciones.Enabled = false;
                rbCapturadasCotizaciones.Checked = false;
            }
            else if (permisonotCapt == "No")
            {
                rbTodosCotizaciones.Enabled = false;
                rbTodosCotizaciones.Checked = false;
                rbNoCapturadasCotizaciones.Enabled = false;
                rbNoCapturadasCotizaciones.Checked = false;
            }
        }

        /// <summary>
        /// Rewrites the Correo column in place into display statuses. For example "Verdadero"
        /// becomes "Pendiente", "Reprovado" becomes "Rechazada", and "" or "Falso" become "Error".
        /// A DBNull cell also gives "" and so becomes "Error". Other values stay unchanged, and the
        /// table must have a Correo column or the indexer throws.
        /// </summary>
        private void corregirEstusCorreo(DataTable dtt)
        {
            if (dtt.Rows.Count > 0)
            {
                foreach (DataRow row in dtt.Rows)
                {
                    switch (row["Correo"].ToString())
                    {
                        case "":
                            {
                                row["Correo"] = "Error";
                                break;
                            }
                        case "Falso":
                            {
                                row["Correo"] = "Error";
                                break;
                            }
                        case "Verdadero":
                            {
                                row["Correo"] = "Pendiente";
                                break;
                            }
                        case "Reprovado":
                            {
                                row["Correo"] = "Rechazada";
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Checks for the Crystal Reports .NET 4.0 runtime by walking HKLM\SOFTWARE, then the
        /// vendor key, then the runtime key, matching every name case-insensitively. It returns
        /// true only if the last level is found. Registry redirection gives a 32-bit process the
        /// 32-bit view of SOFTWARE, which matches the 32-bit libraries named in the notice.
        /// </summary>
        private bool crystalInstalado()
        {
            bool retorno = false;
            Microsoft.Win32.RegistryKey oKey;
            oKey = Microsoft.Win32.Registry.LocalMachine;
            String[] claves = oKey.GetSubKeyNames();
            foreach (String clave in claves)
            {
                if (clave.Equals("SOFTWARE", StringComparison.OrdinalIgnoreCase))
                {
                    Microsoft.Win32.RegistryKey oKey2;
                    oKey2 = oKey.OpenSubKey(clave);
                    if (oKey2 != null)
                    {
                        foreach (string a in oKey2.GetSubKeyNames())
                        {
                            if (a.Equals("SAP BusinessObjects", StringComparison.OrdinalIgnoreCase))
                            {
                                Microsoft.Win32.RegistryKey oKey3;
                                oKey3 = oKey2.OpenSubKey(a);
                                if (oKey3 != null)
                                {
                                    foreach (string b in oKey3.GetSubKeyNames())
                                    {
                                        if (b.Equals("Crystal Reports for .NET Framework 4.0", StringComparison.OrdinalIgnoreCase))
                                        {
                                            retorno = true;
                                        }
                                    }
                                    // Once the vendor key has been opened and scanned, its search
                                    // stops, whether or not the runtime key was present.
                                    break;
                                }
                            }
                        }
                        // The SOFTWARE key is matched at most once, so the outer loop stops after
                        // its first match and does not look at the remaining root subkeys.
                        break;
                    }
                    break;
                }
            }
            return retorno;
        }

        /// <summary>
        /// true shows the wait form owned by this form, with an optional message, and then blocks
        /// the calling thread for one second. false closes the same instance, so every show must be
        /// paired with a later false call.
        /// </summary>
        private void ventanaEspera(Boolean onOff, Boolean conMens = false, String mensaje = "")
        {
            if (onOff)
            {
                waitForm.Show(this, conMens, mensaje);
                // The sleep runs on whichever thread called in, so when called from an event
                // handler the UI stays frozen for that second.
                System.Threading.Thread.Sleep(1000);
            }
            else if (!onOff)
            {
                waitForm.Close();
            }

        }
    }
}
