namespace Sistema_Presupuesto
{
    partial class frmCotizar
    {
        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCotizar));
            this.dgvSolicitudes = new System.Windows.Forms.DataGridView();
            this.txtBuscar = new System.Windows.Forms.TextBox();
            this.lblBuscar = new System.Windows.Forms.Label();
            this.txtID = new System.Windows.Forms.TextBox();
            this.txtObservaciones = new System.Windows.Forms.TextBox();
            this.dgvDetalleSolicitud = new System.Windows.Forms.DataGridView();
            this.tipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.producto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.um = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.existenciaAlmacen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.historialProveedor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.proveedor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idunidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.observacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cantTemp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cachedRptSolicitud1 = new CachedRptSolicitud();
            this.cachedRptSolicitud2 = new CachedRptSolicitud();
            this.chkMisSolicitudes = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbCorreo5 = new System.Windows.Forms.CheckBox();
            this.cbCorreo4 = new System.Windows.Forms.CheckBox();
            this.cbCorreo2 = new System.Windows.Forms.CheckBox();
            this.cbCorreo1 = new System.Windows.Forms.CheckBox();
            this.chklHistorialProv = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtSolicitud = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtConcepto = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblCodigoP = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.plCodigo1 = new System.Windows.Forms.Panel();
            this.txtCod1 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.plProveedor1 = new System.Windows.Forms.Panel();
            this.txtProv1 = new System.Windows.Forms.Label();
            this.plLinea1 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.plProveedor2 = new System.Windows.Forms.Panel();
            this.txtProv2 = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.plCodigo2 = new System.Windows.Forms.Panel();
            this.txtCod2 = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.txtProv3 = new System.Windows.Forms.Label();
            this.panel18 = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.plCodigo3 = new System.Windows.Forms.Panel();
            this.txtCod3 = new System.Windows.Forms.Label();
            this.panel20 = new System.Windows.Forms.Panel();
            this.panel21 = new System.Windows.Forms.Panel();
            this.txtProv5 = new System.Windows.Forms.Label();
            this.panel22 = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.plCodigo5 = new System.Windows.Forms.Panel();
            this.txtCod5 = new System.Windows.Forms.Label();
            this.panel24 = new System.Windows.Forms.Panel();
            this.plProveedor4 = new System.Windows.Forms.Panel();
            this.txtProv4 = new System.Windows.Forms.Label();
            this.panel26 = new System.Windows.Forms.Panel();
            this.label27 = new System.Windows.Forms.Label();
            this.plCodigo4 = new System.Windows.Forms.Panel();
            this.txtCod4 = new System.Windows.Forms.Label();
            this.panel28 = new System.Windows.Forms.Panel();
            this.panel30 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.tcOpcionesSP = new System.Windows.Forms.TabControl();
            this.tpDetalle = new System.Windows.Forms.TabPage();
            this.panel23 = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.tpSolicitud = new System.Windows.Forms.TabPage();
            this.panel46 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnBuscarDoc = new System.Windows.Forms.Button();
            this.btnVerPDF = new System.Windows.Forms.Button();
            this.btnVerPDFCoti = new System.Windows.Forms.Button();
            this.panel39 = new System.Windows.Forms.Panel();
            this.txtDocSol = new System.Windows.Forms.Label();
            this.panel40 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel41 = new System.Windows.Forms.Panel();
            this.txtDocCoti = new System.Windows.Forms.Label();
            this.panel42 = new System.Windows.Forms.Panel();
            this.label24 = new System.Windows.Forms.Label();
            this.btnCamExt = new System.Windows.Forms.Button();
            this.panel38 = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.panel37 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel33 = new System.Windows.Forms.Panel();
            this.lblClasificacion1 = new System.Windows.Forms.Label();
            this.panel34 = new System.Windows.Forms.Panel();
            this.lblNombreClasifiacion1 = new System.Windows.Forms.Label();
            this.panel35 = new System.Windows.Forms.Panel();
            this.lblClasificacion2 = new System.Windows.Forms.Label();
            this.panel36 = new System.Windows.Forms.Panel();
            this.lblNombreClasifiacion2 = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.lblNombreP = new System.Windows.Forms.Label();
            this.panel19 = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.tpProveedor = new System.Windows.Forms.TabPage();
            this.dgvProveedores = new System.Windows.Forms.DataGridView();
            this.cID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cNombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDenominacionComercial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel25 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.panel44 = new System.Windows.Forms.Panel();
            this.btnEditar5 = new System.Windows.Forms.Button();
            this.btnBorrar5 = new System.Windows.Forms.Button();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel43 = new System.Windows.Forms.Panel();
            this.btnEditar4 = new System.Windows.Forms.Button();
            this.btnBorrar4 = new System.Windows.Forms.Button();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel32 = new System.Windows.Forms.Panel();
            this.btnEditar3 = new System.Windows.Forms.Button();
            this.btnBorrar3 = new System.Windows.Forms.Button();
            this.cbCorreo3 = new System.Windows.Forms.CheckBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel31 = new System.Windows.Forms.Panel();
            this.btnEditar2 = new System.Windows.Forms.Button();
            this.btnBorrar2 = new System.Windows.Forms.Button();
            this.panel29 = new System.Windows.Forms.Panel();
            this.panel27 = new System.Windows.Forms.Panel();
            this.btnEditar1 = new System.Windows.Forms.Button();
            this.btnBorrar1 = new System.Windows.Forms.Button();
            this.tpObservacionesComprador = new System.Windows.Forms.TabPage();
            this.panel54 = new System.Windows.Forms.Panel();
            this.btnGuardarObservacionesComprador = new System.Windows.Forms.Button();
            this.label43 = new System.Windows.Forms.Label();
            this.txtObservacionComprador = new System.Windows.Forms.TextBox();
            this.plBarra = new System.Windows.Forms.Panel();
            this.tsbSurtirAlmacenCotizar = new System.Windows.Forms.Button();
            this.tsbReenviarCotizar = new System.Windows.Forms.Button();
            this.tsbImprimirCotizar = new System.Windows.Forms.Button();
            this.tsbExistencia = new System.Windows.Forms.Button();
            this.tsbRechazarSolicitudCotizar = new System.Windows.Forms.Button();
            this.TSBReactivatS = new System.Windows.Forms.Button();
            this.tsbCotizar = new System.Windows.Forms.Button();
            this.tsbCancelarCotizar = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSolicitudes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetalleSolicitud)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel9.SuspendLayout();
            this.plCodigo1.SuspendLayout();
            this.plProveedor1.SuspendLayout();
            this.plProveedor2.SuspendLayout();
            this.plCodigo2.SuspendLayout();
            this.panel17.SuspendLayout();
            this.plCodigo3.SuspendLayout();
            this.panel21.SuspendLayout();
            this.plCodigo5.SuspendLayout();
            this.plProveedor4.SuspendLayout();
            this.plCodigo4.SuspendLayout();
            this.panel30.SuspendLayout();
            this.tcOpcionesSP.SuspendLayout();
            this.tpDetalle.SuspendLayout();
            this.panel23.SuspendLayout();
            this.tpSolicitud.SuspendLayout();
            this.panel46.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel39.SuspendLayout();
            this.panel41.SuspendLayout();
            this.panel38.SuspendLayout();
            this.panel37.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel33.SuspendLayout();
            this.panel35.SuspendLayout();
            this.panel15.SuspendLayout();
            this.tpProveedor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProveedores)).BeginInit();
            this.panel25.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel44.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel43.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel32.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel31.SuspendLayout();
            this.panel29.SuspendLayout();
            this.panel27.SuspendLayout();
            this.tpObservacionesComprador.SuspendLayout();
            this.panel54.SuspendLayout();
            this.plBarra.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvSolicitudes
            // 
            this.dgvSolicitudes.AllowUserToAddRows = false;
            this.dgvSolicitudes.AllowUserToDeleteRows = false;
            this.dgvSolicitudes.AllowUserToResizeRows = false;
            this.dgvSolicitudes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSolicitudes.BackgroundColor = System.Drawing.Color.White;
            this.dgvSolicitudes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(138538), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSolicitudes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvSolicitudes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSolicitudes.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSolicitudes.GridColor = System.Drawing.Color.White;
            this.dgvSolicitudes.Location = new System.Drawing.Point(12, 111);
            this.dgvSolicitudes.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.dgvSolicitudes.MultiSelect = false;
            this.dgvSolicitudes.Name = Obfuscation.StringTable.Get(450870);
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(137798), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSolicitudes.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvSolicitudes.RowHeadersVisible = false;
            this.dgvSolicitudes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSolicitudes.Size = new System.Drawing.Size(960, 208);
            this.dgvSolicitudes.TabIndex = 1;
            this.dgvSolicitudes.DoubleClick += new System.EventHandler(this.dgvSolicitudes_DoubleClick);
            // 
            // txtBuscar
            // 
            this.txtBuscar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBuscar.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9F);
            this.txtBuscar.Location = new System.Drawing.Point(111, 30);
            this.txtBuscar.Name = Obfuscation.StringTable.Get(131818);
            this.txtBuscar.Size = new System.Drawing.Size(835, 23);
            this.txtBuscar.TabIndex = 0;
            this.txtBuscar.TextChanged += new System.EventHandler(this.txtBuscar_TextChanged);
            this.txtBuscar.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBuscar_KeyUp);
            // 
            // lblBuscar
            // 
            this.lblBuscar.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9F);
            this.lblBuscar.Location = new System.Drawing.Point(6, 30);
            this.lblBuscar.Margin = new System.Windows.Forms.Padding(3);
            this.lblBuscar.Name = Obfuscation.StringTable.Get(204350);
            this.lblBuscar.Size = new System.Drawing.Size(99, 23);
            this.lblBuscar.TabIndex = 7;
            this.lblBuscar.Text = "Buscar Cliente :";
            this.lblBuscar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtID
            // 
            this.txtID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtID.Enabled = false;
            this.txtID.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(137798), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtID.Location = new System.Drawing.Point(929, 111);
            this.txtID.Name = Obfuscation.StringTable.Get(403874);
            this.txtID.Size = new System.Drawing.Size(43, 20);
            this.txtID.TabIndex = 3;
            this.txtID.Visible = false;
            // 
            // txtObservaciones
            // 
            this.txtObservaciones.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtObservaciones.Enabled = false;
            this.txtObservaciones.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtObservaciones.Location = new System.Drawing.Point(6, 134);
            this.txtObservaciones.MaxLength = 8000;
            this.txtObservaciones.Multiline = true;
            this.txtObservaciones.Name = Obfuscation.StringTable.Get(297118);
            this.txtObservaciones.Size = new System.Drawing.Size(940, 127);
            this.txtObservaciones.TabIndex = 5;
            // 
            // dgvDetalleSolicitud
            // 
            this.dgvDetalleSolicitud.AllowUserToAddRows = false;
            this.dgvDetalleSolicitud.AllowUserToDeleteRows = false;
            this.dgvDetalleSolicitud.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDetalleSolicitud.BackgroundColor = System.Drawing.Color.White;
            this.dgvDetalleSolicitud.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDetalleSolicitud.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvDetalleSolicitud.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetalleSolicitud.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.tipo,
            this.codigo,
            this.producto,
            this.cantidad,
            this.um,
            this.existenciaAlmacen,
            this.historialProveedor,
            this.proveedor,
            this.idunidad,
            this.observacion,
            this.idProducto,
            this.cantTemp});
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDetalleSolicitud.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgvDetalleSolicitud.Location = new System.Drawing.Point(6, 30);
            this.dgvDetalleSolicitud.MultiSelect = false;
            this.dgvDetalleSolicitud.Name = Obfuscation.StringTable.Get(511440);
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(137798), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetalleSolicitud.RowHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvDetalleSolicitud.RowHeadersVisible = false;
            this.dgvDetalleSolicitud.Size = new System.Drawing.Size(940, 309);
            this.dgvDetalleSolicitud.TabIndex = 2;
            this.dgvDetalleSolicitud.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetalleSolicitud_CellDoubleClick);
            this.dgvDetalleSolicitud.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvDetalleSolicitud_CellValidating);
            // 
            // tipo
            // 
            this.tipo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.tipo.HeaderText = "Tipo";
            this.tipo.Name = Obfuscation.StringTable.Get(334926);
            this.tipo.ReadOnly = true;
            this.tipo.Width = 59;
            // 
            // codigo
            // 
            this.codigo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.codigo.HeaderText = "Código";
            this.codigo.Name = Obfuscation.StringTable.Get(151226);
            this.codigo.ReadOnly = true;
            this.codigo.Width = 76;
            // 
            // producto
            // 
            this.producto.HeaderText = "Producto";
            this.producto.Name = Obfuscation.StringTable.Get(151242);
            this.producto.ReadOnly = true;
            this.producto.Width = 300;
            // 
            // cantidad
            // 
            this.cantidad.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cantidad.HeaderText = "Cantidad";
            this.cantidad.Name = Obfuscation.StringTable.Get(106564);
            this.cantidad.ReadOnly = true;
            this.cantidad.Width = 85;
            // 
            // um
            // 
            this.um.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.um.HeaderText = "U.M.";
            this.um.Name = Obfuscation.StringTable.Get(360196);
            this.um.ReadOnly = true;
            this.um.Width = 54;
            // 
            // existenciaAlmacen
            // 
            this.existenciaAlmacen.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.existenciaAlmacen.HeaderText = "Existencia Almacen";
            this.existenciaAlmacen.Name = Obfuscation.StringTable.Get(349726);
            this.existenciaAlmacen.ReadOnly = true;
            this.existenciaAlmacen.Width = 142;
            // 
            // historialProveedor
            // 
            this.historialProveedor.HeaderText = "Historial Proveedor";
            this.historialProveedor.Name = Obfuscation.StringTable.Get(511564);
            this.historialProveedor.ReadOnly = true;
            this.historialProveedor.Width = 250;
            // 
            // proveedor
            // 
            this.proveedor.HeaderText = "Proveedor";
            this.proveedor.Name = Obfuscation.StringTable.Get(151262);
            this.proveedor.ReadOnly = true;
            this.proveedor.Width = 250;
            // 
            // idunidad
            // 
            this.idunidad.HeaderText = "idunidad";
            this.idunidad.Name = Obfuscation.StringTable.Get(360204);
            this.idunidad.ReadOnly = true;
            this.idunidad.Visible = false;
            // 
            // observacion
            // 
            this.observacion.HeaderText = "Observación";
            this.observacion.Name = Obfuscation.StringTable.Get(511604);
            this.observacion.Width = 500;
            // 
            // idProducto
            // 
            this.idProducto.HeaderText = "idproducto";
            this.idProducto.Name = Obfuscation.StringTable.Get(127216);
            this.idProducto.ReadOnly = true;
            this.idProducto.Visible = false;
            // 
            // cantTemp
            // 
            this.cantTemp.HeaderText = "cantTemp";
            this.cantTemp.Name = Obfuscation.StringTable.Get(511630);
            this.cantTemp.ReadOnly = true;
            this.cantTemp.Visible = false;
            // 
            // chkMisSolicitudes
            // 
            this.chkMisSolicitudes.Dock = System.Windows.Forms.DockStyle.Right;
            this.chkMisSolicitudes.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMisSolicitudes.Location = new System.Drawing.Point(845, 0);
            this.chkMisSolicitudes.Name = Obfuscation.StringTable.Get(511650);
            this.chkMisSolicitudes.Size = new System.Drawing.Size(115, 24);
            this.chkMisSolicitudes.TabIndex = 1;
            this.chkMisSolicitudes.Text = "Mis Solicitudes";
            this.chkMisSolicitudes.UseVisualStyleBackColor = true;
            this.chkMisSolicitudes.CheckedChanged += new System.EventHandler(this.chkMisSolicitudes_CheckedChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(1432, 534);
            this.tableLayoutPanel1.Name = Obfuscation.StringTable.Get(164834);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(0, 200);
            this.tableLayoutPanel1.TabIndex = 0;
            this.tableLayoutPanel1.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(130144), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 0);
            this.label3.Name = Obfuscation.StringTable.Get(130074);
            this.label3.Size = new System.Drawing.Size(1, 1);
            this.label3.TabIndex = 34;
            this.label3.Text = "Clasificación";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(130144), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(3, 100);
            this.label4.Name = Obfuscation.StringTable.Get(129960);
            this.label4.Size = new System.Drawing.Size(1, 1);
            this.label4.TabIndex = 35;
            this.label4.Text = "Información del Proveedor";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = Obfuscation.StringTable.Get(130678);
            this.groupBox2.Size = new System.Drawing.Size(1, 1);
            this.groupBox2.TabIndex = 42;
            this.groupBox2.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(6, 16);
            this.groupBox1.Name = Obfuscation.StringTable.Get(143472);
            this.groupBox1.Size = new System.Drawing.Size(28, 24);
            this.groupBox1.TabIndex = 41;
            this.groupBox1.TabStop = false;
            // 
            // cbCorreo5
            // 
            this.cbCorreo5.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbCorreo5.Enabled = false;
            this.cbCorreo5.Location = new System.Drawing.Point(0, 0);
            this.cbCorreo5.Name = Obfuscation.StringTable.Get(511744);
            this.cbCorreo5.Size = new System.Drawing.Size(27, 22);
            this.cbCorreo5.TabIndex = 31;
            this.cbCorreo5.Text = "@";
            this.cbCorreo5.UseVisualStyleBackColor = true;
            this.cbCorreo5.Visible = false;
            this.cbCorreo5.CheckedChanged += new System.EventHandler(this.cbCorreo5_CheckedChanged);
            // 
            // cbCorreo4
            // 
            this.cbCorreo4.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbCorreo4.Enabled = false;
            this.cbCorreo4.Location = new System.Drawing.Point(0, 0);
            this.cbCorreo4.Name = Obfuscation.StringTable.Get(511766);
            this.cbCorreo4.Size = new System.Drawing.Size(27, 22);
            this.cbCorreo4.TabIndex = 30;
            this.cbCorreo4.Text = "@";
            this.cbCorreo4.UseVisualStyleBackColor = true;
            this.cbCorreo4.Visible = false;
            this.cbCorreo4.CheckedChanged += new System.EventHandler(this.cbCorreo4_CheckedChanged);
            // 
            // cbCorreo2
            // 
            this.cbCorreo2.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbCorreo2.Enabled = false;
            this.cbCorreo2.Location = new System.Drawing.Point(0, 0);
            this.cbCorreo2.Name = Obfuscation.StringTable.Get(511788);
            this.cbCorreo2.Size = new System.Drawing.Size(27, 22);
            this.cbCorreo2.TabIndex = 28;
            this.cbCorreo2.Text = "@";
            this.cbCorreo2.UseVisualStyleBackColor = true;
            this.cbCorreo2.Visible = false;
            this.cbCorreo2.CheckedChanged += new System.EventHandler(this.cbCorreo2_CheckedChanged);
            // 
            // cbCorreo1
            // 
            this.cbCorreo1.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbCorreo1.Enabled = false;
            this.cbCorreo1.Location = new System.Drawing.Point(0, 0);
            this.cbCorreo1.Name = Obfuscation.StringTable.Get(511810);
            this.cbCorreo1.Size = new System.Drawing.Size(27, 22);
            this.cbCorreo1.TabIndex = 30;
            this.cbCorreo1.Text = "@";
            this.cbCorreo1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbCorreo1.UseVisualStyleBackColor = true;
            this.cbCorreo1.Visible = false;
            this.cbCorreo1.CheckedChanged += new System.EventHandler(this.cbCorreo1_CheckedChanged);
            // 
            // chklHistorialProv
            // 
            this.chklHistorialProv.Dock = System.Windows.Forms.DockStyle.Right;
            this.chklHistorialProv.Enabled = false;
            this.chklHistorialProv.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chklHistorialProv.Location = new System.Drawing.Point(812, 0);
            this.chklHistorialProv.Name = Obfuscation.StringTable.Get(511832);
            this.chklHistorialProv.Size = new System.Drawing.Size(140, 24);
            this.chklHistorialProv.TabIndex = 34;
            this.chklHistorialProv.Text = "Historial del Proveedor";
            this.chklHistorialProv.UseVisualStyleBackColor = true;
            this.chklHistorialProv.CheckedChanged += new System.EventHandler(this.chklHistorialProv_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtSolicitud);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Location = new System.Drawing.Point(6, 6);
            this.panel1.Name = Obfuscation.StringTable.Get(135546);
            this.panel1.Size = new System.Drawing.Size(206, 24);
            this.panel1.TabIndex = 70;
            // 
            // txtSolicitud
            // 
            this.txtSolicitud.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSolicitud.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSolicitud.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.txtSolicitud.Location = new System.Drawing.Point(57, 0);
            this.txtSolicitud.Name = Obfuscation.StringTable.Get(297282);
            this.txtSolicitud.Size = new System.Drawing.Size(149, 23);
            this.txtSolicitud.TabIndex = 72;
            this.txtSolicitud.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(57, 23);
            this.panel2.Name = Obfuscation.StringTable.Get(130700);
            this.panel2.Size = new System.Drawing.Size(149, 1);
            this.panel2.TabIndex = 71;
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Left;
            this.label5.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(138538), 9F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = Obfuscation.StringTable.Get(129880);
            this.label5.Size = new System.Drawing.Size(57, 24);
            this.label5.TabIndex = 0;
            this.label5.Text = "Solicitud";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.txtConcepto);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Location = new System.Drawing.Point(218, 6);
            this.panel3.Name = Obfuscation.StringTable.Get(129698);
            this.panel3.Size = new System.Drawing.Size(579, 25);
            this.panel3.TabIndex = 71;
            // 
            // txtConcepto
            // 
            this.txtConcepto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtConcepto.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9F);
            this.txtConcepto.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.txtConcepto.Location = new System.Drawing.Point(65, 0);
            this.txtConcepto.Name = Obfuscation.StringTable.Get(511940);
            this.txtConcepto.Size = new System.Drawing.Size(514, 24);
            this.txtConcepto.TabIndex = 72;
            this.txtConcepto.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Black;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(65, 24);
            this.panel4.Name = Obfuscation.StringTable.Get(179216);
            this.panel4.Size = new System.Drawing.Size(514, 1);
            this.panel4.TabIndex = 71;
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Left;
            this.label8.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9F);
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Name = Obfuscation.StringTable.Get(135036);
            this.label8.Size = new System.Drawing.Size(65, 25);
            this.label8.TabIndex = 0;
            this.label8.Text = "Concepto:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblCodigoP);
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Controls.Add(this.label10);
            this.panel5.Location = new System.Drawing.Point(6, 6);
            this.panel5.Name = Obfuscation.StringTable.Get(179190);
            this.panel5.Size = new System.Drawing.Size(188, 25);
            this.panel5.TabIndex = 73;
            // 
            // lblCodigoP
            // 
            this.lblCodigoP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCodigoP.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9F);
            this.lblCodigoP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.lblCodigoP.Location = new System.Drawing.Point(57, 0);
            this.lblCodigoP.Name = Obfuscation.StringTable.Get(362026);
            this.lblCodigoP.Size = new System.Drawing.Size(131, 24);
            this.lblCodigoP.TabIndex = 72;
            this.lblCodigoP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Black;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(57, 24);
            this.panel6.Name = Obfuscation.StringTable.Get(179480);
            this.panel6.Size = new System.Drawing.Size(131, 1);
            this.panel6.TabIndex = 71;
            // 
            // label10
            // 
            this.label10.Dock = System.Windows.Forms.DockStyle.Left;
            this.label10.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9F);
            this.label10.Location = new System.Drawing.Point(0, 0);
            this.label10.Name = Obfuscation.StringTable.Get(166658);
            this.label10.Size = new System.Drawing.Size(57, 25);
            this.label10.TabIndex = 0;
            this.label10.Text = "Código:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel7
            // 
            this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel7.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel7.Controls.Add(this.label9);
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = Obfuscation.StringTable.Get(179518);
            this.panel7.Size = new System.Drawing.Size(952, 24);
            this.panel7.TabIndex = 43;
            // 
            // label9
            // 
            this.label9.Dock = System.Windows.Forms.DockStyle.Left;
            this.label9.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(138538), 9F, System.Drawing.FontStyle.Bold);
            this.label9.Location = new System.Drawing.Point(0, 0);
            this.label9.Name = Obfuscation.StringTable.Get(165306);
            this.label9.Size = new System.Drawing.Size(185, 24);
            this.label9.TabIndex = 1;
            this.label9.Text = "Información de la Solicitud";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel9.Controls.Add(this.chklHistorialProv);
            this.panel9.Controls.Add(this.label7);
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.panel9.Name = Obfuscation.StringTable.Get(299860);
            this.panel9.Size = new System.Drawing.Size(952, 24);
            this.panel9.TabIndex = 42;
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Left;
            this.label7.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(138538), 9F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = Obfuscation.StringTable.Get(135106);
            this.label7.Size = new System.Drawing.Size(185, 24);
            this.label7.TabIndex = 1;
            this.label7.Text = "Información de la Solicitud";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // plCodigo1
            // 
            this.plCodigo1.Controls.Add(this.txtCod1);
            this.plCodigo1.Controls.Add(this.panel10);
            this.plCodigo1.Dock = System.Windows.Forms.DockStyle.Left;
            this.plCodigo1.Location = new System.Drawing.Point(27, 0);
            this.plCodigo1.Name = Obfuscation.StringTable.Get(512086);
            this.plCodigo1.Size = new System.Drawing.Size(90, 22);
            this.plCodigo1.TabIndex = 71;
            // 
            // txtCod1
            // 
            this.txtCod1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCod1.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCod1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.txtCod1.Location = new System.Drawing.Point(0, 0);
            this.txtCod1.Name = Obfuscation.StringTable.Get(512108);
            this.txtCod1.Size = new System.Drawing.Size(90, 21);
            this.txtCod1.TabIndex = 72;
            this.txtCod1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.Black;
            this.panel10.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel10.Location = new System.Drawing.Point(0, 21);
            this.panel10.Name = Obfuscation.StringTable.Get(301582);
            this.panel10.Size = new System.Drawing.Size(90, 1);
            this.panel10.TabIndex = 71;
            // 
            // plProveedor1
            // 
            this.plProveedor1.Controls.Add(this.txtProv1);
            this.plProveedor1.Controls.Add(this.plLinea1);
            this.plProveedor1.Controls.Add(this.label13);
            this.plProveedor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plProveedor1.Location = new System.Drawing.Point(117, 0);
            this.plProveedor1.Name = Obfuscation.StringTable.Get(512126);
            this.plProveedor1.Size = new System.Drawing.Size(761, 22);
            this.plProveedor1.TabIndex = 73;
            // 
            // txtProv1
            // 
            this.txtProv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtProv1.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProv1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.txtProv1.Location = new System.Drawing.Point(15, 0);
            this.txtProv1.Name = Obfuscation.StringTable.Get(512154);
            this.txtProv1.Size = new System.Drawing.Size(746, 21);
            this.txtProv1.TabIndex = 72;
            this.txtProv1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // plLinea1
            // 
            this.plLinea1.BackColor = System.Drawing.Color.Black;
            this.plLinea1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.plLinea1.Location = new System.Drawing.Point(15, 21);
            this.plLinea1.Name = Obfuscation.StringTable.Get(512174);
            this.plLinea1.Size = new System.Drawing.Size(746, 1);
            this.plLinea1.TabIndex = 71;
            // 
            // label13
            // 
            this.label13.Dock = System.Windows.Forms.DockStyle.Left;
            this.label13.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(0, 0);
            this.label13.Name = Obfuscation.StringTable.Get(299910);
            this.label13.Size = new System.Drawing.Size(15, 22);
            this.label13.TabIndex = 0;
            this.label13.Text = ":";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // plProveedor2
            // 
            this.plProveedor2.Controls.Add(this.txtProv2);
            this.plProveedor2.Controls.Add(this.panel14);
            this.plProveedor2.Controls.Add(this.label15);
            this.plProveedor2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plProveedor2.Location = new System.Drawing.Point(117, 0);
            this.plProveedor2.Name = Obfuscation.StringTable.Get(512194);
            this.plProveedor2.Size = new System.Drawing.Size(761, 22);
            this.plProveedor2.TabIndex = 75;
            // 
            // txtProv2
            // 
            this.txtProv2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtProv2.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProv2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.txtProv2.Location = new System.Drawing.Point(15, 0);
            this.txtProv2.Name = Obfuscation.StringTable.Get(512222);
            this.txtProv2.Size = new System.Drawing.Size(746, 21);
            this.txtProv2.TabIndex = 72;
            this.txtProv2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.Color.Black;
            this.panel14.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel14.Location = new System.Drawing.Point(15, 21);
            this.panel14.Name = Obfuscation.StringTable.Get(300558);
            this.panel14.Size = new System.Drawing.Size(746, 1);
            this.panel14.TabIndex = 71;
            // 
            // label15
            // 
            this.label15.Dock = System.Windows.Forms.DockStyle.Left;
            this.label15.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(0, 0);
            this.label15.Name = Obfuscation.StringTable.Get(300688);
            this.label15.Size = new System.Drawing.Size(15, 22);
            this.label15.TabIndex = 0;
            this.label15.Text = ":";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // plCodigo2
            // 
            this.plCodigo2.Controls.Add(this.txtCod2);
            this.plCodigo2.Controls.Add(this.panel16);
            this.plCodigo2.Dock = System.Windows.Forms.DockStyle.Left;
            this.plCodigo2.Location = new System.Drawing.Point(27, 0);
            this.plCodigo2.Name = Obfuscation.StringTable.Get(512242);
            this.plCodigo2.Size = new System.Drawing.Size(90, 22);
            this.plCodigo2.TabIndex = 74;
            // 
            // txtCod2
            // 
            this.txtCod2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCod2.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCod2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.txtCod2.Location = new System.Drawing.Point(0, 0);
            this.txtCod2.Name = Obfuscation.StringTable.Get(512264);
            this.txtCod2.Size = new System.Drawing.Size(90, 21);
            this.txtCod2.TabIndex = 72;
            this.txtCod2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel16
            // 
            this.panel16.BackColor = System.Drawing.Color.Black;
            this.panel16.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel16.Location = new System.Drawing.Point(0, 21);
            this.panel16.Name = Obfuscation.StringTable.Get(297538);
            this.panel16.Size = new System.Drawing.Size(90, 1);
            this.panel16.TabIndex = 71;
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.txtProv3);
            this.panel17.Controls.Add(this.panel18);
            this.panel17.Controls.Add(this.label19);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel17.Location = new System.Drawing.Point(117, 0);
            this.panel17.Name = Obfuscation.StringTable.Get(297520);
            this.panel17.Size = new System.Drawing.Size(811, 22);
            this.panel17.TabIndex = 77;
            // 
            // txtProv3
            // 
            this.txtProv3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtProv3.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProv3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.txtProv3.Location = new System.Drawing.Point(15, 0);
            this.txtProv3.Name = Obfuscation.StringTable.Get(512282);
            this.txtProv3.Size = new System.Drawing.Size(796, 21);
            this.txtProv3.TabIndex = 72;
            this.txtProv3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.Color.Black;
            this.panel18.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel18.Location = new System.Drawing.Point(15, 21);
            this.panel18.Name = Obfuscation.StringTable.Get(297502);
            this.panel18.Size = new System.Drawing.Size(796, 1);
            this.panel18.TabIndex = 71;
            // 
            // label19
            // 
            this.label19.Dock = System.Windows.Forms.DockStyle.Left;
            this.label19.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(0, 0);
            this.label19.Name = Obfuscation.StringTable.Get(130716);
            this.label19.Size = new System.Drawing.Size(15, 22);
            this.label19.TabIndex = 0;
            this.label19.Text = ":";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // plCodigo3
            // 
            this.plCodigo3.Controls.Add(this.txtCod3);
            this.plCodigo3.Controls.Add(this.panel20);
            this.plCodigo3.Dock = System.Windows.Forms.DockStyle.Left;
            this.plCodigo3.Location = new System.Drawing.Point(27, 0);
            this.plCodigo3.Name = Obfuscation.StringTable.Get(512302);
            this.plCodigo3.Size = new System.Drawing.Size(90, 22);
            this.plCodigo3.TabIndex = 76;
            // 
            // txtCod3
            // 
            this.txtCod3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCod3.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCod3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.txtCod3.Location = new System.Drawing.Point(0, 0);
            this.txtCod3.Name = Obfuscation.StringTable.Get(512324);
            this.txtCod3.Size = new System.Drawing.Size(90, 21);
            this.txtCod3.TabIndex = 72;
            this.txtCod3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel20
            // 
            this.panel20.BackColor = System.Drawing.Color.Black;
            this.panel20.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel20.Location = new System.Drawing.Point(0, 21);
            this.panel20.Name = Obfuscation.StringTable.Get(299744);
            this.panel20.Size = new System.Drawing.Size(90, 1);
            this.panel20.TabIndex = 71;
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.txtProv5);
            this.panel21.Controls.Add(this.panel22);
            this.panel21.Controls.Add(this.label23);
            this.panel21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel21.Location = new System.Drawing.Point(117, 0);
            this.panel21.Name = Obfuscation.StringTable.Get(298400);
            this.panel21.Size = new System.Drawing.Size(761, 22);
            this.panel21.TabIndex = 81;
            // 
            // txtProv5
            // 
            this.txtProv5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtProv5.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProv5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.txtProv5.Location = new System.Drawing.Point(15, 0);
            this.txtProv5.Name = Obfuscation.StringTable.Get(512342);
            this.txtProv5.Size = new System.Drawing.Size(746, 21);
            this.txtProv5.TabIndex = 72;
            this.txtProv5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel22
            // 
            this.panel22.BackColor = System.Drawing.Color.Black;
            this.panel22.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel22.Location = new System.Drawing.Point(15, 21);
            this.panel22.Name = Obfuscation.StringTable.Get(295538);
            this.panel22.Size = new System.Drawing.Size(746, 1);
            this.panel22.TabIndex = 71;
            // 
            // label23
            // 
            this.label23.Dock = System.Windows.Forms.DockStyle.Left;
            this.label23.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(0, 0);
            this.label23.Name = Obfuscation.StringTable.Get(300938);
            this.label23.Size = new System.Drawing.Size(15, 22);
            this.label23.TabIndex = 0;
            this.label23.Text = ":";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // plCodigo5
            // 
            this.plCodigo5.Controls.Add(this.txtCod5);
            this.plCodigo5.Controls.Add(this.panel24);
            this.plCodigo5.Dock = System.Windows.Forms.DockStyle.Left;
            this.plCodigo5.Location = new System.Drawing.Point(27, 0);
            this.plCodigo5.Name = Obfuscation.StringTable.Get(512362);
            this.plCodigo5.Size = new System.Drawing.Size(90, 22);
            this.plCodigo5.TabIndex = 80;
            // 
            // txtCod5
            // 
            this.txtCod5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCod5.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCod5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.txtCod5.Location = new System.Drawing.Point(0, 0);
            this.txtCod5.Name = Obfuscation.StringTable.Get(512384);
            this.txtCod5.Size = new System.Drawing.Size(90, 21);
            this.txtCod5.TabIndex = 72;
            this.txtCod5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel24
            // 
            this.panel24.BackColor = System.Drawing.Color.Black;
            this.panel24.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel24.Location = new System.Drawing.Point(0, 21);
            this.panel24.Name = Obfuscation.StringTable.Get(295644);
            this.panel24.Size = new System.Drawing.Size(90, 1);
            this.panel24.TabIndex = 71;
            // 
            // plProveedor4
            // 
            this.plProveedor4.Controls.Add(this.txtProv4);
            this.plProveedor4.Controls.Add(this.panel26);
            this.plProveedor4.Controls.Add(this.label27);
            this.plProveedor4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plProveedor4.Location = new System.Drawing.Point(117, 0);
            this.plProveedor4.Name = Obfuscation.StringTable.Get(512402);
            this.plProveedor4.Size = new System.Drawing.Size(761, 22);
            this.plProveedor4.TabIndex = 79;
            // 
            // txtProv4
            // 
            this.txtProv4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtProv4.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProv4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.txtProv4.Location = new System.Drawing.Point(15, 0);
            this.txtProv4.Name = Obfuscation.StringTable.Get(512430);
            this.txtProv4.Size = new System.Drawing.Size(746, 21);
            this.txtProv4.TabIndex = 72;
            this.txtProv4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel26
            // 
            this.panel26.BackColor = System.Drawing.Color.Black;
            this.panel26.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel26.Location = new System.Drawing.Point(15, 21);
            this.panel26.Name = Obfuscation.StringTable.Get(295844);
            this.panel26.Size = new System.Drawing.Size(746, 1);
            this.panel26.TabIndex = 71;
            // 
            // label27
            // 
            this.label27.Dock = System.Windows.Forms.DockStyle.Left;
            this.label27.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(0, 0);
            this.label27.Name = Obfuscation.StringTable.Get(464800);
            this.label27.Size = new System.Drawing.Size(15, 22);
            this.label27.TabIndex = 0;
            this.label27.Text = ":";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // plCodigo4
            // 
            this.plCodigo4.Controls.Add(this.txtCod4);
            this.plCodigo4.Controls.Add(this.panel28);
            this.plCodigo4.Dock = System.Windows.Forms.DockStyle.Left;
            this.plCodigo4.Location = new System.Drawing.Point(27, 0);
            this.plCodigo4.Name = Obfuscation.StringTable.Get(512450);
            this.plCodigo4.Size = new System.Drawing.Size(90, 22);
            this.plCodigo4.TabIndex = 78;
            // 
            // txtCod4
            // 
            this.txtCod4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCod4.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCod4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.txtCod4.Location = new System.Drawing.Point(0, 0);
            this.txtCod4.Name = Obfuscation.StringTable.Get(512472);
            this.txtCod4.Size = new System.Drawing.Size(90, 21);
            this.txtCod4.TabIndex = 72;
            this.txtCod4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel28
            // 
            this.panel28.BackColor = System.Drawing.Color.Black;
            this.panel28.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel28.Location = new System.Drawing.Point(0, 21);
            this.panel28.Name = Obfuscation.StringTable.Get(296098);
            this.panel28.Size = new System.Drawing.Size(90, 1);
            this.panel28.TabIndex = 71;
            // 
            // panel30
            // 
            this.panel30.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel30.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel30.Controls.Add(this.label12);
            this.panel30.Controls.Add(this.chkMisSolicitudes);
            this.panel30.Location = new System.Drawing.Point(12, 78);
            this.panel30.Margin = new System.Windows.Forms.Padding(0);
            this.panel30.Name = Obfuscation.StringTable.Get(138520);
            this.panel30.Size = new System.Drawing.Size(960, 24);
            this.panel30.TabIndex = 44;
            // 
            // label12
            // 
            this.label12.Dock = System.Windows.Forms.DockStyle.Left;
            this.label12.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(138538), 9.75F, System.Drawing.FontStyle.Bold);
            this.label12.Location = new System.Drawing.Point(0, 0);
            this.label12.Name = Obfuscation.StringTable.Get(138576);
            this.label12.Size = new System.Drawing.Size(81, 24);
            this.label12.TabIndex = 1;
            this.label12.Text = "Solicitudes";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tcOpcionesSP
            // 
            this.tcOpcionesSP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcOpcionesSP.Controls.Add(this.tpDetalle);
            this.tcOpcionesSP.Controls.Add(this.tpSolicitud);
            this.tcOpcionesSP.Controls.Add(this.tpProveedor);
            this.tcOpcionesSP.Controls.Add(this.tpObservacionesComprador);
            this.tcOpcionesSP.Location = new System.Drawing.Point(12, 328);
            this.tcOpcionesSP.Name = Obfuscation.StringTable.Get(512516);
            this.tcOpcionesSP.SelectedIndex = 0;
            this.tcOpcionesSP.Size = new System.Drawing.Size(960, 371);
            this.tcOpcionesSP.TabIndex = 46;
            // 
            // tpDetalle
            // 
            this.tpDetalle.Controls.Add(this.panel23);
            this.tpDetalle.Controls.Add(this.dgvDetalleSolicitud);
            this.tpDetalle.Location = new System.Drawing.Point(4, 22);
            this.tpDetalle.Name = Obfuscation.StringTable.Get(298360);
            this.tpDetalle.Padding = new System.Windows.Forms.Padding(3);
            this.tpDetalle.Size = new System.Drawing.Size(952, 345);
            this.tpDetalle.TabIndex = 3;
            this.tpDetalle.Text = "Artículos de Compra";
            this.tpDetalle.UseVisualStyleBackColor = true;
            // 
            // panel23
            // 
            this.panel23.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel23.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel23.Controls.Add(this.label18);
            this.panel23.Location = new System.Drawing.Point(0, 0);
            this.panel23.Name = Obfuscation.StringTable.Get(300670);
            this.panel23.Size = new System.Drawing.Size(1259, 24);
            this.panel23.TabIndex = 91;
            // 
            // label18
            // 
            this.label18.Dock = System.Windows.Forms.DockStyle.Left;
            this.label18.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(138538), 9F, System.Drawing.FontStyle.Bold);
            this.label18.Location = new System.Drawing.Point(0, 0);
            this.label18.Name = Obfuscation.StringTable.Get(465414);
            this.label18.Size = new System.Drawing.Size(175, 24);
            this.label18.TabIndex = 1;
            this.label18.Text = "Información del Detalle";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tpSolicitud
            // 
            this.tpSolicitud.Controls.Add(this.panel46);
            this.tpSolicitud.Controls.Add(this.panel38);
            this.tpSolicitud.Controls.Add(this.panel37);
            this.tpSolicitud.Controls.Add(this.panel7);
            this.tpSolicitud.Controls.Add(this.txtObservaciones);
            this.tpSolicitud.Location = new System.Drawing.Point(4, 22);
            this.tpSolicitud.Name = Obfuscation.StringTable.Get(483018);
            this.tpSolicitud.Padding = new System.Windows.Forms.Padding(3);
            this.tpSolicitud.Size = new System.Drawing.Size(952, 345);
            this.tpSolicitud.TabIndex = 0;
            this.tpSolicitud.Text = "Solicitud";
            this.tpSolicitud.UseVisualStyleBackColor = true;
            // 
            // panel46
            // 
            this.panel46.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel46.Controls.Add(this.panel1);
            this.panel46.Controls.Add(this.tableLayoutPanel3);
            this.panel46.Controls.Add(this.panel3);
            this.panel46.Controls.Add(this.btnCamExt);
            this.panel46.Location = new System.Drawing.Point(6, 30);
            this.panel46.Name = Obfuscation.StringTable.Get(300860);
            this.panel46.Padding = new System.Windows.Forms.Padding(3);
            this.panel46.Size = new System.Drawing.Size(940, 72);
            this.panel46.TabIndex = 100;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.ColumnCount = 5;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.btnBuscarDoc, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnVerPDF, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnVerPDFCoti, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel39, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel41, 2, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(6, 37);
            this.tableLayoutPanel3.Name = Obfuscation.StringTable.Get(300408);
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(926, 25);
            this.tableLayoutPanel3.TabIndex = 101;
            // 
            // btnBuscarDoc
            // 
            this.btnBuscarDoc.BackgroundImage = global::Sistema_Presupuesto.Properties.Resources.buscarRuta;
            this.btnBuscarDoc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnBuscarDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBuscarDoc.Enabled = false;
            this.btnBuscarDoc.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(130144), 12F);
            this.btnBuscarDoc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBuscarDoc.Location = new System.Drawing.Point(843, 0);
            this.btnBuscarDoc.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnBuscarDoc.Name = Obfuscation.StringTable.Get(451324);
            this.btnBuscarDoc.Size = new System.Drawing.Size(25, 25);
            this.btnBuscarDoc.TabIndex = 69;
            this.btnBuscarDoc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBuscarDoc.UseVisualStyleBackColor = true;
            this.btnBuscarDoc.Click += new System.EventHandler(this.btnBuscarDoc_Click);
            // 
            // btnVerPDF
            // 
            this.btnVerPDF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnVerPDF.Enabled = false;
            this.btnVerPDF.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVerPDF.Image = global::Sistema_Presupuesto.Properties.Resources.pdf;
            this.btnVerPDF.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVerPDF.Location = new System.Drawing.Point(393, 0);
            this.btnVerPDF.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnVerPDF.Name = Obfuscation.StringTable.Get(360906);
            this.btnVerPDF.Size = new System.Drawing.Size(54, 25);
            this.btnVerPDF.TabIndex = 29;
            this.btnVerPDF.Text = "Ver ";
            this.btnVerPDF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnVerPDF.UseVisualStyleBackColor = true;
            this.btnVerPDF.Click += new System.EventHandler(this.btnVerPDF_Click);
            // 
            // btnVerPDFCoti
            // 
            this.btnVerPDFCoti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnVerPDFCoti.Enabled = false;
            this.btnVerPDFCoti.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVerPDFCoti.Image = global::Sistema_Presupuesto.Properties.Resources.pdf;
            this.btnVerPDFCoti.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVerPDFCoti.Location = new System.Drawing.Point(871, 0);
            this.btnVerPDFCoti.Margin = new System.Windows.Forms.Padding(0);
            this.btnVerPDFCoti.Name = Obfuscation.StringTable.Get(300476);
            this.btnVerPDFCoti.Size = new System.Drawing.Size(55, 25);
            this.btnVerPDFCoti.TabIndex = 30;
            this.btnVerPDFCoti.Text = "Ver ";
            this.btnVerPDFCoti.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnVerPDFCoti.UseVisualStyleBackColor = true;
            this.btnVerPDFCoti.Click += new System.EventHandler(this.btnVerPDFCoti_Click);
            // 
            // panel39
            // 
            this.panel39.Controls.Add(this.txtDocSol);
            this.panel39.Controls.Add(this.panel40);
            this.panel39.Controls.Add(this.label2);
            this.panel39.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel39.Location = new System.Drawing.Point(0, 0);
            this.panel39.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.panel39.Name = Obfuscation.StringTable.Get(300082);
            this.panel39.Size = new System.Drawing.Size(387, 25);
            this.panel39.TabIndex = 86;
            // 
            // txtDocSol
            // 
            this.txtDocSol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDocSol.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDocSol.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.txtDocSol.Location = new System.Drawing.Point(83, 0);
            this.txtDocSol.Name = Obfuscation.StringTable.Get(512598);
            this.txtDocSol.Size = new System.Drawing.Size(304, 24);
            this.txtDocSol.TabIndex = 72;
            this.txtDocSol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel40
            // 
            this.panel40.BackColor = System.Drawing.Color.Black;
            this.panel40.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel40.Location = new System.Drawing.Point(83, 24);
            this.panel40.Name = Obfuscation.StringTable.Get(300136);
            this.panel40.Size = new System.Drawing.Size(304, 1);
            this.panel40.TabIndex = 71;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = Obfuscation.StringTable.Get(129628);
            this.label2.Size = new System.Drawing.Size(83, 25);
            this.label2.TabIndex = 0;
            this.label2.Text = "Doc. Solicitud:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel41
            // 
            this.panel41.Controls.Add(this.txtDocCoti);
            this.panel41.Controls.Add(this.panel42);
            this.panel41.Controls.Add(this.label24);
            this.panel41.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel41.Location = new System.Drawing.Point(450, 0);
            this.panel41.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.panel41.Name = Obfuscation.StringTable.Get(299892);
            this.panel41.Size = new System.Drawing.Size(387, 25);
            this.panel41.TabIndex = 87;
            // 
            // txtDocCoti
            // 
            this.txtDocCoti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDocCoti.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDocCoti.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.txtDocCoti.Location = new System.Drawing.Point(93, 0);
            this.txtDocCoti.Name = Obfuscation.StringTable.Get(300646);
            this.txtDocCoti.Size = new System.Drawing.Size(294, 24);
            this.txtDocCoti.TabIndex = 72;
            this.txtDocCoti.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel42
            // 
            this.panel42.BackColor = System.Drawing.Color.Black;
            this.panel42.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel42.Location = new System.Drawing.Point(93, 24);
            this.panel42.Name = Obfuscation.StringTable.Get(301186);
            this.panel42.Size = new System.Drawing.Size(294, 1);
            this.panel42.TabIndex = 71;
            // 
            // label24
            // 
            this.label24.Dock = System.Windows.Forms.DockStyle.Left;
            this.label24.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(0, 0);
            this.label24.Name = Obfuscation.StringTable.Get(300320);
            this.label24.Size = new System.Drawing.Size(93, 25);
            this.label24.TabIndex = 0;
            this.label24.Text = "Doc. Cotización:";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCamExt
            // 
            this.btnCamExt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCamExt.Enabled = false;
            this.btnCamExt.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9.75F);
            this.btnCamExt.Image = global::Sistema_Presupuesto.Properties.Resources.add;
            this.btnCamExt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCamExt.Location = new System.Drawing.Point(803, 6);
            this.btnCamExt.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.btnCamExt.Name = Obfuscation.StringTable.Get(299992);
            this.btnCamExt.Size = new System.Drawing.Size(129, 25);
            this.btnCamExt.TabIndex = 67;
            this.btnCamExt.Text = "Adjuntar Otro";
            this.btnCamExt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCamExt.UseVisualStyleBackColor = true;
            this.btnCamExt.Click += new System.EventHandler(this.btnCamExt_Click);
            // 
            // panel38
            // 
            this.panel38.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel38.BackColor = System.Drawing.Color.Silver;
            this.panel38.Controls.Add(this.label22);
            this.panel38.Location = new System.Drawing.Point(6, 108);
            this.panel38.Name = Obfuscation.StringTable.Get(296706);
            this.panel38.Size = new System.Drawing.Size(940, 20);
            this.panel38.TabIndex = 100;
            // 
            // label22
            // 
            this.label22.Dock = System.Windows.Forms.DockStyle.Left;
            this.label22.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(0, 0);
            this.label22.Margin = new System.Windows.Forms.Padding(3);
            this.label22.Name = Obfuscation.StringTable.Get(465838);
            this.label22.Size = new System.Drawing.Size(98, 20);
            this.label22.TabIndex = 10;
            this.label22.Text = "Clasificacion:";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel37
            // 
            this.panel37.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel37.Controls.Add(this.tableLayoutPanel2);
            this.panel37.Controls.Add(this.panel5);
            this.panel37.Controls.Add(this.panel15);
            this.panel37.Location = new System.Drawing.Point(6, 267);
            this.panel37.Name = Obfuscation.StringTable.Get(300050);
            this.panel37.Padding = new System.Windows.Forms.Padding(3);
            this.panel37.Size = new System.Drawing.Size(940, 72);
            this.panel37.TabIndex = 99;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.panel33, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel35, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 37);
            this.tableLayoutPanel2.Name = Obfuscation.StringTable.Get(311956);
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(926, 25);
            this.tableLayoutPanel2.TabIndex = 88;
            // 
            // panel33
            // 
            this.panel33.Controls.Add(this.lblClasificacion1);
            this.panel33.Controls.Add(this.panel34);
            this.panel33.Controls.Add(this.lblNombreClasifiacion1);
            this.panel33.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel33.Location = new System.Drawing.Point(0, 0);
            this.panel33.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.panel33.Name = Obfuscation.StringTable.Get(300254);
            this.panel33.Size = new System.Drawing.Size(460, 25);
            this.panel33.TabIndex = 74;
            // 
            // lblClasificacion1
            // 
            this.lblClasificacion1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblClasificacion1.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9F);
            this.lblClasificacion1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.lblClasificacion1.Location = new System.Drawing.Point(86, 0);
            this.lblClasificacion1.Name = Obfuscation.StringTable.Get(512652);
            this.lblClasificacion1.Size = new System.Drawing.Size(374, 24);
            this.lblClasificacion1.TabIndex = 72;
            this.lblClasificacion1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel34
            // 
            this.panel34.BackColor = System.Drawing.Color.Black;
            this.panel34.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel34.Location = new System.Drawing.Point(86, 24);
            this.panel34.Name = Obfuscation.StringTable.Get(296584);
            this.panel34.Size = new System.Drawing.Size(374, 1);
            this.panel34.TabIndex = 71;
            // 
            // lblNombreClasifiacion1
            // 
            this.lblNombreClasifiacion1.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblNombreClasifiacion1.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9F);
            this.lblNombreClasifiacion1.Location = new System.Drawing.Point(0, 0);
            this.lblNombreClasifiacion1.Name = Obfuscation.StringTable.Get(512690);
            this.lblNombreClasifiacion1.Size = new System.Drawing.Size(86, 25);
            this.lblNombreClasifiacion1.TabIndex = 0;
            this.lblNombreClasifiacion1.Text = "Clasificación 1:";
            this.lblNombreClasifiacion1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel35
            // 
            this.panel35.Controls.Add(this.lblClasificacion2);
            this.panel35.Controls.Add(this.panel36);
            this.panel35.Controls.Add(this.lblNombreClasifiacion2);
            this.panel35.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel35.Location = new System.Drawing.Point(466, 0);
            this.panel35.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panel35.Name = Obfuscation.StringTable.Get(300302);
            this.panel35.Size = new System.Drawing.Size(460, 25);
            this.panel35.TabIndex = 75;
            // 
            // lblClasificacion2
            // 
            this.lblClasificacion2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblClasificacion2.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9F);
            this.lblClasificacion2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.lblClasificacion2.Location = new System.Drawing.Point(86, 0);
            this.lblClasificacion2.Name = Obfuscation.StringTable.Get(512774);
            this.lblClasificacion2.Size = new System.Drawing.Size(374, 24);
            this.lblClasificacion2.TabIndex = 72;
            this.lblClasificacion2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel36
            // 
            this.panel36.BackColor = System.Drawing.Color.Black;
            this.panel36.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel36.Location = new System.Drawing.Point(86, 24);
            this.panel36.Name = Obfuscation.StringTable.Get(296462);
            this.panel36.Size = new System.Drawing.Size(374, 1);
            this.panel36.TabIndex = 71;
            // 
            // lblNombreClasifiacion2
            // 
            this.lblNombreClasifiacion2.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblNombreClasifiacion2.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9F);
            this.lblNombreClasifiacion2.Location = new System.Drawing.Point(0, 0);
            this.lblNombreClasifiacion2.Name = Obfuscation.StringTable.Get(512812);
            this.lblNombreClasifiacion2.Size = new System.Drawing.Size(86, 25);
            this.lblNombreClasifiacion2.TabIndex = 0;
            this.lblNombreClasifiacion2.Text = "Clasificación 2:";
            this.lblNombreClasifiacion2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel15
            // 
            this.panel15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel15.Controls.Add(this.lblNombreP);
            this.panel15.Controls.Add(this.panel19);
            this.panel15.Controls.Add(this.label16);
            this.panel15.Location = new System.Drawing.Point(200, 6);
            this.panel15.Name = Obfuscation.StringTable.Get(300628);
            this.panel15.Size = new System.Drawing.Size(732, 25);
            this.panel15.TabIndex = 74;
            // 
            // lblNombreP
            // 
            this.lblNombreP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNombreP.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9F);
            this.lblNombreP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.lblNombreP.Location = new System.Drawing.Point(14, 0);
            this.lblNombreP.Name = Obfuscation.StringTable.Get(300896);
            this.lblNombreP.Size = new System.Drawing.Size(718, 24);
            this.lblNombreP.TabIndex = 72;
            this.lblNombreP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel19
            // 
            this.panel19.BackColor = System.Drawing.Color.Black;
            this.panel19.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel19.Location = new System.Drawing.Point(14, 24);
            this.panel19.Name = Obfuscation.StringTable.Get(450688);
            this.panel19.Size = new System.Drawing.Size(718, 1);
            this.panel19.TabIndex = 71;
            // 
            // label16
            // 
            this.label16.Dock = System.Windows.Forms.DockStyle.Left;
            this.label16.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(138538), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(0, 0);
            this.label16.Name = Obfuscation.StringTable.Get(300808);
            this.label16.Size = new System.Drawing.Size(14, 25);
            this.label16.TabIndex = 0;
            this.label16.Text = ":";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tpProveedor
            // 
            this.tpProveedor.Controls.Add(this.dgvProveedores);
            this.tpProveedor.Controls.Add(this.panel25);
            this.tpProveedor.Controls.Add(this.txtBuscar);
            this.tpProveedor.Controls.Add(this.panel9);
            this.tpProveedor.Controls.Add(this.lblBuscar);
            this.tpProveedor.Location = new System.Drawing.Point(4, 22);
            this.tpProveedor.Name = Obfuscation.StringTable.Get(512896);
            this.tpProveedor.Padding = new System.Windows.Forms.Padding(3);
            this.tpProveedor.Size = new System.Drawing.Size(952, 345);
            this.tpProveedor.TabIndex = 1;
            this.tpProveedor.Text = "Proveedor";
            this.tpProveedor.UseVisualStyleBackColor = true;
            this.tpProveedor.Click += new System.EventHandler(this.tpProveedor_Click);
            // 
            // dgvProveedores
            // 
            this.dgvProveedores.AllowUserToAddRows = false;
            this.dgvProveedores.AllowUserToDeleteRows = false;
            this.dgvProveedores.AllowUserToResizeColumns = false;
            this.dgvProveedores.AllowUserToResizeRows = false;
            this.dgvProveedores.BackgroundColor = System.Drawing.Color.White;
            this.dgvProveedores.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvProveedores.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(168)))));
            dataGridViewCellStyle12.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9.75F);
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(168)))));
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProveedores.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dgvProveedores.ColumnHeadersHeight = 25;
            this.dgvProveedores.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvProveedores.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cID,
            this.cCodigo,
            this.cNombre,
            this.cDenominacionComercial});
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle13.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9.75F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(168)))));
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProveedores.DefaultCellStyle = dataGridViewCellStyle13;
            this.dgvProveedores.EnableHeadersVisualStyles = false;
            this.dgvProveedores.GridColor = System.Drawing.Color.SteelBlue;
            this.dgvProveedores.Location = new System.Drawing.Point(6, 59);
            this.dgvProveedores.MultiSelect = false;
            this.dgvProveedores.Name = Obfuscation.StringTable.Get(394472);
            this.dgvProveedores.ReadOnly = true;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9.75F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.SteelBlue;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProveedores.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvProveedores.RowHeadersVisible = false;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9.75F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.SteelBlue;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvProveedores.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvProveedores.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProveedores.Size = new System.Drawing.Size(940, 127);
            this.dgvProveedores.TabIndex = 100;
            this.dgvProveedores.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProveedores_CellDoubleClick);
            // 
            // cID
            // 
            this.cID.DataPropertyName = Obfuscation.StringTable.Get(159232);
            this.cID.HeaderText = "ID";
            this.cID.Name = Obfuscation.StringTable.Get(333844);
            this.cID.ReadOnly = true;
            this.cID.Visible = false;
            // 
            // cCodigo
            // 
            this.cCodigo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cCodigo.DataPropertyName = Obfuscation.StringTable.Get(106116);
            this.cCodigo.HeaderText = "Código";
            this.cCodigo.Name = Obfuscation.StringTable.Get(128220);
            this.cCodigo.ReadOnly = true;
            this.cCodigo.Width = 74;
            // 
            // cNombre
            // 
            this.cNombre.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cNombre.DataPropertyName = Obfuscation.StringTable.Get(120430);
            this.cNombre.HeaderText = "Nombre";
            this.cNombre.Name = Obfuscation.StringTable.Get(333854);
            this.cNombre.ReadOnly = true;
            // 
            // cDenominacionComercial
            // 
            this.cDenominacionComercial.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cDenominacionComercial.DataPropertyName = Obfuscation.StringTable.Get(512968);
            this.cDenominacionComercial.HeaderText = "Denominación Comercial";
            this.cDenominacionComercial.Name = Obfuscation.StringTable.Get(513046);
            this.cDenominacionComercial.ReadOnly = true;
            this.cDenominacionComercial.Width = 176;
            // 
            // panel25
            // 
            this.panel25.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel25.Controls.Add(this.panel13);
            this.panel25.Controls.Add(this.panel12);
            this.panel25.Controls.Add(this.panel11);
            this.panel25.Controls.Add(this.panel8);
            this.panel25.Controls.Add(this.panel29);
            this.panel25.Location = new System.Drawing.Point(6, 192);
            this.panel25.Name = Obfuscation.StringTable.Get(295730);
            this.panel25.Padding = new System.Windows.Forms.Padding(5);
            this.panel25.Size = new System.Drawing.Size(940, 147);
            this.panel25.TabIndex = 99;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.panel21);
            this.panel13.Controls.Add(this.panel44);
            this.panel13.Controls.Add(this.plCodigo5);
            this.panel13.Controls.Add(this.cbCorreo5);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel13.Location = new System.Drawing.Point(5, 117);
            this.panel13.Name = Obfuscation.StringTable.Get(300506);
            this.panel13.Size = new System.Drawing.Size(928, 22);
            this.panel13.TabIndex = 51;
            // 
            // panel44
            // 
            this.panel44.Controls.Add(this.btnEditar5);
            this.panel44.Controls.Add(this.btnBorrar5);
            this.panel44.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel44.Location = new System.Drawing.Point(878, 0);
            this.panel44.Name = Obfuscation.StringTable.Get(300742);
            this.panel44.Size = new System.Drawing.Size(50, 22);
            this.panel44.TabIndex = 52;
            // 
            // btnEditar5
            // 
            this.btnEditar5.BackColor = System.Drawing.Color.Gainsboro;
            this.btnEditar5.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEditar5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditar5.Image = global::Sistema_Presupuesto.Properties.Resources.editar;
            this.btnEditar5.Location = new System.Drawing.Point(6, 0);
            this.btnEditar5.Name = Obfuscation.StringTable.Get(513094);
            this.btnEditar5.Size = new System.Drawing.Size(22, 22);
            this.btnEditar5.TabIndex = 25;
            this.btnEditar5.UseVisualStyleBackColor = false;
            this.btnEditar5.Visible = false;
            this.btnEditar5.Click += new System.EventHandler(this.btnEditar5_Click);
            // 
            // btnBorrar5
            // 
            this.btnBorrar5.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnBorrar5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBorrar5.Image = ((System.Drawing.Image)(resources.GetObject(Obfuscation.StringTable.Get(513118))));
            this.btnBorrar5.Location = new System.Drawing.Point(28, 0);
            this.btnBorrar5.Name = Obfuscation.StringTable.Get(513154);
            this.btnBorrar5.Size = new System.Drawing.Size(22, 22);
            this.btnBorrar5.TabIndex = 18;
            this.btnBorrar5.UseVisualStyleBackColor = true;
            this.btnBorrar5.Visible = false;
            this.btnBorrar5.Click += new System.EventHandler(this.btnBorrar5_Click);
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.plProveedor4);
            this.panel12.Controls.Add(this.panel43);
            this.panel12.Controls.Add(this.plCodigo4);
            this.panel12.Controls.Add(this.cbCorreo4);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(5, 89);
            this.panel12.Name = Obfuscation.StringTable.Get(300390);
            this.panel12.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.panel12.Size = new System.Drawing.Size(928, 28);
            this.panel12.TabIndex = 50;
            // 
            // panel43
            // 
            this.panel43.Controls.Add(this.btnEditar4);
            this.panel43.Controls.Add(this.btnBorrar4);
            this.panel43.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel43.Location = new System.Drawing.Point(878, 0);
            this.panel43.Name = Obfuscation.StringTable.Get(142416);
            this.panel43.Size = new System.Drawing.Size(50, 22);
            this.panel43.TabIndex = 51;
            // 
            // btnEditar4
            // 
            this.btnEditar4.BackColor = System.Drawing.Color.Gainsboro;
            this.btnEditar4.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEditar4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditar4.Image = global::Sistema_Presupuesto.Properties.Resources.editar;
            this.btnEditar4.Location = new System.Drawing.Point(6, 0);
            this.btnEditar4.Name = Obfuscation.StringTable.Get(513178);
            this.btnEditar4.Size = new System.Drawing.Size(22, 22);
            this.btnEditar4.TabIndex = 24;
            this.btnEditar4.UseVisualStyleBackColor = false;
            this.btnEditar4.Visible = false;
            this.btnEditar4.Click += new System.EventHandler(this.btnEditar4_Click);
            // 
            // btnBorrar4
            // 
            this.btnBorrar4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBorrar4.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnBorrar4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBorrar4.Image = ((System.Drawing.Image)(resources.GetObject(Obfuscation.StringTable.Get(513202))));
            this.btnBorrar4.Location = new System.Drawing.Point(28, 0);
            this.btnBorrar4.Name = Obfuscation.StringTable.Get(513238);
            this.btnBorrar4.Size = new System.Drawing.Size(22, 22);
            this.btnBorrar4.TabIndex = 15;
            this.btnBorrar4.UseVisualStyleBackColor = true;
            this.btnBorrar4.Visible = false;
            this.btnBorrar4.Click += new System.EventHandler(this.btnBorrar4_Click);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.panel32);
            this.panel11.Controls.Add(this.panel17);
            this.panel11.Controls.Add(this.plCodigo3);
            this.panel11.Controls.Add(this.cbCorreo3);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Location = new System.Drawing.Point(5, 61);
            this.panel11.Name = Obfuscation.StringTable.Get(301038);
            this.panel11.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.panel11.Size = new System.Drawing.Size(928, 28);
            this.panel11.TabIndex = 49;
            // 
            // panel32
            // 
            this.panel32.Controls.Add(this.btnEditar3);
            this.panel32.Controls.Add(this.btnBorrar3);
            this.panel32.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel32.Location = new System.Drawing.Point(878, 0);
            this.panel32.Name = Obfuscation.StringTable.Get(296228);
            this.panel32.Size = new System.Drawing.Size(50, 22);
            this.panel32.TabIndex = 78;
            // 
            // btnEditar3
            // 
            this.btnEditar3.BackColor = System.Drawing.Color.Gainsboro;
            this.btnEditar3.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEditar3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditar3.Image = global::Sistema_Presupuesto.Properties.Resources.editar;
            this.btnEditar3.Location = new System.Drawing.Point(6, 0);
            this.btnEditar3.Name = Obfuscation.StringTable.Get(513262);
            this.btnEditar3.Size = new System.Drawing.Size(22, 22);
            this.btnEditar3.TabIndex = 23;
            this.btnEditar3.UseVisualStyleBackColor = false;
            this.btnEditar3.Visible = false;
            this.btnEditar3.Click += new System.EventHandler(this.btnEditar3_Click);
            // 
            // btnBorrar3
            // 
            this.btnBorrar3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBorrar3.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnBorrar3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBorrar3.Image = ((System.Drawing.Image)(resources.GetObject(Obfuscation.StringTable.Get(513286))));
            this.btnBorrar3.Location = new System.Drawing.Point(28, 0);
            this.btnBorrar3.Name = Obfuscation.StringTable.Get(513322);
            this.btnBorrar3.Size = new System.Drawing.Size(22, 22);
            this.btnBorrar3.TabIndex = 12;
            this.btnBorrar3.UseVisualStyleBackColor = true;
            this.btnBorrar3.Visible = false;
            this.btnBorrar3.Click += new System.EventHandler(this.btnBorrar3_Click);
            // 
            // cbCorreo3
            // 
            this.cbCorreo3.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbCorreo3.Enabled = false;
            this.cbCorreo3.Location = new System.Drawing.Point(0, 0);
            this.cbCorreo3.Name = Obfuscation.StringTable.Get(513346);
            this.cbCorreo3.Size = new System.Drawing.Size(27, 22);
            this.cbCorreo3.TabIndex = 29;
            this.cbCorreo3.Text = "@";
            this.cbCorreo3.UseVisualStyleBackColor = true;
            this.cbCorreo3.Visible = false;
            this.cbCorreo3.CheckedChanged += new System.EventHandler(this.cbCorreo3_CheckedChanged);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.plProveedor2);
            this.panel8.Controls.Add(this.panel31);
            this.panel8.Controls.Add(this.plCodigo2);
            this.panel8.Controls.Add(this.cbCorreo2);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(5, 33);
            this.panel8.Name = Obfuscation.StringTable.Get(300014);
            this.panel8.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.panel8.Size = new System.Drawing.Size(928, 28);
            this.panel8.TabIndex = 48;
            // 
            // panel31
            // 
            this.panel31.Controls.Add(this.btnEditar2);
            this.panel31.Controls.Add(this.btnBorrar2);
            this.panel31.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel31.Location = new System.Drawing.Point(878, 0);
            this.panel31.Name = Obfuscation.StringTable.Get(300204);
            this.panel31.Size = new System.Drawing.Size(50, 22);
            this.panel31.TabIndex = 100;
            // 
            // btnEditar2
            // 
            this.btnEditar2.BackColor = System.Drawing.Color.Gainsboro;
            this.btnEditar2.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEditar2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditar2.Image = global::Sistema_Presupuesto.Properties.Resources.editar;
            this.btnEditar2.Location = new System.Drawing.Point(6, 0);
            this.btnEditar2.Name = Obfuscation.StringTable.Get(513368);
            this.btnEditar2.Size = new System.Drawing.Size(22, 22);
            this.btnEditar2.TabIndex = 22;
            this.btnEditar2.UseVisualStyleBackColor = false;
            this.btnEditar2.Visible = false;
            this.btnEditar2.Click += new System.EventHandler(this.btnEditar2_Click);
            // 
            // btnBorrar2
            // 
            this.btnBorrar2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBorrar2.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnBorrar2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBorrar2.Image = ((System.Drawing.Image)(resources.GetObject(Obfuscation.StringTable.Get(513392))));
            this.btnBorrar2.Location = new System.Drawing.Point(28, 0);
            this.btnBorrar2.Name = Obfuscation.StringTable.Get(513428);
            this.btnBorrar2.Size = new System.Drawing.Size(22, 22);
            this.btnBorrar2.TabIndex = 9;
            this.btnBorrar2.UseVisualStyleBackColor = true;
            this.btnBorrar2.Visible = false;
            this.btnBorrar2.Click += new System.EventHandler(this.btnBorrar2_Click);
            // 
            // panel29
            // 
            this.panel29.Controls.Add(this.plProveedor1);
            this.panel29.Controls.Add(this.panel27);
            this.panel29.Controls.Add(this.plCodigo1);
            this.panel29.Controls.Add(this.cbCorreo1);
            this.panel29.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel29.Location = new System.Drawing.Point(5, 5);
            this.panel29.Name = Obfuscation.StringTable.Get(300154);
            this.panel29.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.panel29.Size = new System.Drawing.Size(928, 28);
            this.panel29.TabIndex = 47;
            this.panel29.Paint += new System.Windows.Forms.PaintEventHandler(this.panel29_Paint);
            // 
            // panel27
            // 
            this.panel27.Controls.Add(this.btnEditar1);
            this.panel27.Controls.Add(this.btnBorrar1);
            this.panel27.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel27.Location = new System.Drawing.Point(878, 0);
            this.panel27.Name = Obfuscation.StringTable.Get(295964);
            this.panel27.Size = new System.Drawing.Size(50, 22);
            this.panel27.TabIndex = 74;
            // 
            // btnEditar1
            // 
            this.btnEditar1.BackColor = System.Drawing.Color.Gainsboro;
            this.btnEditar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEditar1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditar1.Image = global::Sistema_Presupuesto.Properties.Resources.editar;
            this.btnEditar1.Location = new System.Drawing.Point(6, 0);
            this.btnEditar1.Name = Obfuscation.StringTable.Get(513452);
            this.btnEditar1.Size = new System.Drawing.Size(22, 22);
            this.btnEditar1.TabIndex = 21;
            this.btnEditar1.UseVisualStyleBackColor = false;
            this.btnEditar1.Visible = false;
            this.btnEditar1.Click += new System.EventHandler(this.btnEditar1_Click);
            // 
            // btnBorrar1
            // 
            this.btnBorrar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBorrar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnBorrar1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBorrar1.Image = global::Sistema_Presupuesto.Properties.Resources.cancelar;
            this.btnBorrar1.Location = new System.Drawing.Point(28, 0);
            this.btnBorrar1.Name = Obfuscation.StringTable.Get(513476);
            this.btnBorrar1.Size = new System.Drawing.Size(22, 22);
            this.btnBorrar1.TabIndex = 6;
            this.btnBorrar1.UseVisualStyleBackColor = true;
            this.btnBorrar1.Visible = false;
            this.btnBorrar1.Click += new System.EventHandler(this.btnBorrar1_Click);
            // 
            // tpObservacionesComprador
            // 
            this.tpObservacionesComprador.Controls.Add(this.panel54);
            this.tpObservacionesComprador.Controls.Add(this.txtObservacionComprador);
            this.tpObservacionesComprador.Location = new System.Drawing.Point(4, 22);
            this.tpObservacionesComprador.Name = Obfuscation.StringTable.Get(513500);
            this.tpObservacionesComprador.Padding = new System.Windows.Forms.Padding(3);
            this.tpObservacionesComprador.Size = new System.Drawing.Size(952, 345);
            this.tpObservacionesComprador.TabIndex = 2;
            this.tpObservacionesComprador.Text = "Observaciones Comprador";
            this.tpObservacionesComprador.UseVisualStyleBackColor = true;
            // 
            // panel54
            // 
            this.panel54.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel54.Controls.Add(this.btnGuardarObservacionesComprador);
            this.panel54.Controls.Add(this.label43);
            this.panel54.Location = new System.Drawing.Point(0, 0);
            this.panel54.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.panel54.Name = Obfuscation.StringTable.Get(513610);
            this.panel54.Size = new System.Drawing.Size(952, 24);
            this.panel54.TabIndex = 57;
            // 
            // btnGuardarObservacionesComprador
            // 
            this.btnGuardarObservacionesComprador.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGuardarObservacionesComprador.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnGuardarObservacionesComprador.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(130144), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGuardarObservacionesComprador.Image = global::Sistema_Presupuesto.Properties.Resources.savecoti;
            this.btnGuardarObservacionesComprador.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardarObservacionesComprador.Location = new System.Drawing.Point(863, 0);
            this.btnGuardarObservacionesComprador.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.btnGuardarObservacionesComprador.Name = Obfuscation.StringTable.Get(513628);
            this.btnGuardarObservacionesComprador.Size = new System.Drawing.Size(89, 24);
            this.btnGuardarObservacionesComprador.TabIndex = 69;
            this.btnGuardarObservacionesComprador.Text = "Guardar";
            this.btnGuardarObservacionesComprador.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGuardarObservacionesComprador.UseVisualStyleBackColor = true;
            this.btnGuardarObservacionesComprador.Click += new System.EventHandler(this.btnGuardarObservacionesComprador_Click);
            // 
            // label43
            // 
            this.label43.Dock = System.Windows.Forms.DockStyle.Left;
            this.label43.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(138538), 9F, System.Drawing.FontStyle.Bold);
            this.label43.Location = new System.Drawing.Point(0, 0);
            this.label43.Name = Obfuscation.StringTable.Get(513696);
            this.label43.Size = new System.Drawing.Size(193, 24);
            this.label43.TabIndex = 1;
            this.label43.Text = "Observaciones Comprador";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtObservacionComprador
            // 
            this.txtObservacionComprador.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(129532), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtObservacionComprador.Location = new System.Drawing.Point(6, 30);
            this.txtObservacionComprador.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.txtObservacionComprador.MaxLength = 8000;
            this.txtObservacionComprador.Multiline = true;
            this.txtObservacionComprador.Name = Obfuscation.StringTable.Get(394530);
            this.txtObservacionComprador.Size = new System.Drawing.Size(940, 309);
            this.txtObservacionComprador.TabIndex = 68;
            // 
            // plBarra
            // 
            this.plBarra.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.plBarra.Controls.Add(this.tsbSurtirAlmacenCotizar);
            this.plBarra.Controls.Add(this.tsbReenviarCotizar);
            this.plBarra.Controls.Add(this.tsbImprimirCotizar);
            this.plBarra.Controls.Add(this.tsbExistencia);
            this.plBarra.Controls.Add(this.tsbRechazarSolicitudCotizar);
            this.plBarra.Controls.Add(this.TSBReactivatS);
            this.plBarra.Controls.Add(this.tsbCotizar);
            this.plBarra.Controls.Add(this.tsbCancelarCotizar);
            this.plBarra.Controls.Add(this.label1);
            this.plBarra.Controls.Add(this.pictureBox1);
            this.plBarra.Dock = System.Windows.Forms.DockStyle.Top;
            this.plBarra.Location = new System.Drawing.Point(0, 0);
            this.plBarra.Name = Obfuscation.StringTable.Get(142296);
            this.plBarra.Padding = new System.Windows.Forms.Padding(5);
            this.plBarra.Size = new System.Drawing.Size(984, 65);
            this.plBarra.TabIndex = 90;
            // 
            // tsbSurtirAlmacenCotizar
            // 
            this.tsbSurtirAlmacenCotizar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tsbSurtirAlmacenCotizar.Dock = System.Windows.Forms.DockStyle.Right;
            this.tsbSurtirAlmacenCotizar.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(142314), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbSurtirAlmacenCotizar.Image = global::Sistema_Presupuesto.Properties.Resources.surtirmercancia;
            this.tsbSurtirAlmacenCotizar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbSurtirAlmacenCotizar.Location = new System.Drawing.Point(394, 5);
            this.tsbSurtirAlmacenCotizar.Name = Obfuscation.StringTable.Get(513776);
            this.tsbSurtirAlmacenCotizar.Size = new System.Drawing.Size(70, 55);
            this.tsbSurtirAlmacenCotizar.TabIndex = 34;
            this.tsbSurtirAlmacenCotizar.Text = "Surtir Mercancía";
            this.tsbSurtirAlmacenCotizar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbSurtirAlmacenCotizar.UseVisualStyleBackColor = true;
            this.tsbSurtirAlmacenCotizar.Visible = false;
            this.tsbSurtirAlmacenCotizar.Click += new System.EventHandler(this.tsbSurtirAlmacenCotizar_Click);
            // 
            // tsbReenviarCotizar
            // 
            this.tsbReenviarCotizar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tsbReenviarCotizar.Dock = System.Windows.Forms.DockStyle.Right;
            this.tsbReenviarCotizar.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(142314), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbReenviarCotizar.Image = global::Sistema_Presupuesto.Properties.Resources.reenviar;
            this.tsbReenviarCotizar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbReenviarCotizar.Location = new System.Drawing.Point(464, 5);
            this.tsbReenviarCotizar.Name = Obfuscation.StringTable.Get(513842);
            this.tsbReenviarCotizar.Size = new System.Drawing.Size(70, 55);
            this.tsbReenviarCotizar.TabIndex = 33;
            this.tsbReenviarCotizar.Text = "Reenviar";
            this.tsbReenviarCotizar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbReenviarCotizar.UseVisualStyleBackColor = true;
            this.tsbReenviarCotizar.Visible = false;
            this.tsbReenviarCotizar.Click += new System.EventHandler(this.tsbReenviarCotizar_Click);
            // 
            // tsbImprimirCotizar
            // 
            this.tsbImprimirCotizar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tsbImprimirCotizar.Dock = System.Windows.Forms.DockStyle.Right;
            this.tsbImprimirCotizar.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(142314), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbImprimirCotizar.Image = global::Sistema_Presupuesto.Properties.Resources.imprimir;
            this.tsbImprimirCotizar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbImprimirCotizar.Location = new System.Drawing.Point(534, 5);
            this.tsbImprimirCotizar.Name = Obfuscation.StringTable.Get(513882);
            this.tsbImprimirCotizar.Size = new System.Drawing.Size(70, 55);
            this.tsbImprimirCotizar.TabIndex = 31;
            this.tsbImprimirCotizar.Text = "Imprimir";
            this.tsbImprimirCotizar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbImprimirCotizar.UseVisualStyleBackColor = true;
            this.tsbImprimirCotizar.Visible = false;
            this.tsbImprimirCotizar.Click += new System.EventHandler(this.tsbImprimirCotizar_Click);
            // 
            // tsbExistencia
            // 
            this.tsbExistencia.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tsbExistencia.Dock = System.Windows.Forms.DockStyle.Right;
            this.tsbExistencia.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(142314), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbExistencia.Image = global::Sistema_Presupuesto.Properties.Resources.existenciaalmacen;
            this.tsbExistencia.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbExistencia.Location = new System.Drawing.Point(604, 5);
            this.tsbExistencia.Name = Obfuscation.StringTable.Get(513922);
            this.tsbExistencia.Size = new System.Drawing.Size(75, 55);
            this.tsbExistencia.TabIndex = 91;
            this.tsbExistencia.Text = "Existencia";
            this.tsbExistencia.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbExistencia.UseVisualStyleBackColor = true;
            this.tsbExistencia.Click += new System.EventHandler(this.tsbExistencia_Click);
            // 
            // tsbRechazarSolicitudCotizar
            // 
            this.tsbRechazarSolicitudCotizar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.tsbRechazarSolicitudCotizar.Dock = System.Windows.Forms.DockStyle.Right;
            this.tsbRechazarSolicitudCotizar.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(142314), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbRechazarSolicitudCotizar.Image = global::Sistema_Presupuesto.Properties.Resources.rechazardoc;
            this.tsbRechazarSolicitudCotizar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbRechazarSolicitudCotizar.Location = new System.Drawing.Point(679, 5);
            this.tsbRechazarSolicitudCotizar.Name = Obfuscation.StringTable.Get(513952);
            this.tsbRechazarSolicitudCotizar.Size = new System.Drawing.Size(75, 55);
            this.tsbRechazarSolicitudCotizar.TabIndex = 37;
            this.tsbRechazarSolicitudCotizar.Text = "Rechazar Cotización";
            this.tsbRechazarSolicitudCotizar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbRechazarSolicitudCotizar.UseVisualStyleBackColor = true;
            this.tsbRechazarSolicitudCotizar.Click += new System.EventHandler(this.tsbRechazarSolicitudCotizar_Click);
            // 
            // TSBReactivatS
            // 
            this.TSBReactivatS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TSBReactivatS.Dock = System.Windows.Forms.DockStyle.Right;
            this.TSBReactivatS.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(142314), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSBReactivatS.Image = global::Sistema_Presupuesto.Properties.Resources.reactivar;
            this.TSBReactivatS.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBReactivatS.Location = new System.Drawing.Point(754, 5);
            this.TSBReactivatS.Name = Obfuscation.StringTable.Get(514010);
            this.TSBReactivatS.Size = new System.Drawing.Size(75, 55);
            this.TSBReactivatS.TabIndex = 32;
            this.TSBReactivatS.Text = "Reactivar ";
            this.TSBReactivatS.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TSBReactivatS.UseVisualStyleBackColor = true;
            this.TSBReactivatS.Click += new System.EventHandler(this.TSBReactivatS_Click);
            // 
            // tsbCotizar
            // 
            this.tsbCotizar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tsbCotizar.Dock = System.Windows.Forms.DockStyle.Right;
            this.tsbCotizar.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(142314), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbCotizar.Image = global::Sistema_Presupuesto.Properties.Resources.autorizar;
            this.tsbCotizar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbCotizar.Location = new System.Drawing.Point(829, 5);
            this.tsbCotizar.Name = Obfuscation.StringTable.Get(301678);
            this.tsbCotizar.Size = new System.Drawing.Size(75, 55);
            this.tsbCotizar.TabIndex = 30;
            this.tsbCotizar.Text = "Cotizar";
            this.tsbCotizar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbCotizar.UseVisualStyleBackColor = true;
            this.tsbCotizar.Click += new System.EventHandler(this.tsbCotizar_Click);
            // 
            // tsbCancelarCotizar
            // 
            this.tsbCancelarCotizar.Dock = System.Windows.Forms.DockStyle.Right;
            this.tsbCancelarCotizar.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(142314), 9.75F);
            this.tsbCancelarCotizar.Image = global::Sistema_Presupuesto.Properties.Resources.cancelar;
            this.tsbCancelarCotizar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbCancelarCotizar.Location = new System.Drawing.Point(904, 5);
            this.tsbCancelarCotizar.Name = Obfuscation.StringTable.Get(514058);
            this.tsbCancelarCotizar.Size = new System.Drawing.Size(75, 55);
            this.tsbCancelarCotizar.TabIndex = 91;
            this.tsbCancelarCotizar.Text = "Cancelar";
            this.tsbCancelarCotizar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbCancelarCotizar.UseVisualStyleBackColor = true;
            this.tsbCancelarCotizar.Click += new System.EventHandler(this.tsbCancelarCotizar_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font(Obfuscation.StringTable.Get(138538), 12F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(40, 9);
            this.label1.Margin = new System.Windows.Forms.Padding(3);
            this.label1.Name = Obfuscation.StringTable.Get(129644);
            this.label1.Size = new System.Drawing.Size(175, 25);
            this.label1.TabIndex = 20;
            this.label1.Text = "Cotizar Solicitudes ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::Sistema_Presupuesto.Properties.Resources.CotizacionL;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(9, 9);
            this.pictureBox1.Name = Obfuscation.StringTable.Get(142390);
            this.pictureBox1.Size = new System.Drawing.Size(25, 25);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // frmCotizar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(984, 711);
            this.Controls.Add(this.plBarra);
            this.Controls.Add(this.panel30);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.dgvSolicitudes);
            this.Controls.Add(this.tcOpcionesSP);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(Obfuscation.StringTable.Get(130874))));
            this.Name = Obfuscation.StringTable.Get(514146);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cotizar Solicitudes";
            this.Load += new System.EventHandler(this.frmCotizar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSolicitudes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetalleSolicitud)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.plCodigo1.ResumeLayout(false);
            this.plProveedor1.ResumeLayout(false);
            this.plProveedor2.ResumeLayout(false);
            this.plCodigo2.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.plCodigo3.ResumeLayout(false);
            this.panel21.ResumeLayout(false);
            this.plCodigo5.ResumeLayout(false);
            this.plProveedor4.ResumeLayout(false);
            this.plCodigo4.ResumeLayout(false);
            this.panel30.ResumeLayout(false);
            this.tcOpcionesSP.ResumeLayout(false);
            this.tpDetalle.ResumeLayout(false);
            this.panel23.ResumeLayout(false);
            this.tpSolicitud.ResumeLayout(false);
            this.tpSolicitud.PerformLayout();
            this.panel46.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel39.ResumeLayout(false);
            this.panel41.ResumeLayout(false);
            this.panel38.ResumeLayout(false);
            this.panel37.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel33.ResumeLayout(false);
            this.panel35.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.tpProveedor.ResumeLayout(false);
            this.tpProveedor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProveedores)).EndInit();
            this.panel25.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel44.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel43.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel32.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel31.ResumeLayout(false);
            this.panel29.ResumeLayout(false);
            this.panel27.ResumeLayout(false);
            this.tpObservacionesComprador.ResumeLayout(false);
            this.tpObservacionesComprador.PerformLayout();
            this.panel54.ResumeLayout(false);
            this.plBarra.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
