namespace Sistema_Presupuesto
{
    partial class frmMontos
    {
        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtMontoInicio1 = new System.Windows.Forms.TextBox();
            this.txtMontoInicio2 = new System.Windows.Forms.TextBox();
            this.txtMontoInicio3 = new System.Windows.Forms.TextBox();
            this.txtMontoInicio4 = new System.Windows.Forms.TextBox();
            this.txtMontoFin4 = new System.Windows.Forms.TextBox();
            this.txtMontoFin3 = new System.Windows.Forms.TextBox();
            this.txtMontoFin2 = new System.Windows.Forms.TextBox();
            this.txtMontoFin1 = new System.Windows.Forms.TextBox();
            this.chkAutorizacion1 = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.chkMonto1 = new System.Windows.Forms.CheckBox();
            this.chkMonto2 = new System.Windows.Forms.CheckBox();
            this.chkMonto3 = new System.Windows.Forms.CheckBox();
            this.chkMonto4 = new System.Windows.Forms.CheckBox();
            this.chkAutorizacion2 = new System.Windows.Forms.CheckBox();
            this.chkAutorizacion3 = new System.Windows.Forms.CheckBox();
            this.chkAutorizacion4 = new System.Windows.Forms.CheckBox();
            this.dgDisponibles1 = new System.Windows.Forms.DataGridView();
            this.btnAsignarMonto1 = new System.Windows.Forms.Button();
            this.dgAutorizados1 = new System.Windows.Forms.DataGridView();
            this.lblDisponibles = new System.Windows.Forms.Label();
            this.lblPermisos = new System.Windows.Forms.Label();
            this.dgAutorizados2 = new System.Windows.Forms.DataGridView();
            this.btnAsignarMonto2 = new System.Windows.Forms.Button();
            this.dgDisponibles2 = new System.Windows.Forms.DataGridView();
            this.dgAutorizados3 = new System.Windows.Forms.DataGridView();
            this.btnAsignarMonto3 = new System.Windows.Forms.Button();
            this.dgDisponibles3 = new System.Windows.Forms.DataGridView();
            this.dgAutorizados4 = new System.Windows.Forms.DataGridView();
            this.btnAsignarMonto4 = new System.Windows.Forms.Button();
            this.dgDisponibles4 = new System.Windows.Forms.DataGridView();
            this.btnVer1 = new System.Windows.Forms.Button();
            this.btnVer2 = new System.Windows.Forms.Button();
            this.btnVer3 = new System.Windows.Forms.Button();
            this.btnVer4 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbFirmas = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtFirmas1 = new System.Windows.Forms.TextBox();
            this.txtFirmas2 = new System.Windows.Forms.TextBox();
            this.txtFirmas3 = new System.Windows.Forms.TextBox();
            this.txtFirmas4 = new System.Windows.Forms.TextBox();
            this.btnVer6 = new System.Windows.Forms.Button();
            this.btnVer5 = new System.Windows.Forms.Button();
            this.chkAutorizacion6 = new System.Windows.Forms.CheckBox();
            this.chkAutorizacion5 = new System.Windows.Forms.CheckBox();
            this.chkMonto6 = new System.Windows.Forms.CheckBox();
            this.chkMonto5 = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMontoFin6 = new System.Windows.Forms.TextBox();
            this.txtMontoFin5 = new System.Windows.Forms.TextBox();
            this.txtMontoInicio6 = new System.Windows.Forms.TextBox();
            this.txtMontoInicio5 = new System.Windows.Forms.TextBox();
            this.dgAutorizados5 = new System.Windows.Forms.DataGridView();
            this.dgAutorizados6 = new System.Windows.Forms.DataGridView();
            this.dgDisponibles5 = new System.Windows.Forms.DataGridView();
            this.dgDisponibles6 = new System.Windows.Forms.DataGridView();
            this.btnAsignarMonto5 = new System.Windows.Forms.Button();
            this.btnAsignarMonto6 = new System.Windows.Forms.Button();
            this.txtFirmas5 = new System.Windows.Forms.TextBox();
            this.txtFirmas6 = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gbSeleccionarUsuarios = new System.Windows.Forms.GroupBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbCerrarConfiguraciones = new System.Windows.Forms.ToolStripButton();
            this.tsbAceptarConfiguraciones = new System.Windows.Forms.ToolStripButton();
            this.ttMensaje = new System.Windows.Forms.ToolTip(this.components);
            this.btnPueba = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.gbSeleccionarUsuarios.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDisponibles1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAutorizados1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAutorizados2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDisponibles2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAutorizados3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDisponibles3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAutorizados4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDisponibles4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAutorizados5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAutorizados6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDisponibles5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDisponibles6)).BeginInit();
            this.SuspendLayout();
            // 
            // txtMontoInicio1
            // 
            this.txtMontoInicio1.Location = new System.Drawing.Point(80, 50);
            this.txtMontoInicio1.Name = "txtMontoInicio1";
            this.txtMontoInicio1.Size = new System.Drawing.Size(90, 20);
            this.txtMontoInicio1.TabIndex = 0;
            this.txtMontoInicio1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMontode1_KeyPress);
            // 
            // txtMontoInicio2
            // 
            this.txtMontoInicio2.Location = new System.Drawing.Point(80, 78);
            this.txtMontoInicio2.Name = "txtMontoInicio2";
            this.txtMontoInicio2.Size = new System.Drawing.Size(90, 20);
            this.txtMontoInicio2.TabIndex = 1;
            this.txtMontoInicio2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMontode2_KeyPress);
            // 
            // txtMontoInicio3
            // 
            this.txtMontoInicio3.Location = new System.Drawing.Point(80, 106);
            this.txtMontoInicio3.Name = "txtMontoInicio3";
            this.txtMontoInicio3.Size = new System.Drawing.Size(90, 20);
            this.txtMontoInicio3.TabIndex = 2;
            this.txtMontoInicio3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMontode3_KeyPress);
            // 
            // txtMontoInicio4
            // 
            this.txtMontoInicio4.Location = new System.Drawing.Point(80, 134);
            this.txtMontoInicio4.Name = "txtMontoInicio4";
            this.txtMontoInicio4.Size = new System.Drawing.Size(90, 20);
            this.txtMontoInicio4.TabIndex = 3;
            this.txtMontoInicio4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMontode4_KeyPress);
            // 
            // txtMontoFin4
            // 
            this.txtMontoFin4.Location = new System.Drawing.Point(188, 134);
            this.txtMontoFin4.Name = "txtMontoFin4";
            this.txtMontoFin4.Size = new System.Drawing.Size(90, 20);
            this.txtMontoFin4.TabIndex = 4;
            this.txtMontoFin4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMontoA4_KeyPress);
            // 
            // txtMontoFin3
            // 
            this.txtMontoFin3.Location = new System.Drawing.Point(188, 106);
            this.txtMontoFin3.Name = "txtMontoFin3";
            this.txtMontoFin3.Size = new System.Drawing.Size(90, 20);
            this.txtMontoFin3.TabIndex = 5;
            this.txtMontoFin3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMontoA3_KeyPress);
            // 
            // txtMontoFin2
            // 
            this.txtMontoFin2.Location = new System.Drawing.Point(188, 78);
            this.txtMontoFin2.Name = "txtMontoFin2";
            this.txtMontoFin2.Size = new System.Drawing.Size(90, 20);
            this.txtMontoFin2.TabIndex = 6;
            this.txtMontoFin2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMontoA2_KeyPress);
            // 
            // txtMontoFin1
            // 
            this.txtMontoFin1.Location = new System.Drawing.Point(188, 50);
            this.txtMontoFin1.Name = "txtMontoFin1";
            this.txtMontoFin1.Size = new System.Drawing.Size(90, 20);
            this.txtMontoFin1.TabIndex = 7;
            this.txtMontoFin1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMontoA1_KeyPress);
            // 
            // chkAutorizacion1
            // 
            this.chkAutorizacion1.AutoSize = true;
            this.chkAutorizacion1.Location = new System.Drawing.Point(285, 52);
            this.chkAutorizacion1.Name = "chkAutorizacion1";
            this.chkAutorizacion1.Size = new System.Drawing.Size(135, 17);
            this.chkAutorizacion1.TabIndex = 8;
            this.chkAutorizacion1.Text = "Requiere autorización";
            this.chkAutorizacion1.CheckedChanged += new System.EventHandler(this.chkAutorizacion1_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(174, 53);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(14, 13);
            this.label10.TabIndex = 9;
            this.label10.Text = "a";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(174, 81);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(14, 13);
            this.label11.TabIndex = 10;
            this.label11.Text = "a";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(174, 109);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(14, 13);
            this.label12.TabIndex = 11;
            this.label12.Text = "a";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(174, 137);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(14, 13);
            this.label13.TabIndex = 12;
            this.label13.Text = "a";
            // 
            // chkMonto1
            // 
            this.chkMonto1.AutoSize = true;
            this.chkMonto1.Location = new System.Drawing.Point(10, 52);
            this.chkMonto1.Name = "chkMonto1";
            this.chkMonto1.Size = new System.Drawing.Size(68, 17);
            this.chkMonto1.TabIndex = 13;
            this.chkMonto1.Text = "Rango 1:";
            this.chkMonto1.CheckedChanged += new System.EventHandler(this.chkMonto1_CheckedChanged);
            // 
            // chkMonto2
            // 
            this.chkMonto2.AutoSize = true;
            this.chkMonto2.Location = new System.Drawing.Point(10, 80);
            this.chkMonto2.Name = "chkMonto2";
            this.chkMonto2.Size = new System.Drawing.Size(68, 17);
            this.chkMonto2.TabIndex = 14;
            this.chkMonto2.Text = "Rango 2:";
            this.chkMonto2.CheckedChanged += new System.EventHandler(this.chkMonto2_CheckedChanged);
            // 
            // chkMonto3
            // 
            this.chkMonto3.AutoSize = true;
            this.chkMonto3.Location = new System.Drawing.Point(10, 108);
            this.chkMonto3.Name = "chkMonto3";
            this.chkMonto3.Size = new System.Drawing.Size(68, 17);
            this.chkMonto3.TabIndex = 15;
            this.chkMonto3.Text = "Rango 3:";
            this.chkMonto3.CheckedChanged += new System.EventHandler(this.chkMonto3_CheckedChanged);
            // 
            // chkMonto4
            // 
            this.chkMonto4.AutoSize = true;
            this.chkMonto4.Location = new System.Drawing.Point(10, 136);
            this.chkMonto4.Name = "chkMonto4";
            this.chkMonto4.Size = new System.Drawing.Size(68, 17);
            this.chkMonto4.TabIndex = 16;
            this.chkMonto4.Text = "Rango 4:";
            this.chkMonto4.CheckedChanged += new System.EventHandler(this.chkMonto4_CheckedChanged);
            // 
            // chkAutorizacion2
            // 
            this.chkAutorizacion2.AutoSize = true;
            this.chkAutorizacion2.Location = new System.Drawing.Point(285, 80);
            this.chkAutorizacion2.Name = "chkAutorizacion2";
            this.chkAutorizacion2.Size = new System.Drawing.Size(135, 17);
            this.chkAutorizacion2.TabIndex = 17;
            this.chkAutorizacion2.Text = "Requiere autorización";
            this.chkAutorizacion2.CheckedChanged += new System.EventHandler(this.chkAutorizacion2_CheckedChanged);
            // 
            // chkAutorizacion3
            // 
            this.chkAutorizacion3.AutoSize = true;
            this.chkAutorizacion3.Location = new System.Drawing.Point(285, 108);
            this.chkAutorizacion3.Name = "chkAutorizacion3";
            this.chkAutorizacion3.Size = new System.Drawing.Size(135, 17);
            this.chkAutorizacion3.TabIndex = 18;
            this.chkAutorizacion3.Text = "Requiere autorización";
            this.chkAutorizacion3.CheckedChanged += new System.EventHandler(this.chkAutorizacion3_CheckedChanged);
            // 
            // chkAutorizacion4
            // 
            this.chkAutorizacion4.AutoSize = true;
            this.chkAutorizacion4.Location = new System.Drawing.Point(285, 136);
            this.chkAutorizacion4.Name = "chkAutorizacion4";
            this.chkAutorizacion4.Size = new System.Drawing.Size(135, 17);
            this.chkAutorizacion4.TabIndex = 19;
            this.chkAutorizacion4.Text = "Requiere autorización";
            this.chkAutorizacion4.CheckedChanged += new System.EventHandler(this.chkAutorizacion4_CheckedChanged);
            // 
            // dgDisponibles1
            // 
            this.dgDisponibles1.Location = new System.Drawing.Point(12, 38);
            this.dgDisponibles1.Name = "dgDisponibles1";
            this.dgDisponibles1.AllowUserToAddRows = false;
            this.dgDisponibles1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDisponibles1.Size = new System.Drawing.Size(200, 280);
            this.dgDisponibles1.TabIndex = 0;
            this.dgDisponibles1.ReadOnly = true;
            this.dgDisponibles1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgDisponibles1.DoubleClick += new System.EventHandler(this.dgDisponibles1_DoubleClick);
            // 
            // btnAsignarMonto1
            // 
            this.btnAsignarMonto1.Location = new System.Drawing.Point(218, 160);
            this.btnAsignarMonto1.Name = "btnAsignarMonto1";
            this.btnAsignarMonto1.Size = new System.Drawing.Size(34, 25);
            this.btnAsignarMonto1.TabIndex = 1;
            this.btnAsignarMonto1.Text = ">>";
            this.btnAsignarMonto1.Click += new System.EventHandler(this.btnAsignarMonto1_Click);
            // 
            // dgAutorizados1
            // 
            this.dgAutorizados1.Location = new System.Drawing.Point(256, 38);
            this.dgAutorizados1.Name = "dgAutorizados1";
            this.dgAutorizados1.AllowUserToAddRows = false;
            this.dgAutorizados1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAutorizados1.Size = new System.Drawing.Size(200, 280);
            this.dgAutorizados1.TabIndex = 2;
            this.dgAutorizados1.ReadOnly = true;
            this.dgAutorizados1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgAutorizados1.DoubleClick += new System.EventHandler(this.dgAutorizados1_DoubleClick);
            // 
            // lblDisponibles
            // 
            this.lblDisponibles.AutoSize = true;
            this.lblDisponibles.Location = new System.Drawing.Point(12, 20);
            this.lblDisponibles.Name = "lblDisponibles";
            this.lblDisponibles.Size = new System.Drawing.Size(150, 13);
            this.lblDisponibles.TabIndex = 3;
            this.lblDisponibles.Text = "Usuarios disponibles";
            // 
            // lblPermisos
            // 
            this.lblPermisos.AutoSize = true;
            this.lblPermisos.Location = new System.Drawing.Point(256, 20);
            this.lblPermisos.Name = "lblPermisos";
            this.lblPermisos.Size = new System.Drawing.Size(150, 13);
            this.lblPermisos.TabIndex = 4;
            this.lblPermisos.Text = "Usuarios autorizados";
            // 
            // dgAutorizados2
            // 
            this.dgAutorizados2.Location = new System.Drawing.Point(256, 38);
            this.dgAutorizados2.Name = "dgAutorizados2";
            this.dgAutorizados2.AllowUserToAddRows = false;
            this.dgAutorizados2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAutorizados2.Size = new System.Drawing.Size(200, 280);
            this.dgAutorizados2.TabIndex = 5;
            this.dgAutorizados2.ReadOnly = true;
            this.dgAutorizados2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgAutorizados2.Visible = false;
            this.dgAutorizados2.DoubleClick += new System.EventHandler(this.dgAutorizados2_DoubleClick);
            // 
            // btnAsignarMonto2
            // 
            this.btnAsignarMonto2.Location = new System.Drawing.Point(218, 160);
            this.btnAsignarMonto2.Name = "btnAsignarMonto2";
            this.btnAsignarMonto2.Size = new System.Drawing.Size(34, 25);
            this.btnAsignarMonto2.TabIndex = 6;
            this.btnAsignarMonto2.Text = ">>";
            this.btnAsignarMonto2.Visible = false;
            this.btnAsignarMonto2.Click += new System.EventHandler(this.btnAsignarMonto2_Click);
            // 
            // dgDisponibles2
            // 
            this.dgDisponibles2.Location = new System.Drawing.Point(12, 38);
            this.dgDisponibles2.Name = "dgDisponibles2";
            this.dgDisponibles2.AllowUserToAddRows = false;
            this.dgDisponibles2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDisponibles2.Size = new System.Drawing.Size(200, 280);
            this.dgDisponibles2.TabIndex = 7;
            this.dgDisponibles2.ReadOnly = true;
            this.dgDisponibles2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgDisponibles2.Visible = false;
            this.dgDisponibles2.DoubleClick += new System.EventHandler(this.dgDisponibles2_DoubleClick);
            // 
            // dgAutorizados3
            // 
            this.dgAutorizados3.Location = new System.Drawing.Point(256, 38);
            this.dgAutorizados3.Name = "dgAutorizados3";
            this.dgAutorizados3.AllowUserToAddRows = false;
            this.dgAutorizados3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAutorizados3.Size = new System.Drawing.Size(200, 280);
            this.dgAutorizados3.TabIndex = 8;
            this.dgAutorizados3.ReadOnly = true;
            this.dgAutorizados3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgAutorizados3.Visible = false;
            this.dgAutorizados3.DoubleClick += new System.EventHandler(this.dgAutorizados3_DoubleClick);
            // 
            // btnAsignarMonto3
            // 
            this.btnAsignarMonto3.Location = new System.Drawing.Point(218, 160);
            this.btnAsignarMonto3.Name = "btnAsignarMonto3";
            this.btnAsignarMonto3.Size = new System.Drawing.Size(34, 25);
            this.btnAsignarMonto3.TabIndex = 9;
            this.btnAsignarMonto3.Text = ">>";
            this.btnAsignarMonto3.Visible = false;
            this.btnAsignarMonto3.Click += new System.EventHandler(this.btnAsignarMonto3_Click);
            // 
            // dgDisponibles3
            // 
            this.dgDisponibles3.Location = new System.Drawing.Point(12, 38);
            this.dgDisponibles3.Name = "dgDisponibles3";
            this.dgDisponibles3.AllowUserToAddRows = false;
            this.dgDisponibles3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDisponibles3.Size = new System.Drawing.Size(200, 280);
            this.dgDisponibles3.TabIndex = 10;
            this.dgDisponibles3.ReadOnly = true;
            this.dgDisponibles3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgDisponibles3.Visible = false;
            this.dgDisponibles3.DoubleClick += new System.EventHandler(this.dgDisponibles3_DoubleClick);
            // 
            // dgAutorizados4
            // 
            this.dgAutorizados4.Location = new System.Drawing.Point(256, 38);
            this.dgAutorizados4.Name = "dgAutorizados4";
            this.dgAutorizados4.AllowUserToAddRows = false;
            this.dgAutorizados4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAutorizados4.Size = new System.Drawing.Size(200, 280);
            this.dgAutorizados4.TabIndex = 11;
            this.dgAutorizados4.ReadOnly = true;
            this.dgAutorizados4.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgAutorizados4.Visible = false;
            this.dgAutorizados4.DoubleClick += new System.EventHandler(this.dgAutorizados4_DoubleClick);
            // 
            // btnAsignarMonto4
            // 
            this.btnAsignarMonto4.Location = new System.Drawing.Point(218, 160);
            this.btnAsignarMonto4.Name = "btnAsignarMonto4";
            this.btnAsignarMonto4.Size = new System.Drawing.Size(34, 25);
            this.btnAsignarMonto4.TabIndex = 12;
            this.btnAsignarMonto4.Text = ">>";
            this.btnAsignarMonto4.Visible = false;
            this.btnAsignarMonto4.Click += new System.EventHandler(this.btnAsignarMonto4_Click);
            // 
            // dgDisponibles4
            // 
            this.dgDisponibles4.Location = new System.Drawing.Point(12, 38);
            this.dgDisponibles4.Name = "dgDisponibles4";
            this.dgDisponibles4.AllowUserToAddRows = false;
            this.dgDisponibles4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDisponibles4.Size = new System.Drawing.Size(200, 280);
            this.dgDisponibles4.TabIndex = 13;
            this.dgDisponibles4.ReadOnly = true;
            this.dgDisponibles4.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgDisponibles4.Visible = false;
            this.dgDisponibles4.DoubleClick += new System.EventHandler(this.dgDisponibles4_DoubleClick);
            // 
            // btnVer1
            // 
            this.btnVer1.Location = new System.Drawing.Point(425, 49);
            this.btnVer1.Name = "btnVer1";
            this.btnVer1.Size = new System.Drawing.Size(95, 23);
            this.btnVer1.TabIndex = 20;
            this.btnVer1.Text = "Ver usuarios";
            this.btnVer1.Click += new System.EventHandler(this.btnVer1_Click);
            // 
            // btnVer2
            // 
            this.btnVer2.Location = new System.Drawing.Point(425, 77);
            this.btnVer2.Name = "btnVer2";
            this.btnVer2.Size = new System.Drawing.Size(95, 23);
            this.btnVer2.TabIndex = 21;
            this.btnVer2.Text = "Ver usuarios";
            this.btnVer2.Click += new System.EventHandler(this.btnVer2_Click);
            // 
            // btnVer3
            // 
            this.btnVer3.Location = new System.Drawing.Point(425, 105);
            this.btnVer3.Name = "btnVer3";
            this.btnVer3.Size = new System.Drawing.Size(95, 23);
            this.btnVer3.TabIndex = 22;
            this.btnVer3.Text = "Ver usuarios";
            this.btnVer3.Click += new System.EventHandler(this.btnVer3_Click);
            // 
            // btnVer4
            // 
            this.btnVer4.Location = new System.Drawing.Point(425, 133);
            this.btnVer4.Name = "btnVer4";
            this.btnVer4.Size = new System.Drawing.Size(95, 23);
            this.btnVer4.TabIndex = 23;
            this.btnVer4.Text = "Ver usuarios";
            this.btnVer4.Click += new System.EventHandler(this.btnVer4_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 13);
            this.label2.TabIndex = 24;
            this.label2.Text = "Número de firmas:";
            // 
            // cmbFirmas
            // 
            this.cmbFirmas.Location = new System.Drawing.Point(130, 18);
            this.cmbFirmas.Name = "cmbFirmas";
            this.cmbFirmas.Size = new System.Drawing.Size(120, 21);
            this.cmbFirmas.TabIndex = 25;
            this.cmbFirmas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 330);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Firmas requeridas:";
            // 
            // txtFirmas1
            // 
            this.txtFirmas1.Location = new System.Drawing.Point(130, 326);
            this.txtFirmas1.Name = "txtFirmas1";
            this.txtFirmas1.Size = new System.Drawing.Size(60, 20);
            this.txtFirmas1.TabIndex = 15;
            this.txtFirmas1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFirmas1_KeyPress);
            // 
            // txtFirmas2
            // 
            this.txtFirmas2.Location = new System.Drawing.Point(130, 326);
            this.txtFirmas2.Name = "txtFirmas2";
            this.txtFirmas2.Size = new System.Drawing.Size(60, 20);
            this.txtFirmas2.TabIndex = 16;
            this.txtFirmas2.Visible = false;
            this.txtFirmas2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFirmas2_KeyPress);
            // 
            // txtFirmas3
            // 
            this.txtFirmas3.Location = new System.Drawing.Point(130, 326);
            this.txtFirmas3.Name = "txtFirmas3";
            this.txtFirmas3.Size = new System.Drawing.Size(60, 20);
            this.txtFirmas3.TabIndex = 17;
            this.txtFirmas3.Visible = false;
            this.txtFirmas3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFirmas3_KeyPress);
            // 
            // txtFirmas4
            // 
            this.txtFirmas4.Location = new System.Drawing.Point(130, 326);
            this.txtFirmas4.Name = "txtFirmas4";
            this.txtFirmas4.Size = new System.Drawing.Size(60, 20);
            this.txtFirmas4.TabIndex = 18;
            this.txtFirmas4.Visible = false;
            this.txtFirmas4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFirmas4_KeyPress);
            // 
            // btnVer6
            // 
            this.btnVer6.Location = new System.Drawing.Point(425, 189);
            this.btnVer6.Name = "btnVer6";
            this.btnVer6.Size = new System.Drawing.Size(95, 23);
            this.btnVer6.TabIndex = 26;
            this.btnVer6.Text = "Ver usuarios";
            this.btnVer6.Click += new System.EventHandler(this.btnVer6_Click);
            // 
            // btnVer5
            // 
            this.btnVer5.Location = new System.Drawing.Point(425, 161);
            this.btnVer5.Name = "btnVer5";
            this.btnVer5.Size = new System.Drawing.Size(95, 23);
            this.btnVer5.TabIndex = 27;
            this.btnVer5.Text = "Ver usuarios";
            this.btnVer5.Click += new System.EventHandler(this.btnVer5_Click);
            // 
            // chkAutorizacion6
            // 
            this.chkAutorizacion6.AutoSize = true;
            this.chkAutorizacion6.Location = new System.Drawing.Point(285, 192);
            this.chkAutorizacion6.Name = "chkAutorizacion6";
            this.chkAutorizacion6.Size = new System.Drawing.Size(135, 17);
            this.chkAutorizacion6.TabIndex = 28;
            this.chkAutorizacion6.Text = "Requiere autorización";
            this.chkAutorizacion6.CheckedChanged += new System.EventHandler(this.chkAutorizacion6_CheckedChanged);
            // 
            // chkAutorizacion5
            // 
            this.chkAutorizacion5.AutoSize = true;
            this.chkAutorizacion5.Location = new System.Drawing.Point(285, 164);
            this.chkAutorizacion5.Name = "chkAutorizacion5";
            this.chkAutorizacion5.Size = new System.Drawing.Size(135, 17);
            this.chkAutorizacion5.TabIndex = 29;
            this.chkAutorizacion5.Text = "Requiere autorización";
            this.chkAutorizacion5.CheckedChanged += new System.EventHandler(this.chkAutorizacion5_CheckedChanged);
            // 
            // chkMonto6
            // 
            this.chkMonto6.AutoSize = true;
            this.chkMonto6.Location = new System.Drawing.Point(10, 192);
            this.chkMonto6.Name = "chkMonto6";
            this.chkMonto6.Size = new System.Drawing.Size(68, 17);
            this.chkMonto6.TabIndex = 30;
            this.chkMonto6.Text = "Rango 6:";
            this.chkMonto6.CheckedChanged += new System.EventHandler(this.chkMonto6_CheckedChanged);
            // 
            // chkMonto5
            // 
            this.chkMonto5.AutoSize = true;
            this.chkMonto5.Location = new System.Drawing.Point(10, 164);
            this.chkMonto5.Name = "chkMonto5";
            this.chkMonto5.Size = new System.Drawing.Size(68, 17);
            this.chkMonto5.TabIndex = 31;
            this.chkMonto5.Text = "Rango 5:";
            this.chkMonto5.CheckedChanged += new System.EventHandler(this.chkMonto5_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(174, 165);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 13);
            this.label4.TabIndex = 32;
            this.label4.Text = "a";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(174, 193);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 13);
            this.label5.TabIndex = 33;
            this.label5.Text = "a";
            // 
            // txtMontoFin6
            // 
            this.txtMontoFin6.Location = new System.Drawing.Point(188, 190);
            this.txtMontoFin6.Name = "txtMontoFin6";
            this.txtMontoFin6.Size = new System.Drawing.Size(90, 20);
            this.txtMontoFin6.TabIndex = 34;
            this.txtMontoFin6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMontoA6_KeyPress);
            // 
            // txtMontoFin5
            // 
            this.txtMontoFin5.Location = new System.Drawing.Point(188, 162);
            this.txtMontoFin5.Name = "txtMontoFin5";
            this.txtMontoFin5.Size = new System.Drawing.Size(90, 20);
            this.txtMontoFin5.TabIndex = 35;
            this.txtMontoFin5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMontoA5_KeyPress);
            // 
            // txtMontoInicio6
            // 
            this.txtMontoInicio6.Location = new System.Drawing.Point(80, 190);
            this.txtMontoInicio6.Name = "txtMontoInicio6";
            this.txtMontoInicio6.Size = new System.Drawing.Size(90, 20);
            this.txtMontoInicio6.TabIndex = 36;
            this.txtMontoInicio6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMontode6_KeyPress);
            // 
            // txtMontoInicio5
            // 
            this.txtMontoInicio5.Location = new System.Drawing.Point(80, 162);
            this.txtMontoInicio5.Name = "txtMontoInicio5";
            this.txtMontoInicio5.Size = new System.Drawing.Size(90, 20);
            this.txtMontoInicio5.TabIndex = 37;
            this.txtMontoInicio5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMontode5_KeyPress);
            // 
            // dgAutorizados5
            // 
            this.dgAutorizados5.Location = new System.Drawing.Point(256, 38);
            this.dgAutorizados5.Name = "dgAutorizados5";
            this.dgAutorizados5.AllowUserToAddRows = false;
            this.dgAutorizados5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAutorizados5.Size = new System.Drawing.Size(200, 280);
            this.dgAutorizados5.TabIndex = 19;
            this.dgAutorizados5.ReadOnly = true;
            this.dgAutorizados5.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgAutorizados5.Visible = false;
            this.dgAutorizados5.DoubleClick += new System.EventHandler(this.dgAutorizados5_DoubleClick);
            // 
            // dgAutorizados6
            // 
            this.dgAutorizados6.Location = new System.Drawing.Point(256, 38);
            this.dgAutorizados6.Name = "dgAutorizados6";
            this.dgAutorizados6.AllowUserToAddRows = false;
            this.dgAutorizados6.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAutorizados6.Size = new System.Drawing.Size(200, 280);
            this.dgAutorizados6.TabIndex = 20;
            this.dgAutorizados6.ReadOnly = true;
            this.dgAutorizados6.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgAutorizados6.Visible = false;
            this.dgAutorizados6.DoubleClick += new System.EventHandler(this.dgAutorizados6_DoubleClick);
            // 
            // dgDisponibles5
            // 
            this.dgDisponibles5.Location = new System.Drawing.Point(12, 38);
            this.dgDisponibles5.Name = "dgDisponibles5";
            this.dgDisponibles5.AllowUserToAddRows = false;
            this.dgDisponibles5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDisponibles5.Size = new System.Drawing.Size(200, 280);
            this.dgDisponibles5.TabIndex = 21;
            this.dgDisponibles5.ReadOnly = true;
            this.dgDisponibles5.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgDisponibles5.Visible = false;
            this.dgDisponibles5.DoubleClick += new System.EventHandler(this.dgDisponibles5_DoubleClick);
            // 
            // dgDisponibles6
            // 
            this.dgDisponibles6.Location = new System.Drawing.Point(12, 38);
            this.dgDisponibles6.Name = "dgDisponibles6";
            this.dgDisponibles6.AllowUserToAddRows = false;
            this.dgDisponibles6.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDisponibles6.Size = new System.Drawing.Size(200, 280);
            this.dgDisponibles6.TabIndex = 22;
            this.dgDisponibles6.ReadOnly = true;
            this.dgDisponibles6.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgDisponibles6.Visible = false;
            this.dgDisponibles6.DoubleClick += new System.EventHandler(this.dgDisponibles6_DoubleClick);
            // 
            // btnAsignarMonto5
            // 
            this.btnAsignarMonto5.Location = new System.Drawing.Point(218, 160);
            this.btnAsignarMonto5.Name = "btnAsignarMonto5";
            this.btnAsignarMonto5.Size = new System.Drawing.Size(34, 25);
            this.btnAsignarMonto5.TabIndex = 23;
            this.btnAsignarMonto5.Text = ">>";
            this.btnAsignarMonto5.Visible = false;
            this.btnAsignarMonto5.Click += new System.EventHandler(this.btnAsignarMonto5_Click);
            // 
            // btnAsignarMonto6
            // 
            this.btnAsignarMonto6.Location = new System.Drawing.Point(218, 160);
            this.btnAsignarMonto6.Name = "btnAsignarMonto6";
            this.btnAsignarMonto6.Size = new System.Drawing.Size(34, 25);
            this.btnAsignarMonto6.TabIndex = 24;
            this.btnAsignarMonto6.Text = ">>";
            this.btnAsignarMonto6.Visible = false;
            this.btnAsignarMonto6.Click += new System.EventHandler(this.btnAsignarMonto6_Click);
            // 
            // txtFirmas5
            // 
            this.txtFirmas5.Location = new System.Drawing.Point(130, 326);
            this.txtFirmas5.Name = "txtFirmas5";
            this.txtFirmas5.Size = new System.Drawing.Size(60, 20);
            this.txtFirmas5.TabIndex = 25;
            this.txtFirmas5.Visible = false;
            this.txtFirmas5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFirmas5_KeyPress);
            // 
            // txtFirmas6
            // 
            this.txtFirmas6.Location = new System.Drawing.Point(130, 326);
            this.txtFirmas6.Name = "txtFirmas6";
            this.txtFirmas6.Size = new System.Drawing.Size(60, 20);
            this.txtFirmas6.TabIndex = 26;
            this.txtFirmas6.Visible = false;
            this.txtFirmas6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFirmas6_KeyPress);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbFirmas);
            this.groupBox1.Controls.Add(this.btnPueba);
            this.groupBox1.Controls.Add(this.chkMonto1);
            this.groupBox1.Controls.Add(this.txtMontoInicio1);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txtMontoFin1);
            this.groupBox1.Controls.Add(this.chkAutorizacion1);
            this.groupBox1.Controls.Add(this.btnVer1);
            this.groupBox1.Controls.Add(this.chkMonto2);
            this.groupBox1.Controls.Add(this.txtMontoInicio2);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.txtMontoFin2);
            this.groupBox1.Controls.Add(this.chkAutorizacion2);
            this.groupBox1.Controls.Add(this.btnVer2);
            this.groupBox1.Controls.Add(this.chkMonto3);
            this.groupBox1.Controls.Add(this.txtMontoInicio3);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.txtMontoFin3);
            this.groupBox1.Controls.Add(this.chkAutorizacion3);
            this.groupBox1.Controls.Add(this.btnVer3);
            this.groupBox1.Controls.Add(this.chkMonto4);
            this.groupBox1.Controls.Add(this.txtMontoInicio4);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.txtMontoFin4);
            this.groupBox1.Controls.Add(this.chkAutorizacion4);
            this.groupBox1.Controls.Add(this.btnVer4);
            this.groupBox1.Controls.Add(this.chkMonto5);
            this.groupBox1.Controls.Add(this.txtMontoInicio5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtMontoFin5);
            this.groupBox1.Controls.Add(this.chkAutorizacion5);
            this.groupBox1.Controls.Add(this.btnVer5);
            this.groupBox1.Controls.Add(this.chkMonto6);
            this.groupBox1.Controls.Add(this.txtMontoInicio6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtMontoFin6);
            this.groupBox1.Controls.Add(this.chkAutorizacion6);
            this.groupBox1.Controls.Add(this.btnVer6);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(604, 377);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "Rangos de montos";
            // 
            // gbSeleccionarUsuarios
            // 
            this.gbSeleccionarUsuarios.Controls.Add(this.lblDisponibles);
            this.gbSeleccionarUsuarios.Controls.Add(this.lblPermisos);
            this.gbSeleccionarUsuarios.Controls.Add(this.label3);
            this.gbSeleccionarUsuarios.Controls.Add(this.dgDisponibles1);
            this.gbSeleccionarUsuarios.Controls.Add(this.btnAsignarMonto1);
            this.gbSeleccionarUsuarios.Controls.Add(this.dgAutorizados1);
            this.gbSeleccionarUsuarios.Controls.Add(this.txtFirmas1);
            this.gbSeleccionarUsuarios.Controls.Add(this.dgDisponibles2);
            this.gbSeleccionarUsuarios.Controls.Add(this.btnAsignarMonto2);
            this.gbSeleccionarUsuarios.Controls.Add(this.dgAutorizados2);
            this.gbSeleccionarUsuarios.Controls.Add(this.txtFirmas2);
            this.gbSeleccionarUsuarios.Controls.Add(this.dgDisponibles3);
            this.gbSeleccionarUsuarios.Controls.Add(this.btnAsignarMonto3);
            this.gbSeleccionarUsuarios.Controls.Add(this.dgAutorizados3);
            this.gbSeleccionarUsuarios.Controls.Add(this.txtFirmas3);
            this.gbSeleccionarUsuarios.Controls.Add(this.dgDisponibles4);
            this.gbSeleccionarUsuarios.Controls.Add(this.btnAsignarMonto4);
            this.gbSeleccionarUsuarios.Controls.Add(this.dgAutorizados4);
            this.gbSeleccionarUsuarios.Controls.Add(this.txtFirmas4);
            this.gbSeleccionarUsuarios.Controls.Add(this.dgDisponibles5);
            this.gbSeleccionarUsuarios.Controls.Add(this.btnAsignarMonto5);
            this.gbSeleccionarUsuarios.Controls.Add(this.dgAutorizados5);
            this.gbSeleccionarUsuarios.Controls.Add(this.txtFirmas5);
            this.gbSeleccionarUsuarios.Controls.Add(this.dgDisponibles6);
            this.gbSeleccionarUsuarios.Controls.Add(this.btnAsignarMonto6);
            this.gbSeleccionarUsuarios.Controls.Add(this.dgAutorizados6);
            this.gbSeleccionarUsuarios.Controls.Add(this.txtFirmas6);
            this.gbSeleccionarUsuarios.Dock = System.Windows.Forms.DockStyle.Right;
            this.gbSeleccionarUsuarios.Location = new System.Drawing.Point(0, 0);
            this.gbSeleccionarUsuarios.Name = "gbSeleccionarUsuarios";
            this.gbSeleccionarUsuarios.Size = new System.Drawing.Size(465, 377);
            this.gbSeleccionarUsuarios.TabIndex = 1;
            this.gbSeleccionarUsuarios.Text = "Usuarios autorizados para firmar";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsbAceptarConfiguraciones,
            this.tsbCerrarConfiguraciones});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(604, 25);
            this.toolStrip1.TabIndex = 2;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Text = "Montos de autorización";
            // 
            // tsbCerrarConfiguraciones
            // 
            this.tsbCerrarConfiguraciones.Name = "tsbCerrarConfiguraciones";
            this.tsbCerrarConfiguraciones.Text = "Cerrar";
            this.tsbCerrarConfiguraciones.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCerrarConfiguraciones.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbCerrarConfiguraciones.Click += new System.EventHandler(this.tsbCerrarConfiguraciones_Click);
            // 
            // tsbAceptarConfiguraciones
            // 
            this.tsbAceptarConfiguraciones.Name = "tsbAceptarConfiguraciones";
            this.tsbAceptarConfiguraciones.Text = "Guardar";
            this.tsbAceptarConfiguraciones.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbAceptarConfiguraciones.Click += new System.EventHandler(this.tsbAceptarConfiguraciones_Click);
            // 
            // btnPueba
            // 
            this.btnPueba.Location = new System.Drawing.Point(270, 17);
            this.btnPueba.Name = "btnPueba";
            this.btnPueba.Size = new System.Drawing.Size(150, 23);
            this.btnPueba.TabIndex = 38;
            this.btnPueba.Text = "Control de montos...";
            this.btnPueba.Click += new System.EventHandler(this.btnPueba_Click);
            // 
            // frmMontos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 402);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbSeleccionarUsuarios);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmMontos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Montos de autorización";
            this.Load += new System.EventHandler(this.frmMontos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgDisponibles1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAutorizados1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAutorizados2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDisponibles2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAutorizados3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDisponibles3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAutorizados4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDisponibles4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAutorizados5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAutorizados6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDisponibles5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDisponibles6)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbSeleccionarUsuarios.ResumeLayout(false);
            this.gbSeleccionarUsuarios.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
