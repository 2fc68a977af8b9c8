namespace Sistema_Presupuesto
{
    partial class frmRechazarDoc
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRechazarDoc));
            this.tsBarra = new System.Windows.Forms.ToolStrip();
            this.tsbAceptar = new System.Windows.Forms.ToolStripButton();
            this.lblObservacion = new System.Windows.Forms.Label();
            this.rtbObservacion = new System.Windows.Forms.RichTextBox();
            this.lblDoc = new System.Windows.Forms.Label();
            this.lblFecha = new System.Windows.Forms.Label();
            this.lblUsuario = new System.Windows.Forms.Label();
            this.lblInfoDoc = new System.Windows.Forms.Label();
            this.lblInfoUsuario = new System.Windows.Forms.Label();
            this.lblInfoFecha = new System.Windows.Forms.Label();
            this.chkEnvConf = new System.Windows.Forms.CheckBox();
            this.tsBarra.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsBarra
            // 
            this.tsBarra.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.tsBarra.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsBarra.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAceptar});
            this.tsBarra.Location = new System.Drawing.Point(0, 0);
            this.tsBarra.Name = "tsBarra";
            this.tsBarra.Size = new System.Drawing.Size(517, 28);
            this.tsBarra.TabIndex = 81;
            this.tsBarra.Text = "toolStrip1";
            // 
            // tsbAceptar
            // 
            this.tsbAceptar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbAceptar.Image = global::Sistema_Presupuesto.Properties.Resources.aceptar;
            this.tsbAceptar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAceptar.Name = "tsbAceptar";
            this.tsbAceptar.Size = new System.Drawing.Size(83, 25);
            this.tsbAceptar.Text = "Aceptar";
            this.tsbAceptar.Click += new System.EventHandler(this.tsbAceptar_Click);
            // 
            // lblObservacion
            // 
            this.lblObservacion.AutoSize = true;
            this.lblObservacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblObservacion.Location = new System.Drawing.Point(8, 109);
            this.lblObservacion.Name = "lblObservacion";
            this.lblObservacion.Size = new System.Drawing.Size(97, 20);
            this.lblObservacion.TabIndex = 82;
            this.lblObservacion.Text = "Observación:";
            // 
            // rtbObservacion
            // 
            this.rtbObservacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.rtbObservacion.Location = new System.Drawing.Point(12, 132);
            this.rtbObservacion.Name = "rtbObservacion";
            this.rtbObservacion.Size = new System.Drawing.Size(492, 136);
            this.rtbObservacion.TabIndex = 83;
            this.rtbObservacion.Text = "";
            // 
            // lblDoc
            // 
            this.lblDoc.AutoSize = true;
            this.lblDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblDoc.Location = new System.Drawing.Point(8, 40);
            this.lblDoc.Name = "lblDoc";
            this.lblDoc.Size = new System.Drawing.Size(96, 20);
            this.lblDoc.TabIndex = 84;
            this.lblDoc.Text = "Documento:";
            // 
            // lblFecha
            // 
            this.lblFecha.AutoSize = true;
            this.lblFecha.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblFecha.Location = new System.Drawing.Point(342, 40);
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Size = new System.Drawing.Size(58, 20);
            this.lblFecha.TabIndex = 85;
            this.lblFecha.Text = "Fecha:";
            // 
            // lblUsuario
            // 
            this.lblUsuario.AutoSize = true;
            this.lblUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblUsuario.Location = new System.Drawing.Point(8, 73);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Size = new System.Drawing.Size(68, 20);
            this.lblUsuario.TabIndex = 86;
            this.lblUsuario.Text = "Usuario:";
            // 
            // lblInfoDoc
            // 
            this.lblInfoDoc.AutoSize = true;
            this.lblInfoDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblInfoDoc.Location = new System.Drawing.Point(110, 40);
            this.lblInfoDoc.Name = "lblInfoDoc";
            this.lblInfoDoc.Size = new System.Drawing.Size(51, 20);
            this.lblInfoDoc.TabIndex = 87;
            this.lblInfoDoc.Text = "label1";
            // 
            // lblInfoUsuario
            // 
            this.lblInfoUsuario.AutoSize = true;
            this.lblInfoUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblInfoUsuario.Location = new System.Drawing.Point(82, 73);
            this.lblInfoUsuario.Name = "lblInfoUsuario";
            this.lblInfoUsuario.Size = new System.Drawing.Size(51, 20);
            this.lblInfoUsuario.TabIndex = 88;
            this.lblInfoUsuario.Text = "label2";
            // 
            // lblInfoFecha
            // 
            this.lblInfoFecha.AutoSize = true;
            this.lblInfoFecha.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblInfoFecha.Location = new System.Drawing.Point(406, 40);
            this.lblInfoFecha.Name = "lblInfoFecha";
            this.lblInfoFecha.Size = new System.Drawing.Size(51, 20);
            this.lblInfoFecha.TabIndex = 89;
            this.lblInfoFecha.Text = "label3";
            // 
            // chkEnvConf
            // 
            this.chkEnvConf.AutoSize = true;
            this.chkEnvConf.Checked = true;
            this.chkEnvConf.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnvConf.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.chkEnvConf.Location = new System.Drawing.Point(338, 105);
            this.chkEnvConf.Name = "chkEnvConf";
            this.chkEnvConf.Size = new System.Drawing.Size(166, 24);
            this.chkEnvConf.TabIndex = 90;
            this.chkEnvConf.Text = "Enviar Notificación";
            this.chkEnvConf.UseVisualStyleBackColor = true;
            // 
            // frmRechazarDoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(517, 280);
            this.Controls.Add(this.chkEnvConf);
            this.Controls.Add(this.lblInfoFecha);
            this.Controls.Add(this.lblInfoUsuario);
            this.Controls.Add(this.lblInfoDoc);
            this.Controls.Add(this.lblUsuario);
            this.Controls.Add(this.lblFecha);
            this.Controls.Add(this.lblDoc);
            this.Controls.Add(this.rtbObservacion);
            this.Controls.Add(this.lblObservacion);
            this.Controls.Add(this.tsBarra);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRechazarDoc";
            this.Text = "Rechazar Documento";
            this.Load += new System.EventHandler(this.frmRechazarDoc_Load);
            this.tsBarra.ResumeLayout(false);
            this.tsBarra.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip tsBarra;
        public System.Windows.Forms.ToolStripButton tsbAceptar;
        private System.Windows.Forms.Label lblObservacion;
        private System.Windows.Forms.RichTextBox rtbObservacion;
        private System.Windows.Forms.Label lblDoc;
        private System.Windows.Forms.Label lblFecha;
        private System.Windows.Forms.Label lblUsuario;
        private System.Windows.Forms.Label lblInfoDoc;
        private System.Windows.Forms.Label lblInfoUsuario;
        private System.Windows.Forms.Label lblInfoFecha;
        private System.Windows.Forms.CheckBox chkEnvConf;
    }
}
