namespace Sistema_Presupuesto
{
    partial class frmAsuntoNotificaciones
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
            this.gbDocumento1 = new System.Windows.Forms.GroupBox();
            this.lblAsunto1 = new System.Windows.Forms.Label();
            this.txtAsunto1 = new System.Windows.Forms.TextBox();
            this.lblTexto1 = new System.Windows.Forms.Label();
            this.txtTexto1 = new System.Windows.Forms.TextBox();
            this.gbDocumento2 = new System.Windows.Forms.GroupBox();
            this.lblAsunto2 = new System.Windows.Forms.Label();
            this.txtAsunto2 = new System.Windows.Forms.TextBox();
            this.lblTexto2 = new System.Windows.Forms.Label();
            this.txtTexto2 = new System.Windows.Forms.TextBox();
            this.gbDocumento3 = new System.Windows.Forms.GroupBox();
            this.lblAsunto3 = new System.Windows.Forms.Label();
            this.txtAsunto3 = new System.Windows.Forms.TextBox();
            this.lblTexto3 = new System.Windows.Forms.Label();
            this.txtTexto3 = new System.Windows.Forms.TextBox();
            this.lblColor = new System.Windows.Forms.Label();
            this.pnlColor = new System.Windows.Forms.Panel();
            this.btnColor = new System.Windows.Forms.Button();
            this.lblLogo = new System.Windows.Forms.Label();
            this.txtLogoTitulo = new System.Windows.Forms.TextBox();
            this.btnLogo = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.toolStrip1.SuspendLayout();
            this.gbDocumento1.SuspendLayout();
            this.gbDocumento2.SuspendLayout();
            this.gbDocumento3.SuspendLayout();
            this.pnlColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslTitulo,
            this.tsbCerrar,
            this.tsbGuardar});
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
            this.tslTitulo.Text = "Asunto de notificaciones";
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
            // gbDocumento1
            // 
            this.gbDocumento1.Controls.Add(this.lblAsunto1);
            this.gbDocumento1.Controls.Add(this.txtAsunto1);
            this.gbDocumento1.Controls.Add(this.lblTexto1);
            this.gbDocumento1.Controls.Add(this.txtTexto1);
            this.gbDocumento1.Location = new System.Drawing.Point(12, 45);
            this.gbDocumento1.Size = new System.Drawing.Size(520, 85);
            this.gbDocumento1.TabIndex = 1;
            this.gbDocumento1.TabStop = false;
            this.gbDocumento1.Text = "Solicitud";
            this.gbDocumento1.Name = "gbDocumento1";
            // 
            // lblAsunto1
            // 
            this.lblAsunto1.AutoSize = true;
            this.lblAsunto1.Location = new System.Drawing.Point(10, 25);
            this.lblAsunto1.Text = "Asunto:";
            this.lblAsunto1.Name = "lblAsunto1";
            // 
            // txtAsunto1
            // 
            this.txtAsunto1.Location = new System.Drawing.Point(80, 22);
            this.txtAsunto1.Size = new System.Drawing.Size(420, 20);
            this.txtAsunto1.TabIndex = 0;
            this.txtAsunto1.MaxLength = 200;
            this.txtAsunto1.Name = "txtAsunto1";
            // 
            // lblTexto1
            // 
            this.lblTexto1.AutoSize = true;
            this.lblTexto1.Location = new System.Drawing.Point(10, 53);
            this.lblTexto1.Text = "Texto:";
            this.lblTexto1.Name = "lblTexto1";
            // 
            // txtTexto1
            // 
            this.txtTexto1.Location = new System.Drawing.Point(80, 50);
            this.txtTexto1.Size = new System.Drawing.Size(420, 20);
            this.txtTexto1.TabIndex = 1;
            this.txtTexto1.MaxLength = 1000;
            this.txtTexto1.Name = "txtTexto1";
            // 
            // gbDocumento2
            // 
            this.gbDocumento2.Controls.Add(this.lblAsunto2);
            this.gbDocumento2.Controls.Add(this.txtAsunto2);
            this.gbDocumento2.Controls.Add(this.lblTexto2);
            this.gbDocumento2.Controls.Add(this.txtTexto2);
            this.gbDocumento2.Location = new System.Drawing.Point(12, 140);
            this.gbDocumento2.Size = new System.Drawing.Size(520, 85);
            this.gbDocumento2.TabIndex = 2;
            this.gbDocumento2.TabStop = false;
            this.gbDocumento2.Text = "Cotización";
            this.gbDocumento2.Name = "gbDocumento2";
            // 
            // lblAsunto2
            // 
            this.lblAsunto2.AutoSize = true;
            this.lblAsunto2.Location = new System.Drawing.Point(10, 25);
            this.lblAsunto2.Text = "Asunto:";
            this.lblAsunto2.Name = "lblAsunto2";
            // 
            // txtAsunto2
            // 
            this.txtAsunto2.Location = new System.Drawing.Point(80, 22);
            this.txtAsunto2.Size = new System.Drawing.Size(420, 20);
            this.txtAsunto2.TabIndex = 0;
            this.txtAsunto2.MaxLength = 200;
            this.txtAsunto2.Name = "txtAsunto2";
            // 
            // lblTexto2
            // 
            this.lblTexto2.AutoSize = true;
            this.lblTexto2.Location = new System.Drawing.Point(10, 53);
            this.lblTexto2.Text = "Texto:";
            this.lblTexto2.Name = "lblTexto2";
            // 
            // txtTexto2
            // 
            this.txtTexto2.Location = new System.Drawing.Point(80, 50);
            this.txtTexto2.Size = new System.Drawing.Size(420, 20);
            this.txtTexto2.TabIndex = 1;
            this.txtTexto2.MaxLength = 1000;
            this.txtTexto2.Name = "txtTexto2";
            // 
            // gbDocumento3
            // 
            this.gbDocumento3.Controls.Add(this.lblAsunto3);
            this.gbDocumento3.Controls.Add(this.txtAsunto3);
            this.gbDocumento3.Controls.Add(this.lblTexto3);
            this.gbDocumento3.Controls.Add(this.txtTexto3);
            this.gbDocumento3.Location = new System.Drawing.Point(12, 235);
            this.gbDocumento3.Size = new System.Drawing.Size(520, 85);
            this.gbDocumento3.TabIndex = 3;
            this.gbDocumento3.TabStop = false;
            this.gbDocumento3.Text = "Orden de compra";
            this.gbDocumento3.Name = "gbDocumento3";
            // 
            // lblAsunto3
            // 
            this.lblAsunto3.AutoSize = true;
            this.lblAsunto3.Location = new System.Drawing.Point(10, 25);
            this.lblAsunto3.Text = "Asunto:";
            this.lblAsunto3.Name = "lblAsunto3";
            // 
            // txtAsunto3
            // 
            this.txtAsunto3.Location = new System.Drawing.Point(80, 22);
            this.txtAsunto3.Size = new System.Drawing.Size(420, 20);
            this.txtAsunto3.TabIndex = 0;
            this.txtAsunto3.MaxLength = 200;
            this.txtAsunto3.Name = "txtAsunto3";
            // 
            // lblTexto3
            // 
            this.lblTexto3.AutoSize = true;
            this.lblTexto3.Location = new System.Drawing.Point(10, 53);
            this.lblTexto3.Text = "Texto:";
            this.lblTexto3.Name = "lblTexto3";
            // 
            // txtTexto3
            // 
            this.txtTexto3.Location = new System.Drawing.Point(80, 50);
            this.txtTexto3.Size = new System.Drawing.Size(420, 20);
            this.txtTexto3.TabIndex = 1;
            this.txtTexto3.MaxLength = 1000;
            this.txtTexto3.Name = "txtTexto3";
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new System.Drawing.Point(12, 335);
            this.lblColor.Text = "Color del encabezado:";
            this.lblColor.Name = "lblColor";
            // 
            // pnlColor
            // 
            this.pnlColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlColor.Location = new System.Drawing.Point(140, 332);
            this.pnlColor.Size = new System.Drawing.Size(60, 20);
            this.pnlColor.Name = "pnlColor";
            // 
            // btnColor
            // 
            this.btnColor.Location = new System.Drawing.Point(210, 330);
            this.btnColor.Size = new System.Drawing.Size(90, 25);
            this.btnColor.TabIndex = 10;
            this.btnColor.Text = "Seleccionar";
            this.btnColor.UseVisualStyleBackColor = true;
            this.btnColor.Name = "btnColor";
            this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // lblLogo
            // 
            this.lblLogo.AutoSize = true;
            this.lblLogo.Location = new System.Drawing.Point(12, 365);
            this.lblLogo.Text = "Logo del título:";
            this.lblLogo.Name = "lblLogo";
            // 
            // txtLogoTitulo
            // 
            this.txtLogoTitulo.Location = new System.Drawing.Point(140, 362);
            this.txtLogoTitulo.Size = new System.Drawing.Size(350, 20);
            this.txtLogoTitulo.TabIndex = 11;
            this.txtLogoTitulo.Name = "txtLogoTitulo";
            // 
            // btnLogo
            // 
            this.btnLogo.Location = new System.Drawing.Point(498, 360);
            this.btnLogo.Size = new System.Drawing.Size(30, 25);
            this.btnLogo.TabIndex = 12;
            this.btnLogo.Text = "...";
            this.btnLogo.UseVisualStyleBackColor = true;
            this.btnLogo.Name = "btnLogo";
            this.btnLogo.Click += new System.EventHandler(this.btnLogo_Click);
            // 
            // colorDialog1
            // 
            // 
            // frmAsuntoNotificaciones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(545, 402);
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Asunto de notificaciones";
            this.Controls.Add(this.gbDocumento1);
            this.Controls.Add(this.gbDocumento2);
            this.Controls.Add(this.gbDocumento3);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.pnlColor);
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.lblLogo);
            this.Controls.Add(this.txtLogoTitulo);
            this.Controls.Add(this.btnLogo);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmAsuntoNotificaciones";
            this.Load += new System.EventHandler(this.frmAsuntoNotificaciones_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.gbDocumento1.ResumeLayout(false);
            this.gbDocumento1.PerformLayout();
            this.gbDocumento2.ResumeLayout(false);
            this.gbDocumento2.PerformLayout();
            this.gbDocumento3.ResumeLayout(false);
            this.gbDocumento3.PerformLayout();
            this.pnlColor.ResumeLayout(false);
            this.pnlColor.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel tslTitulo;
        private System.Windows.Forms.ToolStripButton tsbCerrar;
        private System.Windows.Forms.ToolStripButton tsbGuardar;
        private System.Windows.Forms.GroupBox gbDocumento1;
        private System.Windows.Forms.Label lblAsunto1;
        private System.Windows.Forms.TextBox txtAsunto1;
        private System.Windows.Forms.Label lblTexto1;
        private System.Windows.Forms.TextBox txtTexto1;
        private System.Windows.Forms.GroupBox gbDocumento2;
        private System.Windows.Forms.Label lblAsunto2;
        private System.Windows.Forms.TextBox txtAsunto2;
        private System.Windows.Forms.Label lblTexto2;
        private System.Windows.Forms.TextBox txtTexto2;
        private System.Windows.Forms.GroupBox gbDocumento3;
        private System.Windows.Forms.Label lblAsunto3;
        private System.Windows.Forms.TextBox txtAsunto3;
        private System.Windows.Forms.Label lblTexto3;
        private System.Windows.Forms.TextBox txtTexto3;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.Panel pnlColor;
        private System.Windows.Forms.Button btnColor;
        private System.Windows.Forms.Label lblLogo;
        private System.Windows.Forms.TextBox txtLogoTitulo;
        private System.Windows.Forms.Button btnLogo;
        private System.Windows.Forms.ColorDialog colorDialog1;
    }
}
