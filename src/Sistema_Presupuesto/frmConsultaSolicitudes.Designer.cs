namespace Sistema_Presupuesto
{
    partial class frmConsultaSolicitudes
    {
        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tcConsulta = new System.Windows.Forms.TabControl();
            this.tpSolicitud = new System.Windows.Forms.TabPage();
            this.tpCotizacion = new System.Windows.Forms.TabPage();
            this.tpCompra = new System.Windows.Forms.TabPage();
            this.dgvSolicitud = new System.Windows.Forms.DataGridView();
            this.dgvCotizacion = new System.Windows.Forms.DataGridView();
            this.dgvOrdenCompra = new System.Windows.Forms.DataGridView();
            this.rbTodosCotizaciones = new System.Windows.Forms.RadioButton();
            this.rbNoCapturadasCotizaciones = new System.Windows.Forms.RadioButton();
            this.rbCapturadasCotizaciones = new System.Windows.Forms.RadioButton();
            this.rbTodasSolicitud = new System.Windows.Forms.RadioButton();
            this.rbRechazadasSolicitud = new System.Windows.Forms.RadioButton();
            this.rbAutorizadasSolicitud = new System.Windows.Forms.RadioButton();
            this.txtBusquedaCotizacion = new System.Windows.Forms.TextBox();
            this.txtBusquedaOrdenCompra = new System.Windows.Forms.TextBox();
            this.rbSurtirAlmacenSolicitud = new System.Windows.Forms.RadioButton();
            this.cachedRptSolicitud1 = new CachedRptSolicitud();
            this.cachedRptSolicitud2 = new CachedRptSolicitud();
            this.cachedRptSolicitud3 = new CachedRptSolicitud();
            this.txtBuscarSolicitud = new System.Windows.Forms.TextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbCerrar = new System.Windows.Forms.ToolStripButton();
            this.lblFiltros = new System.Windows.Forms.Label();
            this.lblFiltros1 = new System.Windows.Forms.Label();
            this.lblFiltros2 = new System.Windows.Forms.Label();
            this.tsbImpMas = new System.Windows.Forms.ToolStripButton();
            this.gbBuscarSolicitud = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.gbFiltrarCotizaciones = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.imgListaImagenes = new System.Windows.Forms.ImageList(this.components);
            this.Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCodigoProyectoC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cNombreProyectoC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCodigoProyectoS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cNombreProyectoS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cObservaciones = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCodigoProyectoOC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cNombreProyectoOC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkbFiltroProyectoSolicitud = new System.Windows.Forms.CheckBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblProyectoSolicitud = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.btnProyectoSolicitud = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblProyectoCotizaciones = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.btnProyectoCotizaciones = new System.Windows.Forms.Button();
            this.chkbProyectoCotizaciones = new System.Windows.Forms.CheckBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.lblProyectoOrdenCompra = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.btnProyectoOrdenCompra = new System.Windows.Forms.Button();
            this.chkbProyectoOrdenCompra = new System.Windows.Forms.CheckBox();
            this.rbPendientesSolicitud = new System.Windows.Forms.RadioButton();
            this.tcConsulta.SuspendLayout();
            this.tpSolicitud.SuspendLayout();
            this.tpCotizacion.SuspendLayout();
            this.tpCompra.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.gbBuscarSolicitud.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbFiltrarCotizaciones.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSolicitud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCotizacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrdenCompra)).BeginInit();
            this.SuspendLayout();
            // 
            // tcConsulta
            // 
            this.tcConsulta.Controls.Add(this.tpSolicitud);
            this.tcConsulta.Controls.Add(this.tpCotizacion);
            this.tcConsulta.Controls.Add(this.tpCompra);
            this.tcConsulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcConsulta.Location = new System.Drawing.Point(0, 0);
            this.tcConsulta.Name = "tcConsulta";
            this.tcConsulta.SelectedIndex = 0;
            this.tcConsulta.Size = new System.Drawing.Size(1000, 625);
            this.tcConsulta.TabIndex = 0;
            // 
            // tpSolicitud
            // 
            this.tpSolicitud.Controls.Add(this.dgvSolicitud);
            this.tpSolicitud.Controls.Add(this.gbBuscarSolicitud);
            this.tpSolicitud.Location = new System.Drawing.Point(4, 22);
            this.tpSolicitud.Padding = new System.Windows.Forms.Padding(3);
            this.tpSolicitud.Name = "tpSolicitud";
            this.tpSolicitud.Size = new System.Drawing.Size(992, 599);
            this.tpSolicitud.TabIndex = 0;
            this.tpSolicitud.Text = "Solicitudes";
            // 
            // tpCotizacion
            // 
            this.tpCotizacion.Controls.Add(this.dgvCotizacion);
            this.tpCotizacion.Controls.Add(this.gbFiltrarCotizaciones);
            this.tpCotizacion.Location = new System.Drawing.Point(4, 22);
            this.tpCotizacion.Padding = new System.Windows.Forms.Padding(3);
            this.tpCotizacion.Name = "tpCotizacion";
            this.tpCotizacion.Size = new System.Drawing.Size(992, 599);
            this.tpCotizacion.TabIndex = 1;
            this.tpCotizacion.Text = "Cotizaciones";
            // 
            // tpCompra
            // 
            this.tpCompra.Controls.Add(this.dgvOrdenCompra);
            this.tpCompra.Controls.Add(this.groupBox3);
            this.tpCompra.Location = new System.Drawing.Point(4, 22);
            this.tpCompra.Padding = new System.Windows.Forms.Padding(3);
            this.tpCompra.Name = "tpCompra";
            this.tpCompra.Size = new System.Drawing.Size(992, 599);
            this.tpCompra.TabIndex = 2;
            this.tpCompra.Text = "Órdenes de compra";
            // 
            // dgvSolicitud
            // 
            this.dgvSolicitud.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.cCodigoProyectoS,
            this.cNombreProyectoS,
            this.cObservaciones});
            this.dgvSolicitud.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSolicitud.Location = new System.Drawing.Point(0, 0);
            this.dgvSolicitud.Name = "dgvSolicitud";
            this.dgvSolicitud.AllowUserToAddRows = false;
            this.dgvSolicitud.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSolicitud.Size = new System.Drawing.Size(992, 488);
            this.dgvSolicitud.TabIndex = 0;
            this.dgvSolicitud.ReadOnly = true;
            this.dgvSolicitud.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSolicitud.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSolicitud_CellDoubleClick);
            // 
            // dgvCotizacion
            // 
            this.dgvCotizacion.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column20,
            this.Column21,
            this.Column22,
            this.Column23,
            this.Column24,
            this.Column25,
            this.Column26,
            this.Column28,
            this.Column27,
            this.cCodigoProyectoC,
            this.cNombreProyectoC});
            this.dgvCotizacion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCotizacion.Location = new System.Drawing.Point(0, 0);
            this.dgvCotizacion.Name = "dgvCotizacion";
            this.dgvCotizacion.AllowUserToAddRows = false;
            this.dgvCotizacion.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCotizacion.Size = new System.Drawing.Size(992, 488);
            this.dgvCotizacion.TabIndex = 0;
            this.dgvCotizacion.ReadOnly = true;
            this.dgvCotizacion.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCotizacion.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCotizacion_CellDoubleClick);
            // 
            // dgvOrdenCompra
            // 
            this.dgvOrdenCompra.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column12,
            this.Column13,
            this.Column14,
            this.Column15,
            this.Column16,
            this.Column17,
            this.Column18,
            this.Column19,
            this.cCodigoProyectoOC,
            this.cNombreProyectoOC});
            this.dgvOrdenCompra.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOrdenCompra.Location = new System.Drawing.Point(0, 0);
            this.dgvOrdenCompra.Name = "dgvOrdenCompra";
            this.dgvOrdenCompra.AllowUserToAddRows = false;
            this.dgvOrdenCompra.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOrdenCompra.Size = new System.Drawing.Size(992, 489);
            this.dgvOrdenCompra.TabIndex = 0;
            this.dgvOrdenCompra.ReadOnly = true;
            this.dgvOrdenCompra.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrdenCompra.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCompra_CellDoubleClick);
            // 
            // rbTodosCotizaciones
            // 
            this.rbTodosCotizaciones.AutoSize = true;
            this.rbTodosCotizaciones.Location = new System.Drawing.Point(65, 55);
            this.rbTodosCotizaciones.Name = "rbTodosCotizaciones";
            this.rbTodosCotizaciones.Size = new System.Drawing.Size(55, 17);
            this.rbTodosCotizaciones.TabIndex = 0;
            this.rbTodosCotizaciones.Text = "Todas";
            this.rbTodosCotizaciones.Checked = true;
            this.rbTodosCotizaciones.CheckedChanged += new System.EventHandler(this.rbTodos_CheckedChanged);
            // 
            // rbNoCapturadasCotizaciones
            // 
            this.rbNoCapturadasCotizaciones.AutoSize = true;
            this.rbNoCapturadasCotizaciones.Location = new System.Drawing.Point(218, 55);
            this.rbNoCapturadasCotizaciones.Name = "rbNoCapturadasCotizaciones";
            this.rbNoCapturadasCotizaciones.Size = new System.Drawing.Size(104, 17);
            this.rbNoCapturadasCotizaciones.TabIndex = 1;
            this.rbNoCapturadasCotizaciones.Text = "No capturadas";
            this.rbNoCapturadasCotizaciones.CheckedChanged += new System.EventHandler(this.rbnoCapturadas_CheckedChanged);
            // 
            // rbCapturadasCotizaciones
            // 
            this.rbCapturadasCotizaciones.AutoSize = true;
            this.rbCapturadasCotizaciones.Location = new System.Drawing.Point(126, 55);
            this.rbCapturadasCotizaciones.Name = "rbCapturadasCotizaciones";
            this.rbCapturadasCotizaciones.Size = new System.Drawing.Size(86, 17);
            this.rbCapturadasCotizaciones.TabIndex = 2;
            this.rbCapturadasCotizaciones.Text = "Capturadas";
            this.rbCapturadasCotizaciones.CheckedChanged += new System.EventHandler(this.rbCapturadas_CheckedChanged);
            // 
            // rbTodasSolicitud
            // 
            this.rbTodasSolicitud.AutoSize = true;
            this.rbTodasSolicitud.Location = new System.Drawing.Point(65, 55);
            this.rbTodasSolicitud.Name = "rbTodasSolicitud";
            this.rbTodasSolicitud.Size = new System.Drawing.Size(55, 17);
            this.rbTodasSolicitud.TabIndex = 0;
            this.rbTodasSolicitud.Text = "Todas";
            this.rbTodasSolicitud.Checked = true;
            this.rbTodasSolicitud.CheckedChanged += new System.EventHandler(this.chkTodasSolicitud_CheckedChanged);
            // 
            // rbRechazadasSolicitud
            // 
            this.rbRechazadasSolicitud.AutoSize = true;
            this.rbRechazadasSolicitud.Location = new System.Drawing.Point(316, 55);
            this.rbRechazadasSolicitud.Name = "rbRechazadasSolicitud";
            this.rbRechazadasSolicitud.Size = new System.Drawing.Size(86, 17);
            this.rbRechazadasSolicitud.TabIndex = 1;
            this.rbRechazadasSolicitud.Text = "Rechazadas";
            this.rbRechazadasSolicitud.CheckedChanged += new System.EventHandler(this.chkRechazadas_CheckedChanged);
            // 
            // rbAutorizadasSolicitud
            // 
            this.rbAutorizadasSolicitud.AutoSize = true;
            this.rbAutorizadasSolicitud.Location = new System.Drawing.Point(218, 55);
            this.rbAutorizadasSolicitud.Name = "rbAutorizadasSolicitud";
            this.rbAutorizadasSolicitud.Size = new System.Drawing.Size(92, 17);
            this.rbAutorizadasSolicitud.TabIndex = 2;
            this.rbAutorizadasSolicitud.Text = "Autorizadas";
            this.rbAutorizadasSolicitud.CheckedChanged += new System.EventHandler(this.chkAutorizadas_CheckedChanged);
            // 
            // txtBusquedaCotizacion
            // 
            this.txtBusquedaCotizacion.Location = new System.Drawing.Point(59, 18);
            this.txtBusquedaCotizacion.Name = "txtBusquedaCotizacion";
            this.txtBusquedaCotizacion.Size = new System.Drawing.Size(250, 20);
            this.txtBusquedaCotizacion.TabIndex = 3;
            this.txtBusquedaCotizacion.TextChanged += new System.EventHandler(this.txtBusquedaCotizacion_TextChanged);
            // 
            // txtBusquedaOrdenCompra
            // 
            this.txtBusquedaOrdenCompra.Location = new System.Drawing.Point(59, 18);
            this.txtBusquedaOrdenCompra.Name = "txtBusquedaOrdenCompra";
            this.txtBusquedaOrdenCompra.Size = new System.Drawing.Size(250, 20);
            this.txtBusquedaOrdenCompra.TabIndex = 0;
            this.txtBusquedaOrdenCompra.TextChanged += new System.EventHandler(this.txtBusquedaCompra_TextChanged);
            // 
            // rbSurtirAlmacenSolicitud
            // 
            this.rbSurtirAlmacenSolicitud.AutoSize = true;
            this.rbSurtirAlmacenSolicitud.Location = new System.Drawing.Point(408, 55);
            this.rbSurtirAlmacenSolicitud.Name = "rbSurtirAlmacenSolicitud";
            this.rbSurtirAlmacenSolicitud.Size = new System.Drawing.Size(129, 17);
            this.rbSurtirAlmacenSolicitud.TabIndex = 3;
            this.rbSurtirAlmacenSolicitud.Text = "Surtir de almacén";
            this.rbSurtirAlmacenSolicitud.CheckedChanged += new System.EventHandler(this.chkSurtirAlmacen_CheckedChanged);
            // 
            // txtBuscarSolicitud
            // 
            this.txtBuscarSolicitud.Location = new System.Drawing.Point(59, 18);
            this.txtBuscarSolicitud.Name = "txtBuscarSolicitud";
            this.txtBuscarSolicitud.Size = new System.Drawing.Size(250, 20);
            this.txtBuscarSolicitud.TabIndex = 4;
            this.txtBuscarSolicitud.TextChanged += new System.EventHandler(this.txtBuscar_TextChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsbImpMas,
            this.tsbCerrar});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1000, 25);
            this.toolStrip1.TabIndex = 1;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Text = "Consulta de documentos";
            // 
            // tsbCerrar
            // 
            this.tsbCerrar.Name = "tsbCerrar";
            this.tsbCerrar.Text = "Cerrar";
            this.tsbCerrar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCerrar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbCerrar.Click += new System.EventHandler(this.tsbCerrar_Click);
            // 
            // lblFiltros
            // 
            this.lblFiltros.AutoSize = true;
            this.lblFiltros.Location = new System.Drawing.Point(6, 55);
            this.lblFiltros.Name = "lblFiltros";
            this.lblFiltros.Size = new System.Drawing.Size(53, 13);
            this.lblFiltros.TabIndex = 5;
            this.lblFiltros.Text = "Filtros:";
            // 
            // lblFiltros1
            // 
            this.lblFiltros1.AutoSize = true;
            this.lblFiltros1.Location = new System.Drawing.Point(6, 55);
            this.lblFiltros1.Name = "lblFiltros1";
            this.lblFiltros1.Size = new System.Drawing.Size(53, 13);
            this.lblFiltros1.TabIndex = 4;
            this.lblFiltros1.Text = "Filtros:";
            // 
            // lblFiltros2
            // 
            this.lblFiltros2.AutoSize = true;
            this.lblFiltros2.Location = new System.Drawing.Point(6, 55);
            this.lblFiltros2.Name = "lblFiltros2";
            this.lblFiltros2.Size = new System.Drawing.Size(53, 13);
            this.lblFiltros2.TabIndex = 1;
            this.lblFiltros2.Text = "Filtros:";
            // 
            // tsbImpMas
            // 
            this.tsbImpMas.Name = "tsbImpMas";
            this.tsbImpMas.Text = "Impresión masiva";
            this.tsbImpMas.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbImpMas.Click += new System.EventHandler(this.tsbImpMas_Click);
            // 
            // gbBuscarSolicitud
            // 
            this.gbBuscarSolicitud.Controls.Add(this.label1);
            this.gbBuscarSolicitud.Controls.Add(this.txtBuscarSolicitud);
            this.gbBuscarSolicitud.Controls.Add(this.panel2);
            this.gbBuscarSolicitud.Controls.Add(this.lblFiltros);
            this.gbBuscarSolicitud.Controls.Add(this.rbTodasSolicitud);
            this.gbBuscarSolicitud.Controls.Add(this.rbPendientesSolicitud);
            this.gbBuscarSolicitud.Controls.Add(this.rbAutorizadasSolicitud);
            this.gbBuscarSolicitud.Controls.Add(this.rbRechazadasSolicitud);
            this.gbBuscarSolicitud.Controls.Add(this.rbSurtirAlmacenSolicitud);
            this.gbBuscarSolicitud.Controls.Add(this.chkbFiltroProyectoSolicitud);
            this.gbBuscarSolicitud.Controls.Add(this.btnProyectoSolicitud);
            this.gbBuscarSolicitud.Controls.Add(this.panel8);
            this.gbBuscarSolicitud.Controls.Add(this.panel7);
            this.gbBuscarSolicitud.Controls.Add(this.panel4);
            this.gbBuscarSolicitud.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbBuscarSolicitud.Location = new System.Drawing.Point(0, 0);
            this.gbBuscarSolicitud.Name = "gbBuscarSolicitud";
            this.gbBuscarSolicitud.Size = new System.Drawing.Size(992, 111);
            this.gbBuscarSolicitud.TabIndex = 1;
            this.gbBuscarSolicitud.Text = "Buscar solicitud";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Buscar:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label19);
            this.panel2.Location = new System.Drawing.Point(315, 18);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(40, 28);
            this.panel2.TabIndex = 7;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 9);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(4, 13);
            this.label19.TabIndex = 0;
            this.label19.Text = "";
            // 
            // gbFiltrarCotizaciones
            // 
            this.gbFiltrarCotizaciones.Controls.Add(this.label2);
            this.gbFiltrarCotizaciones.Controls.Add(this.txtBusquedaCotizacion);
            this.gbFiltrarCotizaciones.Controls.Add(this.panel1);
            this.gbFiltrarCotizaciones.Controls.Add(this.lblFiltros1);
            this.gbFiltrarCotizaciones.Controls.Add(this.rbTodosCotizaciones);
            this.gbFiltrarCotizaciones.Controls.Add(this.rbCapturadasCotizaciones);
            this.gbFiltrarCotizaciones.Controls.Add(this.rbNoCapturadasCotizaciones);
            this.gbFiltrarCotizaciones.Controls.Add(this.chkbProyectoCotizaciones);
            this.gbFiltrarCotizaciones.Controls.Add(this.btnProyectoCotizaciones);
            this.gbFiltrarCotizaciones.Controls.Add(this.panel6);
            this.gbFiltrarCotizaciones.Controls.Add(this.panel5);
            this.gbFiltrarCotizaciones.Controls.Add(this.panel9);
            this.gbFiltrarCotizaciones.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbFiltrarCotizaciones.Location = new System.Drawing.Point(0, 0);
            this.gbFiltrarCotizaciones.Name = "gbFiltrarCotizaciones";
            this.gbFiltrarCotizaciones.Size = new System.Drawing.Size(992, 111);
            this.gbFiltrarCotizaciones.TabIndex = 1;
            this.gbFiltrarCotizaciones.Text = "Buscar cotización";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label3);
            this.panel1.Location = new System.Drawing.Point(315, 18);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(40, 28);
            this.panel1.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(4, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Buscar:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.txtBusquedaOrdenCompra);
            this.groupBox3.Controls.Add(this.panel3);
            this.groupBox3.Controls.Add(this.lblFiltros2);
            this.groupBox3.Controls.Add(this.chkbProyectoOrdenCompra);
            this.groupBox3.Controls.Add(this.btnProyectoOrdenCompra);
            this.groupBox3.Controls.Add(this.panel11);
            this.groupBox3.Controls.Add(this.panel10);
            this.groupBox3.Controls.Add(this.panel12);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(992, 110);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.Text = "Buscar orden de compra";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label4);
            this.panel3.Location = new System.Drawing.Point(315, 18);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(40, 28);
            this.panel3.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(4, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Buscar:";
            // 
            // Column20
            // 
            this.Column20.HeaderText = "Cotización";
            this.Column20.Name = "Column20";
            this.Column20.DataPropertyName = "COTIZACION";
            // 
            // Column21
            // 
            this.Column21.HeaderText = "Solicitud";
            this.Column21.Name = "Column21";
            this.Column21.DataPropertyName = "SOLICIT";
            // 
            // Column22
            // 
            this.Column22.HeaderText = "Fecha";
            this.Column22.Name = "Column22";
            this.Column22.DataPropertyName = "FECHA_COT";
            // 
            // Column23
            // 
            this.Column23.HeaderText = "Proveedor";
            this.Column23.Name = "Column23";
            this.Column23.DataPropertyName = "IDPROVEED";
            // 
            // Column24
            // 
            this.Column24.HeaderText = "Departamento";
            this.Column24.Name = "Column24";
            // 
            // Column25
            // 
            this.Column25.HeaderText = "Importe";
            this.Column25.Name = "Column25";
            this.Column25.DataPropertyName = "TOTAL";
            // 
            // Column26
            // 
            this.Column26.HeaderText = "Moneda";
            this.Column26.Name = "Column26";
            // 
            // Column28
            // 
            this.Column28.HeaderText = "Estatus";
            this.Column28.Name = "Column28";
            // 
            // Column27
            // 
            this.Column27.HeaderText = "ID cotización";
            this.Column27.Name = "Column27";
            this.Column27.DataPropertyName = "IDCOTIZA";
            // 
            // cCodigoProyectoC
            // 
            this.cCodigoProyectoC.HeaderText = "Código proyecto";
            this.cCodigoProyectoC.Name = "cCodigoProyectoC";
            this.cCodigoProyectoC.DataPropertyName = "PROYECTO";
            // 
            // cNombreProyectoC
            // 
            this.cNombreProyectoC.HeaderText = "Proyecto";
            this.cNombreProyectoC.Name = "cNombreProyectoC";
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Solicitud";
            this.Column1.Name = "Column1";
            this.Column1.DataPropertyName = "Solicitud";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Fecha";
            this.Column2.Name = "Column2";
            this.Column2.DataPropertyName = "FechaRegistro";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Departamento";
            this.Column3.Name = "Column3";
            this.Column3.DataPropertyName = "CCosto";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Solicitante";
            this.Column4.Name = "Column4";
            this.Column4.DataPropertyName = "Usuario";
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Estatus";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Prioridad";
            this.Column6.Name = "Column6";
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Comprador";
            this.Column7.Name = "Column7";
            // 
            // Column8
            // 
            this.Column8.HeaderText = "ID solicitante";
            this.Column8.Name = "Column8";
            this.Column8.DataPropertyName = "IDSolicitante";
            // 
            // cCodigoProyectoS
            // 
            this.cCodigoProyectoS.HeaderText = "Código proyecto";
            this.cCodigoProyectoS.Name = "cCodigoProyectoS";
            // 
            // cNombreProyectoS
            // 
            this.cNombreProyectoS.HeaderText = "Proyecto";
            this.cNombreProyectoS.Name = "cNombreProyectoS";
            this.cNombreProyectoS.DataPropertyName = "NOMBRE";
            // 
            // cObservaciones
            // 
            this.cObservaciones.HeaderText = "Observaciones";
            this.cObservaciones.Name = "cObservaciones";
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Orden de compra";
            this.Column9.Name = "Column9";
            this.Column9.DataPropertyName = "ID";
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Solicitud";
            this.Column10.Name = "Column10";
            this.Column10.DataPropertyName = "Solicitud";
            // 
            // Column11
            // 
            this.Column11.HeaderText = "Cotización";
            this.Column11.Name = "Column11";
            // 
            // Column12
            // 
            this.Column12.HeaderText = "Fecha";
            this.Column12.Name = "Column12";
            this.Column12.DataPropertyName = "Fecha";
            // 
            // Column13
            // 
            this.Column13.HeaderText = "Proveedor";
            this.Column13.Name = "Column13";
            this.Column13.DataPropertyName = "Proveedor";
            // 
            // Column14
            // 
            this.Column14.HeaderText = "Departamento";
            this.Column14.Name = "Column14";
            // 
            // Column15
            // 
            this.Column15.HeaderText = "Solicitante";
            this.Column15.Name = "Column15";
            // 
            // Column16
            // 
            this.Column16.HeaderText = "Importe";
            this.Column16.Name = "Column16";
            this.Column16.DataPropertyName = "PrecioU";
            // 
            // Column17
            // 
            this.Column17.HeaderText = "Moneda";
            this.Column17.Name = "Column17";
            this.Column17.DataPropertyName = "Moneda";
            // 
            // Column18
            // 
            this.Column18.HeaderText = "Estatus";
            this.Column18.Name = "Column18";
            this.Column18.DataPropertyName = "Pagada";
            // 
            // Column19
            // 
            this.Column19.HeaderText = "Comprador";
            this.Column19.Name = "Column19";
            // 
            // cCodigoProyectoOC
            // 
            this.cCodigoProyectoOC.HeaderText = "Código proyecto";
            this.cCodigoProyectoOC.Name = "cCodigoProyectoOC";
            // 
            // cNombreProyectoOC
            // 
            this.cNombreProyectoOC.HeaderText = "Proyecto";
            this.cNombreProyectoOC.Name = "cNombreProyectoOC";
            this.cNombreProyectoOC.DataPropertyName = "Proyecto";
            // 
            // chkbFiltroProyectoSolicitud
            // 
            this.chkbFiltroProyectoSolicitud.AutoSize = true;
            this.chkbFiltroProyectoSolicitud.Location = new System.Drawing.Point(6, 78);
            this.chkbFiltroProyectoSolicitud.Name = "chkbFiltroProyectoSolicitud";
            this.chkbFiltroProyectoSolicitud.Size = new System.Drawing.Size(148, 17);
            this.chkbFiltroProyectoSolicitud.TabIndex = 8;
            this.chkbFiltroProyectoSolicitud.Text = "Filtrar por proyecto";
            this.chkbFiltroProyectoSolicitud.Click += new System.EventHandler(this.chkbFiltroProyectoSolicitud_Click);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lblProyectoSolicitud);
            this.panel7.Location = new System.Drawing.Point(331, 75);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(262, 30);
            this.panel7.TabIndex = 9;
            // 
            // lblProyectoSolicitud
            // 
            this.lblProyectoSolicitud.Location = new System.Drawing.Point(6, 9);
            this.lblProyectoSolicitud.Name = "lblProyectoSolicitud";
            this.lblProyectoSolicitud.Size = new System.Drawing.Size(250, 15);
            this.lblProyectoSolicitud.TabIndex = 0;
            this.lblProyectoSolicitud.Text = "";
            this.lblProyectoSolicitud.AutoSize = false;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.label8);
            this.panel8.Location = new System.Drawing.Point(254, 75);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(71, 28);
            this.panel8.TabIndex = 10;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Proyecto:";
            // 
            // btnProyectoSolicitud
            // 
            this.btnProyectoSolicitud.Location = new System.Drawing.Point(160, 75);
            this.btnProyectoSolicitud.Name = "btnProyectoSolicitud";
            this.btnProyectoSolicitud.Size = new System.Drawing.Size(88, 25);
            this.btnProyectoSolicitud.TabIndex = 11;
            this.btnProyectoSolicitud.Text = "Proyecto...";
            this.btnProyectoSolicitud.Click += new System.EventHandler(this.btnProyectoSolicitud_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label6);
            this.panel4.Location = new System.Drawing.Point(599, 75);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(40, 28);
            this.panel4.TabIndex = 12;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(4, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.label10);
            this.panel9.Location = new System.Drawing.Point(599, 75);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(40, 28);
            this.panel9.TabIndex = 7;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(4, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblProyectoCotizaciones);
            this.panel5.Location = new System.Drawing.Point(331, 75);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(262, 30);
            this.panel5.TabIndex = 8;
            // 
            // lblProyectoCotizaciones
            // 
            this.lblProyectoCotizaciones.Location = new System.Drawing.Point(6, 9);
            this.lblProyectoCotizaciones.Name = "lblProyectoCotizaciones";
            this.lblProyectoCotizaciones.Size = new System.Drawing.Size(250, 15);
            this.lblProyectoCotizaciones.TabIndex = 0;
            this.lblProyectoCotizaciones.Text = "";
            this.lblProyectoCotizaciones.AutoSize = false;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label9);
            this.panel6.Location = new System.Drawing.Point(254, 75);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(71, 28);
            this.panel6.TabIndex = 9;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Proyecto:";
            // 
            // btnProyectoCotizaciones
            // 
            this.btnProyectoCotizaciones.Location = new System.Drawing.Point(160, 75);
            this.btnProyectoCotizaciones.Name = "btnProyectoCotizaciones";
            this.btnProyectoCotizaciones.Size = new System.Drawing.Size(88, 25);
            this.btnProyectoCotizaciones.TabIndex = 10;
            this.btnProyectoCotizaciones.Text = "Proyecto...";
            this.btnProyectoCotizaciones.Click += new System.EventHandler(this.btnProyectoCotizaciones_Click);
            // 
            // chkbProyectoCotizaciones
            // 
            this.chkbProyectoCotizaciones.AutoSize = true;
            this.chkbProyectoCotizaciones.Location = new System.Drawing.Point(6, 78);
            this.chkbProyectoCotizaciones.Name = "chkbProyectoCotizaciones";
            this.chkbProyectoCotizaciones.Size = new System.Drawing.Size(148, 17);
            this.chkbProyectoCotizaciones.TabIndex = 11;
            this.chkbProyectoCotizaciones.Text = "Filtrar por proyecto";
            this.chkbProyectoCotizaciones.Click += new System.EventHandler(this.chkbProyectoCotizaciones_Click);
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.label12);
            this.panel12.Location = new System.Drawing.Point(599, 74);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(40, 28);
            this.panel12.TabIndex = 4;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 9);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(4, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.lblProyectoOrdenCompra);
            this.panel10.Location = new System.Drawing.Point(331, 74);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(262, 30);
            this.panel10.TabIndex = 5;
            // 
            // lblProyectoOrdenCompra
            // 
            this.lblProyectoOrdenCompra.Location = new System.Drawing.Point(6, 9);
            this.lblProyectoOrdenCompra.Name = "lblProyectoOrdenCompra";
            this.lblProyectoOrdenCompra.Size = new System.Drawing.Size(250, 15);
            this.lblProyectoOrdenCompra.TabIndex = 0;
            this.lblProyectoOrdenCompra.Text = "";
            this.lblProyectoOrdenCompra.AutoSize = false;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.label11);
            this.panel11.Location = new System.Drawing.Point(254, 74);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(71, 28);
            this.panel11.TabIndex = 6;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 9);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(59, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Proyecto:";
            // 
            // btnProyectoOrdenCompra
            // 
            this.btnProyectoOrdenCompra.Location = new System.Drawing.Point(160, 74);
            this.btnProyectoOrdenCompra.Name = "btnProyectoOrdenCompra";
            this.btnProyectoOrdenCompra.Size = new System.Drawing.Size(88, 25);
            this.btnProyectoOrdenCompra.TabIndex = 7;
            this.btnProyectoOrdenCompra.Text = "Proyecto...";
            this.btnProyectoOrdenCompra.Click += new System.EventHandler(this.btnProyectoOrdenCompra_Click);
            // 
            // chkbProyectoOrdenCompra
            // 
            this.chkbProyectoOrdenCompra.AutoSize = true;
            this.chkbProyectoOrdenCompra.Location = new System.Drawing.Point(6, 77);
            this.chkbProyectoOrdenCompra.Name = "chkbProyectoOrdenCompra";
            this.chkbProyectoOrdenCompra.Size = new System.Drawing.Size(148, 17);
            this.chkbProyectoOrdenCompra.TabIndex = 8;
            this.chkbProyectoOrdenCompra.Text = "Filtrar por proyecto";
            this.chkbProyectoOrdenCompra.Click += new System.EventHandler(this.chkbProyectoOrdenCompra_Click);
            // 
            // rbPendientesSolicitud
            // 
            this.rbPendientesSolicitud.AutoSize = true;
            this.rbPendientesSolicitud.Location = new System.Drawing.Point(126, 55);
            this.rbPendientesSolicitud.Name = "rbPendientesSolicitud";
            this.rbPendientesSolicitud.Size = new System.Drawing.Size(86, 17);
            this.rbPendientesSolicitud.TabIndex = 13;
            this.rbPendientesSolicitud.Text = "Pendientes";
            this.rbPendientesSolicitud.CheckedChanged += new System.EventHandler(this.chkPendientes_CheckedChanged);
            // 
            // frmConsultaSolicitudes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Controls.Add(this.tcConsulta);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmConsultaSolicitudes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Consulta de documentos";
            this.Load += new System.EventHandler(this.frmConsultaSolicitudes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSolicitud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCotizacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrdenCompra)).EndInit();
            this.tcConsulta.ResumeLayout(false);
            this.tpSolicitud.ResumeLayout(false);
            this.tpSolicitud.PerformLayout();
            this.tpCotizacion.ResumeLayout(false);
            this.tpCotizacion.PerformLayout();
            this.tpCompra.ResumeLayout(false);
            this.tpCompra.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.gbBuscarSolicitud.ResumeLayout(false);
            this.gbBuscarSolicitud.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.gbFiltrarCotizaciones.ResumeLayout(false);
            this.gbFiltrarCotizaciones.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
