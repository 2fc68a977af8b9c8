namespace Sistema_Presupuesto
{
    partial class frmSolicitud
    {
        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblDescripcion1 = new System.Windows.Forms.Label();
            this.lblDescripcion2 = new System.Windows.Forms.Label();
            this.dgLista = new System.Windows.Forms.DataGridView();
            this.txtCantidad = new System.Windows.Forms.TextBox();
            this.txtUnidad = new System.Windows.Forms.TextBox();
            this.lblUnidad = new System.Windows.Forms.Label();
            this.lblCantidad = new System.Windows.Forms.Label();
            this.lblDepartamento = new System.Windows.Forms.Label();
            this.cbDepartamento = new System.Windows.Forms.ComboBox();
            this.lblFecha = new System.Windows.Forms.Label();
            this.dtpSolicitud = new System.Windows.Forms.DateTimePicker();
            this.cbTipo = new System.Windows.Forms.ComboBox();
            this.cbProducto = new System.Windows.Forms.ComboBox();
            this.txtDescripcion = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbPrioridad = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.cmbUm = new System.Windows.Forms.ComboBox();
            this.lblEstado = new System.Windows.Forms.Label();
            this.rtxtObservacionesS = new System.Windows.Forms.RichTextBox();
            this.cachedRptSolicitud1 = new CachedRptSolicitud();
            this.txtIDUnidad = new System.Windows.Forms.TextBox();
            this.btnVerPDF = new System.Windows.Forms.Button();
            this.btnProyecto = new System.Windows.Forms.Button();
            this.cbClas2 = new System.Windows.Forms.ComboBox();
            this.lblNomClas2 = new System.Windows.Forms.Label();
            this.cbClas1 = new System.Windows.Forms.ComboBox();
            this.lblNomClas1 = new System.Windows.Forms.Label();
            this.tcSolicitud = new System.Windows.Forms.TabControl();
            this.tpDocumento = new System.Windows.Forms.TabPage();
            this.tpProyecto = new System.Windows.Forms.TabPage();
            this.btnCamExt = new System.Windows.Forms.Button();
            this.btnBuscarDoc = new System.Windows.Forms.Button();
            this.lblCompradores = new System.Windows.Forms.Label();
            this.cbCompradores = new System.Windows.Forms.ComboBox();
            this.lblModMov = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rtbObservacionesP = new System.Windows.Forms.RichTextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.Numero = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DESCRIPCION = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CANTIDAD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IDUnidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COLobservaciones = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IdMov = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idMovCom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idProd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel30 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtNombre = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblNomProy = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.txtCodProy = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.plDatosClasificacion = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.btnAgregar = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnEliminar = new System.Windows.Forms.Button();
            this.tpNotificaciones = new System.Windows.Forms.TabPage();
            this.dgvNotificacionSolicitudes = new System.Windows.Forms.DataGridView();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.plBarra = new System.Windows.Forms.Panel();
            this.tsbAutorizarSolicitud = new System.Windows.Forms.Button();
            this.tsbRevPres = new System.Windows.Forms.Button();
            this.tsbNuevaSolicitud = new System.Windows.Forms.Button();
            this.tsddbImportar = new System.Windows.Forms.Button();
            this.tsbImprimirSolicitud = new System.Windows.Forms.Button();
            this.tsbGuardarSolicitud = new System.Windows.Forms.Button();
            this.tsbCerrarSolicitud = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tsbConsolidar = new System.Windows.Forms.Button();
            this.tsbRechazarSolicitud = new System.Windows.Forms.Button();
            this.tsbCrearCotizacion = new System.Windows.Forms.Button();
            this.cmsImportar = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsbGenerarOCEnSolicitud = new System.Windows.Forms.Button();
            this.cmsGuardar = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.guardarYGenerarOrdenCompraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tdmiDocExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDocComercial = new System.Windows.Forms.ToolStripMenuItem();
            this.importarTablaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cIDNotificacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDSolicitud = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDUsuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCorreoUsuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCorreoElectronico = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel39 = new System.Windows.Forms.Panel();
            this.txtDocumentosSolicitud = new System.Windows.Forms.Label();
            this.panel40 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.Observaciones = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.tcSolicitud.SuspendLayout();
            this.tpDocumento.SuspendLayout();
            this.tpProyecto.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel30.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel12.SuspendLayout();
            this.plDatosClasificacion.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tpNotificaciones.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel13.SuspendLayout();
            this.plBarra.SuspendLayout();
            this.cmsImportar.SuspendLayout();
            this.cmsGuardar.SuspendLayout();
            this.panel39.SuspendLayout();
            this.panel40.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgLista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotificacionSolicitudes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDescripcion1
            // 
            this.lblDescripcion1.AutoSize = true;
            this.lblDescripcion1.Location = new System.Drawing.Point(6, 21);
            this.lblDescripcion1.Name = "lblDescripcion1";
            this.lblDescripcion1.Size = new System.Drawing.Size(59, 13);
            this.lblDescripcion1.TabIndex = 0;
            this.lblDescripcion1.Text = "Producto:";
            // 
            // lblDescripcion2
            // 
            this.lblDescripcion2.AutoSize = true;
            this.lblDescripcion2.Location = new System.Drawing.Point(6, 52);
            this.lblDescripcion2.Name = "lblDescripcion2";
            this.lblDescripcion2.Size = new System.Drawing.Size(78, 13);
            this.lblDescripcion2.TabIndex = 1;
            this.lblDescripcion2.Text = "Descripción:";
            // 
            // dgLista
            // 
            this.dgLista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Numero,
            this.tipo,
            this.codigo,
            this.DESCRIPCION,
            this.CANTIDAD,
            this.UM,
            this.IDUnidad,
            this.COLobservaciones,
            this.IdMov,
            this.idMovCom,
            this.idProd});
            this.dgLista.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgLista.Location = new System.Drawing.Point(0, 0);
            this.dgLista.Name = "dgLista";
            this.dgLista.AllowUserToAddRows = false;
            this.dgLista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgLista.Size = new System.Drawing.Size(992, 511);
            this.dgLista.TabIndex = 0;
            this.dgLista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgLista.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgLista_CellDoubleClick);
            // 
            // txtCantidad
            // 
            this.txtCantidad.Location = new System.Drawing.Point(71, 75);
            this.txtCantidad.Name = "txtCantidad";
            this.txtCantidad.Size = new System.Drawing.Size(150, 20);
            this.txtCantidad.TabIndex = 2;
            this.txtCantidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCantidad_KeyPress);
            this.txtCantidad.Validating += new System.ComponentModel.CancelEventHandler(this.txtCantidad_Validating);
            // 
            // txtUnidad
            // 
            this.txtUnidad.Location = new System.Drawing.Point(280, 75);
            this.txtUnidad.Name = "txtUnidad";
            this.txtUnidad.Size = new System.Drawing.Size(150, 20);
            this.txtUnidad.TabIndex = 3;
            this.txtUnidad.Visible = false;
            this.txtUnidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUnidad_KeyPress);
            // 
            // lblUnidad
            // 
            this.lblUnidad.AutoSize = true;
            this.lblUnidad.Location = new System.Drawing.Point(227, 78);
            this.lblUnidad.Name = "lblUnidad";
            this.lblUnidad.Size = new System.Drawing.Size(47, 13);
            this.lblUnidad.TabIndex = 4;
            this.lblUnidad.Text = "Unidad:";
            this.lblUnidad.DoubleClick += new System.EventHandler(this.lblUnidad_DoubleClick);
            // 
            // lblCantidad
            // 
            this.lblCantidad.AutoSize = true;
            this.lblCantidad.Location = new System.Drawing.Point(6, 78);
            this.lblCantidad.Name = "lblCantidad";
            this.lblCantidad.Size = new System.Drawing.Size(59, 13);
            this.lblCantidad.TabIndex = 5;
            this.lblCantidad.Text = "Cantidad:";
            // 
            // lblDepartamento
            // 
            this.lblDepartamento.AutoSize = true;
            this.lblDepartamento.Location = new System.Drawing.Point(6, 9);
            this.lblDepartamento.Name = "lblDepartamento";
            this.lblDepartamento.Size = new System.Drawing.Size(84, 13);
            this.lblDepartamento.TabIndex = 0;
            this.lblDepartamento.Text = "Departamento:";
            // 
            // cbDepartamento
            // 
            this.cbDepartamento.Location = new System.Drawing.Point(96, 6);
            this.cbDepartamento.Name = "cbDepartamento";
            this.cbDepartamento.Size = new System.Drawing.Size(150, 21);
            this.cbDepartamento.TabIndex = 1;
            this.cbDepartamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDepartamento.SelectedIndexChanged += new System.EventHandler(this.cbDepartamento_SelectedIndexChanged);
            // 
            // lblFecha
            // 
            this.lblFecha.AutoSize = true;
            this.lblFecha.Location = new System.Drawing.Point(252, 9);
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Size = new System.Drawing.Size(41, 13);
            this.lblFecha.TabIndex = 2;
            this.lblFecha.Text = "Fecha:";
            // 
            // dtpSolicitud
            // 
            this.dtpSolicitud.Location = new System.Drawing.Point(299, 6);
            this.dtpSolicitud.Name = "dtpSolicitud";
            this.dtpSolicitud.Size = new System.Drawing.Size(120, 20);
            this.dtpSolicitud.TabIndex = 3;
            this.dtpSolicitud.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpSolicitud.ValueChanged += new System.EventHandler(this.dtpSolicitud_ValueChanged);
            // 
            // cbTipo
            // 
            this.cbTipo.Location = new System.Drawing.Point(71, 18);
            this.cbTipo.Name = "cbTipo";
            this.cbTipo.Size = new System.Drawing.Size(150, 21);
            this.cbTipo.TabIndex = 6;
            this.cbTipo.SelectedIndexChanged += new System.EventHandler(this.cbTipo_SelectedIndexChanged);
            this.cbTipo.TextChanged += new System.EventHandler(this.cbTipo_TextChanged);
            // 
            // cbProducto
            // 
            this.cbProducto.Location = new System.Drawing.Point(227, 18);
            this.cbProducto.Name = "cbProducto";
            this.cbProducto.Size = new System.Drawing.Size(300, 21);
            this.cbProducto.TabIndex = 7;
            this.cbProducto.SelectedIndexChanged += new System.EventHandler(this.cbProducto_SelectedIndexChanged);
            this.cbProducto.TextChanged += new System.EventHandler(this.cbProducto_TextChanged);
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.Location = new System.Drawing.Point(90, 49);
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new System.Drawing.Size(300, 20);
            this.txtDescripcion.TabIndex = 8;
            this.txtDescripcion.TextChanged += new System.EventHandler(this.txtDescripcion_TextChanged);
            this.txtDescripcion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDescripcion_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(425, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Prioridad:";
            // 
            // cmbPrioridad
            // 
            this.cmbPrioridad.Location = new System.Drawing.Point(497, 6);
            this.cmbPrioridad.Name = "cmbPrioridad";
            this.cmbPrioridad.Size = new System.Drawing.Size(150, 21);
            this.cmbPrioridad.TabIndex = 5;
            this.cmbPrioridad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrioridad.Items.AddRange(new object[] { "Alta", "Media", "Baja" });
            this.cmbPrioridad.SelectedIndexChanged += new System.EventHandler(this.cmbPrioridad_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblDescripcion1);
            this.groupBox1.Controls.Add(this.cbTipo);
            this.groupBox1.Controls.Add(this.cbProducto);
            this.groupBox1.Controls.Add(this.btnBuscar);
            this.groupBox1.Controls.Add(this.lblDescripcion2);
            this.groupBox1.Controls.Add(this.txtDescripcion);
            this.groupBox1.Controls.Add(this.lblCantidad);
            this.groupBox1.Controls.Add(this.txtCantidad);
            this.groupBox1.Controls.Add(this.lblUnidad);
            this.groupBox1.Controls.Add(this.cmbUm);
            this.groupBox1.Controls.Add(this.txtUnidad);
            this.groupBox1.Controls.Add(this.txtIDUnidad);
            this.groupBox1.Controls.Add(this.btnAgregar);
            this.groupBox1.Controls.Add(this.btnEliminar);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(992, 106);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.Text = "Producto";
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new System.Drawing.Point(533, 18);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(75, 25);
            this.btnBuscar.TabIndex = 9;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // cmbUm
            // 
            this.cmbUm.Location = new System.Drawing.Point(280, 75);
            this.cmbUm.Name = "cmbUm";
            this.cmbUm.Size = new System.Drawing.Size(150, 21);
            this.cmbUm.TabIndex = 10;
            this.cmbUm.SelectedIndexChanged += new System.EventHandler(this.cmbUm_SelectedIndexChanged);
            // 
            // lblEstado
            // 
            this.lblEstado.AutoSize = true;
            this.lblEstado.Location = new System.Drawing.Point(437, 33);
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.Size = new System.Drawing.Size(53, 13);
            this.lblEstado.TabIndex = 6;
            this.lblEstado.Text = "Estatus:";
            this.lblEstado.Visible = false;
            // 
            // rtxtObservacionesS
            // 
            this.rtxtObservacionesS.Location = new System.Drawing.Point(6, 194);
            this.rtxtObservacionesS.Name = "rtxtObservacionesS";
            this.rtxtObservacionesS.Size = new System.Drawing.Size(960, 110);
            this.rtxtObservacionesS.TabIndex = 0;
            this.rtxtObservacionesS.TextChanged += new System.EventHandler(this.rtxtObservacionesS_TextChanged);
            // 
            // txtIDUnidad
            // 
            this.txtIDUnidad.Location = new System.Drawing.Point(436, 75);
            this.txtIDUnidad.Name = "txtIDUnidad";
            this.txtIDUnidad.Size = new System.Drawing.Size(150, 20);
            this.txtIDUnidad.TabIndex = 11;
            this.txtIDUnidad.Visible = false;
            // 
            // btnVerPDF
            // 
            this.btnVerPDF.Location = new System.Drawing.Point(256, 33);
            this.btnVerPDF.Name = "btnVerPDF";
            this.btnVerPDF.Size = new System.Drawing.Size(75, 25);
            this.btnVerPDF.TabIndex = 7;
            this.btnVerPDF.Text = "Ver PDF";
            this.btnVerPDF.Click += new System.EventHandler(this.btnVerPDF_Click);
            // 
            // btnProyecto
            // 
            this.btnProyecto.Location = new System.Drawing.Point(6, 33);
            this.btnProyecto.Name = "btnProyecto";
            this.btnProyecto.Size = new System.Drawing.Size(88, 25);
            this.btnProyecto.TabIndex = 8;
            this.btnProyecto.Text = "Proyecto...";
            this.btnProyecto.Click += new System.EventHandler(this.btnProyecto_Click);
            // 
            // cbClas2
            // 
            this.cbClas2.Location = new System.Drawing.Point(470, 6);
            this.cbClas2.Name = "cbClas2";
            this.cbClas2.Size = new System.Drawing.Size(150, 21);
            this.cbClas2.TabIndex = 0;
            this.cbClas2.SelectionChangeCommitted += new System.EventHandler(this.cbClas2_SelectionChangeCommitted);
            // 
            // lblNomClas2
            // 
            this.lblNomClas2.AutoSize = true;
            this.lblNomClas2.Location = new System.Drawing.Point(361, 9);
            this.lblNomClas2.Name = "lblNomClas2";
            this.lblNomClas2.Size = new System.Drawing.Size(103, 13);
            this.lblNomClas2.TabIndex = 1;
            this.lblNomClas2.Text = "Clasificación 2:";
            // 
            // cbClas1
            // 
            this.cbClas1.Location = new System.Drawing.Point(205, 6);
            this.cbClas1.Name = "cbClas1";
            this.cbClas1.Size = new System.Drawing.Size(150, 21);
            this.cbClas1.TabIndex = 2;
            this.cbClas1.SelectionChangeCommitted += new System.EventHandler(this.cbClas1_SelectionChangeCommitted);
            // 
            // lblNomClas1
            // 
            this.lblNomClas1.AutoSize = true;
            this.lblNomClas1.Location = new System.Drawing.Point(96, 9);
            this.lblNomClas1.Name = "lblNomClas1";
            this.lblNomClas1.Size = new System.Drawing.Size(103, 13);
            this.lblNomClas1.TabIndex = 3;
            this.lblNomClas1.Text = "Clasificación 1:";
            // 
            // tcSolicitud
            // 
            this.tcSolicitud.Controls.Add(this.tpProyecto);
            this.tcSolicitud.Controls.Add(this.tpDocumento);
            this.tcSolicitud.Controls.Add(this.tpNotificaciones);
            this.tcSolicitud.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcSolicitud.Location = new System.Drawing.Point(0, 0);
            this.tcSolicitud.Name = "tcSolicitud";
            this.tcSolicitud.SelectedIndex = 0;
            this.tcSolicitud.Size = new System.Drawing.Size(1000, 643);
            this.tcSolicitud.TabIndex = 0;
            // 
            // tpDocumento
            // 
            this.tpDocumento.Controls.Add(this.dgLista);
            this.tpDocumento.Controls.Add(this.groupBox1);
            this.tpDocumento.Location = new System.Drawing.Point(4, 22);
            this.tpDocumento.Padding = new System.Windows.Forms.Padding(3);
            this.tpDocumento.Name = "tpDocumento";
            this.tpDocumento.Size = new System.Drawing.Size(992, 617);
            this.tpDocumento.TabIndex = 0;
            this.tpDocumento.Text = "Partidas";
            // 
            // tpProyecto
            // 
            this.tpProyecto.Controls.Add(this.panel2);
            this.tpProyecto.Controls.Add(this.panel3);
            this.tpProyecto.Controls.Add(this.plDatosClasificacion);
            this.tpProyecto.Controls.Add(this.panel1);
            this.tpProyecto.Controls.Add(this.tableLayoutPanel1);
            this.tpProyecto.Location = new System.Drawing.Point(4, 22);
            this.tpProyecto.Padding = new System.Windows.Forms.Padding(3);
            this.tpProyecto.Name = "tpProyecto";
            this.tpProyecto.Size = new System.Drawing.Size(992, 617);
            this.tpProyecto.TabIndex = 1;
            this.tpProyecto.Text = "Solicitud";
            // 
            // btnCamExt
            // 
            this.btnCamExt.Location = new System.Drawing.Point(337, 33);
            this.btnCamExt.Name = "btnCamExt";
            this.btnCamExt.Size = new System.Drawing.Size(94, 25);
            this.btnCamExt.TabIndex = 9;
            this.btnCamExt.Text = "Campos extra";
            this.btnCamExt.Click += new System.EventHandler(this.btnCamExt_Click);
            // 
            // btnBuscarDoc
            // 
            this.btnBuscarDoc.Location = new System.Drawing.Point(100, 33);
            this.btnBuscarDoc.Name = "btnBuscarDoc";
            this.btnBuscarDoc.Size = new System.Drawing.Size(150, 25);
            this.btnBuscarDoc.TabIndex = 10;
            this.btnBuscarDoc.Text = "Adjuntar documento...";
            this.btnBuscarDoc.Click += new System.EventHandler(this.btnBuscarDoc_Click);
            // 
            // lblCompradores
            // 
            this.lblCompradores.AutoSize = true;
            this.lblCompradores.Location = new System.Drawing.Point(653, 9);
            this.lblCompradores.Name = "lblCompradores";
            this.lblCompradores.Size = new System.Drawing.Size(66, 13);
            this.lblCompradores.TabIndex = 11;
            this.lblCompradores.Text = "Comprador:";
            // 
            // cbCompradores
            // 
            this.cbCompradores.Location = new System.Drawing.Point(725, 6);
            this.cbCompradores.Name = "cbCompradores";
            this.cbCompradores.Size = new System.Drawing.Size(150, 21);
            this.cbCompradores.TabIndex = 12;
            // 
            // lblModMov
            // 
            this.lblModMov.AutoSize = true;
            this.lblModMov.Location = new System.Drawing.Point(929, 9);
            this.lblModMov.Name = "lblModMov";
            this.lblModMov.Size = new System.Drawing.Size(20, 13);
            this.lblModMov.TabIndex = 0;
            this.lblModMov.Text = "";
            this.lblModMov.ForeColor = System.Drawing.Color.Red;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblDepartamento);
            this.panel1.Controls.Add(this.cbDepartamento);
            this.panel1.Controls.Add(this.lblFecha);
            this.panel1.Controls.Add(this.dtpSolicitud);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cmbPrioridad);
            this.panel1.Controls.Add(this.lblCompradores);
            this.panel1.Controls.Add(this.cbCompradores);
            this.panel1.Controls.Add(this.btnProyecto);
            this.panel1.Controls.Add(this.btnBuscarDoc);
            this.panel1.Controls.Add(this.btnVerPDF);
            this.panel1.Controls.Add(this.btnCamExt);
            this.panel1.Controls.Add(this.lblEstado);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(992, 64);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel15);
            this.panel2.Controls.Add(this.rtbObservacionesP);
            this.panel2.Controls.Add(this.panel14);
            this.panel2.Controls.Add(this.rtxtObservacionesS);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(992, 402);
            this.panel2.TabIndex = 1;
            // 
            // rtbObservacionesP
            // 
            this.rtbObservacionesP.Location = new System.Drawing.Point(6, 42);
            this.rtbObservacionesP.Name = "rtbObservacionesP";
            this.rtbObservacionesP.Size = new System.Drawing.Size(960, 110);
            this.rtbObservacionesP.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel8);
            this.panel3.Controls.Add(this.panel10);
            this.panel3.Controls.Add(this.panel11);
            this.panel3.Controls.Add(this.panel12);
            this.panel3.Controls.Add(this.panel13);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(992, 40);
            this.panel3.TabIndex = 2;
            // 
            // Numero
            // 
            this.Numero.HeaderText = "No.";
            this.Numero.Name = "Numero";
            // 
            // tipo
            // 
            this.tipo.HeaderText = "Tipo";
            this.tipo.Name = "tipo";
            // 
            // codigo
            // 
            this.codigo.HeaderText = "Código";
            this.codigo.Name = "codigo";
            // 
            // DESCRIPCION
            // 
            this.DESCRIPCION.HeaderText = "Descripción";
            this.DESCRIPCION.Name = "DESCRIPCION";
            // 
            // CANTIDAD
            // 
            this.CANTIDAD.HeaderText = "Cantidad";
            this.CANTIDAD.Name = "CANTIDAD";
            // 
            // UM
            // 
            this.UM.HeaderText = "Unidad";
            this.UM.Name = "UM";
            // 
            // IDUnidad
            // 
            this.IDUnidad.HeaderText = "ID unidad";
            this.IDUnidad.Name = "IDUnidad";
            this.IDUnidad.Visible = false;
            // 
            // COLobservaciones
            // 
            this.COLobservaciones.HeaderText = "Observaciones";
            this.COLobservaciones.Name = "COLobservaciones";
            // 
            // IdMov
            // 
            this.IdMov.HeaderText = "IdMov";
            this.IdMov.Name = "IdMov";
            this.IdMov.Visible = false;
            // 
            // idMovCom
            // 
            this.idMovCom.HeaderText = "IdMovCom";
            this.idMovCom.Name = "idMovCom";
            this.idMovCom.Visible = false;
            // 
            // idProd
            // 
            this.idProd.HeaderText = "IdProd";
            this.idProd.Name = "idProd";
            this.idProd.Visible = false;
            // 
            // panel30
            // 
            this.panel30.Controls.Add(this.label12);
            this.panel30.Location = new System.Drawing.Point(6, 6);
            this.panel30.Name = "panel30";
            this.panel30.Size = new System.Drawing.Size(152, 30);
            this.panel30.TabIndex = 0;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 9);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(140, 15);
            this.label12.TabIndex = 0;
            this.label12.Text = "Solicitante:";
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.txtNombre);
            this.panel4.Location = new System.Drawing.Point(164, 6);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(272, 30);
            this.panel4.TabIndex = 1;
            // 
            // txtNombre
            // 
            this.txtNombre.Location = new System.Drawing.Point(6, 9);
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new System.Drawing.Size(260, 15);
            this.txtNombre.TabIndex = 0;
            this.txtNombre.Text = "";
            this.txtNombre.AutoSize = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label5);
            this.panel5.Location = new System.Drawing.Point(442, 6);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(152, 30);
            this.panel5.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(140, 15);
            this.label5.TabIndex = 0;
            this.label5.Text = "Código de proyecto:";
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label6);
            this.panel6.Location = new System.Drawing.Point(6, 42);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(152, 30);
            this.panel6.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(140, 15);
            this.label6.TabIndex = 0;
            this.label6.Text = "Proyecto:";
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lblNomProy);
            this.panel7.Location = new System.Drawing.Point(164, 42);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(272, 30);
            this.panel7.TabIndex = 4;
            // 
            // lblNomProy
            // 
            this.lblNomProy.Location = new System.Drawing.Point(6, 9);
            this.lblNomProy.Name = "lblNomProy";
            this.lblNomProy.Size = new System.Drawing.Size(260, 15);
            this.lblNomProy.TabIndex = 0;
            this.lblNomProy.Text = "";
            this.lblNomProy.AutoSize = false;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.label8);
            this.panel8.Location = new System.Drawing.Point(6, 6);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(40, 28);
            this.panel8.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(4, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.txtCodProy);
            this.panel9.Location = new System.Drawing.Point(600, 6);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(272, 30);
            this.panel9.TabIndex = 5;
            // 
            // txtCodProy
            // 
            this.txtCodProy.Location = new System.Drawing.Point(6, 9);
            this.txtCodProy.Name = "txtCodProy";
            this.txtCodProy.Size = new System.Drawing.Size(260, 15);
            this.txtCodProy.TabIndex = 0;
            this.txtCodProy.Text = "";
            this.txtCodProy.AutoSize = false;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.label9);
            this.panel10.Location = new System.Drawing.Point(52, 6);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(40, 28);
            this.panel10.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(4, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.label11);
            this.panel12.Location = new System.Drawing.Point(144, 6);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(40, 28);
            this.panel12.TabIndex = 2;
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
            // plDatosClasificacion
            // 
            this.plDatosClasificacion.Controls.Add(this.label7);
            this.plDatosClasificacion.Controls.Add(this.lblNomClas1);
            this.plDatosClasificacion.Controls.Add(this.cbClas1);
            this.plDatosClasificacion.Controls.Add(this.lblNomClas2);
            this.plDatosClasificacion.Controls.Add(this.cbClas2);
            this.plDatosClasificacion.Dock = System.Windows.Forms.DockStyle.Top;
            this.plDatosClasificacion.Location = new System.Drawing.Point(0, 0);
            this.plDatosClasificacion.Name = "plDatosClasificacion";
            this.plDatosClasificacion.Size = new System.Drawing.Size(992, 33);
            this.plDatosClasificacion.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(84, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Clasificación";
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // btnAgregar
            // 
            this.btnAgregar.Location = new System.Drawing.Point(436, 75);
            this.btnAgregar.Name = "btnAgregar";
            this.btnAgregar.Size = new System.Drawing.Size(75, 25);
            this.btnAgregar.TabIndex = 12;
            this.btnAgregar.Text = "Agregar";
            this.btnAgregar.Click += new System.EventHandler(this.btnAgregar_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Controls.Add(this.panel30);
            this.tableLayoutPanel1.Controls.Add(this.panel4);
            this.tableLayoutPanel1.Controls.Add(this.panel5);
            this.tableLayoutPanel1.Controls.Add(this.panel9);
            this.tableLayoutPanel1.Controls.Add(this.panel6);
            this.tableLayoutPanel1.Controls.Add(this.panel7);
            this.tableLayoutPanel1.Controls.Add(this.panel40);
            this.tableLayoutPanel1.Controls.Add(this.panel39);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Size = new System.Drawing.Size(992, 78);
            this.tableLayoutPanel1.TabIndex = 4;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.AutoSize = true;
            // 
            // btnEliminar
            // 
            this.btnEliminar.Location = new System.Drawing.Point(517, 75);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new System.Drawing.Size(75, 25);
            this.btnEliminar.TabIndex = 13;
            this.btnEliminar.Text = "Eliminar";
            this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
            // 
            // tpNotificaciones
            // 
            this.tpNotificaciones.Controls.Add(this.dgvNotificacionSolicitudes);
            this.tpNotificaciones.Location = new System.Drawing.Point(4, 22);
            this.tpNotificaciones.Padding = new System.Windows.Forms.Padding(3);
            this.tpNotificaciones.Name = "tpNotificaciones";
            this.tpNotificaciones.Size = new System.Drawing.Size(992, 617);
            this.tpNotificaciones.TabIndex = 2;
            this.tpNotificaciones.Text = "Notificaciones";
            // 
            // dgvNotificacionSolicitudes
            // 
            this.dgvNotificacionSolicitudes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cIDNotificacion,
            this.cIDSolicitud,
            this.cIDUsuario,
            this.cCorreoUsuario,
            this.cFecha,
            this.cCorreoElectronico});
            this.dgvNotificacionSolicitudes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvNotificacionSolicitudes.Location = new System.Drawing.Point(0, 0);
            this.dgvNotificacionSolicitudes.Name = "dgvNotificacionSolicitudes";
            this.dgvNotificacionSolicitudes.AllowUserToAddRows = false;
            this.dgvNotificacionSolicitudes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNotificacionSolicitudes.Size = new System.Drawing.Size(992, 617);
            this.dgvNotificacionSolicitudes.TabIndex = 0;
            this.dgvNotificacionSolicitudes.ReadOnly = true;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.label10);
            this.panel11.Location = new System.Drawing.Point(98, 6);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(40, 28);
            this.panel11.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 9);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(4, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "";
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.label13);
            this.panel13.Controls.Add(this.label1);
            this.panel13.Location = new System.Drawing.Point(190, 6);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(40, 28);
            this.panel13.TabIndex = 4;
            // 
            // plBarra
            // 
            this.plBarra.Controls.Add(this.tsbNuevaSolicitud);
            this.plBarra.Controls.Add(this.tsbGuardarSolicitud);
            this.plBarra.Controls.Add(this.tsbImprimirSolicitud);
            this.plBarra.Controls.Add(this.tsbAutorizarSolicitud);
            this.plBarra.Controls.Add(this.tsbRechazarSolicitud);
            this.plBarra.Controls.Add(this.tsbRevPres);
            this.plBarra.Controls.Add(this.tsbConsolidar);
            this.plBarra.Controls.Add(this.tsbCrearCotizacion);
            this.plBarra.Controls.Add(this.tsddbImportar);
            this.plBarra.Controls.Add(this.tsbCerrarSolicitud);
            this.plBarra.Controls.Add(this.tsbGenerarOCEnSolicitud);
            this.plBarra.Controls.Add(this.lblModMov);
            this.plBarra.Controls.Add(this.pictureBox1);
            this.plBarra.Dock = System.Windows.Forms.DockStyle.Top;
            this.plBarra.Location = new System.Drawing.Point(0, 0);
            this.plBarra.Name = "plBarra";
            this.plBarra.Size = new System.Drawing.Size(1000, 37);
            this.plBarra.TabIndex = 1;
            // 
            // tsbAutorizarSolicitud
            // 
            this.tsbAutorizarSolicitud.Location = new System.Drawing.Point(249, 6);
            this.tsbAutorizarSolicitud.Name = "tsbAutorizarSolicitud";
            this.tsbAutorizarSolicitud.Size = new System.Drawing.Size(75, 25);
            this.tsbAutorizarSolicitud.TabIndex = 1;
            this.tsbAutorizarSolicitud.Text = "Autorizar";
            this.tsbAutorizarSolicitud.Click += new System.EventHandler(this.tsbAutorizarSolicitud_Click);
            // 
            // tsbRevPres
            // 
            this.tsbRevPres.Location = new System.Drawing.Point(411, 6);
            this.tsbRevPres.Name = "tsbRevPres";
            this.tsbRevPres.Size = new System.Drawing.Size(137, 25);
            this.tsbRevPres.TabIndex = 2;
            this.tsbRevPres.Text = "Revisar presupuesto";
            this.tsbRevPres.Click += new System.EventHandler(this.tsbRevPres_Click);
            // 
            // tsbNuevaSolicitud
            // 
            this.tsbNuevaSolicitud.Location = new System.Drawing.Point(6, 6);
            this.tsbNuevaSolicitud.Name = "tsbNuevaSolicitud";
            this.tsbNuevaSolicitud.Size = new System.Drawing.Size(75, 25);
            this.tsbNuevaSolicitud.TabIndex = 3;
            this.tsbNuevaSolicitud.Text = "Nueva";
            this.tsbNuevaSolicitud.Click += new System.EventHandler(this.tsbNuevaSolicitud_Click);
            // 
            // tsddbImportar
            // 
            this.tsddbImportar.Location = new System.Drawing.Point(767, 6);
            this.tsddbImportar.Name = "tsddbImportar";
            this.tsddbImportar.Size = new System.Drawing.Size(75, 25);
            this.tsddbImportar.TabIndex = 4;
            this.tsddbImportar.Text = "Importar";
            this.tsddbImportar.ContextMenuStrip = this.cmsImportar;
            this.tsddbImportar.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tsddbImportar_MouseClick);
            // 
            // tsbImprimirSolicitud
            // 
            this.tsbImprimirSolicitud.Location = new System.Drawing.Point(168, 6);
            this.tsbImprimirSolicitud.Name = "tsbImprimirSolicitud";
            this.tsbImprimirSolicitud.Size = new System.Drawing.Size(75, 25);
            this.tsbImprimirSolicitud.TabIndex = 5;
            this.tsbImprimirSolicitud.Text = "Imprimir";
            this.tsbImprimirSolicitud.Click += new System.EventHandler(this.tsbImprimirSolicitud_Click);
            // 
            // tsbGuardarSolicitud
            // 
            this.tsbGuardarSolicitud.Location = new System.Drawing.Point(87, 6);
            this.tsbGuardarSolicitud.Name = "tsbGuardarSolicitud";
            this.tsbGuardarSolicitud.Size = new System.Drawing.Size(75, 25);
            this.tsbGuardarSolicitud.TabIndex = 6;
            this.tsbGuardarSolicitud.Text = "Guardar";
            this.tsbGuardarSolicitud.Click += new System.EventHandler(this.tsbGuardarSolicitud_Click);
            this.tsbGuardarSolicitud.ContextMenuStrip = this.cmsGuardar;
            // 
            // tsbCerrarSolicitud
            // 
            this.tsbCerrarSolicitud.Location = new System.Drawing.Point(848, 6);
            this.tsbCerrarSolicitud.Name = "tsbCerrarSolicitud";
            this.tsbCerrarSolicitud.Size = new System.Drawing.Size(75, 25);
            this.tsbCerrarSolicitud.TabIndex = 7;
            this.tsbCerrarSolicitud.Text = "Cerrar";
            this.tsbCerrarSolicitud.Click += new System.EventHandler(this.tsbCerrarSolicitud_Click);
            // 
            // tsbGenerarOCEnSolicitud
            // 
            this.tsbGenerarOCEnSolicitud.Location = new System.Drawing.Point(929, 6);
            this.tsbGenerarOCEnSolicitud.Name = "tsbGenerarOCEnSolicitud";
            this.tsbGenerarOCEnSolicitud.Size = new System.Drawing.Size(65, 25);
            this.tsbGenerarOCEnSolicitud.TabIndex = 12;
            this.tsbGenerarOCEnSolicitud.Text = "Generar OC";
            this.tsbGenerarOCEnSolicitud.Click += new System.EventHandler(this.tsbGenerarOCEnSolicitud_Click);
            // 
            // cmsGuardar
            // 
            this.cmsGuardar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.guardarYGenerarOrdenCompraToolStripMenuItem});
            this.cmsGuardar.Name = "cmsGuardar";
            // 
            // guardarYGenerarOrdenCompraToolStripMenuItem
            // 
            this.guardarYGenerarOrdenCompraToolStripMenuItem.Name = "guardarYGenerarOrdenCompraToolStripMenuItem";
            this.guardarYGenerarOrdenCompraToolStripMenuItem.Text = "Guardar y generar orden de compra";
            this.guardarYGenerarOrdenCompraToolStripMenuItem.Click += new System.EventHandler(this.guardarYGenerarOrdenCompraToolStripMenuItem_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 9);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(4, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(6, 37);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 25);
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // tsbConsolidar
            // 
            this.tsbConsolidar.Location = new System.Drawing.Point(554, 6);
            this.tsbConsolidar.Name = "tsbConsolidar";
            this.tsbConsolidar.Size = new System.Drawing.Size(82, 25);
            this.tsbConsolidar.TabIndex = 9;
            this.tsbConsolidar.Text = "Consolidar";
            this.tsbConsolidar.Click += new System.EventHandler(this.tsbConsolidar_Click);
            // 
            // tsbRechazarSolicitud
            // 
            this.tsbRechazarSolicitud.Location = new System.Drawing.Point(330, 6);
            this.tsbRechazarSolicitud.Name = "tsbRechazarSolicitud";
            this.tsbRechazarSolicitud.Size = new System.Drawing.Size(75, 25);
            this.tsbRechazarSolicitud.TabIndex = 10;
            this.tsbRechazarSolicitud.Text = "Rechazar";
            this.tsbRechazarSolicitud.Click += new System.EventHandler(this.tsbRechazarSolicitud_Click);
            // 
            // tsbCrearCotizacion
            // 
            this.tsbCrearCotizacion.Location = new System.Drawing.Point(642, 6);
            this.tsbCrearCotizacion.Name = "tsbCrearCotizacion";
            this.tsbCrearCotizacion.Size = new System.Drawing.Size(119, 25);
            this.tsbCrearCotizacion.TabIndex = 11;
            this.tsbCrearCotizacion.Text = "Crear cotización";
            this.tsbCrearCotizacion.Click += new System.EventHandler(this.tsbCrearCotizacion_Click);
            // 
            // cmsImportar
            // 
            this.cmsImportar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tdmiDocExcel,
            this.tsmiDocComercial,
            this.importarTablaToolStripMenuItem});
            this.cmsImportar.Name = "cmsImportar";
            // 
            // tdmiDocExcel
            // 
            this.tdmiDocExcel.Name = "tdmiDocExcel";
            this.tdmiDocExcel.Text = "Documento de Excel";
            this.tdmiDocExcel.Click += new System.EventHandler(this.tdmiDocExcel_Click);
            // 
            // tsmiDocComercial
            // 
            this.tsmiDocComercial.Name = "tsmiDocComercial";
            this.tsmiDocComercial.Text = "Documento de CONTPAQi Comercial";
            this.tsmiDocComercial.Click += new System.EventHandler(this.tsmiDocComercial_Click);
            // 
            // importarTablaToolStripMenuItem
            // 
            this.importarTablaToolStripMenuItem.Name = "importarTablaToolStripMenuItem";
            this.importarTablaToolStripMenuItem.Text = "Importar tabla";
            this.importarTablaToolStripMenuItem.Click += new System.EventHandler(this.tsmiImportarTabla_Click);
            // 
            // cIDNotificacion
            // 
            this.cIDNotificacion.HeaderText = "ID";
            this.cIDNotificacion.Name = "cIDNotificacion";
            this.cIDNotificacion.Visible = false;
            // 
            // cIDSolicitud
            // 
            this.cIDSolicitud.HeaderText = "Solicitud";
            this.cIDSolicitud.Name = "cIDSolicitud";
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
            // panel39
            // 
            this.panel39.Controls.Add(this.txtDocumentosSolicitud);
            this.panel39.Location = new System.Drawing.Point(600, 42);
            this.panel39.Name = "panel39";
            this.panel39.Size = new System.Drawing.Size(272, 30);
            this.panel39.TabIndex = 6;
            // 
            // txtDocumentosSolicitud
            // 
            this.txtDocumentosSolicitud.Location = new System.Drawing.Point(6, 9);
            this.txtDocumentosSolicitud.Name = "txtDocumentosSolicitud";
            this.txtDocumentosSolicitud.Size = new System.Drawing.Size(260, 15);
            this.txtDocumentosSolicitud.TabIndex = 0;
            this.txtDocumentosSolicitud.Text = "";
            this.txtDocumentosSolicitud.AutoSize = false;
            // 
            // panel40
            // 
            this.panel40.Controls.Add(this.label14);
            this.panel40.Location = new System.Drawing.Point(442, 42);
            this.panel40.Name = "panel40";
            this.panel40.Size = new System.Drawing.Size(152, 30);
            this.panel40.TabIndex = 7;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 9);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(140, 15);
            this.label14.TabIndex = 0;
            this.label14.Text = "Documentos adjuntos:";
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.label4);
            this.panel15.Location = new System.Drawing.Point(6, 6);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(312, 30);
            this.panel15.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(300, 15);
            this.label4.TabIndex = 0;
            this.label4.Text = "Observaciones del proyecto:";
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(4, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "";
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.Observaciones);
            this.panel14.Location = new System.Drawing.Point(6, 158);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(312, 30);
            this.panel14.TabIndex = 3;
            // 
            // Observaciones
            // 
            this.Observaciones.AutoSize = true;
            this.Observaciones.Location = new System.Drawing.Point(6, 9);
            this.Observaciones.Name = "Observaciones";
            this.Observaciones.Size = new System.Drawing.Size(300, 15);
            this.Observaciones.TabIndex = 0;
            this.Observaciones.Text = "Observaciones de la solicitud:";
            this.Observaciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // frmSolicitud
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Controls.Add(this.tcSolicitud);
            this.Controls.Add(this.plBarra);
            this.Name = "frmSolicitud";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Solicitud de compra";
            this.Load += new System.EventHandler(this.frmSolicitud_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgLista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotificacionSolicitudes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tcSolicitud.ResumeLayout(false);
            this.tpDocumento.ResumeLayout(false);
            this.tpDocumento.PerformLayout();
            this.tpProyecto.ResumeLayout(false);
            this.tpProyecto.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel30.ResumeLayout(false);
            this.panel30.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.plDatosClasificacion.ResumeLayout(false);
            this.plDatosClasificacion.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tpNotificaciones.ResumeLayout(false);
            this.tpNotificaciones.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.plBarra.ResumeLayout(false);
            this.plBarra.PerformLayout();
            this.cmsImportar.ResumeLayout(false);
            this.cmsGuardar.ResumeLayout(false);
            this.panel39.ResumeLayout(false);
            this.panel39.PerformLayout();
            this.panel40.ResumeLayout(false);
            this.panel40.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.Button tsbGenerarOCEnSolicitud;
        private System.Windows.Forms.ContextMenuStrip cmsGuardar;
        private System.Windows.Forms.ToolStripMenuItem guardarYGenerarOrdenCompraToolStripMenuItem;
    }
}
