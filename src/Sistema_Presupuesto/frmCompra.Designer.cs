namespace Sistema_Presupuesto
{
    partial class frmCompra
    {
        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvCotizaciones = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.lblNumeroSolicitud = new System.Windows.Forms.Label();
            this.dgvDetalle1 = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTotal1 = new System.Windows.Forms.TextBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnCalcula = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.txtNombreProv1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtImporte1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtIdCotizacion1 = new System.Windows.Forms.TextBox();
            this.txtIdCotizacion3 = new System.Windows.Forms.TextBox();
            this.txtIdCotizacion4 = new System.Windows.Forms.TextBox();
            this.txtIdCotizacion5 = new System.Windows.Forms.TextBox();
            this.txtObservaciones1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtCodProv1 = new System.Windows.Forms.TextBox();
            this.lblNumCotizaciones = new System.Windows.Forms.Label();
            this.rbtnDolares1 = new System.Windows.Forms.RadioButton();
            this.rbtnPesos1 = new System.Windows.Forms.RadioButton();
            this.rbtnDolares2 = new System.Windows.Forms.RadioButton();
            this.rbtnPesos2 = new System.Windows.Forms.RadioButton();
            this.txtCodProv2 = new System.Windows.Forms.TextBox();
            this.txtObservaciones2 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtIdCotizacion2 = new System.Windows.Forms.TextBox();
            this.txtImporte2 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtNombreProv2 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.dgvDetalle2 = new System.Windows.Forms.DataGridView();
            this.label11 = new System.Windows.Forms.Label();
            this.rbtnDolares3 = new System.Windows.Forms.RadioButton();
            this.rbtnPesos3 = new System.Windows.Forms.RadioButton();
            this.txtCodProv3 = new System.Windows.Forms.TextBox();
            this.txtObservaciones3 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtImporte3 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtNombreProv3 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.dgvDetalle3 = new System.Windows.Forms.DataGridView();
            this.label15 = new System.Windows.Forms.Label();
            this.rbtnDolares4 = new System.Windows.Forms.RadioButton();
            this.rbtnPesos4 = new System.Windows.Forms.RadioButton();
            this.txtCodProv4 = new System.Windows.Forms.TextBox();
            this.txtObservaciones4 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtImporte4 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtNombreProv4 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.dgvDetalle4 = new System.Windows.Forms.DataGridView();
            this.label19 = new System.Windows.Forms.Label();
            this.rbtnDolares5 = new System.Windows.Forms.RadioButton();
            this.rbtnPesos5 = new System.Windows.Forms.RadioButton();
            this.txtCodProv5 = new System.Windows.Forms.TextBox();
            this.txtObservaciones5 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtImporte5 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtNombreProv5 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.dgvDetalle5 = new System.Windows.Forms.DataGridView();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.txtTotal2 = new System.Windows.Forms.TextBox();
            this.txtTC1 = new System.Windows.Forms.TextBox();
            this.txtTC2 = new System.Windows.Forms.TextBox();
            this.txtTC3 = new System.Windows.Forms.TextBox();
            this.txtTC4 = new System.Windows.Forms.TextBox();
            this.txtTC5 = new System.Windows.Forms.TextBox();
            this.txtCodDepartamento = new System.Windows.Forms.TextBox();
            this.dtpFechaEntrega1 = new System.Windows.Forms.DateTimePicker();
            this.label25 = new System.Windows.Forms.Label();
            this.dtpFechaEntrega2 = new System.Windows.Forms.DateTimePicker();
            this.label26 = new System.Windows.Forms.Label();
            this.dtpFechaEntrega3 = new System.Windows.Forms.DateTimePicker();
            this.label27 = new System.Windows.Forms.Label();
            this.dtpFechaEntrega4 = new System.Windows.Forms.DateTimePicker();
            this.label28 = new System.Windows.Forms.Label();
            this.dtpFechaEntrega5 = new System.Windows.Forms.DateTimePicker();
            this.label29 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmiCancelar = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGenerar = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiImprimir = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAsignarCuenta = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAutorizar = new System.Windows.Forms.ToolStripMenuItem();
            this.txtAlmacen1 = new System.Windows.Forms.TextBox();
            this.tsmiReenviar = new System.Windows.Forms.ToolStripMenuItem();
            this.cachedRptSolicitud1 = new CachedRptSolicitud();
            this.cachedRptSolicitud2 = new CachedRptSolicitud();
            this.cachedRptSolicitud3 = new CachedRptSolicitud();
            this.cachedRptSolicitud4 = new CachedRptSolicitud();
            this.tsmiRechazar = new System.Windows.Forms.ToolStripMenuItem();
            this.cachedRptSolicitud5 = new CachedRptSolicitud();
            this.cachedRptSolicitud6 = new CachedRptSolicitud();
            this.cachedRptSolicitud7 = new CachedRptSolicitud();
            this.cachedRptSolicitud8 = new CachedRptSolicitud();
            this.cachedRptSolicitud9 = new CachedRptSolicitud();
            this.cachedRptSolicitud10 = new CachedRptSolicitud();
            this.cachedRptSolicitud11 = new CachedRptSolicitud();
            this.tsmiModificarPrecios = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAceptarCambio = new System.Windows.Forms.ToolStripMenuItem();
            this.lblModoEdicion1 = new System.Windows.Forms.Label();
            this.lblModoEdicion2 = new System.Windows.Forms.Label();
            this.lblModoEdicion3 = new System.Windows.Forms.Label();
            this.lblModoEdicion4 = new System.Windows.Forms.Label();
            this.lblModoEdicion5 = new System.Windows.Forms.Label();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCotizaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetalle1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetalle2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetalle3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetalle4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetalle5)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvCotizaciones
            // 
            this.dgvCotizaciones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCotizaciones.Location = new System.Drawing.Point(6, 61);
            this.dgvCotizaciones.Name = "dgvCotizaciones";
            this.dgvCotizaciones.AllowUserToAddRows = false;
            this.dgvCotizaciones.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCotizaciones.Size = new System.Drawing.Size(988, 150);
            this.dgvCotizaciones.TabIndex = 0;
            this.dgvCotizaciones.ReadOnly = true;
            this.dgvCotizaciones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCotizaciones.DoubleClick += new System.EventHandler(this.dgvCotizaciones_DoubleClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Solicitud:";
            // 
            // lblNumeroSolicitud
            // 
            this.lblNumeroSolicitud.AutoSize = true;
            this.lblNumeroSolicitud.Location = new System.Drawing.Point(78, 33);
            this.lblNumeroSolicitud.Name = "lblNumeroSolicitud";
            this.lblNumeroSolicitud.Size = new System.Drawing.Size(80, 13);
            this.lblNumeroSolicitud.TabIndex = 2;
            this.lblNumeroSolicitud.Text = "";
            // 
            // dgvDetalle1
            // 
            this.dgvDetalle1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDetalle1.Location = new System.Drawing.Point(6, 84);
            this.dgvDetalle1.Name = "dgvDetalle1";
            this.dgvDetalle1.AllowUserToAddRows = false;
            this.dgvDetalle1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetalle1.Size = new System.Drawing.Size(968, 341);
            this.dgvDetalle1.TabIndex = 0;
            this.dgvDetalle1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetalle1_CellEndEdit);
            this.dgvDetalle1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetalle1_CellValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(320, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Total MXN:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(782, 33);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(4, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "";
            // 
            // txtTotal1
            // 
            this.txtTotal1.Location = new System.Drawing.Point(392, 30);
            this.txtTotal1.Name = "txtTotal1";
            this.txtTotal1.Size = new System.Drawing.Size(150, 20);
            this.txtTotal1.TabIndex = 5;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Controls.Add(this.tabPage4);
            this.tabControl.Controls.Add(this.tabPage5);
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Location = new System.Drawing.Point(6, 217);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(988, 457);
            this.tabControl.TabIndex = 6;
            this.tabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.txtCodProv1);
            this.tabPage1.Controls.Add(this.txtNombreProv1);
            this.tabPage1.Controls.Add(this.txtIdCotizacion1);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.txtImporte1);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.txtTC1);
            this.tabPage1.Controls.Add(this.rbtnPesos1);
            this.tabPage1.Controls.Add(this.rbtnDolares1);
            this.tabPage1.Controls.Add(this.label25);
            this.tabPage1.Controls.Add(this.dtpFechaEntrega1);
            this.tabPage1.Controls.Add(this.txtAlmacen1);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.txtObservaciones1);
            this.tabPage1.Controls.Add(this.lblModoEdicion1);
            this.tabPage1.Controls.Add(this.dgvDetalle1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(980, 431);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Cotización 1";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.txtCodProv2);
            this.tabPage2.Controls.Add(this.txtNombreProv2);
            this.tabPage2.Controls.Add(this.txtIdCotizacion2);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.txtImporte2);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.txtTC2);
            this.tabPage2.Controls.Add(this.rbtnPesos2);
            this.tabPage2.Controls.Add(this.rbtnDolares2);
            this.tabPage2.Controls.Add(this.label26);
            this.tabPage2.Controls.Add(this.dtpFechaEntrega2);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.txtObservaciones2);
            this.tabPage2.Controls.Add(this.lblModoEdicion2);
            this.tabPage2.Controls.Add(this.dgvDetalle2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(980, 431);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Cotización 2";
            // 
            // btnCalcula
            // 
            this.btnCalcula.Location = new System.Drawing.Point(792, 30);
            this.btnCalcula.Name = "btnCalcula";
            this.btnCalcula.Size = new System.Drawing.Size(75, 25);
            this.btnCalcula.TabIndex = 7;
            this.btnCalcula.Text = "Calcular";
            this.btnCalcula.Click += new System.EventHandler(this.btnCalcula_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(655, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Tipo de cambio:";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label14);
            this.tabPage3.Controls.Add(this.txtCodProv3);
            this.tabPage3.Controls.Add(this.txtNombreProv3);
            this.tabPage3.Controls.Add(this.txtIdCotizacion3);
            this.tabPage3.Controls.Add(this.label13);
            this.tabPage3.Controls.Add(this.txtImporte3);
            this.tabPage3.Controls.Add(this.label15);
            this.tabPage3.Controls.Add(this.txtTC3);
            this.tabPage3.Controls.Add(this.rbtnPesos3);
            this.tabPage3.Controls.Add(this.rbtnDolares3);
            this.tabPage3.Controls.Add(this.label27);
            this.tabPage3.Controls.Add(this.dtpFechaEntrega3);
            this.tabPage3.Controls.Add(this.label12);
            this.tabPage3.Controls.Add(this.txtObservaciones3);
            this.tabPage3.Controls.Add(this.lblModoEdicion3);
            this.tabPage3.Controls.Add(this.dgvDetalle3);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(980, 431);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Cotización 3";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.label18);
            this.tabPage4.Controls.Add(this.txtCodProv4);
            this.tabPage4.Controls.Add(this.txtNombreProv4);
            this.tabPage4.Controls.Add(this.txtIdCotizacion4);
            this.tabPage4.Controls.Add(this.label17);
            this.tabPage4.Controls.Add(this.txtImporte4);
            this.tabPage4.Controls.Add(this.label19);
            this.tabPage4.Controls.Add(this.txtTC4);
            this.tabPage4.Controls.Add(this.rbtnPesos4);
            this.tabPage4.Controls.Add(this.rbtnDolares4);
            this.tabPage4.Controls.Add(this.label28);
            this.tabPage4.Controls.Add(this.dtpFechaEntrega4);
            this.tabPage4.Controls.Add(this.label16);
            this.tabPage4.Controls.Add(this.txtObservaciones4);
            this.tabPage4.Controls.Add(this.lblModoEdicion4);
            this.tabPage4.Controls.Add(this.dgvDetalle4);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(980, 431);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Cotización 4";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.label22);
            this.tabPage5.Controls.Add(this.txtCodProv5);
            this.tabPage5.Controls.Add(this.txtNombreProv5);
            this.tabPage5.Controls.Add(this.txtIdCotizacion5);
            this.tabPage5.Controls.Add(this.label21);
            this.tabPage5.Controls.Add(this.txtImporte5);
            this.tabPage5.Controls.Add(this.label23);
            this.tabPage5.Controls.Add(this.txtTC5);
            this.tabPage5.Controls.Add(this.rbtnPesos5);
            this.tabPage5.Controls.Add(this.rbtnDolares5);
            this.tabPage5.Controls.Add(this.label29);
            this.tabPage5.Controls.Add(this.dtpFechaEntrega5);
            this.tabPage5.Controls.Add(this.label20);
            this.tabPage5.Controls.Add(this.txtObservaciones5);
            this.tabPage5.Controls.Add(this.lblModoEdicion5);
            this.tabPage5.Controls.Add(this.dgvDetalle5);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(980, 431);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Cotización 5";
            // 
            // txtNombreProv1
            // 
            this.txtNombreProv1.Location = new System.Drawing.Point(174, 6);
            this.txtNombreProv1.Name = "txtNombreProv1";
            this.txtNombreProv1.Size = new System.Drawing.Size(300, 20);
            this.txtNombreProv1.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Proveedor:";
            // 
            // txtImporte1
            // 
            this.txtImporte1.Location = new System.Drawing.Point(539, 6);
            this.txtImporte1.Name = "txtImporte1";
            this.txtImporte1.Size = new System.Drawing.Size(110, 20);
            this.txtImporte1.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(480, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Importe:";
            // 
            // txtIdCotizacion1
            // 
            this.txtIdCotizacion1.Location = new System.Drawing.Point(480, 6);
            this.txtIdCotizacion1.Name = "txtIdCotizacion1";
            this.txtIdCotizacion1.Size = new System.Drawing.Size(150, 20);
            this.txtIdCotizacion1.TabIndex = 6;
            this.txtIdCotizacion1.Visible = false;
            // 
            // txtIdCotizacion3
            // 
            this.txtIdCotizacion3.Location = new System.Drawing.Point(480, 6);
            this.txtIdCotizacion3.Name = "txtIdCotizacion3";
            this.txtIdCotizacion3.Size = new System.Drawing.Size(150, 20);
            this.txtIdCotizacion3.TabIndex = 0;
            this.txtIdCotizacion3.Visible = false;
            // 
            // txtIdCotizacion4
            // 
            this.txtIdCotizacion4.Location = new System.Drawing.Point(480, 6);
            this.txtIdCotizacion4.Name = "txtIdCotizacion4";
            this.txtIdCotizacion4.Size = new System.Drawing.Size(150, 20);
            this.txtIdCotizacion4.TabIndex = 0;
            this.txtIdCotizacion4.Visible = false;
            // 
            // txtIdCotizacion5
            // 
            this.txtIdCotizacion5.Location = new System.Drawing.Point(480, 6);
            this.txtIdCotizacion5.Name = "txtIdCotizacion5";
            this.txtIdCotizacion5.Size = new System.Drawing.Size(150, 20);
            this.txtIdCotizacion5.TabIndex = 0;
            this.txtIdCotizacion5.Visible = false;
            // 
            // txtObservaciones1
            // 
            this.txtObservaciones1.Location = new System.Drawing.Point(102, 58);
            this.txtObservaciones1.Name = "txtObservaciones1";
            this.txtObservaciones1.Size = new System.Drawing.Size(500, 20);
            this.txtObservaciones1.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 61);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Observaciones:";
            // 
            // txtCodProv1
            // 
            this.txtCodProv1.Location = new System.Drawing.Point(78, 6);
            this.txtCodProv1.Name = "txtCodProv1";
            this.txtCodProv1.Size = new System.Drawing.Size(90, 20);
            this.txtCodProv1.TabIndex = 9;
            // 
            // lblNumCotizaciones
            // 
            this.lblNumCotizaciones.AutoSize = true;
            this.lblNumCotizaciones.Location = new System.Drawing.Point(164, 33);
            this.lblNumCotizaciones.Name = "lblNumCotizaciones";
            this.lblNumCotizaciones.Size = new System.Drawing.Size(150, 13);
            this.lblNumCotizaciones.TabIndex = 8;
            this.lblNumCotizaciones.Text = "";
            // 
            // rbtnDolares1
            // 
            this.rbtnDolares1.AutoSize = true;
            this.rbtnDolares1.Location = new System.Drawing.Point(895, 9);
            this.rbtnDolares1.Name = "rbtnDolares1";
            this.rbtnDolares1.Size = new System.Drawing.Size(67, 17);
            this.rbtnDolares1.TabIndex = 10;
            this.rbtnDolares1.Text = "Dólares";
            // 
            // rbtnPesos1
            // 
            this.rbtnPesos1.AutoSize = true;
            this.rbtnPesos1.Location = new System.Drawing.Point(834, 9);
            this.rbtnPesos1.Name = "rbtnPesos1";
            this.rbtnPesos1.Size = new System.Drawing.Size(55, 17);
            this.rbtnPesos1.TabIndex = 11;
            this.rbtnPesos1.Text = "Pesos";
            this.rbtnPesos1.Checked = true;
            // 
            // rbtnDolares2
            // 
            this.rbtnDolares2.AutoSize = true;
            this.rbtnDolares2.Location = new System.Drawing.Point(895, 9);
            this.rbtnDolares2.Name = "rbtnDolares2";
            this.rbtnDolares2.Size = new System.Drawing.Size(67, 17);
            this.rbtnDolares2.TabIndex = 0;
            this.rbtnDolares2.Text = "Dólares";
            // 
            // rbtnPesos2
            // 
            this.rbtnPesos2.AutoSize = true;
            this.rbtnPesos2.Location = new System.Drawing.Point(834, 9);
            this.rbtnPesos2.Name = "rbtnPesos2";
            this.rbtnPesos2.Size = new System.Drawing.Size(55, 17);
            this.rbtnPesos2.TabIndex = 1;
            this.rbtnPesos2.Text = "Pesos";
            this.rbtnPesos2.Checked = true;
            // 
            // txtCodProv2
            // 
            this.txtCodProv2.Location = new System.Drawing.Point(78, 6);
            this.txtCodProv2.Name = "txtCodProv2";
            this.txtCodProv2.Size = new System.Drawing.Size(90, 20);
            this.txtCodProv2.TabIndex = 2;
            // 
            // txtObservaciones2
            // 
            this.txtObservaciones2.Location = new System.Drawing.Point(102, 58);
            this.txtObservaciones2.Name = "txtObservaciones2";
            this.txtObservaciones2.Size = new System.Drawing.Size(500, 20);
            this.txtObservaciones2.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 61);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "Observaciones:";
            // 
            // txtIdCotizacion2
            // 
            this.txtIdCotizacion2.Location = new System.Drawing.Point(480, 6);
            this.txtIdCotizacion2.Name = "txtIdCotizacion2";
            this.txtIdCotizacion2.Size = new System.Drawing.Size(150, 20);
            this.txtIdCotizacion2.TabIndex = 5;
            this.txtIdCotizacion2.Visible = false;
            // 
            // txtImporte2
            // 
            this.txtImporte2.Location = new System.Drawing.Point(539, 6);
            this.txtImporte2.Name = "txtImporte2";
            this.txtImporte2.Size = new System.Drawing.Size(110, 20);
            this.txtImporte2.TabIndex = 6;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(480, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 13);
            this.label9.TabIndex = 7;
            this.label9.Text = "Importe:";
            // 
            // txtNombreProv2
            // 
            this.txtNombreProv2.Location = new System.Drawing.Point(174, 6);
            this.txtNombreProv2.Name = "txtNombreProv2";
            this.txtNombreProv2.Size = new System.Drawing.Size(300, 20);
            this.txtNombreProv2.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(66, 13);
            this.label10.TabIndex = 9;
            this.label10.Text = "Proveedor:";
            // 
            // dgvDetalle2
            // 
            this.dgvDetalle2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDetalle2.Location = new System.Drawing.Point(6, 84);
            this.dgvDetalle2.Name = "dgvDetalle2";
            this.dgvDetalle2.AllowUserToAddRows = false;
            this.dgvDetalle2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetalle2.Size = new System.Drawing.Size(968, 341);
            this.dgvDetalle2.TabIndex = 10;
            this.dgvDetalle2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetalle2_CellEndEdit);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(655, 9);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(97, 13);
            this.label11.TabIndex = 11;
            this.label11.Text = "Tipo de cambio:";
            // 
            // rbtnDolares3
            // 
            this.rbtnDolares3.AutoSize = true;
            this.rbtnDolares3.Location = new System.Drawing.Point(895, 9);
            this.rbtnDolares3.Name = "rbtnDolares3";
            this.rbtnDolares3.Size = new System.Drawing.Size(67, 17);
            this.rbtnDolares3.TabIndex = 1;
            this.rbtnDolares3.Text = "Dólares";
            // 
            // rbtnPesos3
            // 
            this.rbtnPesos3.AutoSize = true;
            this.rbtnPesos3.Location = new System.Drawing.Point(834, 9);
            this.rbtnPesos3.Name = "rbtnPesos3";
            this.rbtnPesos3.Size = new System.Drawing.Size(55, 17);
            this.rbtnPesos3.TabIndex = 2;
            this.rbtnPesos3.Text = "Pesos";
            this.rbtnPesos3.Checked = true;
            // 
            // txtCodProv3
            // 
            this.txtCodProv3.Location = new System.Drawing.Point(78, 6);
            this.txtCodProv3.Name = "txtCodProv3";
            this.txtCodProv3.Size = new System.Drawing.Size(90, 20);
            this.txtCodProv3.TabIndex = 3;
            // 
            // txtObservaciones3
            // 
            this.txtObservaciones3.Location = new System.Drawing.Point(102, 58);
            this.txtObservaciones3.Name = "txtObservaciones3";
            this.txtObservaciones3.Size = new System.Drawing.Size(500, 20);
            this.txtObservaciones3.TabIndex = 4;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 61);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 13);
            this.label12.TabIndex = 5;
            this.label12.Text = "Observaciones:";
            // 
            // txtImporte3
            // 
            this.txtImporte3.Location = new System.Drawing.Point(539, 6);
            this.txtImporte3.Name = "txtImporte3";
            this.txtImporte3.Size = new System.Drawing.Size(110, 20);
            this.txtImporte3.TabIndex = 6;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(480, 9);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 13);
            this.label13.TabIndex = 7;
            this.label13.Text = "Importe:";
            // 
            // txtNombreProv3
            // 
            this.txtNombreProv3.Location = new System.Drawing.Point(174, 6);
            this.txtNombreProv3.Name = "txtNombreProv3";
            this.txtNombreProv3.Size = new System.Drawing.Size(300, 20);
            this.txtNombreProv3.TabIndex = 8;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 9);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(66, 13);
            this.label14.TabIndex = 9;
            this.label14.Text = "Proveedor:";
            // 
            // dgvDetalle3
            // 
            this.dgvDetalle3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDetalle3.Location = new System.Drawing.Point(6, 84);
            this.dgvDetalle3.Name = "dgvDetalle3";
            this.dgvDetalle3.AllowUserToAddRows = false;
            this.dgvDetalle3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetalle3.Size = new System.Drawing.Size(968, 341);
            this.dgvDetalle3.TabIndex = 10;
            this.dgvDetalle3.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetalle3_CellEndEdit);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(655, 9);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(97, 13);
            this.label15.TabIndex = 11;
            this.label15.Text = "Tipo de cambio:";
            // 
            // rbtnDolares4
            // 
            this.rbtnDolares4.AutoSize = true;
            this.rbtnDolares4.Location = new System.Drawing.Point(895, 9);
            this.rbtnDolares4.Name = "rbtnDolares4";
            this.rbtnDolares4.Size = new System.Drawing.Size(67, 17);
            this.rbtnDolares4.TabIndex = 1;
            this.rbtnDolares4.Text = "Dólares";
            // 
            // rbtnPesos4
            // 
            this.rbtnPesos4.AutoSize = true;
            this.rbtnPesos4.Location = new System.Drawing.Point(834, 9);
            this.rbtnPesos4.Name = "rbtnPesos4";
            this.rbtnPesos4.Size = new System.Drawing.Size(55, 17);
            this.rbtnPesos4.TabIndex = 2;
            this.rbtnPesos4.Text = "Pesos";
            this.rbtnPesos4.Checked = true;
            // 
            // txtCodProv4
            // 
            this.txtCodProv4.Location = new System.Drawing.Point(78, 6);
            this.txtCodProv4.Name = "txtCodProv4";
            this.txtCodProv4.Size = new System.Drawing.Size(90, 20);
            this.txtCodProv4.TabIndex = 3;
            // 
            // txtObservaciones4
            // 
            this.txtObservaciones4.Location = new System.Drawing.Point(102, 58);
            this.txtObservaciones4.Name = "txtObservaciones4";
            this.txtObservaciones4.Size = new System.Drawing.Size(500, 20);
            this.txtObservaciones4.TabIndex = 4;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 61);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(90, 13);
            this.label16.TabIndex = 5;
            this.label16.Text = "Observaciones:";
            // 
            // txtImporte4
            // 
            this.txtImporte4.Location = new System.Drawing.Point(539, 6);
            this.txtImporte4.Name = "txtImporte4";
            this.txtImporte4.Size = new System.Drawing.Size(110, 20);
            this.txtImporte4.TabIndex = 6;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(480, 9);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 13);
            this.label17.TabIndex = 7;
            this.label17.Text = "Importe:";
            // 
            // txtNombreProv4
            // 
            this.txtNombreProv4.Location = new System.Drawing.Point(174, 6);
            this.txtNombreProv4.Name = "txtNombreProv4";
            this.txtNombreProv4.Size = new System.Drawing.Size(300, 20);
            this.txtNombreProv4.TabIndex = 8;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 9);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(66, 13);
            this.label18.TabIndex = 9;
            this.label18.Text = "Proveedor:";
            // 
            // dgvDetalle4
            // 
            this.dgvDetalle4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDetalle4.Location = new System.Drawing.Point(6, 84);
            this.dgvDetalle4.Name = "dgvDetalle4";
            this.dgvDetalle4.AllowUserToAddRows = false;
            this.dgvDetalle4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetalle4.Size = new System.Drawing.Size(968, 341);
            this.dgvDetalle4.TabIndex = 10;
            this.dgvDetalle4.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetalle4_CellEndEdit);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(655, 9);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(97, 13);
            this.label19.TabIndex = 11;
            this.label19.Text = "Tipo de cambio:";
            // 
            // rbtnDolares5
            // 
            this.rbtnDolares5.AutoSize = true;
            this.rbtnDolares5.Location = new System.Drawing.Point(895, 9);
            this.rbtnDolares5.Name = "rbtnDolares5";
            this.rbtnDolares5.Size = new System.Drawing.Size(67, 17);
            this.rbtnDolares5.TabIndex = 1;
            this.rbtnDolares5.Text = "Dólares";
            // 
            // rbtnPesos5
            // 
            this.rbtnPesos5.AutoSize = true;
            this.rbtnPesos5.Location = new System.Drawing.Point(834, 9);
            this.rbtnPesos5.Name = "rbtnPesos5";
            this.rbtnPesos5.Size = new System.Drawing.Size(55, 17);
            this.rbtnPesos5.TabIndex = 2;
            this.rbtnPesos5.Text = "Pesos";
            this.rbtnPesos5.Checked = true;
            // 
            // txtCodProv5
            // 
            this.txtCodProv5.Location = new System.Drawing.Point(78, 6);
            this.txtCodProv5.Name = "txtCodProv5";
            this.txtCodProv5.Size = new System.Drawing.Size(90, 20);
            this.txtCodProv5.TabIndex = 3;
            // 
            // txtObservaciones5
            // 
            this.txtObservaciones5.Location = new System.Drawing.Point(102, 58);
            this.txtObservaciones5.Name = "txtObservaciones5";
            this.txtObservaciones5.Size = new System.Drawing.Size(500, 20);
            this.txtObservaciones5.TabIndex = 4;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 61);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(90, 13);
            this.label20.TabIndex = 5;
            this.label20.Text = "Observaciones:";
            // 
            // txtImporte5
            // 
            this.txtImporte5.Location = new System.Drawing.Point(539, 6);
            this.txtImporte5.Name = "txtImporte5";
            this.txtImporte5.Size = new System.Drawing.Size(110, 20);
            this.txtImporte5.TabIndex = 6;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(480, 9);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 13);
            this.label21.TabIndex = 7;
            this.label21.Text = "Importe:";
            // 
            // txtNombreProv5
            // 
            this.txtNombreProv5.Location = new System.Drawing.Point(174, 6);
            this.txtNombreProv5.Name = "txtNombreProv5";
            this.txtNombreProv5.Size = new System.Drawing.Size(300, 20);
            this.txtNombreProv5.TabIndex = 8;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 9);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(66, 13);
            this.label22.TabIndex = 9;
            this.label22.Text = "Proveedor:";
            // 
            // dgvDetalle5
            // 
            this.dgvDetalle5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDetalle5.Location = new System.Drawing.Point(6, 84);
            this.dgvDetalle5.Name = "dgvDetalle5";
            this.dgvDetalle5.AllowUserToAddRows = false;
            this.dgvDetalle5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetalle5.Size = new System.Drawing.Size(968, 341);
            this.dgvDetalle5.TabIndex = 10;
            this.dgvDetalle5.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetalle5_CellEndEdit);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(655, 9);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(97, 13);
            this.label23.TabIndex = 11;
            this.label23.Text = "Tipo de cambio:";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(548, 33);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(72, 13);
            this.label24.TabIndex = 9;
            this.label24.Text = "Total DLLS:";
            // 
            // txtTotal2
            // 
            this.txtTotal2.Location = new System.Drawing.Point(626, 30);
            this.txtTotal2.Name = "txtTotal2";
            this.txtTotal2.Size = new System.Drawing.Size(150, 20);
            this.txtTotal2.TabIndex = 10;
            // 
            // txtTC1
            // 
            this.txtTC1.Location = new System.Drawing.Point(758, 6);
            this.txtTC1.Name = "txtTC1";
            this.txtTC1.Size = new System.Drawing.Size(70, 20);
            this.txtTC1.TabIndex = 12;
            // 
            // txtTC2
            // 
            this.txtTC2.Location = new System.Drawing.Point(758, 6);
            this.txtTC2.Name = "txtTC2";
            this.txtTC2.Size = new System.Drawing.Size(70, 20);
            this.txtTC2.TabIndex = 12;
            // 
            // txtTC3
            // 
            this.txtTC3.Location = new System.Drawing.Point(758, 6);
            this.txtTC3.Name = "txtTC3";
            this.txtTC3.Size = new System.Drawing.Size(70, 20);
            this.txtTC3.TabIndex = 12;
            // 
            // txtTC4
            // 
            this.txtTC4.Location = new System.Drawing.Point(758, 6);
            this.txtTC4.Name = "txtTC4";
            this.txtTC4.Size = new System.Drawing.Size(70, 20);
            this.txtTC4.TabIndex = 12;
            // 
            // txtTC5
            // 
            this.txtTC5.Location = new System.Drawing.Point(758, 6);
            this.txtTC5.Name = "txtTC5";
            this.txtTC5.Size = new System.Drawing.Size(70, 20);
            this.txtTC5.TabIndex = 12;
            // 
            // txtCodDepartamento
            // 
            this.txtCodDepartamento.Location = new System.Drawing.Point(320, 30);
            this.txtCodDepartamento.Name = "txtCodDepartamento";
            this.txtCodDepartamento.Size = new System.Drawing.Size(150, 20);
            this.txtCodDepartamento.TabIndex = 11;
            this.txtCodDepartamento.Visible = false;
            // 
            // dtpFechaEntrega1
            // 
            this.dtpFechaEntrega1.Location = new System.Drawing.Point(121, 32);
            this.dtpFechaEntrega1.Name = "dtpFechaEntrega1";
            this.dtpFechaEntrega1.Size = new System.Drawing.Size(120, 20);
            this.dtpFechaEntrega1.TabIndex = 13;
            this.dtpFechaEntrega1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 35);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(109, 13);
            this.label25.TabIndex = 14;
            this.label25.Text = "Fecha de entrega:";
            // 
            // dtpFechaEntrega2
            // 
            this.dtpFechaEntrega2.Location = new System.Drawing.Point(121, 32);
            this.dtpFechaEntrega2.Name = "dtpFechaEntrega2";
            this.dtpFechaEntrega2.Size = new System.Drawing.Size(120, 20);
            this.dtpFechaEntrega2.TabIndex = 13;
            this.dtpFechaEntrega2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(6, 35);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(109, 13);
            this.label26.TabIndex = 14;
            this.label26.Text = "Fecha de entrega:";
            // 
            // dtpFechaEntrega3
            // 
            this.dtpFechaEntrega3.Location = new System.Drawing.Point(121, 32);
            this.dtpFechaEntrega3.Name = "dtpFechaEntrega3";
            this.dtpFechaEntrega3.Size = new System.Drawing.Size(120, 20);
            this.dtpFechaEntrega3.TabIndex = 13;
            this.dtpFechaEntrega3.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(6, 35);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(109, 13);
            this.label27.TabIndex = 14;
            this.label27.Text = "Fecha de entrega:";
            // 
            // dtpFechaEntrega4
            // 
            this.dtpFechaEntrega4.Location = new System.Drawing.Point(121, 32);
            this.dtpFechaEntrega4.Name = "dtpFechaEntrega4";
            this.dtpFechaEntrega4.Size = new System.Drawing.Size(120, 20);
            this.dtpFechaEntrega4.TabIndex = 13;
            this.dtpFechaEntrega4.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(6, 35);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(109, 13);
            this.label28.TabIndex = 14;
            this.label28.Text = "Fecha de entrega:";
            // 
            // dtpFechaEntrega5
            // 
            this.dtpFechaEntrega5.Location = new System.Drawing.Point(121, 32);
            this.dtpFechaEntrega5.Name = "dtpFechaEntrega5";
            this.dtpFechaEntrega5.Size = new System.Drawing.Size(120, 20);
            this.dtpFechaEntrega5.TabIndex = 13;
            this.dtpFechaEntrega5.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(6, 35);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(109, 13);
            this.label29.TabIndex = 14;
            this.label29.Text = "Fecha de entrega:";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiGenerar,
            this.tsmiAutorizar,
            this.tsmiRechazar,
            this.tsmiAsignarCuenta,
            this.tsmiModificarPrecios,
            this.tsmiAceptarCambio,
            this.tsmiImprimir,
            this.tsmiReenviar,
            this.tsmiCancelar});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
            this.menuStrip1.TabIndex = 12;
            // 
            // tsmiCancelar
            // 
            this.tsmiCancelar.Name = "tsmiCancelar";
            this.tsmiCancelar.Text = "Cancelar";
            this.tsmiCancelar.Click += new System.EventHandler(this.tsmiCancelar_Click);
            // 
            // tsmiGenerar
            // 
            this.tsmiGenerar.Name = "tsmiGenerar";
            this.tsmiGenerar.Text = "Generar orden de compra";
            this.tsmiGenerar.Click += new System.EventHandler(this.tsmGenerar_Click);
            // 
            // tsmiImprimir
            // 
            this.tsmiImprimir.Name = "tsmiImprimir";
            this.tsmiImprimir.Text = "Imprimir";
            this.tsmiImprimir.Click += new System.EventHandler(this.tsmiImprimir_Click);
            // 
            // tsmiAsignarCuenta
            // 
            this.tsmiAsignarCuenta.Name = "tsmiAsignarCuenta";
            this.tsmiAsignarCuenta.Text = "Asignar cuentas";
            this.tsmiAsignarCuenta.Click += new System.EventHandler(this.tsmiAsignarCuenta_Click);
            // 
            // tsmiAutorizar
            // 
            this.tsmiAutorizar.Name = "tsmiAutorizar";
            this.tsmiAutorizar.Text = "Autorizar";
            this.tsmiAutorizar.Click += new System.EventHandler(this.tsmiAutorizar_Click);
            // 
            // txtAlmacen1
            // 
            this.txtAlmacen1.Location = new System.Drawing.Point(247, 32);
            this.txtAlmacen1.Name = "txtAlmacen1";
            this.txtAlmacen1.Size = new System.Drawing.Size(150, 20);
            this.txtAlmacen1.TabIndex = 15;
            this.txtAlmacen1.Visible = false;
            // 
            // tsmiReenviar
            // 
            this.tsmiReenviar.Name = "tsmiReenviar";
            this.tsmiReenviar.Text = "Reenviar";
            this.tsmiReenviar.Click += new System.EventHandler(this.tsmiReenviar_Click);
            // 
            // tsmiRechazar
            // 
            this.tsmiRechazar.Name = "tsmiRechazar";
            this.tsmiRechazar.Text = "Rechazar";
            this.tsmiRechazar.Click += new System.EventHandler(this.tsmiRechazar_Click);
            // 
            // tsmiModificarPrecios
            // 
            this.tsmiModificarPrecios.Name = "tsmiModificarPrecios";
            this.tsmiModificarPrecios.Text = "Modificar precios";
            this.tsmiModificarPrecios.Click += new System.EventHandler(this.tsmiModificarPrecios_Click);
            // 
            // tsmiAceptarCambio
            // 
            this.tsmiAceptarCambio.Name = "tsmiAceptarCambio";
            this.tsmiAceptarCambio.Text = "Aceptar cambios";
            this.tsmiAceptarCambio.Click += new System.EventHandler(this.tsmiAceptarCambio_Click);
            // 
            // lblModoEdicion1
            // 
            this.lblModoEdicion1.AutoSize = true;
            this.lblModoEdicion1.Location = new System.Drawing.Point(608, 61);
            this.lblModoEdicion1.Name = "lblModoEdicion1";
            this.lblModoEdicion1.Size = new System.Drawing.Size(20, 13);
            this.lblModoEdicion1.TabIndex = 16;
            this.lblModoEdicion1.Text = "";
            this.lblModoEdicion1.ForeColor = System.Drawing.Color.Red;
            // 
            // lblModoEdicion2
            // 
            this.lblModoEdicion2.AutoSize = true;
            this.lblModoEdicion2.Location = new System.Drawing.Point(608, 61);
            this.lblModoEdicion2.Name = "lblModoEdicion2";
            this.lblModoEdicion2.Size = new System.Drawing.Size(20, 13);
            this.lblModoEdicion2.TabIndex = 15;
            this.lblModoEdicion2.Text = "";
            this.lblModoEdicion2.ForeColor = System.Drawing.Color.Red;
            // 
            // lblModoEdicion3
            // 
            this.lblModoEdicion3.AutoSize = true;
            this.lblModoEdicion3.Location = new System.Drawing.Point(608, 61);
            this.lblModoEdicion3.Name = "lblModoEdicion3";
            this.lblModoEdicion3.Size = new System.Drawing.Size(20, 13);
            this.lblModoEdicion3.TabIndex = 15;
            this.lblModoEdicion3.Text = "";
            this.lblModoEdicion3.ForeColor = System.Drawing.Color.Red;
            // 
            // lblModoEdicion4
            // 
            this.lblModoEdicion4.AutoSize = true;
            this.lblModoEdicion4.Location = new System.Drawing.Point(608, 61);
            this.lblModoEdicion4.Name = "lblModoEdicion4";
            this.lblModoEdicion4.Size = new System.Drawing.Size(20, 13);
            this.lblModoEdicion4.TabIndex = 15;
            this.lblModoEdicion4.Text = "";
            this.lblModoEdicion4.ForeColor = System.Drawing.Color.Red;
            // 
            // lblModoEdicion5
            // 
            this.lblModoEdicion5.AutoSize = true;
            this.lblModoEdicion5.Location = new System.Drawing.Point(608, 61);
            this.lblModoEdicion5.Name = "lblModoEdicion5";
            this.lblModoEdicion5.Size = new System.Drawing.Size(20, 13);
            this.lblModoEdicion5.TabIndex = 15;
            this.lblModoEdicion5.Text = "";
            this.lblModoEdicion5.ForeColor = System.Drawing.Color.Red;
            // 
            // frmCompra
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblNumeroSolicitud);
            this.Controls.Add(this.lblNumCotizaciones);
            this.Controls.Add(this.txtCodDepartamento);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtTotal1);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.txtTotal2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnCalcula);
            this.Controls.Add(this.dgvCotizaciones);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmCompra";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Compras";
            this.Load += new System.EventHandler(this.frmCompra_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCotizaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetalle1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetalle2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetalle3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetalle4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetalle5)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
