namespace Sistema_Presupuesto
{
    partial class FrmFirmaAutoriza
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFirmaAutoriza));
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkEnviarMe = new System.Windows.Forms.CheckBox();
            this.btnNotiTodos = new System.Windows.Forms.Button();
            this.btnEnviarNotificacion = new System.Windows.Forms.Button();
            this.dgvUsuariosFirma = new System.Windows.Forms.DataGridView();
            this.IDConfigF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IDUSUARIO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreUsuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ESTADOOC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnHabilitarAutorizacion = new System.Windows.Forms.Button();
            this.txtUsuario = new System.Windows.Forms.TextBox();
            this.lb = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFirma = new System.Windows.Forms.TextBox();
            this.tsBarra = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbCerrarConfiguraciones = new System.Windows.Forms.ToolStripButton();
            this.btnAutorizarFirma = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUsuariosFirma)).BeginInit();
            this.tsBarra.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(17, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(381, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Seleccione el usuario para remitir la orden de compra";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkEnviarMe);
            this.groupBox1.Controls.Add(this.btnNotiTodos);
            this.groupBox1.Controls.Add(this.btnEnviarNotificacion);
            this.groupBox1.Controls.Add(this.dgvUsuariosFirma);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnHabilitarAutorizacion);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(12, 62);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(414, 188);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Usuarios";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // chkEnviarMe
            // 
            this.chkEnviarMe.AutoSize = true;
            this.chkEnviarMe.Enabled = false;
            this.chkEnviarMe.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.chkEnviarMe.Location = new System.Drawing.Point(240, 20);
            this.chkEnviarMe.Name = "chkEnviarMe";
            this.chkEnviarMe.Size = new System.Drawing.Size(158, 24);
            this.chkEnviarMe.TabIndex = 8;
            this.chkEnviarMe.Text = "Enviarme una copia";
            this.chkEnviarMe.UseVisualStyleBackColor = true;
            this.chkEnviarMe.Visible = false;
            // 
            // btnNotiTodos
            // 
            this.btnNotiTodos.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNotiTodos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNotiTodos.Location = new System.Drawing.Point(252, 141);
            this.btnNotiTodos.Name = "btnNotiTodos";
            this.btnNotiTodos.Size = new System.Drawing.Size(146, 31);
            this.btnNotiTodos.TabIndex = 7;
            this.btnNotiTodos.Text = "Notificar a todos";
            this.btnNotiTodos.UseVisualStyleBackColor = true;
            this.btnNotiTodos.Click += new System.EventHandler(this.btnNotiTodos_Click);
            // 
            // btnEnviarNotificacion
            // 
            this.btnEnviarNotificacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEnviarNotificacion.Image = global::Sistema_Presupuesto.Properties.Resources.enviarNotificacion;
            this.btnEnviarNotificacion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEnviarNotificacion.Location = new System.Drawing.Point(134, 141);
            this.btnEnviarNotificacion.Name = "btnEnviarNotificacion";
            this.btnEnviarNotificacion.Size = new System.Drawing.Size(110, 31);
            this.btnEnviarNotificacion.TabIndex = 6;
            this.btnEnviarNotificacion.Text = "Notificar";
            this.btnEnviarNotificacion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEnviarNotificacion.UseVisualStyleBackColor = true;
            this.btnEnviarNotificacion.Click += new System.EventHandler(this.btnEnviarNotificacion_Click);
            // 
            // dgvUsuariosFirma
            // 
            this.dgvUsuariosFirma.AllowUserToAddRows = false;
            this.dgvUsuariosFirma.AllowUserToDeleteRows = false;
            this.dgvUsuariosFirma.AllowUserToResizeColumns = false;
            this.dgvUsuariosFirma.AllowUserToResizeRows = false;
            this.dgvUsuariosFirma.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvUsuariosFirma.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvUsuariosFirma.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUsuariosFirma.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IDConfigF,
            this.IDUSUARIO,
            this.nombreUsuario,
            this.ESTADOOC});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvUsuariosFirma.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvUsuariosFirma.Location = new System.Drawing.Point(17, 45);
            this.dgvUsuariosFirma.MultiSelect = false;
            this.dgvUsuariosFirma.Name = "dgvUsuariosFirma";
            this.dgvUsuariosFirma.ReadOnly = true;
            this.dgvUsuariosFirma.RowHeadersVisible = false;
            this.dgvUsuariosFirma.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUsuariosFirma.Size = new System.Drawing.Size(381, 90);
            this.dgvUsuariosFirma.TabIndex = 2;
            this.dgvUsuariosFirma.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvUsuariosFirma_CellClick);
            this.dgvUsuariosFirma.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvUsuariosFirma_CellDoubleClick);
            // 
            // IDConfigF
            // 
            this.IDConfigF.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.IDConfigF.DataPropertyName = "IDConfigF";
            this.IDConfigF.HeaderText = "ID";
            this.IDConfigF.Name = "IDConfigF";
            this.IDConfigF.ReadOnly = true;
            this.IDConfigF.Visible = false;
            // 
            // IDUSUARIO
            // 
            this.IDUSUARIO.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.IDUSUARIO.DataPropertyName = "IDUsuario";
            this.IDUSUARIO.HeaderText = "IDUSUARIO";
            this.IDUSUARIO.Name = "IDUSUARIO";
            this.IDUSUARIO.ReadOnly = true;
            this.IDUSUARIO.Visible = false;
            // 
            // nombreUsuario
            // 
            this.nombreUsuario.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.nombreUsuario.DataPropertyName = "nombreUsuario";
            this.nombreUsuario.HeaderText = "Nombre";
            this.nombreUsuario.Name = "nombreUsuario";
            this.nombreUsuario.ReadOnly = true;
            this.nombreUsuario.Width = 85;
            // 
            // ESTADOOC
            // 
            this.ESTADOOC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.ESTADOOC.DataPropertyName = "ESTADO";
            this.ESTADOOC.HeaderText = "Estado";
            this.ESTADOOC.Name = "ESTADOOC";
            this.ESTADOOC.ReadOnly = true;
            this.ESTADOOC.Width = 82;
            // 
            // btnHabilitarAutorizacion
            // 
            this.btnHabilitarAutorizacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHabilitarAutorizacion.Image = global::Sistema_Presupuesto.Properties.Resources.aceptar;
            this.btnHabilitarAutorizacion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHabilitarAutorizacion.Location = new System.Drawing.Point(17, 141);
            this.btnHabilitarAutorizacion.Name = "btnHabilitarAutorizacion";
            this.btnHabilitarAutorizacion.Size = new System.Drawing.Size(110, 31);
            this.btnHabilitarAutorizacion.TabIndex = 5;
            this.btnHabilitarAutorizacion.Text = "Remitir";
            this.btnHabilitarAutorizacion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnHabilitarAutorizacion.UseVisualStyleBackColor = true;
            this.btnHabilitarAutorizacion.Click += new System.EventHandler(this.btnHabilitarAutorizacion_Click);
            // 
            // txtUsuario
            // 
            this.txtUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUsuario.Location = new System.Drawing.Point(17, 49);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(183, 26);
            this.txtUsuario.TabIndex = 0;
            // 
            // lb
            // 
            this.lb.AutoSize = true;
            this.lb.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb.Location = new System.Drawing.Point(202, 26);
            this.lb.Name = "lb";
            this.lb.Size = new System.Drawing.Size(53, 20);
            this.lb.TabIndex = 4;
            this.lb.Text = "Firma:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(13, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "Usuario:";
            // 
            // txtFirma
            // 
            this.txtFirma.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFirma.Location = new System.Drawing.Point(206, 49);
            this.txtFirma.Name = "txtFirma";
            this.txtFirma.Size = new System.Drawing.Size(192, 26);
            this.txtFirma.TabIndex = 1;
            this.txtFirma.UseSystemPasswordChar = true;
            // 
            // tsBarra
            // 
            this.tsBarra.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.tsBarra.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsBarra.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsbCerrarConfiguraciones});
            this.tsBarra.Location = new System.Drawing.Point(0, 0);
            this.tsBarra.Name = "tsBarra";
            this.tsBarra.Size = new System.Drawing.Size(438, 53);
            this.tsBarra.TabIndex = 77;
            this.tsBarra.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.Image = global::Sistema_Presupuesto.Properties.Resources.ordenesAutorizar;
            this.toolStripLabel1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(306, 50);
            this.toolStripLabel1.Text = "Autorizar Orden de Compra";
            // 
            // tsbCerrarConfiguraciones
            // 
            this.tsbCerrarConfiguraciones.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbCerrarConfiguraciones.Image = global::Sistema_Presupuesto.Properties.Resources.cancelar;
            this.tsbCerrarConfiguraciones.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCerrarConfiguraciones.Name = "tsbCerrarConfiguraciones";
            this.tsbCerrarConfiguraciones.Size = new System.Drawing.Size(74, 50);
            this.tsbCerrarConfiguraciones.Text = "Cerrar";
            this.tsbCerrarConfiguraciones.Click += new System.EventHandler(this.tsbCerrarConfiguraciones_Click);
            // 
            // btnAutorizarFirma
            // 
            this.btnAutorizarFirma.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAutorizarFirma.Image = global::Sistema_Presupuesto.Properties.Resources.aceptar;
            this.btnAutorizarFirma.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAutorizarFirma.Location = new System.Drawing.Point(288, 81);
            this.btnAutorizarFirma.Name = "btnAutorizarFirma";
            this.btnAutorizarFirma.Size = new System.Drawing.Size(110, 31);
            this.btnAutorizarFirma.TabIndex = 2;
            this.btnAutorizarFirma.Text = "Remitir";
            this.btnAutorizarFirma.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAutorizarFirma.UseVisualStyleBackColor = true;
            this.btnAutorizarFirma.Click += new System.EventHandler(this.btnAutorizarFirma_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.btnAutorizarFirma);
            this.groupBox2.Controls.Add(this.lb);
            this.groupBox2.Controls.Add(this.txtFirma);
            this.groupBox2.Controls.Add(this.txtUsuario);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(12, 261);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(414, 121);
            this.groupBox2.TabIndex = 78;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Firma de autorización";
            // 
            // FrmFirmaAutoriza
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(438, 388);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.tsBarra);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmFirmaAutoriza";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Autorizar Orden de Compra";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFirmaAutoriza_FormClosing);
            this.Load += new System.EventHandler(this.FrmFirmaAutoriza_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUsuariosFirma)).EndInit();
            this.tsBarra.ResumeLayout(false);
            this.tsBarra.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtUsuario;
        private System.Windows.Forms.Button btnAutorizarFirma;
        private System.Windows.Forms.Label lb;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtFirma;
        private System.Windows.Forms.ToolStrip tsBarra;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        public System.Windows.Forms.ToolStripButton tsbCerrarConfiguraciones;
        private System.Windows.Forms.Button btnEnviarNotificacion;
        private System.Windows.Forms.Button btnHabilitarAutorizacion;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView dgvUsuariosFirma;
        private System.Windows.Forms.DataGridViewTextBoxColumn IDConfigF;
        private System.Windows.Forms.DataGridViewTextBoxColumn IDUSUARIO;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreUsuario;
        private System.Windows.Forms.DataGridViewTextBoxColumn ESTADOOC;
        private System.Windows.Forms.Button btnNotiTodos;
        private System.Windows.Forms.CheckBox chkEnviarMe;
    }
}
