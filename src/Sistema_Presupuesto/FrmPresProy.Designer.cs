namespace Sistema_Presupuesto
{
    partial class FrmPresProy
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPresProy));
            this.tsBarra = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbCerrar = new System.Windows.Forms.ToolStripButton();
            this.tsbAceptar = new System.Windows.Forms.ToolStripButton();
            this.tsbAgregar = new System.Windows.Forms.ToolStripButton();
            this.tsbModificar = new System.Windows.Forms.ToolStripButton();
            this.tsbDetalles = new System.Windows.Forms.ToolStripButton();
            this.dgvMovProy = new System.Windows.Forms.DataGridView();
            this.chkCerrado = new System.Windows.Forms.CheckBox();
            this.cbAlmacen = new System.Windows.Forms.ComboBox();
            this.lblAlmacen = new System.Windows.Forms.Label();
            this.btnProyecto = new System.Windows.Forms.Button();
            this.plSubTotal = new System.Windows.Forms.Panel();
            this.lblTotalPre = new System.Windows.Forms.Label();
            this.panel22 = new System.Windows.Forms.Panel();
            this.lblSubTotal = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtCodProy = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblNomProy = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblFechaIni = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lblFechaFin = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkbValidarPresupuesto = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.idRegMov = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idProd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CantPend = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idUn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CódigoUn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Unidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MontoTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MontTtlPend = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsBarra.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMovProy)).BeginInit();
            this.plSubTotal.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel8.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel10.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsBarra
            // 
            this.tsBarra.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.tsBarra.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsBarra.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsbCerrar,
            this.tsbAceptar,
            this.tsbAgregar,
            this.tsbModificar,
            this.tsbDetalles});
            this.tsBarra.Location = new System.Drawing.Point(0, 0);
            this.tsBarra.Name = "tsBarra";
            this.tsBarra.Size = new System.Drawing.Size(946, 28);
            this.tsBarra.TabIndex = 80;
            this.tsBarra.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(237, 25);
            this.toolStripLabel1.Text = "Presupuestos de Proyectos";
            // 
            // tsbCerrar
            // 
            this.tsbCerrar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbCerrar.Image = global::Sistema_Presupuesto.Properties.Resources.cancelar;
            this.tsbCerrar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCerrar.Name = "tsbCerrar";
            this.tsbCerrar.Size = new System.Drawing.Size(74, 25);
            this.tsbCerrar.Text = "Cerrar";
            this.tsbCerrar.Click += new System.EventHandler(this.tsbCerrar_Click);
            // 
            // tsbAceptar
            // 
            this.tsbAceptar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbAceptar.Enabled = false;
            this.tsbAceptar.Image = global::Sistema_Presupuesto.Properties.Resources.aceptar;
            this.tsbAceptar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAceptar.Name = "tsbAceptar";
            this.tsbAceptar.Size = new System.Drawing.Size(83, 25);
            this.tsbAceptar.Text = "Aceptar";
            this.tsbAceptar.Click += new System.EventHandler(this.tsbAceptar_Click);
            // 
            // tsbAgregar
            // 
            this.tsbAgregar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbAgregar.Enabled = false;
            this.tsbAgregar.Image = global::Sistema_Presupuesto.Properties.Resources.contenidoAgregar;
            this.tsbAgregar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAgregar.Name = "tsbAgregar";
            this.tsbAgregar.Size = new System.Drawing.Size(86, 25);
            this.tsbAgregar.Text = "Agregar";
            this.tsbAgregar.Click += new System.EventHandler(this.tsbAgregar_Click);
            // 
            // tsbModificar
            // 
            this.tsbModificar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbModificar.Enabled = false;
            this.tsbModificar.Image = global::Sistema_Presupuesto.Properties.Resources.toolEditar;
            this.tsbModificar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbModificar.Name = "tsbModificar";
            this.tsbModificar.Size = new System.Drawing.Size(96, 25);
            this.tsbModificar.Text = "Modificar";
            this.tsbModificar.Click += new System.EventHandler(this.tsbModificar_Click);
            // 
            // tsbDetalles
            // 
            this.tsbDetalles.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbDetalles.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbDetalles.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDetalles.Name = "tsbDetalles";
            this.tsbDetalles.Size = new System.Drawing.Size(69, 25);
            this.tsbDetalles.Text = "Detalles";
            this.tsbDetalles.Visible = false;
            this.tsbDetalles.Click += new System.EventHandler(this.tsbDetalles_Click);
            // 
            // dgvMovProy
            // 
            this.dgvMovProy.AllowUserToAddRows = false;
            this.dgvMovProy.AllowUserToDeleteRows = false;
            this.dgvMovProy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMovProy.BackgroundColor = System.Drawing.Color.White;
            this.dgvMovProy.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMovProy.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMovProy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMovProy.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idRegMov,
            this.idProd,
            this.Codigo,
            this.Nombre,
            this.Cantidad,
            this.CantPend,
            this.idUn,
            this.CódigoUn,
            this.Unidad,
            this.MontoTotal,
            this.MontTtlPend});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMovProy.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvMovProy.Location = new System.Drawing.Point(12, 175);
            this.dgvMovProy.MultiSelect = false;
            this.dgvMovProy.Name = "dgvMovProy";
            this.dgvMovProy.RowHeadersVisible = false;
            this.dgvMovProy.RowTemplate.Height = 30;
            this.dgvMovProy.Size = new System.Drawing.Size(922, 232);
            this.dgvMovProy.TabIndex = 81;
            this.dgvMovProy.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMovProy_CellEndEdit);
            this.dgvMovProy.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMovProy_CellEnter);
            this.dgvMovProy.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvMovProy_CellValidating);
            // 
            // chkCerrado
            // 
            this.chkCerrado.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkCerrado.Enabled = false;
            this.chkCerrado.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCerrado.Location = new System.Drawing.Point(0, 0);
            this.chkCerrado.Name = "chkCerrado";
            this.chkCerrado.Size = new System.Drawing.Size(88, 25);
            this.chkCerrado.TabIndex = 90;
            this.chkCerrado.Text = "Cerrado";
            this.chkCerrado.UseVisualStyleBackColor = true;
            // 
            // cbAlmacen
            // 
            this.cbAlmacen.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbAlmacen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAlmacen.Enabled = false;
            this.cbAlmacen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAlmacen.FormattingEnabled = true;
            this.cbAlmacen.Location = new System.Drawing.Point(75, 6);
            this.cbAlmacen.Name = "cbAlmacen";
            this.cbAlmacen.Size = new System.Drawing.Size(458, 25);
            this.cbAlmacen.TabIndex = 94;
            this.cbAlmacen.SelectedIndexChanged += new System.EventHandler(this.cbAlmacen_SelectedIndexChanged);
            // 
            // lblAlmacen
            // 
            this.lblAlmacen.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAlmacen.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblAlmacen.Location = new System.Drawing.Point(0, 6);
            this.lblAlmacen.Name = "lblAlmacen";
            this.lblAlmacen.Size = new System.Drawing.Size(75, 25);
            this.lblAlmacen.TabIndex = 95;
            this.lblAlmacen.Text = "Almacén:";
            this.lblAlmacen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnProyecto
            // 
            this.btnProyecto.BackgroundImage = global::Sistema_Presupuesto.Properties.Resources.buscarRuta;
            this.btnProyecto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnProyecto.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnProyecto.Location = new System.Drawing.Point(629, 0);
            this.btnProyecto.Name = "btnProyecto";
            this.btnProyecto.Size = new System.Drawing.Size(25, 25);
            this.btnProyecto.TabIndex = 92;
            this.btnProyecto.UseVisualStyleBackColor = true;
            this.btnProyecto.Click += new System.EventHandler(this.btnProyecto_Click);
            // 
            // plSubTotal
            // 
            this.plSubTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.plSubTotal.Controls.Add(this.lblTotalPre);
            this.plSubTotal.Controls.Add(this.panel22);
            this.plSubTotal.Controls.Add(this.lblSubTotal);
            this.plSubTotal.Location = new System.Drawing.Point(665, 413);
            this.plSubTotal.Name = "plSubTotal";
            this.plSubTotal.Size = new System.Drawing.Size(269, 25);
            this.plSubTotal.TabIndex = 96;
            // 
            // lblTotalPre
            // 
            this.lblTotalPre.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalPre.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.lblTotalPre.Location = new System.Drawing.Point(135, 0);
            this.lblTotalPre.Name = "lblTotalPre";
            this.lblTotalPre.Size = new System.Drawing.Size(134, 24);
            this.lblTotalPre.TabIndex = 72;
            this.lblTotalPre.Text = "$ 0.00";
            this.lblTotalPre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel22
            // 
            this.panel22.BackColor = System.Drawing.Color.Black;
            this.panel22.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel22.Location = new System.Drawing.Point(135, 24);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(134, 1);
            this.panel22.TabIndex = 71;
            // 
            // lblSubTotal
            // 
            this.lblSubTotal.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSubTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubTotal.Location = new System.Drawing.Point(0, 0);
            this.lblSubTotal.Name = "lblSubTotal";
            this.lblSubTotal.Size = new System.Drawing.Size(135, 25);
            this.lblSubTotal.TabIndex = 0;
            this.lblSubTotal.Text = "Total:";
            this.lblSubTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtCodProy);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(190, 25);
            this.panel1.TabIndex = 97;
            // 
            // txtCodProy
            // 
            this.txtCodProy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCodProy.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodProy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.txtCodProy.Location = new System.Drawing.Point(74, 0);
            this.txtCodProy.Name = "txtCodProy";
            this.txtCodProy.Size = new System.Drawing.Size(116, 24);
            this.txtCodProy.TabIndex = 72;
            this.txtCodProy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(74, 24);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(116, 1);
            this.panel2.TabIndex = 71;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 25);
            this.label2.TabIndex = 0;
            this.label2.Text = "Código:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblNomProy);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(190, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(433, 25);
            this.panel3.TabIndex = 98;
            // 
            // lblNomProy
            // 
            this.lblNomProy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNomProy.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNomProy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.lblNomProy.Location = new System.Drawing.Point(15, 0);
            this.lblNomProy.Name = "lblNomProy";
            this.lblNomProy.Size = new System.Drawing.Size(418, 24);
            this.lblNomProy.TabIndex = 72;
            this.lblNomProy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Black;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(15, 24);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(418, 1);
            this.panel4.TabIndex = 71;
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Left;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(15, 25);
            this.label4.TabIndex = 0;
            this.label4.Text = "$";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.cbAlmacen);
            this.panel5.Controls.Add(this.lblAlmacen);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(15, 41);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.panel5.Size = new System.Drawing.Size(654, 31);
            this.panel5.TabIndex = 99;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lblFechaIni);
            this.panel6.Controls.Add(this.panel7);
            this.panel6.Controls.Add(this.label3);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(15, 16);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(199, 25);
            this.panel6.TabIndex = 100;
            // 
            // lblFechaIni
            // 
            this.lblFechaIni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFechaIni.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaIni.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.lblFechaIni.Location = new System.Drawing.Point(94, 0);
            this.lblFechaIni.Name = "lblFechaIni";
            this.lblFechaIni.Size = new System.Drawing.Size(105, 24);
            this.lblFechaIni.TabIndex = 72;
            this.lblFechaIni.Text = "-";
            this.lblFechaIni.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.Black;
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(94, 24);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(105, 1);
            this.panel7.TabIndex = 71;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Left;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 25);
            this.label3.TabIndex = 0;
            this.label3.Text = "Fecha Inicio:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.lblFechaFin);
            this.panel8.Controls.Add(this.panel9);
            this.panel8.Controls.Add(this.chkCerrado);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(15, 41);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(199, 25);
            this.panel8.TabIndex = 101;
            // 
            // lblFechaFin
            // 
            this.lblFechaFin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFechaFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaFin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.lblFechaFin.Location = new System.Drawing.Point(88, 0);
            this.lblFechaFin.Name = "lblFechaFin";
            this.lblFechaFin.Size = new System.Drawing.Size(111, 24);
            this.lblFechaFin.TabIndex = 72;
            this.lblFechaFin.Text = "-";
            this.lblFechaFin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.Black;
            this.panel9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel9.Location = new System.Drawing.Point(88, 24);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(111, 1);
            this.panel9.TabIndex = 71;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.chkbValidarPresupuesto);
            this.groupBox1.Controls.Add(this.panel8);
            this.groupBox1.Controls.Add(this.panel6);
            this.groupBox1.Location = new System.Drawing.Point(705, 43);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(15, 3, 15, 3);
            this.groupBox1.Size = new System.Drawing.Size(229, 123);
            this.groupBox1.TabIndex = 102;
            this.groupBox1.TabStop = false;
            // 
            // chkbValidarPresupuesto
            // 
            this.chkbValidarPresupuesto.Enabled = false;
            this.chkbValidarPresupuesto.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkbValidarPresupuesto.Location = new System.Drawing.Point(15, 81);
            this.chkbValidarPresupuesto.Name = "chkbValidarPresupuesto";
            this.chkbValidarPresupuesto.Size = new System.Drawing.Size(199, 25);
            this.chkbValidarPresupuesto.TabIndex = 102;
            this.chkbValidarPresupuesto.Text = "Validar Presupuesto";
            this.chkbValidarPresupuesto.UseVisualStyleBackColor = true;
            this.chkbValidarPresupuesto.CheckedChanged += new System.EventHandler(this.chkbValidarPresupuesto_CheckedChanged);
            this.chkbValidarPresupuesto.Click += new System.EventHandler(this.chkbValidarPresupuesto_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.panel5);
            this.groupBox2.Controls.Add(this.panel10);
            this.groupBox2.Location = new System.Drawing.Point(12, 43);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(15, 3, 15, 3);
            this.groupBox2.Size = new System.Drawing.Size(684, 123);
            this.groupBox2.TabIndex = 103;
            this.groupBox2.TabStop = false;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.panel3);
            this.panel10.Controls.Add(this.panel1);
            this.panel10.Controls.Add(this.btnProyecto);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(15, 16);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(654, 25);
            this.panel10.TabIndex = 104;
            // 
            // idRegMov
            // 
            this.idRegMov.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.idRegMov.HeaderText = "idRegMov";
            this.idRegMov.Name = "idRegMov";
            this.idRegMov.ReadOnly = true;
            this.idRegMov.Visible = false;
            this.idRegMov.Width = 86;
            // 
            // idProd
            // 
            this.idProd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.idProd.HeaderText = "idProd";
            this.idProd.Name = "idProd";
            this.idProd.ReadOnly = true;
            this.idProd.Visible = false;
            this.idProd.Width = 60;
            // 
            // Codigo
            // 
            this.Codigo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Codigo.HeaderText = "Código";
            this.Codigo.Name = "Codigo";
            this.Codigo.ReadOnly = true;
            this.Codigo.Width = 84;
            // 
            // Nombre
            // 
            this.Nombre.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Nombre.HeaderText = "Nombre";
            this.Nombre.Name = "Nombre";
            this.Nombre.ReadOnly = true;
            this.Nombre.Width = 90;
            // 
            // Cantidad
            // 
            this.Cantidad.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = null;
            this.Cantidad.DefaultCellStyle = dataGridViewCellStyle3;
            this.Cantidad.HeaderText = "Cantidad";
            this.Cantidad.Name = "Cantidad";
            this.Cantidad.ReadOnly = true;
            this.Cantidad.Width = 98;
            // 
            // CantPend
            // 
            this.CantPend.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;
            this.CantPend.DefaultCellStyle = dataGridViewCellStyle4;
            this.CantPend.HeaderText = "CantPend";
            this.CantPend.Name = "CantPend";
            this.CantPend.ReadOnly = true;
            this.CantPend.Visible = false;
            this.CantPend.Width = 105;
            // 
            // idUn
            // 
            this.idUn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.idUn.HeaderText = "idUn";
            this.idUn.Name = "idUn";
            this.idUn.ReadOnly = true;
            this.idUn.Visible = false;
            this.idUn.Width = 67;
            // 
            // CódigoUn
            // 
            this.CódigoUn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.CódigoUn.DefaultCellStyle = dataGridViewCellStyle5;
            this.CódigoUn.HeaderText = "Código Unidad";
            this.CódigoUn.Name = "CódigoUn";
            this.CódigoUn.ReadOnly = true;
            this.CódigoUn.Width = 139;
            // 
            // Unidad
            // 
            this.Unidad.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Unidad.HeaderText = "Unidad";
            this.Unidad.Name = "Unidad";
            this.Unidad.ReadOnly = true;
            this.Unidad.Width = 85;
            // 
            // MontoTotal
            // 
            this.MontoTotal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.MontoTotal.DefaultCellStyle = dataGridViewCellStyle6;
            this.MontoTotal.HeaderText = "Monto Total";
            this.MontoTotal.Name = "MontoTotal";
            this.MontoTotal.ReadOnly = true;
            this.MontoTotal.Width = 118;
            // 
            // MontTtlPend
            // 
            this.MontTtlPend.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = null;
            this.MontTtlPend.DefaultCellStyle = dataGridViewCellStyle7;
            this.MontTtlPend.HeaderText = "MontTtlPend";
            this.MontTtlPend.Name = "MontTtlPend";
            this.MontTtlPend.ReadOnly = true;
            this.MontTtlPend.Width = 124;
            // 
            // FrmPresProy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(946, 450);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.plSubTotal);
            this.Controls.Add(this.dgvMovProy);
            this.Controls.Add(this.tsBarra);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(962, 489);
            this.MinimumSize = new System.Drawing.Size(962, 489);
            this.Name = "FrmPresProy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Presupuestos de Proyectos";
            this.Load += new System.EventHandler(this.FrmPresProy_Load);
            this.tsBarra.ResumeLayout(false);
            this.tsBarra.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMovProy)).EndInit();
            this.plSubTotal.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip tsBarra;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        public System.Windows.Forms.ToolStripButton tsbCerrar;
        private System.Windows.Forms.ToolStripButton tsbAceptar;
        private System.Windows.Forms.ToolStripButton tsbAgregar;
        private System.Windows.Forms.DataGridView dgvMovProy;
        private System.Windows.Forms.CheckBox chkCerrado;
        private System.Windows.Forms.ToolStripButton tsbModificar;
        private System.Windows.Forms.Button btnProyecto;
        private System.Windows.Forms.ComboBox cbAlmacen;
        private System.Windows.Forms.Label lblAlmacen;
        private System.Windows.Forms.ToolStripButton tsbDetalles;
        private System.Windows.Forms.Panel plSubTotal;
        private System.Windows.Forms.Label lblTotalPre;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.Label lblSubTotal;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label txtCodProy;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblNomProy;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblFechaIni;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label lblFechaFin;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.CheckBox chkbValidarPresupuesto;
        private System.Windows.Forms.DataGridViewTextBoxColumn idRegMov;
        private System.Windows.Forms.DataGridViewTextBoxColumn idProd;
        private System.Windows.Forms.DataGridViewTextBoxColumn Codigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cantidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn CantPend;
        private System.Windows.Forms.DataGridViewTextBoxColumn idUn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CódigoUn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn MontoTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn MontTtlPend;
    }
}
