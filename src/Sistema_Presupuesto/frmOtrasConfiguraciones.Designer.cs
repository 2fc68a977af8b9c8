namespace Sistema_Presupuesto
{
    partial class frmOtrasConfiguraciones
    {
        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtCantidadMaxima = new System.Windows.Forms.TextBox();
            this.rbtnFlexible = new System.Windows.Forms.RadioButton();
            this.rbtnFijo = new System.Windows.Forms.RadioButton();
            this.chkPorPresupuesto = new System.Windows.Forms.CheckBox();
            this.chkPorCompra = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.rbtnIlimitado = new System.Windows.Forms.RadioButton();
            this.txtPorcentajeMaximo = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rbtnPorcentaje = new System.Windows.Forms.RadioButton();
            this.rbtnMonto = new System.Windows.Forms.RadioButton();
            this.txtLogo = new System.Windows.Forms.TextBox();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.cbTiempo = new System.Windows.Forms.ComboBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.rbMovimiento = new System.Windows.Forms.RadioButton();
            this.rbOrdenCompra = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.txtEmpresa = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.rbtnMensual = new System.Windows.Forms.RadioButton();
            this.rbtnAnual = new System.Windows.Forms.RadioButton();
            this.gpbPeriodoPresupuesto = new System.Windows.Forms.GroupBox();
            this.cachedRptSolicitud1 = new CachedRptSolicitud();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbCerrarOtrasConfig = new System.Windows.Forms.ToolStripButton();
            this.tsbGuardarOtrasConfig = new System.Windows.Forms.ToolStripButton();
            this.chkExistencias = new System.Windows.Forms.CheckBox();
            this.lbRutaDoc = new System.Windows.Forms.Label();
            this.btnBuscarRutaDocumentos = new System.Windows.Forms.Button();
            this.txtRutaDocumentos = new System.Windows.Forms.TextBox();
            this.tpEmpresa = new System.Windows.Forms.TabPage();
            this.label15 = new System.Windows.Forms.Label();
            this.txtRFCA = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtPaisA = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtEstadoA = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtCuidadA = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtCPA = new System.Windows.Forms.TextBox();
            this.txtDireccionA = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btnBuscarD = new System.Windows.Forms.Button();
            this.rbPresAnual = new System.Windows.Forms.RadioButton();
            this.rbPresMensual = new System.Windows.Forms.RadioButton();
            this.lblTipoPresupuesto = new System.Windows.Forms.Label();
            this.cbFamilia = new System.Windows.Forms.ComboBox();
            this.lblFamilia = new System.Windows.Forms.Label();
            this.chkActPresupuesto = new System.Windows.Forms.CheckBox();
            this.chkActTE1 = new System.Windows.Forms.CheckBox();
            this.txtCampoTE1 = new System.Windows.Forms.TextBox();
            this.lblTE1 = new System.Windows.Forms.Label();
            this.chkActIE4 = new System.Windows.Forms.CheckBox();
            this.txtCampoIE4 = new System.Windows.Forms.TextBox();
            this.lblIE4 = new System.Windows.Forms.Label();
            this.chkActIE3 = new System.Windows.Forms.CheckBox();
            this.txtCampoIE3 = new System.Windows.Forms.TextBox();
            this.lblIE3 = new System.Windows.Forms.Label();
            this.chkActIE2 = new System.Windows.Forms.CheckBox();
            this.txtCampoIE2 = new System.Windows.Forms.TextBox();
            this.lblIE2 = new System.Windows.Forms.Label();
            this.chkActIE1 = new System.Windows.Forms.CheckBox();
            this.txtCampoIE1 = new System.Windows.Forms.TextBox();
            this.lblIE1 = new System.Windows.Forms.Label();
            this.chkActTE3 = new System.Windows.Forms.CheckBox();
            this.txtCampoTE3 = new System.Windows.Forms.TextBox();
            this.lblTE3 = new System.Windows.Forms.Label();
            this.chkActTE2 = new System.Windows.Forms.CheckBox();
            this.txtCampoTE2 = new System.Windows.Forms.TextBox();
            this.lblTE2 = new System.Windows.Forms.Label();
            this.txtActivar = new System.Windows.Forms.Label();
            this.txtNombre = new System.Windows.Forms.Label();
            this.tpCamposExtras = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.chkEditFecSol = new System.Windows.Forms.CheckBox();
            this.lblRutaDocCot = new System.Windows.Forms.Label();
            this.btnBuscarRutDocCot = new System.Windows.Forms.Button();
            this.txtRutaDocCot = new System.Windows.Forms.TextBox();
            this.cbCantProv = new System.Windows.Forms.ComboBox();
            this.chkRefresh = new System.Windows.Forms.CheckBox();
            this.chkRet1 = new System.Windows.Forms.CheckBox();
            this.chkImp3 = new System.Windows.Forms.CheckBox();
            this.chkImp2 = new System.Windows.Forms.CheckBox();
            this.chkImp1 = new System.Windows.Forms.CheckBox();
            this.chkDesc5 = new System.Windows.Forms.CheckBox();
            this.chkDesc4 = new System.Windows.Forms.CheckBox();
            this.chkDesc3 = new System.Windows.Forms.CheckBox();
            this.chkDesc2 = new System.Windows.Forms.CheckBox();
            this.chkDesc1 = new System.Windows.Forms.CheckBox();
            this.chkRet2 = new System.Windows.Forms.CheckBox();
            this.gbCamposExtras = new System.Windows.Forms.GroupBox();
            this.gbDescuentos = new System.Windows.Forms.GroupBox();
            this.gbRetenciones = new System.Windows.Forms.GroupBox();
            this.chkAviso = new System.Windows.Forms.CheckBox();
            this.chkActPresProy = new System.Windows.Forms.CheckBox();
            this.chkIgnPres = new System.Windows.Forms.CheckBox();
            this.chkActClas2 = new System.Windows.Forms.CheckBox();
            this.chkActClas1 = new System.Windows.Forms.CheckBox();
            this.nudRanDiaDocs = new System.Windows.Forms.NumericUpDown();
            this.chkRangoDocs = new System.Windows.Forms.CheckBox();
            this.chkProyObl = new System.Windows.Forms.CheckBox();
            this.pUsarClasPresCom = new System.Windows.Forms.Panel();
            this.rbClas2 = new System.Windows.Forms.RadioButton();
            this.rbClas1 = new System.Windows.Forms.RadioButton();
            this.chkUsarClasPresCom = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.plTituloDatos = new System.Windows.Forms.Panel();
            this.lblTituloDatos = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.tpSolCoti = new System.Windows.Forms.TabPage();
            this.lblAlmacen = new System.Windows.Forms.Label();
            this.cbAlmacen = new System.Windows.Forms.ComboBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.lblNomGen = new System.Windows.Forms.Label();
            this.lblMesPrdGenerico = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblCodGen = new System.Windows.Forms.Label();
            this.txtRutaEmpresa = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.btnBucSer = new System.Windows.Forms.Button();
            this.chkCotizaciones = new System.Windows.Forms.CheckBox();
            this.txtCodGen = new System.Windows.Forms.TextBox();
            this.txtNomGen = new System.Windows.Forms.TextBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.gbImpuestos = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.chkActFE = new System.Windows.Forms.CheckBox();
            this.lblFE = new System.Windows.Forms.Label();
            this.txtCampoFE = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label24 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label25 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.chkbEliminarCotizacion = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.gpbPeriodoPresupuesto.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tpEmpresa.SuspendLayout();
            this.tpCamposExtras.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.gbCamposExtras.SuspendLayout();
            this.gbDescuentos.SuspendLayout();
            this.gbRetenciones.SuspendLayout();
            this.pUsarClasPresCom.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.plTituloDatos.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel7.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.panel8.SuspendLayout();
            this.tpSolCoti.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.panel11.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.panel9.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.panel10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbImpuestos.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRanDiaDocs)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbtnFijo);
            this.groupBox1.Controls.Add(this.rbtnFlexible);
            this.groupBox1.Controls.Add(this.rbtnIlimitado);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtCantidadMaxima);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtPorcentajeMaximo);
            this.groupBox1.Controls.Add(this.chkPorPresupuesto);
            this.groupBox1.Controls.Add(this.chkPorCompra);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Location = new System.Drawing.Point(482, 347);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(470, 175);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "Control de compras";
            // 
            // txtCantidadMaxima
            // 
            this.txtCantidadMaxima.Location = new System.Drawing.Point(115, 41);
            this.txtCantidadMaxima.Name = "txtCantidadMaxima";
            this.txtCantidadMaxima.Size = new System.Drawing.Size(150, 20);
            this.txtCantidadMaxima.TabIndex = 0;
            this.txtCantidadMaxima.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCantidadMaxima_KeyPress);
            // 
            // rbtnFlexible
            // 
            this.rbtnFlexible.AutoSize = true;
            this.rbtnFlexible.Location = new System.Drawing.Point(60, 21);
            this.rbtnFlexible.Name = "rbtnFlexible";
            this.rbtnFlexible.Size = new System.Drawing.Size(73, 17);
            this.rbtnFlexible.TabIndex = 1;
            this.rbtnFlexible.Text = "Flexible";
            this.rbtnFlexible.CheckedChanged += new System.EventHandler(this.rbtnFlexible_CheckedChanged);
            // 
            // rbtnFijo
            // 
            this.rbtnFijo.AutoSize = true;
            this.rbtnFijo.Location = new System.Drawing.Point(6, 21);
            this.rbtnFijo.Name = "rbtnFijo";
            this.rbtnFijo.Size = new System.Drawing.Size(48, 17);
            this.rbtnFijo.TabIndex = 2;
            this.rbtnFijo.Text = "Fijo";
            this.rbtnFijo.CheckedChanged += new System.EventHandler(this.rbtnFijo_CheckedChanged);
            // 
            // chkPorPresupuesto
            // 
            this.chkPorPresupuesto.AutoSize = true;
            this.chkPorPresupuesto.Location = new System.Drawing.Point(6, 96);
            this.chkPorPresupuesto.Name = "chkPorPresupuesto";
            this.chkPorPresupuesto.Size = new System.Drawing.Size(117, 17);
            this.chkPorPresupuesto.TabIndex = 3;
            this.chkPorPresupuesto.Text = "Por presupuesto";
            this.chkPorPresupuesto.CheckedChanged += new System.EventHandler(this.chkPorPresupuesto_CheckedChanged);
            // 
            // chkPorCompra
            // 
            this.chkPorCompra.AutoSize = true;
            this.chkPorCompra.Location = new System.Drawing.Point(129, 96);
            this.chkPorCompra.Name = "chkPorCompra";
            this.chkPorCompra.Size = new System.Drawing.Size(86, 17);
            this.chkPorCompra.TabIndex = 4;
            this.chkPorCompra.Text = "Por compra";
            this.chkPorCompra.CheckedChanged += new System.EventHandler(this.chkPorCompra_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Cantidad máxima:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(115, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Porcentaje máximo:";
            // 
            // rbtnIlimitado
            // 
            this.rbtnIlimitado.AutoSize = true;
            this.rbtnIlimitado.Location = new System.Drawing.Point(139, 21);
            this.rbtnIlimitado.Name = "rbtnIlimitado";
            this.rbtnIlimitado.Size = new System.Drawing.Size(79, 17);
            this.rbtnIlimitado.TabIndex = 7;
            this.rbtnIlimitado.Text = "Ilimitado";
            // 
            // txtPorcentajeMaximo
            // 
            this.txtPorcentajeMaximo.Location = new System.Drawing.Point(127, 67);
            this.txtPorcentajeMaximo.Name = "txtPorcentajeMaximo";
            this.txtPorcentajeMaximo.Size = new System.Drawing.Size(150, 20);
            this.txtPorcentajeMaximo.TabIndex = 8;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.rbtnPorcentaje);
            this.groupBox3.Controls.Add(this.rbtnMonto);
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Location = new System.Drawing.Point(6, 116);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(454, 51);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.Text = "Límite";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Tipo:";
            // 
            // rbtnPorcentaje
            // 
            this.rbtnPorcentaje.AutoSize = true;
            this.rbtnPorcentaje.Location = new System.Drawing.Point(47, 21);
            this.rbtnPorcentaje.Name = "rbtnPorcentaje";
            this.rbtnPorcentaje.Size = new System.Drawing.Size(86, 17);
            this.rbtnPorcentaje.TabIndex = 1;
            this.rbtnPorcentaje.Text = "Porcentaje";
            this.rbtnPorcentaje.CheckedChanged += new System.EventHandler(this.rbtnPorcentaje_CheckedChanged);
            // 
            // rbtnMonto
            // 
            this.rbtnMonto.AutoSize = true;
            this.rbtnMonto.Location = new System.Drawing.Point(139, 21);
            this.rbtnMonto.Name = "rbtnMonto";
            this.rbtnMonto.Size = new System.Drawing.Size(55, 17);
            this.rbtnMonto.TabIndex = 2;
            this.rbtnMonto.Text = "Monto";
            this.rbtnMonto.CheckedChanged += new System.EventHandler(this.rbtnMonto_CheckedChanged);
            // 
            // txtLogo
            // 
            this.txtLogo.Location = new System.Drawing.Point(6, 133);
            this.txtLogo.Name = "txtLogo";
            this.txtLogo.Size = new System.Drawing.Size(300, 20);
            this.txtLogo.TabIndex = 0;
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new System.Drawing.Point(312, 133);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(75, 25);
            this.btnBuscar.TabIndex = 1;
            this.btnBuscar.Text = "Logo...";
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // cbTiempo
            // 
            this.cbTiempo.Location = new System.Drawing.Point(228, 52);
            this.cbTiempo.Name = "cbTiempo";
            this.cbTiempo.Size = new System.Drawing.Size(100, 21);
            this.cbTiempo.TabIndex = 0;
            this.cbTiempo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTiempo.Items.AddRange(new object[] {
            "5 min",
            "15 min",
            "30 min",
            "60 min"});
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label6);
            this.groupBox6.Controls.Add(this.rbMovimiento);
            this.groupBox6.Controls.Add(this.rbOrdenCompra);
            this.groupBox6.Location = new System.Drawing.Point(6, 514);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(470, 51);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.Text = "Afectación del presupuesto";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(78, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Afectar por:";
            // 
            // rbMovimiento
            // 
            this.rbMovimiento.AutoSize = true;
            this.rbMovimiento.Location = new System.Drawing.Point(90, 21);
            this.rbMovimiento.Name = "rbMovimiento";
            this.rbMovimiento.Size = new System.Drawing.Size(86, 17);
            this.rbMovimiento.TabIndex = 1;
            this.rbMovimiento.Text = "Movimiento";
            this.rbMovimiento.CheckedChanged += new System.EventHandler(this.rbMovimiento_CheckedChanged);
            // 
            // rbOrdenCompra
            // 
            this.rbOrdenCompra.AutoSize = true;
            this.rbOrdenCompra.Location = new System.Drawing.Point(182, 21);
            this.rbOrdenCompra.Name = "rbOrdenCompra";
            this.rbOrdenCompra.Size = new System.Drawing.Size(117, 17);
            this.rbOrdenCompra.TabIndex = 2;
            this.rbOrdenCompra.Text = "Orden de compra";
            this.rbOrdenCompra.CheckedChanged += new System.EventHandler(this.rbOrdenCompra_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 55);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "Empresa:";
            // 
            // txtEmpresa
            // 
            this.txtEmpresa.Location = new System.Drawing.Point(65, 52);
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.Size = new System.Drawing.Size(300, 20);
            this.txtEmpresa.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 21);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Periodo:";
            // 
            // rbtnMensual
            // 
            this.rbtnMensual.AutoSize = true;
            this.rbtnMensual.Location = new System.Drawing.Point(126, 21);
            this.rbtnMensual.Name = "rbtnMensual";
            this.rbtnMensual.Size = new System.Drawing.Size(67, 17);
            this.rbtnMensual.TabIndex = 1;
            this.rbtnMensual.Text = "Mensual";
            this.rbtnMensual.CheckedChanged += new System.EventHandler(this.rbtnMensual_CheckedChanged);
            // 
            // rbtnAnual
            // 
            this.rbtnAnual.AutoSize = true;
            this.rbtnAnual.Location = new System.Drawing.Point(65, 21);
            this.rbtnAnual.Name = "rbtnAnual";
            this.rbtnAnual.Size = new System.Drawing.Size(55, 17);
            this.rbtnAnual.TabIndex = 2;
            this.rbtnAnual.Text = "Anual";
            this.rbtnAnual.CheckedChanged += new System.EventHandler(this.rbtnAnual_CheckedChanged);
            // 
            // gpbPeriodoPresupuesto
            // 
            this.gpbPeriodoPresupuesto.Controls.Add(this.label8);
            this.gpbPeriodoPresupuesto.Controls.Add(this.rbtnAnual);
            this.gpbPeriodoPresupuesto.Controls.Add(this.rbtnMensual);
            this.gpbPeriodoPresupuesto.Location = new System.Drawing.Point(482, 528);
            this.gpbPeriodoPresupuesto.Name = "gpbPeriodoPresupuesto";
            this.gpbPeriodoPresupuesto.Size = new System.Drawing.Size(470, 51);
            this.gpbPeriodoPresupuesto.TabIndex = 2;
            this.gpbPeriodoPresupuesto.Text = "Periodo del presupuesto";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsbGuardarOtrasConfig,
            this.tsbCerrarOtrasConfig});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(980, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Text = "Otras configuraciones";
            // 
            // tsbCerrarOtrasConfig
            // 
            this.tsbCerrarOtrasConfig.Name = "tsbCerrarOtrasConfig";
            this.tsbCerrarOtrasConfig.Text = "Cerrar";
            this.tsbCerrarOtrasConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCerrarOtrasConfig.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbCerrarOtrasConfig.Click += new System.EventHandler(this.tsbCerrarOtrasConfig_Click);
            // 
            // tsbGuardarOtrasConfig
            // 
            this.tsbGuardarOtrasConfig.Name = "tsbGuardarOtrasConfig";
            this.tsbGuardarOtrasConfig.Text = "Guardar";
            this.tsbGuardarOtrasConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbGuardarOtrasConfig.Click += new System.EventHandler(this.tsbGuardarOtrasConfig_Click);
            // 
            // chkExistencias
            // 
            this.chkExistencias.AutoSize = true;
            this.chkExistencias.Location = new System.Drawing.Point(6, 78);
            this.chkExistencias.Name = "chkExistencias";
            this.chkExistencias.Size = new System.Drawing.Size(154, 17);
            this.chkExistencias.TabIndex = 0;
            this.chkExistencias.Text = "Consultar existencias";
            // 
            // lbRutaDoc
            // 
            this.lbRutaDoc.AutoSize = true;
            this.lbRutaDoc.Location = new System.Drawing.Point(6, 55);
            this.lbRutaDoc.Name = "lbRutaDoc";
            this.lbRutaDoc.Size = new System.Drawing.Size(214, 13);
            this.lbRutaDoc.TabIndex = 0;
            this.lbRutaDoc.Text = "Ruta de documentos de solicitudes:";
            // 
            // btnBuscarRutaDocumentos
            // 
            this.btnBuscarRutaDocumentos.Location = new System.Drawing.Point(362, 74);
            this.btnBuscarRutaDocumentos.Name = "btnBuscarRutaDocumentos";
            this.btnBuscarRutaDocumentos.Size = new System.Drawing.Size(30, 23);
            this.btnBuscarRutaDocumentos.TabIndex = 1;
            this.btnBuscarRutaDocumentos.Text = "...";
            this.btnBuscarRutaDocumentos.Click += new System.EventHandler(this.btnBuscarRutaDocumentos_Click);
            // 
            // txtRutaDocumentos
            // 
            this.txtRutaDocumentos.Location = new System.Drawing.Point(6, 74);
            this.txtRutaDocumentos.Name = "txtRutaDocumentos";
            this.txtRutaDocumentos.Size = new System.Drawing.Size(350, 20);
            this.txtRutaDocumentos.TabIndex = 2;
            // 
            // tpEmpresa
            // 
            this.tpEmpresa.Controls.Add(this.groupBox8);
            this.tpEmpresa.Controls.Add(this.groupBox9);
            this.tpEmpresa.Controls.Add(this.groupBox10);
            this.tpEmpresa.Controls.Add(this.groupBox11);
            this.tpEmpresa.Controls.Add(this.groupBox2);
            this.tpEmpresa.Controls.Add(this.groupBox1);
            this.tpEmpresa.Controls.Add(this.groupBox6);
            this.tpEmpresa.Controls.Add(this.gpbPeriodoPresupuesto);
            this.tpEmpresa.Location = new System.Drawing.Point(4, 22);
            this.tpEmpresa.Padding = new System.Windows.Forms.Padding(3);
            this.tpEmpresa.Name = "tpEmpresa";
            this.tpEmpresa.Size = new System.Drawing.Size(972, 589);
            this.tpEmpresa.TabIndex = 0;
            this.tpEmpresa.Text = "Empresa y presupuesto";
            this.tpEmpresa.AutoScroll = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 133);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(28, 13);
            this.label15.TabIndex = 0;
            this.label15.Text = "RFC:";
            // 
            // txtRFCA
            // 
            this.txtRFCA.Location = new System.Drawing.Point(40, 130);
            this.txtRFCA.Name = "txtRFCA";
            this.txtRFCA.Size = new System.Drawing.Size(150, 20);
            this.txtRFCA.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(215, 107);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(35, 13);
            this.label14.TabIndex = 2;
            this.label14.Text = "País:";
            // 
            // txtPaisA
            // 
            this.txtPaisA.Location = new System.Drawing.Point(256, 104);
            this.txtPaisA.Name = "txtPaisA";
            this.txtPaisA.Size = new System.Drawing.Size(150, 20);
            this.txtPaisA.TabIndex = 3;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 107);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(47, 13);
            this.label13.TabIndex = 4;
            this.label13.Text = "Estado:";
            // 
            // txtEstadoA
            // 
            this.txtEstadoA.Location = new System.Drawing.Point(59, 104);
            this.txtEstadoA.Name = "txtEstadoA";
            this.txtEstadoA.Size = new System.Drawing.Size(150, 20);
            this.txtEstadoA.TabIndex = 5;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(203, 81);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(47, 13);
            this.label12.TabIndex = 6;
            this.label12.Text = "Ciudad:";
            // 
            // txtCuidadA
            // 
            this.txtCuidadA.Location = new System.Drawing.Point(256, 78);
            this.txtCuidadA.Name = "txtCuidadA";
            this.txtCuidadA.Size = new System.Drawing.Size(150, 20);
            this.txtCuidadA.TabIndex = 7;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 81);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 13);
            this.label11.TabIndex = 8;
            this.label11.Text = "C.P.:";
            // 
            // txtCPA
            // 
            this.txtCPA.Location = new System.Drawing.Point(47, 78);
            this.txtCPA.Name = "txtCPA";
            this.txtCPA.Size = new System.Drawing.Size(150, 20);
            this.txtCPA.TabIndex = 9;
            // 
            // txtDireccionA
            // 
            this.txtDireccionA.Location = new System.Drawing.Point(78, 52);
            this.txtDireccionA.Name = "txtDireccionA";
            this.txtDireccionA.Size = new System.Drawing.Size(350, 20);
            this.txtDireccionA.TabIndex = 10;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 55);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(66, 13);
            this.label10.TabIndex = 11;
            this.label10.Text = "Dirección:";
            // 
            // btnBuscarD
            // 
            this.btnBuscarD.Location = new System.Drawing.Point(6, 156);
            this.btnBuscarD.Name = "btnBuscarD";
            this.btnBuscarD.Size = new System.Drawing.Size(137, 25);
            this.btnBuscarD.TabIndex = 12;
            this.btnBuscarD.Text = "Buscar dirección...";
            this.btnBuscarD.Click += new System.EventHandler(this.btnBuscarD_Click);
            // 
            // rbPresAnual
            // 
            this.rbPresAnual.AutoSize = true;
            this.rbPresAnual.Location = new System.Drawing.Point(140, 124);
            this.rbPresAnual.Name = "rbPresAnual";
            this.rbPresAnual.Size = new System.Drawing.Size(55, 17);
            this.rbPresAnual.TabIndex = 0;
            this.rbPresAnual.Text = "Anual";
            // 
            // rbPresMensual
            // 
            this.rbPresMensual.AutoSize = true;
            this.rbPresMensual.Location = new System.Drawing.Point(201, 124);
            this.rbPresMensual.Name = "rbPresMensual";
            this.rbPresMensual.Size = new System.Drawing.Size(67, 17);
            this.rbPresMensual.TabIndex = 1;
            this.rbPresMensual.Text = "Mensual";
            // 
            // lblTipoPresupuesto
            // 
            this.lblTipoPresupuesto.AutoSize = true;
            this.lblTipoPresupuesto.Location = new System.Drawing.Point(6, 124);
            this.lblTipoPresupuesto.Name = "lblTipoPresupuesto";
            this.lblTipoPresupuesto.Size = new System.Drawing.Size(128, 13);
            this.lblTipoPresupuesto.TabIndex = 2;
            this.lblTipoPresupuesto.Text = "Tipo de presupuesto:";
            // 
            // cbFamilia
            // 
            this.cbFamilia.Location = new System.Drawing.Point(65, 144);
            this.cbFamilia.Name = "cbFamilia";
            this.cbFamilia.Size = new System.Drawing.Size(150, 21);
            this.cbFamilia.TabIndex = 3;
            this.cbFamilia.SelectionChangeCommitted += new System.EventHandler(this.cbFamilia_SelectionChangeCommitted);
            // 
            // lblFamilia
            // 
            this.lblFamilia.AutoSize = true;
            this.lblFamilia.Location = new System.Drawing.Point(6, 147);
            this.lblFamilia.Name = "lblFamilia";
            this.lblFamilia.Size = new System.Drawing.Size(53, 13);
            this.lblFamilia.TabIndex = 4;
            this.lblFamilia.Text = "Familia:";
            // 
            // chkActPresupuesto
            // 
            this.chkActPresupuesto.AutoSize = true;
            this.chkActPresupuesto.Location = new System.Drawing.Point(6, 55);
            this.chkActPresupuesto.Name = "chkActPresupuesto";
            this.chkActPresupuesto.Size = new System.Drawing.Size(141, 17);
            this.chkActPresupuesto.TabIndex = 5;
            this.chkActPresupuesto.Text = "Activar presupuesto";
            this.chkActPresupuesto.CheckedChanged += new System.EventHandler(this.chkActPresupuesto_CheckedChanged);
            // 
            // chkActTE1
            // 
            this.chkActTE1.AutoSize = true;
            this.chkActTE1.Location = new System.Drawing.Point(6, 43);
            this.chkActTE1.Name = "chkActTE1";
            this.chkActTE1.Size = new System.Drawing.Size(50, 17);
            this.chkActTE1.TabIndex = 0;
            this.chkActTE1.Text = "";
            this.chkActTE1.CheckedChanged += new System.EventHandler(this.chkActTE1_CheckedChanged);
            // 
            // txtCampoTE1
            // 
            this.txtCampoTE1.Location = new System.Drawing.Point(188, 40);
            this.txtCampoTE1.Name = "txtCampoTE1";
            this.txtCampoTE1.Size = new System.Drawing.Size(200, 20);
            this.txtCampoTE1.TabIndex = 1;
            // 
            // lblTE1
            // 
            this.lblTE1.AutoSize = true;
            this.lblTE1.Location = new System.Drawing.Point(62, 43);
            this.lblTE1.Name = "lblTE1";
            this.lblTE1.Size = new System.Drawing.Size(120, 15);
            this.lblTE1.TabIndex = 2;
            this.lblTE1.Text = "Texto extra 1:";
            // 
            // chkActIE4
            // 
            this.chkActIE4.AutoSize = true;
            this.chkActIE4.Location = new System.Drawing.Point(338, 173);
            this.chkActIE4.Name = "chkActIE4";
            this.chkActIE4.Size = new System.Drawing.Size(50, 17);
            this.chkActIE4.TabIndex = 3;
            this.chkActIE4.Text = "";
            this.chkActIE4.CheckedChanged += new System.EventHandler(this.chkActIE4_CheckedChanged);
            // 
            // txtCampoIE4
            // 
            this.txtCampoIE4.Location = new System.Drawing.Point(132, 196);
            this.txtCampoIE4.Name = "txtCampoIE4";
            this.txtCampoIE4.Size = new System.Drawing.Size(200, 20);
            this.txtCampoIE4.TabIndex = 4;
            // 
            // lblIE4
            // 
            this.lblIE4.AutoSize = true;
            this.lblIE4.Location = new System.Drawing.Point(6, 199);
            this.lblIE4.Name = "lblIE4";
            this.lblIE4.Size = new System.Drawing.Size(120, 15);
            this.lblIE4.TabIndex = 5;
            this.lblIE4.Text = "Importe extra 4:";
            // 
            // chkActIE3
            // 
            this.chkActIE3.AutoSize = true;
            this.chkActIE3.Location = new System.Drawing.Point(338, 147);
            this.chkActIE3.Name = "chkActIE3";
            this.chkActIE3.Size = new System.Drawing.Size(50, 17);
            this.chkActIE3.TabIndex = 6;
            this.chkActIE3.Text = "";
            this.chkActIE3.CheckedChanged += new System.EventHandler(this.chkActIE3_CheckedChanged);
            // 
            // txtCampoIE3
            // 
            this.txtCampoIE3.Location = new System.Drawing.Point(132, 170);
            this.txtCampoIE3.Name = "txtCampoIE3";
            this.txtCampoIE3.Size = new System.Drawing.Size(200, 20);
            this.txtCampoIE3.TabIndex = 7;
            // 
            // lblIE3
            // 
            this.lblIE3.AutoSize = true;
            this.lblIE3.Location = new System.Drawing.Point(6, 173);
            this.lblIE3.Name = "lblIE3";
            this.lblIE3.Size = new System.Drawing.Size(120, 15);
            this.lblIE3.TabIndex = 8;
            this.lblIE3.Text = "Importe extra 3:";
            // 
            // chkActIE2
            // 
            this.chkActIE2.AutoSize = true;
            this.chkActIE2.Location = new System.Drawing.Point(338, 121);
            this.chkActIE2.Name = "chkActIE2";
            this.chkActIE2.Size = new System.Drawing.Size(50, 17);
            this.chkActIE2.TabIndex = 9;
            this.chkActIE2.Text = "";
            this.chkActIE2.CheckedChanged += new System.EventHandler(this.chkActIE2_CheckedChanged);
            // 
            // txtCampoIE2
            // 
            this.txtCampoIE2.Location = new System.Drawing.Point(132, 144);
            this.txtCampoIE2.Name = "txtCampoIE2";
            this.txtCampoIE2.Size = new System.Drawing.Size(200, 20);
            this.txtCampoIE2.TabIndex = 10;
            // 
            // lblIE2
            // 
            this.lblIE2.AutoSize = true;
            this.lblIE2.Location = new System.Drawing.Point(6, 147);
            this.lblIE2.Name = "lblIE2";
            this.lblIE2.Size = new System.Drawing.Size(120, 15);
            this.lblIE2.TabIndex = 11;
            this.lblIE2.Text = "Importe extra 2:";
            // 
            // chkActIE1
            // 
            this.chkActIE1.AutoSize = true;
            this.chkActIE1.Location = new System.Drawing.Point(338, 95);
            this.chkActIE1.Name = "chkActIE1";
            this.chkActIE1.Size = new System.Drawing.Size(50, 17);
            this.chkActIE1.TabIndex = 12;
            this.chkActIE1.Text = "";
            this.chkActIE1.CheckedChanged += new System.EventHandler(this.chkActIE1_CheckedChanged);
            // 
            // txtCampoIE1
            // 
            this.txtCampoIE1.Location = new System.Drawing.Point(132, 118);
            this.txtCampoIE1.Name = "txtCampoIE1";
            this.txtCampoIE1.Size = new System.Drawing.Size(200, 20);
            this.txtCampoIE1.TabIndex = 13;
            // 
            // lblIE1
            // 
            this.lblIE1.AutoSize = true;
            this.lblIE1.Location = new System.Drawing.Point(6, 121);
            this.lblIE1.Name = "lblIE1";
            this.lblIE1.Size = new System.Drawing.Size(120, 15);
            this.lblIE1.TabIndex = 14;
            this.lblIE1.Text = "Importe extra 1:";
            // 
            // chkActTE3
            // 
            this.chkActTE3.AutoSize = true;
            this.chkActTE3.Location = new System.Drawing.Point(338, 69);
            this.chkActTE3.Name = "chkActTE3";
            this.chkActTE3.Size = new System.Drawing.Size(50, 17);
            this.chkActTE3.TabIndex = 15;
            this.chkActTE3.Text = "";
            this.chkActTE3.CheckedChanged += new System.EventHandler(this.chkActTE3_CheckedChanged);
            // 
            // txtCampoTE3
            // 
            this.txtCampoTE3.Location = new System.Drawing.Point(132, 92);
            this.txtCampoTE3.Name = "txtCampoTE3";
            this.txtCampoTE3.Size = new System.Drawing.Size(200, 20);
            this.txtCampoTE3.TabIndex = 16;
            // 
            // lblTE3
            // 
            this.lblTE3.AutoSize = true;
            this.lblTE3.Location = new System.Drawing.Point(6, 95);
            this.lblTE3.Name = "lblTE3";
            this.lblTE3.Size = new System.Drawing.Size(120, 15);
            this.lblTE3.TabIndex = 17;
            this.lblTE3.Text = "Texto extra 3:";
            // 
            // chkActTE2
            // 
            this.chkActTE2.AutoSize = true;
            this.chkActTE2.Location = new System.Drawing.Point(394, 43);
            this.chkActTE2.Name = "chkActTE2";
            this.chkActTE2.Size = new System.Drawing.Size(50, 17);
            this.chkActTE2.TabIndex = 18;
            this.chkActTE2.Text = "";
            this.chkActTE2.CheckedChanged += new System.EventHandler(this.chkActTE2_CheckedChanged);
            // 
            // txtCampoTE2
            // 
            this.txtCampoTE2.Location = new System.Drawing.Point(132, 66);
            this.txtCampoTE2.Name = "txtCampoTE2";
            this.txtCampoTE2.Size = new System.Drawing.Size(200, 20);
            this.txtCampoTE2.TabIndex = 19;
            // 
            // lblTE2
            // 
            this.lblTE2.AutoSize = true;
            this.lblTE2.Location = new System.Drawing.Point(6, 69);
            this.lblTE2.Name = "lblTE2";
            this.lblTE2.Size = new System.Drawing.Size(120, 15);
            this.lblTE2.TabIndex = 20;
            this.lblTE2.Text = "Texto extra 2:";
            // 
            // txtActivar
            // 
            this.txtActivar.AutoSize = true;
            this.txtActivar.Location = new System.Drawing.Point(6, 9);
            this.txtActivar.Name = "txtActivar";
            this.txtActivar.Size = new System.Drawing.Size(50, 13);
            this.txtActivar.TabIndex = 21;
            this.txtActivar.Text = "Activar";
            this.txtActivar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // txtNombre
            // 
            this.txtNombre.AutoSize = true;
            this.txtNombre.Location = new System.Drawing.Point(200, 9);
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new System.Drawing.Size(200, 13);
            this.txtNombre.TabIndex = 22;
            this.txtNombre.Text = "Nombre";
            this.txtNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // tpCamposExtras
            // 
            this.tpCamposExtras.Controls.Add(this.gbCamposExtras);
            this.tpCamposExtras.Controls.Add(this.gbImpuestos);
            this.tpCamposExtras.Controls.Add(this.gbRetenciones);
            this.tpCamposExtras.Controls.Add(this.gbDescuentos);
            this.tpCamposExtras.Controls.Add(this.plTituloDatos);
            this.tpCamposExtras.Location = new System.Drawing.Point(4, 22);
            this.tpCamposExtras.Padding = new System.Windows.Forms.Padding(3);
            this.tpCamposExtras.Name = "tpCamposExtras";
            this.tpCamposExtras.Size = new System.Drawing.Size(972, 589);
            this.tpCamposExtras.TabIndex = 1;
            this.tpCamposExtras.Text = "Campos extra";
            this.tpCamposExtras.AutoScroll = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpSolCoti);
            this.tabControl1.Controls.Add(this.tpEmpresa);
            this.tabControl1.Controls.Add(this.tpCamposExtras);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(980, 615);
            this.tabControl1.TabIndex = 1;
            // 
            // chkEditFecSol
            // 
            this.chkEditFecSol.AutoSize = true;
            this.chkEditFecSol.Location = new System.Drawing.Point(6, 55);
            this.chkEditFecSol.Name = "chkEditFecSol";
            this.chkEditFecSol.Size = new System.Drawing.Size(272, 17);
            this.chkEditFecSol.TabIndex = 1;
            this.chkEditFecSol.Text = "Permitir editar la fecha de la solicitud";
            // 
            // lblRutaDocCot
            // 
            this.lblRutaDocCot.AutoSize = true;
            this.lblRutaDocCot.Location = new System.Drawing.Point(6, 106);
            this.lblRutaDocCot.Name = "lblRutaDocCot";
            this.lblRutaDocCot.Size = new System.Drawing.Size(221, 13);
            this.lblRutaDocCot.TabIndex = 3;
            this.lblRutaDocCot.Text = "Ruta de documentos de cotizaciones:";
            // 
            // btnBuscarRutDocCot
            // 
            this.btnBuscarRutDocCot.Location = new System.Drawing.Point(362, 125);
            this.btnBuscarRutDocCot.Name = "btnBuscarRutDocCot";
            this.btnBuscarRutDocCot.Size = new System.Drawing.Size(30, 23);
            this.btnBuscarRutDocCot.TabIndex = 4;
            this.btnBuscarRutDocCot.Text = "...";
            this.btnBuscarRutDocCot.Click += new System.EventHandler(this.btnBuscarRutDocCot_Click);
            // 
            // txtRutaDocCot
            // 
            this.txtRutaDocCot.Location = new System.Drawing.Point(6, 125);
            this.txtRutaDocCot.Name = "txtRutaDocCot";
            this.txtRutaDocCot.Size = new System.Drawing.Size(350, 20);
            this.txtRutaDocCot.TabIndex = 5;
            // 
            // cbCantProv
            // 
            this.cbCantProv.Location = new System.Drawing.Point(183, 52);
            this.cbCantProv.Name = "cbCantProv";
            this.cbCantProv.Size = new System.Drawing.Size(60, 21);
            this.cbCantProv.TabIndex = 0;
            // 
            // chkRefresh
            // 
            this.chkRefresh.AutoSize = true;
            this.chkRefresh.Location = new System.Drawing.Point(6, 55);
            this.chkRefresh.Name = "chkRefresh";
            this.chkRefresh.Size = new System.Drawing.Size(216, 17);
            this.chkRefresh.TabIndex = 1;
            this.chkRefresh.Text = "Refrescar automáticamente cada:";
            this.chkRefresh.CheckedChanged += new System.EventHandler(this.chkRefresh_CheckedChanged);
            // 
            // chkRet1
            // 
            this.chkRet1.AutoSize = true;
            this.chkRet1.Location = new System.Drawing.Point(6, 21);
            this.chkRet1.Name = "chkRet1";
            this.chkRet1.Size = new System.Drawing.Size(123, 17);
            this.chkRet1.TabIndex = 0;
            this.chkRet1.Text = "Retención de IVA";
            // 
            // chkImp3
            // 
            this.chkImp3.AutoSize = true;
            this.chkImp3.Location = new System.Drawing.Point(227, 55);
            this.chkImp3.Name = "chkImp3";
            this.chkImp3.Size = new System.Drawing.Size(86, 17);
            this.chkImp3.TabIndex = 0;
            this.chkImp3.Text = "Impuesto 3";
            // 
            // chkImp2
            // 
            this.chkImp2.AutoSize = true;
            this.chkImp2.Location = new System.Drawing.Point(135, 55);
            this.chkImp2.Name = "chkImp2";
            this.chkImp2.Size = new System.Drawing.Size(86, 17);
            this.chkImp2.TabIndex = 1;
            this.chkImp2.Text = "Impuesto 2";
            // 
            // chkImp1
            // 
            this.chkImp1.AutoSize = true;
            this.chkImp1.Location = new System.Drawing.Point(6, 55);
            this.chkImp1.Name = "chkImp1";
            this.chkImp1.Size = new System.Drawing.Size(123, 17);
            this.chkImp1.TabIndex = 2;
            this.chkImp1.Text = "Impuesto 1 (IVA)";
            // 
            // chkDesc5
            // 
            this.chkDesc5.AutoSize = true;
            this.chkDesc5.Location = new System.Drawing.Point(6, 78);
            this.chkDesc5.Name = "chkDesc5";
            this.chkDesc5.Size = new System.Drawing.Size(92, 17);
            this.chkDesc5.TabIndex = 0;
            this.chkDesc5.Text = "Descuento 5";
            // 
            // chkDesc4
            // 
            this.chkDesc4.AutoSize = true;
            this.chkDesc4.Location = new System.Drawing.Point(300, 55);
            this.chkDesc4.Name = "chkDesc4";
            this.chkDesc4.Size = new System.Drawing.Size(92, 17);
            this.chkDesc4.TabIndex = 1;
            this.chkDesc4.Text = "Descuento 4";
            // 
            // chkDesc3
            // 
            this.chkDesc3.AutoSize = true;
            this.chkDesc3.Location = new System.Drawing.Point(202, 55);
            this.chkDesc3.Name = "chkDesc3";
            this.chkDesc3.Size = new System.Drawing.Size(92, 17);
            this.chkDesc3.TabIndex = 2;
            this.chkDesc3.Text = "Descuento 3";
            // 
            // chkDesc2
            // 
            this.chkDesc2.AutoSize = true;
            this.chkDesc2.Location = new System.Drawing.Point(104, 55);
            this.chkDesc2.Name = "chkDesc2";
            this.chkDesc2.Size = new System.Drawing.Size(92, 17);
            this.chkDesc2.TabIndex = 3;
            this.chkDesc2.Text = "Descuento 2";
            // 
            // chkDesc1
            // 
            this.chkDesc1.AutoSize = true;
            this.chkDesc1.Location = new System.Drawing.Point(6, 55);
            this.chkDesc1.Name = "chkDesc1";
            this.chkDesc1.Size = new System.Drawing.Size(92, 17);
            this.chkDesc1.TabIndex = 4;
            this.chkDesc1.Text = "Descuento 1";
            // 
            // chkRet2
            // 
            this.chkRet2.AutoSize = true;
            this.chkRet2.Location = new System.Drawing.Point(135, 21);
            this.chkRet2.Name = "chkRet2";
            this.chkRet2.Size = new System.Drawing.Size(123, 17);
            this.chkRet2.TabIndex = 1;
            this.chkRet2.Text = "Retención de ISR";
            // 
            // gbCamposExtras
            // 
            this.gbCamposExtras.Controls.Add(this.tableLayoutPanel2);
            this.gbCamposExtras.Location = new System.Drawing.Point(6, 34);
            this.gbCamposExtras.Name = "gbCamposExtras";
            this.gbCamposExtras.Size = new System.Drawing.Size(470, 288);
            this.gbCamposExtras.TabIndex = 0;
            this.gbCamposExtras.Text = "Campos extra";
            // 
            // gbDescuentos
            // 
            this.gbDescuentos.Controls.Add(this.panel12);
            this.gbDescuentos.Controls.Add(this.chkDesc1);
            this.gbDescuentos.Controls.Add(this.chkDesc2);
            this.gbDescuentos.Controls.Add(this.chkDesc3);
            this.gbDescuentos.Controls.Add(this.chkDesc4);
            this.gbDescuentos.Controls.Add(this.chkDesc5);
            this.gbDescuentos.Location = new System.Drawing.Point(482, 328);
            this.gbDescuentos.Name = "gbDescuentos";
            this.gbDescuentos.Size = new System.Drawing.Size(470, 108);
            this.gbDescuentos.TabIndex = 1;
            this.gbDescuentos.Text = "Descuentos";
            // 
            // gbRetenciones
            // 
            this.gbRetenciones.Controls.Add(this.chkRet1);
            this.gbRetenciones.Controls.Add(this.chkRet2);
            this.gbRetenciones.Location = new System.Drawing.Point(6, 328);
            this.gbRetenciones.Name = "gbRetenciones";
            this.gbRetenciones.Size = new System.Drawing.Size(470, 51);
            this.gbRetenciones.TabIndex = 2;
            this.gbRetenciones.Text = "Retenciones";
            // 
            // chkAviso
            // 
            this.chkAviso.AutoSize = true;
            this.chkAviso.Location = new System.Drawing.Point(6, 82);
            this.chkAviso.Name = "chkAviso";
            this.chkAviso.Size = new System.Drawing.Size(234, 17);
            this.chkAviso.TabIndex = 2;
            this.chkAviso.Text = "Mostrar aviso de documentos nuevos";
            // 
            // chkActPresProy
            // 
            this.chkActPresProy.AutoSize = true;
            this.chkActPresProy.Location = new System.Drawing.Point(6, 78);
            this.chkActPresProy.Name = "chkActPresProy";
            this.chkActPresProy.Size = new System.Drawing.Size(222, 17);
            this.chkActPresProy.TabIndex = 6;
            this.chkActPresProy.Text = "Activar presupuesto por proyecto";
            this.chkActPresProy.CheckedChanged += new System.EventHandler(this.chkActPresProy_CheckedChanged);
            // 
            // chkIgnPres
            // 
            this.chkIgnPres.AutoSize = true;
            this.chkIgnPres.Location = new System.Drawing.Point(6, 101);
            this.chkIgnPres.Name = "chkIgnPres";
            this.chkIgnPres.Size = new System.Drawing.Size(141, 17);
            this.chkIgnPres.TabIndex = 7;
            this.chkIgnPres.Text = "Ignorar presupuesto";
            // 
            // chkActClas2
            // 
            this.chkActClas2.AutoSize = true;
            this.chkActClas2.Location = new System.Drawing.Point(178, 55);
            this.chkActClas2.Name = "chkActClas2";
            this.chkActClas2.Size = new System.Drawing.Size(166, 17);
            this.chkActClas2.TabIndex = 0;
            this.chkActClas2.Text = "Activar clasificación 2";
            // 
            // chkActClas1
            // 
            this.chkActClas1.AutoSize = true;
            this.chkActClas1.Location = new System.Drawing.Point(6, 55);
            this.chkActClas1.Name = "chkActClas1";
            this.chkActClas1.Size = new System.Drawing.Size(166, 17);
            this.chkActClas1.TabIndex = 1;
            this.chkActClas1.Text = "Activar clasificación 1";
            // 
            // nudRanDiaDocs
            // 
            this.nudRanDiaDocs.Location = new System.Drawing.Point(277, 98);
            this.nudRanDiaDocs.Name = "nudRanDiaDocs";
            this.nudRanDiaDocs.Size = new System.Drawing.Size(60, 20);
            this.nudRanDiaDocs.TabIndex = 2;
            this.nudRanDiaDocs.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            // 
            // chkRangoDocs
            // 
            this.chkRangoDocs.AutoSize = true;
            this.chkRangoDocs.Location = new System.Drawing.Point(6, 101);
            this.chkRangoDocs.Name = "chkRangoDocs";
            this.chkRangoDocs.Size = new System.Drawing.Size(265, 17);
            this.chkRangoDocs.TabIndex = 3;
            this.chkRangoDocs.Text = "Mostrar documentos de los últimos días:";
            this.chkRangoDocs.CheckedChanged += new System.EventHandler(this.chkRangoDocs_CheckedChanged);
            // 
            // chkProyObl
            // 
            this.chkProyObl.AutoSize = true;
            this.chkProyObl.Location = new System.Drawing.Point(284, 55);
            this.chkProyObl.Name = "chkProyObl";
            this.chkProyObl.Size = new System.Drawing.Size(148, 17);
            this.chkProyObl.TabIndex = 4;
            this.chkProyObl.Text = "Proyecto obligatorio";
            this.chkProyObl.CheckedChanged += new System.EventHandler(this.chkProyObl_CheckedChanged);
            // 
            // pUsarClasPresCom
            // 
            this.pUsarClasPresCom.Controls.Add(this.rbClas1);
            this.pUsarClasPresCom.Controls.Add(this.rbClas2);
            this.pUsarClasPresCom.Location = new System.Drawing.Point(6, 98);
            this.pUsarClasPresCom.Name = "pUsarClasPresCom";
            this.pUsarClasPresCom.Size = new System.Drawing.Size(252, 29);
            this.pUsarClasPresCom.TabIndex = 2;
            // 
            // rbClas2
            // 
            this.rbClas2.AutoSize = true;
            this.rbClas2.Location = new System.Drawing.Point(129, 9);
            this.rbClas2.Name = "rbClas2";
            this.rbClas2.Size = new System.Drawing.Size(117, 17);
            this.rbClas2.TabIndex = 0;
            this.rbClas2.Text = "Clasificación 2";
            this.rbClas2.CheckedChanged += new System.EventHandler(this.rbClas2_CheckedChanged);
            // 
            // rbClas1
            // 
            this.rbClas1.AutoSize = true;
            this.rbClas1.Location = new System.Drawing.Point(6, 9);
            this.rbClas1.Name = "rbClas1";
            this.rbClas1.Size = new System.Drawing.Size(117, 17);
            this.rbClas1.TabIndex = 1;
            this.rbClas1.Text = "Clasificación 1";
            this.rbClas1.CheckedChanged += new System.EventHandler(this.rbClas1_CheckedChanged);
            // 
            // chkUsarClasPresCom
            // 
            this.chkUsarClasPresCom.AutoSize = true;
            this.chkUsarClasPresCom.Location = new System.Drawing.Point(6, 78);
            this.chkUsarClasPresCom.Name = "chkUsarClasPresCom";
            this.chkUsarClasPresCom.Size = new System.Drawing.Size(303, 17);
            this.chkUsarClasPresCom.TabIndex = 3;
            this.chkUsarClasPresCom.Text = "Usar clasificación en presupuesto de compras:";
            this.chkUsarClasPresCom.CheckedChanged += new System.EventHandler(this.chkUsarClasPresCom_CheckedChanged_1);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Controls.Add(this.chkActClas1);
            this.groupBox2.Controls.Add(this.chkActClas2);
            this.groupBox2.Controls.Add(this.chkUsarClasPresCom);
            this.groupBox2.Controls.Add(this.pUsarClasPresCom);
            this.groupBox2.Location = new System.Drawing.Point(6, 373);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(470, 135);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.Text = "Clasificaciones";
            // 
            // plTituloDatos
            // 
            this.plTituloDatos.Controls.Add(this.lblTituloDatos);
            this.plTituloDatos.Dock = System.Windows.Forms.DockStyle.Top;
            this.plTituloDatos.Location = new System.Drawing.Point(0, 0);
            this.plTituloDatos.Name = "plTituloDatos";
            this.plTituloDatos.Size = new System.Drawing.Size(972, 28);
            this.plTituloDatos.TabIndex = 3;
            // 
            // lblTituloDatos
            // 
            this.lblTituloDatos.AutoSize = true;
            this.lblTituloDatos.Location = new System.Drawing.Point(6, 9);
            this.lblTituloDatos.Name = "lblTituloDatos";
            this.lblTituloDatos.Size = new System.Drawing.Size(419, 13);
            this.lblTituloDatos.TabIndex = 0;
            this.lblTituloDatos.Text = "Campos extra, impuestos, retenciones y descuentos de los documentos";
            this.lblTituloDatos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.panel7);
            this.groupBox4.Controls.Add(this.chkEditFecSol);
            this.groupBox4.Controls.Add(this.chkProyObl);
            this.groupBox4.Controls.Add(this.chkExistencias);
            this.groupBox4.Controls.Add(this.chkRangoDocs);
            this.groupBox4.Controls.Add(this.nudRanDiaDocs);
            this.groupBox4.Controls.Add(this.lblAlmacen);
            this.groupBox4.Controls.Add(this.cbAlmacen);
            this.groupBox4.Location = new System.Drawing.Point(6, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(470, 161);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.Text = "Solicitudes";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label3);
            this.panel7.Location = new System.Drawing.Point(6, 18);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(226, 28);
            this.panel7.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(214, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Opciones de captura de solicitudes";
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.panel8);
            this.groupBox5.Controls.Add(this.label7);
            this.groupBox5.Controls.Add(this.cbCantProv);
            this.groupBox5.Controls.Add(this.chkCotizaciones);
            this.groupBox5.Controls.Add(this.chkbEliminarCotizacion);
            this.groupBox5.Location = new System.Drawing.Point(482, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(470, 135);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.Text = "Cotizaciones";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.label21);
            this.panel8.Location = new System.Drawing.Point(6, 18);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(164, 28);
            this.panel8.TabIndex = 1;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 9);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(152, 13);
            this.label21.TabIndex = 0;
            this.label21.Text = "Opciones de cotizaciones";
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // tpSolCoti
            // 
            this.tpSolCoti.Controls.Add(this.groupBox4);
            this.tpSolCoti.Controls.Add(this.groupBox5);
            this.tpSolCoti.Controls.Add(this.groupBox7);
            this.tpSolCoti.Controls.Add(this.groupBox12);
            this.tpSolCoti.Location = new System.Drawing.Point(4, 22);
            this.tpSolCoti.Padding = new System.Windows.Forms.Padding(3);
            this.tpSolCoti.Name = "tpSolCoti";
            this.tpSolCoti.Size = new System.Drawing.Size(972, 589);
            this.tpSolCoti.TabIndex = 2;
            this.tpSolCoti.Text = "Solicitudes y cotizaciones";
            this.tpSolCoti.AutoScroll = true;
            // 
            // lblAlmacen
            // 
            this.lblAlmacen.AutoSize = true;
            this.lblAlmacen.Location = new System.Drawing.Point(6, 127);
            this.lblAlmacen.Name = "lblAlmacen";
            this.lblAlmacen.Size = new System.Drawing.Size(53, 13);
            this.lblAlmacen.TabIndex = 6;
            this.lblAlmacen.Text = "Almacén:";
            // 
            // cbAlmacen
            // 
            this.cbAlmacen.Location = new System.Drawing.Point(65, 124);
            this.cbAlmacen.Name = "cbAlmacen";
            this.cbAlmacen.Size = new System.Drawing.Size(150, 21);
            this.cbAlmacen.TabIndex = 7;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.panel2);
            this.groupBox7.Controls.Add(this.lblCodGen);
            this.groupBox7.Controls.Add(this.txtCodGen);
            this.groupBox7.Controls.Add(this.lblNomGen);
            this.groupBox7.Controls.Add(this.txtNomGen);
            this.groupBox7.Controls.Add(this.btnBucSer);
            this.groupBox7.Controls.Add(this.lblMesPrdGenerico);
            this.groupBox7.Location = new System.Drawing.Point(6, 173);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(470, 141);
            this.groupBox7.TabIndex = 2;
            this.groupBox7.Text = "Producto genérico";
            // 
            // lblNomGen
            // 
            this.lblNomGen.AutoSize = true;
            this.lblNomGen.Location = new System.Drawing.Point(6, 81);
            this.lblNomGen.Name = "lblNomGen";
            this.lblNomGen.Size = new System.Drawing.Size(47, 13);
            this.lblNomGen.TabIndex = 0;
            this.lblNomGen.Text = "Nombre:";
            // 
            // lblMesPrdGenerico
            // 
            this.lblMesPrdGenerico.AutoSize = true;
            this.lblMesPrdGenerico.Location = new System.Drawing.Point(6, 112);
            this.lblMesPrdGenerico.Name = "lblMesPrdGenerico";
            this.lblMesPrdGenerico.Size = new System.Drawing.Size(20, 13);
            this.lblMesPrdGenerico.TabIndex = 1;
            this.lblMesPrdGenerico.Text = "";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label5);
            this.panel2.Location = new System.Drawing.Point(6, 18);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(220, 28);
            this.panel2.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(208, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Producto para partidas sin código";
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 55);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(171, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Proveedores por cotización:";
            // 
            // lblCodGen
            // 
            this.lblCodGen.AutoSize = true;
            this.lblCodGen.Location = new System.Drawing.Point(6, 55);
            this.lblCodGen.Name = "lblCodGen";
            this.lblCodGen.Size = new System.Drawing.Size(47, 13);
            this.lblCodGen.TabIndex = 3;
            this.lblCodGen.Text = "Código:";
            // 
            // txtRutaEmpresa
            // 
            this.txtRutaEmpresa.Location = new System.Drawing.Point(133, 78);
            this.txtRutaEmpresa.Name = "txtRutaEmpresa";
            this.txtRutaEmpresa.Size = new System.Drawing.Size(300, 20);
            this.txtRutaEmpresa.TabIndex = 4;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(6, 104);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(30, 23);
            this.button1.TabIndex = 5;
            this.button1.Text = "...";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnBucSer
            // 
            this.btnBucSer.Location = new System.Drawing.Point(365, 78);
            this.btnBucSer.Name = "btnBucSer";
            this.btnBucSer.Size = new System.Drawing.Size(75, 25);
            this.btnBucSer.TabIndex = 4;
            this.btnBucSer.Text = "Buscar...";
            this.btnBucSer.Click += new System.EventHandler(this.btnBucSer_Click);
            // 
            // chkCotizaciones
            // 
            this.chkCotizaciones.AutoSize = true;
            this.chkCotizaciones.Location = new System.Drawing.Point(6, 82);
            this.chkCotizaciones.Name = "chkCotizaciones";
            this.chkCotizaciones.Size = new System.Drawing.Size(179, 17);
            this.chkCotizaciones.TabIndex = 3;
            this.chkCotizaciones.Text = "Cotizar desde solicitudes";
            // 
            // txtCodGen
            // 
            this.txtCodGen.Location = new System.Drawing.Point(59, 52);
            this.txtCodGen.Name = "txtCodGen";
            this.txtCodGen.Size = new System.Drawing.Size(120, 20);
            this.txtCodGen.TabIndex = 5;
            // 
            // txtNomGen
            // 
            this.txtNomGen.Location = new System.Drawing.Point(59, 78);
            this.txtNomGen.Name = "txtNomGen";
            this.txtNomGen.Size = new System.Drawing.Size(300, 20);
            this.txtNomGen.TabIndex = 6;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.panel11);
            this.groupBox12.Controls.Add(this.chkRefresh);
            this.groupBox12.Controls.Add(this.cbTiempo);
            this.groupBox12.Controls.Add(this.chkAviso);
            this.groupBox12.Location = new System.Drawing.Point(482, 173);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(470, 112);
            this.groupBox12.TabIndex = 3;
            this.groupBox12.Text = "Actualización";
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.label22);
            this.panel11.Location = new System.Drawing.Point(6, 18);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(251, 28);
            this.panel11.TabIndex = 3;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 9);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(239, 13);
            this.label22.TabIndex = 0;
            this.label22.Text = "Actualización de la pantalla principal";
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.panel3);
            this.groupBox8.Controls.Add(this.label9);
            this.groupBox8.Controls.Add(this.txtEmpresa);
            this.groupBox8.Controls.Add(this.label23);
            this.groupBox8.Controls.Add(this.txtRutaEmpresa);
            this.groupBox8.Controls.Add(this.button1);
            this.groupBox8.Controls.Add(this.txtLogo);
            this.groupBox8.Controls.Add(this.btnBuscar);
            this.groupBox8.Location = new System.Drawing.Point(6, 6);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(470, 166);
            this.groupBox8.TabIndex = 4;
            this.groupBox8.Text = "Empresa";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label16);
            this.panel3.Location = new System.Drawing.Point(6, 18);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(133, 28);
            this.panel3.TabIndex = 6;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 9);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(121, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "Datos de la empresa";
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.panel9);
            this.groupBox10.Controls.Add(this.label10);
            this.groupBox10.Controls.Add(this.txtDireccionA);
            this.groupBox10.Controls.Add(this.label11);
            this.groupBox10.Controls.Add(this.txtCPA);
            this.groupBox10.Controls.Add(this.label12);
            this.groupBox10.Controls.Add(this.txtCuidadA);
            this.groupBox10.Controls.Add(this.label13);
            this.groupBox10.Controls.Add(this.txtEstadoA);
            this.groupBox10.Controls.Add(this.label14);
            this.groupBox10.Controls.Add(this.txtPaisA);
            this.groupBox10.Controls.Add(this.label15);
            this.groupBox10.Controls.Add(this.txtRFCA);
            this.groupBox10.Controls.Add(this.btnBuscarD);
            this.groupBox10.Location = new System.Drawing.Point(6, 178);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(470, 189);
            this.groupBox10.TabIndex = 5;
            this.groupBox10.Text = "Dirección fiscal";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.label18);
            this.panel9.Location = new System.Drawing.Point(6, 18);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(183, 28);
            this.panel9.TabIndex = 13;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 9);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(171, 13);
            this.label18.TabIndex = 0;
            this.label18.Text = "Domicilio fiscal del emisor";
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.panel10);
            this.groupBox11.Controls.Add(this.chkActPresupuesto);
            this.groupBox11.Controls.Add(this.chkActPresProy);
            this.groupBox11.Controls.Add(this.chkIgnPres);
            this.groupBox11.Controls.Add(this.lblTipoPresupuesto);
            this.groupBox11.Controls.Add(this.rbPresAnual);
            this.groupBox11.Controls.Add(this.rbPresMensual);
            this.groupBox11.Controls.Add(this.lblFamilia);
            this.groupBox11.Controls.Add(this.cbFamilia);
            this.groupBox11.Location = new System.Drawing.Point(482, 168);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(470, 173);
            this.groupBox11.TabIndex = 6;
            this.groupBox11.Text = "Presupuesto";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.label19);
            this.panel10.Location = new System.Drawing.Point(6, 18);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(152, 28);
            this.panel10.TabIndex = 8;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 9);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(140, 13);
            this.label19.TabIndex = 0;
            this.label19.Text = "Control de presupuesto";
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.panel4);
            this.groupBox9.Controls.Add(this.lbRutaDoc);
            this.groupBox9.Controls.Add(this.txtRutaDocumentos);
            this.groupBox9.Controls.Add(this.btnBuscarRutaDocumentos);
            this.groupBox9.Controls.Add(this.lblRutaDocCot);
            this.groupBox9.Controls.Add(this.txtRutaDocCot);
            this.groupBox9.Controls.Add(this.btnBuscarRutDocCot);
            this.groupBox9.Location = new System.Drawing.Point(482, 6);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(470, 156);
            this.groupBox9.TabIndex = 7;
            this.groupBox9.Text = "Documentos";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label17);
            this.panel4.Location = new System.Drawing.Point(6, 18);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(208, 28);
            this.panel4.TabIndex = 6;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 9);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(196, 13);
            this.label17.TabIndex = 0;
            this.label17.Text = "Carpetas de documentos adjuntos";
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label20);
            this.panel1.Location = new System.Drawing.Point(6, 18);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(208, 28);
            this.panel1.TabIndex = 4;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 9);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(196, 13);
            this.label20.TabIndex = 0;
            this.label20.Text = "Clasificaciones del presupuesto";
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // gbImpuestos
            // 
            this.gbImpuestos.Controls.Add(this.panel6);
            this.gbImpuestos.Controls.Add(this.chkImp1);
            this.gbImpuestos.Controls.Add(this.chkImp2);
            this.gbImpuestos.Controls.Add(this.chkImp3);
            this.gbImpuestos.Location = new System.Drawing.Point(482, 34);
            this.gbImpuestos.Name = "gbImpuestos";
            this.gbImpuestos.Size = new System.Drawing.Size(470, 85);
            this.gbImpuestos.TabIndex = 4;
            this.gbImpuestos.Text = "Impuestos";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 81);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(121, 13);
            this.label23.TabIndex = 7;
            this.label23.Text = "Ruta de la empresa:";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Controls.Add(this.txtActivar);
            this.tableLayoutPanel2.Controls.Add(this.panel5);
            this.tableLayoutPanel2.Controls.Add(this.txtNombre);
            this.tableLayoutPanel2.Controls.Add(this.chkActTE1);
            this.tableLayoutPanel2.Controls.Add(this.lblTE1);
            this.tableLayoutPanel2.Controls.Add(this.txtCampoTE1);
            this.tableLayoutPanel2.Controls.Add(this.chkActTE2);
            this.tableLayoutPanel2.Controls.Add(this.lblTE2);
            this.tableLayoutPanel2.Controls.Add(this.txtCampoTE2);
            this.tableLayoutPanel2.Controls.Add(this.chkActTE3);
            this.tableLayoutPanel2.Controls.Add(this.lblTE3);
            this.tableLayoutPanel2.Controls.Add(this.txtCampoTE3);
            this.tableLayoutPanel2.Controls.Add(this.chkActIE1);
            this.tableLayoutPanel2.Controls.Add(this.lblIE1);
            this.tableLayoutPanel2.Controls.Add(this.txtCampoIE1);
            this.tableLayoutPanel2.Controls.Add(this.chkActIE2);
            this.tableLayoutPanel2.Controls.Add(this.lblIE2);
            this.tableLayoutPanel2.Controls.Add(this.txtCampoIE2);
            this.tableLayoutPanel2.Controls.Add(this.chkActIE3);
            this.tableLayoutPanel2.Controls.Add(this.lblIE3);
            this.tableLayoutPanel2.Controls.Add(this.txtCampoIE3);
            this.tableLayoutPanel2.Controls.Add(this.chkActIE4);
            this.tableLayoutPanel2.Controls.Add(this.lblIE4);
            this.tableLayoutPanel2.Controls.Add(this.txtCampoIE4);
            this.tableLayoutPanel2.Controls.Add(this.chkActFE);
            this.tableLayoutPanel2.Controls.Add(this.lblFE);
            this.tableLayoutPanel2.Controls.Add(this.txtCampoFE);
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 18);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Size = new System.Drawing.Size(454, 248);
            this.tableLayoutPanel2.TabIndex = 0;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.AutoSize = true;
            // 
            // chkActFE
            // 
            this.chkActFE.AutoSize = true;
            this.chkActFE.Location = new System.Drawing.Point(338, 199);
            this.chkActFE.Name = "chkActFE";
            this.chkActFE.Size = new System.Drawing.Size(50, 17);
            this.chkActFE.TabIndex = 23;
            this.chkActFE.Text = "";
            this.chkActFE.CheckedChanged += new System.EventHandler(this.chkActFE_CheckedChanged);
            // 
            // lblFE
            // 
            this.lblFE.AutoSize = true;
            this.lblFE.Location = new System.Drawing.Point(6, 225);
            this.lblFE.Name = "lblFE";
            this.lblFE.Size = new System.Drawing.Size(120, 15);
            this.lblFE.TabIndex = 24;
            this.lblFE.Text = "Fecha extra:";
            // 
            // txtCampoFE
            // 
            this.txtCampoFE.Location = new System.Drawing.Point(132, 222);
            this.txtCampoFE.Name = "txtCampoFE";
            this.txtCampoFE.Size = new System.Drawing.Size(200, 20);
            this.txtCampoFE.TabIndex = 25;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label24);
            this.panel5.Location = new System.Drawing.Point(62, 6);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(132, 28);
            this.panel5.TabIndex = 26;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 9);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(120, 13);
            this.label24.TabIndex = 0;
            this.label24.Text = "Campo";
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label25);
            this.panel6.Location = new System.Drawing.Point(6, 18);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(121, 28);
            this.panel6.TabIndex = 3;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 9);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(109, 13);
            this.label25.TabIndex = 0;
            this.label25.Text = "Impuestos activos";
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.label26);
            this.panel12.Location = new System.Drawing.Point(6, 18);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(127, 28);
            this.panel12.TabIndex = 5;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(6, 9);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(115, 13);
            this.label26.TabIndex = 0;
            this.label26.Text = "Descuentos activos";
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // chkbEliminarCotizacion
            // 
            this.chkbEliminarCotizacion.AutoSize = true;
            this.chkbEliminarCotizacion.Location = new System.Drawing.Point(6, 105);
            this.chkbEliminarCotizacion.Name = "chkbEliminarCotizacion";
            this.chkbEliminarCotizacion.Size = new System.Drawing.Size(210, 17);
            this.chkbEliminarCotizacion.TabIndex = 4;
            this.chkbEliminarCotizacion.Text = "Permitir eliminar cotizaciones";
            // 
            // frmOtrasConfiguraciones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 640);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmOtrasConfiguraciones";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Otras configuraciones";
            this.Load += new System.EventHandler(this.frmOtrasConfiguraciones_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudRanDiaDocs)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.gpbPeriodoPresupuesto.ResumeLayout(false);
            this.gpbPeriodoPresupuesto.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tpEmpresa.ResumeLayout(false);
            this.tpEmpresa.PerformLayout();
            this.tpCamposExtras.ResumeLayout(false);
            this.tpCamposExtras.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.gbCamposExtras.ResumeLayout(false);
            this.gbCamposExtras.PerformLayout();
            this.gbDescuentos.ResumeLayout(false);
            this.gbDescuentos.PerformLayout();
            this.gbRetenciones.ResumeLayout(false);
            this.gbRetenciones.PerformLayout();
            this.pUsarClasPresCom.ResumeLayout(false);
            this.pUsarClasPresCom.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.plTituloDatos.ResumeLayout(false);
            this.plTituloDatos.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.tpSolCoti.ResumeLayout(false);
            this.tpSolCoti.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbImpuestos.ResumeLayout(false);
            this.gbImpuestos.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
