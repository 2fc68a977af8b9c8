namespace Sistema_Presupuesto
{
    partial class frmFirmas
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFirmas));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dgFirmasAsignadasSolicitud = new System.Windows.Forms.DataGridView();
            this.dgUsuariosDisponiblesSolicitud = new System.Windows.Forms.DataGridView();
            this.btnAsignarUsuario = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.dgFirmasAsignadasIncremento = new System.Windows.Forms.DataGridView();
            this.dgUsuariosDisponiblesIncremento = new System.Windows.Forms.DataGridView();
            this.label13 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.dgFirmasAsignadasTraspasos = new System.Windows.Forms.DataGridView();
            this.dgUsuariosDisponiblesTraspasos = new System.Windows.Forms.DataGridView();
            this.label15 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.dgFirmasAsignadasDisminuciones = new System.Windows.Forms.DataGridView();
            this.dgUsuariosDisponiblesDisminuciones = new System.Windows.Forms.DataGridView();
            this.label18 = new System.Windows.Forms.Label();
            this.button5 = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tslFirmasAutorizacion = new System.Windows.Forms.ToolStripLabel();
            this.tsbCerrarFirmasAutorizacion = new System.Windows.Forms.ToolStripButton();
            this.tsbGuardarFirmasAutorizacion = new System.Windows.Forms.ToolStripButton();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgFirmasAsignadasSolicitud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgUsuariosDisponiblesSolicitud)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgFirmasAsignadasIncremento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgUsuariosDisponiblesIncremento)).BeginInit();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgFirmasAsignadasTraspasos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgUsuariosDisponiblesTraspasos)).BeginInit();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgFirmasAsignadasDisminuciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgUsuariosDisponiblesDisminuciones)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(12, 66);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(524, 281);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.dgFirmasAsignadasSolicitud);
            this.tabPage2.Controls.Add(this.dgUsuariosDisponiblesSolicitud);
            this.tabPage2.Controls.Add(this.btnAsignarUsuario);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Location = new System.Drawing.Point(4, 30);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(516, 247);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Autorización Solicitudes";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(12, 215);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(414, 17);
            this.label7.TabIndex = 21;
            this.label7.Text = "Nota: Los usuarios en orden descendente son Usuarios que autorizan.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(274, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(168, 21);
            this.label6.TabIndex = 20;
            this.label6.Text = "Usuario Asignados";
            // 
            // dgFirmasAsignadasSolicitud
            // 
            this.dgFirmasAsignadasSolicitud.AllowUserToAddRows = false;
            this.dgFirmasAsignadasSolicitud.AllowUserToDeleteRows = false;
            this.dgFirmasAsignadasSolicitud.AllowUserToResizeRows = false;
            this.dgFirmasAsignadasSolicitud.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgFirmasAsignadasSolicitud.Location = new System.Drawing.Point(278, 35);
            this.dgFirmasAsignadasSolicitud.MultiSelect = false;
            this.dgFirmasAsignadasSolicitud.Name = "dgFirmasAsignadasSolicitud";
            this.dgFirmasAsignadasSolicitud.ReadOnly = true;
            this.dgFirmasAsignadasSolicitud.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgFirmasAsignadasSolicitud.Size = new System.Drawing.Size(215, 160);
            this.dgFirmasAsignadasSolicitud.TabIndex = 19;
            this.dgFirmasAsignadasSolicitud.DoubleClick += new System.EventHandler(this.dgFirmasAsignadasSolicitud_DoubleClick);
            // 
            // dgUsuariosDisponiblesSolicitud
            // 
            this.dgUsuariosDisponiblesSolicitud.AllowUserToAddRows = false;
            this.dgUsuariosDisponiblesSolicitud.AllowUserToDeleteRows = false;
            this.dgUsuariosDisponiblesSolicitud.AllowUserToResizeRows = false;
            this.dgUsuariosDisponiblesSolicitud.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgUsuariosDisponiblesSolicitud.Location = new System.Drawing.Point(15, 35);
            this.dgUsuariosDisponiblesSolicitud.MultiSelect = false;
            this.dgUsuariosDisponiblesSolicitud.Name = "dgUsuariosDisponiblesSolicitud";
            this.dgUsuariosDisponiblesSolicitud.ReadOnly = true;
            this.dgUsuariosDisponiblesSolicitud.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgUsuariosDisponiblesSolicitud.Size = new System.Drawing.Size(215, 160);
            this.dgUsuariosDisponiblesSolicitud.TabIndex = 17;
            this.dgUsuariosDisponiblesSolicitud.DoubleClick += new System.EventHandler(this.dgUsuariosDisponiblesSolicitud_DoubleClick);
            // 
            // btnAsignarUsuario
            // 
            this.btnAsignarUsuario.Image = global::Sistema_Presupuesto.Properties.Resources.contenidoSiguiente;
            this.btnAsignarUsuario.Location = new System.Drawing.Point(236, 98);
            this.btnAsignarUsuario.Name = "btnAsignarUsuario";
            this.btnAsignarUsuario.Size = new System.Drawing.Size(36, 40);
            this.btnAsignarUsuario.TabIndex = 18;
            this.btnAsignarUsuario.UseVisualStyleBackColor = true;
            this.btnAsignarUsuario.Click += new System.EventHandler(this.btnAsignarFacturasPedimento_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(154, 21);
            this.label1.TabIndex = 5;
            this.label1.Text = "Usuarios Sistema";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.label4);
            this.tabPage4.Controls.Add(this.label12);
            this.tabPage4.Controls.Add(this.dgFirmasAsignadasIncremento);
            this.tabPage4.Controls.Add(this.dgUsuariosDisponiblesIncremento);
            this.tabPage4.Controls.Add(this.label13);
            this.tabPage4.Controls.Add(this.button3);
            this.tabPage4.Location = new System.Drawing.Point(4, 30);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(516, 247);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.Text = "Autorización Aumentos";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(13, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(339, 13);
            this.label4.TabIndex = 39;
            this.label4.Text = "Nota: Los usuarios en orden descendente son Usuarios que autorizan.";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(284, 55);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(168, 21);
            this.label12.TabIndex = 38;
            this.label12.Text = "Usuario Asignados";
            // 
            // dgFirmasAsignadasIncremento
            // 
            this.dgFirmasAsignadasIncremento.AllowUserToAddRows = false;
            this.dgFirmasAsignadasIncremento.AllowUserToDeleteRows = false;
            this.dgFirmasAsignadasIncremento.AllowUserToResizeRows = false;
            this.dgFirmasAsignadasIncremento.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgFirmasAsignadasIncremento.Location = new System.Drawing.Point(287, 71);
            this.dgFirmasAsignadasIncremento.MultiSelect = false;
            this.dgFirmasAsignadasIncremento.Name = "dgFirmasAsignadasIncremento";
            this.dgFirmasAsignadasIncremento.ReadOnly = true;
            this.dgFirmasAsignadasIncremento.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgFirmasAsignadasIncremento.Size = new System.Drawing.Size(215, 160);
            this.dgFirmasAsignadasIncremento.TabIndex = 37;
            this.dgFirmasAsignadasIncremento.DoubleClick += new System.EventHandler(this.dgFirmasAsignadasIncremento_DoubleClick);
            // 
            // dgUsuariosDisponiblesIncremento
            // 
            this.dgUsuariosDisponiblesIncremento.AllowUserToAddRows = false;
            this.dgUsuariosDisponiblesIncremento.AllowUserToDeleteRows = false;
            this.dgUsuariosDisponiblesIncremento.AllowUserToResizeRows = false;
            this.dgUsuariosDisponiblesIncremento.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgUsuariosDisponiblesIncremento.Location = new System.Drawing.Point(16, 71);
            this.dgUsuariosDisponiblesIncremento.MultiSelect = false;
            this.dgUsuariosDisponiblesIncremento.Name = "dgUsuariosDisponiblesIncremento";
            this.dgUsuariosDisponiblesIncremento.ReadOnly = true;
            this.dgUsuariosDisponiblesIncremento.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgUsuariosDisponiblesIncremento.Size = new System.Drawing.Size(215, 160);
            this.dgUsuariosDisponiblesIncremento.TabIndex = 35;
            this.dgUsuariosDisponiblesIncremento.DoubleClick += new System.EventHandler(this.dgUsuariosDisponiblesIncremento_DoubleClick);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(13, 55);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(154, 21);
            this.label13.TabIndex = 34;
            this.label13.Text = "Usuarios Sistema";
            // 
            // button3
            // 
            this.button3.Image = global::Sistema_Presupuesto.Properties.Resources.contenidoSiguiente;
            this.button3.Location = new System.Drawing.Point(240, 130);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(36, 40);
            this.button3.TabIndex = 36;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.label5);
            this.tabPage5.Controls.Add(this.label14);
            this.tabPage5.Controls.Add(this.dgFirmasAsignadasTraspasos);
            this.tabPage5.Controls.Add(this.dgUsuariosDisponiblesTraspasos);
            this.tabPage5.Controls.Add(this.label15);
            this.tabPage5.Controls.Add(this.button4);
            this.tabPage5.Location = new System.Drawing.Point(4, 30);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(516, 247);
            this.tabPage5.TabIndex = 5;
            this.tabPage5.Text = "Autorización Traspasos";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(13, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(330, 13);
            this.label5.TabIndex = 45;
            this.label5.Text = "Nota: Los usuarios en orden descendente son Usuarios que autorizan.";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(284, 55);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(168, 21);
            this.label14.TabIndex = 44;
            this.label14.Text = "Usuario Asignados";
            // 
            // dgFirmasAsignadasTraspasos
            // 
            this.dgFirmasAsignadasTraspasos.AllowUserToAddRows = false;
            this.dgFirmasAsignadasTraspasos.AllowUserToDeleteRows = false;
            this.dgFirmasAsignadasTraspasos.AllowUserToResizeRows = false;
            this.dgFirmasAsignadasTraspasos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgFirmasAsignadasTraspasos.Location = new System.Drawing.Point(287, 71);
            this.dgFirmasAsignadasTraspasos.MultiSelect = false;
            this.dgFirmasAsignadasTraspasos.Name = "dgFirmasAsignadasTraspasos";
            this.dgFirmasAsignadasTraspasos.ReadOnly = true;
            this.dgFirmasAsignadasTraspasos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgFirmasAsignadasTraspasos.Size = new System.Drawing.Size(215, 160);
            this.dgFirmasAsignadasTraspasos.TabIndex = 43;
            this.dgFirmasAsignadasTraspasos.DoubleClick += new System.EventHandler(this.dgFirmasAsignadasTraspasos_DoubleClick);
            // 
            // dgUsuariosDisponiblesTraspasos
            // 
            this.dgUsuariosDisponiblesTraspasos.AllowUserToAddRows = false;
            this.dgUsuariosDisponiblesTraspasos.AllowUserToDeleteRows = false;
            this.dgUsuariosDisponiblesTraspasos.AllowUserToResizeRows = false;
            this.dgUsuariosDisponiblesTraspasos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgUsuariosDisponiblesTraspasos.Location = new System.Drawing.Point(16, 71);
            this.dgUsuariosDisponiblesTraspasos.MultiSelect = false;
            this.dgUsuariosDisponiblesTraspasos.Name = "dgUsuariosDisponiblesTraspasos";
            this.dgUsuariosDisponiblesTraspasos.ReadOnly = true;
            this.dgUsuariosDisponiblesTraspasos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgUsuariosDisponiblesTraspasos.Size = new System.Drawing.Size(215, 160);
            this.dgUsuariosDisponiblesTraspasos.TabIndex = 41;
            this.dgUsuariosDisponiblesTraspasos.DoubleClick += new System.EventHandler(this.dgUsuariosDisponiblesTraspasos_DoubleClick);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(13, 55);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(154, 21);
            this.label15.TabIndex = 40;
            this.label15.Text = "Usuarios Sistema";
            // 
            // button4
            // 
            this.button4.Image = global::Sistema_Presupuesto.Properties.Resources.contenidoSiguiente;
            this.button4.Location = new System.Drawing.Point(240, 130);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(36, 40);
            this.button4.TabIndex = 42;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.label16);
            this.tabPage6.Controls.Add(this.label17);
            this.tabPage6.Controls.Add(this.dgFirmasAsignadasDisminuciones);
            this.tabPage6.Controls.Add(this.dgUsuariosDisponiblesDisminuciones);
            this.tabPage6.Controls.Add(this.label18);
            this.tabPage6.Controls.Add(this.button5);
            this.tabPage6.Location = new System.Drawing.Point(4, 30);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(516, 247);
            this.tabPage6.TabIndex = 6;
            this.tabPage6.Text = "Autorización Disminuciones";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(13, 19);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(349, 13);
            this.label16.TabIndex = 51;
            this.label16.Text = "Nota: Los usuarios en orden descendente son Usuarios que autorizan.";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(283, 47);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(168, 21);
            this.label17.TabIndex = 50;
            this.label17.Text = "Usuario Asignados";
            // 
            // dgFirmasAsignadasDisminuciones
            // 
            this.dgFirmasAsignadasDisminuciones.AllowUserToAddRows = false;
            this.dgFirmasAsignadasDisminuciones.AllowUserToDeleteRows = false;
            this.dgFirmasAsignadasDisminuciones.AllowUserToResizeRows = false;
            this.dgFirmasAsignadasDisminuciones.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgFirmasAsignadasDisminuciones.Location = new System.Drawing.Point(287, 71);
            this.dgFirmasAsignadasDisminuciones.MultiSelect = false;
            this.dgFirmasAsignadasDisminuciones.Name = "dgFirmasAsignadasDisminuciones";
            this.dgFirmasAsignadasDisminuciones.ReadOnly = true;
            this.dgFirmasAsignadasDisminuciones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgFirmasAsignadasDisminuciones.Size = new System.Drawing.Size(215, 160);
            this.dgFirmasAsignadasDisminuciones.TabIndex = 49;
            this.dgFirmasAsignadasDisminuciones.DoubleClick += new System.EventHandler(this.dgFirmasAsignadasDisminuciones_DoubleClick);
            // 
            // dgUsuariosDisponiblesDisminuciones
            // 
            this.dgUsuariosDisponiblesDisminuciones.AllowUserToAddRows = false;
            this.dgUsuariosDisponiblesDisminuciones.AllowUserToDeleteRows = false;
            this.dgUsuariosDisponiblesDisminuciones.AllowUserToResizeRows = false;
            this.dgUsuariosDisponiblesDisminuciones.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgUsuariosDisponiblesDisminuciones.Location = new System.Drawing.Point(16, 71);
            this.dgUsuariosDisponiblesDisminuciones.MultiSelect = false;
            this.dgUsuariosDisponiblesDisminuciones.Name = "dgUsuariosDisponiblesDisminuciones";
            this.dgUsuariosDisponiblesDisminuciones.ReadOnly = true;
            this.dgUsuariosDisponiblesDisminuciones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgUsuariosDisponiblesDisminuciones.Size = new System.Drawing.Size(215, 160);
            this.dgUsuariosDisponiblesDisminuciones.TabIndex = 47;
            this.dgUsuariosDisponiblesDisminuciones.DoubleClick += new System.EventHandler(this.dgUsuariosDisponiblesDisminuciones_DoubleClick);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 47);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(154, 21);
            this.label18.TabIndex = 46;
            this.label18.Text = "Usuarios Sistema";
            // 
            // button5
            // 
            this.button5.Image = global::Sistema_Presupuesto.Properties.Resources.contenidoSiguiente;
            this.button5.Location = new System.Drawing.Point(240, 130);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(36, 40);
            this.button5.TabIndex = 48;
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslFirmasAutorizacion,
            this.tsbCerrarFirmasAutorizacion,
            this.tsbGuardarFirmasAutorizacion});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(551, 53);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tslFirmasAutorizacion
            // 
            this.tslFirmasAutorizacion.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.tslFirmasAutorizacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslFirmasAutorizacion.Image = global::Sistema_Presupuesto.Properties.Resources.FirmasAutorizacionL;
            this.tslFirmasAutorizacion.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tslFirmasAutorizacion.Name = "tslFirmasAutorizacion";
            this.tslFirmasAutorizacion.Size = new System.Drawing.Size(255, 50);
            this.tslFirmasAutorizacion.Text = "Firmas Autorización";
            // 
            // tsbCerrarFirmasAutorizacion
            // 
            this.tsbCerrarFirmasAutorizacion.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbCerrarFirmasAutorizacion.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbCerrarFirmasAutorizacion.Image = global::Sistema_Presupuesto.Properties.Resources.cancelar;
            this.tsbCerrarFirmasAutorizacion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCerrarFirmasAutorizacion.Name = "tsbCerrarFirmasAutorizacion";
            this.tsbCerrarFirmasAutorizacion.Size = new System.Drawing.Size(74, 50);
            this.tsbCerrarFirmasAutorizacion.Text = "&Salir";
            this.tsbCerrarFirmasAutorizacion.Click += new System.EventHandler(this.tsbCerrarFirmasAutorizacion_Click);
            // 
            // tsbGuardarFirmasAutorizacion
            // 
            this.tsbGuardarFirmasAutorizacion.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbGuardarFirmasAutorizacion.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbGuardarFirmasAutorizacion.Image = global::Sistema_Presupuesto.Properties.Resources.aceptar;
            this.tsbGuardarFirmasAutorizacion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbGuardarFirmasAutorizacion.Name = "tsbGuardarFirmasAutorizacion";
            this.tsbGuardarFirmasAutorizacion.Size = new System.Drawing.Size(87, 50);
            this.tsbGuardarFirmasAutorizacion.Text = "&Guardar";
            this.tsbGuardarFirmasAutorizacion.Click += new System.EventHandler(this.tsbGuardarFormasAutorizacion_Click);
            // 
            // frmFirmas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(551, 358);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmFirmas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Firmas Autorización";
            this.Load += new System.EventHandler(this.frmFirmas_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgFirmasAsignadasSolicitud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgUsuariosDisponiblesSolicitud)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgFirmasAsignadasIncremento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgUsuariosDisponiblesIncremento)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgFirmasAsignadasTraspasos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgUsuariosDisponiblesTraspasos)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgFirmasAsignadasDisminuciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgUsuariosDisponiblesDisminuciones)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgFirmasAsignadasSolicitud;
        private System.Windows.Forms.DataGridView dgUsuariosDisponiblesSolicitud;
        private System.Windows.Forms.Button btnAsignarUsuario;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.DataGridView dgFirmasAsignadasIncremento;
        private System.Windows.Forms.DataGridView dgUsuariosDisponiblesIncremento;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.DataGridView dgFirmasAsignadasTraspasos;
        private System.Windows.Forms.DataGridView dgUsuariosDisponiblesTraspasos;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.DataGridView dgFirmasAsignadasDisminuciones;
        private System.Windows.Forms.DataGridView dgUsuariosDisponiblesDisminuciones;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel tslFirmasAutorizacion;
        public System.Windows.Forms.ToolStripButton tsbCerrarFirmasAutorizacion;
        public System.Windows.Forms.ToolStripButton tsbGuardarFirmasAutorizacion;
    }
}
