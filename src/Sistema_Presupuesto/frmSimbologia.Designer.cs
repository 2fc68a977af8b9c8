namespace Sistema_Presupuesto
{
    partial class frmSimbologia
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
            this.gbPrioridad = new System.Windows.Forms.GroupBox();
            this.pnlColor1 = new System.Windows.Forms.Panel();
            this.lblColor1 = new System.Windows.Forms.Label();
            this.pnlColor2 = new System.Windows.Forms.Panel();
            this.lblColor2 = new System.Windows.Forms.Label();
            this.pnlColor3 = new System.Windows.Forms.Panel();
            this.lblColor3 = new System.Windows.Forms.Label();
            this.gbMontos = new System.Windows.Forms.GroupBox();
            this.pnlSinSaldo = new System.Windows.Forms.Panel();
            this.lblSinSaldo = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.gbPrioridad.SuspendLayout();
            this.pnlColor1.SuspendLayout();
            this.pnlColor2.SuspendLayout();
            this.pnlColor3.SuspendLayout();
            this.gbMontos.SuspendLayout();
            this.pnlSinSaldo.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslTitulo,
            this.tsbCerrar});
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
            this.tslTitulo.Text = "Simbología";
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
            // gbPrioridad
            // 
            this.gbPrioridad.Controls.Add(this.pnlColor1);
            this.gbPrioridad.Controls.Add(this.lblColor1);
            this.gbPrioridad.Controls.Add(this.pnlColor2);
            this.gbPrioridad.Controls.Add(this.lblColor2);
            this.gbPrioridad.Controls.Add(this.pnlColor3);
            this.gbPrioridad.Controls.Add(this.lblColor3);
            this.gbPrioridad.Location = new System.Drawing.Point(12, 40);
            this.gbPrioridad.Size = new System.Drawing.Size(360, 130);
            this.gbPrioridad.TabIndex = 1;
            this.gbPrioridad.TabStop = false;
            this.gbPrioridad.Text = "Prioridad de los documentos (texto de la columna Prioridad)";
            this.gbPrioridad.Name = "gbPrioridad";
            // 
            // pnlColor1
            // 
            this.pnlColor1.BackColor = System.Drawing.Color.Red;
            this.pnlColor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlColor1.Location = new System.Drawing.Point(20, 28);
            this.pnlColor1.Size = new System.Drawing.Size(40, 20);
            this.pnlColor1.Name = "pnlColor1";
            // 
            // lblColor1
            // 
            this.lblColor1.AutoSize = true;
            this.lblColor1.ForeColor = System.Drawing.Color.Red;
            this.lblColor1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblColor1.Location = new System.Drawing.Point(75, 30);
            this.lblColor1.Text = "Prioridad alta";
            this.lblColor1.Name = "lblColor1";
            // 
            // pnlColor2
            // 
            this.pnlColor2.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.pnlColor2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlColor2.Location = new System.Drawing.Point(20, 60);
            this.pnlColor2.Size = new System.Drawing.Size(40, 20);
            this.pnlColor2.Name = "pnlColor2";
            // 
            // lblColor2
            // 
            this.lblColor2.AutoSize = true;
            this.lblColor2.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.lblColor2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblColor2.Location = new System.Drawing.Point(75, 62);
            this.lblColor2.Text = "Prioridad media";
            this.lblColor2.Name = "lblColor2";
            // 
            // pnlColor3
            // 
            this.pnlColor3.BackColor = System.Drawing.Color.FromArgb(0, 153, 0);
            this.pnlColor3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlColor3.Location = new System.Drawing.Point(20, 92);
            this.pnlColor3.Size = new System.Drawing.Size(40, 20);
            this.pnlColor3.Name = "pnlColor3";
            // 
            // lblColor3
            // 
            this.lblColor3.AutoSize = true;
            this.lblColor3.ForeColor = System.Drawing.Color.FromArgb(0, 153, 0);
            this.lblColor3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblColor3.Location = new System.Drawing.Point(75, 94);
            this.lblColor3.Text = "Prioridad baja";
            this.lblColor3.Name = "lblColor3";
            // 
            // gbMontos
            // 
            this.gbMontos.Controls.Add(this.pnlSinSaldo);
            this.gbMontos.Controls.Add(this.lblSinSaldo);
            this.gbMontos.Location = new System.Drawing.Point(12, 180);
            this.gbMontos.Size = new System.Drawing.Size(360, 70);
            this.gbMontos.TabIndex = 2;
            this.gbMontos.TabStop = false;
            this.gbMontos.Text = "Presupuesto";
            this.gbMontos.Name = "gbMontos";
            // 
            // pnlSinSaldo
            // 
            this.pnlSinSaldo.BackColor = System.Drawing.Color.Red;
            this.pnlSinSaldo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSinSaldo.Location = new System.Drawing.Point(20, 30);
            this.pnlSinSaldo.Size = new System.Drawing.Size(40, 20);
            this.pnlSinSaldo.Name = "pnlSinSaldo";
            // 
            // lblSinSaldo
            // 
            this.lblSinSaldo.AutoSize = true;
            this.lblSinSaldo.Location = new System.Drawing.Point(75, 33);
            this.lblSinSaldo.Text = "Comparativo: presupuesto menor que el importe solicitado";
            this.lblSinSaldo.Name = "lblSinSaldo";
            // 
            // frmSimbologia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 262);
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Simbología";
            this.Controls.Add(this.gbPrioridad);
            this.Controls.Add(this.gbMontos);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmSimbologia";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.gbPrioridad.ResumeLayout(false);
            this.gbPrioridad.PerformLayout();
            this.pnlColor1.ResumeLayout(false);
            this.pnlColor1.PerformLayout();
            this.pnlColor2.ResumeLayout(false);
            this.pnlColor2.PerformLayout();
            this.pnlColor3.ResumeLayout(false);
            this.pnlColor3.PerformLayout();
            this.gbMontos.ResumeLayout(false);
            this.gbMontos.PerformLayout();
            this.pnlSinSaldo.ResumeLayout(false);
            this.pnlSinSaldo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel tslTitulo;
        private System.Windows.Forms.ToolStripButton tsbCerrar;
        private System.Windows.Forms.GroupBox gbPrioridad;
        private System.Windows.Forms.Panel pnlColor1;
        private System.Windows.Forms.Label lblColor1;
        private System.Windows.Forms.Panel pnlColor2;
        private System.Windows.Forms.Label lblColor2;
        private System.Windows.Forms.Panel pnlColor3;
        private System.Windows.Forms.Label lblColor3;
        private System.Windows.Forms.GroupBox gbMontos;
        private System.Windows.Forms.Panel pnlSinSaldo;
        private System.Windows.Forms.Label lblSinSaldo;
    }
}
