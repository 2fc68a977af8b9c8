namespace Sistema_Presupuesto
{
    partial class FrmConfigCorreo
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
            this.tslTitulo = new System.Windows.Forms.ToolStripLabel();
            this.tsbCerrar = new System.Windows.Forms.ToolStripButton();
            this.tsbGuardar = new System.Windows.Forms.ToolStripButton();
            this.tsbProbar = new System.Windows.Forms.ToolStripButton();
            this.lblServidor = new System.Windows.Forms.Label();
            this.txtServidor = new System.Windows.Forms.TextBox();
            this.lblPuerto = new System.Windows.Forms.Label();
            this.txtPuerto = new System.Windows.Forms.TextBox();
            this.lblUsuario = new System.Windows.Forms.Label();
            this.txtUsuario = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblCorreoEnvio = new System.Windows.Forms.Label();
            this.txtCorreoEnvio = new System.Windows.Forms.TextBox();
            this.lblPasswordEnvio = new System.Windows.Forms.Label();
            this.txtPasswordEnvio = new System.Windows.Forms.TextBox();
            this.lblLogo = new System.Windows.Forms.Label();
            this.txtLogo = new System.Windows.Forms.TextBox();
            this.btnLogo = new System.Windows.Forms.Button();
            this.chkSSL = new System.Windows.Forms.CheckBox();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslTitulo,
            this.tsbCerrar,
            this.tsbGuardar,
            this.tsbProbar});
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Size = new System.Drawing.Size(700, 28);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tslTitulo
            // 
            this.tslTitulo.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            this.tslTitulo.Text = "Configuración de correo";
            this.tslTitulo.Name = "tslTitulo";
            // 
            // tsbCerrar
            // 
            this.tsbCerrar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbCerrar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCerrar.Text = "Cerrar";
            this.tsbCerrar.Name = "tsbCerrar";
            this.tsbCerrar.Click += new System.EventHandler(this.tsbCerrar_Click);
            // 
            // tsbGuardar
            // 
            this.tsbGuardar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbGuardar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbGuardar.Text = "Guardar";
            this.tsbGuardar.Name = "tsbGuardar";
            this.tsbGuardar.Click += new System.EventHandler(this.tsbGuardar_Click);
            // 
            // tsbProbar
            // 
            this.tsbProbar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbProbar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbProbar.Text = "Probar";
            this.tsbProbar.Name = "tsbProbar";
            this.tsbProbar.Click += new System.EventHandler(this.tsbProbar_Click);
            // 
            // lblServidor
            // 
            this.lblServidor.AutoSize = true;
            this.lblServidor.Location = new System.Drawing.Point(12, 48);
            this.lblServidor.Text = "Servidor SMTP:";
            this.lblServidor.Name = "lblServidor";
            // 
            // txtServidor
            // 
            this.txtServidor.Location = new System.Drawing.Point(150, 45);
            this.txtServidor.Size = new System.Drawing.Size(250, 20);
            this.txtServidor.TabIndex = 1;
            this.txtServidor.Name = "txtServidor";
            // 
            // lblPuerto
            // 
            this.lblPuerto.AutoSize = true;
            this.lblPuerto.Location = new System.Drawing.Point(12, 78);
            this.lblPuerto.Text = "Puerto:";
            this.lblPuerto.Name = "lblPuerto";
            // 
            // txtPuerto
            // 
            this.txtPuerto.Location = new System.Drawing.Point(150, 75);
            this.txtPuerto.Size = new System.Drawing.Size(80, 20);
            this.txtPuerto.TabIndex = 2;
            this.txtPuerto.Name = "txtPuerto";
            // 
            // lblUsuario
            // 
            this.lblUsuario.AutoSize = true;
            this.lblUsuario.Location = new System.Drawing.Point(12, 108);
            this.lblUsuario.Text = "Usuario:";
            this.lblUsuario.Name = "lblUsuario";
            // 
            // txtUsuario
            // 
            this.txtUsuario.Location = new System.Drawing.Point(150, 105);
            this.txtUsuario.Size = new System.Drawing.Size(250, 20);
            this.txtUsuario.TabIndex = 3;
            this.txtUsuario.Name = "txtUsuario";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(12, 138);
            this.lblPassword.Text = "Contraseña:";
            this.lblPassword.Name = "lblPassword";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(150, 135);
            this.txtPassword.Size = new System.Drawing.Size(250, 20);
            this.txtPassword.TabIndex = 4;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.Name = "txtPassword";
            // 
            // lblCorreoEnvio
            // 
            this.lblCorreoEnvio.AutoSize = true;
            this.lblCorreoEnvio.Location = new System.Drawing.Point(12, 168);
            this.lblCorreoEnvio.Text = "Correo de envío:";
            this.lblCorreoEnvio.Name = "lblCorreoEnvio";
            // 
            // txtCorreoEnvio
            // 
            this.txtCorreoEnvio.Location = new System.Drawing.Point(150, 165);
            this.txtCorreoEnvio.Size = new System.Drawing.Size(250, 20);
            this.txtCorreoEnvio.TabIndex = 5;
            this.txtCorreoEnvio.Name = "txtCorreoEnvio";
            // 
            // lblPasswordEnvio
            // 
            this.lblPasswordEnvio.AutoSize = true;
            this.lblPasswordEnvio.Location = new System.Drawing.Point(12, 198);
            this.lblPasswordEnvio.Text = "Contraseña de envío:";
            this.lblPasswordEnvio.Name = "lblPasswordEnvio";
            // 
            // txtPasswordEnvio
            // 
            this.txtPasswordEnvio.Location = new System.Drawing.Point(150, 195);
            this.txtPasswordEnvio.Size = new System.Drawing.Size(250, 20);
            this.txtPasswordEnvio.TabIndex = 6;
            this.txtPasswordEnvio.UseSystemPasswordChar = true;
            this.txtPasswordEnvio.Name = "txtPasswordEnvio";
            // 
            // lblLogo
            // 
            this.lblLogo.AutoSize = true;
            this.lblLogo.Location = new System.Drawing.Point(12, 228);
            this.lblLogo.Text = "Imagen del correo:";
            this.lblLogo.Name = "lblLogo";
            // 
            // txtLogo
            // 
            this.txtLogo.Location = new System.Drawing.Point(150, 225);
            this.txtLogo.Size = new System.Drawing.Size(250, 20);
            this.txtLogo.TabIndex = 7;
            this.txtLogo.Name = "txtLogo";
            // 
            // btnLogo
            // 
            this.btnLogo.Location = new System.Drawing.Point(405, 224);
            this.btnLogo.Size = new System.Drawing.Size(30, 25);
            this.btnLogo.TabIndex = 8;
            this.btnLogo.Text = "...";
            this.btnLogo.UseVisualStyleBackColor = true;
            this.btnLogo.Name = "btnLogo";
            this.btnLogo.Click += new System.EventHandler(this.btnLogo_Click);
            // 
            // chkSSL
            // 
            this.chkSSL.AutoSize = true;
            this.chkSSL.Checked = true;
            this.chkSSL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSSL.Location = new System.Drawing.Point(150, 255);
            this.chkSSL.TabIndex = 9;
            this.chkSSL.Text = "Usar conexión segura (SSL)";
            this.chkSSL.Name = "chkSSL";
            // 
            // FrmConfigCorreo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 295);
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuración de correo";
            this.Controls.Add(this.lblServidor);
            this.Controls.Add(this.txtServidor);
            this.Controls.Add(this.lblPuerto);
            this.Controls.Add(this.txtPuerto);
            this.Controls.Add(this.lblUsuario);
            this.Controls.Add(this.txtUsuario);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblCorreoEnvio);
            this.Controls.Add(this.txtCorreoEnvio);
            this.Controls.Add(this.lblPasswordEnvio);
            this.Controls.Add(this.txtPasswordEnvio);
            this.Controls.Add(this.lblLogo);
            this.Controls.Add(this.txtLogo);
            this.Controls.Add(this.btnLogo);
            this.Controls.Add(this.chkSSL);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmConfigCorreo";
            this.Load += new System.EventHandler(this.FrmConfigCorreo_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel tslTitulo;
        private System.Windows.Forms.ToolStripButton tsbCerrar;
        private System.Windows.Forms.ToolStripButton tsbGuardar;
        private System.Windows.Forms.ToolStripButton tsbProbar;
        private System.Windows.Forms.Label lblServidor;
        private System.Windows.Forms.TextBox txtServidor;
        private System.Windows.Forms.Label lblPuerto;
        private System.Windows.Forms.TextBox txtPuerto;
        private System.Windows.Forms.Label lblUsuario;
        private System.Windows.Forms.TextBox txtUsuario;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblCorreoEnvio;
        private System.Windows.Forms.TextBox txtCorreoEnvio;
        private System.Windows.Forms.Label lblPasswordEnvio;
        private System.Windows.Forms.TextBox txtPasswordEnvio;
        private System.Windows.Forms.Label lblLogo;
        private System.Windows.Forms.TextBox txtLogo;
        private System.Windows.Forms.Button btnLogo;
        private System.Windows.Forms.CheckBox chkSSL;
    }
}
