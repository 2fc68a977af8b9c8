namespace Sistema_Presupuesto
{
    partial class frmImportarDocComercial
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportarDocComercial));
            this.gbCondicionesBusqueda = new System.Windows.Forms.GroupBox();
            this.lblFolio = new System.Windows.Forms.Label();
            this.lblSerie = new System.Windows.Forms.Label();
            this.txtSerie = new System.Windows.Forms.TextBox();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.cmbConcepto = new System.Windows.Forms.ComboBox();
            this.chkConcepto = new System.Windows.Forms.CheckBox();
            this.dtpFechaB = new System.Windows.Forms.DateTimePicker();
            this.chkFecha = new System.Windows.Forms.CheckBox();
            this.cmbClientes = new System.Windows.Forms.ComboBox();
            this.chkClientes = new System.Windows.Forms.CheckBox();
            this.txtFolio = new System.Windows.Forms.TextBox();
            this.chkFolio = new System.Windows.Forms.CheckBox();
            this.gbDetalleDocumento = new System.Windows.Forms.GroupBox();
            this.lblEstatusEdiciónProducto = new System.Windows.Forms.Label();
            this.dgvDetalle = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.cachedRptSolicitud1 = new Sistema_Presupuesto.CachedRptSolicitud();
            this.cachedRptSolicitud2 = new Sistema_Presupuesto.CachedRptSolicitud();
            this.cachedRptSolicitud3 = new Sistema_Presupuesto.CachedRptSolicitud();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbCancelarOrdenCompra = new System.Windows.Forms.ToolStripButton();
            this.tsbImportar = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgvCotizaciones = new System.Windows.Forms.DataGridView();
            this.pBusqueda = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.check = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDDetalleOrden = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idTipoProd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIDUM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unPend = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Almacen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecioUnitario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Neto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIVA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMontoIVA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPORCENTAJEIMPUESTO2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CIMPUESTO2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPORCENTAJEIMPUESTO3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CIMPUESTO3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRet1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMontoRet1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRet2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMontoRet2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescuento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMontoDescuento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPORCENTAJEDESCUENTO2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CDESCUENTO2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPORCENTAJEDESCUENTO3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CDESCUENTO3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPORCENTAJEDESCUENTO4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CDESCUENTO4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPORCENTAJEDESCUENTO5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CDESCUENTO5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMovObservaciones = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbCondicionesBusqueda.SuspendLayout();
            this.gbDetalleDocumento.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetalle)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCotizaciones)).BeginInit();
            this.pBusqueda.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbCondicionesBusqueda
            // 
            this.gbCondicionesBusqueda.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gbCondicionesBusqueda.Controls.Add(this.lblFolio);
            this.gbCondicionesBusqueda.Controls.Add(this.lblSerie);
            this.gbCondicionesBusqueda.Controls.Add(this.txtSerie);
            this.gbCondicionesBusqueda.Controls.Add(this.btnBuscar);
            this.gbCondicionesBusqueda.Controls.Add(this.cmbConcepto);
            this.gbCondicionesBusqueda.Controls.Add(this.chkConcepto);
            this.gbCondicionesBusqueda.Controls.Add(this.dtpFechaB);
            this.gbCondicionesBusqueda.Controls.Add(this.chkFecha);
            this.gbCondicionesBusqueda.Controls.Add(this.cmbClientes);
            this.gbCondicionesBusqueda.Controls.Add(this.chkClientes);
            this.gbCondicionesBusqueda.Controls.Add(this.txtFolio);
            this.gbCondicionesBusqueda.Controls.Add(this.chkFolio);
            this.gbCondicionesBusqueda.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbCondicionesBusqueda.Location = new System.Drawing.Point(10, 0);
            this.gbCondicionesBusqueda.Name = "gbCondicionesBusqueda";
            this.gbCondicionesBusqueda.Size = new System.Drawing.Size(336, 447);
            this.gbCondicionesBusqueda.TabIndex = 2;
            this.gbCondicionesBusqueda.TabStop = false;
            this.gbCondicionesBusqueda.Text = "Condiciones de búsqueda";
            // 
            // lblFolio
            // 
            this.lblFolio.AutoSize = true;
            this.lblFolio.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblFolio.Location = new System.Drawing.Point(102, 60);
            this.lblFolio.Name = "lblFolio";
            this.lblFolio.Size = new System.Drawing.Size(44, 21);
            this.lblFolio.TabIndex = 9;
            this.lblFolio.Text = "Folio";
            // 
            // lblSerie
            // 
            this.lblSerie.AutoSize = true;
            this.lblSerie.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblSerie.Location = new System.Drawing.Point(17, 60);
            this.lblSerie.Name = "lblSerie";
            this.lblSerie.Size = new System.Drawing.Size(45, 21);
            this.lblSerie.TabIndex = 8;
            this.lblSerie.Text = "Serie";
            // 
            // txtSerie
            // 
            this.txtSerie.Enabled = false;
            this.txtSerie.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerie.Location = new System.Drawing.Point(21, 84);
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.Size = new System.Drawing.Size(75, 29);
            this.txtSerie.TabIndex = 7;
            // 
            // btnBuscar
            // 
            this.btnBuscar.Enabled = false;
            this.btnBuscar.Font = new System.Drawing.Font("Calibri", 10.5F);
            this.btnBuscar.Image = global::Sistema_Presupuesto.Properties.Resources.toolBuscar;
            this.btnBuscar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBuscar.Location = new System.Drawing.Point(232, 317);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(98, 29);
            this.btnBuscar.TabIndex = 6;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBuscar.UseVisualStyleBackColor = true;
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // cmbConcepto
            // 
            this.cmbConcepto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConcepto.Enabled = false;
            this.cmbConcepto.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbConcepto.FormattingEnabled = true;
            this.cmbConcepto.Location = new System.Drawing.Point(21, 216);
            this.cmbConcepto.Name = "cmbConcepto";
            this.cmbConcepto.Size = new System.Drawing.Size(309, 29);
            this.cmbConcepto.TabIndex = 4;
            // 
            // chkConcepto
            // 
            this.chkConcepto.AutoSize = true;
            this.chkConcepto.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkConcepto.Location = new System.Drawing.Point(21, 185);
            this.chkConcepto.Name = "chkConcepto";
            this.chkConcepto.Size = new System.Drawing.Size(95, 25);
            this.chkConcepto.TabIndex = 6;
            this.chkConcepto.Text = "Concepto";
            this.chkConcepto.UseVisualStyleBackColor = true;
            this.chkConcepto.CheckedChanged += new System.EventHandler(this.chkConcepto_CheckedChanged);
            // 
            // dtpFechaB
            // 
            this.dtpFechaB.CustomFormat = "";
            this.dtpFechaB.Enabled = false;
            this.dtpFechaB.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaB.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaB.Location = new System.Drawing.Point(21, 150);
            this.dtpFechaB.Name = "dtpFechaB";
            this.dtpFechaB.Size = new System.Drawing.Size(131, 29);
            this.dtpFechaB.TabIndex = 3;
            // 
            // chkFecha
            // 
            this.chkFecha.AutoSize = true;
            this.chkFecha.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFecha.Location = new System.Drawing.Point(21, 119);
            this.chkFecha.Name = "chkFecha";
            this.chkFecha.Size = new System.Drawing.Size(69, 25);
            this.chkFecha.TabIndex = 4;
            this.chkFecha.Text = "Fecha";
            this.chkFecha.UseVisualStyleBackColor = true;
            this.chkFecha.CheckedChanged += new System.EventHandler(this.chkFecha_CheckedChanged);
            // 
            // cmbClientes
            // 
            this.cmbClientes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClientes.Enabled = false;
            this.cmbClientes.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbClientes.FormattingEnabled = true;
            this.cmbClientes.Location = new System.Drawing.Point(21, 282);
            this.cmbClientes.Name = "cmbClientes";
            this.cmbClientes.Size = new System.Drawing.Size(309, 29);
            this.cmbClientes.TabIndex = 1;
            // 
            // chkClientes
            // 
            this.chkClientes.AutoSize = true;
            this.chkClientes.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkClientes.Location = new System.Drawing.Point(21, 251);
            this.chkClientes.Name = "chkClientes";
            this.chkClientes.Size = new System.Drawing.Size(84, 25);
            this.chkClientes.TabIndex = 2;
            this.chkClientes.Text = "Clientes";
            this.chkClientes.UseVisualStyleBackColor = true;
            this.chkClientes.CheckedChanged += new System.EventHandler(this.chkClientes_CheckedChanged);
            // 
            // txtFolio
            // 
            this.txtFolio.Enabled = false;
            this.txtFolio.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFolio.Location = new System.Drawing.Point(102, 84);
            this.txtFolio.Name = "txtFolio";
            this.txtFolio.Size = new System.Drawing.Size(128, 29);
            this.txtFolio.TabIndex = 0;
            this.txtFolio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCotizacionB_KeyPress);
            // 
            // chkFolio
            // 
            this.chkFolio.AutoSize = true;
            this.chkFolio.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFolio.Location = new System.Drawing.Point(21, 32);
            this.chkFolio.Name = "chkFolio";
            this.chkFolio.Size = new System.Drawing.Size(63, 25);
            this.chkFolio.TabIndex = 0;
            this.chkFolio.Text = "Folio";
            this.chkFolio.UseVisualStyleBackColor = true;
            this.chkFolio.CheckedChanged += new System.EventHandler(this.chkFolio_CheckedChanged);
            // 
            // gbDetalleDocumento
            // 
            this.gbDetalleDocumento.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDetalleDocumento.Controls.Add(this.lblEstatusEdiciónProducto);
            this.gbDetalleDocumento.Controls.Add(this.dgvDetalle);
            this.gbDetalleDocumento.Controls.Add(this.label2);
            this.gbDetalleDocumento.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbDetalleDocumento.Location = new System.Drawing.Point(3, 208);
            this.gbDetalleDocumento.Name = "gbDetalleDocumento";
            this.gbDetalleDocumento.Size = new System.Drawing.Size(680, 246);
            this.gbDetalleDocumento.TabIndex = 5;
            this.gbDetalleDocumento.TabStop = false;
            this.gbDetalleDocumento.Text = "Detalle del documento";
            // 
            // lblEstatusEdiciónProducto
            // 
            this.lblEstatusEdiciónProducto.AutoSize = true;
            this.lblEstatusEdiciónProducto.Location = new System.Drawing.Point(924, 256);
            this.lblEstatusEdiciónProducto.Name = "lblEstatusEdiciónProducto";
            this.lblEstatusEdiciónProducto.Size = new System.Drawing.Size(0, 21);
            this.lblEstatusEdiciónProducto.TabIndex = 29;
            // 
            // dgvDetalle
            // 
            this.dgvDetalle.AllowUserToAddRows = false;
            this.dgvDetalle.AllowUserToDeleteRows = false;
            this.dgvDetalle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDetalle.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetalle.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDetalle.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetalle.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.check,
            this.colDDetalleOrden,
            this.idTipoProd,
            this.idProducto,
            this.Tipo,
            this.colCodigo,
            this.colDesc,
            this.colCantidad,
            this.colIDUM,
            this.colUM,
            this.unPend,
            this.Almacen,
            this.colPrecioUnitario,
            this.Neto,
            this.colIVA,
            this.colMontoIVA,
            this.CPORCENTAJEIMPUESTO2,
            this.CIMPUESTO2,
            this.CPORCENTAJEIMPUESTO3,
            this.CIMPUESTO3,
            this.colRet1,
            this.colMontoRet1,
            this.colRet2,
            this.colMontoRet2,
            this.colDescuento,
            this.colMontoDescuento,
            this.CPORCENTAJEDESCUENTO2,
            this.CDESCUENTO2,
            this.CPORCENTAJEDESCUENTO3,
            this.CDESCUENTO3,
            this.CPORCENTAJEDESCUENTO4,
            this.CDESCUENTO4,
            this.CPORCENTAJEDESCUENTO5,
            this.CDESCUENTO5,
            this.total,
            this.colMovObservaciones});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDetalle.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDetalle.Enabled = false;
            this.dgvDetalle.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvDetalle.Location = new System.Drawing.Point(18, 50);
            this.dgvDetalle.MultiSelect = false;
            this.dgvDetalle.Name = "dgvDetalle";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetalle.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDetalle.RowHeadersVisible = false;
            this.dgvDetalle.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetalle.Size = new System.Drawing.Size(648, 183);
            this.dgvDetalle.TabIndex = 9;
            this.dgvDetalle.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetalle_CellClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(14, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 21);
            this.label2.TabIndex = 12;
            this.label2.Text = "Productos:";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsbCancelarOrdenCompra,
            this.tsbImportar});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1042, 53);
            this.toolStrip1.TabIndex = 59;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.Image = global::Sistema_Presupuesto.Properties.Resources.ordenesAutorizar;
            this.toolStripLabel1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(276, 50);
            this.toolStripLabel1.Text = "Importar documento";
            // 
            // tsbCancelarOrdenCompra
            // 
            this.tsbCancelarOrdenCompra.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbCancelarOrdenCompra.Image = global::Sistema_Presupuesto.Properties.Resources.cancelar;
            this.tsbCancelarOrdenCompra.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCancelarOrdenCompra.Name = "tsbCancelarOrdenCompra";
            this.tsbCancelarOrdenCompra.Size = new System.Drawing.Size(74, 50);
            this.tsbCancelarOrdenCompra.Text = "Cancelar";
            this.tsbCancelarOrdenCompra.Click += new System.EventHandler(this.tsbCancelarOrdenCompra_Click);
            // 
            // tsbImportar
            // 
            this.tsbImportar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbImportar.Enabled = false;
            this.tsbImportar.Image = global::Sistema_Presupuesto.Properties.Resources.importArch1;
            this.tsbImportar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbImportar.Name = "tsbImportar";
            this.tsbImportar.Size = new System.Drawing.Size(91, 50);
            this.tsbImportar.Text = "Importar";
            this.tsbImportar.ToolTipText = "Importar";
            this.tsbImportar.Click += new System.EventHandler(this.tsbCanLinOC_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgvCotizaciones);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(680, 199);
            this.groupBox1.TabIndex = 61;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Documentos";
            // 
            // dgvCotizaciones
            // 
            this.dgvCotizaciones.AllowUserToAddRows = false;
            this.dgvCotizaciones.AllowUserToDeleteRows = false;
            this.dgvCotizaciones.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCotizaciones.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCotizaciones.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvCotizaciones.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCotizaciones.Location = new System.Drawing.Point(18, 27);
            this.dgvCotizaciones.MultiSelect = false;
            this.dgvCotizaciones.Name = "dgvCotizaciones";
            this.dgvCotizaciones.ReadOnly = true;
            this.dgvCotizaciones.RowHeadersVisible = false;
            this.dgvCotizaciones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCotizaciones.Size = new System.Drawing.Size(643, 159);
            this.dgvCotizaciones.TabIndex = 66;
            this.dgvCotizaciones.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCotizaciones_CellDoubleClick);
            // 
            // pBusqueda
            // 
            this.pBusqueda.Controls.Add(this.gbCondicionesBusqueda);
            this.pBusqueda.Dock = System.Windows.Forms.DockStyle.Right;
            this.pBusqueda.Location = new System.Drawing.Point(686, 53);
            this.pBusqueda.Name = "pBusqueda";
            this.pBusqueda.Padding = new System.Windows.Forms.Padding(10, 0, 10, 10);
            this.pBusqueda.Size = new System.Drawing.Size(356, 457);
            this.pBusqueda.TabIndex = 62;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbDetalleDocumento, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 53);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 44.88017F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55.11983F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(686, 457);
            this.tableLayoutPanel1.TabIndex = 63;
            // 
            // check
            // 
            this.check.HeaderText = "";
            this.check.Name = "check";
            this.check.Width = 20;
            // 
            // colDDetalleOrden
            // 
            this.colDDetalleOrden.HeaderText = "Id";
            this.colDDetalleOrden.Name = "colDDetalleOrden";
            this.colDDetalleOrden.Visible = false;
            // 
            // idTipoProd
            // 
            this.idTipoProd.HeaderText = "idTipoProd";
            this.idTipoProd.Name = "idTipoProd";
            this.idTipoProd.Visible = false;
            // 
            // idProducto
            // 
            this.idProducto.HeaderText = "idProducto";
            this.idProducto.Name = "idProducto";
            this.idProducto.Visible = false;
            // 
            // Tipo
            // 
            this.Tipo.HeaderText = "Tipo";
            this.Tipo.Name = "Tipo";
            this.Tipo.ReadOnly = true;
            // 
            // colCodigo
            // 
            this.colCodigo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colCodigo.HeaderText = "Código";
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.ReadOnly = true;
            this.colCodigo.Width = 77;
            // 
            // colDesc
            // 
            this.colDesc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colDesc.HeaderText = "Descripción";
            this.colDesc.Name = "colDesc";
            this.colDesc.ReadOnly = true;
            this.colDesc.Width = 90;
            // 
            // colCantidad
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCantidad.DefaultCellStyle = dataGridViewCellStyle5;
            this.colCantidad.HeaderText = "Cantidad";
            this.colCantidad.Name = "colCantidad";
            this.colCantidad.ReadOnly = true;
            this.colCantidad.Width = 89;
            // 
            // colIDUM
            // 
            this.colIDUM.HeaderText = "IdUM";
            this.colIDUM.Name = "colIDUM";
            this.colIDUM.ReadOnly = true;
            this.colIDUM.Visible = false;
            // 
            // colUM
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colUM.DefaultCellStyle = dataGridViewCellStyle6;
            this.colUM.HeaderText = "Unidad";
            this.colUM.Name = "colUM";
            this.colUM.ReadOnly = true;
            this.colUM.Width = 54;
            // 
            // unPend
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.unPend.DefaultCellStyle = dataGridViewCellStyle7;
            this.unPend.HeaderText = "Pendientes";
            this.unPend.Name = "unPend";
            this.unPend.ReadOnly = true;
            // 
            // Almacen
            // 
            this.Almacen.HeaderText = "Almacen";
            this.Almacen.Name = "Almacen";
            this.Almacen.ReadOnly = true;
            // 
            // colPrecioUnitario
            // 
            dataGridViewCellStyle8.Format = "c";
            this.colPrecioUnitario.DefaultCellStyle = dataGridViewCellStyle8;
            this.colPrecioUnitario.HeaderText = "Precio unitario";
            this.colPrecioUnitario.Name = "colPrecioUnitario";
            this.colPrecioUnitario.ReadOnly = true;
            this.colPrecioUnitario.Width = 137;
            // 
            // Neto
            // 
            dataGridViewCellStyle9.Format = "c";
            this.Neto.DefaultCellStyle = dataGridViewCellStyle9;
            this.Neto.HeaderText = "Neto";
            this.Neto.Name = "Neto";
            this.Neto.ReadOnly = true;
            // 
            // colIVA
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colIVA.DefaultCellStyle = dataGridViewCellStyle10;
            this.colIVA.HeaderText = "IVA";
            this.colIVA.Name = "colIVA";
            this.colIVA.ReadOnly = true;
            this.colIVA.Width = 89;
            // 
            // colMontoIVA
            // 
            dataGridViewCellStyle11.Format = "c";
            this.colMontoIVA.DefaultCellStyle = dataGridViewCellStyle11;
            this.colMontoIVA.HeaderText = "Monto IVA";
            this.colMontoIVA.Name = "colMontoIVA";
            this.colMontoIVA.ReadOnly = true;
            this.colMontoIVA.Width = 110;
            // 
            // CPORCENTAJEIMPUESTO2
            // 
            this.CPORCENTAJEIMPUESTO2.HeaderText = "CPORCENTAJEIMPUESTO2";
            this.CPORCENTAJEIMPUESTO2.Name = "CPORCENTAJEIMPUESTO2";
            this.CPORCENTAJEIMPUESTO2.ReadOnly = true;
            // 
            // CIMPUESTO2
            // 
            this.CIMPUESTO2.HeaderText = "CIMPUESTO2";
            this.CIMPUESTO2.Name = "CIMPUESTO2";
            this.CIMPUESTO2.ReadOnly = true;
            // 
            // CPORCENTAJEIMPUESTO3
            // 
            this.CPORCENTAJEIMPUESTO3.HeaderText = "CPORCENTAJEIMPUESTO3";
            this.CPORCENTAJEIMPUESTO3.Name = "CPORCENTAJEIMPUESTO3";
            this.CPORCENTAJEIMPUESTO3.ReadOnly = true;
            // 
            // CIMPUESTO3
            // 
            this.CIMPUESTO3.HeaderText = "CIMPUESTO3";
            this.CIMPUESTO3.Name = "CIMPUESTO3";
            this.CIMPUESTO3.ReadOnly = true;
            // 
            // colRet1
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colRet1.DefaultCellStyle = dataGridViewCellStyle12;
            this.colRet1.HeaderText = "Retención 1";
            this.colRet1.Name = "colRet1";
            this.colRet1.ReadOnly = true;
            this.colRet1.Width = 105;
            // 
            // colMontoRet1
            // 
            dataGridViewCellStyle13.Format = "c";
            this.colMontoRet1.DefaultCellStyle = dataGridViewCellStyle13;
            this.colMontoRet1.HeaderText = "Monto retención 1";
            this.colMontoRet1.Name = "colMontoRet1";
            this.colMontoRet1.ReadOnly = true;
            this.colMontoRet1.Width = 126;
            // 
            // colRet2
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colRet2.DefaultCellStyle = dataGridViewCellStyle14;
            this.colRet2.HeaderText = "Retención 2";
            this.colRet2.Name = "colRet2";
            this.colRet2.ReadOnly = true;
            this.colRet2.Width = 105;
            // 
            // colMontoRet2
            // 
            dataGridViewCellStyle15.Format = "c";
            this.colMontoRet2.DefaultCellStyle = dataGridViewCellStyle15;
            this.colMontoRet2.HeaderText = "Monto retención 2";
            this.colMontoRet2.Name = "colMontoRet2";
            this.colMontoRet2.ReadOnly = true;
            this.colMontoRet2.Width = 126;
            // 
            // colDescuento
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDescuento.DefaultCellStyle = dataGridViewCellStyle16;
            this.colDescuento.HeaderText = "Descuento";
            this.colDescuento.Name = "colDescuento";
            this.colDescuento.ReadOnly = true;
            this.colDescuento.Width = 140;
            // 
            // colMontoDescuento
            // 
            dataGridViewCellStyle17.Format = "c";
            this.colMontoDescuento.DefaultCellStyle = dataGridViewCellStyle17;
            this.colMontoDescuento.HeaderText = "Monto descuento";
            this.colMontoDescuento.Name = "colMontoDescuento";
            this.colMontoDescuento.ReadOnly = true;
            this.colMontoDescuento.Width = 180;
            // 
            // CPORCENTAJEDESCUENTO2
            // 
            this.CPORCENTAJEDESCUENTO2.HeaderText = "CPORCENTAJEDESCUENTO2";
            this.CPORCENTAJEDESCUENTO2.Name = "CPORCENTAJEDESCUENTO2";
            this.CPORCENTAJEDESCUENTO2.ReadOnly = true;
            // 
            // CDESCUENTO2
            // 
            this.CDESCUENTO2.HeaderText = "CDESCUENTO2";
            this.CDESCUENTO2.Name = "CDESCUENTO2";
            this.CDESCUENTO2.ReadOnly = true;
            // 
            // CPORCENTAJEDESCUENTO3
            // 
            this.CPORCENTAJEDESCUENTO3.HeaderText = "CPORCENTAJEDESCUENTO3";
            this.CPORCENTAJEDESCUENTO3.Name = "CPORCENTAJEDESCUENTO3";
            this.CPORCENTAJEDESCUENTO3.ReadOnly = true;
            // 
            // CDESCUENTO3
            // 
            this.CDESCUENTO3.HeaderText = "CDESCUENTO3";
            this.CDESCUENTO3.Name = "CDESCUENTO3";
            this.CDESCUENTO3.ReadOnly = true;
            // 
            // CPORCENTAJEDESCUENTO4
            // 
            this.CPORCENTAJEDESCUENTO4.HeaderText = "CPORCENTAJEDESCUENTO4";
            this.CPORCENTAJEDESCUENTO4.Name = "CPORCENTAJEDESCUENTO4";
            this.CPORCENTAJEDESCUENTO4.ReadOnly = true;
            // 
            // CDESCUENTO4
            // 
            this.CDESCUENTO4.HeaderText = "CDESCUENTO4";
            this.CDESCUENTO4.Name = "CDESCUENTO4";
            this.CDESCUENTO4.ReadOnly = true;
            // 
            // CPORCENTAJEDESCUENTO5
            // 
            this.CPORCENTAJEDESCUENTO5.HeaderText = "CPORCENTAJEDESCUENTO5";
            this.CPORCENTAJEDESCUENTO5.Name = "CPORCENTAJEDESCUENTO5";
            this.CPORCENTAJEDESCUENTO5.ReadOnly = true;
            // 
            // CDESCUENTO5
            // 
            this.CDESCUENTO5.HeaderText = "CDESCUENTO5";
            this.CDESCUENTO5.Name = "CDESCUENTO5";
            this.CDESCUENTO5.ReadOnly = true;
            // 
            // total
            // 
            dataGridViewCellStyle18.Format = "c";
            this.total.DefaultCellStyle = dataGridViewCellStyle18;
            this.total.HeaderText = "Total";
            this.total.Name = "total";
            this.total.ReadOnly = true;
            // 
            // colMovObservaciones
            // 
            this.colMovObservaciones.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colMovObservaciones.HeaderText = "Observaciones";
            this.colMovObservaciones.Name = "colMovObservaciones";
            this.colMovObservaciones.ReadOnly = true;
            this.colMovObservaciones.Width = 128;
            // 
            // frmImportarDocComercial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1042, 510);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.pBusqueda);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmImportarDocComercial";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Importar documento comercial";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmImportarDocComercial_Load);
            this.gbCondicionesBusqueda.ResumeLayout(false);
            this.gbCondicionesBusqueda.PerformLayout();
            this.gbDetalleDocumento.ResumeLayout(false);
            this.gbDetalleDocumento.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetalle)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCotizaciones)).EndInit();
            this.pBusqueda.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbCondicionesBusqueda;
        public System.Windows.Forms.Button btnBuscar;
        private System.Windows.Forms.ComboBox cmbConcepto;
        private System.Windows.Forms.CheckBox chkConcepto;
        private System.Windows.Forms.DateTimePicker dtpFechaB;
        private System.Windows.Forms.CheckBox chkFecha;
        private System.Windows.Forms.ComboBox cmbClientes;
        private System.Windows.Forms.CheckBox chkClientes;
        private System.Windows.Forms.TextBox txtFolio;
        private System.Windows.Forms.CheckBox chkFolio;
        private System.Windows.Forms.GroupBox gbDetalleDocumento;
        private System.Windows.Forms.DataGridView dgvDetalle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblEstatusEdiciónProducto;
        private CachedRptSolicitud cachedRptSolicitud1;
        private CachedRptSolicitud cachedRptSolicitud2;
        private CachedRptSolicitud cachedRptSolicitud3;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton tsbCancelarOrdenCompra;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel pBusqueda;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridView dgvCotizaciones;
        private System.Windows.Forms.ToolStripButton tsbImportar;
        private System.Windows.Forms.TextBox txtSerie;
        private System.Windows.Forms.Label lblFolio;
        private System.Windows.Forms.Label lblSerie;
        private System.Windows.Forms.DataGridViewCheckBoxColumn check;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDDetalleOrden;
        private System.Windows.Forms.DataGridViewTextBoxColumn idTipoProd;
        private System.Windows.Forms.DataGridViewTextBoxColumn idProducto;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCantidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIDUM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUM;
        private System.Windows.Forms.DataGridViewTextBoxColumn unPend;
        private System.Windows.Forms.DataGridViewTextBoxColumn Almacen;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrecioUnitario;
        private System.Windows.Forms.DataGridViewTextBoxColumn Neto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIVA;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMontoIVA;
        private System.Windows.Forms.DataGridViewTextBoxColumn CPORCENTAJEIMPUESTO2;
        private System.Windows.Forms.DataGridViewTextBoxColumn CIMPUESTO2;
        private System.Windows.Forms.DataGridViewTextBoxColumn CPORCENTAJEIMPUESTO3;
        private System.Windows.Forms.DataGridViewTextBoxColumn CIMPUESTO3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRet1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMontoRet1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRet2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMontoRet2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescuento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMontoDescuento;
        private System.Windows.Forms.DataGridViewTextBoxColumn CPORCENTAJEDESCUENTO2;
        private System.Windows.Forms.DataGridViewTextBoxColumn CDESCUENTO2;
        private System.Windows.Forms.DataGridViewTextBoxColumn CPORCENTAJEDESCUENTO3;
        private System.Windows.Forms.DataGridViewTextBoxColumn CDESCUENTO3;
        private System.Windows.Forms.DataGridViewTextBoxColumn CPORCENTAJEDESCUENTO4;
        private System.Windows.Forms.DataGridViewTextBoxColumn CDESCUENTO4;
        private System.Windows.Forms.DataGridViewTextBoxColumn CPORCENTAJEDESCUENTO5;
        private System.Windows.Forms.DataGridViewTextBoxColumn CDESCUENTO5;
        private System.Windows.Forms.DataGridViewTextBoxColumn total;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMovObservaciones;
    }
}
