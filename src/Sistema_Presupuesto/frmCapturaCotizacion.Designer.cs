namespace Sistema_Presupuesto
{
    partial class frmCapturaCotizacion
    {
        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvCotizaciones = new System.Windows.Forms.DataGridView();
            this.btnEditar = new System.Windows.Forms.Button();
            this.txtObservaciones = new System.Windows.Forms.TextBox();
            this.chkCotizacion = new System.Windows.Forms.CheckBox();
            this.txtCotizacionB = new System.Windows.Forms.TextBox();
            this.chkDepartamento = new System.Windows.Forms.CheckBox();
            this.cmbDepartamentos = new System.Windows.Forms.ComboBox();
            this.chkFecha = new System.Windows.Forms.CheckBox();
            this.dtpFechaB = new System.Windows.Forms.DateTimePicker();
            this.cmbProveedores = new System.Windows.Forms.ComboBox();
            this.chkProveedor = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.rbtnDolares = new System.Windows.Forms.RadioButton();
            this.rbtnPesos = new System.Windows.Forms.RadioButton();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.cmbPrioridad = new System.Windows.Forms.ComboBox();
            this.chkPrioridad = new System.Windows.Forms.CheckBox();
            this.btnBuscarProveedor = new System.Windows.Forms.Button();
            this.dtpFechaEntrega = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.cbAlmacen1 = new System.Windows.Forms.ComboBox();
            this.cachedRptSolicitud1 = new CachedRptSolicitud();
            this.cachedRptSolicitud2 = new CachedRptSolicitud();
            this.cachedRptSolicitud3 = new CachedRptSolicitud();
            this.cachedRptSolicitud4 = new CachedRptSolicitud();
            this.cachedRptSolicitud5 = new CachedRptSolicitud();
            this.cachedRptSolicitud6 = new CachedRptSolicitud();
            this.cachedRptSolicitud7 = new CachedRptSolicitud();
            this.cachedRptSolicitud8 = new CachedRptSolicitud();
            this.cachedRptSolicitud9 = new CachedRptSolicitud();
            this.btnVerPDFSoli = new System.Windows.Forms.Button();
            this.btnHistPrecios = new System.Windows.Forms.Button();
            this.btnBorrarRen = new System.Windows.Forms.Button();
            this.chkCOrdenCompra = new System.Windows.Forms.CheckBox();
            this.txtRef = new System.Windows.Forms.TextBox();
            this.lblRef = new System.Windows.Forms.Label();
            this.chkVisto = new System.Windows.Forms.CheckBox();
            this.pnlTotales = new System.Windows.Forms.Panel();
            this.cmbSolicitante = new System.Windows.Forms.ComboBox();
            this.chkSolicitante = new System.Windows.Forms.CheckBox();
            this.btnBuscarDoc = new System.Windows.Forms.Button();
            this.btnVerPDFCoti = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.btnCamExt = new System.Windows.Forms.Button();
            this.panel11 = new System.Windows.Forms.Panel();
            this.txtImporteDLLS = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.txtImporte = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label24 = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.plSubTotal = new System.Windows.Forms.Panel();
            this.lblCantST = new System.Windows.Forms.Label();
            this.panel18 = new System.Windows.Forms.Panel();
            this.lblSubTotal = new System.Windows.Forms.Label();
            this.plIVA = new System.Windows.Forms.Panel();
            this.lblCantIVA = new System.Windows.Forms.Label();
            this.panel20 = new System.Windows.Forms.Panel();
            this.lblIVA = new System.Windows.Forms.Label();
            this.plImpuesto2 = new System.Windows.Forms.Panel();
            this.lblCantImp2 = new System.Windows.Forms.Label();
            this.panel22 = new System.Windows.Forms.Panel();
            this.lblImp2 = new System.Windows.Forms.Label();
            this.plImpuesto3 = new System.Windows.Forms.Panel();
            this.lblCantImp3 = new System.Windows.Forms.Label();
            this.panel24 = new System.Windows.Forms.Panel();
            this.lblImp3 = new System.Windows.Forms.Label();
            this.plRetencionIVA = new System.Windows.Forms.Panel();
            this.lblCantRIVA = new System.Windows.Forms.Label();
            this.panel26 = new System.Windows.Forms.Panel();
            this.lblRetIVA = new System.Windows.Forms.Label();
            this.plRetencionISR = new System.Windows.Forms.Panel();
            this.lblCantRISR = new System.Windows.Forms.Label();
            this.panel28 = new System.Windows.Forms.Panel();
            this.lblRetISR = new System.Windows.Forms.Label();
            this.plDescuento2 = new System.Windows.Forms.Panel();
            this.lblCantDesc2 = new System.Windows.Forms.Label();
            this.panel30 = new System.Windows.Forms.Panel();
            this.lblDesc2 = new System.Windows.Forms.Label();
            this.plDescuento1 = new System.Windows.Forms.Panel();
            this.lblCantDesc = new System.Windows.Forms.Label();
            this.panel32 = new System.Windows.Forms.Panel();
            this.lblDescuento = new System.Windows.Forms.Label();
            this.plDescuento4 = new System.Windows.Forms.Panel();
            this.lblCantDesc4 = new System.Windows.Forms.Label();
            this.panel34 = new System.Windows.Forms.Panel();
            this.lblDesc4 = new System.Windows.Forms.Label();
            this.plDescuento3 = new System.Windows.Forms.Panel();
            this.lblCantDesc3 = new System.Windows.Forms.Label();
            this.panel36 = new System.Windows.Forms.Panel();
            this.lblDesc3 = new System.Windows.Forms.Label();
            this.plDescuento5 = new System.Windows.Forms.Panel();
            this.lblCantDesc5 = new System.Windows.Forms.Label();
            this.panel38 = new System.Windows.Forms.Panel();
            this.lblDesc5 = new System.Windows.Forms.Label();
            this.dgvDetalle = new System.Windows.Forms.DataGridView();
            this.pFiltro = new System.Windows.Forms.Panel();
            this.plCotizacion = new System.Windows.Forms.Panel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.txtTC = new System.Windows.Forms.TextBox();
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel19 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblNombreP = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblProy = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.Proyecto = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblMenEstCorr = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.btnAgregar = new System.Windows.Forms.Button();
            this.lbAlmacen = new System.Windows.Forms.Label();
            this.dgvSolicitudes = new System.Windows.Forms.DataGridView();
            this.cID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFechaEntrega = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cUM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDUnidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPrecioUnitario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSubtotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pBusqueda = new System.Windows.Forms.Panel();
            this.txtIdCotizacion = new System.Windows.Forms.TextBox();
            this.txtProveedor = new System.Windows.Forms.TextBox();
            this.txtCotizacion = new System.Windows.Forms.TextBox();
            this.txtEstatus = new System.Windows.Forms.TextBox();
            this.dtpConsulta = new System.Windows.Forms.DateTimePicker();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpCotizaciones = new System.Windows.Forms.TabPage();
            this.tpNotificaciones = new System.Windows.Forms.TabPage();
            this.panel25 = new System.Windows.Forms.Panel();
            this.txtDocSolicitud = new System.Windows.Forms.Label();
            this.panel27 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.panel29 = new System.Windows.Forms.Panel();
            this.txtDocCot = new System.Windows.Forms.Label();
            this.panel31 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.panel33 = new System.Windows.Forms.Panel();
            this.panel35 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panel37 = new System.Windows.Forms.Panel();
            this.panel39 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.panel40 = new System.Windows.Forms.Panel();
            this.panel41 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.gbBusqueda = new System.Windows.Forms.Panel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.tpDetalle = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel23 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.plBarra = new System.Windows.Forms.Panel();
            this.tsbGenerarOCCotizacionC = new System.Windows.Forms.Button();
            this.tsbRevPres = new System.Windows.Forms.Button();
            this.tsbReEnvioCorreo = new System.Windows.Forms.Button();
            this.tsbReaCot = new System.Windows.Forms.Button();
            this.tsbImprimirCotizacionC = new System.Windows.Forms.Button();
            this.tsbModificarCotizacionC = new System.Windows.Forms.Button();
            this.tsbCancelarCotizacionC = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tsbCompCot = new System.Windows.Forms.Button();
            this.TSCBConceptosOC = new System.Windows.Forms.ComboBox();
            this.panel43 = new System.Windows.Forms.Panel();
            this.plBody = new System.Windows.Forms.Panel();
            this.panel21 = new System.Windows.Forms.Panel();
            this.dgvNotificacionSolicitudes = new System.Windows.Forms.DataGridView();
            this.cIDNotificacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDCotizacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDUsuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCorreoUsuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCorreoElectronico = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.pnlTotales.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel16.SuspendLayout();
            this.plSubTotal.SuspendLayout();
            this.panel18.SuspendLayout();
            this.plIVA.SuspendLayout();
            this.panel20.SuspendLayout();
            this.plImpuesto2.SuspendLayout();
            this.panel22.SuspendLayout();
            this.plImpuesto3.SuspendLayout();
            this.panel24.SuspendLayout();
            this.plRetencionIVA.SuspendLayout();
            this.panel26.SuspendLayout();
            this.plRetencionISR.SuspendLayout();
            this.panel28.SuspendLayout();
            this.plDescuento2.SuspendLayout();
            this.panel30.SuspendLayout();
            this.plDescuento1.SuspendLayout();
            this.panel32.SuspendLayout();
            this.plDescuento4.SuspendLayout();
            this.panel34.SuspendLayout();
            this.plDescuento3.SuspendLayout();
            this.panel36.SuspendLayout();
            this.plDescuento5.SuspendLayout();
            this.panel38.SuspendLayout();
            this.pFiltro.SuspendLayout();
            this.plCotizacion.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pBusqueda.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpCotizaciones.SuspendLayout();
            this.tpNotificaciones.SuspendLayout();
            this.panel25.SuspendLayout();
            this.panel27.SuspendLayout();
            this.panel29.SuspendLayout();
            this.panel31.SuspendLayout();
            this.panel35.SuspendLayout();
            this.panel39.SuspendLayout();
            this.panel41.SuspendLayout();
            this.gbBusqueda.SuspendLayout();
            this.panel17.SuspendLayout();
            this.tpDetalle.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel23.SuspendLayout();
            this.plBarra.SuspendLayout();
            this.panel43.SuspendLayout();
            this.plBody.SuspendLayout();
            this.panel21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCotizaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetalle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSolicitudes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotificacionSolicitudes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvCotizaciones
            // 
            this.dgvCotizaciones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCotizaciones.Location = new System.Drawing.Point(0, 0);
            this.dgvCotizaciones.Name = "dgvCotizaciones";
            this.dgvCotizaciones.AllowUserToAddRows = false;
            this.dgvCotizaciones.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCotizaciones.Size = new System.Drawing.Size(1142, 653);
            this.dgvCotizaciones.TabIndex = 0;
            this.dgvCotizaciones.ReadOnly = true;
            this.dgvCotizaciones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCotizaciones.DoubleClick += new System.EventHandler(this.dgvCotizaciones_DoubleClick);
            // 
            // btnEditar
            // 
            this.btnEditar.Location = new System.Drawing.Point(243, 165);
            this.btnEditar.Name = "btnEditar";
            this.btnEditar.Size = new System.Drawing.Size(75, 25);
            this.btnEditar.TabIndex = 0;
            this.btnEditar.Text = "Editar";
            this.btnEditar.Click += new System.EventHandler(this.btnEditar_Click);
            // 
            // txtObservaciones
            // 
            this.txtObservaciones.Location = new System.Drawing.Point(114, 131);
            this.txtObservaciones.Name = "txtObservaciones";
            this.txtObservaciones.Size = new System.Drawing.Size(600, 20);
            this.txtObservaciones.TabIndex = 1;
            // 
            // chkCotizacion
            // 
            this.chkCotizacion.AutoSize = true;
            this.chkCotizacion.Location = new System.Drawing.Point(6, 9);
            this.chkCotizacion.Name = "chkCotizacion";
            this.chkCotizacion.Size = new System.Drawing.Size(92, 17);
            this.chkCotizacion.TabIndex = 0;
            this.chkCotizacion.Text = "Cotización:";
            this.chkCotizacion.CheckedChanged += new System.EventHandler(this.chkCotizacion_CheckedChanged);
            // 
            // txtCotizacionB
            // 
            this.txtCotizacionB.Location = new System.Drawing.Point(104, 6);
            this.txtCotizacionB.Name = "txtCotizacionB";
            this.txtCotizacionB.Size = new System.Drawing.Size(150, 20);
            this.txtCotizacionB.TabIndex = 1;
            this.txtCotizacionB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCotizacionB_KeyPress);
            // 
            // chkDepartamento
            // 
            this.chkDepartamento.AutoSize = true;
            this.chkDepartamento.Location = new System.Drawing.Point(782, 9);
            this.chkDepartamento.Name = "chkDepartamento";
            this.chkDepartamento.Size = new System.Drawing.Size(104, 17);
            this.chkDepartamento.TabIndex = 2;
            this.chkDepartamento.Text = "Departamento:";
            this.chkDepartamento.CheckedChanged += new System.EventHandler(this.chkDepartamento_CheckedChanged);
            // 
            // cmbDepartamentos
            // 
            this.cmbDepartamentos.Location = new System.Drawing.Point(892, 6);
            this.cmbDepartamentos.Name = "cmbDepartamentos";
            this.cmbDepartamentos.Size = new System.Drawing.Size(150, 21);
            this.cmbDepartamentos.TabIndex = 3;
            // 
            // chkFecha
            // 
            this.chkFecha.AutoSize = true;
            this.chkFecha.Location = new System.Drawing.Point(589, 9);
            this.chkFecha.Name = "chkFecha";
            this.chkFecha.Size = new System.Drawing.Size(61, 17);
            this.chkFecha.TabIndex = 4;
            this.chkFecha.Text = "Fecha:";
            this.chkFecha.CheckedChanged += new System.EventHandler(this.chkFecha_CheckedChanged);
            // 
            // dtpFechaB
            // 
            this.dtpFechaB.Location = new System.Drawing.Point(656, 6);
            this.dtpFechaB.Name = "dtpFechaB";
            this.dtpFechaB.Size = new System.Drawing.Size(120, 20);
            this.dtpFechaB.TabIndex = 5;
            this.dtpFechaB.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaB.ValueChanged += new System.EventHandler(this.dtpFechaB_ValueChanged);
            // 
            // cmbProveedores
            // 
            this.cmbProveedores.Location = new System.Drawing.Point(352, 6);
            this.cmbProveedores.Name = "cmbProveedores";
            this.cmbProveedores.Size = new System.Drawing.Size(150, 21);
            this.cmbProveedores.TabIndex = 6;
            // 
            // chkProveedor
            // 
            this.chkProveedor.AutoSize = true;
            this.chkProveedor.Location = new System.Drawing.Point(260, 9);
            this.chkProveedor.Name = "chkProveedor";
            this.chkProveedor.Size = new System.Drawing.Size(86, 17);
            this.chkProveedor.TabIndex = 7;
            this.chkProveedor.Text = "Proveedor:";
            this.chkProveedor.CheckedChanged += new System.EventHandler(this.chkProveedor_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Fecha:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(179, 81);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(109, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "Fecha de entrega:";
            // 
            // rbtnDolares
            // 
            this.rbtnDolares.AutoSize = true;
            this.rbtnDolares.Location = new System.Drawing.Point(534, 81);
            this.rbtnDolares.Name = "rbtnDolares";
            this.rbtnDolares.Size = new System.Drawing.Size(67, 17);
            this.rbtnDolares.TabIndex = 4;
            this.rbtnDolares.Text = "Dólares";
            this.rbtnDolares.Click += new System.EventHandler(this.rbtnDolares_Click);
            this.rbtnDolares.CheckedChanged += new System.EventHandler(this.rbtnDolares_CheckedChanged);
            // 
            // rbtnPesos
            // 
            this.rbtnPesos.AutoSize = true;
            this.rbtnPesos.Location = new System.Drawing.Point(473, 81);
            this.rbtnPesos.Name = "rbtnPesos";
            this.rbtnPesos.Size = new System.Drawing.Size(55, 17);
            this.rbtnPesos.TabIndex = 5;
            this.rbtnPesos.Text = "Pesos";
            this.rbtnPesos.Checked = true;
            this.rbtnPesos.Click += new System.EventHandler(this.rbtnPesos_Click);
            this.rbtnPesos.CheckedChanged += new System.EventHandler(this.rbtnPesos_CheckedChanged);
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new System.Drawing.Point(661, 37);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(75, 25);
            this.btnBuscar.TabIndex = 8;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // cmbPrioridad
            // 
            this.cmbPrioridad.Location = new System.Drawing.Point(98, 37);
            this.cmbPrioridad.Name = "cmbPrioridad";
            this.cmbPrioridad.Size = new System.Drawing.Size(150, 21);
            this.cmbPrioridad.TabIndex = 9;
            this.cmbPrioridad.SelectedIndexChanged += new System.EventHandler(this.cmbPrioridad_SelectedIndexChanged);
            // 
            // chkPrioridad
            // 
            this.chkPrioridad.AutoSize = true;
            this.chkPrioridad.Location = new System.Drawing.Point(6, 40);
            this.chkPrioridad.Name = "chkPrioridad";
            this.chkPrioridad.Size = new System.Drawing.Size(86, 17);
            this.chkPrioridad.TabIndex = 10;
            this.chkPrioridad.Text = "Prioridad:";
            this.chkPrioridad.CheckedChanged += new System.EventHandler(this.chkPrioridad_CheckedChanged);
            // 
            // btnBuscarProveedor
            // 
            this.btnBuscarProveedor.Location = new System.Drawing.Point(508, 6);
            this.btnBuscarProveedor.Name = "btnBuscarProveedor";
            this.btnBuscarProveedor.Size = new System.Drawing.Size(75, 25);
            this.btnBuscarProveedor.TabIndex = 11;
            this.btnBuscarProveedor.Text = "...";
            // 
            // dtpFechaEntrega
            // 
            this.dtpFechaEntrega.Location = new System.Drawing.Point(294, 78);
            this.dtpFechaEntrega.Name = "dtpFechaEntrega";
            this.dtpFechaEntrega.Size = new System.Drawing.Size(120, 20);
            this.dtpFechaEntrega.TabIndex = 6;
            this.dtpFechaEntrega.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaEntrega.ValueChanged += new System.EventHandler(this.dtpFechaEntrega_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(420, 81);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 13);
            this.label9.TabIndex = 7;
            this.label9.Text = "Moneda:";
            // 
            // cbAlmacen1
            // 
            this.cbAlmacen1.Location = new System.Drawing.Point(666, 78);
            this.cbAlmacen1.Name = "cbAlmacen1";
            this.cbAlmacen1.Size = new System.Drawing.Size(150, 21);
            this.cbAlmacen1.TabIndex = 8;
            this.cbAlmacen1.SelectionChangeCommitted += new System.EventHandler(this.cbAlmacen1_SelectionChangeCommitted);
            // 
            // btnVerPDFSoli
            // 
            this.btnVerPDFSoli.Location = new System.Drawing.Point(730, 165);
            this.btnVerPDFSoli.Name = "btnVerPDFSoli";
            this.btnVerPDFSoli.Size = new System.Drawing.Size(100, 25);
            this.btnVerPDFSoli.TabIndex = 9;
            this.btnVerPDFSoli.Text = "PDF solicitud";
            this.btnVerPDFSoli.Click += new System.EventHandler(this.btnVerPDFSoli_Click);
            // 
            // btnHistPrecios
            // 
            this.btnHistPrecios.Location = new System.Drawing.Point(324, 165);
            this.btnHistPrecios.Name = "btnHistPrecios";
            this.btnHistPrecios.Size = new System.Drawing.Size(144, 25);
            this.btnHistPrecios.TabIndex = 10;
            this.btnHistPrecios.Text = "Historial de precios";
            this.btnHistPrecios.Click += new System.EventHandler(this.btnHistPrecios_Click);
            // 
            // btnBorrarRen
            // 
            this.btnBorrarRen.Location = new System.Drawing.Point(131, 165);
            this.btnBorrarRen.Name = "btnBorrarRen";
            this.btnBorrarRen.Size = new System.Drawing.Size(106, 25);
            this.btnBorrarRen.TabIndex = 11;
            this.btnBorrarRen.Text = "Borrar renglón";
            this.btnBorrarRen.Click += new System.EventHandler(this.btnBorrarRen_Click);
            // 
            // chkCOrdenCompra
            // 
            this.chkCOrdenCompra.AutoSize = true;
            this.chkCOrdenCompra.Location = new System.Drawing.Point(514, 40);
            this.chkCOrdenCompra.Name = "chkCOrdenCompra";
            this.chkCOrdenCompra.Size = new System.Drawing.Size(141, 17);
            this.chkCOrdenCompra.TabIndex = 12;
            this.chkCOrdenCompra.Text = "Con orden de compra";
            this.chkCOrdenCompra.CheckedChanged += new System.EventHandler(this.chkCOrdenCompra_CheckedChanged);
            // 
            // txtRef
            // 
            this.txtRef.Location = new System.Drawing.Point(84, 105);
            this.txtRef.Name = "txtRef";
            this.txtRef.Size = new System.Drawing.Size(150, 20);
            this.txtRef.TabIndex = 12;
            // 
            // lblRef
            // 
            this.lblRef.AutoSize = true;
            this.lblRef.Location = new System.Drawing.Point(6, 108);
            this.lblRef.Name = "lblRef";
            this.lblRef.Size = new System.Drawing.Size(72, 13);
            this.lblRef.TabIndex = 13;
            this.lblRef.Text = "Referencia:";
            // 
            // chkVisto
            // 
            this.chkVisto.AutoSize = true;
            this.chkVisto.Location = new System.Drawing.Point(240, 108);
            this.chkVisto.Name = "chkVisto";
            this.chkVisto.Size = new System.Drawing.Size(55, 17);
            this.chkVisto.TabIndex = 14;
            this.chkVisto.Text = "Visto";
            this.chkVisto.CheckedChanged += new System.EventHandler(this.chkVisto_CheckedChanged);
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
            this.pnlTotales.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTotales.Location = new System.Drawing.Point(0, 0);
            this.pnlTotales.Name = "pnlTotales";
            this.pnlTotales.Size = new System.Drawing.Size(1142, 98);
            this.pnlTotales.TabIndex = 0;
            this.pnlTotales.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTotales_Paint);
            // 
            // cmbSolicitante
            // 
            this.cmbSolicitante.Location = new System.Drawing.Point(358, 37);
            this.cmbSolicitante.Name = "cmbSolicitante";
            this.cmbSolicitante.Size = new System.Drawing.Size(150, 21);
            this.cmbSolicitante.TabIndex = 13;
            // 
            // chkSolicitante
            // 
            this.chkSolicitante.AutoSize = true;
            this.chkSolicitante.Location = new System.Drawing.Point(254, 40);
            this.chkSolicitante.Name = "chkSolicitante";
            this.chkSolicitante.Size = new System.Drawing.Size(98, 17);
            this.chkSolicitante.TabIndex = 14;
            this.chkSolicitante.Text = "Solicitante:";
            this.chkSolicitante.CheckedChanged += new System.EventHandler(this.chkSolicitante_CheckedChanged);
            // 
            // btnBuscarDoc
            // 
            this.btnBuscarDoc.Location = new System.Drawing.Point(574, 165);
            this.btnBuscarDoc.Name = "btnBuscarDoc";
            this.btnBuscarDoc.Size = new System.Drawing.Size(150, 25);
            this.btnBuscarDoc.TabIndex = 15;
            this.btnBuscarDoc.Text = "Adjuntar documento...";
            this.btnBuscarDoc.Click += new System.EventHandler(this.btnBuscarDoc_Click);
            // 
            // btnVerPDFCoti
            // 
            this.btnVerPDFCoti.Location = new System.Drawing.Point(836, 165);
            this.btnVerPDFCoti.Name = "btnVerPDFCoti";
            this.btnVerPDFCoti.Size = new System.Drawing.Size(106, 25);
            this.btnVerPDFCoti.TabIndex = 16;
            this.btnVerPDFCoti.Text = "PDF cotización";
            this.btnVerPDFCoti.Click += new System.EventHandler(this.btnVerPDFCoti_Click);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label12);
            this.panel7.Location = new System.Drawing.Point(270, 6);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(102, 30);
            this.panel7.TabIndex = 17;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 9);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 15);
            this.label12.TabIndex = 0;
            this.label12.Text = "Solicitud:";
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label19);
            this.panel1.Location = new System.Drawing.Point(6, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(102, 30);
            this.panel1.TabIndex = 18;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 9);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(90, 15);
            this.label19.TabIndex = 0;
            this.label19.Text = "Cotización:";
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // btnCamExt
            // 
            this.btnCamExt.Location = new System.Drawing.Point(474, 165);
            this.btnCamExt.Name = "btnCamExt";
            this.btnCamExt.Size = new System.Drawing.Size(94, 25);
            this.btnCamExt.TabIndex = 19;
            this.btnCamExt.Text = "Campos extra";
            this.btnCamExt.Click += new System.EventHandler(this.btnCamExt_Click);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.txtImporteDLLS);
            this.panel11.Location = new System.Drawing.Point(164, 6);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(272, 30);
            this.panel11.TabIndex = 0;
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
            // panel12
            // 
            this.panel12.Controls.Add(this.label26);
            this.panel12.Location = new System.Drawing.Point(6, 6);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(152, 30);
            this.panel12.TabIndex = 1;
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
            // panel9
            // 
            this.panel9.Controls.Add(this.txtImporte);
            this.panel9.Location = new System.Drawing.Point(600, 6);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(272, 30);
            this.panel9.TabIndex = 2;
            // 
            // txtImporte
            // 
            this.txtImporte.Location = new System.Drawing.Point(6, 9);
            this.txtImporte.Name = "txtImporte";
            this.txtImporte.Size = new System.Drawing.Size(260, 15);
            this.txtImporte.TabIndex = 0;
            this.txtImporte.Text = "0.00";
            this.txtImporte.AutoSize = false;
            this.txtImporte.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtImporte_KeyPress);
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.label24);
            this.panel10.Location = new System.Drawing.Point(442, 6);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(152, 30);
            this.panel10.TabIndex = 3;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 9);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(140, 15);
            this.label24.TabIndex = 0;
            this.label24.Text = "Importe:";
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.label1);
            this.panel16.Location = new System.Drawing.Point(270, 42);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(102, 30);
            this.panel16.TabIndex = 20;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Proveedor:";
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // plSubTotal
            // 
            this.plSubTotal.Controls.Add(this.panel18);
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
            // panel18
            // 
            this.panel18.Controls.Add(this.lblSubTotal);
            this.panel18.Location = new System.Drawing.Point(6, 6);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(71, 28);
            this.panel18.TabIndex = 1;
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
            this.lblSubTotal.Click += new System.EventHandler(this.lblSubTotal_Click);
            // 
            // plIVA
            // 
            this.plIVA.Controls.Add(this.panel20);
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
            // panel20
            // 
            this.panel20.Controls.Add(this.lblIVA);
            this.panel20.Location = new System.Drawing.Point(6, 6);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(40, 28);
            this.panel20.TabIndex = 1;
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
            this.plImpuesto2.Controls.Add(this.panel22);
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
            // panel22
            // 
            this.panel22.Controls.Add(this.lblImp2);
            this.panel22.Location = new System.Drawing.Point(6, 6);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(84, 28);
            this.panel22.TabIndex = 1;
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
            this.plImpuesto3.Controls.Add(this.panel24);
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
            // panel24
            // 
            this.panel24.Controls.Add(this.lblImp3);
            this.panel24.Location = new System.Drawing.Point(6, 6);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(84, 28);
            this.panel24.TabIndex = 1;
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
            this.plRetencionIVA.Controls.Add(this.panel26);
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
            // panel26
            // 
            this.panel26.Controls.Add(this.lblRetIVA);
            this.panel26.Location = new System.Drawing.Point(6, 6);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(71, 28);
            this.panel26.TabIndex = 1;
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
            // plDescuento2
            // 
            this.plDescuento2.Controls.Add(this.panel30);
            this.plDescuento2.Controls.Add(this.lblCantDesc2);
            this.plDescuento2.Location = new System.Drawing.Point(190, 52);
            this.plDescuento2.Name = "plDescuento2";
            this.plDescuento2.Size = new System.Drawing.Size(178, 40);
            this.plDescuento2.TabIndex = 6;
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
            this.lblDesc2.Click += new System.EventHandler(this.lblDesc2_Click);
            // 
            // plDescuento1
            // 
            this.plDescuento1.Controls.Add(this.panel32);
            this.plDescuento1.Controls.Add(this.lblCantDesc);
            this.plDescuento1.Location = new System.Drawing.Point(6, 52);
            this.plDescuento1.Name = "plDescuento1";
            this.plDescuento1.Size = new System.Drawing.Size(178, 40);
            this.plDescuento1.TabIndex = 7;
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
            // plDescuento4
            // 
            this.plDescuento4.Controls.Add(this.panel34);
            this.plDescuento4.Controls.Add(this.lblCantDesc4);
            this.plDescuento4.Location = new System.Drawing.Point(558, 52);
            this.plDescuento4.Name = "plDescuento4";
            this.plDescuento4.Size = new System.Drawing.Size(178, 40);
            this.plDescuento4.TabIndex = 8;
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
            // plDescuento3
            // 
            this.plDescuento3.Controls.Add(this.panel36);
            this.plDescuento3.Controls.Add(this.lblCantDesc3);
            this.plDescuento3.Location = new System.Drawing.Point(374, 52);
            this.plDescuento3.Name = "plDescuento3";
            this.plDescuento3.Size = new System.Drawing.Size(178, 40);
            this.plDescuento3.TabIndex = 9;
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
            // dgvDetalle
            // 
            this.dgvDetalle.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cID,
            this.cTipo,
            this.cCodigo,
            this.cProducto,
            this.cFechaEntrega,
            this.cCantidad,
            this.cUM,
            this.cIDUnidad,
            this.cPrecioUnitario,
            this.cSubtotal});
            this.dgvDetalle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDetalle.Location = new System.Drawing.Point(0, 0);
            this.dgvDetalle.Name = "dgvDetalle";
            this.dgvDetalle.AllowUserToAddRows = false;
            this.dgvDetalle.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetalle.Size = new System.Drawing.Size(1142, 311);
            this.dgvDetalle.TabIndex = 0;
            this.dgvDetalle.AllowUserToAddRows = false;
            this.dgvDetalle.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvDetalle_ColumnWidthChanged);
            this.dgvDetalle.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvDetalle_EditingControlShowing);
            this.dgvDetalle.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvDetalle_CellValidating);
            this.dgvDetalle.DoubleClick += new System.EventHandler(this.dgvDetalle_DoubleClick);
            this.dgvDetalle.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetalle_CellEndEdit);
            this.dgvDetalle.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetalle_CellDoubleClick);
            this.dgvDetalle.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvDetalle_CellFormatting);
            // 
            // pFiltro
            // 
            this.pFiltro.Controls.Add(this.gbBusqueda);
            this.pFiltro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pFiltro.Location = new System.Drawing.Point(6, 6);
            this.pFiltro.Name = "pFiltro";
            this.pFiltro.Size = new System.Drawing.Size(1130, 86);
            this.pFiltro.TabIndex = 0;
            // 
            // plCotizacion
            // 
            this.plCotizacion.Controls.Add(this.panel1);
            this.plCotizacion.Controls.Add(this.txtIdCotizacion);
            this.plCotizacion.Controls.Add(this.panel7);
            this.plCotizacion.Controls.Add(this.txtCotizacion);
            this.plCotizacion.Controls.Add(this.panel3);
            this.plCotizacion.Controls.Add(this.txtEstatus);
            this.plCotizacion.Controls.Add(this.panel16);
            this.plCotizacion.Controls.Add(this.txtProveedor);
            this.plCotizacion.Controls.Add(this.label2);
            this.plCotizacion.Controls.Add(this.dtpConsulta);
            this.plCotizacion.Controls.Add(this.label7);
            this.plCotizacion.Controls.Add(this.dtpFechaEntrega);
            this.plCotizacion.Controls.Add(this.label9);
            this.plCotizacion.Controls.Add(this.rbtnPesos);
            this.plCotizacion.Controls.Add(this.rbtnDolares);
            this.plCotizacion.Controls.Add(this.lbAlmacen);
            this.plCotizacion.Controls.Add(this.cbAlmacen1);
            this.plCotizacion.Controls.Add(this.lblRef);
            this.plCotizacion.Controls.Add(this.txtRef);
            this.plCotizacion.Controls.Add(this.chkVisto);
            this.plCotizacion.Controls.Add(this.panel23);
            this.plCotizacion.Controls.Add(this.txtObservaciones);
            this.plCotizacion.Controls.Add(this.btnAgregar);
            this.plCotizacion.Controls.Add(this.btnBorrarRen);
            this.plCotizacion.Controls.Add(this.btnEditar);
            this.plCotizacion.Controls.Add(this.btnHistPrecios);
            this.plCotizacion.Controls.Add(this.btnCamExt);
            this.plCotizacion.Controls.Add(this.btnBuscarDoc);
            this.plCotizacion.Controls.Add(this.btnVerPDFSoli);
            this.plCotizacion.Controls.Add(this.btnVerPDFCoti);
            this.plCotizacion.Dock = System.Windows.Forms.DockStyle.Top;
            this.plCotizacion.Location = new System.Drawing.Point(0, 0);
            this.plCotizacion.Name = "plCotizacion";
            this.plCotizacion.Size = new System.Drawing.Size(1142, 196);
            this.plCotizacion.TabIndex = 1;
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.txtTC);
            this.panel15.Location = new System.Drawing.Point(6, 42);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(162, 32);
            this.panel15.TabIndex = 4;
            // 
            // txtTC
            // 
            this.txtTC.Location = new System.Drawing.Point(6, 6);
            this.txtTC.Name = "txtTC";
            this.txtTC.Size = new System.Drawing.Size(150, 20);
            this.txtTC.TabIndex = 0;
            this.txtTC.TextChanged += new System.EventHandler(this.txtTC_TextChanged);
            this.txtTC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTC_KeyPress);
            // 
            // panel14
            // 
            this.panel14.Location = new System.Drawing.Point(784, 116);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(40, 20);
            this.panel14.TabIndex = 5;
            // 
            // panel19
            // 
            this.panel19.Location = new System.Drawing.Point(830, 116);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(40, 20);
            this.panel19.TabIndex = 6;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lblNombreP);
            this.panel6.Location = new System.Drawing.Point(768, 42);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(272, 30);
            this.panel6.TabIndex = 7;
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
            // panel8
            // 
            this.panel8.Controls.Add(this.label23);
            this.panel8.Location = new System.Drawing.Point(610, 42);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(152, 30);
            this.panel8.TabIndex = 8;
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
            // panel4
            // 
            this.panel4.Controls.Add(this.lblProy);
            this.panel4.Location = new System.Drawing.Point(332, 42);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(272, 30);
            this.panel4.TabIndex = 9;
            // 
            // lblProy
            // 
            this.lblProy.Location = new System.Drawing.Point(6, 9);
            this.lblProy.Name = "lblProy";
            this.lblProy.Size = new System.Drawing.Size(260, 15);
            this.lblProy.TabIndex = 0;
            this.lblProy.Text = "";
            this.lblProy.AutoSize = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.Proyecto);
            this.panel5.Location = new System.Drawing.Point(174, 42);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(152, 30);
            this.panel5.TabIndex = 10;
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
            // panel2
            // 
            this.panel2.Controls.Add(this.lblMenEstCorr);
            this.panel2.Location = new System.Drawing.Point(6, 116);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(272, 30);
            this.panel2.TabIndex = 11;
            // 
            // lblMenEstCorr
            // 
            this.lblMenEstCorr.Location = new System.Drawing.Point(6, 9);
            this.lblMenEstCorr.Name = "lblMenEstCorr";
            this.lblMenEstCorr.Size = new System.Drawing.Size(260, 15);
            this.lblMenEstCorr.TabIndex = 0;
            this.lblMenEstCorr.Text = "";
            this.lblMenEstCorr.AutoSize = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label20);
            this.panel3.Location = new System.Drawing.Point(6, 42);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(102, 30);
            this.panel3.TabIndex = 21;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 9);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(90, 15);
            this.label20.TabIndex = 0;
            this.label20.Text = "Estatus:";
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // btnAgregar
            // 
            this.btnAgregar.Location = new System.Drawing.Point(6, 165);
            this.btnAgregar.Name = "btnAgregar";
            this.btnAgregar.Size = new System.Drawing.Size(119, 25);
            this.btnAgregar.TabIndex = 22;
            this.btnAgregar.Text = "Agregar producto";
            this.btnAgregar.Click += new System.EventHandler(this.btnAgregar_Click);
            // 
            // lbAlmacen
            // 
            this.lbAlmacen.AutoSize = true;
            this.lbAlmacen.Location = new System.Drawing.Point(607, 81);
            this.lbAlmacen.Name = "lbAlmacen";
            this.lbAlmacen.Size = new System.Drawing.Size(53, 13);
            this.lbAlmacen.TabIndex = 23;
            this.lbAlmacen.Text = "Almacén:";
            // 
            // dgvSolicitudes
            // 
            this.dgvSolicitudes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSolicitudes.Location = new System.Drawing.Point(0, 0);
            this.dgvSolicitudes.Name = "dgvSolicitudes";
            this.dgvSolicitudes.AllowUserToAddRows = false;
            this.dgvSolicitudes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSolicitudes.Size = new System.Drawing.Size(1142, 757);
            this.dgvSolicitudes.TabIndex = 0;
            this.dgvSolicitudes.Visible = false;
            // 
            // cID
            // 
            this.cID.HeaderText = "ID";
            this.cID.Name = "cID";
            this.cID.Visible = false;
            // 
            // cTipo
            // 
            this.cTipo.HeaderText = "Tipo";
            this.cTipo.Name = "cTipo";
            // 
            // cCodigo
            // 
            this.cCodigo.HeaderText = "Código";
            this.cCodigo.Name = "cCodigo";
            // 
            // cProducto
            // 
            this.cProducto.HeaderText = "Producto";
            this.cProducto.Name = "cProducto";
            // 
            // cFechaEntrega
            // 
            this.cFechaEntrega.HeaderText = "Fecha de entrega";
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
            // cIDUnidad
            // 
            this.cIDUnidad.HeaderText = "ID unidad";
            this.cIDUnidad.Name = "cIDUnidad";
            this.cIDUnidad.Visible = false;
            // 
            // cPrecioUnitario
            // 
            this.cPrecioUnitario.HeaderText = "Precio unitario";
            this.cPrecioUnitario.Name = "cPrecioUnitario";
            // 
            // cSubtotal
            // 
            this.cSubtotal.HeaderText = "Subtotal";
            this.cSubtotal.Name = "cSubtotal";
            // 
            // pBusqueda
            // 
            this.pBusqueda.Controls.Add(this.pFiltro);
            this.pBusqueda.Dock = System.Windows.Forms.DockStyle.Top;
            this.pBusqueda.Location = new System.Drawing.Point(0, 0);
            this.pBusqueda.Name = "pBusqueda";
            this.pBusqueda.Size = new System.Drawing.Size(1142, 104);
            this.pBusqueda.TabIndex = 0;
            // 
            // txtIdCotizacion
            // 
            this.txtIdCotizacion.Location = new System.Drawing.Point(114, 6);
            this.txtIdCotizacion.Name = "txtIdCotizacion";
            this.txtIdCotizacion.Size = new System.Drawing.Size(150, 20);
            this.txtIdCotizacion.TabIndex = 24;
            // 
            // txtProveedor
            // 
            this.txtProveedor.Location = new System.Drawing.Point(378, 42);
            this.txtProveedor.Name = "txtProveedor";
            this.txtProveedor.Size = new System.Drawing.Size(300, 20);
            this.txtProveedor.TabIndex = 25;
            // 
            // txtCotizacion
            // 
            this.txtCotizacion.Location = new System.Drawing.Point(378, 6);
            this.txtCotizacion.Name = "txtCotizacion";
            this.txtCotizacion.Size = new System.Drawing.Size(150, 20);
            this.txtCotizacion.TabIndex = 26;
            // 
            // txtEstatus
            // 
            this.txtEstatus.Location = new System.Drawing.Point(114, 42);
            this.txtEstatus.Name = "txtEstatus";
            this.txtEstatus.Size = new System.Drawing.Size(150, 20);
            this.txtEstatus.TabIndex = 27;
            // 
            // dtpConsulta
            // 
            this.dtpConsulta.Location = new System.Drawing.Point(53, 78);
            this.dtpConsulta.Name = "dtpConsulta";
            this.dtpConsulta.Size = new System.Drawing.Size(120, 20);
            this.dtpConsulta.TabIndex = 28;
            this.dtpConsulta.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpCotizaciones);
            this.tabControl1.Controls.Add(this.tpDetalle);
            this.tabControl1.Controls.Add(this.tpNotificaciones);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1150, 783);
            this.tabControl1.TabIndex = 0;
            // 
            // tpCotizaciones
            // 
            this.tpCotizaciones.Controls.Add(this.panel43);
            this.tpCotizaciones.Controls.Add(this.pBusqueda);
            this.tpCotizaciones.Location = new System.Drawing.Point(4, 22);
            this.tpCotizaciones.Padding = new System.Windows.Forms.Padding(3);
            this.tpCotizaciones.Name = "tpCotizaciones";
            this.tpCotizaciones.Size = new System.Drawing.Size(1142, 757);
            this.tpCotizaciones.TabIndex = 0;
            this.tpCotizaciones.Text = "Cotizaciones";
            // 
            // tpNotificaciones
            // 
            this.tpNotificaciones.Controls.Add(this.dgvSolicitudes);
            this.tpNotificaciones.Controls.Add(this.dgvNotificacionSolicitudes);
            this.tpNotificaciones.Location = new System.Drawing.Point(4, 22);
            this.tpNotificaciones.Padding = new System.Windows.Forms.Padding(3);
            this.tpNotificaciones.Name = "tpNotificaciones";
            this.tpNotificaciones.Size = new System.Drawing.Size(1142, 757);
            this.tpNotificaciones.TabIndex = 1;
            this.tpNotificaciones.Text = "Notificaciones";
            // 
            // panel25
            // 
            this.panel25.Controls.Add(this.txtDocSolicitud);
            this.panel25.Location = new System.Drawing.Point(164, 80);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(272, 30);
            this.panel25.TabIndex = 12;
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
            // panel27
            // 
            this.panel27.Controls.Add(this.label4);
            this.panel27.Location = new System.Drawing.Point(6, 80);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(152, 30);
            this.panel27.TabIndex = 13;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(140, 15);
            this.label4.TabIndex = 0;
            this.label4.Text = "Documento solicitud:";
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // panel29
            // 
            this.panel29.Controls.Add(this.txtDocCot);
            this.panel29.Location = new System.Drawing.Point(600, 80);
            this.panel29.Name = "panel29";
            this.panel29.Size = new System.Drawing.Size(272, 30);
            this.panel29.TabIndex = 14;
            // 
            // txtDocCot
            // 
            this.txtDocCot.Location = new System.Drawing.Point(6, 9);
            this.txtDocCot.Name = "txtDocCot";
            this.txtDocCot.Size = new System.Drawing.Size(260, 15);
            this.txtDocCot.TabIndex = 0;
            this.txtDocCot.Text = "";
            this.txtDocCot.AutoSize = false;
            // 
            // panel31
            // 
            this.panel31.Controls.Add(this.label8);
            this.panel31.Location = new System.Drawing.Point(442, 80);
            this.panel31.Name = "panel31";
            this.panel31.Size = new System.Drawing.Size(152, 30);
            this.panel31.TabIndex = 15;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(140, 15);
            this.label8.TabIndex = 0;
            this.label8.Text = "Documento cotización:";
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // panel33
            // 
            this.panel33.Location = new System.Drawing.Point(442, 116);
            this.panel33.Name = "panel33";
            this.panel33.Size = new System.Drawing.Size(40, 20);
            this.panel33.TabIndex = 16;
            // 
            // panel35
            // 
            this.panel35.Controls.Add(this.label3);
            this.panel35.Location = new System.Drawing.Point(878, 80);
            this.panel35.Name = "panel35";
            this.panel35.Size = new System.Drawing.Size(152, 30);
            this.panel35.TabIndex = 17;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(140, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "Estatus correo:";
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // panel37
            // 
            this.panel37.Location = new System.Drawing.Point(646, 116);
            this.panel37.Name = "panel37";
            this.panel37.Size = new System.Drawing.Size(40, 20);
            this.panel37.TabIndex = 18;
            // 
            // panel39
            // 
            this.panel39.Controls.Add(this.label5);
            this.panel39.Location = new System.Drawing.Point(284, 116);
            this.panel39.Name = "panel39";
            this.panel39.Size = new System.Drawing.Size(152, 30);
            this.panel39.TabIndex = 19;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(140, 15);
            this.label5.TabIndex = 0;
            this.label5.Text = "";
            // 
            // panel40
            // 
            this.panel40.Location = new System.Drawing.Point(692, 116);
            this.panel40.Name = "panel40";
            this.panel40.Size = new System.Drawing.Size(40, 20);
            this.panel40.TabIndex = 20;
            // 
            // panel41
            // 
            this.panel41.Controls.Add(this.label6);
            this.panel41.Location = new System.Drawing.Point(488, 116);
            this.panel41.Name = "panel41";
            this.panel41.Size = new System.Drawing.Size(152, 30);
            this.panel41.TabIndex = 21;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(140, 15);
            this.label6.TabIndex = 0;
            this.label6.Text = "";
            // 
            // panel13
            // 
            this.panel13.Location = new System.Drawing.Point(738, 116);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(40, 20);
            this.panel13.TabIndex = 22;
            // 
            // gbBusqueda
            // 
            this.gbBusqueda.Controls.Add(this.chkCotizacion);
            this.gbBusqueda.Controls.Add(this.txtCotizacionB);
            this.gbBusqueda.Controls.Add(this.chkProveedor);
            this.gbBusqueda.Controls.Add(this.cmbProveedores);
            this.gbBusqueda.Controls.Add(this.btnBuscarProveedor);
            this.gbBusqueda.Controls.Add(this.chkFecha);
            this.gbBusqueda.Controls.Add(this.dtpFechaB);
            this.gbBusqueda.Controls.Add(this.chkDepartamento);
            this.gbBusqueda.Controls.Add(this.cmbDepartamentos);
            this.gbBusqueda.Controls.Add(this.chkPrioridad);
            this.gbBusqueda.Controls.Add(this.cmbPrioridad);
            this.gbBusqueda.Controls.Add(this.chkSolicitante);
            this.gbBusqueda.Controls.Add(this.cmbSolicitante);
            this.gbBusqueda.Controls.Add(this.chkCOrdenCompra);
            this.gbBusqueda.Controls.Add(this.btnBuscar);
            this.gbBusqueda.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbBusqueda.Location = new System.Drawing.Point(6, 6);
            this.gbBusqueda.Name = "gbBusqueda";
            this.gbBusqueda.Size = new System.Drawing.Size(1118, 68);
            this.gbBusqueda.TabIndex = 0;
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.label11);
            this.panel17.Location = new System.Drawing.Point(878, 6);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(152, 30);
            this.panel17.TabIndex = 23;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 9);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(140, 15);
            this.label11.TabIndex = 0;
            this.label11.Text = "Tipo de cambio:";
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // tpDetalle
            // 
            this.tpDetalle.Controls.Add(this.panel21);
            this.tpDetalle.Controls.Add(this.pnlTotales);
            this.tpDetalle.Controls.Add(this.tableLayoutPanel1);
            this.tpDetalle.Controls.Add(this.plCotizacion);
            this.tpDetalle.Location = new System.Drawing.Point(4, 22);
            this.tpDetalle.Padding = new System.Windows.Forms.Padding(3);
            this.tpDetalle.Name = "tpDetalle";
            this.tpDetalle.Size = new System.Drawing.Size(1142, 757);
            this.tpDetalle.TabIndex = 2;
            this.tpDetalle.Text = "Detalle";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Controls.Add(this.panel12);
            this.tableLayoutPanel1.Controls.Add(this.panel11);
            this.tableLayoutPanel1.Controls.Add(this.panel10);
            this.tableLayoutPanel1.Controls.Add(this.panel9);
            this.tableLayoutPanel1.Controls.Add(this.panel17);
            this.tableLayoutPanel1.Controls.Add(this.panel15);
            this.tableLayoutPanel1.Controls.Add(this.panel5);
            this.tableLayoutPanel1.Controls.Add(this.panel4);
            this.tableLayoutPanel1.Controls.Add(this.panel8);
            this.tableLayoutPanel1.Controls.Add(this.panel6);
            this.tableLayoutPanel1.Controls.Add(this.panel27);
            this.tableLayoutPanel1.Controls.Add(this.panel25);
            this.tableLayoutPanel1.Controls.Add(this.panel31);
            this.tableLayoutPanel1.Controls.Add(this.panel29);
            this.tableLayoutPanel1.Controls.Add(this.panel35);
            this.tableLayoutPanel1.Controls.Add(this.panel2);
            this.tableLayoutPanel1.Controls.Add(this.panel39);
            this.tableLayoutPanel1.Controls.Add(this.panel33);
            this.tableLayoutPanel1.Controls.Add(this.panel41);
            this.tableLayoutPanel1.Controls.Add(this.panel37);
            this.tableLayoutPanel1.Controls.Add(this.panel40);
            this.tableLayoutPanel1.Controls.Add(this.panel13);
            this.tableLayoutPanel1.Controls.Add(this.panel14);
            this.tableLayoutPanel1.Controls.Add(this.panel19);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1142, 152);
            this.tableLayoutPanel1.TabIndex = 2;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.AutoSize = true;
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.label13);
            this.panel23.Location = new System.Drawing.Point(6, 131);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(102, 28);
            this.panel23.TabIndex = 29;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 9);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(90, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "Observaciones:";
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // plBarra
            // 
            this.plBarra.Controls.Add(this.btnAceptar);
            this.plBarra.Controls.Add(this.btnCancelar);
            this.plBarra.Controls.Add(this.tsbGenerarOCCotizacionC);
            this.plBarra.Controls.Add(this.tsbModificarCotizacionC);
            this.plBarra.Controls.Add(this.tsbRevPres);
            this.plBarra.Controls.Add(this.tsbCompCot);
            this.plBarra.Controls.Add(this.tsbImprimirCotizacionC);
            this.plBarra.Controls.Add(this.tsbReEnvioCorreo);
            this.plBarra.Controls.Add(this.tsbReaCot);
            this.plBarra.Controls.Add(this.tsbCancelarCotizacionC);
            this.plBarra.Controls.Add(this.TSCBConceptosOC);
            this.plBarra.Controls.Add(this.label10);
            this.plBarra.Controls.Add(this.pictureBox1);
            this.plBarra.Dock = System.Windows.Forms.DockStyle.Top;
            this.plBarra.Location = new System.Drawing.Point(0, 0);
            this.plBarra.Name = "plBarra";
            this.plBarra.Size = new System.Drawing.Size(1150, 64);
            this.plBarra.TabIndex = 0;
            // 
            // tsbGenerarOCCotizacionC
            // 
            this.tsbGenerarOCCotizacionC.Location = new System.Drawing.Point(212, 6);
            this.tsbGenerarOCCotizacionC.Name = "tsbGenerarOCCotizacionC";
            this.tsbGenerarOCCotizacionC.Size = new System.Drawing.Size(162, 25);
            this.tsbGenerarOCCotizacionC.TabIndex = 0;
            this.tsbGenerarOCCotizacionC.Text = "Generar orden de compra";
            this.tsbGenerarOCCotizacionC.Click += new System.EventHandler(this.tsbGenerarOCCotizacionC_Click);
            // 
            // tsbRevPres
            // 
            this.tsbRevPres.Location = new System.Drawing.Point(461, 6);
            this.tsbRevPres.Name = "tsbRevPres";
            this.tsbRevPres.Size = new System.Drawing.Size(137, 25);
            this.tsbRevPres.TabIndex = 1;
            this.tsbRevPres.Text = "Revisar presupuesto";
            this.tsbRevPres.Click += new System.EventHandler(this.tsbRevisarPresupuesto_Click);
            // 
            // tsbReEnvioCorreo
            // 
            this.tsbReEnvioCorreo.Location = new System.Drawing.Point(841, 6);
            this.tsbReEnvioCorreo.Name = "tsbReEnvioCorreo";
            this.tsbReEnvioCorreo.Size = new System.Drawing.Size(113, 25);
            this.tsbReEnvioCorreo.TabIndex = 2;
            this.tsbReEnvioCorreo.Text = "Reenviar correo";
            this.tsbReEnvioCorreo.Click += new System.EventHandler(this.tsbReEnvioCorreo_Click);
            // 
            // tsbReaCot
            // 
            this.tsbReaCot.Location = new System.Drawing.Point(960, 6);
            this.tsbReaCot.Name = "tsbReaCot";
            this.tsbReaCot.Size = new System.Drawing.Size(75, 25);
            this.tsbReaCot.TabIndex = 3;
            this.tsbReaCot.Text = "Reactivar";
            this.tsbReaCot.Click += new System.EventHandler(this.tsbReaCot_Click);
            // 
            // tsbImprimirCotizacionC
            // 
            this.tsbImprimirCotizacionC.Location = new System.Drawing.Point(760, 6);
            this.tsbImprimirCotizacionC.Name = "tsbImprimirCotizacionC";
            this.tsbImprimirCotizacionC.Size = new System.Drawing.Size(75, 25);
            this.tsbImprimirCotizacionC.TabIndex = 4;
            this.tsbImprimirCotizacionC.Text = "Imprimir";
            this.tsbImprimirCotizacionC.Click += new System.EventHandler(this.tsbImprimirCotizacionC_Click);
            // 
            // tsbModificarCotizacionC
            // 
            this.tsbModificarCotizacionC.Location = new System.Drawing.Point(380, 6);
            this.tsbModificarCotizacionC.Name = "tsbModificarCotizacionC";
            this.tsbModificarCotizacionC.Size = new System.Drawing.Size(75, 25);
            this.tsbModificarCotizacionC.TabIndex = 5;
            this.tsbModificarCotizacionC.Text = "Modificar";
            this.tsbModificarCotizacionC.Click += new System.EventHandler(this.tsbModificarCotizacionC_Click);
            // 
            // tsbCancelarCotizacionC
            // 
            this.tsbCancelarCotizacionC.Location = new System.Drawing.Point(1041, 6);
            this.tsbCancelarCotizacionC.Name = "tsbCancelarCotizacionC";
            this.tsbCancelarCotizacionC.Size = new System.Drawing.Size(75, 25);
            this.tsbCancelarCotizacionC.TabIndex = 6;
            this.tsbCancelarCotizacionC.Text = "Cancelar";
            this.tsbCancelarCotizacionC.Click += new System.EventHandler(this.tsbCancelarCotizacionC_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(162, 40);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(4, 13);
            this.label10.TabIndex = 7;
            this.label10.Text = "";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(172, 37);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 25);
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // tsbCompCot
            // 
            this.tsbCompCot.Location = new System.Drawing.Point(604, 6);
            this.tsbCompCot.Name = "tsbCompCot";
            this.tsbCompCot.Size = new System.Drawing.Size(150, 25);
            this.tsbCompCot.TabIndex = 9;
            this.tsbCompCot.Text = "Comparar cotizaciones";
            this.tsbCompCot.Click += new System.EventHandler(this.tsbCompCot_Click);
            // 
            // TSCBConceptosOC
            // 
            this.TSCBConceptosOC.Location = new System.Drawing.Point(6, 37);
            this.TSCBConceptosOC.Name = "TSCBConceptosOC";
            this.TSCBConceptosOC.Size = new System.Drawing.Size(150, 21);
            this.TSCBConceptosOC.TabIndex = 10;
            // 
            // panel43
            // 
            this.panel43.Controls.Add(this.dgvCotizaciones);
            this.panel43.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel43.Location = new System.Drawing.Point(0, 0);
            this.panel43.Name = "panel43";
            this.panel43.Size = new System.Drawing.Size(1142, 653);
            this.panel43.TabIndex = 1;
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
            // panel21
            // 
            this.panel21.Controls.Add(this.dgvDetalle);
            this.panel21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel21.Location = new System.Drawing.Point(0, 0);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(1142, 311);
            this.panel21.TabIndex = 3;
            // 
            // dgvNotificacionSolicitudes
            // 
            this.dgvNotificacionSolicitudes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cIDNotificacion,
            this.cIDCotizacion,
            this.cIDUsuario,
            this.cCorreoUsuario,
            this.cFecha,
            this.cCorreoElectronico});
            this.dgvNotificacionSolicitudes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvNotificacionSolicitudes.Location = new System.Drawing.Point(0, 0);
            this.dgvNotificacionSolicitudes.Name = "dgvNotificacionSolicitudes";
            this.dgvNotificacionSolicitudes.AllowUserToAddRows = false;
            this.dgvNotificacionSolicitudes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNotificacionSolicitudes.TabIndex = 1;
            this.dgvNotificacionSolicitudes.ReadOnly = true;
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
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(6, 6);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(75, 25);
            this.btnAceptar.TabIndex = 11;
            this.btnAceptar.Text = "Guardar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(87, 6);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(119, 25);
            this.btnCancelar.TabIndex = 12;
            this.btnCancelar.Text = "Cancelar captura";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmCapturaCotizacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1150, 820);
            this.Controls.Add(this.plBody);
            this.Controls.Add(this.plBarra);
            this.Name = "frmCapturaCotizacion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Captura de cotización";
            this.Load += new System.EventHandler(this.frmCapturaCotizacion_Load);
            this.SizeChanged += new System.EventHandler(this.frmCapturaCotizacion_SizeChanged);
            this.Resize += new System.EventHandler(this.frmCapturaCotizacion_Resize);
            this.MaximumSizeChanged += new System.EventHandler(this.frmCapturaCotizacion_MaximumSizeChanged);
            this.MaximizedBoundsChanged += new System.EventHandler(this.frmCapturaCotizacion_MaximizedBoundsChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCotizaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSolicitudes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotificacionSolicitudes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlTotales.ResumeLayout(false);
            this.pnlTotales.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.plSubTotal.ResumeLayout(false);
            this.plSubTotal.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.plIVA.ResumeLayout(false);
            this.plIVA.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.plImpuesto2.ResumeLayout(false);
            this.plImpuesto2.PerformLayout();
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.plImpuesto3.ResumeLayout(false);
            this.plImpuesto3.PerformLayout();
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.plRetencionIVA.ResumeLayout(false);
            this.plRetencionIVA.PerformLayout();
            this.panel26.ResumeLayout(false);
            this.panel26.PerformLayout();
            this.plRetencionISR.ResumeLayout(false);
            this.plRetencionISR.PerformLayout();
            this.panel28.ResumeLayout(false);
            this.panel28.PerformLayout();
            this.plDescuento2.ResumeLayout(false);
            this.plDescuento2.PerformLayout();
            this.panel30.ResumeLayout(false);
            this.panel30.PerformLayout();
            this.plDescuento1.ResumeLayout(false);
            this.plDescuento1.PerformLayout();
            this.panel32.ResumeLayout(false);
            this.panel32.PerformLayout();
            this.plDescuento4.ResumeLayout(false);
            this.plDescuento4.PerformLayout();
            this.panel34.ResumeLayout(false);
            this.panel34.PerformLayout();
            this.plDescuento3.ResumeLayout(false);
            this.plDescuento3.PerformLayout();
            this.panel36.ResumeLayout(false);
            this.panel36.PerformLayout();
            this.plDescuento5.ResumeLayout(false);
            this.plDescuento5.PerformLayout();
            this.panel38.ResumeLayout(false);
            this.panel38.PerformLayout();
            this.pFiltro.ResumeLayout(false);
            this.pFiltro.PerformLayout();
            this.plCotizacion.ResumeLayout(false);
            this.plCotizacion.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.pBusqueda.ResumeLayout(false);
            this.pBusqueda.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tpCotizaciones.ResumeLayout(false);
            this.tpCotizaciones.PerformLayout();
            this.tpNotificaciones.ResumeLayout(false);
            this.tpNotificaciones.PerformLayout();
            this.panel25.ResumeLayout(false);
            this.panel25.PerformLayout();
            this.panel27.ResumeLayout(false);
            this.panel27.PerformLayout();
            this.panel29.ResumeLayout(false);
            this.panel29.PerformLayout();
            this.panel31.ResumeLayout(false);
            this.panel31.PerformLayout();
            this.panel35.ResumeLayout(false);
            this.panel35.PerformLayout();
            this.panel39.ResumeLayout(false);
            this.panel39.PerformLayout();
            this.panel41.ResumeLayout(false);
            this.panel41.PerformLayout();
            this.gbBusqueda.ResumeLayout(false);
            this.gbBusqueda.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.tpDetalle.ResumeLayout(false);
            this.tpDetalle.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.plBarra.ResumeLayout(false);
            this.plBarra.PerformLayout();
            this.panel43.ResumeLayout(false);
            this.panel43.PerformLayout();
            this.plBody.ResumeLayout(false);
            this.plBody.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
            this.dgvDetalle.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvDetalle_Scroll);

        }

        #endregion

        private System.Windows.Forms.Button btnAceptar;

        private System.Windows.Forms.Button btnCancelar;
    }
}
