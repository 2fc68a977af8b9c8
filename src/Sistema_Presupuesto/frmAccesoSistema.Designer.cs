namespace Sistema_Presupuesto
{
    partial class frmAccesoSistema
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

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAccesoSistema));
            this.lblUsuario = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtUsuario = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.LinkLabel2 = new System.Windows.Forms.LinkLabel();
            this.lLPagina = new System.Windows.Forms.LinkLabel();
            this.cachedRptSolicitud1 = new Sistema_Presupuesto.CachedRptSolicitud();
            this.cachedRptSolicitud2 = new Sistema_Presupuesto.CachedRptSolicitud();
            this.cachedRptSolicitud3 = new Sistema_Presupuesto.CachedRptSolicitud();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pbLogoInicio = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgvEmpresas = new System.Windows.Forms.DataGridView();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.pcEmpresas = new System.Windows.Forms.PictureBox();
            this.btnConfiguracionA = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblEmpresas = new System.Windows.Forms.Label();
            this.chkModiPass = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoInicio)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmpresas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcEmpresas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // lblUsuario
            // 
            this.lblUsuario.AutoSize = true;
            this.lblUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsuario.Location = new System.Drawing.Point(41, 146);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Size = new System.Drawing.Size(64, 20);
            this.lblUsuario.TabIndex = 3;
            this.lblUsuario.Text = "Usuario:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(309, 146);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "Contraseña:";
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.Location = new System.Drawing.Point(313, 169);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(218, 26);
            this.txtPassword.TabIndex = 1;
            // 
            // txtUsuario
            // 
            this.txtUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUsuario.Location = new System.Drawing.Point(45, 169);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(218, 26);
            this.txtUsuario.TabIndex = 0;
            // 
            // Label4
            // 
            this.Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.Label4.Location = new System.Drawing.Point(143, 10);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(258, 18);
            this.Label4.TabIndex = 13;
            this.Label4.Text = "Para mayor información visite:";
            this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LinkLabel2
            // 
            this.LinkLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.LinkLabel2.Location = new System.Drawing.Point(146, 46);
            this.LinkLabel2.Name = "LinkLabel2";
            this.LinkLabel2.Size = new System.Drawing.Size(255, 22);
            this.LinkLabel2.TabIndex = 1;
            this.LinkLabel2.TabStop = true;
            this.LinkLabel2.Text = "contacto@proveedor-sistemas.example";
            this.LinkLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lLPagina
            // 
            this.lLPagina.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lLPagina.Location = new System.Drawing.Point(146, 28);
            this.lLPagina.Name = "lLPagina";
            this.lLPagina.Size = new System.Drawing.Size(255, 18);
            this.lLPagina.TabIndex = 0;
            this.lLPagina.TabStop = true;
            this.lLPagina.Text = "http://www.proveedor-sistemas.example";
            this.lLPagina.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lLPagina.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lLPagina_LinkClicked);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pbLogoInicio);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.panel1.Size = new System.Drawing.Size(541, 137);
            this.panel1.TabIndex = 21;
            // 
            // pbLogoInicio
            // 
            this.pbLogoInicio.BackColor = System.Drawing.Color.White;
            this.pbLogoInicio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbLogoInicio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbLogoInicio.Image = global::Sistema_Presupuesto.Properties.Resources.SELBEVEXLogo01032021;
            this.pbLogoInicio.Location = new System.Drawing.Point(0, 10);
            this.pbLogoInicio.Name = "pbLogoInicio";
            this.pbLogoInicio.Size = new System.Drawing.Size(541, 117);
            this.pbLogoInicio.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLogoInicio.TabIndex = 20;
            this.pbLogoInicio.TabStop = false;
            this.pbLogoInicio.Click += new System.EventHandler(this.pbLogoInicio_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.LinkLabel2);
            this.panel2.Controls.Add(this.Label4);
            this.panel2.Controls.Add(this.lLPagina);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 436);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(541, 84);
            this.panel2.TabIndex = 22;
            // 
            // dgvEmpresas
            // 
            this.dgvEmpresas.AllowUserToAddRows = false;
            this.dgvEmpresas.AllowUserToDeleteRows = false;
            this.dgvEmpresas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEmpresas.Location = new System.Drawing.Point(12, 240);
            this.dgvEmpresas.Name = "dgvEmpresas";
            this.dgvEmpresas.ReadOnly = true;
            this.dgvEmpresas.Size = new System.Drawing.Size(519, 146);
            this.dgvEmpresas.TabIndex = 2;
            this.dgvEmpresas.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEmpresas_CellDoubleClick);
            this.dgvEmpresas.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvEmpresas_KeyDown);
            this.dgvEmpresas.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvEmpresas_KeyPress);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAceptar.Image = global::Sistema_Presupuesto.Properties.Resources.aceptar;
            this.btnAceptar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAceptar.Location = new System.Drawing.Point(312, 392);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(107, 30);
            this.btnAceptar.TabIndex = 3;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.Image = global::Sistema_Presupuesto.Properties.Resources.cancelar;
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.Location = new System.Drawing.Point(425, 392);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(106, 30);
            this.btnCancelar.TabIndex = 4;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // pcEmpresas
            // 
            this.pcEmpresas.BackColor = System.Drawing.Color.Transparent;
            this.pcEmpresas.Image = global::Sistema_Presupuesto.Properties.Resources.empresa;
            this.pcEmpresas.Location = new System.Drawing.Point(12, 208);
            this.pcEmpresas.Name = "pcEmpresas";
            this.pcEmpresas.Size = new System.Drawing.Size(26, 26);
            this.pcEmpresas.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcEmpresas.TabIndex = 24;
            this.pcEmpresas.TabStop = false;
            // 
            // btnConfiguracionA
            // 
            this.btnConfiguracionA.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnConfiguracionA.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfiguracionA.Image = global::Sistema_Presupuesto.Properties.Resources.ConfigAccesoA;
            this.btnConfiguracionA.Location = new System.Drawing.Point(12, 392);
            this.btnConfiguracionA.Name = "btnConfiguracionA";
            this.btnConfiguracionA.Size = new System.Drawing.Size(30, 30);
            this.btnConfiguracionA.TabIndex = 19;
            this.btnConfiguracionA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConfiguracionA.UseVisualStyleBackColor = true;
            this.btnConfiguracionA.Click += new System.EventHandler(this.btnConfiguracionA_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = global::Sistema_Presupuesto.Properties.Resources.usuario;
            this.pictureBox3.Location = new System.Drawing.Point(12, 169);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(26, 26);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 18;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = global::Sistema_Presupuesto.Properties.Resources.contenidoCandado;
            this.pictureBox2.Location = new System.Drawing.Point(280, 169);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(26, 26);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 9;
            this.pictureBox2.TabStop = false;
            // 
            // lblEmpresas
            // 
            this.lblEmpresas.AutoSize = true;
            this.lblEmpresas.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmpresas.Location = new System.Drawing.Point(41, 214);
            this.lblEmpresas.Name = "lblEmpresas";
            this.lblEmpresas.Size = new System.Drawing.Size(81, 20);
            this.lblEmpresas.TabIndex = 25;
            this.lblEmpresas.Text = "Empresas";
            // 
            // chkModiPass
            // 
            this.chkModiPass.AutoSize = true;
            this.chkModiPass.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.chkModiPass.Location = new System.Drawing.Point(48, 396);
            this.chkModiPass.Name = "chkModiPass";
            this.chkModiPass.Size = new System.Drawing.Size(176, 24);
            this.chkModiPass.TabIndex = 26;
            this.chkModiPass.Text = "Modificar contraseña";
            this.chkModiPass.UseVisualStyleBackColor = true;
            // 
            // frmAccesoSistema
            // 
            this.AcceptButton = this.btnAceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(541, 520);
            this.Controls.Add(this.chkModiPass);
            this.Controls.Add(this.lblEmpresas);
            this.Controls.Add(this.pcEmpresas);
            this.Controls.Add(this.dgvEmpresas);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnConfiguracionA);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.txtUsuario);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblUsuario);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAccesoSistema";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Acceso al Sistema";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAccesoSistema_FormClosing);
            this.Load += new System.EventHandler(this.frmAccesoSistema_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoInicio)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmpresas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcEmpresas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Label lblUsuario;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtUsuario;
        internal System.Windows.Forms.PictureBox pictureBox2;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.LinkLabel LinkLabel2;
        internal System.Windows.Forms.LinkLabel lLPagina;
        private CachedRptSolicitud cachedRptSolicitud1;
        private CachedRptSolicitud cachedRptSolicitud2;
        private CachedRptSolicitud cachedRptSolicitud3;
        internal System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Button btnConfiguracionA;
        private System.Windows.Forms.PictureBox pbLogoInicio;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView dgvEmpresas;
        internal System.Windows.Forms.PictureBox pcEmpresas;
        private System.Windows.Forms.Label lblEmpresas;
        private System.Windows.Forms.CheckBox chkModiPass;
    }
}
