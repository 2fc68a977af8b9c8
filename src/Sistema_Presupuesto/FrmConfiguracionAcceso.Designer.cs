namespace Sistema_Presupuesto
{
    partial class FrmConfiguracionAcceso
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.tsbGuardarInfo = new System.Windows.Forms.ToolStripButton();
            this.tslProductos = new System.Windows.Forms.ToolStripLabel();
            this.lbServidor = new System.Windows.Forms.Label();
            this.txtUsuario = new System.Windows.Forms.TextBox();
            this.txtPass = new System.Windows.Forms.TextBox();
            this.cmbBD = new System.Windows.Forms.ComboBox();
            this.lbUsuario = new System.Windows.Forms.Label();
            this.txtServidor = new System.Windows.Forms.TextBox();
            this.lbPassword = new System.Windows.Forms.Label();
            this.lbBD = new System.Windows.Forms.Label();
            this.lbRutaEmpresa = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtRutaEmpresa = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPassComercial = new System.Windows.Forms.TextBox();
            this.txtUsuarioComercial = new System.Windows.Forms.TextBox();
            this.btnCargarBD = new System.Windows.Forms.Button();
            this.btnBuscarRutaE = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.txtUsuarioConta = new System.Windows.Forms.TextBox();
            this.txtPassWConta = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.tsbGuardarInfo,
            this.tslProductos});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Size = new System.Drawing.Size(451, 28);
            this.toolStrip1.TabIndex = 11;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Text = "Cerrar";
            this.toolStripButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton1.Image = global::Sistema_Presupuesto.Properties.Resources.cancelar;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Size = new System.Drawing.Size(74, 25);
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // tsbGuardarInfo
            // 
            this.tsbGuardarInfo.Text = "Guardar";
            this.tsbGuardarInfo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbGuardarInfo.Image = global::Sistema_Presupuesto.Properties.Resources.aceptar;
            this.tsbGuardarInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbGuardarInfo.Size = new System.Drawing.Size(76, 25);
            this.tsbGuardarInfo.Click += new System.EventHandler(this.tsbGuardarProducto_Click);
            // 
            // tslProductos
            // 
            this.tslProductos.Text = "Configuración de Acceso";
            this.tslProductos.Image = global::Sistema_Presupuesto.Properties.Resources.ConfigAcceso;
            this.tslProductos.Size = new System.Drawing.Size(197, 25);
            // 
            // lbServidor
            // 
            this.lbServidor.Text = "Servidor";
            this.lbServidor.AutoSize = true;
            this.lbServidor.Location = new System.Drawing.Point(6, 3);
            this.lbServidor.Size = new System.Drawing.Size(67, 20);
            this.lbServidor.TabIndex = 2;
            // 
            // txtUsuario
            // 
            this.txtUsuario.ForeColor = System.Drawing.Color.Black;
            this.txtUsuario.Location = new System.Drawing.Point(10, 78);
            this.txtUsuario.Size = new System.Drawing.Size(193, 26);
            this.txtUsuario.TabIndex = 4;
            // 
            // txtPass
            // 
            this.txtPass.Location = new System.Drawing.Point(209, 78);
            this.txtPass.Size = new System.Drawing.Size(175, 26);
            this.txtPass.TabIndex = 5;
            this.txtPass.UseSystemPasswordChar = true;
            // 
            // cmbBD
            // 
            this.cmbBD.FormattingEnabled = true;
            this.cmbBD.Location = new System.Drawing.Point(10, 130);
            this.cmbBD.Size = new System.Drawing.Size(406, 26);
            this.cmbBD.TabIndex = 17;
            // 
            // lbUsuario
            // 
            this.lbUsuario.Text = "Usuario";
            this.lbUsuario.AutoSize = true;
            this.lbUsuario.Location = new System.Drawing.Point(6, 55);
            this.lbUsuario.Size = new System.Drawing.Size(64, 20);
            this.lbUsuario.TabIndex = 6;
            // 
            // txtServidor
            // 
            this.txtServidor.ForeColor = System.Drawing.Color.Black;
            this.txtServidor.Location = new System.Drawing.Point(10, 26);
            this.txtServidor.Size = new System.Drawing.Size(406, 26);
            this.txtServidor.TabIndex = 16;
            // 
            // lbPassword
            // 
            this.lbPassword.Text = "Contraseña";
            this.lbPassword.AutoSize = true;
            this.lbPassword.Location = new System.Drawing.Point(205, 55);
            this.lbPassword.Size = new System.Drawing.Size(92, 20);
            this.lbPassword.TabIndex = 7;
            // 
            // lbBD
            // 
            this.lbBD.Text = "Base de Datos";
            this.lbBD.AutoSize = true;
            this.lbBD.Location = new System.Drawing.Point(6, 107);
            this.lbBD.Size = new System.Drawing.Size(115, 20);
            this.lbBD.TabIndex = 9;
            // 
            // lbRutaEmpresa
            // 
            this.lbRutaEmpresa.Text = "Ruta Empresa";
            this.lbRutaEmpresa.AutoSize = true;
            this.lbRutaEmpresa.Location = new System.Drawing.Point(6, 55);
            this.lbRutaEmpresa.Size = new System.Drawing.Size(112, 20);
            this.lbRutaEmpresa.TabIndex = 21;
            // 
            // label2
            // 
            this.label2.Text = "Usuario";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 3);
            this.label2.Size = new System.Drawing.Size(64, 20);
            this.label2.TabIndex = 26;
            // 
            // txtRutaEmpresa
            // 
            this.txtRutaEmpresa.ForeColor = System.Drawing.Color.Black;
            this.txtRutaEmpresa.Location = new System.Drawing.Point(10, 78);
            this.txtRutaEmpresa.Size = new System.Drawing.Size(375, 26);
            this.txtRutaEmpresa.TabIndex = 19;
            // 
            // label1
            // 
            this.label1.Text = "Contraseña";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(207, 3);
            this.label1.Size = new System.Drawing.Size(92, 20);
            this.label1.TabIndex = 25;
            // 
            // txtPassComercial
            // 
            this.txtPassComercial.ForeColor = System.Drawing.Color.Black;
            this.txtPassComercial.Location = new System.Drawing.Point(211, 26);
            this.txtPassComercial.Size = new System.Drawing.Size(206, 26);
            this.txtPassComercial.TabIndex = 24;
            // 
            // txtUsuarioComercial
            // 
            this.txtUsuarioComercial.ForeColor = System.Drawing.Color.Black;
            this.txtUsuarioComercial.Location = new System.Drawing.Point(10, 26);
            this.txtUsuarioComercial.Size = new System.Drawing.Size(195, 26);
            this.txtUsuarioComercial.TabIndex = 22;
            // 
            // btnCargarBD
            // 
            this.btnCargarBD.Image = global::Sistema_Presupuesto.Properties.Resources.buscarBD;
            this.btnCargarBD.Location = new System.Drawing.Point(390, 78);
            this.btnCargarBD.Size = new System.Drawing.Size(26, 26);
            this.btnCargarBD.TabIndex = 18;
            this.btnCargarBD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCargarBD.UseVisualStyleBackColor = true;
            this.btnCargarBD.Click += new System.EventHandler(this.btnCargarBD_Click);
            // 
            // btnBuscarRutaE
            // 
            this.btnBuscarRutaE.Image = global::Sistema_Presupuesto.Properties.Resources.buscarRuta;
            this.btnBuscarRutaE.Location = new System.Drawing.Point(391, 78);
            this.btnBuscarRutaE.Size = new System.Drawing.Size(26, 26);
            this.btnBuscarRutaE.TabIndex = 20;
            this.btnBuscarRutaE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBuscarRutaE.UseVisualStyleBackColor = true;
            this.btnBuscarRutaE.Click += new System.EventHandler(this.btnBuscarRutaE_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(12, 37);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(434, 199);
            this.tabControl1.TabIndex = 31;
            // 
            // tabPage1
            // 
            this.tabPage1.Text = "SQL Server";
            this.tabPage1.Controls.Add(this.lbServidor);
            this.tabPage1.Controls.Add(this.txtUsuario);
            this.tabPage1.Controls.Add(this.lbBD);
            this.tabPage1.Controls.Add(this.btnCargarBD);
            this.tabPage1.Controls.Add(this.lbPassword);
            this.tabPage1.Controls.Add(this.txtPass);
            this.tabPage1.Controls.Add(this.txtServidor);
            this.tabPage1.Controls.Add(this.cmbBD);
            this.tabPage1.Controls.Add(this.lbUsuario);
            this.tabPage1.Location = new System.Drawing.Point(4, 29);
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(426, 166);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Text = "Comercial";
            this.tabPage2.Controls.Add(this.lbRutaEmpresa);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.txtUsuarioComercial);
            this.tabPage2.Controls.Add(this.txtRutaEmpresa);
            this.tabPage2.Controls.Add(this.txtPassComercial);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.btnBuscarRutaE);
            this.tabPage2.Location = new System.Drawing.Point(4, 29);
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(426, 166);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Text = "Contabilidad";
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.Controls.Add(this.txtUsuarioConta);
            this.tabPage3.Controls.Add(this.txtPassWConta);
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Location = new System.Drawing.Point(4, 29);
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(426, 166);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Text = "Usuario";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 3);
            this.label3.Size = new System.Drawing.Size(64, 20);
            this.label3.TabIndex = 30;
            // 
            // txtUsuarioConta
            // 
            this.txtUsuarioConta.ForeColor = System.Drawing.Color.Black;
            this.txtUsuarioConta.Location = new System.Drawing.Point(10, 26);
            this.txtUsuarioConta.Size = new System.Drawing.Size(195, 26);
            this.txtUsuarioConta.TabIndex = 27;
            // 
            // txtPassWConta
            // 
            this.txtPassWConta.ForeColor = System.Drawing.Color.Black;
            this.txtPassWConta.Location = new System.Drawing.Point(211, 26);
            this.txtPassWConta.Size = new System.Drawing.Size(206, 26);
            this.txtPassWConta.TabIndex = 28;
            // 
            // label4
            // 
            this.label4.Text = "Contraseña";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(207, 3);
            this.label4.Size = new System.Drawing.Size(92, 20);
            this.label4.TabIndex = 29;
            // 
            // FrmConfiguracionAcceso
            // 
            this.Text = "Configuración de Acceso";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(451, 246);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmConfiguracionAcceso_FormClosing);
            this.Load += new System.EventHandler(this.FrmConfiguracionAcceso_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbGuardarInfo;
        private System.Windows.Forms.ToolStripLabel tslProductos;
        private System.Windows.Forms.Label lbServidor;
        private System.Windows.Forms.TextBox txtUsuario;
        private System.Windows.Forms.Button btnCargarBD;
        private System.Windows.Forms.TextBox txtPass;
        private System.Windows.Forms.ComboBox cmbBD;
        private System.Windows.Forms.Label lbUsuario;
        private System.Windows.Forms.TextBox txtServidor;
        private System.Windows.Forms.Label lbPassword;
        private System.Windows.Forms.Label lbBD;
        private System.Windows.Forms.Label lbRutaEmpresa;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtRutaEmpresa;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnBuscarRutaE;
        private System.Windows.Forms.TextBox txtPassComercial;
        private System.Windows.Forms.TextBox txtUsuarioComercial;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtUsuarioConta;
        private System.Windows.Forms.TextBox txtPassWConta;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
    }
}
