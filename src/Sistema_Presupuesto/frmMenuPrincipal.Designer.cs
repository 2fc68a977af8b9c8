namespace Sistema_Presupuesto
{
    partial class frmMenuPrincipal
    {
        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblCantidadSA = new System.Windows.Forms.TabControl();
            this.tpOrdenes = new System.Windows.Forms.TabPage();
            this.Refrescar = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.catálogosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usuariosToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.departamentosToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.proveedoresToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.productosToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.PuestosToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.módulosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.solicitudesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cotizacionesToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.envíoDeCotizacionesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.capturaDeCotizacionesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOrdenesCompra = new System.Windows.Forms.ToolStripMenuItem();
            this.consultaDeSolicitudesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configuracionesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.firmasDeAutorizaciónToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.avisosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ayudaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.acercaDeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.manualDeUsuarioToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.salirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tpAutorizada = new System.Windows.Forms.TabPage();
            this.tpPorAutorizar = new System.Windows.Forms.TabPage();
            this.cachedRptSolicitud1 = new CachedRptSolicitud();
            this.tpSolicitudAutorizada = new System.Windows.Forms.TabPage();
            this.cachedRptSolicitud2 = new CachedRptSolicitud();
            this.cachedRptSolicitud3 = new CachedRptSolicitud();
            this.tsmiAutorizarOrdenes = new System.Windows.Forms.ToolStripMenuItem();
            this.unidadesDeMedidaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cachedRptSolicitud4 = new CachedRptSolicitud();
            this.cachedRptSolicitud5 = new CachedRptSolicitud();
            this.simbologiaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imgListaImagenes = new System.Windows.Forms.ImageList(this.components);
            this.tsmiCrearSolicitud = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEliminarSolicitudes = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCrearOrdenesCompra = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReportesOrdenesCompra = new System.Windows.Forms.ToolStripMenuItem();
            this.lblLogin = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsmiMontos = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOcultar = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMaxMin = new System.Windows.Forms.ToolStripMenuItem();
            this.chkFParciales = new System.Windows.Forms.CheckBox();
            this.chkFNoSurtidos = new System.Windows.Forms.CheckBox();
            this.chkFSurtidos = new System.Windows.Forms.CheckBox();
            this.chkFTodos = new System.Windows.Forms.CheckBox();
            this.tsmiSalir = new System.Windows.Forms.ToolStripMenuItem();
            this.ttMensaje = new System.Windows.Forms.ToolTip(this.components);
            this.tsmiCorreo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOtrasConfiguraciones = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiConfiguraciónDeAcceso = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLicencia = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTipoDeCambio = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpcionesAvanzadas = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPresupuestos = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAgregarPresupuesto = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiModificarPresupuesto = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOtrosReportes = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCancelarLineaDeOC = new System.Windows.Forms.ToolStripMenuItem();
            this.chkPedCot = new System.Windows.Forms.CheckBox();
            this.tsmiEliminarCot = new System.Windows.Forms.ToolStripMenuItem();
            this.chkConformidad = new System.Windows.Forms.CheckBox();
            this.tsmiPresProyectos = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClasificaciones = new System.Windows.Forms.ToolStripMenuItem();
            this.chkMisSolAut = new System.Windows.Forms.CheckBox();
            this.pnlSolAut = new System.Windows.Forms.Panel();
            this.tsmiExistSol = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlSol = new System.Windows.Forms.Panel();
            this.chkMisSol = new System.Windows.Forms.CheckBox();
            this.chkMisOCPorAut = new System.Windows.Forms.CheckBox();
            this.chkOCAut = new System.Windows.Forms.CheckBox();
            this.tsmiPresProyClas = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMasDocumentos = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEnvComercial = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFilProyectos = new System.Windows.Forms.ToolStripMenuItem();
            this.chkbMisMontos = new System.Windows.Forms.CheckBox();
            this.tsmiAsuntoNotificacionCorreo = new System.Windows.Forms.ToolStripMenuItem();
            this.plTituloDatos = new System.Windows.Forms.Panel();
            this.lblTituloDatos = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.btnBorrarPresupuestoE = new System.Windows.Forms.Button();
            this.tsmPresupuestoPM = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvCotizacionesCapturadas = new System.Windows.Forms.DataGridView();
            this.rbTodasCC = new System.Windows.Forms.RadioButton();
            this.rbSinOrdenCompraCC = new System.Windows.Forms.RadioButton();
            this.chkbConParcialesCC = new System.Windows.Forms.CheckBox();
            this.chkbSinCapturaCC = new System.Windows.Forms.CheckBox();
            this.chkbMisCotizacionesCapturadas = new System.Windows.Forms.CheckBox();
            this.lblCantidadCC = new System.Windows.Forms.Label();
            this.tsmiPresupuestoEjercido = new System.Windows.Forms.ToolStripMenuItem();
            this.tpPresupuestoE = new System.Windows.Forms.TabPage();
            this.tpSolicitud = new System.Windows.Forms.TabPage();
            this.dgvSolicitudes = new System.Windows.Forms.DataGridView();
            this.dgvSolicitudesAutorizadas = new System.Windows.Forms.DataGridView();
            this.lblCantidadSolicitudes = new System.Windows.Forms.Label();
            this.lblCantidadSolicitudesAutorizadas = new System.Windows.Forms.Label();
            this.lblCantidadOCPA = new System.Windows.Forms.Label();
            this.lblCantidadOA = new System.Windows.Forms.Label();
            this.lblCantidadPE = new System.Windows.Forms.Label();
            this.dgvOrdenesCompraPorAutorizar = new System.Windows.Forms.DataGridView();
            this.dgvPresupuestoEjercido = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.cPrioridadPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDPresupuestoEjercidoPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDDepartamentoPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCodigoDepartamentoPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cNombreDepartamentoPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDUsuarioSolicitantePE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cNombreUsuarioPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFechaPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDProyectoPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCodigoProyectoPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cNombreProyectoPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cObservacionesPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTipoPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cEstatusPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSegmentoContablePE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDUsuarioAutorizoPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cEstatusCorreoPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDocumentoPDFPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFechaAutorizacionPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDDocComPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDClass1PE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cValorClass1PE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDClass2PE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cValorClass2PE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTextoExtra1PE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTextoExtra2PE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTextoExtra3PE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFechaExtraPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cImporteExtra1PE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cImporteExtra2PE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cImporteExtra3PE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cImporteExtra4PE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDCompradorPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvOrdenesAutorizadas = new System.Windows.Forms.DataGridView();
            this.cPrioridadSolicitud = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSolicitudS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDepartamentoSolicitud = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDSolicitanteSolicitud = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cNombreSolicitante = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFechaSolicitud = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDProyectoSolicitud = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCodigoProyectoSolicitud = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cProyectoSolicitud = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cObservacionesSolicitud = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSeleccionarOCPA = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cSolicitudOCPA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPrioridadOCPA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCompradorOCPA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDOrdenCompraPA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cEstatusOCPA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFechaGeneracionOCPA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSolicitanteOCPA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDepartamentoOCPA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cProveedorOCPA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMontoOCPA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMonedaOCPA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cConceptoOCPA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cAutorizacionesOCPA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cVistoOCPA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTipoCambioOCPA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDSolicitanteOCPA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDProyectoOCPA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCodigoProyectoOCPA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cProyectoOCPA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDConfiguracionMontosFirmas = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDCotizacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSolicitud = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPrioridadCotizacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDepartamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cComprador = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cProveedor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFechaCaptura = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMoneda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cImporte = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cEstatusCorreoCotizacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cVisto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cConOC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cEstatusCaptura = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDUsuarioSolicitanteCotizado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDProyectoCotizacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCodigoProyectoCotizacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cNombreProyectoCotizacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTieneOC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCodigoProveedor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDSolicitud = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPrioridad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCompradorOCA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDOrden = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cEstatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cGeneracionOC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cAutorizacionOC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDepartamentoOCA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cProveedorOCA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMonto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMonedaOCA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cEstatusCorreo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFolioComercial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cConcepto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cEstatusComercial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cConformidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDocumento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cEstado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDSolicitante = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDProyecto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCodigoProyecto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cProyecto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsmiRoles = new System.Windows.Forms.ToolStripMenuItem();
            this.cPrioridadSA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSolicitudA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDepartamentoSA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSolicitanteSA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cAutorisoSA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFechaSA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFechaAutorizacionSA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDCompradorSA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCompradorSA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDProyectoSA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCodigoProyectoSA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cProyectoSA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cObservacionesSA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cObservacionesComprador = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsmiCompras = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAsignarCuenta = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAumentos = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTraspaso = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSincronizar = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSaldarComprometido = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFirmas = new System.Windows.Forms.ToolStripMenuItem();
            this.lblCantidadSA.SuspendLayout();
            this.tpOrdenes.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.tpAutorizada.SuspendLayout();
            this.tpPorAutorizar.SuspendLayout();
            this.tpSolicitudAutorizada.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.pnlSolAut.SuspendLayout();
            this.pnlSol.SuspendLayout();
            this.plTituloDatos.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.tpPresupuestoE.SuspendLayout();
            this.tpSolicitud.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCotizacionesCapturadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSolicitudes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSolicitudesAutorizadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrdenesCompraPorAutorizar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPresupuestoEjercido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrdenesAutorizadas)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCantidadSA
            // 
            this.lblCantidadSA.Controls.Add(this.tpSolicitud);
            this.lblCantidadSA.Controls.Add(this.tpSolicitudAutorizada);
            this.lblCantidadSA.Controls.Add(this.tpOrdenes);
            this.lblCantidadSA.Controls.Add(this.tpPorAutorizar);
            this.lblCantidadSA.Controls.Add(this.tpAutorizada);
            this.lblCantidadSA.Controls.Add(this.tpPresupuestoE);
            this.lblCantidadSA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCantidadSA.Location = new System.Drawing.Point(0, 0);
            this.lblCantidadSA.Name = "lblCantidadSA";
            this.lblCantidadSA.SelectedIndex = 0;
            this.lblCantidadSA.Size = new System.Drawing.Size(1200, 594);
            this.lblCantidadSA.TabIndex = 0;
            this.lblCantidadSA.ShowToolTips = true;
            this.lblCantidadSA.Selected += new System.Windows.Forms.TabControlEventHandler(this.tcInicio_Selected);
            this.lblCantidadSA.SelectedIndexChanged += new System.EventHandler(this.tcInicio_SelectedIndexChanged);
            // 
            // tpOrdenes
            // 
            this.tpOrdenes.Controls.Add(this.dgvCotizacionesCapturadas);
            this.tpOrdenes.Controls.Add(this.panel1);
            this.tpOrdenes.Location = new System.Drawing.Point(4, 22);
            this.tpOrdenes.Padding = new System.Windows.Forms.Padding(3);
            this.tpOrdenes.Name = "tpOrdenes";
            this.tpOrdenes.Size = new System.Drawing.Size(1192, 568);
            this.tpOrdenes.TabIndex = 0;
            this.tpOrdenes.Text = "Cotizaciones capturadas";
            // 
            // Refrescar
            // 
            this.Refrescar.Interval = 60000;
            this.Refrescar.Tick += new System.EventHandler(this.Refrescar_Tick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.catálogosToolStripMenuItem,
            this.módulosToolStripMenuItem,
            this.tsmiPresupuestos,
            this.configuracionesToolStripMenuItem,
            this.ayudaToolStripMenuItem,
            this.salirToolStripMenuItem,
            this.tsmiSalir,
            this.tsmiMaxMin,
            this.tsmiOcultar,
            this.tsmiFilProyectos,
            this.tsmiMasDocumentos,
            this.tsmiEnvComercial,
            this.tsmiAutorizarOrdenes});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1200, 24);
            this.menuStrip1.TabIndex = 1;
            // 
            // catálogosToolStripMenuItem
            // 
            this.catálogosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.usuariosToolStripMenuItem1,
            this.departamentosToolStripMenuItem1,
            this.proveedoresToolStripMenuItem1,
            this.productosToolStripMenuItem1,
            this.unidadesDeMedidaToolStripMenuItem,
            this.PuestosToolStripMenuItem1,
            this.tsmiClasificaciones,
            this.tsmiRoles});
            this.catálogosToolStripMenuItem.Name = "catálogosToolStripMenuItem";
            this.catálogosToolStripMenuItem.Text = "Catálogos";
            this.catálogosToolStripMenuItem.Click += new System.EventHandler(this.catálogosToolStripMenuItem_Click);
            // 
            // usuariosToolStripMenuItem1
            // 
            this.usuariosToolStripMenuItem1.Name = "usuariosToolStripMenuItem1";
            this.usuariosToolStripMenuItem1.Text = "Usuarios";
            this.usuariosToolStripMenuItem1.Click += new System.EventHandler(this.usuariosToolStripMenuItem_Click);
            // 
            // departamentosToolStripMenuItem1
            // 
            this.departamentosToolStripMenuItem1.Name = "departamentosToolStripMenuItem1";
            this.departamentosToolStripMenuItem1.Text = "Departamentos";
            this.departamentosToolStripMenuItem1.Click += new System.EventHandler(this.departamentosToolStripMenuItem_Click);
            // 
            // proveedoresToolStripMenuItem1
            // 
            this.proveedoresToolStripMenuItem1.Name = "proveedoresToolStripMenuItem1";
            this.proveedoresToolStripMenuItem1.Text = "Proveedores";
            this.proveedoresToolStripMenuItem1.Click += new System.EventHandler(this.proveedoresToolStripMenuItem_Click);
            // 
            // productosToolStripMenuItem1
            // 
            this.productosToolStripMenuItem1.Name = "productosToolStripMenuItem1";
            this.productosToolStripMenuItem1.Text = "Productos";
            this.productosToolStripMenuItem1.Click += new System.EventHandler(this.productosToolStripMenuItem_Click);
            // 
            // PuestosToolStripMenuItem1
            // 
            this.PuestosToolStripMenuItem1.Name = "PuestosToolStripMenuItem1";
            this.PuestosToolStripMenuItem1.Text = "Puestos";
            this.PuestosToolStripMenuItem1.Click += new System.EventHandler(this.puestosToolStripMenuItem_Click);
            // 
            // módulosToolStripMenuItem
            // 
            this.módulosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.solicitudesToolStripMenuItem,
            this.cotizacionesToolStripMenuItem2,
            this.tsmiOrdenesCompra,
            this.consultaDeSolicitudesToolStripMenuItem});
            this.módulosToolStripMenuItem.Name = "módulosToolStripMenuItem";
            this.módulosToolStripMenuItem.Text = "Módulos";
            // 
            // solicitudesToolStripMenuItem
            // 
            this.solicitudesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCrearSolicitud,
            this.tsmiEliminarSolicitudes,
            this.tsmiExistSol});
            this.solicitudesToolStripMenuItem.Name = "solicitudesToolStripMenuItem";
            this.solicitudesToolStripMenuItem.Text = "Solicitudes";
            // 
            // cotizacionesToolStripMenuItem2
            // 
            this.cotizacionesToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.envíoDeCotizacionesToolStripMenuItem,
            this.capturaDeCotizacionesToolStripMenuItem1,
            this.tsmiEliminarCot});
            this.cotizacionesToolStripMenuItem2.Name = "cotizacionesToolStripMenuItem2";
            this.cotizacionesToolStripMenuItem2.Text = "Cotizaciones";
            // 
            // envíoDeCotizacionesToolStripMenuItem
            // 
            this.envíoDeCotizacionesToolStripMenuItem.Name = "envíoDeCotizacionesToolStripMenuItem";
            this.envíoDeCotizacionesToolStripMenuItem.Text = "Envío de cotizaciones";
            this.envíoDeCotizacionesToolStripMenuItem.Click += new System.EventHandler(this.envíoDeCotizacionesToolStripMenuItem_Click);
            // 
            // capturaDeCotizacionesToolStripMenuItem1
            // 
            this.capturaDeCotizacionesToolStripMenuItem1.Name = "capturaDeCotizacionesToolStripMenuItem1";
            this.capturaDeCotizacionesToolStripMenuItem1.Text = "Captura de cotizaciones";
            this.capturaDeCotizacionesToolStripMenuItem1.Click += new System.EventHandler(this.capturaDeCotizacionesToolStripMenuItem_Click);
            // 
            // tsmiOrdenesCompra
            // 
            this.tsmiOrdenesCompra.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCrearOrdenesCompra,
            this.tsmiCompras,
            this.tsmiAsignarCuenta,
            this.tsmiCancelarLineaDeOC,
            this.tsmiReportesOrdenesCompra,
            this.tsmiOtrosReportes});
            this.tsmiOrdenesCompra.Name = "tsmiOrdenesCompra";
            this.tsmiOrdenesCompra.Text = "Órdenes de compra";
            // 
            // consultaDeSolicitudesToolStripMenuItem
            // 
            this.consultaDeSolicitudesToolStripMenuItem.Name = "consultaDeSolicitudesToolStripMenuItem";
            this.consultaDeSolicitudesToolStripMenuItem.Text = "Consulta de documentos";
            this.consultaDeSolicitudesToolStripMenuItem.Click += new System.EventHandler(this.consultaDeDocumentosToolStripMenuItem_Click);
            // 
            // configuracionesToolStripMenuItem
            // 
            this.configuracionesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.firmasDeAutorizaciónToolStripMenuItem1,
            this.tsmiFirmas,
            this.tsmiMontos,
            this.tsmiTipoDeCambio,
            this.tsmiOpcionesAvanzadas,
            this.avisosToolStripMenuItem});
            this.configuracionesToolStripMenuItem.Name = "configuracionesToolStripMenuItem";
            this.configuracionesToolStripMenuItem.Text = "Configuración";
            // 
            // firmasDeAutorizaciónToolStripMenuItem1
            // 
            this.firmasDeAutorizaciónToolStripMenuItem1.Name = "firmasDeAutorizaciónToolStripMenuItem1";
            this.firmasDeAutorizaciónToolStripMenuItem1.Text = "Firmas de autorización";
            this.firmasDeAutorizaciónToolStripMenuItem1.Click += new System.EventHandler(this.firmasDeAutorizaciónToolStripMenuItem_Click);
            // 
            // avisosToolStripMenuItem
            // 
            this.avisosToolStripMenuItem.Name = "avisosToolStripMenuItem";
            this.avisosToolStripMenuItem.Text = "Avisos";
            this.avisosToolStripMenuItem.Click += new System.EventHandler(this.avisosToolStripMenuItem_Click);
            // 
            // ayudaToolStripMenuItem
            // 
            this.ayudaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.acercaDeToolStripMenuItem1,
            this.manualDeUsuarioToolStripMenuItem1,
            this.simbologiaToolStripMenuItem});
            this.ayudaToolStripMenuItem.Name = "ayudaToolStripMenuItem";
            this.ayudaToolStripMenuItem.Text = "Ayuda";
            // 
            // acercaDeToolStripMenuItem1
            // 
            this.acercaDeToolStripMenuItem1.Name = "acercaDeToolStripMenuItem1";
            this.acercaDeToolStripMenuItem1.Text = "Acerca de";
            this.acercaDeToolStripMenuItem1.Click += new System.EventHandler(this.acercaDeToolStripMenuItem_Click);
            // 
            // manualDeUsuarioToolStripMenuItem1
            // 
            this.manualDeUsuarioToolStripMenuItem1.Name = "manualDeUsuarioToolStripMenuItem1";
            this.manualDeUsuarioToolStripMenuItem1.Text = "Manual de usuario";
            this.manualDeUsuarioToolStripMenuItem1.Click += new System.EventHandler(this.manualDeUsuarioToolStripMenuItem_Click);
            // 
            // salirToolStripMenuItem
            // 
            this.salirToolStripMenuItem.Name = "salirToolStripMenuItem";
            this.salirToolStripMenuItem.Text = "Cerrar sesión";
            this.salirToolStripMenuItem.Click += new System.EventHandler(this.salirToolStripMenuItem_Click);
            // 
            // tpAutorizada
            // 
            this.tpAutorizada.Controls.Add(this.dgvOrdenesAutorizadas);
            this.tpAutorizada.Controls.Add(this.panel3);
            this.tpAutorizada.Location = new System.Drawing.Point(4, 22);
            this.tpAutorizada.Padding = new System.Windows.Forms.Padding(3);
            this.tpAutorizada.Name = "tpAutorizada";
            this.tpAutorizada.Size = new System.Drawing.Size(1192, 568);
            this.tpAutorizada.TabIndex = 1;
            this.tpAutorizada.Text = "Órdenes de compra autorizadas";
            // 
            // tpPorAutorizar
            // 
            this.tpPorAutorizar.Controls.Add(this.dgvOrdenesCompraPorAutorizar);
            this.tpPorAutorizar.Controls.Add(this.panel2);
            this.tpPorAutorizar.Location = new System.Drawing.Point(4, 22);
            this.tpPorAutorizar.Padding = new System.Windows.Forms.Padding(3);
            this.tpPorAutorizar.Name = "tpPorAutorizar";
            this.tpPorAutorizar.Size = new System.Drawing.Size(1192, 568);
            this.tpPorAutorizar.TabIndex = 2;
            this.tpPorAutorizar.Text = "Órdenes de compra por autorizar";
            // 
            // tpSolicitudAutorizada
            // 
            this.tpSolicitudAutorizada.Controls.Add(this.dgvSolicitudesAutorizadas);
            this.tpSolicitudAutorizada.Controls.Add(this.pnlSolAut);
            this.tpSolicitudAutorizada.Location = new System.Drawing.Point(4, 22);
            this.tpSolicitudAutorizada.Padding = new System.Windows.Forms.Padding(3);
            this.tpSolicitudAutorizada.Name = "tpSolicitudAutorizada";
            this.tpSolicitudAutorizada.Size = new System.Drawing.Size(1192, 568);
            this.tpSolicitudAutorizada.TabIndex = 3;
            this.tpSolicitudAutorizada.Text = "Solicitudes autorizadas";
            // 
            // tsmiAutorizarOrdenes
            // 
            this.tsmiAutorizarOrdenes.Name = "tsmiAutorizarOrdenes";
            this.tsmiAutorizarOrdenes.Text = "Autorizar órdenes";
            this.tsmiAutorizarOrdenes.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsmiAutorizarOrdenes.Click += new System.EventHandler(this.tsmiAutorizarOrdenes_Click);
            // 
            // unidadesDeMedidaToolStripMenuItem
            // 
            this.unidadesDeMedidaToolStripMenuItem.Name = "unidadesDeMedidaToolStripMenuItem";
            this.unidadesDeMedidaToolStripMenuItem.Text = "Unidades de medida";
            this.unidadesDeMedidaToolStripMenuItem.Click += new System.EventHandler(this.unidadesDeMedidaToolStripMenuItem_Click);
            // 
            // simbologiaToolStripMenuItem
            // 
            this.simbologiaToolStripMenuItem.Name = "simbologiaToolStripMenuItem";
            this.simbologiaToolStripMenuItem.Text = "Simbología";
            this.simbologiaToolStripMenuItem.Click += new System.EventHandler(this.simbologiaToolStripMenuItem_Click);
            // 
            // tsmiCrearSolicitud
            // 
            this.tsmiCrearSolicitud.Name = "tsmiCrearSolicitud";
            this.tsmiCrearSolicitud.Text = "Crear solicitud";
            this.tsmiCrearSolicitud.Click += new System.EventHandler(this.tsmiCrearSolicitud_Click);
            // 
            // tsmiEliminarSolicitudes
            // 
            this.tsmiEliminarSolicitudes.Name = "tsmiEliminarSolicitudes";
            this.tsmiEliminarSolicitudes.Text = "Eliminar solicitudes";
            this.tsmiEliminarSolicitudes.Click += new System.EventHandler(this.tsmiBorrarSolicitud_Click);
            // 
            // tsmiCrearOrdenesCompra
            // 
            this.tsmiCrearOrdenesCompra.Name = "tsmiCrearOrdenesCompra";
            this.tsmiCrearOrdenesCompra.Text = "Crear órdenes de compra";
            this.tsmiCrearOrdenesCompra.Click += new System.EventHandler(this.tsmiCrearOrdenesCompra_Click);
            // 
            // tsmiReportesOrdenesCompra
            // 
            this.tsmiReportesOrdenesCompra.Name = "tsmiReportesOrdenesCompra";
            this.tsmiReportesOrdenesCompra.Text = "Reporte de órdenes de compra";
            this.tsmiReportesOrdenesCompra.Click += new System.EventHandler(this.tsmiReportesOrdenesCompra_Click);
            // 
            // lblLogin
            // 
            this.lblLogin.Name = "lblLogin";
            this.lblLogin.Text = "Usuario: ";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblLogin});
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1200, 22);
            this.statusStrip1.TabIndex = 2;
            // 
            // tsmiMontos
            // 
            this.tsmiMontos.Name = "tsmiMontos";
            this.tsmiMontos.Text = "Montos";
            this.tsmiMontos.Click += new System.EventHandler(this.tsmiMontos_Click);
            // 
            // tsmiOcultar
            // 
            this.tsmiOcultar.Name = "tsmiOcultar";
            this.tsmiOcultar.Text = "Ocultar Totales al iniciar";
            this.tsmiOcultar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsmiOcultar.Click += new System.EventHandler(this.tsmiOcultar_Click);
            // 
            // tsmiMaxMin
            // 
            this.tsmiMaxMin.Name = "tsmiMaxMin";
            this.tsmiMaxMin.Text = "Minimizar panel del lado derecho";
            this.tsmiMaxMin.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsmiMaxMin.Click += new System.EventHandler(this.tsmiMaxMin_Click);
            // 
            // chkFParciales
            // 
            this.chkFParciales.AutoSize = true;
            this.chkFParciales.Location = new System.Drawing.Point(146, 9);
            this.chkFParciales.Name = "chkFParciales";
            this.chkFParciales.Size = new System.Drawing.Size(79, 17);
            this.chkFParciales.TabIndex = 0;
            this.chkFParciales.Text = "Parciales";
            this.chkFParciales.CheckedChanged += new System.EventHandler(this.chkFParciales_CheckedChanged);
            // 
            // chkFNoSurtidos
            // 
            this.chkFNoSurtidos.AutoSize = true;
            this.chkFNoSurtidos.Location = new System.Drawing.Point(231, 9);
            this.chkFNoSurtidos.Name = "chkFNoSurtidos";
            this.chkFNoSurtidos.Size = new System.Drawing.Size(92, 17);
            this.chkFNoSurtidos.TabIndex = 1;
            this.chkFNoSurtidos.Text = "No surtidas";
            this.chkFNoSurtidos.CheckedChanged += new System.EventHandler(this.chkFNoSurtidos_CheckedChanged);
            // 
            // chkFSurtidos
            // 
            this.chkFSurtidos.AutoSize = true;
            this.chkFSurtidos.Location = new System.Drawing.Point(67, 9);
            this.chkFSurtidos.Name = "chkFSurtidos";
            this.chkFSurtidos.Size = new System.Drawing.Size(73, 17);
            this.chkFSurtidos.TabIndex = 2;
            this.chkFSurtidos.Text = "Surtidas";
            this.chkFSurtidos.CheckedChanged += new System.EventHandler(this.chkFSurtidos_CheckedChanged);
            // 
            // chkFTodos
            // 
            this.chkFTodos.AutoSize = true;
            this.chkFTodos.Location = new System.Drawing.Point(6, 9);
            this.chkFTodos.Name = "chkFTodos";
            this.chkFTodos.Size = new System.Drawing.Size(55, 17);
            this.chkFTodos.TabIndex = 3;
            this.chkFTodos.Text = "Todas";
            this.chkFTodos.CheckedChanged += new System.EventHandler(this.chkFTodos_CheckedChanged);
            // 
            // tsmiSalir
            // 
            this.tsmiSalir.Name = "tsmiSalir";
            this.tsmiSalir.Text = "Salir";
            this.tsmiSalir.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.tsmiSalir.Click += new System.EventHandler(this.tsmiSalir_Click);
            // 
            // tsmiCorreo
            // 
            this.tsmiCorreo.Name = "tsmiCorreo";
            this.tsmiCorreo.Text = "Correo";
            this.tsmiCorreo.Click += new System.EventHandler(this.tsmiCorreo_Click);
            // 
            // tsmiOtrasConfiguraciones
            // 
            this.tsmiOtrasConfiguraciones.Name = "tsmiOtrasConfiguraciones";
            this.tsmiOtrasConfiguraciones.Text = "Otras configuraciones";
            this.tsmiOtrasConfiguraciones.Click += new System.EventHandler(this.tsmiOtrasConfiguraciones_Click);
            // 
            // tsmiConfiguraciónDeAcceso
            // 
            this.tsmiConfiguraciónDeAcceso.Name = "tsmiConfiguraciónDeAcceso";
            this.tsmiConfiguraciónDeAcceso.Text = "Configuración de acceso";
            this.tsmiConfiguraciónDeAcceso.Click += new System.EventHandler(this.tsmiConfiguraciónDeAcceso_Click);
            // 
            // tsmiLicencia
            // 
            this.tsmiLicencia.Name = "tsmiLicencia";
            this.tsmiLicencia.Text = "Licencia";
            this.tsmiLicencia.Click += new System.EventHandler(this.tsmiLicencia_Click);
            // 
            // tsmiTipoDeCambio
            // 
            this.tsmiTipoDeCambio.Name = "tsmiTipoDeCambio";
            this.tsmiTipoDeCambio.Text = "Tipo de cambio";
            this.tsmiTipoDeCambio.Click += new System.EventHandler(this.tsmiTipoDeCambio_Click);
            // 
            // tsmiOpcionesAvanzadas
            // 
            this.tsmiOpcionesAvanzadas.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOtrasConfiguraciones,
            this.tsmiCorreo,
            this.tsmiAsuntoNotificacionCorreo,
            this.tsmiConfiguraciónDeAcceso,
            this.tsmiLicencia});
            this.tsmiOpcionesAvanzadas.Name = "tsmiOpcionesAvanzadas";
            this.tsmiOpcionesAvanzadas.Text = "Opciones avanzadas";
            // 
            // tsmiPresupuestos
            // 
            this.tsmiPresupuestos.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAgregarPresupuesto,
            this.tsmiModificarPresupuesto,
            this.tsmiPresProyectos,
            this.tsmiPresProyClas,
            this.tsmiPresupuestoEjercido,
            this.tsmPresupuestoPM,
            this.tsmiAumentos,
            this.tsmiTraspaso,
            this.tsmiSincronizar,
            this.tsmiSaldarComprometido});
            this.tsmiPresupuestos.Name = "tsmiPresupuestos";
            this.tsmiPresupuestos.Text = "Presupuesto";
            // 
            // tsmiAgregarPresupuesto
            // 
            this.tsmiAgregarPresupuesto.Name = "tsmiAgregarPresupuesto";
            this.tsmiAgregarPresupuesto.Text = "Agregar presupuesto";
            this.tsmiAgregarPresupuesto.Click += new System.EventHandler(this.tsmiAgregarPresupuesto_Click);
            // 
            // tsmiModificarPresupuesto
            // 
            this.tsmiModificarPresupuesto.Name = "tsmiModificarPresupuesto";
            this.tsmiModificarPresupuesto.Text = "Modificar presupuesto";
            this.tsmiModificarPresupuesto.Click += new System.EventHandler(this.tsmiModificarPresupuesto_Click);
            // 
            // tsmiOtrosReportes
            // 
            this.tsmiOtrosReportes.Name = "tsmiOtrosReportes";
            this.tsmiOtrosReportes.Text = "Otros reportes";
            this.tsmiOtrosReportes.Click += new System.EventHandler(this.tsmiOtrosReportes_Click);
            // 
            // tsmiCancelarLineaDeOC
            // 
            this.tsmiCancelarLineaDeOC.Name = "tsmiCancelarLineaDeOC";
            this.tsmiCancelarLineaDeOC.Text = "Cancelar línea de orden de compra";
            this.tsmiCancelarLineaDeOC.Click += new System.EventHandler(this.tsmiCancelarLineaDeOC_Click);
            // 
            // chkPedCot
            // 
            this.chkPedCot.AutoSize = true;
            this.chkPedCot.Location = new System.Drawing.Point(104, 67);
            this.chkPedCot.Name = "chkPedCot";
            this.chkPedCot.Size = new System.Drawing.Size(92, 17);
            this.chkPedCot.TabIndex = 0;
            this.chkPedCot.Text = "Datos extra";
            this.chkPedCot.CheckedChanged += new System.EventHandler(this.chkPedCot_CheckedChanged);
            this.chkPedCot.Click += new System.EventHandler(this.chkPedCot_Click);
            // 
            // tsmiEliminarCot
            // 
            this.tsmiEliminarCot.Name = "tsmiEliminarCot";
            this.tsmiEliminarCot.Text = "Eliminar cotizaciones";
            this.tsmiEliminarCot.Click += new System.EventHandler(this.tsmiEliminarCot_Click);
            // 
            // chkConformidad
            // 
            this.chkConformidad.AutoSize = true;
            this.chkConformidad.Location = new System.Drawing.Point(6, 67);
            this.chkConformidad.Name = "chkConformidad";
            this.chkConformidad.Size = new System.Drawing.Size(92, 17);
            this.chkConformidad.TabIndex = 1;
            this.chkConformidad.Text = "Conformidad";
            this.chkConformidad.CheckedChanged += new System.EventHandler(this.chkConformidad_CheckedChanged);
            // 
            // tsmiPresProyectos
            // 
            this.tsmiPresProyectos.Name = "tsmiPresProyectos";
            this.tsmiPresProyectos.Text = "Presupuesto por proyectos";
            this.tsmiPresProyectos.Click += new System.EventHandler(this.tsmiPresProyectos_Click);
            // 
            // tsmiClasificaciones
            // 
            this.tsmiClasificaciones.Name = "tsmiClasificaciones";
            this.tsmiClasificaciones.Text = "Clasificaciones";
            this.tsmiClasificaciones.Click += new System.EventHandler(this.tsmiClasificaciones_Click);
            // 
            // chkMisSolAut
            // 
            this.chkMisSolAut.AutoSize = true;
            this.chkMisSolAut.Location = new System.Drawing.Point(6, 9);
            this.chkMisSolAut.Name = "chkMisSolAut";
            this.chkMisSolAut.Size = new System.Drawing.Size(117, 17);
            this.chkMisSolAut.TabIndex = 0;
            this.chkMisSolAut.Text = "Mis solicitudes";
            this.chkMisSolAut.CheckedChanged += new System.EventHandler(this.chkMisSolAut_CheckedChanged);
            // 
            // pnlSolAut
            // 
            this.pnlSolAut.Controls.Add(this.chkMisSolAut);
            this.pnlSolAut.Controls.Add(this.lblCantidadSolicitudesAutorizadas);
            this.pnlSolAut.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSolAut.Location = new System.Drawing.Point(0, 0);
            this.pnlSolAut.Name = "pnlSolAut";
            this.pnlSolAut.Size = new System.Drawing.Size(1192, 29);
            this.pnlSolAut.TabIndex = 0;
            // 
            // tsmiExistSol
            // 
            this.tsmiExistSol.Name = "tsmiExistSol";
            this.tsmiExistSol.Text = "Existencias en almacén";
            this.tsmiExistSol.Click += new System.EventHandler(this.tsmiExistSol_Click);
            // 
            // pnlSol
            // 
            this.pnlSol.Controls.Add(this.chkMisSol);
            this.pnlSol.Controls.Add(this.lblCantidadSolicitudes);
            this.pnlSol.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSol.Location = new System.Drawing.Point(0, 0);
            this.pnlSol.Name = "pnlSol";
            this.pnlSol.Size = new System.Drawing.Size(1192, 29);
            this.pnlSol.TabIndex = 0;
            // 
            // chkMisSol
            // 
            this.chkMisSol.AutoSize = true;
            this.chkMisSol.Location = new System.Drawing.Point(6, 9);
            this.chkMisSol.Name = "chkMisSol";
            this.chkMisSol.Size = new System.Drawing.Size(117, 17);
            this.chkMisSol.TabIndex = 0;
            this.chkMisSol.Text = "Mis solicitudes";
            this.chkMisSol.CheckedChanged += new System.EventHandler(this.chkMisSol_CheckedChanged);
            // 
            // chkMisOCPorAut
            // 
            this.chkMisOCPorAut.AutoSize = true;
            this.chkMisOCPorAut.Location = new System.Drawing.Point(6, 9);
            this.chkMisOCPorAut.Name = "chkMisOCPorAut";
            this.chkMisOCPorAut.Size = new System.Drawing.Size(154, 17);
            this.chkMisOCPorAut.TabIndex = 0;
            this.chkMisOCPorAut.Text = "Mis órdenes de compra";
            this.chkMisOCPorAut.CheckedChanged += new System.EventHandler(this.chkMisOCPorAut_CheckedChanged);
            // 
            // chkOCAut
            // 
            this.chkOCAut.AutoSize = true;
            this.chkOCAut.Location = new System.Drawing.Point(6, 9);
            this.chkOCAut.Name = "chkOCAut";
            this.chkOCAut.Size = new System.Drawing.Size(154, 17);
            this.chkOCAut.TabIndex = 2;
            this.chkOCAut.Text = "Mis órdenes de compra";
            this.chkOCAut.CheckedChanged += new System.EventHandler(this.chkOCAut_CheckedChanged);
            // 
            // tsmiPresProyClas
            // 
            this.tsmiPresProyClas.Name = "tsmiPresProyClas";
            this.tsmiPresProyClas.Text = "Presupuesto por proyecto y clasificación";
            this.tsmiPresProyClas.Click += new System.EventHandler(this.tsmiPresProyClas_Click);
            // 
            // tsmiMasDocumentos
            // 
            this.tsmiMasDocumentos.Name = "tsmiMasDocumentos";
            this.tsmiMasDocumentos.Text = "Más documentos";
            this.tsmiMasDocumentos.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsmiMasDocumentos.Click += new System.EventHandler(this.tsmiMasDocumentos_Click);
            // 
            // tsmiEnvComercial
            // 
            this.tsmiEnvComercial.Name = "tsmiEnvComercial";
            this.tsmiEnvComercial.Text = "Enviar a CONTPAQi";
            this.tsmiEnvComercial.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsmiEnvComercial.Click += new System.EventHandler(this.tsmiEnvComercial_Click);
            // 
            // tsmiFilProyectos
            // 
            this.tsmiFilProyectos.Name = "tsmiFilProyectos";
            this.tsmiFilProyectos.Text = "Filtrar por proyecto";
            this.tsmiFilProyectos.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.tsmiFilProyectos.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsmiFilProyectos.Click += new System.EventHandler(this.tsmiFilProyectos_Click);
            // 
            // chkbMisMontos
            // 
            this.chkbMisMontos.AutoSize = true;
            this.chkbMisMontos.Location = new System.Drawing.Point(166, 9);
            this.chkbMisMontos.Name = "chkbMisMontos";
            this.chkbMisMontos.Size = new System.Drawing.Size(86, 17);
            this.chkbMisMontos.TabIndex = 1;
            this.chkbMisMontos.Text = "Mis montos";
            this.chkbMisMontos.Click += new System.EventHandler(this.chkbMisMontos_Click);
            // 
            // tsmiAsuntoNotificacionCorreo
            // 
            this.tsmiAsuntoNotificacionCorreo.Name = "tsmiAsuntoNotificacionCorreo";
            this.tsmiAsuntoNotificacionCorreo.Text = "Asunto de notificaciones de correo";
            this.tsmiAsuntoNotificacionCorreo.Click += new System.EventHandler(this.tsmiAsuntoNotificacionCorreo_Click);
            // 
            // plTituloDatos
            // 
            this.plTituloDatos.Controls.Add(this.lblTituloDatos);
            this.plTituloDatos.Controls.Add(this.panel4);
            this.plTituloDatos.Controls.Add(this.panel5);
            this.plTituloDatos.Controls.Add(this.panel6);
            this.plTituloDatos.Controls.Add(this.panel8);
            this.plTituloDatos.Controls.Add(this.panel9);
            this.plTituloDatos.Dock = System.Windows.Forms.DockStyle.Top;
            this.plTituloDatos.Location = new System.Drawing.Point(0, 0);
            this.plTituloDatos.Name = "plTituloDatos";
            this.plTituloDatos.Size = new System.Drawing.Size(1200, 40);
            this.plTituloDatos.TabIndex = 3;
            // 
            // lblTituloDatos
            // 
            this.lblTituloDatos.AutoSize = true;
            this.lblTituloDatos.Location = new System.Drawing.Point(6, 9);
            this.lblTituloDatos.Name = "lblTituloDatos";
            this.lblTituloDatos.Size = new System.Drawing.Size(200, 16);
            this.lblTituloDatos.TabIndex = 0;
            this.lblTituloDatos.Text = "Documentos del sistema";
            this.lblTituloDatos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label1);
            this.panel4.Location = new System.Drawing.Point(212, 6);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(78, 28);
            this.panel4.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Prioridad:";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label2);
            this.panel5.Location = new System.Drawing.Point(296, 6);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(40, 28);
            this.panel5.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Alta";
            this.label2.ForeColor = System.Drawing.Color.Red;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label3);
            this.panel6.Location = new System.Drawing.Point(342, 6);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(59, 28);
            this.panel6.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Mediana";
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.label4);
            this.panel8.Location = new System.Drawing.Point(407, 6);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(53, 28);
            this.panel8.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Normal";
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(0)))));
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.label5);
            this.panel9.Location = new System.Drawing.Point(466, 6);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(233, 28);
            this.panel9.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(221, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "F5 actualizar   F6 buscar solicitud";
            // 
            // btnBorrarPresupuestoE
            // 
            this.btnBorrarPresupuestoE.Location = new System.Drawing.Point(6, 6);
            this.btnBorrarPresupuestoE.Name = "btnBorrarPresupuestoE";
            this.btnBorrarPresupuestoE.Size = new System.Drawing.Size(131, 25);
            this.btnBorrarPresupuestoE.TabIndex = 0;
            this.btnBorrarPresupuestoE.Text = "Borrar presupuesto";
            this.btnBorrarPresupuestoE.Click += new System.EventHandler(this.btnBorrarPresupuestoE_Click);
            // 
            // tsmPresupuestoPM
            // 
            this.tsmPresupuestoPM.Name = "tsmPresupuestoPM";
            this.tsmPresupuestoPM.Text = "Presupuesto PM";
            this.tsmPresupuestoPM.Click += new System.EventHandler(this.tsmPresupuestoPM_Click);
            // 
            // dgvCotizacionesCapturadas
            // 
            this.dgvCotizacionesCapturadas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cIDCotizacion,
            this.cSolicitud,
            this.cPrioridadCotizacion,
            this.cDepartamento,
            this.cComprador,
            this.cProveedor,
            this.cFechaCaptura,
            this.cMoneda,
            this.cImporte,
            this.cEstatusCorreoCotizacion,
            this.cVisto,
            this.cConOC,
            this.cEstatusCaptura,
            this.cIDUsuarioSolicitanteCotizado,
            this.cIDProyectoCotizacion,
            this.cCodigoProyectoCotizacion,
            this.cNombreProyectoCotizacion,
            this.cTieneOC,
            this.cCodigoProveedor});
            this.dgvCotizacionesCapturadas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCotizacionesCapturadas.Location = new System.Drawing.Point(0, 0);
            this.dgvCotizacionesCapturadas.Name = "dgvCotizacionesCapturadas";
            this.dgvCotizacionesCapturadas.AllowUserToAddRows = false;
            this.dgvCotizacionesCapturadas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCotizacionesCapturadas.Size = new System.Drawing.Size(1192, 527);
            this.dgvCotizacionesCapturadas.TabIndex = 0;
            this.dgvCotizacionesCapturadas.ReadOnly = true;
            this.dgvCotizacionesCapturadas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCotizacionesCapturadas.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvCotizacionesCapturadas_CellFormatting);
            this.dgvCotizacionesCapturadas.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCotizacionesCapturadas_CellDoubleClick);
            // 
            // rbTodasCC
            // 
            this.rbTodasCC.AutoSize = true;
            this.rbTodasCC.Location = new System.Drawing.Point(6, 9);
            this.rbTodasCC.Name = "rbTodasCC";
            this.rbTodasCC.Size = new System.Drawing.Size(55, 17);
            this.rbTodasCC.TabIndex = 0;
            this.rbTodasCC.Text = "Todas";
            this.rbTodasCC.Click += new System.EventHandler(this.rbTodasCC_Click);
            // 
            // rbSinOrdenCompraCC
            // 
            this.rbSinOrdenCompraCC.AutoSize = true;
            this.rbSinOrdenCompraCC.Location = new System.Drawing.Point(67, 9);
            this.rbSinOrdenCompraCC.Name = "rbSinOrdenCompraCC";
            this.rbSinOrdenCompraCC.Size = new System.Drawing.Size(141, 17);
            this.rbSinOrdenCompraCC.TabIndex = 1;
            this.rbSinOrdenCompraCC.Text = "Sin orden de compra";
            this.rbSinOrdenCompraCC.Click += new System.EventHandler(this.rbSinOrdenCompraCC_Click);
            // 
            // chkbConParcialesCC
            // 
            this.chkbConParcialesCC.AutoSize = true;
            this.chkbConParcialesCC.Location = new System.Drawing.Point(233, 9);
            this.chkbConParcialesCC.Name = "chkbConParcialesCC";
            this.chkbConParcialesCC.Size = new System.Drawing.Size(104, 17);
            this.chkbConParcialesCC.TabIndex = 0;
            this.chkbConParcialesCC.Text = "Con parciales";
            this.chkbConParcialesCC.Click += new System.EventHandler(this.chkbConParcialesCC_Click);
            // 
            // chkbSinCapturaCC
            // 
            this.chkbSinCapturaCC.AutoSize = true;
            this.chkbSinCapturaCC.Location = new System.Drawing.Point(135, 9);
            this.chkbSinCapturaCC.Name = "chkbSinCapturaCC";
            this.chkbSinCapturaCC.Size = new System.Drawing.Size(92, 17);
            this.chkbSinCapturaCC.TabIndex = 1;
            this.chkbSinCapturaCC.Text = "Sin captura";
            this.chkbSinCapturaCC.Click += new System.EventHandler(this.chkbSinCapturaCC_Click);
            // 
            // chkbMisCotizacionesCapturadas
            // 
            this.chkbMisCotizacionesCapturadas.AutoSize = true;
            this.chkbMisCotizacionesCapturadas.Location = new System.Drawing.Point(6, 9);
            this.chkbMisCotizacionesCapturadas.Name = "chkbMisCotizacionesCapturadas";
            this.chkbMisCotizacionesCapturadas.Size = new System.Drawing.Size(123, 17);
            this.chkbMisCotizacionesCapturadas.TabIndex = 2;
            this.chkbMisCotizacionesCapturadas.Text = "Mis cotizaciones";
            this.chkbMisCotizacionesCapturadas.Click += new System.EventHandler(this.chkbMisCotizacionesCapturadas_Click);
            // 
            // lblCantidadCC
            // 
            this.lblCantidadCC.AutoSize = true;
            this.lblCantidadCC.Location = new System.Drawing.Point(563, 9);
            this.lblCantidadCC.Name = "lblCantidadCC";
            this.lblCantidadCC.Size = new System.Drawing.Size(20, 13);
            this.lblCantidadCC.TabIndex = 3;
            this.lblCantidadCC.Text = "0";
            // 
            // tsmiPresupuestoEjercido
            // 
            this.tsmiPresupuestoEjercido.Name = "tsmiPresupuestoEjercido";
            this.tsmiPresupuestoEjercido.Text = "Presupuesto ejercido";
            this.tsmiPresupuestoEjercido.Click += new System.EventHandler(this.tsmiPresupuestoEjercido_Click);
            // 
            // tpPresupuestoE
            // 
            this.tpPresupuestoE.Controls.Add(this.dgvPresupuestoEjercido);
            this.tpPresupuestoE.Controls.Add(this.panel7);
            this.tpPresupuestoE.Location = new System.Drawing.Point(4, 22);
            this.tpPresupuestoE.Padding = new System.Windows.Forms.Padding(3);
            this.tpPresupuestoE.Name = "tpPresupuestoE";
            this.tpPresupuestoE.Size = new System.Drawing.Size(1192, 568);
            this.tpPresupuestoE.TabIndex = 4;
            this.tpPresupuestoE.Text = "Presupuesto ejercido";
            // 
            // tpSolicitud
            // 
            this.tpSolicitud.Controls.Add(this.dgvSolicitudes);
            this.tpSolicitud.Controls.Add(this.pnlSol);
            this.tpSolicitud.Location = new System.Drawing.Point(4, 22);
            this.tpSolicitud.Padding = new System.Windows.Forms.Padding(3);
            this.tpSolicitud.Name = "tpSolicitud";
            this.tpSolicitud.Size = new System.Drawing.Size(1192, 568);
            this.tpSolicitud.TabIndex = 5;
            this.tpSolicitud.Text = "Solicitudes";
            // 
            // dgvSolicitudes
            // 
            this.dgvSolicitudes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cPrioridadSolicitud,
            this.cSolicitudS,
            this.cDepartamentoSolicitud,
            this.cIDSolicitanteSolicitud,
            this.cNombreSolicitante,
            this.cFechaSolicitud,
            this.cIDProyectoSolicitud,
            this.cCodigoProyectoSolicitud,
            this.cProyectoSolicitud,
            this.cObservacionesSolicitud});
            this.dgvSolicitudes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSolicitudes.Location = new System.Drawing.Point(0, 0);
            this.dgvSolicitudes.Name = "dgvSolicitudes";
            this.dgvSolicitudes.AllowUserToAddRows = false;
            this.dgvSolicitudes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSolicitudes.Size = new System.Drawing.Size(1192, 539);
            this.dgvSolicitudes.TabIndex = 1;
            this.dgvSolicitudes.ReadOnly = true;
            this.dgvSolicitudes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSolicitudes.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvSolicitudes_CellFormatting);
            this.dgvSolicitudes.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSolicitudes_CellDoubleClick);
            // 
            // dgvSolicitudesAutorizadas
            // 
            this.dgvSolicitudesAutorizadas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cPrioridadSA,
            this.cSolicitudA,
            this.cDepartamentoSA,
            this.cSolicitanteSA,
            this.cAutorisoSA,
            this.cFechaSA,
            this.cFechaAutorizacionSA,
            this.cIDCompradorSA,
            this.cCompradorSA,
            this.cIDProyectoSA,
            this.cCodigoProyectoSA,
            this.cProyectoSA,
            this.cObservacionesSA,
            this.cObservacionesComprador});
            this.dgvSolicitudesAutorizadas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSolicitudesAutorizadas.Location = new System.Drawing.Point(0, 0);
            this.dgvSolicitudesAutorizadas.Name = "dgvSolicitudesAutorizadas";
            this.dgvSolicitudesAutorizadas.AllowUserToAddRows = false;
            this.dgvSolicitudesAutorizadas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSolicitudesAutorizadas.Size = new System.Drawing.Size(1192, 539);
            this.dgvSolicitudesAutorizadas.TabIndex = 1;
            this.dgvSolicitudesAutorizadas.ReadOnly = true;
            this.dgvSolicitudesAutorizadas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSolicitudesAutorizadas.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSolicitudesAutorizadas_CellDoubleClick);
            this.dgvSolicitudesAutorizadas.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvSolicitudesAutorizadas_CellFormatting);
            // 
            // lblCantidadSolicitudes
            // 
            this.lblCantidadSolicitudes.AutoSize = true;
            this.lblCantidadSolicitudes.Location = new System.Drawing.Point(129, 9);
            this.lblCantidadSolicitudes.Name = "lblCantidadSolicitudes";
            this.lblCantidadSolicitudes.Size = new System.Drawing.Size(20, 13);
            this.lblCantidadSolicitudes.TabIndex = 1;
            this.lblCantidadSolicitudes.Text = "0";
            // 
            // lblCantidadSolicitudesAutorizadas
            // 
            this.lblCantidadSolicitudesAutorizadas.AutoSize = true;
            this.lblCantidadSolicitudesAutorizadas.Location = new System.Drawing.Point(129, 9);
            this.lblCantidadSolicitudesAutorizadas.Name = "lblCantidadSolicitudesAutorizadas";
            this.lblCantidadSolicitudesAutorizadas.Size = new System.Drawing.Size(20, 13);
            this.lblCantidadSolicitudesAutorizadas.TabIndex = 1;
            this.lblCantidadSolicitudesAutorizadas.Text = "0";
            // 
            // lblCantidadOCPA
            // 
            this.lblCantidadOCPA.AutoSize = true;
            this.lblCantidadOCPA.Location = new System.Drawing.Point(258, 9);
            this.lblCantidadOCPA.Name = "lblCantidadOCPA";
            this.lblCantidadOCPA.Size = new System.Drawing.Size(20, 13);
            this.lblCantidadOCPA.TabIndex = 2;
            this.lblCantidadOCPA.Text = "0";
            // 
            // lblCantidadOA
            // 
            this.lblCantidadOA.AutoSize = true;
            this.lblCantidadOA.Location = new System.Drawing.Point(202, 67);
            this.lblCantidadOA.Name = "lblCantidadOA";
            this.lblCantidadOA.Size = new System.Drawing.Size(20, 13);
            this.lblCantidadOA.TabIndex = 3;
            this.lblCantidadOA.Text = "0";
            // 
            // lblCantidadPE
            // 
            this.lblCantidadPE.AutoSize = true;
            this.lblCantidadPE.Location = new System.Drawing.Point(143, 9);
            this.lblCantidadPE.Name = "lblCantidadPE";
            this.lblCantidadPE.Size = new System.Drawing.Size(20, 13);
            this.lblCantidadPE.TabIndex = 1;
            this.lblCantidadPE.Text = "0";
            // 
            // dgvOrdenesCompraPorAutorizar
            // 
            this.dgvOrdenesCompraPorAutorizar.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cSeleccionarOCPA,
            this.cSolicitudOCPA,
            this.cPrioridadOCPA,
            this.cCompradorOCPA,
            this.cIDOrdenCompraPA,
            this.cEstatusOCPA,
            this.cFechaGeneracionOCPA,
            this.cSolicitanteOCPA,
            this.cDepartamentoOCPA,
            this.cProveedorOCPA,
            this.cMontoOCPA,
            this.cMonedaOCPA,
            this.cConceptoOCPA,
            this.cAutorizacionesOCPA,
            this.cVistoOCPA,
            this.cTipoCambioOCPA,
            this.cIDSolicitanteOCPA,
            this.cIDProyectoOCPA,
            this.cCodigoProyectoOCPA,
            this.cProyectoOCPA,
            this.cIDConfiguracionMontosFirmas});
            this.dgvOrdenesCompraPorAutorizar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOrdenesCompraPorAutorizar.Location = new System.Drawing.Point(0, 0);
            this.dgvOrdenesCompraPorAutorizar.Name = "dgvOrdenesCompraPorAutorizar";
            this.dgvOrdenesCompraPorAutorizar.AllowUserToAddRows = false;
            this.dgvOrdenesCompraPorAutorizar.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOrdenesCompraPorAutorizar.Size = new System.Drawing.Size(1192, 539);
            this.dgvOrdenesCompraPorAutorizar.TabIndex = 0;
            this.dgvOrdenesCompraPorAutorizar.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrdenesCompraPorAutorizar.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOrdenesCompraPorAutorizar_CellDoubleClick);
            this.dgvOrdenesCompraPorAutorizar.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvOrdenesCompraPorAutorizar_CellFormatting);
            // 
            // dgvPresupuestoEjercido
            // 
            this.dgvPresupuestoEjercido.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cPrioridadPE,
            this.cIDPresupuestoEjercidoPE,
            this.cIDDepartamentoPE,
            this.cCodigoDepartamentoPE,
            this.cNombreDepartamentoPE,
            this.cIDUsuarioSolicitantePE,
            this.cNombreUsuarioPE,
            this.cFechaPE,
            this.cIDProyectoPE,
            this.cCodigoProyectoPE,
            this.cNombreProyectoPE,
            this.cObservacionesPE,
            this.cTipoPE,
            this.cEstatusPE,
            this.cSegmentoContablePE,
            this.cIDUsuarioAutorizoPE,
            this.cEstatusCorreoPE,
            this.cDocumentoPDFPE,
            this.cFechaAutorizacionPE,
            this.cIDDocComPE,
            this.cIDClass1PE,
            this.cValorClass1PE,
            this.cIDClass2PE,
            this.cValorClass2PE,
            this.cTextoExtra1PE,
            this.cTextoExtra2PE,
            this.cTextoExtra3PE,
            this.cFechaExtraPE,
            this.cImporteExtra1PE,
            this.cImporteExtra2PE,
            this.cImporteExtra3PE,
            this.cImporteExtra4PE,
            this.cIDCompradorPE});
            this.dgvPresupuestoEjercido.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPresupuestoEjercido.Location = new System.Drawing.Point(0, 0);
            this.dgvPresupuestoEjercido.Name = "dgvPresupuestoEjercido";
            this.dgvPresupuestoEjercido.AllowUserToAddRows = false;
            this.dgvPresupuestoEjercido.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPresupuestoEjercido.Size = new System.Drawing.Size(1192, 531);
            this.dgvPresupuestoEjercido.TabIndex = 0;
            this.dgvPresupuestoEjercido.ReadOnly = true;
            this.dgvPresupuestoEjercido.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPresupuestoEjercido.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPresupuestoEjercido_CellDoubleClick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chkMisOCPorAut);
            this.panel2.Controls.Add(this.chkbMisMontos);
            this.panel2.Controls.Add(this.lblCantidadOCPA);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1192, 29);
            this.panel2.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkbMisCotizacionesCapturadas);
            this.panel1.Controls.Add(this.chkbSinCapturaCC);
            this.panel1.Controls.Add(this.chkbConParcialesCC);
            this.panel1.Controls.Add(this.panel10);
            this.panel1.Controls.Add(this.lblCantidadCC);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1192, 41);
            this.panel1.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.chkOCAut);
            this.panel3.Controls.Add(this.panel11);
            this.panel3.Controls.Add(this.chkConformidad);
            this.panel3.Controls.Add(this.chkPedCot);
            this.panel3.Controls.Add(this.lblCantidadOA);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1192, 87);
            this.panel3.TabIndex = 0;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnBorrarPresupuestoE);
            this.panel7.Controls.Add(this.lblCantidadPE);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1192, 37);
            this.panel7.TabIndex = 1;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.rbTodasCC);
            this.panel10.Controls.Add(this.rbSinOrdenCompraCC);
            this.panel10.Location = new System.Drawing.Point(343, 6);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(214, 29);
            this.panel10.TabIndex = 4;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.chkFTodos);
            this.panel11.Controls.Add(this.chkFSurtidos);
            this.panel11.Controls.Add(this.chkFParciales);
            this.panel11.Controls.Add(this.chkFNoSurtidos);
            this.panel11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel11.Location = new System.Drawing.Point(6, 29);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(1180, 29);
            this.panel11.TabIndex = 4;
            // 
            // cPrioridadPE
            // 
            this.cPrioridadPE.HeaderText = "Prioridad";
            this.cPrioridadPE.Name = "Prioridad";
            this.cPrioridadPE.DataPropertyName = "Prioridad";
            // 
            // cIDPresupuestoEjercidoPE
            // 
            this.cIDPresupuestoEjercidoPE.HeaderText = "ID presupuesto ejercido";
            this.cIDPresupuestoEjercidoPE.Name = "IdPresupuestoE";
            this.cIDPresupuestoEjercidoPE.DataPropertyName = "IdPresupuestoE";
            this.cIDPresupuestoEjercidoPE.Visible = false;
            // 
            // cIDDepartamentoPE
            // 
            this.cIDDepartamentoPE.HeaderText = "ID departamento";
            this.cIDDepartamentoPE.Name = "IDDepartamento";
            this.cIDDepartamentoPE.DataPropertyName = "IDDepartamento";
            this.cIDDepartamentoPE.Visible = false;
            // 
            // cCodigoDepartamentoPE
            // 
            this.cCodigoDepartamentoPE.HeaderText = "Código departamento";
            this.cCodigoDepartamentoPE.Name = "cCodigoDepartamentoPE";
            // 
            // cNombreDepartamentoPE
            // 
            this.cNombreDepartamentoPE.HeaderText = "Nombre departamento";
            this.cNombreDepartamentoPE.Name = "cNombreDepartamentoPE";
            // 
            // cIDUsuarioSolicitantePE
            // 
            this.cIDUsuarioSolicitantePE.HeaderText = "ID usuario solicitante";
            this.cIDUsuarioSolicitantePE.Name = "IDUsuario";
            this.cIDUsuarioSolicitantePE.DataPropertyName = "IDUsuario";
            this.cIDUsuarioSolicitantePE.Visible = false;
            // 
            // cNombreUsuarioPE
            // 
            this.cNombreUsuarioPE.HeaderText = "Nombre usuario";
            this.cNombreUsuarioPE.Name = "NombreUsuario";
            this.cNombreUsuarioPE.DataPropertyName = "NombreUsuario";
            // 
            // cFechaPE
            // 
            this.cFechaPE.HeaderText = "Fecha";
            this.cFechaPE.Name = "FechaRegistro";
            this.cFechaPE.DataPropertyName = "FechaRegistro";
            // 
            // cIDProyectoPE
            // 
            this.cIDProyectoPE.HeaderText = "ID proyecto";
            this.cIDProyectoPE.Name = "IDProyecto";
            this.cIDProyectoPE.DataPropertyName = "IDProyecto";
            this.cIDProyectoPE.Visible = false;
            // 
            // cCodigoProyectoPE
            // 
            this.cCodigoProyectoPE.HeaderText = "Código proyecto";
            this.cCodigoProyectoPE.Name = "CodigoProyecto";
            this.cCodigoProyectoPE.DataPropertyName = "CodigoProyecto";
            // 
            // cNombreProyectoPE
            // 
            this.cNombreProyectoPE.HeaderText = "Nombre proyecto";
            this.cNombreProyectoPE.Name = "NombreProyecto";
            this.cNombreProyectoPE.DataPropertyName = "NombreProyecto";
            // 
            // cObservacionesPE
            // 
            this.cObservacionesPE.HeaderText = "Observaciones";
            this.cObservacionesPE.Name = "Observaciones";
            this.cObservacionesPE.DataPropertyName = "Observaciones";
            // 
            // cTipoPE
            // 
            this.cTipoPE.HeaderText = "Tipo";
            this.cTipoPE.Name = "cTipoPE";
            // 
            // cEstatusPE
            // 
            this.cEstatusPE.HeaderText = "Estatus";
            this.cEstatusPE.Name = "cEstatusPE";
            // 
            // cSegmentoContablePE
            // 
            this.cSegmentoContablePE.HeaderText = "Segmento contable";
            this.cSegmentoContablePE.Name = "cSegmentoContablePE";
            // 
            // cIDUsuarioAutorizoPE
            // 
            this.cIDUsuarioAutorizoPE.HeaderText = "ID usuario autorizo";
            this.cIDUsuarioAutorizoPE.Name = "cIDUsuarioAutorizoPE";
            this.cIDUsuarioAutorizoPE.Visible = false;
            // 
            // cEstatusCorreoPE
            // 
            this.cEstatusCorreoPE.HeaderText = "Estatus correo";
            this.cEstatusCorreoPE.Name = "cEstatusCorreoPE";
            // 
            // cDocumentoPDFPE
            // 
            this.cDocumentoPDFPE.HeaderText = "Documento PDFPE";
            this.cDocumentoPDFPE.Name = "ArchivoDirectorioTemporal";
            this.cDocumentoPDFPE.DataPropertyName = "ArchivoDirectorioTemporal";
            // 
            // cFechaAutorizacionPE
            // 
            this.cFechaAutorizacionPE.HeaderText = "Fecha autorización";
            this.cFechaAutorizacionPE.Name = "cFechaAutorizacionPE";
            // 
            // cIDDocComPE
            // 
            this.cIDDocComPE.HeaderText = "ID doc com";
            this.cIDDocComPE.Name = "cIDDocComPE";
            this.cIDDocComPE.Visible = false;
            // 
            // cIDClass1PE
            // 
            this.cIDClass1PE.HeaderText = "ID class 1PE";
            this.cIDClass1PE.Name = "IDClasificacion1";
            this.cIDClass1PE.DataPropertyName = "IDClasificacion1";
            this.cIDClass1PE.Visible = false;
            // 
            // cValorClass1PE
            // 
            this.cValorClass1PE.HeaderText = "Valor class 1PE";
            this.cValorClass1PE.Name = "cValorClass1PE";
            // 
            // cIDClass2PE
            // 
            this.cIDClass2PE.HeaderText = "ID class 2PE";
            this.cIDClass2PE.Name = "IDClasificacion2";
            this.cIDClass2PE.DataPropertyName = "IDClasificacion2";
            this.cIDClass2PE.Visible = false;
            // 
            // cValorClass2PE
            // 
            this.cValorClass2PE.HeaderText = "Valor class 2PE";
            this.cValorClass2PE.Name = "cValorClass2PE";
            // 
            // cTextoExtra1PE
            // 
            this.cTextoExtra1PE.HeaderText = "Texto extra 1PE";
            this.cTextoExtra1PE.Name = "CampoExtra1";
            this.cTextoExtra1PE.DataPropertyName = "CampoExtra1";
            // 
            // cTextoExtra2PE
            // 
            this.cTextoExtra2PE.HeaderText = "Texto extra 2PE";
            this.cTextoExtra2PE.Name = "CampoExtra2";
            this.cTextoExtra2PE.DataPropertyName = "CampoExtra2";
            // 
            // cTextoExtra3PE
            // 
            this.cTextoExtra3PE.HeaderText = "Texto extra 3PE";
            this.cTextoExtra3PE.Name = "CampoExtra3";
            this.cTextoExtra3PE.DataPropertyName = "CampoExtra3";
            // 
            // cFechaExtraPE
            // 
            this.cFechaExtraPE.HeaderText = "Fecha extra";
            this.cFechaExtraPE.Name = "CampoExtra8";
            this.cFechaExtraPE.DataPropertyName = "CampoExtra8";
            // 
            // cImporteExtra1PE
            // 
            this.cImporteExtra1PE.HeaderText = "Importe extra 1PE";
            this.cImporteExtra1PE.Name = "CampoExtra4";
            this.cImporteExtra1PE.DataPropertyName = "CampoExtra4";
            // 
            // cImporteExtra2PE
            // 
            this.cImporteExtra2PE.HeaderText = "Importe extra 2PE";
            this.cImporteExtra2PE.Name = "CampoExtra5";
            this.cImporteExtra2PE.DataPropertyName = "CampoExtra5";
            // 
            // cImporteExtra3PE
            // 
            this.cImporteExtra3PE.HeaderText = "Importe extra 3PE";
            this.cImporteExtra3PE.Name = "CampoExtra6";
            this.cImporteExtra3PE.DataPropertyName = "CampoExtra6";
            // 
            // cImporteExtra4PE
            // 
            this.cImporteExtra4PE.HeaderText = "Importe extra 4PE";
            this.cImporteExtra4PE.Name = "CampoExtra7";
            this.cImporteExtra4PE.DataPropertyName = "CampoExtra7";
            // 
            // cIDCompradorPE
            // 
            this.cIDCompradorPE.HeaderText = "ID comprador";
            this.cIDCompradorPE.Name = "cIDCompradorPE";
            this.cIDCompradorPE.Visible = false;
            // 
            // dgvOrdenesAutorizadas
            // 
            this.dgvOrdenesAutorizadas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cIDSolicitud,
            this.cPrioridad,
            this.cCompradorOCA,
            this.cIDOrden,
            this.cEstatus,
            this.cGeneracionOC,
            this.cAutorizacionOC,
            this.cDepartamentoOCA,
            this.cProveedorOCA,
            this.cMonto,
            this.cMonedaOCA,
            this.cEstatusCorreo,
            this.cFolioComercial,
            this.cConcepto,
            this.cEstatusComercial,
            this.cConformidad,
            this.cDocumento,
            this.cCliente,
            this.cEstado,
            this.cIDSolicitante,
            this.cIDProyecto,
            this.cCodigoProyecto,
            this.cProyecto});
            this.dgvOrdenesAutorizadas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOrdenesAutorizadas.Location = new System.Drawing.Point(0, 0);
            this.dgvOrdenesAutorizadas.Name = "dgvOrdenesAutorizadas";
            this.dgvOrdenesAutorizadas.AllowUserToAddRows = false;
            this.dgvOrdenesAutorizadas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOrdenesAutorizadas.Size = new System.Drawing.Size(1192, 481);
            this.dgvOrdenesAutorizadas.TabIndex = 1;
            this.dgvOrdenesAutorizadas.ReadOnly = true;
            this.dgvOrdenesAutorizadas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrdenesAutorizadas.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOrdenesAutorizadas_CellDoubleClick);
            this.dgvOrdenesAutorizadas.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvOrdenesAutorizadas_CellFormatting);
            // 
            // cPrioridadSolicitud
            // 
            this.cPrioridadSolicitud.HeaderText = "Prioridad";
            this.cPrioridadSolicitud.Name = "cPrioridadSolicitud";
            this.cPrioridadSolicitud.DataPropertyName = "Id_conprioridad";
            // 
            // cSolicitudS
            // 
            this.cSolicitudS.HeaderText = "Solicitud";
            this.cSolicitudS.Name = "cSolicitudS";
            this.cSolicitudS.DataPropertyName = "Id_solicitud";
            // 
            // cDepartamentoSolicitud
            // 
            this.cDepartamentoSolicitud.HeaderText = "Departamento";
            this.cDepartamentoSolicitud.Name = "cDepartamentoSolicitud";
            this.cDepartamentoSolicitud.DataPropertyName = "Cod_departamento";
            // 
            // cIDSolicitanteSolicitud
            // 
            this.cIDSolicitanteSolicitud.HeaderText = "ID solicitante";
            this.cIDSolicitanteSolicitud.Name = "cIDSolicitanteSolicitud";
            this.cIDSolicitanteSolicitud.DataPropertyName = "Id_solicitante";
            this.cIDSolicitanteSolicitud.Visible = false;
            // 
            // cNombreSolicitante
            // 
            this.cNombreSolicitante.HeaderText = "Nombre solicitante";
            this.cNombreSolicitante.Name = "cNombreSolicitante";
            this.cNombreSolicitante.DataPropertyName = "Con_nombreCompleto";
            // 
            // cFechaSolicitud
            // 
            this.cFechaSolicitud.HeaderText = "Fecha";
            this.cFechaSolicitud.Name = "cFechaSolicitud";
            this.cFechaSolicitud.DataPropertyName = "FechaHora_sol";
            // 
            // cIDProyectoSolicitud
            // 
            this.cIDProyectoSolicitud.HeaderText = "ID proyecto";
            this.cIDProyectoSolicitud.Name = "cIDProyectoSolicitud";
            this.cIDProyectoSolicitud.DataPropertyName = "Id_proyecto";
            this.cIDProyectoSolicitud.Visible = false;
            // 
            // cCodigoProyectoSolicitud
            // 
            this.cCodigoProyectoSolicitud.HeaderText = "Código proyecto";
            this.cCodigoProyectoSolicitud.Name = "cCodigoProyectoSolicitud";
            this.cCodigoProyectoSolicitud.DataPropertyName = "FolioPresupuesto";
            // 
            // cProyectoSolicitud
            // 
            this.cProyectoSolicitud.HeaderText = "Proyecto";
            this.cProyectoSolicitud.Name = "cProyectoSolicitud";
            this.cProyectoSolicitud.DataPropertyName = "Pro_nombre";
            // 
            // cObservacionesSolicitud
            // 
            this.cObservacionesSolicitud.HeaderText = "Observaciones";
            this.cObservacionesSolicitud.Name = "cObservacionesSolicitud";
            this.cObservacionesSolicitud.DataPropertyName = "Obs_precio";
            // 
            // cSeleccionarOCPA
            // 
            this.cSeleccionarOCPA.HeaderText = "Sel.";
            this.cSeleccionarOCPA.Name = "cSeleccionarOCPA";
            // 
            // cSolicitudOCPA
            // 
            this.cSolicitudOCPA.HeaderText = "Solicitud";
            this.cSolicitudOCPA.Name = "cSolicitudOCPA";
            // 
            // cPrioridadOCPA
            // 
            this.cPrioridadOCPA.HeaderText = "Prioridad";
            this.cPrioridadOCPA.Name = "cPrioridadOCPA";
            this.cPrioridadOCPA.DataPropertyName = "Prioridad";
            // 
            // cCompradorOCPA
            // 
            this.cCompradorOCPA.HeaderText = "Comprador";
            this.cCompradorOCPA.Name = "cCompradorOCPA";
            // 
            // cIDOrdenCompraPA
            // 
            this.cIDOrdenCompraPA.HeaderText = "Orden de compra";
            this.cIDOrdenCompraPA.Name = "cIDOrdenCompraPA";
            this.cIDOrdenCompraPA.Visible = false;
            // 
            // cEstatusOCPA
            // 
            this.cEstatusOCPA.HeaderText = "Estatus";
            this.cEstatusOCPA.Name = "cEstatusOCPA";
            this.cEstatusOCPA.DataPropertyName = "Estatus";
            // 
            // cFechaGeneracionOCPA
            // 
            this.cFechaGeneracionOCPA.HeaderText = "Fecha generacion";
            this.cFechaGeneracionOCPA.Name = "cFechaGeneracionOCPA";
            this.cFechaGeneracionOCPA.DataPropertyName = "Fecha_OC";
            // 
            // cSolicitanteOCPA
            // 
            this.cSolicitanteOCPA.HeaderText = "Solicitante";
            this.cSolicitanteOCPA.Name = "cSolicitanteOCPA";
            this.cSolicitanteOCPA.DataPropertyName = "Preparado_Por";
            // 
            // cDepartamentoOCPA
            // 
            this.cDepartamentoOCPA.HeaderText = "Departamento";
            this.cDepartamentoOCPA.Name = "cDepartamentoOCPA";
            // 
            // cProveedorOCPA
            // 
            this.cProveedorOCPA.HeaderText = "Proveedor";
            this.cProveedorOCPA.Name = "cProveedorOCPA";
            this.cProveedorOCPA.DataPropertyName = "Nombre_Proveedor";
            // 
            // cMontoOCPA
            // 
            this.cMontoOCPA.HeaderText = "Monto";
            this.cMontoOCPA.Name = "cMontoOCPA";
            this.cMontoOCPA.DataPropertyName = "Monto_Total_Total";
            // 
            // cMonedaOCPA
            // 
            this.cMonedaOCPA.HeaderText = "Moneda";
            this.cMonedaOCPA.Name = "cMonedaOCPA";
            // 
            // cConceptoOCPA
            // 
            this.cConceptoOCPA.HeaderText = "Concepto";
            this.cConceptoOCPA.Name = "cConceptoOCPA";
            this.cConceptoOCPA.DataPropertyName = "Descripcion";
            // 
            // cAutorizacionesOCPA
            // 
            this.cAutorizacionesOCPA.HeaderText = "Autorizaciones";
            this.cAutorizacionesOCPA.Name = "cAutorizacionesOCPA";
            // 
            // cVistoOCPA
            // 
            this.cVistoOCPA.HeaderText = "Visto";
            this.cVistoOCPA.Name = "cVistoOCPA";
            // 
            // cTipoCambioOCPA
            // 
            this.cTipoCambioOCPA.HeaderText = "Tipo cambio";
            this.cTipoCambioOCPA.Name = "cTipoCambioOCPA";
            // 
            // cIDSolicitanteOCPA
            // 
            this.cIDSolicitanteOCPA.HeaderText = "ID solicitante";
            this.cIDSolicitanteOCPA.Name = "cIDSolicitanteOCPA";
            this.cIDSolicitanteOCPA.DataPropertyName = "ID_Usuario";
            this.cIDSolicitanteOCPA.Visible = false;
            // 
            // cIDProyectoOCPA
            // 
            this.cIDProyectoOCPA.HeaderText = "ID proyecto";
            this.cIDProyectoOCPA.Name = "cIDProyectoOCPA";
            this.cIDProyectoOCPA.DataPropertyName = "cantidadProyID";
            this.cIDProyectoOCPA.Visible = false;
            // 
            // cCodigoProyectoOCPA
            // 
            this.cCodigoProyectoOCPA.HeaderText = "Código proyecto";
            this.cCodigoProyectoOCPA.Name = "cCodigoProyectoOCPA";
            // 
            // cProyectoOCPA
            // 
            this.cProyectoOCPA.HeaderText = "Proyecto";
            this.cProyectoOCPA.Name = "cProyectoOCPA";
            // 
            // cIDConfiguracionMontosFirmas
            // 
            this.cIDConfiguracionMontosFirmas.HeaderText = "ID configuración montos firmas";
            this.cIDConfiguracionMontosFirmas.Name = "cIDConfiguracionMontosFirmas";
            this.cIDConfiguracionMontosFirmas.Visible = false;
            // 
            // cIDCotizacion
            // 
            this.cIDCotizacion.HeaderText = "ID cotización";
            this.cIDCotizacion.Name = "cIDCotizacion";
            this.cIDCotizacion.DataPropertyName = "Cpvidcoti";
            this.cIDCotizacion.Visible = false;
            // 
            // cSolicitud
            // 
            this.cSolicitud.HeaderText = "Solicitud";
            this.cSolicitud.Name = "cSolicitud";
            this.cSolicitud.DataPropertyName = "idsolicitud";
            // 
            // cPrioridadCotizacion
            // 
            this.cPrioridadCotizacion.HeaderText = "Prioridad";
            this.cPrioridadCotizacion.Name = "cPrioridadCotizacion";
            this.cPrioridadCotizacion.DataPropertyName = "Prioridad";
            // 
            // cDepartamento
            // 
            this.cDepartamento.HeaderText = "Departamento";
            this.cDepartamento.Name = "cDepartamento";
            this.cDepartamento.DataPropertyName = "Departamento";
            // 
            // cComprador
            // 
            this.cComprador.HeaderText = "Comprador";
            this.cComprador.Name = "cComprador";
            this.cComprador.DataPropertyName = "UsuarioQueCredo";
            // 
            // cProveedor
            // 
            this.cProveedor.HeaderText = "Proveedor";
            this.cProveedor.Name = "cProveedor";
            this.cProveedor.DataPropertyName = "ccnomprov";
            // 
            // cFechaCaptura
            // 
            this.cFechaCaptura.HeaderText = "Fecha captura";
            this.cFechaCaptura.Name = "cFechaCaptura";
            this.cFechaCaptura.DataPropertyName = "CotVigencia";
            // 
            // cMoneda
            // 
            this.cMoneda.HeaderText = "Moneda";
            this.cMoneda.Name = "cMoneda";
            this.cMoneda.DataPropertyName = "Moneda";
            // 
            // cImporte
            // 
            this.cImporte.HeaderText = "Importe";
            this.cImporte.Name = "cImporte";
            this.cImporte.DataPropertyName = "Importe";
            // 
            // cEstatusCorreoCotizacion
            // 
            this.cEstatusCorreoCotizacion.HeaderText = "Estatus correo";
            this.cEstatusCorreoCotizacion.Name = "cEstatusCorreoCotizacion";
            // 
            // cVisto
            // 
            this.cVisto.HeaderText = "Visto";
            this.cVisto.Name = "cVisto";
            // 
            // cConOC
            // 
            this.cConOC.HeaderText = "Con OC";
            this.cConOC.Name = "cConOC";
            this.cConOC.DataPropertyName = "OCaprobada";
            // 
            // cEstatusCaptura
            // 
            this.cEstatusCaptura.HeaderText = "Estatus captura";
            this.cEstatusCaptura.Name = "cEstatusCaptura";
            this.cEstatusCaptura.DataPropertyName = "COEstatusCaptura";
            // 
            // cIDUsuarioSolicitanteCotizado
            // 
            this.cIDUsuarioSolicitanteCotizado.HeaderText = "ID usuario solicitante cotizado";
            this.cIDUsuarioSolicitanteCotizado.Name = "cIDUsuarioSolicitanteCotizado";
            this.cIDUsuarioSolicitanteCotizado.DataPropertyName = "Cpcreaop";
            this.cIDUsuarioSolicitanteCotizado.Visible = false;
            // 
            // cIDProyectoCotizacion
            // 
            this.cIDProyectoCotizacion.HeaderText = "ID proyecto";
            this.cIDProyectoCotizacion.Name = "cIDProyectoCotizacion";
            this.cIDProyectoCotizacion.DataPropertyName = "IdProyecto";
            this.cIDProyectoCotizacion.Visible = false;
            // 
            // cCodigoProyectoCotizacion
            // 
            this.cCodigoProyectoCotizacion.HeaderText = "Código proyecto";
            this.cCodigoProyectoCotizacion.Name = "cCodigoProyectoCotizacion";
            // 
            // cNombreProyectoCotizacion
            // 
            this.cNombreProyectoCotizacion.HeaderText = "Nombre proyecto";
            this.cNombreProyectoCotizacion.Name = "cNombreProyectoCotizacion";
            // 
            // cTieneOC
            // 
            this.cTieneOC.HeaderText = "Tiene OC";
            this.cTieneOC.Name = "cTieneOC";
            // 
            // cCodigoProveedor
            // 
            this.cCodigoProveedor.HeaderText = "Código proveedor";
            this.cCodigoProveedor.Name = "cCodigoProveedor";
            // 
            // cIDSolicitud
            // 
            this.cIDSolicitud.HeaderText = "ID solicitud";
            this.cIDSolicitud.Name = "cIDSolicitud";
            this.cIDSolicitud.DataPropertyName = "IDSolicitud";
            this.cIDSolicitud.Visible = false;
            // 
            // cPrioridad
            // 
            this.cPrioridad.HeaderText = "Prioridad";
            this.cPrioridad.Name = "cPrioridad";
            // 
            // cCompradorOCA
            // 
            this.cCompradorOCA.HeaderText = "Comprador";
            this.cCompradorOCA.Name = "cCompradorOCA";
            this.cCompradorOCA.DataPropertyName = "LIBERADOPOR";
            // 
            // cIDOrden
            // 
            this.cIDOrden.HeaderText = "ID orden";
            this.cIDOrden.Name = "cIDOrden";
            this.cIDOrden.DataPropertyName = "IdOrdenCompraCaptura";
            this.cIDOrden.Visible = false;
            // 
            // cEstatus
            // 
            this.cEstatus.HeaderText = "Estatus";
            this.cEstatus.Name = "cEstatus";
            this.cEstatus.DataPropertyName = "Stado_oc";
            // 
            // cGeneracionOC
            // 
            this.cGeneracionOC.HeaderText = "Generación OC";
            this.cGeneracionOC.Name = "cGeneracionOC";
            this.cGeneracionOC.DataPropertyName = "FECHACRE";
            // 
            // cAutorizacionOC
            // 
            this.cAutorizacionOC.HeaderText = "Autorización OC";
            this.cAutorizacionOC.Name = "cAutorizacionOC";
            this.cAutorizacionOC.DataPropertyName = "FECHALIBERACIONOC";
            // 
            // cDepartamentoOCA
            // 
            this.cDepartamentoOCA.HeaderText = "Departamento";
            this.cDepartamentoOCA.Name = "cDepartamentoOCA";
            // 
            // cProveedorOCA
            // 
            this.cProveedorOCA.HeaderText = "Proveedor";
            this.cProveedorOCA.Name = "cProveedorOCA";
            this.cProveedorOCA.DataPropertyName = "PROVEEDOR";
            // 
            // cMonto
            // 
            this.cMonto.HeaderText = "Monto";
            this.cMonto.Name = "cMonto";
            this.cMonto.DataPropertyName = "IMPORTECOMPRA";
            // 
            // cMonedaOCA
            // 
            this.cMonedaOCA.HeaderText = "Moneda";
            this.cMonedaOCA.Name = "cMonedaOCA";
            this.cMonedaOCA.DataPropertyName = "MONEDA";
            // 
            // cEstatusCorreo
            // 
            this.cEstatusCorreo.HeaderText = "Estatus correo";
            this.cEstatusCorreo.Name = "cEstatusCorreo";
            // 
            // cFolioComercial
            // 
            this.cFolioComercial.HeaderText = "Folio comercial";
            this.cFolioComercial.Name = "cFolioComercial";
            this.cFolioComercial.DataPropertyName = "NUMERO_OC";
            // 
            // cConcepto
            // 
            this.cConcepto.HeaderText = "Concepto";
            this.cConcepto.Name = "cConcepto";
            this.cConcepto.DataPropertyName = "NOTAS";
            // 
            // cEstatusComercial
            // 
            this.cEstatusComercial.HeaderText = "Estatus comercial";
            this.cEstatusComercial.Name = "cEstatusComercial";
            // 
            // cConformidad
            // 
            this.cConformidad.HeaderText = "Conformidad";
            this.cConformidad.Name = "cConformidad";
            // 
            // cDocumento
            // 
            this.cDocumento.HeaderText = "Documento";
            this.cDocumento.Name = "cDocumento";
            // 
            // cCliente
            // 
            this.cCliente.HeaderText = "Cliente";
            this.cCliente.Name = "cCliente";
            // 
            // cEstado
            // 
            this.cEstado.HeaderText = "Estado";
            this.cEstado.Name = "cEstado";
            // 
            // cIDSolicitante
            // 
            this.cIDSolicitante.HeaderText = "ID solicitante";
            this.cIDSolicitante.Name = "cIDSolicitante";
            this.cIDSolicitante.DataPropertyName = "IDUSUARIO";
            this.cIDSolicitante.Visible = false;
            // 
            // cIDProyecto
            // 
            this.cIDProyecto.HeaderText = "ID proyecto";
            this.cIDProyecto.Name = "cIDProyecto";
            this.cIDProyecto.DataPropertyName = "solicitudProyectoID";
            this.cIDProyecto.Visible = false;
            // 
            // cCodigoProyecto
            // 
            this.cCodigoProyecto.HeaderText = "Código proyecto";
            this.cCodigoProyecto.Name = "cCodigoProyecto";
            this.cCodigoProyecto.DataPropertyName = "PROYECTO";
            // 
            // cProyecto
            // 
            this.cProyecto.HeaderText = "Proyecto";
            this.cProyecto.Name = "cProyecto";
            this.cProyecto.DataPropertyName = "PROYECTO_NOMBRE";
            // 
            // tsmiRoles
            // 
            this.tsmiRoles.Name = "tsmiRoles";
            this.tsmiRoles.Text = "Roles";
            this.tsmiRoles.Click += new System.EventHandler(this.tsmiRoles_Click);
            // 
            // cPrioridadSA
            // 
            this.cPrioridadSA.HeaderText = "Prioridad";
            this.cPrioridadSA.Name = "cPrioridadSA";
            // 
            // cSolicitudA
            // 
            this.cSolicitudA.HeaderText = "Solicitud";
            this.cSolicitudA.Name = "cSolicitudA";
            this.cSolicitudA.DataPropertyName = "Contador";
            // 
            // cDepartamentoSA
            // 
            this.cDepartamentoSA.HeaderText = "Departamento";
            this.cDepartamentoSA.Name = "cDepartamentoSA";
            this.cDepartamentoSA.DataPropertyName = "Departamento";
            // 
            // cSolicitanteSA
            // 
            this.cSolicitanteSA.HeaderText = "Solicitante";
            this.cSolicitanteSA.Name = "cSolicitanteSA";
            this.cSolicitanteSA.DataPropertyName = "Nombre";
            // 
            // cAutorisoSA
            // 
            this.cAutorisoSA.HeaderText = "Autorizó";
            this.cAutorisoSA.Name = "cAutorisoSA";
            // 
            // cFechaSA
            // 
            this.cFechaSA.HeaderText = "Fecha";
            this.cFechaSA.Name = "cFechaSA";
            this.cFechaSA.DataPropertyName = "FechaEmision";
            // 
            // cFechaAutorizacionSA
            // 
            this.cFechaAutorizacionSA.HeaderText = "Fecha autorización";
            this.cFechaAutorizacionSA.Name = "cFechaAutorizacionSA";
            // 
            // cIDCompradorSA
            // 
            this.cIDCompradorSA.HeaderText = "ID comprador";
            this.cIDCompradorSA.Name = "cIDCompradorSA";
            this.cIDCompradorSA.DataPropertyName = "IdUsuario";
            this.cIDCompradorSA.Visible = false;
            // 
            // cCompradorSA
            // 
            this.cCompradorSA.HeaderText = "Comprador";
            this.cCompradorSA.Name = "cCompradorSA";
            // 
            // cIDProyectoSA
            // 
            this.cIDProyectoSA.HeaderText = "ID proyecto";
            this.cIDProyectoSA.Name = "cIDProyectoSA";
            this.cIDProyectoSA.DataPropertyName = "IdProyecto";
            this.cIDProyectoSA.Visible = false;
            // 
            // cCodigoProyectoSA
            // 
            this.cCodigoProyectoSA.HeaderText = "Código proyecto";
            this.cCodigoProyectoSA.Name = "cCodigoProyectoSA";
            // 
            // cProyectoSA
            // 
            this.cProyectoSA.HeaderText = "Proyecto";
            this.cProyectoSA.Name = "cProyectoSA";
            this.cProyectoSA.DataPropertyName = "Proyecto";
            // 
            // cObservacionesSA
            // 
            this.cObservacionesSA.HeaderText = "Observaciones";
            this.cObservacionesSA.Name = "cObservacionesSA";
            this.cObservacionesSA.DataPropertyName = "comentario";
            // 
            // cObservacionesComprador
            // 
            this.cObservacionesComprador.HeaderText = "Observaciones comprador";
            this.cObservacionesComprador.Name = "cObservacionesComprador";
            // 
            // tsmiCompras
            // 
            this.tsmiCompras.Name = "tsmiCompras";
            this.tsmiCompras.Text = "Compras (AdminPAQ)";
            this.tsmiCompras.Click += new System.EventHandler(this.tsmiCompras_Click);
            // 
            // tsmiAsignarCuenta
            // 
            this.tsmiAsignarCuenta.Name = "tsmiAsignarCuenta";
            this.tsmiAsignarCuenta.Text = "Asignar cuentas a orden de compra";
            this.tsmiAsignarCuenta.Click += new System.EventHandler(this.tsmiAsignarCuenta_Click);
            // 
            // tsmiAumentos
            // 
            this.tsmiAumentos.Name = "tsmiAumentos";
            this.tsmiAumentos.Text = "Aumentos de presupuesto";
            this.tsmiAumentos.Click += new System.EventHandler(this.tsmiAumentos_Click);
            // 
            // tsmiTraspaso
            // 
            this.tsmiTraspaso.Name = "tsmiTraspaso";
            this.tsmiTraspaso.Text = "Traspasos entre cuentas";
            this.tsmiTraspaso.Click += new System.EventHandler(this.tsmiTraspaso_Click);
            // 
            // tsmiSincronizar
            // 
            this.tsmiSincronizar.Name = "tsmiSincronizar";
            this.tsmiSincronizar.Text = "Sincronizar con AdminPAQ";
            this.tsmiSincronizar.Click += new System.EventHandler(this.tsmiSincronizar_Click);
            // 
            // tsmiSaldarComprometido
            // 
            this.tsmiSaldarComprometido.Name = "tsmiSaldarComprometido";
            this.tsmiSaldarComprometido.Text = "Saldar comprometido con AdminPAQ";
            this.tsmiSaldarComprometido.Click += new System.EventHandler(this.tsmiSaldarComprometido_Click);
            // 
            // tsmiFirmas
            // 
            this.tsmiFirmas.Name = "tsmiFirmas";
            this.tsmiFirmas.Text = "Firmas por categoría";
            this.tsmiFirmas.Click += new System.EventHandler(this.tsmiFirmas_Click);
            // 
            // frmMenuPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 680);
            this.Controls.Add(this.lblCantidadSA);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.plTituloDatos);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMenuPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sistema de Presupuesto";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMenuPrincipal_FormClosing);
            this.Load += new System.EventHandler(this.frmMenuPrincipal_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCotizacionesCapturadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSolicitudes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSolicitudesAutorizadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrdenesCompraPorAutorizar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPresupuestoEjercido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrdenesAutorizadas)).EndInit();
            this.lblCantidadSA.ResumeLayout(false);
            this.tpOrdenes.ResumeLayout(false);
            this.tpOrdenes.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tpAutorizada.ResumeLayout(false);
            this.tpAutorizada.PerformLayout();
            this.tpPorAutorizar.ResumeLayout(false);
            this.tpPorAutorizar.PerformLayout();
            this.tpSolicitudAutorizada.ResumeLayout(false);
            this.tpSolicitudAutorizada.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.pnlSolAut.ResumeLayout(false);
            this.pnlSolAut.PerformLayout();
            this.pnlSol.ResumeLayout(false);
            this.pnlSol.PerformLayout();
            this.plTituloDatos.ResumeLayout(false);
            this.plTituloDatos.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.tpPresupuestoE.ResumeLayout(false);
            this.tpPresupuestoE.PerformLayout();
            this.tpSolicitud.ResumeLayout(false);
            this.tpSolicitud.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem tsmiCompras;

        private System.Windows.Forms.ToolStripMenuItem tsmiAsignarCuenta;

        private System.Windows.Forms.ToolStripMenuItem tsmiAumentos;

        private System.Windows.Forms.ToolStripMenuItem tsmiTraspaso;

        private System.Windows.Forms.ToolStripMenuItem tsmiSincronizar;

        private System.Windows.Forms.ToolStripMenuItem tsmiSaldarComprometido;

        private System.Windows.Forms.ToolStripMenuItem tsmiFirmas;
    }
}
