namespace Sistema_Presupuesto
{
    partial class frmOrdenCompra
    {
        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnBuscarProveedor = new System.Windows.Forms.Button();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.cmbProveedores = new System.Windows.Forms.ComboBox();
            this.chkProveedor = new System.Windows.Forms.CheckBox();
            this.dtpFechaB = new System.Windows.Forms.DateTimePicker();
            this.chkFecha = new System.Windows.Forms.CheckBox();
            this.cmbDepartamentos = new System.Windows.Forms.ComboBox();
            this.chkDepartamento = new System.Windows.Forms.CheckBox();
            this.txtCotizacionB = new System.Windows.Forms.TextBox();
            this.chkCotizacion = new System.Windows.Forms.CheckBox();
            this.cbEstadoCompra = new System.Windows.Forms.ComboBox();
            this.chkEstadoOrdenCompra = new System.Windows.Forms.CheckBox();
            this.gbDetalleDocumento = new System.Windows.Forms.GroupBox();
            this.lblFecha = new System.Windows.Forms.Label();
            this.dtpConsulta = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtObservaciones = new System.Windows.Forms.TextBox();
            this.lblFechaAutorizo = new System.Windows.Forms.Label();
            this.dtpFechaAutorizacion = new System.Windows.Forms.DateTimePicker();
            this.lblEstatusEdiciónProducto = new System.Windows.Forms.Label();
            this.lblEstatusEdicion = new System.Windows.Forms.Label();
            this.cachedRptSolicitud1 = new CachedRptSolicitud();
            this.cachedRptSolicitud2 = new CachedRptSolicitud();
            this.cachedRptSolicitud3 = new CachedRptSolicitud();
            this.pBusqueda = new System.Windows.Forms.Panel();
            this.btnAutorizaciones = new System.Windows.Forms.Button();
            this.btnCamExt = new System.Windows.Forms.Button();
            this.chkVisto = new System.Windows.Forms.CheckBox();
            this.dtpFechEntrega = new System.Windows.Forms.DateTimePicker();
            this.lblFechEntrega = new System.Windows.Forms.Label();
            this.cmbSolicitante = new System.Windows.Forms.ComboBox();
            this.chkSolicitante = new System.Windows.Forms.CheckBox();
            this.cmbCotizador = new System.Windows.Forms.ComboBox();
            this.chkCotizador = new System.Windows.Forms.CheckBox();
            this.chkRecCon = new System.Windows.Forms.CheckBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panel18 = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.plOrdenCompra = new System.Windows.Forms.Panel();
            this.panel20 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlTotales = new System.Windows.Forms.Panel();
            this.plSubTotal = new System.Windows.Forms.Panel();
            this.lblCantST = new System.Windows.Forms.Label();
            this.panel22 = new System.Windows.Forms.Panel();
            this.lblSubTotal = new System.Windows.Forms.Label();
            this.plIVA = new System.Windows.Forms.Panel();
            this.lblCantIVA = new System.Windows.Forms.Label();
            this.panel24 = new System.Windows.Forms.Panel();
            this.lblIVA = new System.Windows.Forms.Label();
            this.plImpuesto2 = new System.Windows.Forms.Panel();
            this.lblCantImp2 = new System.Windows.Forms.Label();
            this.panel25 = new System.Windows.Forms.Panel();
            this.lblImp2 = new System.Windows.Forms.Label();
            this.plImpuesto3 = new System.Windows.Forms.Panel();
            this.lblCantImp3 = new System.Windows.Forms.Label();
            this.panel26 = new System.Windows.Forms.Panel();
            this.lblImp3 = new System.Windows.Forms.Label();
            this.plRetencionIVA = new System.Windows.Forms.Panel();
            this.lblCantRIVA = new System.Windows.Forms.Label();
            this.panel27 = new System.Windows.Forms.Panel();
            this.lblRetIVA = new System.Windows.Forms.Label();
            this.plRetencionISR = new System.Windows.Forms.Panel();
            this.lblCantRISR = new System.Windows.Forms.Label();
            this.panel28 = new System.Windows.Forms.Panel();
            this.lblRetISR = new System.Windows.Forms.Label();
            this.plDescuento1 = new System.Windows.Forms.Panel();
            this.lblCantDesc = new System.Windows.Forms.Label();
            this.panel32 = new System.Windows.Forms.Panel();
            this.lblDescuento = new System.Windows.Forms.Label();
            this.plDescuento2 = new System.Windows.Forms.Panel();
            this.lblCantDesc2 = new System.Windows.Forms.Label();
            this.panel30 = new System.Windows.Forms.Panel();
            this.lblDesc2 = new System.Windows.Forms.Label();
            this.plDescuento3 = new System.Windows.Forms.Panel();
            this.lblCantDesc3 = new System.Windows.Forms.Label();
            this.panel36 = new System.Windows.Forms.Panel();
            this.lblDesc3 = new System.Windows.Forms.Label();
            this.plDescuento4 = new System.Windows.Forms.Panel();
            this.lblCantDesc4 = new System.Windows.Forms.Label();
            this.panel34 = new System.Windows.Forms.Panel();
            this.lblDesc4 = new System.Windows.Forms.Label();
            this.plDescuento5 = new System.Windows.Forms.Panel();
            this.lblCantDesc5 = new System.Windows.Forms.Label();
            this.panel38 = new System.Windows.Forms.Panel();
            this.lblDesc5 = new System.Windows.Forms.Label();
            this.panel21 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.gbCondicionesBusqueda = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpDatos = new System.Windows.Forms.TabPage();
            this.tpDetalle = new System.Windows.Forms.TabPage();
            this.tpNotificaciones = new System.Windows.Forms.TabPage();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnVerPDFSoli = new System.Windows.Forms.Button();
            this.btnVerPDFCoti = new System.Windows.Forms.Button();
            this.panel13 = new System.Windows.Forms.Panel();
            this.txtDocSolicitud = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.txtDocCoti = new System.Windows.Forms.Label();
            this.panel23 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.panel44 = new System.Windows.Forms.Panel();
            this.lblEstCorText = new System.Windows.Forms.Label();
            this.panel45 = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.panel46 = new System.Windows.Forms.Panel();
            this.panel47 = new System.Windows.Forms.Panel();
            this.lblNombreP = new System.Windows.Forms.Label();
            this.panel48 = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.panel49 = new System.Windows.Forms.Panel();
            this.lblCodProy = new System.Windows.Forms.Label();
            this.panel50 = new System.Windows.Forms.Panel();
            this.Proyecto = new System.Windows.Forms.Label();
            this.panel37 = new System.Windows.Forms.Panel();
            this.txtTC = new System.Windows.Forms.TextBox();
            this.panel39 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.rbtnDolares = new System.Windows.Forms.RadioButton();
            this.rbtnPesos = new System.Windows.Forms.RadioButton();
            this.panel40 = new System.Windows.Forms.Panel();
            this.panel29 = new System.Windows.Forms.Panel();
            this.txtImporteDLLS = new System.Windows.Forms.Label();
            this.panel31 = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.panel33 = new System.Windows.Forms.Panel();
            this.txtImporteMXN = new System.Windows.Forms.Label();
            this.panel35 = new System.Windows.Forms.Panel();
            this.label24 = new System.Windows.Forms.Label();
            this.panel51 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.txtRef = new System.Windows.Forms.Label();
            this.panel41 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.panel42 = new System.Windows.Forms.Panel();
            this.dgvNotificacionOC = new System.Windows.Forms.DataGridView();
            this.panel43 = new System.Windows.Forms.Panel();
            this.dgvOrdenCompra = new System.Windows.Forms.DataGridView();
            this.panel52 = new System.Windows.Forms.Panel();
            this.dgvDetalleOC = new System.Windows.Forms.DataGridView();
            this.panel8 = new System.Windows.Forms.Panel();
            this.colOrdenCompra1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSolicitud1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDepartamento1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGeneracionOrdenCompra1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrioridad1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProveedor1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSolicitante1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEstatusOrdenCompra1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colObservaciones1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodigoProv1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIDComer1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDocSoli1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDocCoti1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codigoCon1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDProyecto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codProy1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cNombreP1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtSolicitud = new System.Windows.Forms.TextBox();
            this.txtProveedor = new System.Windows.Forms.TextBox();
            this.txtIDOrdenCompra = new System.Windows.Forms.TextBox();
            this.txtCodProveedor = new System.Windows.Forms.TextBox();
            this.txtEstatus = new System.Windows.Forms.TextBox();
            this.txtPrioridad = new System.Windows.Forms.TextBox();
            this.plBarra = new System.Windows.Forms.Panel();
            this.tsbCotizar = new System.Windows.Forms.Button();
            this.tsbCompCot = new System.Windows.Forms.Button();
            this.tsbRevisarPresupuesto = new System.Windows.Forms.Button();
            this.tsbReenviarOrdenCompra = new System.Windows.Forms.Button();
            this.TSBCotizacion = new System.Windows.Forms.Button();
            this.tsbImprimirOrdenCompra = new System.Windows.Forms.Button();
            this.tsbAutorizarOC = new System.Windows.Forms.Button();
            this.tsbCancelarOrdenCompra = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tsbRechazarordenCompra = new System.Windows.Forms.Button();
            this.plBody = new System.Windows.Forms.Panel();
            this.cDetalleOrden = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPtoducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFechaEntrega = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cUM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPrecioUnitario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIVA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMontoIVA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPorcImpt2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cImp2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPorcImpt3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cImp3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cRetISR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMontoRetISR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cRetIVA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMontoRetIVA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDescuento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMontoDescuento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPorcDesc2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDesc2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPorcDesc3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDesc3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPorcDesc4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDes4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPorcDesc5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDesc5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cAlmacenOC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cObservaciones = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDUM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDClass = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDNotificacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDCotizacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDUsuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCorreoUsuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCorreoElectronico = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbDetalleDocumento.SuspendLayout();
            this.pBusqueda.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel2.SuspendLayout();
            this.plOrdenCompra.SuspendLayout();
            this.panel20.SuspendLayout();
            this.pnlTotales.SuspendLayout();
            this.plSubTotal.SuspendLayout();
            this.panel22.SuspendLayout();
            this.plIVA.SuspendLayout();
            this.panel24.SuspendLayout();
            this.plImpuesto2.SuspendLayout();
            this.panel25.SuspendLayout();
            this.plImpuesto3.SuspendLayout();
            this.panel26.SuspendLayout();
            this.plRetencionIVA.SuspendLayout();
            this.panel27.SuspendLayout();
            this.plRetencionISR.SuspendLayout();
            this.panel28.SuspendLayout();
            this.plDescuento1.SuspendLayout();
            this.panel32.SuspendLayout();
            this.plDescuento2.SuspendLayout();
            this.panel30.SuspendLayout();
            this.plDescuento3.SuspendLayout();
            this.panel36.SuspendLayout();
            this.plDescuento4.SuspendLayout();
            this.panel34.SuspendLayout();
            this.plDescuento5.SuspendLayout();
            this.panel38.SuspendLayout();
            this.panel3.SuspendLayout();
            this.gbCondicionesBusqueda.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpDatos.SuspendLayout();
            this.tpDetalle.SuspendLayout();
            this.tpNotificaciones.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel12.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel23.SuspendLayout();
            this.panel44.SuspendLayout();
            this.panel45.SuspendLayout();
            this.panel47.SuspendLayout();
            this.panel48.SuspendLayout();
            this.panel49.SuspendLayout();
            this.panel50.SuspendLayout();
            this.panel37.SuspendLayout();
            this.panel39.SuspendLayout();
            this.panel40.SuspendLayout();
            this.panel29.SuspendLayout();
            this.panel31.SuspendLayout();
            this.panel33.SuspendLayout();
            this.panel35.SuspendLayout();
            this.panel51.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel41.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel42.SuspendLayout();
            this.panel43.SuspendLayout();
            this.panel52.SuspendLayout();
            this.panel1.SuspendLayout();
            this.plBarra.SuspendLayout();
            this.plBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotificacionOC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrdenCompra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetalleOC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnBuscarProveedor
            // 
            this.btnBuscarProveedor.Location = new System.Drawing.Point(254, 6);
            this.btnBuscarProveedor.Name = "btnBuscarProveedor";
            this.btnBuscarProveedor.Size = new System.Drawing.Size(75, 25);
            this.btnBuscarProveedor.TabIndex = 0;
            this.btnBuscarProveedor.Text = "...";
            this.btnBuscarProveedor.Click += new System.EventHandler(this.btnBuscarProveedor_Click);
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new System.Drawing.Point(514, 64);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(75, 25);
            this.btnBuscar.TabIndex = 1;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // cmbProveedores
            // 
            this.cmbProveedores.Location = new System.Drawing.Point(98, 6);
            this.cmbProveedores.Name = "cmbProveedores";
            this.cmbProveedores.Size = new System.Drawing.Size(150, 21);
            this.cmbProveedores.TabIndex = 2;
            // 
            // chkProveedor
            // 
            this.chkProveedor.AutoSize = true;
            this.chkProveedor.Location = new System.Drawing.Point(6, 9);
            this.chkProveedor.Name = "chkProveedor";
            this.chkProveedor.Size = new System.Drawing.Size(86, 17);
            this.chkProveedor.TabIndex = 3;
            this.chkProveedor.CheckedChanged += new System.EventHandler(this.chkProveedor_CheckedChanged);
            this.chkProveedor.Text = "Proveedor:";
            // 
            // dtpFechaB
            // 
            this.dtpFechaB.Location = new System.Drawing.Point(402, 6);
            this.dtpFechaB.Name = "dtpFechaB";
            this.dtpFechaB.Size = new System.Drawing.Size(120, 20);
            this.dtpFechaB.TabIndex = 4;
            this.dtpFechaB.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // chkFecha
            // 
            this.chkFecha.AutoSize = true;
            this.chkFecha.Location = new System.Drawing.Point(335, 9);
            this.chkFecha.Name = "chkFecha";
            this.chkFecha.Size = new System.Drawing.Size(61, 17);
            this.chkFecha.TabIndex = 5;
            this.chkFecha.CheckedChanged += new System.EventHandler(this.chkFecha_CheckedChanged);
            this.chkFecha.Text = "Fecha:";
            // 
            // cmbDepartamentos
            // 
            this.cmbDepartamentos.Location = new System.Drawing.Point(116, 37);
            this.cmbDepartamentos.Name = "cmbDepartamentos";
            this.cmbDepartamentos.Size = new System.Drawing.Size(150, 21);
            this.cmbDepartamentos.TabIndex = 6;
            // 
            // chkDepartamento
            // 
            this.chkDepartamento.AutoSize = true;
            this.chkDepartamento.Location = new System.Drawing.Point(6, 40);
            this.chkDepartamento.Name = "chkDepartamento";
            this.chkDepartamento.Size = new System.Drawing.Size(104, 17);
            this.chkDepartamento.TabIndex = 7;
            this.chkDepartamento.CheckedChanged += new System.EventHandler(this.chkDepartamento_CheckedChanged);
            this.chkDepartamento.Text = "Departamento:";
            // 
            // txtCotizacionB
            // 
            this.txtCotizacionB.Location = new System.Drawing.Point(370, 37);
            this.txtCotizacionB.Name = "txtCotizacionB";
            this.txtCotizacionB.Size = new System.Drawing.Size(150, 20);
            this.txtCotizacionB.TabIndex = 8;
            this.txtCotizacionB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCotizacionB_KeyPress);
            // 
            // chkCotizacion
            // 
            this.chkCotizacion.AutoSize = true;
            this.chkCotizacion.Location = new System.Drawing.Point(272, 40);
            this.chkCotizacion.Name = "chkCotizacion";
            this.chkCotizacion.Size = new System.Drawing.Size(92, 17);
            this.chkCotizacion.TabIndex = 9;
            this.chkCotizacion.CheckedChanged += new System.EventHandler(this.chkCotizacion_CheckedChanged);
            this.chkCotizacion.Text = "Cotización:";
            // 
            // cbEstadoCompra
            // 
            this.cbEstadoCompra.Location = new System.Drawing.Point(605, 37);
            this.cbEstadoCompra.Name = "cbEstadoCompra";
            this.cbEstadoCompra.Size = new System.Drawing.Size(150, 21);
            this.cbEstadoCompra.TabIndex = 10;
            // 
            // chkEstadoOrdenCompra
            // 
            this.chkEstadoOrdenCompra.AutoSize = true;
            this.chkEstadoOrdenCompra.Location = new System.Drawing.Point(526, 40);
            this.chkEstadoOrdenCompra.Name = "chkEstadoOrdenCompra";
            this.chkEstadoOrdenCompra.Size = new System.Drawing.Size(73, 17);
            this.chkEstadoOrdenCompra.TabIndex = 11;
            this.chkEstadoOrdenCompra.CheckedChanged += new System.EventHandler(this.chkEstadoOrdenCompra_CheckedChanged);
            this.chkEstadoOrdenCompra.Text = "Estatus:";
            // 
            // gbDetalleDocumento
            // 
            this.gbDetalleDocumento.Controls.Add(this.lblFecha);
            this.gbDetalleDocumento.Controls.Add(this.dtpConsulta);
            this.gbDetalleDocumento.Controls.Add(this.lblFechaAutorizo);
            this.gbDetalleDocumento.Controls.Add(this.dtpFechaAutorizacion);
            this.gbDetalleDocumento.Controls.Add(this.lblFechEntrega);
            this.gbDetalleDocumento.Controls.Add(this.dtpFechEntrega);
            this.gbDetalleDocumento.Controls.Add(this.chkVisto);
            this.gbDetalleDocumento.Controls.Add(this.chkRecCon);
            this.gbDetalleDocumento.Controls.Add(this.btnAutorizaciones);
            this.gbDetalleDocumento.Controls.Add(this.btnCamExt);
            this.gbDetalleDocumento.Controls.Add(this.label2);
            this.gbDetalleDocumento.Controls.Add(this.txtObservaciones);
            this.gbDetalleDocumento.Controls.Add(this.lblEstatusEdicion);
            this.gbDetalleDocumento.Controls.Add(this.lblEstatusEdiciónProducto);
            this.gbDetalleDocumento.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbDetalleDocumento.Location = new System.Drawing.Point(0, 0);
            this.gbDetalleDocumento.Name = "gbDetalleDocumento";
            this.gbDetalleDocumento.Size = new System.Drawing.Size(1142, 101);
            this.gbDetalleDocumento.TabIndex = 0;
            this.gbDetalleDocumento.Text = "Datos del documento";
            // 
            // lblFecha
            // 
            this.lblFecha.AutoSize = true;
            this.lblFecha.Location = new System.Drawing.Point(6, 21);
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Size = new System.Drawing.Size(41, 13);
            this.lblFecha.TabIndex = 0;
            this.lblFecha.Text = "Fecha:";
            // 
            // dtpConsulta
            // 
            this.dtpConsulta.Location = new System.Drawing.Point(53, 18);
            this.dtpConsulta.Name = "dtpConsulta";
            this.dtpConsulta.Size = new System.Drawing.Size(120, 20);
            this.dtpConsulta.TabIndex = 1;
            this.dtpConsulta.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 81);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Prioridad:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Observaciones:";
            // 
            // txtObservaciones
            // 
            this.txtObservaciones.Location = new System.Drawing.Point(102, 75);
            this.txtObservaciones.Name = "txtObservaciones";
            this.txtObservaciones.Size = new System.Drawing.Size(500, 20);
            this.txtObservaciones.TabIndex = 3;
            // 
            // lblFechaAutorizo
            // 
            this.lblFechaAutorizo.AutoSize = true;
            this.lblFechaAutorizo.Location = new System.Drawing.Point(179, 21);
            this.lblFechaAutorizo.Name = "lblFechaAutorizo";
            this.lblFechaAutorizo.Size = new System.Drawing.Size(140, 13);
            this.lblFechaAutorizo.TabIndex = 4;
            this.lblFechaAutorizo.Text = "Fecha de autorización:";
            // 
            // dtpFechaAutorizacion
            // 
            this.dtpFechaAutorizacion.Location = new System.Drawing.Point(325, 18);
            this.dtpFechaAutorizacion.Name = "dtpFechaAutorizacion";
            this.dtpFechaAutorizacion.Size = new System.Drawing.Size(120, 20);
            this.dtpFechaAutorizacion.TabIndex = 5;
            this.dtpFechaAutorizacion.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lblEstatusEdiciónProducto
            // 
            this.lblEstatusEdiciónProducto.AutoSize = true;
            this.lblEstatusEdiciónProducto.Location = new System.Drawing.Point(634, 78);
            this.lblEstatusEdiciónProducto.Name = "lblEstatusEdiciónProducto";
            this.lblEstatusEdiciónProducto.Size = new System.Drawing.Size(20, 13);
            this.lblEstatusEdiciónProducto.TabIndex = 6;
            this.lblEstatusEdiciónProducto.Text = "";
            // 
            // lblEstatusEdicion
            // 
            this.lblEstatusEdicion.AutoSize = true;
            this.lblEstatusEdicion.Location = new System.Drawing.Point(608, 78);
            this.lblEstatusEdicion.Name = "lblEstatusEdicion";
            this.lblEstatusEdicion.Size = new System.Drawing.Size(20, 13);
            this.lblEstatusEdicion.TabIndex = 7;
            this.lblEstatusEdicion.Text = "";
            // 
            // pBusqueda
            // 
            this.pBusqueda.Controls.Add(this.gbCondicionesBusqueda);
            this.pBusqueda.Dock = System.Windows.Forms.DockStyle.Top;
            this.pBusqueda.Location = new System.Drawing.Point(0, 0);
            this.pBusqueda.Name = "pBusqueda";
            this.pBusqueda.Size = new System.Drawing.Size(1142, 113);
            this.pBusqueda.TabIndex = 0;
            // 
            // btnAutorizaciones
            // 
            this.btnAutorizaciones.Location = new System.Drawing.Point(480, 44);
            this.btnAutorizaciones.Name = "btnAutorizaciones";
            this.btnAutorizaciones.Size = new System.Drawing.Size(106, 25);
            this.btnAutorizaciones.TabIndex = 8;
            this.btnAutorizaciones.Text = "Autorizaciones";
            this.btnAutorizaciones.Click += new System.EventHandler(this.btnAutorizaciones_Click);
            // 
            // btnCamExt
            // 
            this.btnCamExt.Location = new System.Drawing.Point(592, 44);
            this.btnCamExt.Name = "btnCamExt";
            this.btnCamExt.Size = new System.Drawing.Size(94, 25);
            this.btnCamExt.TabIndex = 9;
            this.btnCamExt.Click += new System.EventHandler(this.btnCamExt_Click);
            this.btnCamExt.Text = "Campos extra";
            // 
            // chkVisto
            // 
            this.chkVisto.AutoSize = true;
            this.chkVisto.Location = new System.Drawing.Point(247, 47);
            this.chkVisto.Name = "chkVisto";
            this.chkVisto.Size = new System.Drawing.Size(55, 17);
            this.chkVisto.TabIndex = 10;
            this.chkVisto.Text = "Visto";
            this.chkVisto.CheckedChanged += new System.EventHandler(this.chkVisto_CheckedChanged);
            // 
            // dtpFechEntrega
            // 
            this.dtpFechEntrega.Location = new System.Drawing.Point(121, 44);
            this.dtpFechEntrega.Name = "dtpFechEntrega";
            this.dtpFechEntrega.Size = new System.Drawing.Size(120, 20);
            this.dtpFechEntrega.TabIndex = 11;
            this.dtpFechEntrega.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lblFechEntrega
            // 
            this.lblFechEntrega.AutoSize = true;
            this.lblFechEntrega.Location = new System.Drawing.Point(6, 47);
            this.lblFechEntrega.Name = "lblFechEntrega";
            this.lblFechEntrega.Size = new System.Drawing.Size(109, 13);
            this.lblFechEntrega.TabIndex = 12;
            this.lblFechEntrega.Text = "Fecha de entrega:";
            // 
            // cmbSolicitante
            // 
            this.cmbSolicitante.Location = new System.Drawing.Point(110, 64);
            this.cmbSolicitante.Name = "cmbSolicitante";
            this.cmbSolicitante.Size = new System.Drawing.Size(150, 21);
            this.cmbSolicitante.TabIndex = 12;
            // 
            // chkSolicitante
            // 
            this.chkSolicitante.AutoSize = true;
            this.chkSolicitante.Location = new System.Drawing.Point(6, 67);
            this.chkSolicitante.Name = "chkSolicitante";
            this.chkSolicitante.Size = new System.Drawing.Size(98, 17);
            this.chkSolicitante.TabIndex = 13;
            this.chkSolicitante.CheckedChanged += new System.EventHandler(this.chkSolicitante_CheckedChanged);
            this.chkSolicitante.Text = "Solicitante:";
            // 
            // cmbCotizador
            // 
            this.cmbCotizador.Location = new System.Drawing.Point(358, 64);
            this.cmbCotizador.Name = "cmbCotizador";
            this.cmbCotizador.Size = new System.Drawing.Size(150, 21);
            this.cmbCotizador.TabIndex = 14;
            // 
            // chkCotizador
            // 
            this.chkCotizador.AutoSize = true;
            this.chkCotizador.Location = new System.Drawing.Point(266, 67);
            this.chkCotizador.Name = "chkCotizador";
            this.chkCotizador.Size = new System.Drawing.Size(86, 17);
            this.chkCotizador.TabIndex = 15;
            this.chkCotizador.CheckedChanged += new System.EventHandler(this.chkCotizador_CheckedChanged);
            this.chkCotizador.Text = "Comprador:";
            // 
            // chkRecCon
            // 
            this.chkRecCon.AutoSize = true;
            this.chkRecCon.Location = new System.Drawing.Point(308, 47);
            this.chkRecCon.Name = "chkRecCon";
            this.chkRecCon.Size = new System.Drawing.Size(166, 17);
            this.chkRecCon.TabIndex = 13;
            this.chkRecCon.Text = "Recibido de conformidad";
            this.chkRecCon.CheckedChanged += new System.EventHandler(this.chkRecCon_CheckedChanged);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label12);
            this.panel7.Location = new System.Drawing.Point(6, 6);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(112, 30);
            this.panel7.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 9);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 15);
            this.label12.TabIndex = 0;
            this.label12.Text = "Orden de compra:";
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label3);
            this.panel2.Location = new System.Drawing.Point(280, 6);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(112, 30);
            this.panel2.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "Solicitud:";
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // panel18
            // 
            this.panel18.Location = new System.Drawing.Point(326, 78);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(40, 20);
            this.panel18.TabIndex = 3;
            // 
            // panel16
            // 
            this.panel16.Location = new System.Drawing.Point(234, 78);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(40, 20);
            this.panel16.TabIndex = 4;
            // 
            // panel17
            // 
            this.panel17.Location = new System.Drawing.Point(280, 78);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(40, 20);
            this.panel17.TabIndex = 5;
            // 
            // plOrdenCompra
            // 
            this.plOrdenCompra.Controls.Add(this.panel1);
            this.plOrdenCompra.Dock = System.Windows.Forms.DockStyle.Top;
            this.plOrdenCompra.Location = new System.Drawing.Point(0, 0);
            this.plOrdenCompra.Name = "plOrdenCompra";
            this.plOrdenCompra.Size = new System.Drawing.Size(1142, 122);
            this.plOrdenCompra.TabIndex = 1;
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.label1);
            this.panel20.Location = new System.Drawing.Point(6, 42);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(112, 30);
            this.panel20.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Proveedor:";
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // pnlTotales
            // 
            this.pnlTotales.Controls.Add(this.plSubTotal);
            this.pnlTotales.Controls.Add(this.plIVA);
            this.pnlTotales.Controls.Add(this.plImpuesto2);
            this.pnlTotales.Controls.Add(this.plImpuesto3);
            this.pnlTotales.Controls.Add(this.plRetencionIVA);
            this.pnlTotales.Controls.Add(this.plRetencionISR);
            this.pnlTotales.Controls.Add(this.plDescuento1);
            this.pnlTotales.Controls.Add(this.plDescuento2);
            this.pnlTotales.Controls.Add(this.plDescuento3);
            this.pnlTotales.Controls.Add(this.plDescuento4);
            this.pnlTotales.Controls.Add(this.plDescuento5);
            this.pnlTotales.Controls.Add(this.panel8);
            this.pnlTotales.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTotales.Location = new System.Drawing.Point(0, 0);
            this.pnlTotales.Name = "pnlTotales";
            this.pnlTotales.Size = new System.Drawing.Size(1142, 98);
            this.pnlTotales.TabIndex = 2;
            // 
            // plSubTotal
            // 
            this.plSubTotal.Controls.Add(this.panel22);
            this.plSubTotal.Controls.Add(this.lblCantST);
            this.plSubTotal.Location = new System.Drawing.Point(6, 6);
            this.plSubTotal.Name = "plSubTotal";
            this.plSubTotal.Size = new System.Drawing.Size(159, 40);
            this.plSubTotal.TabIndex = 0;
            // 
            // lblCantST
            // 
            this.lblCantST.AutoSize = true;
            this.lblCantST.Location = new System.Drawing.Point(83, 9);
            this.lblCantST.Name = "lblCantST";
            this.lblCantST.Size = new System.Drawing.Size(70, 15);
            this.lblCantST.TabIndex = 0;
            this.lblCantST.Text = "0.00";
            // 
            // panel22
            // 
            this.panel22.Controls.Add(this.lblSubTotal);
            this.panel22.Location = new System.Drawing.Point(6, 6);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(71, 28);
            this.panel22.TabIndex = 1;
            // 
            // lblSubTotal
            // 
            this.lblSubTotal.AutoSize = true;
            this.lblSubTotal.Location = new System.Drawing.Point(6, 9);
            this.lblSubTotal.Name = "lblSubTotal";
            this.lblSubTotal.Size = new System.Drawing.Size(59, 13);
            this.lblSubTotal.TabIndex = 0;
            this.lblSubTotal.Text = "Subtotal:";
            this.lblSubTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // plIVA
            // 
            this.plIVA.Controls.Add(this.panel24);
            this.plIVA.Controls.Add(this.lblCantIVA);
            this.plIVA.Location = new System.Drawing.Point(171, 6);
            this.plIVA.Name = "plIVA";
            this.plIVA.Size = new System.Drawing.Size(128, 40);
            this.plIVA.TabIndex = 1;
            // 
            // lblCantIVA
            // 
            this.lblCantIVA.AutoSize = true;
            this.lblCantIVA.Location = new System.Drawing.Point(52, 9);
            this.lblCantIVA.Name = "lblCantIVA";
            this.lblCantIVA.Size = new System.Drawing.Size(70, 15);
            this.lblCantIVA.TabIndex = 0;
            this.lblCantIVA.Text = "0.00";
            // 
            // panel24
            // 
            this.panel24.Controls.Add(this.lblIVA);
            this.panel24.Location = new System.Drawing.Point(6, 6);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(40, 28);
            this.panel24.TabIndex = 1;
            // 
            // lblIVA
            // 
            this.lblIVA.AutoSize = true;
            this.lblIVA.Location = new System.Drawing.Point(6, 9);
            this.lblIVA.Name = "lblIVA";
            this.lblIVA.Size = new System.Drawing.Size(28, 13);
            this.lblIVA.TabIndex = 0;
            this.lblIVA.Text = "IVA:";
            this.lblIVA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // plImpuesto2
            // 
            this.plImpuesto2.Controls.Add(this.panel25);
            this.plImpuesto2.Controls.Add(this.lblCantImp2);
            this.plImpuesto2.Location = new System.Drawing.Point(305, 6);
            this.plImpuesto2.Name = "plImpuesto2";
            this.plImpuesto2.Size = new System.Drawing.Size(172, 40);
            this.plImpuesto2.TabIndex = 2;
            // 
            // lblCantImp2
            // 
            this.lblCantImp2.AutoSize = true;
            this.lblCantImp2.Location = new System.Drawing.Point(96, 9);
            this.lblCantImp2.Name = "lblCantImp2";
            this.lblCantImp2.Size = new System.Drawing.Size(70, 15);
            this.lblCantImp2.TabIndex = 0;
            this.lblCantImp2.Text = "0.00";
            // 
            // panel25
            // 
            this.panel25.Controls.Add(this.lblImp2);
            this.panel25.Location = new System.Drawing.Point(6, 6);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(84, 28);
            this.panel25.TabIndex = 1;
            // 
            // lblImp2
            // 
            this.lblImp2.AutoSize = true;
            this.lblImp2.Location = new System.Drawing.Point(6, 9);
            this.lblImp2.Name = "lblImp2";
            this.lblImp2.Size = new System.Drawing.Size(72, 13);
            this.lblImp2.TabIndex = 0;
            this.lblImp2.Text = "Impuesto 2:";
            this.lblImp2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // plImpuesto3
            // 
            this.plImpuesto3.Controls.Add(this.panel26);
            this.plImpuesto3.Controls.Add(this.lblCantImp3);
            this.plImpuesto3.Location = new System.Drawing.Point(483, 6);
            this.plImpuesto3.Name = "plImpuesto3";
            this.plImpuesto3.Size = new System.Drawing.Size(172, 40);
            this.plImpuesto3.TabIndex = 3;
            // 
            // lblCantImp3
            // 
            this.lblCantImp3.AutoSize = true;
            this.lblCantImp3.Location = new System.Drawing.Point(96, 9);
            this.lblCantImp3.Name = "lblCantImp3";
            this.lblCantImp3.Size = new System.Drawing.Size(70, 15);
            this.lblCantImp3.TabIndex = 0;
            this.lblCantImp3.Text = "0.00";
            // 
            // panel26
            // 
            this.panel26.Controls.Add(this.lblImp3);
            this.panel26.Location = new System.Drawing.Point(6, 6);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(84, 28);
            this.panel26.TabIndex = 1;
            // 
            // lblImp3
            // 
            this.lblImp3.AutoSize = true;
            this.lblImp3.Location = new System.Drawing.Point(6, 9);
            this.lblImp3.Name = "lblImp3";
            this.lblImp3.Size = new System.Drawing.Size(72, 13);
            this.lblImp3.TabIndex = 0;
            this.lblImp3.Text = "Impuesto 3:";
            this.lblImp3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // plRetencionIVA
            // 
            this.plRetencionIVA.Controls.Add(this.panel27);
            this.plRetencionIVA.Controls.Add(this.lblCantRIVA);
            this.plRetencionIVA.Location = new System.Drawing.Point(661, 6);
            this.plRetencionIVA.Name = "plRetencionIVA";
            this.plRetencionIVA.Size = new System.Drawing.Size(159, 40);
            this.plRetencionIVA.TabIndex = 4;
            // 
            // lblCantRIVA
            // 
            this.lblCantRIVA.AutoSize = true;
            this.lblCantRIVA.Location = new System.Drawing.Point(83, 9);
            this.lblCantRIVA.Name = "lblCantRIVA";
            this.lblCantRIVA.Size = new System.Drawing.Size(70, 15);
            this.lblCantRIVA.TabIndex = 0;
            this.lblCantRIVA.Text = "0.00";
            // 
            // panel27
            // 
            this.panel27.Controls.Add(this.lblRetIVA);
            this.panel27.Location = new System.Drawing.Point(6, 6);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(71, 28);
            this.panel27.TabIndex = 1;
            // 
            // lblRetIVA
            // 
            this.lblRetIVA.AutoSize = true;
            this.lblRetIVA.Location = new System.Drawing.Point(6, 9);
            this.lblRetIVA.Name = "lblRetIVA";
            this.lblRetIVA.Size = new System.Drawing.Size(59, 13);
            this.lblRetIVA.TabIndex = 0;
            this.lblRetIVA.Text = "Ret. IVA:";
            this.lblRetIVA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // plRetencionISR
            // 
            this.plRetencionISR.Controls.Add(this.panel28);
            this.plRetencionISR.Controls.Add(this.lblCantRISR);
            this.plRetencionISR.Location = new System.Drawing.Point(826, 6);
            this.plRetencionISR.Name = "plRetencionISR";
            this.plRetencionISR.Size = new System.Drawing.Size(159, 40);
            this.plRetencionISR.TabIndex = 5;
            // 
            // lblCantRISR
            // 
            this.lblCantRISR.AutoSize = true;
            this.lblCantRISR.Location = new System.Drawing.Point(83, 9);
            this.lblCantRISR.Name = "lblCantRISR";
            this.lblCantRISR.Size = new System.Drawing.Size(70, 15);
            this.lblCantRISR.TabIndex = 0;
            this.lblCantRISR.Text = "0.00";
            // 
            // panel28
            // 
            this.panel28.Controls.Add(this.lblRetISR);
            this.panel28.Location = new System.Drawing.Point(6, 6);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(71, 28);
            this.panel28.TabIndex = 1;
            // 
            // lblRetISR
            // 
            this.lblRetISR.AutoSize = true;
            this.lblRetISR.Location = new System.Drawing.Point(6, 9);
            this.lblRetISR.Name = "lblRetISR";
            this.lblRetISR.Size = new System.Drawing.Size(59, 13);
            this.lblRetISR.TabIndex = 0;
            this.lblRetISR.Text = "Ret. ISR:";
            this.lblRetISR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // plDescuento1
            // 
            this.plDescuento1.Controls.Add(this.panel32);
            this.plDescuento1.Controls.Add(this.lblCantDesc);
            this.plDescuento1.Location = new System.Drawing.Point(6, 52);
            this.plDescuento1.Name = "plDescuento1";
            this.plDescuento1.Size = new System.Drawing.Size(178, 40);
            this.plDescuento1.TabIndex = 6;
            // 
            // lblCantDesc
            // 
            this.lblCantDesc.AutoSize = true;
            this.lblCantDesc.Location = new System.Drawing.Point(102, 9);
            this.lblCantDesc.Name = "lblCantDesc";
            this.lblCantDesc.Size = new System.Drawing.Size(70, 15);
            this.lblCantDesc.TabIndex = 0;
            this.lblCantDesc.Text = "0.00";
            // 
            // panel32
            // 
            this.panel32.Controls.Add(this.lblDescuento);
            this.panel32.Location = new System.Drawing.Point(6, 6);
            this.panel32.Name = "panel32";
            this.panel32.Size = new System.Drawing.Size(90, 28);
            this.panel32.TabIndex = 1;
            // 
            // lblDescuento
            // 
            this.lblDescuento.AutoSize = true;
            this.lblDescuento.Location = new System.Drawing.Point(6, 9);
            this.lblDescuento.Name = "lblDescuento";
            this.lblDescuento.Size = new System.Drawing.Size(78, 13);
            this.lblDescuento.TabIndex = 0;
            this.lblDescuento.Text = "Descuento 1:";
            this.lblDescuento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // plDescuento2
            // 
            this.plDescuento2.Controls.Add(this.panel30);
            this.plDescuento2.Controls.Add(this.lblCantDesc2);
            this.plDescuento2.Location = new System.Drawing.Point(190, 52);
            this.plDescuento2.Name = "plDescuento2";
            this.plDescuento2.Size = new System.Drawing.Size(178, 40);
            this.plDescuento2.TabIndex = 7;
            // 
            // lblCantDesc2
            // 
            this.lblCantDesc2.AutoSize = true;
            this.lblCantDesc2.Location = new System.Drawing.Point(102, 9);
            this.lblCantDesc2.Name = "lblCantDesc2";
            this.lblCantDesc2.Size = new System.Drawing.Size(70, 15);
            this.lblCantDesc2.TabIndex = 0;
            this.lblCantDesc2.Text = "0.00";
            // 
            // panel30
            // 
            this.panel30.Controls.Add(this.lblDesc2);
            this.panel30.Location = new System.Drawing.Point(6, 6);
            this.panel30.Name = "panel30";
            this.panel30.Size = new System.Drawing.Size(90, 28);
            this.panel30.TabIndex = 1;
            // 
            // lblDesc2
            // 
            this.lblDesc2.AutoSize = true;
            this.lblDesc2.Location = new System.Drawing.Point(6, 9);
            this.lblDesc2.Name = "lblDesc2";
            this.lblDesc2.Size = new System.Drawing.Size(78, 13);
            this.lblDesc2.TabIndex = 0;
            this.lblDesc2.Text = "Descuento 2:";
            this.lblDesc2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // plDescuento3
            // 
            this.plDescuento3.Controls.Add(this.panel36);
            this.plDescuento3.Controls.Add(this.lblCantDesc3);
            this.plDescuento3.Location = new System.Drawing.Point(374, 52);
            this.plDescuento3.Name = "plDescuento3";
            this.plDescuento3.Size = new System.Drawing.Size(178, 40);
            this.plDescuento3.TabIndex = 8;
            // 
            // lblCantDesc3
            // 
            this.lblCantDesc3.AutoSize = true;
            this.lblCantDesc3.Location = new System.Drawing.Point(102, 9);
            this.lblCantDesc3.Name = "lblCantDesc3";
            this.lblCantDesc3.Size = new System.Drawing.Size(70, 15);
            this.lblCantDesc3.TabIndex = 0;
            this.lblCantDesc3.Text = "0.00";
            // 
            // panel36
            // 
            this.panel36.Controls.Add(this.lblDesc3);
            this.panel36.Location = new System.Drawing.Point(6, 6);
            this.panel36.Name = "panel36";
            this.panel36.Size = new System.Drawing.Size(90, 28);
            this.panel36.TabIndex = 1;
            // 
            // lblDesc3
            // 
            this.lblDesc3.AutoSize = true;
            this.lblDesc3.Location = new System.Drawing.Point(6, 9);
            this.lblDesc3.Name = "lblDesc3";
            this.lblDesc3.Size = new System.Drawing.Size(78, 13);
            this.lblDesc3.TabIndex = 0;
            this.lblDesc3.Text = "Descuento 3:";
            this.lblDesc3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // plDescuento4
            // 
            this.plDescuento4.Controls.Add(this.panel34);
            this.plDescuento4.Controls.Add(this.lblCantDesc4);
            this.plDescuento4.Location = new System.Drawing.Point(558, 52);
            this.plDescuento4.Name = "plDescuento4";
            this.plDescuento4.Size = new System.Drawing.Size(178, 40);
            this.plDescuento4.TabIndex = 9;
            // 
            // lblCantDesc4
            // 
            this.lblCantDesc4.AutoSize = true;
            this.lblCantDesc4.Location = new System.Drawing.Point(102, 9);
            this.lblCantDesc4.Name = "lblCantDesc4";
            this.lblCantDesc4.Size = new System.Drawing.Size(70, 15);
            this.lblCantDesc4.TabIndex = 0;
            this.lblCantDesc4.Text = "0.00";
            // 
            // panel34
            // 
            this.panel34.Controls.Add(this.lblDesc4);
            this.panel34.Location = new System.Drawing.Point(6, 6);
            this.panel34.Name = "panel34";
            this.panel34.Size = new System.Drawing.Size(90, 28);
            this.panel34.TabIndex = 1;
            // 
            // lblDesc4
            // 
            this.lblDesc4.AutoSize = true;
            this.lblDesc4.Location = new System.Drawing.Point(6, 9);
            this.lblDesc4.Name = "lblDesc4";
            this.lblDesc4.Size = new System.Drawing.Size(78, 13);
            this.lblDesc4.TabIndex = 0;
            this.lblDesc4.Text = "Descuento 4:";
            this.lblDesc4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // plDescuento5
            // 
            this.plDescuento5.Controls.Add(this.panel38);
            this.plDescuento5.Controls.Add(this.lblCantDesc5);
            this.plDescuento5.Location = new System.Drawing.Point(742, 52);
            this.plDescuento5.Name = "plDescuento5";
            this.plDescuento5.Size = new System.Drawing.Size(178, 40);
            this.plDescuento5.TabIndex = 10;
            // 
            // lblCantDesc5
            // 
            this.lblCantDesc5.AutoSize = true;
            this.lblCantDesc5.Location = new System.Drawing.Point(102, 9);
            this.lblCantDesc5.Name = "lblCantDesc5";
            this.lblCantDesc5.Size = new System.Drawing.Size(70, 15);
            this.lblCantDesc5.TabIndex = 0;
            this.lblCantDesc5.Text = "0.00";
            // 
            // panel38
            // 
            this.panel38.Controls.Add(this.lblDesc5);
            this.panel38.Location = new System.Drawing.Point(6, 6);
            this.panel38.Name = "panel38";
            this.panel38.Size = new System.Drawing.Size(90, 28);
            this.panel38.TabIndex = 1;
            // 
            // lblDesc5
            // 
            this.lblDesc5.AutoSize = true;
            this.lblDesc5.Location = new System.Drawing.Point(6, 9);
            this.lblDesc5.Name = "lblDesc5";
            this.lblDesc5.Size = new System.Drawing.Size(78, 13);
            this.lblDesc5.TabIndex = 0;
            this.lblDesc5.Text = "Descuento 5:";
            this.lblDesc5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // panel21
            // 
            this.panel21.Location = new System.Drawing.Point(372, 78);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(40, 20);
            this.panel21.TabIndex = 7;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label4);
            this.panel3.Location = new System.Drawing.Point(586, 42);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(112, 30);
            this.panel3.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 15);
            this.label4.TabIndex = 0;
            this.label4.Text = "Estatus:";
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // gbCondicionesBusqueda
            // 
            this.gbCondicionesBusqueda.Controls.Add(this.chkProveedor);
            this.gbCondicionesBusqueda.Controls.Add(this.cmbProveedores);
            this.gbCondicionesBusqueda.Controls.Add(this.btnBuscarProveedor);
            this.gbCondicionesBusqueda.Controls.Add(this.chkFecha);
            this.gbCondicionesBusqueda.Controls.Add(this.dtpFechaB);
            this.gbCondicionesBusqueda.Controls.Add(this.chkDepartamento);
            this.gbCondicionesBusqueda.Controls.Add(this.cmbDepartamentos);
            this.gbCondicionesBusqueda.Controls.Add(this.chkCotizacion);
            this.gbCondicionesBusqueda.Controls.Add(this.txtCotizacionB);
            this.gbCondicionesBusqueda.Controls.Add(this.chkEstadoOrdenCompra);
            this.gbCondicionesBusqueda.Controls.Add(this.cbEstadoCompra);
            this.gbCondicionesBusqueda.Controls.Add(this.chkSolicitante);
            this.gbCondicionesBusqueda.Controls.Add(this.cmbSolicitante);
            this.gbCondicionesBusqueda.Controls.Add(this.chkCotizador);
            this.gbCondicionesBusqueda.Controls.Add(this.cmbCotizador);
            this.gbCondicionesBusqueda.Controls.Add(this.btnBuscar);
            this.gbCondicionesBusqueda.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbCondicionesBusqueda.Location = new System.Drawing.Point(6, 6);
            this.gbCondicionesBusqueda.Name = "gbCondicionesBusqueda";
            this.gbCondicionesBusqueda.Size = new System.Drawing.Size(1130, 95);
            this.gbCondicionesBusqueda.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpDatos);
            this.tabControl1.Controls.Add(this.tpDetalle);
            this.tabControl1.Controls.Add(this.tpNotificaciones);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1150, 783);
            this.tabControl1.TabIndex = 0;
            // 
            // tpDatos
            // 
            this.tpDatos.Controls.Add(this.panel43);
            this.tpDatos.Controls.Add(this.pBusqueda);
            this.tpDatos.Location = new System.Drawing.Point(4, 22);
            this.tpDatos.Padding = new System.Windows.Forms.Padding(3);
            this.tpDatos.Name = "tpDatos";
            this.tpDatos.Size = new System.Drawing.Size(1142, 757);
            this.tpDatos.TabIndex = 0;
            this.tpDatos.Text = "Órdenes de compra";
            // 
            // tpDetalle
            // 
            this.tpDetalle.Controls.Add(this.panel52);
            this.tpDetalle.Controls.Add(this.pnlTotales);
            this.tpDetalle.Controls.Add(this.tableLayoutPanel3);
            this.tpDetalle.Controls.Add(this.gbDetalleDocumento);
            this.tpDetalle.Controls.Add(this.plOrdenCompra);
            this.tpDetalle.Location = new System.Drawing.Point(4, 22);
            this.tpDetalle.Padding = new System.Windows.Forms.Padding(3);
            this.tpDetalle.Name = "tpDetalle";
            this.tpDetalle.Size = new System.Drawing.Size(1142, 757);
            this.tpDetalle.TabIndex = 1;
            this.tpDetalle.Text = "Detalle";
            // 
            // tpNotificaciones
            // 
            this.tpNotificaciones.Controls.Add(this.panel42);
            this.tpNotificaciones.Location = new System.Drawing.Point(4, 22);
            this.tpNotificaciones.Padding = new System.Windows.Forms.Padding(3);
            this.tpNotificaciones.Name = "tpNotificaciones";
            this.tpNotificaciones.Size = new System.Drawing.Size(1142, 757);
            this.tpNotificaciones.TabIndex = 2;
            this.tpNotificaciones.Text = "Notificaciones";
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.label9);
            this.panel11.Location = new System.Drawing.Point(284, 152);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(152, 30);
            this.panel11.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(140, 15);
            this.label9.TabIndex = 0;
            this.label9.Text = "Documentos:";
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.btnVerPDFSoli);
            this.panel12.Controls.Add(this.btnVerPDFCoti);
            this.panel12.Location = new System.Drawing.Point(442, 152);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(224, 37);
            this.panel12.TabIndex = 1;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Controls.Add(this.panel14);
            this.tableLayoutPanel3.Controls.Add(this.panel13);
            this.tableLayoutPanel3.Controls.Add(this.panel23);
            this.tableLayoutPanel3.Controls.Add(this.panel15);
            this.tableLayoutPanel3.Controls.Add(this.panel45);
            this.tableLayoutPanel3.Controls.Add(this.panel44);
            this.tableLayoutPanel3.Controls.Add(this.panel50);
            this.tableLayoutPanel3.Controls.Add(this.panel49);
            this.tableLayoutPanel3.Controls.Add(this.panel48);
            this.tableLayoutPanel3.Controls.Add(this.panel47);
            this.tableLayoutPanel3.Controls.Add(this.panel39);
            this.tableLayoutPanel3.Controls.Add(this.panel37);
            this.tableLayoutPanel3.Controls.Add(this.panel51);
            this.tableLayoutPanel3.Controls.Add(this.panel40);
            this.tableLayoutPanel3.Controls.Add(this.panel31);
            this.tableLayoutPanel3.Controls.Add(this.panel29);
            this.tableLayoutPanel3.Controls.Add(this.panel35);
            this.tableLayoutPanel3.Controls.Add(this.panel33);
            this.tableLayoutPanel3.Controls.Add(this.panel41);
            this.tableLayoutPanel3.Controls.Add(this.panel9);
            this.tableLayoutPanel3.Controls.Add(this.panel11);
            this.tableLayoutPanel3.Controls.Add(this.panel12);
            this.tableLayoutPanel3.Controls.Add(this.panel6);
            this.tableLayoutPanel3.Controls.Add(this.panel10);
            this.tableLayoutPanel3.Controls.Add(this.panel4);
            this.tableLayoutPanel3.Controls.Add(this.panel5);
            this.tableLayoutPanel3.Controls.Add(this.panel46);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1142, 195);
            this.tableLayoutPanel3.TabIndex = 3;
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.AutoSize = true;
            // 
            // btnVerPDFSoli
            // 
            this.btnVerPDFSoli.Location = new System.Drawing.Point(6, 6);
            this.btnVerPDFSoli.Name = "btnVerPDFSoli";
            this.btnVerPDFSoli.Size = new System.Drawing.Size(100, 25);
            this.btnVerPDFSoli.TabIndex = 0;
            this.btnVerPDFSoli.Click += new System.EventHandler(this.btnVerPDFSoli_Click);
            this.btnVerPDFSoli.Text = "PDF solicitud";
            // 
            // btnVerPDFCoti
            // 
            this.btnVerPDFCoti.Location = new System.Drawing.Point(112, 6);
            this.btnVerPDFCoti.Name = "btnVerPDFCoti";
            this.btnVerPDFCoti.Size = new System.Drawing.Size(106, 25);
            this.btnVerPDFCoti.TabIndex = 1;
            this.btnVerPDFCoti.Click += new System.EventHandler(this.btnVerPDFCoti_Click);
            this.btnVerPDFCoti.Text = "PDF cotización";
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.txtDocSolicitud);
            this.panel13.Location = new System.Drawing.Point(164, 6);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(272, 30);
            this.panel13.TabIndex = 2;
            // 
            // txtDocSolicitud
            // 
            this.txtDocSolicitud.Location = new System.Drawing.Point(6, 9);
            this.txtDocSolicitud.Name = "txtDocSolicitud";
            this.txtDocSolicitud.Size = new System.Drawing.Size(260, 15);
            this.txtDocSolicitud.TabIndex = 0;
            this.txtDocSolicitud.Text = "";
            this.txtDocSolicitud.AutoSize = false;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.label14);
            this.panel14.Location = new System.Drawing.Point(6, 6);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(152, 30);
            this.panel14.TabIndex = 3;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 9);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(140, 15);
            this.label14.TabIndex = 0;
            this.label14.Text = "Documento solicitud:";
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.txtDocCoti);
            this.panel15.Location = new System.Drawing.Point(600, 6);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(272, 30);
            this.panel15.TabIndex = 4;
            // 
            // txtDocCoti
            // 
            this.txtDocCoti.Location = new System.Drawing.Point(6, 9);
            this.txtDocCoti.Name = "txtDocCoti";
            this.txtDocCoti.Size = new System.Drawing.Size(260, 15);
            this.txtDocCoti.TabIndex = 0;
            this.txtDocCoti.Text = "";
            this.txtDocCoti.AutoSize = false;
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.label15);
            this.panel23.Location = new System.Drawing.Point(442, 6);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(152, 30);
            this.panel23.TabIndex = 5;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 9);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(140, 15);
            this.label15.TabIndex = 0;
            this.label15.Text = "Documento cotización:";
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // panel44
            // 
            this.panel44.Controls.Add(this.lblEstCorText);
            this.panel44.Location = new System.Drawing.Point(6, 42);
            this.panel44.Name = "panel44";
            this.panel44.Size = new System.Drawing.Size(272, 30);
            this.panel44.TabIndex = 6;
            // 
            // lblEstCorText
            // 
            this.lblEstCorText.Location = new System.Drawing.Point(6, 9);
            this.lblEstCorText.Name = "lblEstCorText";
            this.lblEstCorText.Size = new System.Drawing.Size(260, 15);
            this.lblEstCorText.TabIndex = 0;
            this.lblEstCorText.Text = "";
            this.lblEstCorText.AutoSize = false;
            // 
            // panel45
            // 
            this.panel45.Controls.Add(this.label16);
            this.panel45.Location = new System.Drawing.Point(878, 6);
            this.panel45.Name = "panel45";
            this.panel45.Size = new System.Drawing.Size(152, 30);
            this.panel45.TabIndex = 7;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 9);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(140, 15);
            this.label16.TabIndex = 0;
            this.label16.Text = "Estatus correo:";
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // panel46
            // 
            this.panel46.Location = new System.Drawing.Point(1080, 152);
            this.panel46.Name = "panel46";
            this.panel46.Size = new System.Drawing.Size(40, 20);
            this.panel46.TabIndex = 8;
            // 
            // panel47
            // 
            this.panel47.Controls.Add(this.lblNombreP);
            this.panel47.Location = new System.Drawing.Point(6, 78);
            this.panel47.Name = "panel47";
            this.panel47.Size = new System.Drawing.Size(272, 30);
            this.panel47.TabIndex = 9;
            // 
            // lblNombreP
            // 
            this.lblNombreP.Location = new System.Drawing.Point(6, 9);
            this.lblNombreP.Name = "lblNombreP";
            this.lblNombreP.Size = new System.Drawing.Size(260, 15);
            this.lblNombreP.TabIndex = 0;
            this.lblNombreP.Text = "";
            this.lblNombreP.AutoSize = false;
            // 
            // panel48
            // 
            this.panel48.Controls.Add(this.label23);
            this.panel48.Location = new System.Drawing.Point(720, 42);
            this.panel48.Name = "panel48";
            this.panel48.Size = new System.Drawing.Size(152, 30);
            this.panel48.TabIndex = 10;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 9);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(140, 15);
            this.label23.TabIndex = 0;
            this.label23.Text = "Nombre del proyecto:";
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // panel49
            // 
            this.panel49.Controls.Add(this.lblCodProy);
            this.panel49.Location = new System.Drawing.Point(442, 42);
            this.panel49.Name = "panel49";
            this.panel49.Size = new System.Drawing.Size(272, 30);
            this.panel49.TabIndex = 11;
            // 
            // lblCodProy
            // 
            this.lblCodProy.Location = new System.Drawing.Point(6, 9);
            this.lblCodProy.Name = "lblCodProy";
            this.lblCodProy.Size = new System.Drawing.Size(260, 15);
            this.lblCodProy.TabIndex = 0;
            this.lblCodProy.Text = "";
            this.lblCodProy.AutoSize = false;
            // 
            // panel50
            // 
            this.panel50.Controls.Add(this.Proyecto);
            this.panel50.Location = new System.Drawing.Point(284, 42);
            this.panel50.Name = "panel50";
            this.panel50.Size = new System.Drawing.Size(152, 30);
            this.panel50.TabIndex = 12;
            // 
            // Proyecto
            // 
            this.Proyecto.AutoSize = true;
            this.Proyecto.Location = new System.Drawing.Point(6, 9);
            this.Proyecto.Name = "Proyecto";
            this.Proyecto.Size = new System.Drawing.Size(140, 15);
            this.Proyecto.TabIndex = 0;
            this.Proyecto.Text = "Proyecto:";
            this.Proyecto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // panel37
            // 
            this.panel37.Controls.Add(this.txtTC);
            this.panel37.Location = new System.Drawing.Point(442, 78);
            this.panel37.Name = "panel37";
            this.panel37.Size = new System.Drawing.Size(162, 32);
            this.panel37.TabIndex = 13;
            // 
            // txtTC
            // 
            this.txtTC.Location = new System.Drawing.Point(6, 6);
            this.txtTC.Name = "txtTC";
            this.txtTC.Size = new System.Drawing.Size(150, 20);
            this.txtTC.TabIndex = 0;
            // 
            // panel39
            // 
            this.panel39.Controls.Add(this.label6);
            this.panel39.Location = new System.Drawing.Point(284, 78);
            this.panel39.Name = "panel39";
            this.panel39.Size = new System.Drawing.Size(152, 30);
            this.panel39.TabIndex = 14;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(140, 15);
            this.label6.TabIndex = 0;
            this.label6.Text = "Tipo de cambio:";
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // rbtnDolares
            // 
            this.rbtnDolares.AutoSize = true;
            this.rbtnDolares.Location = new System.Drawing.Point(67, 9);
            this.rbtnDolares.Name = "rbtnDolares";
            this.rbtnDolares.Size = new System.Drawing.Size(67, 17);
            this.rbtnDolares.TabIndex = 0;
            this.rbtnDolares.Text = "Dólares";
            // 
            // rbtnPesos
            // 
            this.rbtnPesos.AutoSize = true;
            this.rbtnPesos.Location = new System.Drawing.Point(6, 9);
            this.rbtnPesos.Name = "rbtnPesos";
            this.rbtnPesos.Size = new System.Drawing.Size(55, 17);
            this.rbtnPesos.TabIndex = 1;
            this.rbtnPesos.Text = "Pesos";
            this.rbtnPesos.Checked = true;
            // 
            // panel40
            // 
            this.panel40.Controls.Add(this.rbtnPesos);
            this.panel40.Controls.Add(this.rbtnDolares);
            this.panel40.Location = new System.Drawing.Point(768, 78);
            this.panel40.Name = "panel40";
            this.panel40.Size = new System.Drawing.Size(140, 29);
            this.panel40.TabIndex = 15;
            // 
            // panel29
            // 
            this.panel29.Controls.Add(this.txtImporteDLLS);
            this.panel29.Location = new System.Drawing.Point(6, 116);
            this.panel29.Name = "panel29";
            this.panel29.Size = new System.Drawing.Size(272, 30);
            this.panel29.TabIndex = 16;
            // 
            // txtImporteDLLS
            // 
            this.txtImporteDLLS.Location = new System.Drawing.Point(6, 9);
            this.txtImporteDLLS.Name = "txtImporteDLLS";
            this.txtImporteDLLS.Size = new System.Drawing.Size(260, 15);
            this.txtImporteDLLS.TabIndex = 0;
            this.txtImporteDLLS.Text = "0.00";
            this.txtImporteDLLS.AutoSize = false;
            // 
            // panel31
            // 
            this.panel31.Controls.Add(this.label26);
            this.panel31.Location = new System.Drawing.Point(914, 78);
            this.panel31.Name = "panel31";
            this.panel31.Size = new System.Drawing.Size(152, 30);
            this.panel31.TabIndex = 17;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(6, 9);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(140, 15);
            this.label26.TabIndex = 0;
            this.label26.Text = "Importe DLLS:";
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // panel33
            // 
            this.panel33.Controls.Add(this.txtImporteMXN);
            this.panel33.Location = new System.Drawing.Point(442, 116);
            this.panel33.Name = "panel33";
            this.panel33.Size = new System.Drawing.Size(272, 30);
            this.panel33.TabIndex = 18;
            // 
            // txtImporteMXN
            // 
            this.txtImporteMXN.Location = new System.Drawing.Point(6, 9);
            this.txtImporteMXN.Name = "txtImporteMXN";
            this.txtImporteMXN.Size = new System.Drawing.Size(260, 15);
            this.txtImporteMXN.TabIndex = 0;
            this.txtImporteMXN.Text = "0.00";
            this.txtImporteMXN.AutoSize = false;
            // 
            // panel35
            // 
            this.panel35.Controls.Add(this.label24);
            this.panel35.Location = new System.Drawing.Point(284, 116);
            this.panel35.Name = "panel35";
            this.panel35.Size = new System.Drawing.Size(152, 30);
            this.panel35.TabIndex = 19;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 9);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(140, 15);
            this.label24.TabIndex = 0;
            this.label24.Text = "Importe MXN:";
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // panel51
            // 
            this.panel51.Controls.Add(this.label10);
            this.panel51.Location = new System.Drawing.Point(610, 78);
            this.panel51.Name = "panel51";
            this.panel51.Size = new System.Drawing.Size(152, 30);
            this.panel51.TabIndex = 20;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(140, 15);
            this.label10.TabIndex = 0;
            this.label10.Text = "Moneda:";
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(988, 152);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(40, 20);
            this.panel4.TabIndex = 21;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.txtRef);
            this.panel9.Location = new System.Drawing.Point(6, 152);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(272, 30);
            this.panel9.TabIndex = 22;
            // 
            // txtRef
            // 
            this.txtRef.Location = new System.Drawing.Point(6, 9);
            this.txtRef.Name = "txtRef";
            this.txtRef.Size = new System.Drawing.Size(260, 15);
            this.txtRef.TabIndex = 0;
            this.txtRef.Text = "";
            this.txtRef.AutoSize = false;
            // 
            // panel41
            // 
            this.panel41.Controls.Add(this.label13);
            this.panel41.Location = new System.Drawing.Point(720, 116);
            this.panel41.Name = "panel41";
            this.panel41.Size = new System.Drawing.Size(152, 30);
            this.panel41.TabIndex = 23;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 9);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(140, 15);
            this.label13.TabIndex = 0;
            this.label13.Text = "Referencia:";
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // panel5
            // 
            this.panel5.Location = new System.Drawing.Point(1034, 152);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(40, 20);
            this.panel5.TabIndex = 24;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label8);
            this.panel6.Location = new System.Drawing.Point(672, 152);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(152, 30);
            this.panel6.TabIndex = 25;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(140, 15);
            this.label8.TabIndex = 0;
            this.label8.Text = "";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.label11);
            this.panel10.Location = new System.Drawing.Point(830, 152);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(152, 30);
            this.panel10.TabIndex = 26;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 9);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(140, 15);
            this.label11.TabIndex = 0;
            this.label11.Text = "";
            // 
            // panel42
            // 
            this.panel42.Controls.Add(this.dgvNotificacionOC);
            this.panel42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel42.Location = new System.Drawing.Point(0, 0);
            this.panel42.Name = "panel42";
            this.panel42.Size = new System.Drawing.Size(1142, 757);
            this.panel42.TabIndex = 0;
            // 
            // dgvNotificacionOC
            // 
            this.dgvNotificacionOC.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cIDNotificacion,
            this.cIDCotizacion,
            this.cIDUsuario,
            this.cCorreoUsuario,
            this.cFecha,
            this.cCorreoElectronico});
            this.dgvNotificacionOC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvNotificacionOC.Location = new System.Drawing.Point(0, 0);
            this.dgvNotificacionOC.Name = "dgvNotificacionOC";
            this.dgvNotificacionOC.AllowUserToAddRows = false;
            this.dgvNotificacionOC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNotificacionOC.Size = new System.Drawing.Size(1142, 757);
            this.dgvNotificacionOC.TabIndex = 0;
            this.dgvNotificacionOC.ReadOnly = true;
            // 
            // panel43
            // 
            this.panel43.Controls.Add(this.dgvOrdenCompra);
            this.panel43.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel43.Location = new System.Drawing.Point(0, 0);
            this.panel43.Name = "panel43";
            this.panel43.Size = new System.Drawing.Size(1142, 644);
            this.panel43.TabIndex = 1;
            // 
            // dgvOrdenCompra
            // 
            this.dgvOrdenCompra.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOrdenCompra1,
            this.colSolicitud1,
            this.colDepartamento1,
            this.colGeneracionOrdenCompra1,
            this.colPrioridad1,
            this.colProveedor1,
            this.colSolicitante1,
            this.colEstatusOrdenCompra1,
            this.colObservaciones1,
            this.colCodigoProv1,
            this.colIDComer1,
            this.colDocSoli1,
            this.colDocCoti1,
            this.codigoCon1,
            this.cIDProyecto,
            this.codProy1,
            this.cNombreP1});
            this.dgvOrdenCompra.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOrdenCompra.Location = new System.Drawing.Point(0, 0);
            this.dgvOrdenCompra.Name = "dgvOrdenCompra";
            this.dgvOrdenCompra.AllowUserToAddRows = false;
            this.dgvOrdenCompra.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOrdenCompra.Size = new System.Drawing.Size(1142, 644);
            this.dgvOrdenCompra.TabIndex = 0;
            this.dgvOrdenCompra.ReadOnly = true;
            this.dgvOrdenCompra.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrdenCompra.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCotizaciones_CellDoubleClick);
            // 
            // panel52
            // 
            this.panel52.Controls.Add(this.dgvDetalleOC);
            this.panel52.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel52.Location = new System.Drawing.Point(0, 0);
            this.panel52.Name = "panel52";
            this.panel52.Size = new System.Drawing.Size(1142, 241);
            this.panel52.TabIndex = 4;
            // 
            // dgvDetalleOC
            // 
            this.dgvDetalleOC.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cDetalleOrden,
            this.cCodigo,
            this.cPtoducto,
            this.cFechaEntrega,
            this.cCantidad,
            this.cUM,
            this.cPrecioUnitario,
            this.cIVA,
            this.cMontoIVA,
            this.cPorcImpt2,
            this.cImp2,
            this.cPorcImpt3,
            this.cImp3,
            this.cRetISR,
            this.cMontoRetISR,
            this.cRetIVA,
            this.cMontoRetIVA,
            this.cDescuento,
            this.cMontoDescuento,
            this.cPorcDesc2,
            this.cDesc2,
            this.cPorcDesc3,
            this.cDesc3,
            this.cPorcDesc4,
            this.cDes4,
            this.cPorcDesc5,
            this.cDesc5,
            this.cAlmacenOC,
            this.cObservaciones,
            this.cIDUM,
            this.cIDProducto,
            this.cIDClass});
            this.dgvDetalleOC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDetalleOC.Location = new System.Drawing.Point(0, 0);
            this.dgvDetalleOC.Name = "dgvDetalleOC";
            this.dgvDetalleOC.AllowUserToAddRows = false;
            this.dgvDetalleOC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetalleOC.Size = new System.Drawing.Size(1142, 241);
            this.dgvDetalleOC.TabIndex = 0;
            // 
            // panel8
            // 
            this.panel8.Location = new System.Drawing.Point(926, 52);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(40, 20);
            this.panel8.TabIndex = 11;
            // 
            // colOrdenCompra1
            // 
            this.colOrdenCompra1.HeaderText = "Orden de compra";
            this.colOrdenCompra1.Name = "colOrdenCompra1";
            // 
            // colSolicitud1
            // 
            this.colSolicitud1.HeaderText = "Solicitud";
            this.colSolicitud1.Name = "colSolicitud1";
            // 
            // colDepartamento1
            // 
            this.colDepartamento1.HeaderText = "Departamento";
            this.colDepartamento1.Name = "colDepartamento1";
            // 
            // colGeneracionOrdenCompra1
            // 
            this.colGeneracionOrdenCompra1.HeaderText = "Fecha";
            this.colGeneracionOrdenCompra1.Name = "colGeneracionOrdenCompra1";
            // 
            // colPrioridad1
            // 
            this.colPrioridad1.HeaderText = "Prioridad";
            this.colPrioridad1.Name = "colPrioridad1";
            // 
            // colProveedor1
            // 
            this.colProveedor1.HeaderText = "Proveedor";
            this.colProveedor1.Name = "colProveedor1";
            // 
            // colSolicitante1
            // 
            this.colSolicitante1.HeaderText = "Solicitante";
            this.colSolicitante1.Name = "colSolicitante1";
            // 
            // colEstatusOrdenCompra1
            // 
            this.colEstatusOrdenCompra1.HeaderText = "Estatus";
            this.colEstatusOrdenCompra1.Name = "colEstatusOrdenCompra1";
            // 
            // colObservaciones1
            // 
            this.colObservaciones1.HeaderText = "Observaciones";
            this.colObservaciones1.Name = "colObservaciones1";
            // 
            // colCodigoProv1
            // 
            this.colCodigoProv1.HeaderText = "Código proveedor";
            this.colCodigoProv1.Name = "colCodigoProv1";
            this.colCodigoProv1.Visible = false;
            // 
            // colIDComer1
            // 
            this.colIDComer1.HeaderText = "ID Comercial";
            this.colIDComer1.Name = "colIDComer1";
            this.colIDComer1.Visible = false;
            // 
            // colDocSoli1
            // 
            this.colDocSoli1.HeaderText = "Doc. solicitud";
            this.colDocSoli1.Name = "colDocSoli1";
            this.colDocSoli1.Visible = false;
            // 
            // colDocCoti1
            // 
            this.colDocCoti1.HeaderText = "Doc. cotización";
            this.colDocCoti1.Name = "colDocCoti1";
            this.colDocCoti1.Visible = false;
            // 
            // codigoCon1
            // 
            this.codigoCon1.HeaderText = "Código";
            this.codigoCon1.Name = "codigoCon1";
            this.codigoCon1.Visible = false;
            // 
            // cIDProyecto
            // 
            this.cIDProyecto.HeaderText = "ID proyecto";
            this.cIDProyecto.Name = "cIDProyecto";
            this.cIDProyecto.Visible = false;
            // 
            // codProy1
            // 
            this.codProy1.HeaderText = "Código proyecto";
            this.codProy1.Name = "codProy1";
            // 
            // cNombreP1
            // 
            this.cNombreP1.HeaderText = "Proyecto";
            this.cNombreP1.Name = "cNombreP1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel7);
            this.panel1.Controls.Add(this.txtIDOrdenCompra);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.txtSolicitud);
            this.panel1.Controls.Add(this.panel20);
            this.panel1.Controls.Add(this.txtCodProveedor);
            this.panel1.Controls.Add(this.txtProveedor);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.txtEstatus);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.txtPrioridad);
            this.panel1.Controls.Add(this.panel16);
            this.panel1.Controls.Add(this.panel17);
            this.panel1.Controls.Add(this.panel18);
            this.panel1.Controls.Add(this.panel21);
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Location = new System.Drawing.Point(6, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1130, 104);
            this.panel1.TabIndex = 0;
            // 
            // txtSolicitud
            // 
            this.txtSolicitud.Location = new System.Drawing.Point(398, 6);
            this.txtSolicitud.Name = "txtSolicitud";
            this.txtSolicitud.Size = new System.Drawing.Size(150, 20);
            this.txtSolicitud.TabIndex = 9;
            // 
            // txtProveedor
            // 
            this.txtProveedor.Location = new System.Drawing.Point(280, 42);
            this.txtProveedor.Name = "txtProveedor";
            this.txtProveedor.Size = new System.Drawing.Size(300, 20);
            this.txtProveedor.TabIndex = 10;
            // 
            // txtIDOrdenCompra
            // 
            this.txtIDOrdenCompra.Location = new System.Drawing.Point(124, 6);
            this.txtIDOrdenCompra.Name = "txtIDOrdenCompra";
            this.txtIDOrdenCompra.Size = new System.Drawing.Size(150, 20);
            this.txtIDOrdenCompra.TabIndex = 11;
            // 
            // txtCodProveedor
            // 
            this.txtCodProveedor.Location = new System.Drawing.Point(124, 42);
            this.txtCodProveedor.Name = "txtCodProveedor";
            this.txtCodProveedor.Size = new System.Drawing.Size(150, 20);
            this.txtCodProveedor.TabIndex = 12;
            // 
            // txtEstatus
            // 
            this.txtEstatus.Location = new System.Drawing.Point(704, 42);
            this.txtEstatus.Name = "txtEstatus";
            this.txtEstatus.Size = new System.Drawing.Size(150, 20);
            this.txtEstatus.TabIndex = 13;
            // 
            // txtPrioridad
            // 
            this.txtPrioridad.Location = new System.Drawing.Point(78, 78);
            this.txtPrioridad.Name = "txtPrioridad";
            this.txtPrioridad.Size = new System.Drawing.Size(150, 20);
            this.txtPrioridad.TabIndex = 14;
            // 
            // plBarra
            // 
            this.plBarra.Controls.Add(this.tsbCotizar);
            this.plBarra.Controls.Add(this.TSBCotizacion);
            this.plBarra.Controls.Add(this.tsbCompCot);
            this.plBarra.Controls.Add(this.tsbRevisarPresupuesto);
            this.plBarra.Controls.Add(this.tsbAutorizarOC);
            this.plBarra.Controls.Add(this.tsbRechazarordenCompra);
            this.plBarra.Controls.Add(this.tsbImprimirOrdenCompra);
            this.plBarra.Controls.Add(this.tsbReenviarOrdenCompra);
            this.plBarra.Controls.Add(this.tsbCancelarOrdenCompra);
            this.plBarra.Controls.Add(this.label5);
            this.plBarra.Controls.Add(this.pictureBox1);
            this.plBarra.Dock = System.Windows.Forms.DockStyle.Top;
            this.plBarra.Location = new System.Drawing.Point(0, 0);
            this.plBarra.Name = "plBarra";
            this.plBarra.Size = new System.Drawing.Size(1150, 37);
            this.plBarra.TabIndex = 0;
            // 
            // tsbCotizar
            // 
            this.tsbCotizar.Location = new System.Drawing.Point(6, 6);
            this.tsbCotizar.Name = "tsbCotizar";
            this.tsbCotizar.Size = new System.Drawing.Size(75, 25);
            this.tsbCotizar.TabIndex = 0;
            this.tsbCotizar.Text = "Cotizar";
            this.tsbCotizar.Click += new System.EventHandler(this.tsbCotizar_Click);
            // 
            // tsbCompCot
            // 
            this.tsbCompCot.Location = new System.Drawing.Point(199, 6);
            this.tsbCompCot.Name = "tsbCompCot";
            this.tsbCompCot.Size = new System.Drawing.Size(150, 25);
            this.tsbCompCot.TabIndex = 1;
            this.tsbCompCot.Text = "Comparar cotizaciones";
            this.tsbCompCot.Click += new System.EventHandler(this.tsbCompCot_Click);
            // 
            // tsbRevisarPresupuesto
            // 
            this.tsbRevisarPresupuesto.Location = new System.Drawing.Point(355, 6);
            this.tsbRevisarPresupuesto.Name = "tsbRevisarPresupuesto";
            this.tsbRevisarPresupuesto.Size = new System.Drawing.Size(137, 25);
            this.tsbRevisarPresupuesto.TabIndex = 2;
            this.tsbRevisarPresupuesto.Text = "Revisar presupuesto";
            this.tsbRevisarPresupuesto.Click += new System.EventHandler(this.tsbRevisarPresupuesto_Click);
            // 
            // tsbReenviarOrdenCompra
            // 
            this.tsbReenviarOrdenCompra.Location = new System.Drawing.Point(741, 6);
            this.tsbReenviarOrdenCompra.Name = "tsbReenviarOrdenCompra";
            this.tsbReenviarOrdenCompra.Size = new System.Drawing.Size(75, 25);
            this.tsbReenviarOrdenCompra.TabIndex = 3;
            this.tsbReenviarOrdenCompra.Text = "Reenviar";
            this.tsbReenviarOrdenCompra.Click += new System.EventHandler(this.tsbReenviarOrdenCompra_Click);
            // 
            // TSBCotizacion
            // 
            this.TSBCotizacion.Location = new System.Drawing.Point(87, 6);
            this.TSBCotizacion.Name = "TSBCotizacion";
            this.TSBCotizacion.Size = new System.Drawing.Size(106, 25);
            this.TSBCotizacion.TabIndex = 4;
            this.TSBCotizacion.Click += new System.EventHandler(this.TSBCotizacion_Click);
            this.TSBCotizacion.Text = "Ver cotización";
            // 
            // tsbImprimirOrdenCompra
            // 
            this.tsbImprimirOrdenCompra.Location = new System.Drawing.Point(660, 6);
            this.tsbImprimirOrdenCompra.Name = "tsbImprimirOrdenCompra";
            this.tsbImprimirOrdenCompra.Size = new System.Drawing.Size(75, 25);
            this.tsbImprimirOrdenCompra.TabIndex = 5;
            this.tsbImprimirOrdenCompra.Text = "Imprimir";
            this.tsbImprimirOrdenCompra.Click += new System.EventHandler(this.tsbImprimirOrdenCompra_Click);
            // 
            // tsbAutorizarOC
            // 
            this.tsbAutorizarOC.Location = new System.Drawing.Point(498, 6);
            this.tsbAutorizarOC.Name = "tsbAutorizarOC";
            this.tsbAutorizarOC.Size = new System.Drawing.Size(75, 25);
            this.tsbAutorizarOC.TabIndex = 6;
            this.tsbAutorizarOC.Text = "Autorizar";
            this.tsbAutorizarOC.Click += new System.EventHandler(this.tsbAutorizarOC_Click);
            // 
            // tsbCancelarOrdenCompra
            // 
            this.tsbCancelarOrdenCompra.Location = new System.Drawing.Point(822, 6);
            this.tsbCancelarOrdenCompra.Name = "tsbCancelarOrdenCompra";
            this.tsbCancelarOrdenCompra.Size = new System.Drawing.Size(75, 25);
            this.tsbCancelarOrdenCompra.TabIndex = 7;
            this.tsbCancelarOrdenCompra.Text = "Cancelar";
            this.tsbCancelarOrdenCompra.Click += new System.EventHandler(this.tsbCancelarOrdenCompra_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(903, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(4, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(913, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 25);
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // tsbRechazarordenCompra
            // 
            this.tsbRechazarordenCompra.Location = new System.Drawing.Point(579, 6);
            this.tsbRechazarordenCompra.Name = "tsbRechazarordenCompra";
            this.tsbRechazarordenCompra.Size = new System.Drawing.Size(75, 25);
            this.tsbRechazarordenCompra.TabIndex = 10;
            this.tsbRechazarordenCompra.Text = "Rechazar";
            this.tsbRechazarordenCompra.Click += new System.EventHandler(this.tsbRechazarordenCompra_Click);
            // 
            // plBody
            // 
            this.plBody.Controls.Add(this.tabControl1);
            this.plBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plBody.Location = new System.Drawing.Point(0, 0);
            this.plBody.Name = "plBody";
            this.plBody.Size = new System.Drawing.Size(1150, 783);
            this.plBody.TabIndex = 1;
            // 
            // cDetalleOrden
            // 
            this.cDetalleOrden.HeaderText = "Detalle orden";
            this.cDetalleOrden.Name = "cDetalleOrden";
            this.cDetalleOrden.Visible = false;
            // 
            // cCodigo
            // 
            this.cCodigo.HeaderText = "Código";
            this.cCodigo.Name = "cCodigo";
            // 
            // cPtoducto
            // 
            this.cPtoducto.HeaderText = "Producto";
            this.cPtoducto.Name = "cPtoducto";
            // 
            // cFechaEntrega
            // 
            this.cFechaEntrega.HeaderText = "Fecha entrega";
            this.cFechaEntrega.Name = "cFechaEntrega";
            // 
            // cCantidad
            // 
            this.cCantidad.HeaderText = "Cantidad";
            this.cCantidad.Name = "cCantidad";
            // 
            // cUM
            // 
            this.cUM.HeaderText = "Unidad";
            this.cUM.Name = "cUM";
            // 
            // cPrecioUnitario
            // 
            this.cPrecioUnitario.HeaderText = "Precio unitario";
            this.cPrecioUnitario.Name = "cPrecioUnitario";
            // 
            // cIVA
            // 
            this.cIVA.HeaderText = "IVA";
            this.cIVA.Name = "cIVA";
            // 
            // cMontoIVA
            // 
            this.cMontoIVA.HeaderText = "Monto IVA";
            this.cMontoIVA.Name = "cMontoIVA";
            // 
            // cPorcImpt2
            // 
            this.cPorcImpt2.HeaderText = "% Imp. 2";
            this.cPorcImpt2.Name = "cPorcImpt2";
            // 
            // cImp2
            // 
            this.cImp2.HeaderText = "Impuesto 2";
            this.cImp2.Name = "cImp2";
            // 
            // cPorcImpt3
            // 
            this.cPorcImpt3.HeaderText = "% Imp. 3";
            this.cPorcImpt3.Name = "cPorcImpt3";
            // 
            // cImp3
            // 
            this.cImp3.HeaderText = "Impuesto 3";
            this.cImp3.Name = "cImp3";
            // 
            // cRetISR
            // 
            this.cRetISR.HeaderText = "% Ret. ISR";
            this.cRetISR.Name = "cRetISR";
            // 
            // cMontoRetISR
            // 
            this.cMontoRetISR.HeaderText = "Ret. ISR";
            this.cMontoRetISR.Name = "cMontoRetISR";
            // 
            // cRetIVA
            // 
            this.cRetIVA.HeaderText = "% Ret. IVA";
            this.cRetIVA.Name = "cRetIVA";
            // 
            // cMontoRetIVA
            // 
            this.cMontoRetIVA.HeaderText = "Ret. IVA";
            this.cMontoRetIVA.Name = "cMontoRetIVA";
            // 
            // cDescuento
            // 
            this.cDescuento.HeaderText = "% Desc. 1";
            this.cDescuento.Name = "cDescuento";
            // 
            // cMontoDescuento
            // 
            this.cMontoDescuento.HeaderText = "Descuento 1";
            this.cMontoDescuento.Name = "cMontoDescuento";
            // 
            // cPorcDesc2
            // 
            this.cPorcDesc2.HeaderText = "% Desc. 2";
            this.cPorcDesc2.Name = "cPorcDesc2";
            // 
            // cDesc2
            // 
            this.cDesc2.HeaderText = "Descuento 2";
            this.cDesc2.Name = "cDesc2";
            // 
            // cPorcDesc3
            // 
            this.cPorcDesc3.HeaderText = "% Desc. 3";
            this.cPorcDesc3.Name = "cPorcDesc3";
            // 
            // cDesc3
            // 
            this.cDesc3.HeaderText = "Descuento 3";
            this.cDesc3.Name = "cDesc3";
            // 
            // cPorcDesc4
            // 
            this.cPorcDesc4.HeaderText = "% Desc. 4";
            this.cPorcDesc4.Name = "cPorcDesc4";
            // 
            // cDes4
            // 
            this.cDes4.HeaderText = "Descuento 4";
            this.cDes4.Name = "cDes4";
            // 
            // cPorcDesc5
            // 
            this.cPorcDesc5.HeaderText = "% Desc. 5";
            this.cPorcDesc5.Name = "cPorcDesc5";
            // 
            // cDesc5
            // 
            this.cDesc5.HeaderText = "Descuento 5";
            this.cDesc5.Name = "cDesc5";
            // 
            // cAlmacenOC
            // 
            this.cAlmacenOC.HeaderText = "Almacén";
            this.cAlmacenOC.Name = "cAlmacenOC";
            // 
            // cObservaciones
            // 
            this.cObservaciones.HeaderText = "Observaciones";
            this.cObservaciones.Name = "cObservaciones";
            // 
            // cIDUM
            // 
            this.cIDUM.HeaderText = "ID unidad";
            this.cIDUM.Name = "cIDUM";
            this.cIDUM.Visible = false;
            // 
            // cIDProducto
            // 
            this.cIDProducto.HeaderText = "ID producto";
            this.cIDProducto.Name = "cIDProducto";
            this.cIDProducto.Visible = false;
            // 
            // cIDClass
            // 
            this.cIDClass.HeaderText = "ID clasificación";
            this.cIDClass.Name = "cIDClass";
            this.cIDClass.Visible = false;
            // 
            // cIDNotificacion
            // 
            this.cIDNotificacion.HeaderText = "ID";
            this.cIDNotificacion.Name = "cIDNotificacion";
            this.cIDNotificacion.Visible = false;
            // 
            // cIDCotizacion
            // 
            this.cIDCotizacion.HeaderText = "Cotización";
            this.cIDCotizacion.Name = "cIDCotizacion";
            this.cIDCotizacion.Visible = false;
            // 
            // cIDUsuario
            // 
            this.cIDUsuario.HeaderText = "ID usuario";
            this.cIDUsuario.Name = "cIDUsuario";
            this.cIDUsuario.Visible = false;
            // 
            // cCorreoUsuario
            // 
            this.cCorreoUsuario.HeaderText = "Usuario";
            this.cCorreoUsuario.Name = "cCorreoUsuario";
            // 
            // cFecha
            // 
            this.cFecha.HeaderText = "Fecha";
            this.cFecha.Name = "cFecha";
            // 
            // cCorreoElectronico
            // 
            this.cCorreoElectronico.HeaderText = "Correo electrónico";
            this.cCorreoElectronico.Name = "cCorreoElectronico";
            // 
            // frmOrdenCompra
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1150, 820);
            this.Controls.Add(this.plBody);
            this.Controls.Add(this.plBarra);
            this.Name = "frmOrdenCompra";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Orden de compra";
            this.Load += new System.EventHandler(this.frmOrdenCompra_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotificacionOC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrdenCompra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetalleOC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.gbDetalleDocumento.ResumeLayout(false);
            this.gbDetalleDocumento.PerformLayout();
            this.pBusqueda.ResumeLayout(false);
            this.pBusqueda.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.plOrdenCompra.ResumeLayout(false);
            this.plOrdenCompra.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.pnlTotales.ResumeLayout(false);
            this.pnlTotales.PerformLayout();
            this.plSubTotal.ResumeLayout(false);
            this.plSubTotal.PerformLayout();
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.plIVA.ResumeLayout(false);
            this.plIVA.PerformLayout();
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.plImpuesto2.ResumeLayout(false);
            this.plImpuesto2.PerformLayout();
            this.panel25.ResumeLayout(false);
            this.panel25.PerformLayout();
            this.plImpuesto3.ResumeLayout(false);
            this.plImpuesto3.PerformLayout();
            this.panel26.ResumeLayout(false);
            this.panel26.PerformLayout();
            this.plRetencionIVA.ResumeLayout(false);
            this.plRetencionIVA.PerformLayout();
            this.panel27.ResumeLayout(false);
            this.panel27.PerformLayout();
            this.plRetencionISR.ResumeLayout(false);
            this.plRetencionISR.PerformLayout();
            this.panel28.ResumeLayout(false);
            this.panel28.PerformLayout();
            this.plDescuento1.ResumeLayout(false);
            this.plDescuento1.PerformLayout();
            this.panel32.ResumeLayout(false);
            this.panel32.PerformLayout();
            this.plDescuento2.ResumeLayout(false);
            this.plDescuento2.PerformLayout();
            this.panel30.ResumeLayout(false);
            this.panel30.PerformLayout();
            this.plDescuento3.ResumeLayout(false);
            this.plDescuento3.PerformLayout();
            this.panel36.ResumeLayout(false);
            this.panel36.PerformLayout();
            this.plDescuento4.ResumeLayout(false);
            this.plDescuento4.PerformLayout();
            this.panel34.ResumeLayout(false);
            this.panel34.PerformLayout();
            this.plDescuento5.ResumeLayout(false);
            this.plDescuento5.PerformLayout();
            this.panel38.ResumeLayout(false);
            this.panel38.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.gbCondicionesBusqueda.ResumeLayout(false);
            this.gbCondicionesBusqueda.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tpDatos.ResumeLayout(false);
            this.tpDatos.PerformLayout();
            this.tpDetalle.ResumeLayout(false);
            this.tpDetalle.PerformLayout();
            this.tpNotificaciones.ResumeLayout(false);
            this.tpNotificaciones.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.panel44.ResumeLayout(false);
            this.panel44.PerformLayout();
            this.panel45.ResumeLayout(false);
            this.panel45.PerformLayout();
            this.panel47.ResumeLayout(false);
            this.panel47.PerformLayout();
            this.panel48.ResumeLayout(false);
            this.panel48.PerformLayout();
            this.panel49.ResumeLayout(false);
            this.panel49.PerformLayout();
            this.panel50.ResumeLayout(false);
            this.panel50.PerformLayout();
            this.panel37.ResumeLayout(false);
            this.panel37.PerformLayout();
            this.panel39.ResumeLayout(false);
            this.panel39.PerformLayout();
            this.panel40.ResumeLayout(false);
            this.panel40.PerformLayout();
            this.panel29.ResumeLayout(false);
            this.panel29.PerformLayout();
            this.panel31.ResumeLayout(false);
            this.panel31.PerformLayout();
            this.panel33.ResumeLayout(false);
            this.panel33.PerformLayout();
            this.panel35.ResumeLayout(false);
            this.panel35.PerformLayout();
            this.panel51.ResumeLayout(false);
            this.panel51.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel41.ResumeLayout(false);
            this.panel41.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel42.ResumeLayout(false);
            this.panel42.PerformLayout();
            this.panel43.ResumeLayout(false);
            this.panel43.PerformLayout();
            this.panel52.ResumeLayout(false);
            this.panel52.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.plBarra.ResumeLayout(false);
            this.plBarra.PerformLayout();
            this.plBody.ResumeLayout(false);
            this.plBody.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
