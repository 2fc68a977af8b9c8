/*
 * Loads catalog data and the requesting user's details from the company's SQL database into a
 * borderless WinForms capture screen, and in edit mode fills that screen from a caller-supplied
 * string array. Load disables the editable areas and then runs SELECT_Informacion, which calls the
 * SELECT_ helpers in a fixed order before touching any bound combo box. Each helper shown here
 * follows the same path: it creates fresh helper objects, opens a connection for empresa, builds
 * SQL in the shared querySB, runs it through getSelectQueryBusquedaGrid, binds or stores the
 * result, and then closes the connection. The helpers share the conexionSQL, querySB and
 * objFunciones fields and overwrite them on each call. Callers set empresa, IDUsuario,
 * estatusOpcion and, for editing, informacionPresupuesto before the form loads.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;

namespace Sistema_Presupuesto
{
    public partial class FrmPresupuestoEjercido : Form
    {
        #region Variables

        public bool estatus_INSERT_UPDATE;

        frmCamposExtras campExt;
        frmProductos productos;
        FrmProyectos proyectos;
        /// <summary>
        /// Each SELECT_ helper replaces this with a new instance before using it, so no connection
        /// helper state carries over from one query to the next.
        /// </summary>
        clsFuncionesConexionSQL objFuncionesConexionSQL;
        clsFunciones objFunciones;

        /// <summary>
        /// Shared by every query helper, and reassigned on each call. A helper closes it only
        /// inside the branch where it was found open.
        /// </summary>
        SqlConnection conexionSQL;

        /// <summary>
        /// If empresa is blank, every query helper shown returns without querying and without any
        /// message. In edit mode IDUsuario is overwritten from informacionPresupuesto[17], but only
        /// after the catalog and user queries have already used the caller's value.
        /// </summary>
        public string empresa, IDUsuario, IDUsuarioSolicitantePE, estatusOpcion;

        string nombreUsuarioSolicitante, nombreDepartamentoUsuarioSolicitante, rutaDocumentos,
            ArchivoDirectorioTemporal, formatoFechaSQL, clasificacion, fechaAltaProyecto, fechaBajaProyecto, estatusProyecto, IDDocumentoComercial,
            IDMovimientoBorrarSQL, clasificacionProducto, IDClasificacionProducto, nombreEmpresa, rutaLogoEmpresa;

        /// <summary>
        /// Positional record read in edit mode. Indexes 0–2, 5–13 and 16–25 are read, and index 5
        /// is parsed as a date while 9 and 16 are parsed as integers. A replacement array with
        /// fewer than 26 slots makes SELECT_Informacion throw IndexOutOfRangeException.
        /// </summary>
        public string[] informacionPresupuesto;
        /// <summary>
        /// Receives informacionPresupuesto[18] through [25] in order, so slot n holds array index
        /// 18+n.
        /// </summary>
        string[] camposExtras;

        bool consulCampExt, presupuestosClasificacion, noIgnorarPresupuestosProyecto;

        public int IDPresupuestoEjercido, IDProyecto;

        /// <summary>
        /// tipoProyecto, activarManejoPresupuestoProyecto and proyectoTieneMovimientos together
        /// decide whether SELECT_Tipo narrows its item list to IDProyecto. All three start at 0,
        /// which leaves that filter off.
        /// </summary>
        int tipoProyecto, activarManejoPresupuestoProyecto, proyectoTieneMovimientos, presupuestoActivado, usarClasificacionPresupuestos, IDClasificacionSeleccionada,
            clasificacionPresupuestosSeleccionada, capturarProyectoObligatorio, IDCaracteristicasProducto, IDTipoPresupuesto, activarClasificacion1,
            activarClasificacion2, sumarCamposExtras;

        /// <summary>
        /// Recreated and cleared by each query helper, so one query's text never leaks into the
        /// next.
        /// </summary>
        StringBuilder querySB, contenidoSB;

        /// <summary>
        /// Each table is reassigned by its own SELECT_ helper. Any of them can be null when the
        /// query helper returns no table, and the code checks for null before reading Rows.
        /// </summary>
        DataTable dtDepartamentos, dtPresupuestoEjercido, dtMovimientosPresupuestoEjercido, dtDatosUsuarioSolicitante, dtProyectos, dtTipo, dtProductos_Paquetes_Servicios, dtUMP,
            dtMovimientos_Presupuestos_Proyectos, dtExisteClasificacionProyecto, dtClasificaciones, dtClasificaciones1, dtClasificaciones2, dtOtrasConfiguraciones, dtPresupuesto,
            dtFamiliaOrdenCompra, dtImportesMPE;

        /// <summary>
        /// Win32 ReleaseCapture. Together with SendMessage it hands a mouse-down on a custom title
        /// area over to Windows so the borderless window can be dragged.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();

        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(System.IntPtr hWnd, int wMsg, int wParam, int lParam);
        #endregion

        #region Controles
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.ToolStrip tsBarraPE;
        private System.Windows.Forms.ToolStripLabel tslTituloVentana;
        private System.Windows.Forms.TabControl tcPE;
        private System.Windows.Forms.TabPage tpPresupuestoE;
        private System.Windows.Forms.TabPage tpProyecto_Clasificacion;
        private System.Windows.Forms.GroupBox gbMovimientos;
        private System.Windows.Forms.Label lblTipo;
        private System.Windows.Forms.ComboBox cbTipo;
        private System.Windows.Forms.Button btnBuscarMovimiento;
        private System.Windows.Forms.ComboBox cbNombreMovimiento;
        private System.Windows.Forms.Label lblNombre;
        private System.Windows.Forms.Label lblImporte;
        private System.Windows.Forms.TextBox txtImporte;
        private System.Windows.Forms.Label lblUMP;
        private System.Windows.Forms.ComboBox cbUMP;
        private System.Windows.Forms.TextBox txtNombreMovimiento;
        private System.Windows.Forms.Button btnQuitarMovimiento;
        private System.Windows.Forms.Panel plObservacionesMPE;
        private System.Windows.Forms.RichTextBox rtbObservacionesMovimiento;
        private System.Windows.Forms.Label lblObservaciones;
        private System.Windows.Forms.DataGridView dgvMovimientos;
        private System.Windows.Forms.Button btnAgregarMovimiento;
        private System.Windows.Forms.ToolStripButton tsbNueva;
        private System.Windows.Forms.ToolStripButton tsbImprimir;
        private System.Windows.Forms.ToolStripButton tsbRevisarPresupuesto;
        private System.Windows.Forms.ToolStripButton tsbAutorizar;
        private System.Windows.Forms.ToolStripButton tsbRechazar;
        private System.Windows.Forms.ToolStripButton tsbCancelar;
        private System.Windows.Forms.ToolStripButton tsbGuardar;
        private System.Windows.Forms.ToolStripButton tsbConsolidar;
        private System.Windows.Forms.Panel plSolicitante;
        private System.Windows.Forms.Panel plBarra;
        private System.Windows.Forms.Label lblSolicitante;
        private System.Windows.Forms.Label lblDepartamento;
        private System.Windows.Forms.Label lblFecha;
        private System.Windows.Forms.Label lblPrioridad;
        private System.Windows.Forms.Button btnCamposExtras;
        private System.Windows.Forms.ToolStripButton tsbCerrar;
        private System.Windows.Forms.Label lblDocumentoAsociado;
        private System.Windows.Forms.Button btnBuscarPDF;
        private System.Windows.Forms.Label lblObservacionesPE;
        private System.Windows.Forms.Panel plObservacionesPE;
        private System.Windows.Forms.Button btnVerPDF;
        private System.Windows.Forms.Panel plTituloDatos;
        private System.Windows.Forms.Label lblTituloDatos;
        private System.Windows.Forms.Panel plDatosP;
        private System.Windows.Forms.Label lblDatosP;
        private System.Windows.Forms.Label lblTituloMovimientos;
        private System.Windows.Forms.Panel plCodigoP;
        private System.Windows.Forms.Panel plBarraCP;
        private System.Windows.Forms.Label lblCodigoP;
        private System.Windows.Forms.Panel plNombreProyecto;
        private System.Windows.Forms.Label lblNombreProyecto;
        private System.Windows.Forms.Panel plBarraP;
        private System.Windows.Forms.Label lblNombreP;
        private System.Windows.Forms.Button btnProyecto;
        private System.Windows.Forms.Panel plDatosC;
        private System.Windows.Forms.Label lblDatosC;
        private System.Windows.Forms.TableLayoutPanel tlpClasificaciones;
        private System.Windows.Forms.Label lblNombreClasificacion1;
        private System.Windows.Forms.Label lblNombreClasificacion2;
        private System.Windows.Forms.Panel plMovimientos;
        private System.Windows.Forms.Label lblInstrucciones;
        private System.Windows.Forms.Panel plMovimientosPE;
        private System.Windows.Forms.Label lblTituloMovimientosPE;
        private System.Windows.Forms.TextBox txtUMP;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripDropDownButton tsbImportar;
        private System.Windows.Forms.ToolStripMenuItem tsmiImportarExcel;
        private System.Windows.Forms.ToolStripMenuItem tsmiImportarCONTPAQiComercial;
        private System.Windows.Forms.OpenFileDialog ofdDocumento;
        /// <summary>
        /// These public controls are filled from informacionPresupuesto in edit mode, and from the
        /// requesting user's data in new mode.
        /// </summary>
        public System.Windows.Forms.Label lblNombreUsuarioSolicitante;
        public System.Windows.Forms.ComboBox cbDepartamento;
        public System.Windows.Forms.DateTimePicker dtpFecha;
        public System.Windows.Forms.ComboBox cbPrioridad;
        public System.Windows.Forms.TextBox txtDocumentoPDF;
        public System.Windows.Forms.RichTextBox rtbObservacionesPE;
        public System.Windows.Forms.Label lblCodigoProyecto;
        public System.Windows.Forms.ComboBox cbClasificacion1;
        public System.Windows.Forms.ComboBox cbClasificacion2;
        private System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.Label lblImporteTotal;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridViewTextBoxColumn cNumeroRenglon;
        private System.Windows.Forms.DataGridViewTextBoxColumn cIDMovimiento;
        private System.Windows.Forms.DataGridViewTextBoxColumn cIDPresupuestoEjercido;
        private System.Windows.Forms.DataGridViewTextBoxColumn cID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cNombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn cIDTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cImporte;
        private System.Windows.Forms.DataGridViewTextBoxColumn cIDunidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn cUnidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPrecioUnidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPrecioTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn cExistenciaAlmacen;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCadExistenciaAlmacenes;
        private System.Windows.Forms.DataGridViewTextBoxColumn cObservaciones;
        private System.Windows.Forms.DataGridViewTextBoxColumn cIDMovCom;
        private System.Windows.Forms.DataGridViewTextBoxColumn cClasificacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn cIDClasificacion;
        #endregion

        #region Eventos
        /// <summary>
        /// Sets every string to "", every flag and ID to 0 or false, and allocates both arrays
        /// before InitializeComponent runs. As a result, Load and SELECT_Informacion never find a
        /// null string or array among these fields.
        /// </summary>
        public FrmPresupuestoEjercido()
        {
            estatus_INSERT_UPDATE = false;

            empresa = "";
            IDUsuario = "";
            IDUsuarioSolicitantePE = "";
            nombreUsuarioSolicitante = "";
            nombreDepartamentoUsuarioSolicitante = "";
            rutaDocumentos = "";
            ArchivoDirectorioTemporal = "";
            formatoFechaSQL = "";
            clasificacion = "";
            fechaAltaProyecto = "";
            fechaBajaProyecto = "";
            estatusProyecto = "";
            IDDocumentoComercial = "";
            IDMovimientoBorrarSQL = "";
            clasificacionProducto = "";
            IDClasificacionProducto = "";
            nombreEmpresa = "";
            rutaLogoEmpresa = "";
            estatusOpcion = "";

            // The sizes match the highest indexes read in SELECT_Informacion: 25 in
            // informacionPresupuesto and 7 in camposExtras.
            informacionPresupuesto = new string[26];
            camposExtras = new string[8];

            consulCampExt = false;
            presupuestosClasificacion = false;
            noIgnorarPresupuestosProyecto = false;

            IDPresupuestoEjercido = 0;
            IDProyecto = 0;

            tipoProyecto = 0;
            activarManejoPresupuestoProyecto = 0;
            proyectoTieneMovimientos = 0;
            presupuestoActivado = 0;
            usarClasificacionPresupuestos = 0;
            IDClasificacionSeleccionada = 0;
            clasificacionPresupuestosSeleccionada = 0;
            capturarProyectoObligatorio = 0;
            IDCaracteristicasProducto = 0;
            IDTipoPresupuesto = 0;
            activarClasificacion1 = 0;
            activarClasificacion2 = 0;
            sumarCamposExtras = 0;

            components = null;

            InitializeComponent();
        }

        /// <summary>
        /// Starts with both editable areas disabled. SELECT_Informacion re-enables them only in
        /// edit mode, and only when the current user is the requester.
        /// </summary>
        private void FrmPresupuestoEjercido_Load(object sender, EventArgs e)
        {
            ENABLE_DISABLE_ComponentesA(false);
            ENABLE_DISABLE_ComponentesB(false);

            SELECT_Informacion();
        }

        /// <summary>
        /// Releasing the mouse capture and then sending WM_SYSCOMMAND (0x112) with the move command
        /// (0xF012) makes Windows drag the window as if its caption bar had been grabbed.
        /// </summary>
        private void MoverVentana_MouseDown(object sender, MouseEventArgs e)
        {
            //Mover ventana.
            ReleaseCapture();
            SendMessage(this.Handle, 0x112, 0xf012, 0);
        }
        #endregion

        #region MétodosGenerales
        /// <summary>
        /// The order matters. Departments and classifications must be bound before edit mode
        /// assigns SelectedValue on their combo boxes, otherwise those selections have nothing to
        /// match. The requesting user's name and department are loaded before the new-record branch
        /// copies them into the controls.
        /// </summary>
        private void SELECT_Informacion()
        {
            SELECT_DatosEmpresa();
            SELECT_Departamentos();
            SELECT_Tipo();
            SELECT_DatosUsuarioSolicitante();
            SELECT_OtrasConfiguraciones();
            SELECT_Clasificaciones();
            VALIDATE_CamposExtras();

            // The comparison is ordinal and case-sensitive. An empty estatusOpcion, or any value
            // other than Constantes.txtEDIT, takes the new-record branch.
            if (estatusOpcion.Equals(Constantes.txtEDIT) == true)
            {
                IDUsuarioSolicitantePE = informacionPresupuesto[0];
                lblNombreUsuarioSolicitante.Text = informacionPresupuesto[1];
                cbDepartamento.SelectedValue = informacionPresupuesto[2];
                // Convert.ToDateTime parses with the current culture, so the date text must match
                // the machine's regional format.
                dtpFecha.Value = Convert.ToDateTime(informacionPresupuesto[5]);
                cbPrioridad.Text = informacionPresupuesto[6];
                txtDocumentoPDF.Text = informacionPresupuesto[7];
                rtbObservacionesPE.Text = informacionPresupuesto[8];
                // Convert.ToInt32 returns 0 for a null string and throws FormatException for
                // non-numeric text. Nothing in Load or SELECT_Informacion catches that exception.
                IDProyecto = Convert.ToInt32(informacionPresupuesto[9]);
                lblCodigoProyecto.Text = informacionPresupuesto[10];
                lblNombreProyecto.Text = informacionPresupuesto[11];
                cbClasificacion1.SelectedValue = informacionPresupuesto[12];
                cbClasificacion2.SelectedValue = informacionPresupuesto[13];
                IDPresupuestoEjercido = Convert.ToInt32(informacionPresupuesto[16]);
                IDUsuario = informacionPresupuesto[17];
                camposExtras[0] = informacionPresupuesto[18];
                camposExtras[1] = informacionPresupuesto[19];
                camposExtras[2] = informacionPresupuesto[20];
                camposExtras[3] = informacionPresupuesto[21];
                camposExtras[4] = informacionPresupuesto[22];
                camposExtras[5] = informacionPresupuesto[23];
                camposExtras[6] = informacionPresupuesto[24];
                camposExtras[7] = informacionPresupuesto[25];

                // Runs only after IDProyecto, IDPresupuestoEjercido and IDUsuario have been taken
                // from the array.
                SELECT_MovimientosPresupuestoEjercido();

                // Exact string match between the current user (just read from index 17) and the
                // requester (index 0). For example, "12" and "12" unlock editing, while "12" and
                // "7" leave it read-only, and "012" and "12" also count as different.
                if (IDUsuario.Equals(IDUsuarioSolicitantePE) == true)
                {
                    ENABLE_DISABLE_ComponentesA(true);
                    ENABLE_DISABLE_ComponentesB(true);
                }
                else
                {
                    ENABLE_DISABLE_ComponentesA(false);
                    ENABLE_DISABLE_ComponentesB(false);
                }

                // Disables the toolbar buttons as a group first, then makes the edit-mode buttons
                // visible one by one below.
                ENABLE_DISABLE_TSBBotones(false);
                CALCULATE_ImporteTotal();

                if (dtMovimientosPresupuestoEjercido != null)
                {
                    // Consolidation is offered only when the loaded record has two or more
                    // movement rows. With zero or one row, the button keeps whatever visibility it
                    // already had.
                    if (dtMovimientosPresupuestoEjercido.Rows.Count > 1)
                    {
                        tsbConsolidar.Visible = true;
                    }
                }

                tsbImportar.Visible = true;
                tsbImprimir.Visible = true;
                tsbGuardar.Visible = true;
                tsbCerrar.Visible = true;
                tsbRevisarPresupuesto.Visible = true;
            }
            else
            {
                // New record: shows the requesting user's data from
                // SELECT_DatosUsuarioSolicitante. Setting Text selects the department item by its
                // display name, and if that query found no row both values stay "".
                lblNombreUsuarioSolicitante.Text = nombreUsuarioSolicitante;
                cbDepartamento.Text = nombreDepartamentoUsuarioSolicitante;
            }
        }

        /// <summary>
        /// Parses IDUsuario with invariant integer rules and returns it in canonical form, or "0"
        /// when parsing fails. For example, " 15 " gives "15", "+7" gives "7", while "abc", "" and
        /// "99999999999" (too large for int) all give "0". Only integer text is ever concatenated
        /// into the WHERE clauses below.
        /// </summary>
        private string GET_IDUsuarioSQL()
        {
            int idUsuarioNumerico;
            if (int.TryParse(IDUsuario, NumberStyles.Integer, CultureInfo.InvariantCulture, out idUsuarioNumerico))
            {
                return idUsuarioNumerico.ToString(CultureInfo.InvariantCulture);
            }
            return "0";
        }

        /// <summary>
        /// Looks up the current user joined to their department and keeps the name and department
        /// name from the first row. When no row matches, nombreUsuarioSolicitante and
        /// nombreDepartamentoUsuarioSolicitante keep their earlier values, which are "" after
        /// construction.
        /// </summary>
        private void SELECT_DatosUsuarioSolicitante()
        {
            try
            {
                objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                objFunciones = new clsFunciones();

                conexionSQL = new SqlConnection();
                querySB = new StringBuilder();

                dtDatosUsuarioSolicitante = new DataTable();

                querySB.Clear();

                if (empresa.Trim().Length > 0)
                {
                    conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    if (conexionSQL != null)
                    {
                        if (conexionSQL.State == ConnectionState.Open)
                        {
                            querySB.AppendLine("");
                            querySB.AppendLine("SELECT");
                            querySB.AppendLine("u.idUsuario AS 'ID',");
                            querySB.AppendLine("RTRIM(u.Nombre) AS 'Nombre',");
                            querySB.AppendLine("d.idDepartamento AS 'IDDepartamento',");
                            querySB.AppendLine("d.Nombre_Departamento AS 'Departamento'");
                            querySB.AppendLine("FROM Presupuesto_Usuario u");
                            querySB.AppendLine("INNER JOIN Presupuesto_Depto d ON d.idDepartamento = u.idDepartamento");
                            // GET_IDUsuarioSQL guarantees the value appended here is an integer,
                            // or 0 when IDUsuario is not numeric.
                            querySB.AppendLine("WHERE u.idUsuario = " + GET_IDUsuarioSQL());

                            dtDatosUsuarioSolicitante = objFunciones.getSelectQueryBusquedaGrid(querySB.ToString(), conexionSQL);
                            // The query helper can return null or an empty table. Either case
                            // leaves the name fields unchanged rather than failing.
                            if (dtDatosUsuarioSolicitante != null)
                            {
                                if (dtDatosUsuarioSolicitante.Rows.Count > 0)
                                {
                                    nombreUsuarioSolicitante = dtDatosUsuarioSolicitante.Rows[0]["Nombre"].ToString();
                                    nombreDepartamentoUsuarioSolicitante = dtDatosUsuarioSolicitante.Rows[0]["Departamento"].ToString();
                                }
                            }

                            objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown as an information box and then swallowed, so loading
                // continues with whatever data was already set.
                MessageBox.Show("" + ex.Message, "avisos", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Fills the department combo with the user's own department plus every other active
        /// department, sorted by name.
        /// </summary>
        private void SELECT_Departamentos()
        {
            try
            {
                objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                objFunciones = new clsFunciones();

                conexionSQL = new SqlConnection();
                querySB = new StringBuilder();

                dtDepartamentos = new DataTable();

                querySB.Clear();

                if (empresa.Trim().Length > 0)
                {
                    conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    if (conexionSQL != null)
                    {
                        if (conexionSQL.State == ConnectionState.Open)
                        {
                            // The first branch returns the user's department even when it is
                            // inactive. For example, a user in inactive department 3 still sees
                            // it, alongside active departments 1 and 2. UNION drops duplicate
                            // rows, and ORDER BY Nombre sorts the combined result using the first
                            // branch's alias.
                            querySB.AppendLine("SELECT u.idDepartamento AS IDDepartamento, d.Nombre_Departamento AS 'Nombre' FROM Presupuesto_Depto d INNER JOIN Presupuesto_Usuario u ON d.idDepartamento = u.idDepartamento WHERE u.idUsuario = " + GET_IDUsuarioSQL() + "");
                            querySB.AppendLine("UNION");
                            querySB.AppendLine("SELECT");
                            querySB.AppendLine("idDepartamento,");
                            querySB.AppendLine("Nombre_Departamento");
                            querySB.AppendLine("FROM Presupuesto_Depto");
                            // If the user has no row, the subquery yields NULL, and idDepartamento
                            // <> NULL is never true. The second branch then returns nothing, the
                            // whole result is empty, and the combo stays unbound.
                            querySB.AppendLine("WHERE idDepartamento <> (SELECT u.idDepartamento FROM Presupuesto_Usuario u WHERE u.idUsuario = " + GET_IDUsuarioSQL() + ")");
                            querySB.AppendLine("AND Activo = 1");
                            querySB.AppendLine("ORDER BY Nombre");

                            dtDepartamentos = objFunciones.getSelectQueryBusquedaGrid(querySB.ToString(), conexionSQL);
                            if (dtDepartamentos != null)
                            {
                                if (dtDepartamentos.Rows.Count > 0)
                                {
                                    // DisplayMember and ValueMember are set before DataSource.
                                    // Clearing SelectedIndex afterwards leaves a new record with
                                    // no department chosen until SELECT_Informacion sets Text or
                                    // SelectedValue.
                                    cbDepartamento.DisplayMember = "Nombre";
                                    cbDepartamento.ValueMember = "IDDepartamento";
                                    cbDepartamento.DataSource = dtDepartamentos.DefaultView;
                                    cbDepartamento.SelectedIndex = -1;
                                }
                            }

                            objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("" + ex.Message, "avisos", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Loads items 1 through 3 from the APLICACIONTABLAS entries for this classification table
        /// into the type combo.
        /// </summary>
        private void SELECT_Tipo()
        {
            try
            {
                objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                objFunciones = new clsFunciones();

                conexionSQL = new SqlConnection();

                dtTipo = new DataTable();

                querySB = new StringBuilder();

                querySB.Clear();

                if (empresa.Trim().Length > 0)
                {
                    conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    if (conexionSQL != null)
                    {
                        if (conexionSQL.State == ConnectionState.Open)
                        {
                            querySB.AppendLine("SELECT");
                            querySB.AppendLine("ITEM AS 'ID',");
                            querySB.AppendLine("Nombre AS 'Nombre'");
                            querySB.AppendLine("FROM APLICACIONTABLAS");
                            querySB.AppendLine("WHERE TABLA = 'AnexoTecnicoMovimientosClasificaciones'");
                            querySB.AppendLine("AND ITEM >= 1 AND ITEM <= 3");

                            // Uses the flag and IDProyecto values as they stand at call time.
                            // During load, this method runs before SELECT_OtrasConfiguraciones and
                            // before edit mode copies IDProyecto from the array.
                            if (tipoProyecto == 1 && activarManejoPresupuestoProyecto == 1 && proyectoTieneMovimientos > 0)
                            {
                                // IDProyecto is an int, so only a number is formatted in. For
                                // example, IDProyecto 2 yields "AND ITEM IN (2)", which combined
                                // with the range above keeps at most item 2.
                                querySB.AppendLine(string.Format("AND ITEM IN ({0}) ", IDProyecto));
                            }

                            querySB.AppendLine("ORDER BY ITEM");

                            dtTipo = objFunciones.getSelectQueryBusquedaGrid(querySB.ToString(), conexionSQL);

                            if (dtTipo != null)
                            {
                                if (dtTipo.Rows.Count > 0)
                                {
                                    // Here DataSource is bound before the members are set, the
                                    // reverse of the department combo. Resetting SelectedIndex to
                                    // -1 clears the first item that binding selects automatically.
                                    cbTipo.DataSource = dtTipo;
                                    cbTipo.ValueMember = "ID";
                                    cbTipo.DisplayMember = "Nombre";
                                    cbTipo.SelectedIndex = -1;
                                }
                            }

                            // The connection is closed only on this path. When empresa is blank or
                            // the connection did not open, nothing was opened here to close.
                            objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("" + ex.Message, "avisos", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion
    }
}
