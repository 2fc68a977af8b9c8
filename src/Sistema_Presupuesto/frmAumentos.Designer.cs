namespace Sistema_Presupuesto
{
    partial class frmAumentos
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAumentos));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnSalir = new System.Windows.Forms.ToolStripButton();
            this.btnAceptar = new System.Windows.Forms.ToolStripButton();
            this.lblCuenta = new System.Windows.Forms.Label();
            this.txtCuenta = new System.Windows.Forms.TextBox();
            this.txtDisponible = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMonto = new System.Windows.Forms.TextBox();
            this.txtDisponibleNuevo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnBuscarEmisor = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.txtID = new System.Windows.Forms.TextBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.cancelarTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.aceptarTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.label4 = new System.Windows.Forms.Label();
            this.txtIdSeg1 = new System.Windows.Forms.TextBox();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(100, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // btnSalir
            // 
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(23, 23);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(23, 23);
            // 
            // lblCuenta
            // 
            this.lblCuenta.AutoSize = true;
            this.lblCuenta.Location = new System.Drawing.Point(22, 83);
            this.lblCuenta.Name = "lblCuenta";
            this.lblCuenta.Size = new System.Drawing.Size(41, 13);
            this.lblCuenta.TabIndex = 16;
            this.lblCuenta.Text = "Cuenta";
            // 
            // txtCuenta
            // 
            this.txtCuenta.Enabled = false;
            this.txtCuenta.Location = new System.Drawing.Point(148, 80);
            this.txtCuenta.Name = "txtCuenta";
            this.txtCuenta.Size = new System.Drawing.Size(254, 20);
            this.txtCuenta.TabIndex = 1;
            // 
            // txtDisponible
            // 
            this.txtDisponible.Enabled = false;
            this.txtDisponible.Location = new System.Drawing.Point(147, 106);
            this.txtDisponible.Name = "txtDisponible";
            this.txtDisponible.Size = new System.Drawing.Size(100, 20);
            this.txtDisponible.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 109);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "Disponible";
            // 
            // txtMonto
            // 
            this.txtMonto.Location = new System.Drawing.Point(147, 132);
            this.txtMonto.Name = "txtMonto";
            this.txtMonto.Size = new System.Drawing.Size(100, 20);
            this.txtMonto.TabIndex = 4;
            this.txtMonto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMonto_KeyPress);
            // 
            // txtDisponibleNuevo
            // 
            this.txtDisponibleNuevo.Enabled = false;
            this.txtDisponibleNuevo.Location = new System.Drawing.Point(148, 171);
            this.txtDisponibleNuevo.Name = "txtDisponibleNuevo";
            this.txtDisponibleNuevo.Size = new System.Drawing.Size(100, 20);
            this.txtDisponibleNuevo.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 135);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 13);
            this.label2.TabIndex = 22;
            this.label2.Text = "Monto a Rebajar";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 174);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 13);
            this.label3.TabIndex = 23;
            this.label3.Text = "Disponible Posterior";
            // 
            // btnBuscarEmisor
            // 
            this.btnBuscarEmisor.Image = global::Sistema_Presupuesto.Properties.Resources.contenidoBusqueda;
            this.btnBuscarEmisor.Location = new System.Drawing.Point(406, 78);
            this.btnBuscarEmisor.Name = "btnBuscarEmisor";
            this.btnBuscarEmisor.Size = new System.Drawing.Size(23, 23);
            this.btnBuscarEmisor.TabIndex = 2;
            this.btnBuscarEmisor.UseVisualStyleBackColor = true;
            this.btnBuscarEmisor.Click += new System.EventHandler(this.btnBuscarEmisor_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(20, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(227, 13);
            this.label7.TabIndex = 24;
            this.label7.Text = "Seleccione la cuenta";
            // 
            // txtID
            // 
            this.txtID.Enabled = false;
            this.txtID.Location = new System.Drawing.Point(432, 78);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(20, 20);
            this.txtID.TabIndex = 26;
            this.txtID.Visible = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cancelarTSMI,
            this.aceptarTSMI});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(452, 24);
            this.menuStrip1.TabIndex = 27;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // cancelarTSMI
            // 
            this.cancelarTSMI.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.cancelarTSMI.Image = global::Sistema_Presupuesto.Properties.Resources.cancelar;
            this.cancelarTSMI.Name = "cancelarTSMI";
            this.cancelarTSMI.Size = new System.Drawing.Size(81, 20);
            this.cancelarTSMI.Text = "Cancelar";
            this.cancelarTSMI.Click += new System.EventHandler(this.cancelarTSMI_Click);
            // 
            // aceptarTSMI
            // 
            this.aceptarTSMI.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.aceptarTSMI.Image = global::Sistema_Presupuesto.Properties.Resources.aceptar;
            this.aceptarTSMI.Name = "aceptarTSMI";
            this.aceptarTSMI.Size = new System.Drawing.Size(76, 20);
            this.aceptarTSMI.Text = "Aceptar";
            this.aceptarTSMI.Click += new System.EventHandler(this.aceptarTSMI_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(253, 136);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(145, 13);
            this.label4.TabIndex = 27;
            this.label4.Text = "Presione Enter para calcular";
            // 
            // txtIdSeg1
            // 
            this.txtIdSeg1.Enabled = false;
            this.txtIdSeg1.Location = new System.Drawing.Point(432, 107);
            this.txtIdSeg1.Name = "txtIdSeg1";
            this.txtIdSeg1.Size = new System.Drawing.Size(20, 20);
            this.txtIdSeg1.TabIndex = 28;
            this.txtIdSeg1.Visible = false;
            // 
            // frmAumentos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(452, 210);
            this.Controls.Add(this.txtIdSeg1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btnBuscarEmisor);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDisponibleNuevo);
            this.Controls.Add(this.txtMonto);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtDisponible);
            this.Controls.Add(this.txtCuenta);
            this.Controls.Add(this.lblCuenta);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(468, 249);
            this.MinimumSize = new System.Drawing.Size(468, 249);
            this.Name = "frmAumentos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Presupuesto -";
            this.Load += new System.EventHandler(this.frmAumentos_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnSalir;
        public System.Windows.Forms.ToolStripButton btnAceptar;
        private System.Windows.Forms.Label lblCuenta;
        private System.Windows.Forms.TextBox txtCuenta;
        private System.Windows.Forms.TextBox txtDisponible;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtMonto;
        private System.Windows.Forms.TextBox txtDisponibleNuevo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnBuscarEmisor;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.MenuStrip menuStrip1;
        public System.Windows.Forms.ToolStripMenuItem cancelarTSMI;
        public System.Windows.Forms.ToolStripMenuItem aceptarTSMI;
        private System.Windows.Forms.TextBox txtIdSeg1;
    }
}
