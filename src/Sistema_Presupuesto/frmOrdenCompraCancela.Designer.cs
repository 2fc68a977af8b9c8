namespace Sistema_Presupuesto
{
    public partial class frmOrdenCompraCancela : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrdenCompraCancela));
            gbCondicionesBusqueda = new System.Windows.Forms.GroupBox();
            cmbCotizador = new System.Windows.Forms.ComboBox();
            chkCotizador = new System.Windows.Forms.CheckBox();
            cmbSolicitante = new System.Windows.Forms.ComboBox();
            chkSolicitante = new System.Windows.Forms.CheckBox();
            btnBuscarProveedor = new System.Windows.Forms.Button();
            btnBuscar = new System.Windows.Forms.Button();
            cmbProveedores = new System.Windows.Forms.ComboBox();
            chkProveedor = new System.Windows.Forms.CheckBox();
            dtpFechaB = new System.Windows.Forms.DateTimePicker();
            chkFecha = new System.Windows.Forms.CheckBox();
            cmbDepartamentos = new System.Windows.Forms.ComboBox();
            chkDepartamento = new System.Windows.Forms.CheckBox();
            txtCotizacionB = new System.Windows.Forms.TextBox();
            chkCotizacion = new System.Windows.Forms.CheckBox();
            gbDetalleDocumento = new System.Windows.Forms.GroupBox();
            pnlTotales = new System.Windows.Forms.Panel();
            lblDesc5 = new System.Windows.Forms.Label();
            lblCantDesc5 = new System.Windows.Forms.Label();
            lblDesc4 = new System.Windows.Forms.Label();
            lblCantDesc4 = new System.Windows.Forms.Label();
            lblDesc3 = new System.Windows.Forms.Label();
            lblCantDesc3 = new System.Windows.Forms.Label();
            lblDesc2 = new System.Windows.Forms.Label();
            lblCantDesc2 = new System.Windows.Forms.Label();
            lblImp3 = new System.Windows.Forms.Label();
            lblCantImp3 = new System.Windows.Forms.Label();
            lblImp2 = new System.Windows.Forms.Label();
            lblCantImp2 = new System.Windows.Forms.Label();
            lblDescuento = new System.Windows.Forms.Label();
            lblCantDesc = new System.Windows.Forms.Label();
            lblIVA = new System.Windows.Forms.Label();
            lblSubTotal = new System.Windows.Forms.Label();
            lblCantST = new System.Windows.Forms.Label();
            lblCantRIVA = new System.Windows.Forms.Label();
            lblCantIVA = new System.Windows.Forms.Label();
            lblRetISR = new System.Windows.Forms.Label();
            lblRetIVA = new System.Windows.Forms.Label();
            lblCantRISR = new System.Windows.Forms.Label();
            lblEstatusEdiciónProducto = new System.Windows.Forms.Label();
            dgvDetalle = new System.Windows.Forms.DataGridView();
            check = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            colDDetalleOrden = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colFecEnt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colCantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            uniCompra = new System.Windows.Forms.DataGridViewTextBoxColumn();
            unPend = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colUM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colPrecioUnitario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colIVA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colMontoIVA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            PORCIMPT2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            IMPT2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            PORCIMPT3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            IMPT3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colRet1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colMontoRet1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colRet2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colMontoRet2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colDescuento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colMontoDescuento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            PORCDESC2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DESC2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            PORCDESC3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DESC3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            PORCDESC4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DESC4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            PORCDESC5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DESC5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            almacenOC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colMovObservaciones = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colIDUM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            idMovComercial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            label2 = new System.Windows.Forms.Label();
            dtpFechaAutorizacion = new System.Windows.Forms.DateTimePicker();
            lblFechaAutorizo = new System.Windows.Forms.Label();
            txtImporteDLLS = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            txtTC = new System.Windows.Forms.TextBox();
            label8 = new System.Windows.Forms.Label();
            rbtnDolares = new System.Windows.Forms.RadioButton();
            rbtnPesos = new System.Windows.Forms.RadioButton();
            lblFecha = new System.Windows.Forms.Label();
            dtpConsulta = new System.Windows.Forms.DateTimePicker();
            txtImporteMXN = new System.Windows.Forms.TextBox();
            label6 = new System.Windows.Forms.Label();
            txtObservaciones = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            cachedRptSolicitud1 = new CachedRptSolicitud();
            cachedRptSolicitud2 = new CachedRptSolicitud();
            cachedRptSolicitud3 = new CachedRptSolicitud();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            tsbCancelarOrdenCompra = new System.Windows.Forms.ToolStripButton();
            tsbImprimirOrdenCompra = new System.Windows.Forms.ToolStripButton();
            tsbCanLinOC = new System.Windows.Forms.ToolStripButton();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            btnVerPDFSoli = new System.Windows.Forms.Button();
            btnVerPDFCoti = new System.Windows.Forms.Button();
            txtDocSolicitud = new System.Windows.Forms.TextBox();
            label10 = new System.Windows.Forms.Label();
            txtDocCoti = new System.Windows.Forms.TextBox();
            label11 = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            dtpFechEntrega = new System.Windows.Forms.DateTimePicker();
            lblFechEntrega = new System.Windows.Forms.Label();
            dgvCotizaciones = new System.Windows.Forms.DataGridView();
            colOrdenCompra = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colSolicitud = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colDepartamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colGeneracionOrdenCompra = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colPrioridad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colSolicitante = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colEstatusOrdenCompra = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colCodigoProv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colProveedor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colIDComer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colDocSoli = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colDocCoti = new System.Windows.Forms.DataGridViewTextBoxColumn();
            idDocComercial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            codigoCon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            chkVisto = new System.Windows.Forms.CheckBox();
            btnCamExt = new System.Windows.Forms.Button();
            lblRef = new System.Windows.Forms.Label();
            txtRef = new System.Windows.Forms.TextBox();
            btnAutorizaciones = new System.Windows.Forms.Button();
            pBusqueda = new System.Windows.Forms.Panel();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            gbCondicionesBusqueda.SuspendLayout();
            gbDetalleDocumento.SuspendLayout();
            pnlTotales.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvDetalle).BeginInit();
            toolStrip1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvCotizaciones).BeginInit();
            pBusqueda.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // gbCondicionesBusqueda
            // 
            gbCondicionesBusqueda.Controls.Add(cmbCotizador);
            gbCondicionesBusqueda.Controls.Add(chkCotizador);
            gbCondicionesBusqueda.Controls.Add(cmbSolicitante);
            gbCondicionesBusqueda.Controls.Add(chkSolicitante);
            gbCondicionesBusqueda.Controls.Add(btnBuscarProveedor);
            gbCondicionesBusqueda.Controls.Add(btnBuscar);
            gbCondicionesBusqueda.Controls.Add(cmbProveedores);
            gbCondicionesBusqueda.Controls.Add(chkProveedor);
            gbCondicionesBusqueda.Controls.Add(dtpFechaB);
            gbCondicionesBusqueda.Controls.Add(chkFecha);
            gbCondicionesBusqueda.Controls.Add(cmbDepartamentos);
            gbCondicionesBusqueda.Controls.Add(chkDepartamento);
            gbCondicionesBusqueda.Controls.Add(txtCotizacionB);
            gbCondicionesBusqueda.Controls.Add(chkCotizacion);
            gbCondicionesBusqueda.Dock = System.Windows.Forms.DockStyle.Fill;
            gbCondicionesBusqueda.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            gbCondicionesBusqueda.Location = new System.Drawing.Point(10, 0);
            gbCondicionesBusqueda.Name = "gbCondicionesBusqueda";
            gbCondicionesBusqueda.Size = new System.Drawing.Size(336, 605);
            gbCondicionesBusqueda.TabIndex = 2;
            gbCondicionesBusqueda.TabStop = false;
            gbCondicionesBusqueda.Text = "Filtros";
            // 
            // cmbCotizador
            // 
            cmbCotizador.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbCotizador.Enabled = false;
            cmbCotizador.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmbCotizador.FormattingEnabled = true;
            cmbCotizador.Location = new System.Drawing.Point(21, 325);
            cmbCotizador.Name = "cmbCotizador";
            cmbCotizador.Size = new System.Drawing.Size(297, 29);
            cmbCotizador.TabIndex = 14;
            // 
            // chkCotizador
            // 
            chkCotizador.AutoSize = true;
            chkCotizador.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkCotizador.Location = new System.Drawing.Point(21, 295);
            chkCotizador.Name = "chkCotizador";
            chkCotizador.Size = new System.Drawing.Size(96, 25);
            chkCotizador.TabIndex = 15;
            chkCotizador.Text = "Cotizador";
            chkCotizador.UseVisualStyleBackColor = true;
            chkCotizador.CheckedChanged += chkCotizador_CheckedChanged;
            // 
            // cmbSolicitante
            // 
            cmbSolicitante.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbSolicitante.Enabled = false;
            cmbSolicitante.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmbSolicitante.FormattingEnabled = true;
            cmbSolicitante.Location = new System.Drawing.Point(21, 260);
            cmbSolicitante.Name = "cmbSolicitante";
            cmbSolicitante.Size = new System.Drawing.Size(297, 29);
            cmbSolicitante.TabIndex = 12;
            // 
            // chkSolicitante
            // 
            chkSolicitante.AutoSize = true;
            chkSolicitante.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkSolicitante.Location = new System.Drawing.Point(21, 230);
            chkSolicitante.Name = "chkSolicitante";
            chkSolicitante.Size = new System.Drawing.Size(101, 25);
            chkSolicitante.TabIndex = 13;
            chkSolicitante.Text = "Solicitante";
            chkSolicitante.UseVisualStyleBackColor = true;
            chkSolicitante.CheckedChanged += chkSolicitante_CheckedChanged;
            // 
            // btnBuscarProveedor
            // 
            btnBuscarProveedor.Enabled = false;
            btnBuscarProveedor.Image = Sistema_Presupuesto.Properties.Resources.toolBuscar2;
            btnBuscarProveedor.Location = new System.Drawing.Point(289, 129);
            btnBuscarProveedor.Name = "btnBuscarProveedor";
            btnBuscarProveedor.Size = new System.Drawing.Size(29, 29);
            btnBuscarProveedor.TabIndex = 5;
            btnBuscarProveedor.UseVisualStyleBackColor = true;
            btnBuscarProveedor.Click += btnBuscarProveedor_Click;
            // 
            // btnBuscar
            // 
            btnBuscar.Enabled = false;
            btnBuscar.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            btnBuscar.Image = Sistema_Presupuesto.Properties.Resources.toolBuscar;
            btnBuscar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnBuscar.Location = new System.Drawing.Point(220, 360);
            btnBuscar.Name = "btnBuscar";
            btnBuscar.Size = new System.Drawing.Size(98, 29);
            btnBuscar.TabIndex = 6;
            btnBuscar.Text = "Buscar";
            btnBuscar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnBuscar.UseVisualStyleBackColor = true;
            btnBuscar.Click += btnBuscar_Click;
            // 
            // cmbProveedores
            // 
            cmbProveedores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbProveedores.Enabled = false;
            cmbProveedores.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmbProveedores.FormattingEnabled = true;
            cmbProveedores.Location = new System.Drawing.Point(21, 129);
            cmbProveedores.Name = "cmbProveedores";
            cmbProveedores.Size = new System.Drawing.Size(262, 29);
            cmbProveedores.TabIndex = 4;
            // 
            // chkProveedor
            // 
            chkProveedor.AutoSize = true;
            chkProveedor.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkProveedor.Location = new System.Drawing.Point(21, 98);
            chkProveedor.Name = "chkProveedor";
            chkProveedor.Size = new System.Drawing.Size(101, 25);
            chkProveedor.TabIndex = 6;
            chkProveedor.Text = "Proveedor";
            chkProveedor.UseVisualStyleBackColor = true;
            chkProveedor.CheckedChanged += chkProveedor_CheckedChanged;
            // 
            // dtpFechaB
            // 
            dtpFechaB.CustomFormat = "";
            dtpFechaB.Enabled = false;
            dtpFechaB.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dtpFechaB.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpFechaB.Location = new System.Drawing.Point(187, 63);
            dtpFechaB.Name = "dtpFechaB";
            dtpFechaB.Size = new System.Drawing.Size(131, 29);
            dtpFechaB.TabIndex = 3;
            // 
            // chkFecha
            // 
            chkFecha.AutoSize = true;
            chkFecha.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkFecha.Location = new System.Drawing.Point(187, 32);
            chkFecha.Name = "chkFecha";
            chkFecha.Size = new System.Drawing.Size(69, 25);
            chkFecha.TabIndex = 4;
            chkFecha.Text = "Fecha";
            chkFecha.UseVisualStyleBackColor = true;
            chkFecha.CheckedChanged += chkFecha_CheckedChanged;
            // 
            // cmbDepartamentos
            // 
            cmbDepartamentos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbDepartamentos.Enabled = false;
            cmbDepartamentos.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmbDepartamentos.FormattingEnabled = true;
            cmbDepartamentos.Location = new System.Drawing.Point(21, 195);
            cmbDepartamentos.Name = "cmbDepartamentos";
            cmbDepartamentos.Size = new System.Drawing.Size(297, 29);
            cmbDepartamentos.TabIndex = 1;
            // 
            // chkDepartamento
            // 
            chkDepartamento.AutoSize = true;
            chkDepartamento.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkDepartamento.Location = new System.Drawing.Point(21, 164);
            chkDepartamento.Name = "chkDepartamento";
            chkDepartamento.Size = new System.Drawing.Size(129, 25);
            chkDepartamento.TabIndex = 2;
            chkDepartamento.Text = "Departamento";
            chkDepartamento.UseVisualStyleBackColor = true;
            chkDepartamento.CheckedChanged += chkDepartamento_CheckedChanged;
            // 
            // txtCotizacionB
            // 
            txtCotizacionB.Enabled = false;
            txtCotizacionB.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtCotizacionB.Location = new System.Drawing.Point(21, 63);
            txtCotizacionB.Name = "txtCotizacionB";
            txtCotizacionB.Size = new System.Drawing.Size(89, 29);
            txtCotizacionB.TabIndex = 0;
            txtCotizacionB.KeyPress += txtCotizacionB_KeyPress;
            // 
            // chkCotizacion
            // 
            chkCotizacion.AutoSize = true;
            chkCotizacion.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkCotizacion.Location = new System.Drawing.Point(21, 32);
            chkCotizacion.Name = "chkCotizacion";
            chkCotizacion.Size = new System.Drawing.Size(89, 25);
            chkCotizacion.TabIndex = 0;
            chkCotizacion.Text = "Solicitud";
            chkCotizacion.UseVisualStyleBackColor = true;
            chkCotizacion.CheckedChanged += chkCotizacion_CheckedChanged;
            // 
            // gbDetalleDocumento
            // 
            gbDetalleDocumento.Controls.Add(pnlTotales);
            gbDetalleDocumento.Controls.Add(lblEstatusEdiciónProducto);
            gbDetalleDocumento.Controls.Add(dgvDetalle);
            gbDetalleDocumento.Controls.Add(label2);
            gbDetalleDocumento.Dock = System.Windows.Forms.DockStyle.Fill;
            gbDetalleDocumento.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            gbDetalleDocumento.Location = new System.Drawing.Point(3, 402);
            gbDetalleDocumento.Name = "gbDetalleDocumento";
            gbDetalleDocumento.Size = new System.Drawing.Size(680, 210);
            gbDetalleDocumento.TabIndex = 5;
            gbDetalleDocumento.TabStop = false;
            gbDetalleDocumento.Text = "Detalle de Documento";
            // 
            // pnlTotales
            // 
            pnlTotales.Controls.Add(lblDesc5);
            pnlTotales.Controls.Add(lblCantDesc5);
            pnlTotales.Controls.Add(lblDesc4);
            pnlTotales.Controls.Add(lblCantDesc4);
            pnlTotales.Controls.Add(lblDesc3);
            pnlTotales.Controls.Add(lblCantDesc3);
            pnlTotales.Controls.Add(lblDesc2);
            pnlTotales.Controls.Add(lblCantDesc2);
            pnlTotales.Controls.Add(lblImp3);
            pnlTotales.Controls.Add(lblCantImp3);
            pnlTotales.Controls.Add(lblImp2);
            pnlTotales.Controls.Add(lblCantImp2);
            pnlTotales.Controls.Add(lblDescuento);
            pnlTotales.Controls.Add(lblCantDesc);
            pnlTotales.Controls.Add(lblIVA);
            pnlTotales.Controls.Add(lblSubTotal);
            pnlTotales.Controls.Add(lblCantST);
            pnlTotales.Controls.Add(lblCantRIVA);
            pnlTotales.Controls.Add(lblCantIVA);
            pnlTotales.Controls.Add(lblRetISR);
            pnlTotales.Controls.Add(lblRetIVA);
            pnlTotales.Controls.Add(lblCantRISR);
            pnlTotales.Location = new System.Drawing.Point(18, 20);
            pnlTotales.Name = "pnlTotales";
            pnlTotales.Size = new System.Drawing.Size(916, 26);
            pnlTotales.TabIndex = 34;
            pnlTotales.Visible = false;
            // 
            // lblDesc5
            // 
            lblDesc5.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblDesc5.Location = new System.Drawing.Point(756, 2);
            lblDesc5.Name = "lblDesc5";
            lblDesc5.Size = new System.Drawing.Size(113, 13);
            lblDesc5.TabIndex = 38;
            lblDesc5.Text = "Desc % 5";
            lblDesc5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCantDesc5
            // 
            lblCantDesc5.AutoSize = true;
            lblCantDesc5.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblCantDesc5.Location = new System.Drawing.Point(875, 2);
            lblCantDesc5.Name = "lblCantDesc5";
            lblCantDesc5.Size = new System.Drawing.Size(36, 12);
            lblCantDesc5.TabIndex = 39;
            lblCantDesc5.Text = "0.00$";
            // 
            // lblDesc4
            // 
            lblDesc4.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblDesc4.Location = new System.Drawing.Point(595, 12);
            lblDesc4.Name = "lblDesc4";
            lblDesc4.Size = new System.Drawing.Size(113, 13);
            lblDesc4.TabIndex = 36;
            lblDesc4.Text = "Desc % 4";
            lblDesc4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCantDesc4
            // 
            lblCantDesc4.AutoSize = true;
            lblCantDesc4.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblCantDesc4.Location = new System.Drawing.Point(714, 12);
            lblCantDesc4.Name = "lblCantDesc4";
            lblCantDesc4.Size = new System.Drawing.Size(36, 12);
            lblCantDesc4.TabIndex = 37;
            lblCantDesc4.Text = "0.00$";
            // 
            // lblDesc3
            // 
            lblDesc3.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblDesc3.Location = new System.Drawing.Point(595, 2);
            lblDesc3.Name = "lblDesc3";
            lblDesc3.Size = new System.Drawing.Size(113, 13);
            lblDesc3.TabIndex = 34;
            lblDesc3.Text = "Desc % 3";
            lblDesc3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCantDesc3
            // 
            lblCantDesc3.AutoSize = true;
            lblCantDesc3.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblCantDesc3.Location = new System.Drawing.Point(714, 2);
            lblCantDesc3.Name = "lblCantDesc3";
            lblCantDesc3.Size = new System.Drawing.Size(36, 12);
            lblCantDesc3.TabIndex = 35;
            lblCantDesc3.Text = "0.00$";
            // 
            // lblDesc2
            // 
            lblDesc2.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblDesc2.Location = new System.Drawing.Point(447, 12);
            lblDesc2.Name = "lblDesc2";
            lblDesc2.Size = new System.Drawing.Size(100, 13);
            lblDesc2.TabIndex = 32;
            lblDesc2.Text = "Desc % 2";
            lblDesc2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCantDesc2
            // 
            lblCantDesc2.AutoSize = true;
            lblCantDesc2.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblCantDesc2.Location = new System.Drawing.Point(553, 13);
            lblCantDesc2.Name = "lblCantDesc2";
            lblCantDesc2.Size = new System.Drawing.Size(36, 12);
            lblCantDesc2.TabIndex = 33;
            lblCantDesc2.Text = "0.00$";
            // 
            // lblImp3
            // 
            lblImp3.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblImp3.Location = new System.Drawing.Point(151, 12);
            lblImp3.Name = "lblImp3";
            lblImp3.Size = new System.Drawing.Size(100, 13);
            lblImp3.TabIndex = 26;
            lblImp3.Text = "Impuesto % 3";
            lblImp3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCantImp3
            // 
            lblCantImp3.AutoSize = true;
            lblCantImp3.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblCantImp3.Location = new System.Drawing.Point(257, 13);
            lblCantImp3.Name = "lblCantImp3";
            lblCantImp3.Size = new System.Drawing.Size(36, 12);
            lblCantImp3.TabIndex = 27;
            lblCantImp3.Text = "0.00$";
            // 
            // lblImp2
            // 
            lblImp2.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblImp2.Location = new System.Drawing.Point(151, 1);
            lblImp2.Name = "lblImp2";
            lblImp2.Size = new System.Drawing.Size(100, 13);
            lblImp2.TabIndex = 24;
            lblImp2.Text = "Impuesto % 2";
            lblImp2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCantImp2
            // 
            lblCantImp2.AutoSize = true;
            lblCantImp2.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblCantImp2.Location = new System.Drawing.Point(257, 2);
            lblCantImp2.Name = "lblCantImp2";
            lblCantImp2.Size = new System.Drawing.Size(36, 12);
            lblCantImp2.TabIndex = 25;
            lblCantImp2.Text = "0.00$";
            // 
            // lblDescuento
            // 
            lblDescuento.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblDescuento.Location = new System.Drawing.Point(447, 1);
            lblDescuento.Name = "lblDescuento";
            lblDescuento.Size = new System.Drawing.Size(100, 13);
            lblDescuento.TabIndex = 16;
            lblDescuento.Text = "Desc % 1";
            lblDescuento.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCantDesc
            // 
            lblCantDesc.AutoSize = true;
            lblCantDesc.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblCantDesc.Location = new System.Drawing.Point(553, 1);
            lblCantDesc.Name = "lblCantDesc";
            lblCantDesc.Size = new System.Drawing.Size(36, 12);
            lblCantDesc.TabIndex = 19;
            lblCantDesc.Text = "0.00$";
            // 
            // lblIVA
            // 
            lblIVA.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblIVA.Location = new System.Drawing.Point(3, 12);
            lblIVA.Name = "lblIVA";
            lblIVA.Size = new System.Drawing.Size(100, 13);
            lblIVA.TabIndex = 11;
            lblIVA.Text = "IVA";
            lblIVA.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSubTotal
            // 
            lblSubTotal.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSubTotal.Location = new System.Drawing.Point(3, 1);
            lblSubTotal.Name = "lblSubTotal";
            lblSubTotal.Size = new System.Drawing.Size(100, 13);
            lblSubTotal.TabIndex = 10;
            lblSubTotal.Text = "Subtotal";
            lblSubTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCantST
            // 
            lblCantST.AutoSize = true;
            lblCantST.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblCantST.Location = new System.Drawing.Point(109, 2);
            lblCantST.Name = "lblCantST";
            lblCantST.Size = new System.Drawing.Size(36, 12);
            lblCantST.TabIndex = 12;
            lblCantST.Text = "0.00$";
            // 
            // lblCantRIVA
            // 
            lblCantRIVA.AutoSize = true;
            lblCantRIVA.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblCantRIVA.Location = new System.Drawing.Point(405, 13);
            lblCantRIVA.Name = "lblCantRIVA";
            lblCantRIVA.Size = new System.Drawing.Size(36, 12);
            lblCantRIVA.TabIndex = 18;
            lblCantRIVA.Text = "0.00$";
            // 
            // lblCantIVA
            // 
            lblCantIVA.AutoSize = true;
            lblCantIVA.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblCantIVA.Location = new System.Drawing.Point(109, 13);
            lblCantIVA.Name = "lblCantIVA";
            lblCantIVA.Size = new System.Drawing.Size(36, 12);
            lblCantIVA.TabIndex = 13;
            lblCantIVA.Text = "0.00$";
            // 
            // lblRetISR
            // 
            lblRetISR.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblRetISR.Location = new System.Drawing.Point(299, 2);
            lblRetISR.Name = "lblRetISR";
            lblRetISR.Size = new System.Drawing.Size(100, 13);
            lblRetISR.TabIndex = 14;
            lblRetISR.Text = "Retención 1";
            lblRetISR.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRetIVA
            // 
            lblRetIVA.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblRetIVA.Location = new System.Drawing.Point(299, 12);
            lblRetIVA.Name = "lblRetIVA";
            lblRetIVA.Size = new System.Drawing.Size(100, 13);
            lblRetIVA.TabIndex = 15;
            lblRetIVA.Text = "Retención 2";
            lblRetIVA.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCantRISR
            // 
            lblCantRISR.AutoSize = true;
            lblCantRISR.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblCantRISR.Location = new System.Drawing.Point(405, 2);
            lblCantRISR.Name = "lblCantRISR";
            lblCantRISR.Size = new System.Drawing.Size(36, 12);
            lblCantRISR.TabIndex = 17;
            lblCantRISR.Text = "0.00$";
            // 
            // lblEstatusEdiciónProducto
            // 
            lblEstatusEdiciónProducto.AutoSize = true;
            lblEstatusEdiciónProducto.Location = new System.Drawing.Point(924, 256);
            lblEstatusEdiciónProducto.Name = "lblEstatusEdiciónProducto";
            lblEstatusEdiciónProducto.Size = new System.Drawing.Size(0, 21);
            lblEstatusEdiciónProducto.TabIndex = 29;
            // 
            // dgvDetalle
            // 
            dgvDetalle.AllowUserToAddRows = false;
            dgvDetalle.AllowUserToDeleteRows = false;
            dgvDetalle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dgvDetalle.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvDetalle.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgvDetalle.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvDetalle.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { check, colDDetalleOrden, colCodigo, colDesc, colFecEnt, colCantidad, uniCompra, unPend, colUM, colPrecioUnitario, colIVA, colMontoIVA, PORCIMPT2, IMPT2, PORCIMPT3, IMPT3, colRet1, colMontoRet1, colRet2, colMontoRet2, colDescuento, colMontoDescuento, PORCDESC2, DESC2, PORCDESC3, DESC3, PORCDESC4, DESC4, PORCDESC5, DESC5, almacenOC, colMovObservaciones, colIDUM, idMovComercial });
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgvDetalle.DefaultCellStyle = dataGridViewCellStyle3;
            dgvDetalle.Enabled = false;
            dgvDetalle.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dgvDetalle.Location = new System.Drawing.Point(18, 46);
            dgvDetalle.MultiSelect = false;
            dgvDetalle.Name = "dgvDetalle";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvDetalle.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dgvDetalle.RowHeadersVisible = false;
            dgvDetalle.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgvDetalle.Size = new System.Drawing.Size(648, 155);
            dgvDetalle.TabIndex = 9;
            dgvDetalle.CellClick += dgvDetalle_CellClick;
            // 
            // check
            // 
            check.HeaderText = "";
            check.Name = "check";
            check.Width = 20;
            // 
            // colDDetalleOrden
            // 
            colDDetalleOrden.HeaderText = "ID Mov";
            colDDetalleOrden.Name = "colDDetalleOrden";
            colDDetalleOrden.Visible = false;
            // 
            // colCodigo
            // 
            colCodigo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            colCodigo.HeaderText = "Código";
            colCodigo.Name = "colCodigo";
            colCodigo.ReadOnly = true;
            colCodigo.Width = 77;
            // 
            // colDesc
            // 
            colDesc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            colDesc.HeaderText = "Descripción";
            colDesc.Name = "colDesc";
            colDesc.ReadOnly = true;
            colDesc.Width = 90;
            // 
            // colFecEnt
            // 
            colFecEnt.HeaderText = "Fecha de entrega";
            colFecEnt.Name = "colFecEnt";
            colFecEnt.ReadOnly = true;
            // 
            // colCantidad
            // 
            colCantidad.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            colCantidad.DefaultCellStyle = dataGridViewCellStyle6;
            colCantidad.HeaderText = "Cantidad";
            colCantidad.Name = "colCantidad";
            colCantidad.ReadOnly = true;
            colCantidad.Width = 89;
            // 
            // uniCompra
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            uniCompra.DefaultCellStyle = dataGridViewCellStyle7;
            uniCompra.HeaderText = "Cantidad por pedir";
            uniCompra.Name = "uniCompra";
            uniCompra.ReadOnly = true;
            // 
            // unPend
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            unPend.DefaultCellStyle = dataGridViewCellStyle8;
            unPend.HeaderText = "Cantidad de CXP";
            unPend.Name = "unPend";
            unPend.ReadOnly = true;
            // 
            // colUM
            // 
            colUM.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            colUM.DefaultCellStyle = dataGridViewCellStyle9;
            colUM.HeaderText = "U.M.";
            colUM.Name = "colUM";
            colUM.ReadOnly = true;
            colUM.Width = 54;
            // 
            // colPrecioUnitario
            // 
            colPrecioUnitario.HeaderText = "Precio Unitario";
            colPrecioUnitario.Name = "colPrecioUnitario";
            colPrecioUnitario.ReadOnly = true;
            colPrecioUnitario.Width = 137;
            // 
            // colIVA
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            colIVA.DefaultCellStyle = dataGridViewCellStyle10;
            colIVA.HeaderText = "IVA %";
            colIVA.Name = "colIVA";
            colIVA.ReadOnly = true;
            colIVA.Width = 89;
            // 
            // colMontoIVA
            // 
            colMontoIVA.HeaderText = "Monto IVA";
            colMontoIVA.Name = "colMontoIVA";
            colMontoIVA.ReadOnly = true;
            colMontoIVA.Width = 110;
            // 
            // PORCIMPT2
            // 
            PORCIMPT2.HeaderText = "PORCIMPT2";
            PORCIMPT2.Name = "PORCIMPT2";
            PORCIMPT2.ReadOnly = true;
            // 
            // IMPT2
            // 
            IMPT2.HeaderText = "IMPT2";
            IMPT2.Name = "IMPT2";
            IMPT2.ReadOnly = true;
            // 
            // PORCIMPT3
            // 
            PORCIMPT3.HeaderText = "PORCIMPT3";
            PORCIMPT3.Name = "PORCIMPT3";
            PORCIMPT3.ReadOnly = true;
            // 
            // IMPT3
            // 
            IMPT3.HeaderText = "IMPT3";
            IMPT3.Name = "IMPT3";
            IMPT3.ReadOnly = true;
            // 
            // colRet1
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            colRet1.DefaultCellStyle = dataGridViewCellStyle11;
            colRet1.HeaderText = "Retención 1 %";
            colRet1.Name = "colRet1";
            colRet1.ReadOnly = true;
            colRet1.Width = 105;
            // 
            // colMontoRet1
            // 
            colMontoRet1.HeaderText = "Monto Retención 1";
            colMontoRet1.Name = "colMontoRet1";
            colMontoRet1.ReadOnly = true;
            colMontoRet1.Width = 126;
            // 
            // colRet2
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            colRet2.DefaultCellStyle = dataGridViewCellStyle12;
            colRet2.HeaderText = "Retención 2 %";
            colRet2.Name = "colRet2";
            colRet2.ReadOnly = true;
            colRet2.Width = 105;
            // 
            // colMontoRet2
            // 
            colMontoRet2.HeaderText = "Monto Retención 2";
            colMontoRet2.Name = "colMontoRet2";
            colMontoRet2.ReadOnly = true;
            colMontoRet2.Width = 126;
            // 
            // colDescuento
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            colDescuento.DefaultCellStyle = dataGridViewCellStyle13;
            colDescuento.HeaderText = "Descuento 1 %";
            colDescuento.Name = "colDescuento";
            colDescuento.ReadOnly = true;
            colDescuento.Width = 140;
            // 
            // colMontoDescuento
            // 
            colMontoDescuento.HeaderText = "Monto de Descuento 1";
            colMontoDescuento.Name = "colMontoDescuento";
            colMontoDescuento.ReadOnly = true;
            colMontoDescuento.Width = 180;
            // 
            // PORCDESC2
            // 
            PORCDESC2.HeaderText = "PORCDESC2";
            PORCDESC2.Name = "PORCDESC2";
            PORCDESC2.ReadOnly = true;
            // 
            // DESC2
            // 
            DESC2.HeaderText = "DESC2";
            DESC2.Name = "DESC2";
            DESC2.ReadOnly = true;
            // 
            // PORCDESC3
            // 
            PORCDESC3.HeaderText = "PORCDESC3";
            PORCDESC3.Name = "PORCDESC3";
            PORCDESC3.ReadOnly = true;
            // 
            // DESC3
            // 
            DESC3.HeaderText = "DESC3";
            DESC3.Name = "DESC3";
            DESC3.ReadOnly = true;
            // 
            // PORCDESC4
            // 
            PORCDESC4.HeaderText = "PORCDESC4";
            PORCDESC4.Name = "PORCDESC4";
            PORCDESC4.ReadOnly = true;
            // 
            // DESC4
            // 
            DESC4.HeaderText = "DESC4";
            DESC4.Name = "DESC4";
            DESC4.ReadOnly = true;
            // 
            // PORCDESC5
            // 
            PORCDESC5.HeaderText = "PORCDESC5";
            PORCDESC5.Name = "PORCDESC5";
            PORCDESC5.ReadOnly = true;
            // 
            // DESC5
            // 
            DESC5.HeaderText = "DESC5";
            DESC5.Name = "DESC5";
            DESC5.ReadOnly = true;
            // 
            // almacenOC
            // 
            almacenOC.HeaderText = "almacenOC";
            almacenOC.Name = "almacenOC";
            almacenOC.ReadOnly = true;
            almacenOC.Visible = false;
            // 
            // colMovObservaciones
            // 
            colMovObservaciones.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            colMovObservaciones.HeaderText = "Observaciones";
            colMovObservaciones.Name = "colMovObservaciones";
            colMovObservaciones.ReadOnly = true;
            colMovObservaciones.Width = 128;
            // 
            // colIDUM
            // 
            colIDUM.HeaderText = "ID Unidad Medida";
            colIDUM.Name = "colIDUM";
            colIDUM.Visible = false;
            // 
            // idMovComercial
            // 
            idMovComercial.HeaderText = "idMovComercial";
            idMovComercial.Name = "idMovComercial";
            idMovComercial.Visible = false;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label2.Location = new System.Drawing.Point(14, 22);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(89, 21);
            label2.TabIndex = 12;
            label2.Text = "Productos";
            // 
            // dtpFechaAutorizacion
            // 
            dtpFechaAutorizacion.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            dtpFechaAutorizacion.CustomFormat = "";
            dtpFechaAutorizacion.Enabled = false;
            dtpFechaAutorizacion.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dtpFechaAutorizacion.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpFechaAutorizacion.Location = new System.Drawing.Point(399, 287);
            dtpFechaAutorizacion.Name = "dtpFechaAutorizacion";
            dtpFechaAutorizacion.Size = new System.Drawing.Size(115, 29);
            dtpFechaAutorizacion.TabIndex = 27;
            // 
            // lblFechaAutorizo
            // 
            lblFechaAutorizo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            lblFechaAutorizo.AutoSize = true;
            lblFechaAutorizo.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblFechaAutorizo.Location = new System.Drawing.Point(396, 261);
            lblFechaAutorizo.Name = "lblFechaAutorizo";
            lblFechaAutorizo.Size = new System.Drawing.Size(97, 21);
            lblFechaAutorizo.TabIndex = 23;
            lblFechaAutorizo.Text = "Fecha autoriza";
            // 
            // txtImporteDLLS
            // 
            txtImporteDLLS.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            txtImporteDLLS.Enabled = false;
            txtImporteDLLS.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtImporteDLLS.Location = new System.Drawing.Point(263, 343);
            txtImporteDLLS.Name = "txtImporteDLLS";
            txtImporteDLLS.Size = new System.Drawing.Size(115, 29);
            txtImporteDLLS.TabIndex = 20;
            // 
            // label1
            // 
            label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(260, 319);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(105, 21);
            label1.TabIndex = 19;
            label1.Text = "Importe Dólar";
            // 
            // txtTC
            // 
            txtTC.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            txtTC.Enabled = false;
            txtTC.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtTC.Location = new System.Drawing.Point(385, 343);
            txtTC.Name = "txtTC";
            txtTC.Size = new System.Drawing.Size(115, 29);
            txtTC.TabIndex = 4;
            // 
            // label8
            // 
            label8.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label8.Location = new System.Drawing.Point(381, 319);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(119, 21);
            label8.TabIndex = 18;
            label8.Text = "Tipo de Cambio";
            // 
            // rbtnDolares
            // 
            rbtnDolares.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            rbtnDolares.AutoSize = true;
            rbtnDolares.Enabled = false;
            rbtnDolares.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            rbtnDolares.Location = new System.Drawing.Point(580, 344);
            rbtnDolares.Name = "rbtnDolares";
            rbtnDolares.Size = new System.Drawing.Size(81, 25);
            rbtnDolares.TabIndex = 3;
            rbtnDolares.TabStop = true;
            rbtnDolares.Text = "Dólares";
            rbtnDolares.UseVisualStyleBackColor = true;
            rbtnDolares.CheckedChanged += rbtnDolares_CheckedChanged;
            // 
            // rbtnPesos
            // 
            rbtnPesos.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            rbtnPesos.AutoSize = true;
            rbtnPesos.Enabled = false;
            rbtnPesos.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            rbtnPesos.Location = new System.Drawing.Point(506, 344);
            rbtnPesos.Name = "rbtnPesos";
            rbtnPesos.Size = new System.Drawing.Size(68, 25);
            rbtnPesos.TabIndex = 16;
            rbtnPesos.TabStop = true;
            rbtnPesos.Text = "Pesos";
            rbtnPesos.UseVisualStyleBackColor = true;
            rbtnPesos.CheckedChanged += rbtnPesos_CheckedChanged;
            // 
            // lblFecha
            // 
            lblFecha.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            lblFecha.AutoSize = true;
            lblFecha.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblFecha.Location = new System.Drawing.Point(154, 263);
            lblFecha.Name = "lblFecha";
            lblFecha.Size = new System.Drawing.Size(115, 21);
            lblFecha.TabIndex = 14;
            lblFecha.Text = "Fecha consulta";
            // 
            // dtpConsulta
            // 
            dtpConsulta.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            dtpConsulta.CustomFormat = "";
            dtpConsulta.Enabled = false;
            dtpConsulta.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dtpConsulta.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpConsulta.Location = new System.Drawing.Point(157, 287);
            dtpConsulta.Name = "dtpConsulta";
            dtpConsulta.Size = new System.Drawing.Size(115, 29);
            dtpConsulta.TabIndex = 7;
            // 
            // txtImporteMXN
            // 
            txtImporteMXN.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            txtImporteMXN.Enabled = false;
            txtImporteMXN.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtImporteMXN.Location = new System.Drawing.Point(155, 343);
            txtImporteMXN.Name = "txtImporteMXN";
            txtImporteMXN.Size = new System.Drawing.Size(99, 29);
            txtImporteMXN.TabIndex = 2;
            // 
            // label6
            // 
            label6.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label6.Location = new System.Drawing.Point(153, 319);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(104, 21);
            label6.TabIndex = 13;
            label6.Text = "Importe Peso";
            // 
            // txtObservaciones
            // 
            txtObservaciones.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtObservaciones.Enabled = false;
            txtObservaciones.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtObservaciones.Location = new System.Drawing.Point(18, 287);
            txtObservaciones.MaxLength = 8000;
            txtObservaciones.Multiline = true;
            txtObservaciones.Name = "txtObservaciones";
            txtObservaciones.Size = new System.Drawing.Size(133, 85);
            txtObservaciones.TabIndex = 5;
            // 
            // label5
            // 
            label5.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label5.Location = new System.Drawing.Point(14, 263);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(112, 21);
            label5.TabIndex = 10;
            label5.Text = "Observaciones";
            // 
            // toolStrip1
            // 
            toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            toolStrip1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripLabel1, tsbCancelarOrdenCompra, tsbImprimirOrdenCompra, tsbCanLinOC });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(1042, 51);
            toolStrip1.TabIndex = 59;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            toolStripLabel1.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            toolStripLabel1.Image = Sistema_Presupuesto.Properties.Resources.cancelLineLar;
            toolStripLabel1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            toolStripLabel1.Name = "toolStripLabel1";
            toolStripLabel1.Size = new System.Drawing.Size(259, 48);
            toolStripLabel1.Text = "Cancelación de orden de compra";
            // 
            // tsbCancelarOrdenCompra
            // 
            tsbCancelarOrdenCompra.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            tsbCancelarOrdenCompra.Image = Sistema_Presupuesto.Properties.Resources.cancelar;
            tsbCancelarOrdenCompra.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbCancelarOrdenCompra.Name = "tsbCancelarOrdenCompra";
            tsbCancelarOrdenCompra.Size = new System.Drawing.Size(74, 48);
            tsbCancelarOrdenCompra.Text = "Regresar";
            tsbCancelarOrdenCompra.Click += tsbCancelarOrdenCompra_Click;
            // 
            // tsbImprimirOrdenCompra
            // 
            tsbImprimirOrdenCompra.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            tsbImprimirOrdenCompra.Enabled = false;
            tsbImprimirOrdenCompra.Image = Sistema_Presupuesto.Properties.Resources.print;
            tsbImprimirOrdenCompra.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbImprimirOrdenCompra.Name = "tsbImprimirOrdenCompra";
            tsbImprimirOrdenCompra.Size = new System.Drawing.Size(91, 48);
            tsbImprimirOrdenCompra.Text = "Imprimir";
            tsbImprimirOrdenCompra.Click += tsbImprimirOrdenCompra_Click;
            // 
            // tsbCanLinOC
            // 
            tsbCanLinOC.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            tsbCanLinOC.Enabled = false;
            tsbCanLinOC.Image = Sistema_Presupuesto.Properties.Resources.cancelLineLar;
            tsbCanLinOC.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbCanLinOC.Name = "tsbCanLinOC";
            tsbCanLinOC.Size = new System.Drawing.Size(135, 48);
            tsbCanLinOC.Text = "Cancelar Línea";
            tsbCanLinOC.ToolTipText = "Cancelar Línea de la Cotización";
            tsbCanLinOC.Click += tsbCanLinOC_Click;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tableLayoutPanel2.ColumnCount = 4;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            tableLayoutPanel2.Controls.Add(btnVerPDFSoli, 1, 1);
            tableLayoutPanel2.Controls.Add(btnVerPDFCoti, 3, 1);
            tableLayoutPanel2.Controls.Add(txtDocSolicitud, 0, 1);
            tableLayoutPanel2.Controls.Add(label10, 0, 0);
            tableLayoutPanel2.Controls.Add(txtDocCoti, 2, 1);
            tableLayoutPanel2.Controls.Add(label11, 2, 0);
            tableLayoutPanel2.Location = new System.Drawing.Point(18, 147);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel2.Size = new System.Drawing.Size(643, 57);
            tableLayoutPanel2.TabIndex = 60;
            // 
            // btnVerPDFSoli
            // 
            btnVerPDFSoli.Enabled = false;
            btnVerPDFSoli.Font = new System.Drawing.Font("Segoe UI", 12F);
            btnVerPDFSoli.Image = Sistema_Presupuesto.Properties.Resources.pdf;
            btnVerPDFSoli.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnVerPDFSoli.Location = new System.Drawing.Point(250, 24);
            btnVerPDFSoli.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            btnVerPDFSoli.Name = "btnVerPDFSoli";
            btnVerPDFSoli.Size = new System.Drawing.Size(68, 29);
            btnVerPDFSoli.TabIndex = 29;
            btnVerPDFSoli.Text = "Ver";
            btnVerPDFSoli.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnVerPDFSoli.UseVisualStyleBackColor = true;
            btnVerPDFSoli.Click += btnVerPDFSoli_Click;
            // 
            // btnVerPDFCoti
            // 
            btnVerPDFCoti.Enabled = false;
            btnVerPDFCoti.Font = new System.Drawing.Font("Segoe UI", 12F);
            btnVerPDFCoti.Image = Sistema_Presupuesto.Properties.Resources.pdf;
            btnVerPDFCoti.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnVerPDFCoti.Location = new System.Drawing.Point(571, 24);
            btnVerPDFCoti.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            btnVerPDFCoti.Name = "btnVerPDFCoti";
            btnVerPDFCoti.Size = new System.Drawing.Size(68, 29);
            btnVerPDFCoti.TabIndex = 30;
            btnVerPDFCoti.Text = "Ver";
            btnVerPDFCoti.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnVerPDFCoti.UseVisualStyleBackColor = true;
            btnVerPDFCoti.Click += btnVerPDFCoti_Click;
            // 
            // txtDocSolicitud
            // 
            txtDocSolicitud.Dock = System.Windows.Forms.DockStyle.Top;
            txtDocSolicitud.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtDocSolicitud.Location = new System.Drawing.Point(0, 24);
            txtDocSolicitud.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            txtDocSolicitud.Name = "txtDocSolicitud";
            txtDocSolicitud.ReadOnly = true;
            txtDocSolicitud.Size = new System.Drawing.Size(247, 29);
            txtDocSolicitud.TabIndex = 9;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Dock = System.Windows.Forms.DockStyle.Left;
            label10.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label10.Location = new System.Drawing.Point(0, 0);
            label10.Margin = new System.Windows.Forms.Padding(0);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(155, 21);
            label10.TabIndex = 27;
            label10.Text = "Documento solicitud";
            // 
            // txtDocCoti
            // 
            txtDocCoti.Dock = System.Windows.Forms.DockStyle.Top;
            txtDocCoti.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtDocCoti.Location = new System.Drawing.Point(321, 24);
            txtDocCoti.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            txtDocCoti.Name = "txtDocCoti";
            txtDocCoti.ReadOnly = true;
            txtDocCoti.Size = new System.Drawing.Size(247, 29);
            txtDocCoti.TabIndex = 10;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Dock = System.Windows.Forms.DockStyle.Left;
            label11.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label11.Location = new System.Drawing.Point(321, 0);
            label11.Margin = new System.Windows.Forms.Padding(0);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(167, 21);
            label11.TabIndex = 28;
            label11.Text = "Documento Cotizacion";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(dtpFechEntrega);
            groupBox1.Controls.Add(lblFechEntrega);
            groupBox1.Controls.Add(dgvCotizaciones);
            groupBox1.Controls.Add(chkVisto);
            groupBox1.Controls.Add(btnCamExt);
            groupBox1.Controls.Add(lblRef);
            groupBox1.Controls.Add(txtRef);
            groupBox1.Controls.Add(btnAutorizaciones);
            groupBox1.Controls.Add(tableLayoutPanel2);
            groupBox1.Controls.Add(txtImporteDLLS);
            groupBox1.Controls.Add(rbtnDolares);
            groupBox1.Controls.Add(dtpFechaAutorizacion);
            groupBox1.Controls.Add(rbtnPesos);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(txtObservaciones);
            groupBox1.Controls.Add(txtTC);
            groupBox1.Controls.Add(label8);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(lblFecha);
            groupBox1.Controls.Add(lblFechaAutorizo);
            groupBox1.Controls.Add(dtpConsulta);
            groupBox1.Controls.Add(txtImporteMXN);
            groupBox1.Controls.Add(label6);
            groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            groupBox1.Location = new System.Drawing.Point(3, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(680, 393);
            groupBox1.TabIndex = 61;
            groupBox1.TabStop = false;
            groupBox1.Text = "Datos generales del documento";
            // 
            // dtpFechEntrega
            // 
            dtpFechEntrega.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            dtpFechEntrega.CustomFormat = "";
            dtpFechEntrega.Enabled = false;
            dtpFechEntrega.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dtpFechEntrega.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpFechEntrega.Location = new System.Drawing.Point(278, 287);
            dtpFechEntrega.Name = "dtpFechEntrega";
            dtpFechEntrega.Size = new System.Drawing.Size(115, 29);
            dtpFechEntrega.TabIndex = 68;
            // 
            // lblFechEntrega
            // 
            lblFechEntrega.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            lblFechEntrega.AutoSize = true;
            lblFechEntrega.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblFechEntrega.Location = new System.Drawing.Point(275, 261);
            lblFechEntrega.Name = "lblFechEntrega";
            lblFechEntrega.Size = new System.Drawing.Size(99, 21);
            lblFechEntrega.TabIndex = 67;
            lblFechEntrega.Text = "Fecha entrega";
            // 
            // dgvCotizaciones
            // 
            dgvCotizaciones.AllowUserToAddRows = false;
            dgvCotizaciones.AllowUserToDeleteRows = false;
            dgvCotizaciones.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dgvCotizaciones.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvCotizaciones.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            dgvCotizaciones.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvCotizaciones.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colOrdenCompra, colSolicitud, colDepartamento, colGeneracionOrdenCompra, colPrioridad, colSolicitante, colEstatusOrdenCompra, colCodigoProv, colProveedor, colIDComer, colDocSoli, colDocCoti, idDocComercial, codigoCon });
            dgvCotizaciones.Location = new System.Drawing.Point(18, 25);
            dgvCotizaciones.MultiSelect = false;
            dgvCotizaciones.Name = "dgvCotizaciones";
            dgvCotizaciones.ReadOnly = true;
            dgvCotizaciones.RowHeadersVisible = false;
            dgvCotizaciones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgvCotizaciones.Size = new System.Drawing.Size(643, 116);
            dgvCotizaciones.TabIndex = 66;
            dgvCotizaciones.CellDoubleClick += dgvCotizaciones_CellDoubleClick;
            // 
            // colOrdenCompra
            // 
            colOrdenCompra.HeaderText = "Orden Compra";
            colOrdenCompra.Name = "colOrdenCompra";
            colOrdenCompra.ReadOnly = true;
            colOrdenCompra.Visible = false;
            // 
            // colSolicitud
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            colSolicitud.DefaultCellStyle = dataGridViewCellStyle15;
            colSolicitud.HeaderText = "Solicitud";
            colSolicitud.Name = "colSolicitud";
            colSolicitud.ReadOnly = true;
            // 
            // colDepartamento
            // 
            colDepartamento.HeaderText = "Departamento";
            colDepartamento.Name = "colDepartamento";
            colDepartamento.ReadOnly = true;
            // 
            // colGeneracionOrdenCompra
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle16.Format = "";
            dataGridViewCellStyle16.NullValue = null;
            colGeneracionOrdenCompra.DefaultCellStyle = dataGridViewCellStyle16;
            colGeneracionOrdenCompra.HeaderText = "Fecha Generación";
            colGeneracionOrdenCompra.Name = "colGeneracionOrdenCompra";
            colGeneracionOrdenCompra.ReadOnly = true;
            colGeneracionOrdenCompra.Width = 180;
            // 
            // colPrioridad
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            colPrioridad.DefaultCellStyle = dataGridViewCellStyle17;
            colPrioridad.HeaderText = "Prioridad";
            colPrioridad.Name = "colPrioridad";
            colPrioridad.ReadOnly = true;
            // 
            // colSolicitante
            // 
            colSolicitante.HeaderText = "Solicitante";
            colSolicitante.Name = "colSolicitante";
            colSolicitante.ReadOnly = true;
            // 
            // colEstatusOrdenCompra
            // 
            colEstatusOrdenCompra.HeaderText = "Estatus";
            colEstatusOrdenCompra.Name = "colEstatusOrdenCompra";
            colEstatusOrdenCompra.ReadOnly = true;
            // 
            // colCodigoProv
            // 
            colCodigoProv.HeaderText = "CódigoProv";
            colCodigoProv.Name = "colCodigoProv";
            colCodigoProv.ReadOnly = true;
            // 
            // colProveedor
            // 
            colProveedor.HeaderText = "Proveedor";
            colProveedor.Name = "colProveedor";
            colProveedor.ReadOnly = true;
            // 
            // colIDComer
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            colIDComer.DefaultCellStyle = dataGridViewCellStyle18;
            colIDComer.HeaderText = "ID Comercial";
            colIDComer.Name = "colIDComer";
            colIDComer.ReadOnly = true;
            // 
            // colDocSoli
            // 
            colDocSoli.HeaderText = "Documento Solicitud";
            colDocSoli.Name = "colDocSoli";
            colDocSoli.ReadOnly = true;
            colDocSoli.Visible = false;
            // 
            // colDocCoti
            // 
            colDocCoti.HeaderText = "Documento Cotización";
            colDocCoti.Name = "colDocCoti";
            colDocCoti.ReadOnly = true;
            colDocCoti.Visible = false;
            // 
            // idDocComercial
            // 
            idDocComercial.HeaderText = "idDocComercial";
            idDocComercial.Name = "idDocComercial";
            idDocComercial.ReadOnly = true;
            idDocComercial.Visible = false;
            // 
            // codigoCon
            // 
            codigoCon.HeaderText = "codigoCon";
            codigoCon.Name = "codigoCon";
            codigoCon.ReadOnly = true;
            codigoCon.Visible = false;
            // 
            // chkVisto
            // 
            chkVisto.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            chkVisto.AutoSize = true;
            chkVisto.Enabled = false;
            chkVisto.Location = new System.Drawing.Point(592, 235);
            chkVisto.Name = "chkVisto";
            chkVisto.Size = new System.Drawing.Size(69, 24);
            chkVisto.TabIndex = 65;
            chkVisto.Text = "Visto";
            chkVisto.UseVisualStyleBackColor = true;
            // 
            // btnCamExt
            // 
            btnCamExt.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnCamExt.Enabled = false;
            btnCamExt.Font = new System.Drawing.Font("Segoe UI", 12F);
            btnCamExt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCamExt.Location = new System.Drawing.Point(157, 231);
            btnCamExt.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            btnCamExt.Name = "btnCamExt";
            btnCamExt.Size = new System.Drawing.Size(120, 29);
            btnCamExt.TabIndex = 64;
            btnCamExt.Text = "Consultar";
            btnCamExt.UseVisualStyleBackColor = true;
            btnCamExt.Click += btnCamExt_Click;
            // 
            // lblRef
            // 
            lblRef.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            lblRef.AutoSize = true;
            lblRef.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblRef.Location = new System.Drawing.Point(14, 207);
            lblRef.Name = "lblRef";
            lblRef.Size = new System.Drawing.Size(83, 21);
            lblRef.TabIndex = 63;
            lblRef.Text = "Referencia";
            // 
            // txtRef
            // 
            txtRef.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtRef.Enabled = false;
            txtRef.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtRef.Location = new System.Drawing.Point(18, 231);
            txtRef.MaxLength = 20;
            txtRef.Name = "txtRef";
            txtRef.Size = new System.Drawing.Size(133, 29);
            txtRef.TabIndex = 62;
            // 
            // btnAutorizaciones
            // 
            btnAutorizaciones.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnAutorizaciones.Enabled = false;
            btnAutorizaciones.Font = new System.Drawing.Font("Segoe UI", 12F);
            btnAutorizaciones.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnAutorizaciones.Location = new System.Drawing.Point(526, 286);
            btnAutorizaciones.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            btnAutorizaciones.Name = "btnAutorizaciones";
            btnAutorizaciones.Size = new System.Drawing.Size(135, 29);
            btnAutorizaciones.TabIndex = 61;
            btnAutorizaciones.Text = "Autorizaciones";
            btnAutorizaciones.UseVisualStyleBackColor = true;
            btnAutorizaciones.Click += btnAutorizaciones_Click;
            // 
            // pBusqueda
            // 
            pBusqueda.Controls.Add(gbCondicionesBusqueda);
            pBusqueda.Dock = System.Windows.Forms.DockStyle.Right;
            pBusqueda.Location = new System.Drawing.Point(686, 51);
            pBusqueda.Name = "pBusqueda";
            pBusqueda.Padding = new System.Windows.Forms.Padding(10, 0, 10, 10);
            pBusqueda.Size = new System.Drawing.Size(356, 615);
            pBusqueda.TabIndex = 62;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(groupBox1, 0, 0);
            tableLayoutPanel1.Controls.Add(gbDetalleDocumento, 0, 1);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 51);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 65F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            tableLayoutPanel1.Size = new System.Drawing.Size(686, 615);
            tableLayoutPanel1.TabIndex = 63;
            // 
            // frmOrdenCompraCancela
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(1042, 666);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(pBusqueda);
            Controls.Add(toolStrip1);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "frmOrdenCompraCancela";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Cancelación de orden de compra";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            Load += frmOrdenCompraCancela_Load;
            gbCondicionesBusqueda.ResumeLayout(false);
            gbCondicionesBusqueda.PerformLayout();
            gbDetalleDocumento.ResumeLayout(false);
            gbDetalleDocumento.PerformLayout();
            pnlTotales.ResumeLayout(false);
            pnlTotales.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgvDetalle).EndInit();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgvCotizaciones).EndInit();
            pBusqueda.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
