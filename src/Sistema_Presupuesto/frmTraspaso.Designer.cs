namespace Sistema_Presupuesto
{
    partial class frmTraspaso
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTraspaso));
            this.txtReceptora = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnBuscarReceptor = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtEmisora = new System.Windows.Forms.TextBox();
            this.btnBuscarEmisor = new System.Windows.Forms.Button();
            this.txtDisponible = new System.Windows.Forms.TextBox();
            this.txtTraspaso = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDisponibleNuevo = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtDisponibleAnt = new System.Windows.Forms.TextBox();
            this.txtID1 = new System.Windows.Forms.TextBox();
            this.txtID2 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.cancelarTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.aceptarTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.txtIdSeg1 = new System.Windows.Forms.TextBox();
            this.txtIdSeg2 = new System.Windows.Forms.TextBox();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtReceptora
            // 
            this.txtReceptora.Enabled = false;
            this.txtReceptora.Location = new System.Drawing.Point(137, 185);
            this.txtReceptora.Name = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "nombre_txtReceptora");
            this.txtReceptora.Size = new System.Drawing.Size(254, 20);
            this.txtReceptora.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 188);
            this.label1.Name = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "nombre_label1");
            this.label1.Size = new System.Drawing.Size(94, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "texto_label1");
            // 
            // btnBuscarReceptor
            // 
            this.btnBuscarReceptor.Image = global::Sistema_Presupuesto.Properties.Resources.contenidoBusqueda;
            this.btnBuscarReceptor.Location = new System.Drawing.Point(395, 183);
            this.btnBuscarReceptor.Name = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "nombre_btnBuscarReceptor");
            this.btnBuscarReceptor.Size = new System.Drawing.Size(23, 23);
            this.btnBuscarReceptor.TabIndex = 6;
            this.btnBuscarReceptor.UseVisualStyleBackColor = true;
            this.btnBuscarReceptor.Click += new System.EventHandler(this.btnBuscarReceptor_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 86);
            this.label2.Name = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "nombre_label2");
            this.label2.Size = new System.Drawing.Size(81, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "texto_label2");
            // 
            // txtEmisora
            // 
            this.txtEmisora.Enabled = false;
            this.txtEmisora.Location = new System.Drawing.Point(137, 83);
            this.txtEmisora.Name = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "nombre_txtEmisora");
            this.txtEmisora.Size = new System.Drawing.Size(254, 20);
            this.txtEmisora.TabIndex = 1;
            // 
            // btnBuscarEmisor
            // 
            this.btnBuscarEmisor.Image = global::Sistema_Presupuesto.Properties.Resources.contenidoBusqueda;
            this.btnBuscarEmisor.Location = new System.Drawing.Point(395, 81);
            this.btnBuscarEmisor.Name = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "nombre_btnBuscarEmisor");
            this.btnBuscarEmisor.Size = new System.Drawing.Size(23, 23);
            this.btnBuscarEmisor.TabIndex = 2;
            this.btnBuscarEmisor.UseVisualStyleBackColor = true;
            this.btnBuscarEmisor.Click += new System.EventHandler(this.btnBuscarEmisor_Click);
            // 
            // txtDisponible
            // 
            this.txtDisponible.Enabled = false;
            this.txtDisponible.Location = new System.Drawing.Point(137, 109);
            this.txtDisponible.Name = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "nombre_txtDisponible");
            this.txtDisponible.Size = new System.Drawing.Size(100, 20);
            this.txtDisponible.TabIndex = 3;
            // 
            // txtTraspaso
            // 
            this.txtTraspaso.Location = new System.Drawing.Point(137, 135);
            this.txtTraspaso.Name = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "nombre_txtTraspaso");
            this.txtTraspaso.Size = new System.Drawing.Size(100, 20);
            this.txtTraspaso.TabIndex = 4;
            this.txtTraspaso.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTraspaso_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 138);
            this.label3.Name = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "nombre_label3");
            this.label3.Size = new System.Drawing.Size(96, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "texto_label3");
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 112);
            this.label4.Name = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "nombre_label4");
            this.label4.Size = new System.Drawing.Size(56, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "texto_disponible");
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 256);
            this.label5.Name = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "nombre_label5");
            this.label5.Size = new System.Drawing.Size(112, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "texto_label5");
            // 
            // txtDisponibleNuevo
            // 
            this.txtDisponibleNuevo.Enabled = false;
            this.txtDisponibleNuevo.Location = new System.Drawing.Point(137, 253);
            this.txtDisponibleNuevo.Name = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "nombre_txtDisponibleNuevo");
            this.txtDisponibleNuevo.Size = new System.Drawing.Size(100, 20);
            this.txtDisponibleNuevo.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(22, 214);
            this.label6.Name = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "nombre_label6");
            this.label6.Size = new System.Drawing.Size(56, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "texto_disponible");
            // 
            // txtDisponibleAnt
            // 
            this.txtDisponibleAnt.Enabled = false;
            this.txtDisponibleAnt.Location = new System.Drawing.Point(137, 211);
            this.txtDisponibleAnt.Name = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "nombre_txtDisponibleAnt");
            this.txtDisponibleAnt.Size = new System.Drawing.Size(100, 20);
            this.txtDisponibleAnt.TabIndex = 7;
            // 
            // txtID1
            // 
            this.txtID1.Enabled = false;
            this.txtID1.Location = new System.Drawing.Point(424, 81);
            this.txtID1.Name = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "nombre_txtID1");
            this.txtID1.Size = new System.Drawing.Size(19, 20);
            this.txtID1.TabIndex = 15;
            this.txtID1.Visible = false;
            // 
            // txtID2
            // 
            this.txtID2.Enabled = false;
            this.txtID2.Location = new System.Drawing.Point(424, 185);
            this.txtID2.Name = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "nombre_txtID2");
            this.txtID2.Size = new System.Drawing.Size(19, 20);
            this.txtID2.TabIndex = 16;
            this.txtID2.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font(StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "fuente_label7"), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(22, 51);
            this.label7.Name = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "nombre_label7");
            this.label7.Size = new System.Drawing.Size(293, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "texto_label7");
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cancelarTSMI,
            this.aceptarTSMI});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "nombre_menuStrip1");
            this.menuStrip1.Size = new System.Drawing.Size(455, 24);
            this.menuStrip1.TabIndex = 17;
            this.menuStrip1.Text = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "nombre_menuStrip1");
            // 
            // cancelarTSMI
            // 
            this.cancelarTSMI.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.cancelarTSMI.Image = global::Sistema_Presupuesto.Properties.Resources.cancelar;
            this.cancelarTSMI.Name = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "nombre_cancelarTSMI");
            this.cancelarTSMI.Size = new System.Drawing.Size(81, 20);
            this.cancelarTSMI.Text = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "texto_cancelarTSMI");
            this.cancelarTSMI.Click += new System.EventHandler(this.cancelarTSMI_Click);
            // 
            // aceptarTSMI
            // 
            this.aceptarTSMI.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.aceptarTSMI.Image = global::Sistema_Presupuesto.Properties.Resources.aceptar;
            this.aceptarTSMI.Name = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "nombre_aceptarTSMI");
            this.aceptarTSMI.Size = new System.Drawing.Size(76, 20);
            this.aceptarTSMI.Text = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "texto_aceptarTSMI");
            this.aceptarTSMI.Click += new System.EventHandler(this.aceptarTSMI_Click);
            // 
            // txtIdSeg1
            // 
            this.txtIdSeg1.Enabled = false;
            this.txtIdSeg1.Location = new System.Drawing.Point(424, 109);
            this.txtIdSeg1.Name = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "nombre_txtIdSeg1");
            this.txtIdSeg1.Size = new System.Drawing.Size(19, 20);
            this.txtIdSeg1.TabIndex = 18;
            this.txtIdSeg1.Visible = false;
            // 
            // txtIdSeg2
            // 
            this.txtIdSeg2.Enabled = false;
            this.txtIdSeg2.Location = new System.Drawing.Point(424, 214);
            this.txtIdSeg2.Name = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "nombre_txtIdSeg2");
            this.txtIdSeg2.Size = new System.Drawing.Size(19, 20);
            this.txtIdSeg2.TabIndex = 19;
            this.txtIdSeg2.Visible = false;
            // 
            // frmTraspaso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(455, 291);
            this.Controls.Add(this.txtIdSeg2);
            this.Controls.Add(this.txtIdSeg1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtID2);
            this.Controls.Add(this.txtID1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtDisponibleAnt);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtDisponibleNuevo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtTraspaso);
            this.Controls.Add(this.txtDisponible);
            this.Controls.Add(this.btnBuscarEmisor);
            this.Controls.Add(this.txtEmisora);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnBuscarReceptor);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtReceptora);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "icono_frmTraspaso"))));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximumSize = new System.Drawing.Size(471, 330);
            this.MinimumSize = new System.Drawing.Size(471, 330);
            this.Name = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "nombre_frmTraspaso");
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "titulo_frmTraspaso");
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtReceptora;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnBuscarReceptor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtEmisora;
        private System.Windows.Forms.Button btnBuscarEmisor;
        private System.Windows.Forms.TextBox txtDisponible;
        private System.Windows.Forms.TextBox txtTraspaso;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtDisponibleNuevo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtDisponibleAnt;
        private System.Windows.Forms.TextBox txtID1;
        private System.Windows.Forms.TextBox txtID2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.MenuStrip menuStrip1;
        public System.Windows.Forms.ToolStripMenuItem aceptarTSMI;
        public System.Windows.Forms.ToolStripMenuItem cancelarTSMI;
        private System.Windows.Forms.TextBox txtIdSeg1;
        private System.Windows.Forms.TextBox txtIdSeg2;
    }
}
