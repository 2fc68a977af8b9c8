namespace Sistema_Presupuesto
{
    partial class FrmExistencias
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
            this.tsbRegistrar = new System.Windows.Forms.ToolStripButton();
            this.lblSolicitud = new System.Windows.Forms.Label();
            this.lblObservaciones = new System.Windows.Forms.Label();
            this.dgvExistencias = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExistencias)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tslTitulo, this.tsbCerrar, this.tsbRegistrar });
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(800, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // tslTitulo
            // 
            this.tslTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.tslTitulo.Name = "tslTitulo";
            this.tslTitulo.Text = "Existencias en almacén";
            // 
            // tsbCerrar
            // 
            this.tsbCerrar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbCerrar.Name = "tsbCerrar";
            this.tsbCerrar.Text = "Cerrar";
            this.tsbCerrar.Click += new System.EventHandler(this.tsbCerrar_Click);
            // 
            // tsbRegistrar
            // 
            this.tsbRegistrar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbRegistrar.Name = "tsbRegistrar";
            this.tsbRegistrar.Text = "Registrar orden de retiro";
            this.tsbRegistrar.Click += new System.EventHandler(this.tsbRegistrar_Click);
            // 
            // lblSolicitud
            // 
            this.lblSolicitud.Location = new System.Drawing.Point(12, 34);
            this.lblSolicitud.Name = "lblSolicitud";
            this.lblSolicitud.Size = new System.Drawing.Size(776, 16);
            this.lblSolicitud.TabIndex = 1;
            this.lblSolicitud.Text = "";
            // 
            // lblObservaciones
            // 
            this.lblObservaciones.Location = new System.Drawing.Point(12, 54);
            this.lblObservaciones.Name = "lblObservaciones";
            this.lblObservaciones.Size = new System.Drawing.Size(776, 16);
            this.lblObservaciones.TabIndex = 2;
            this.lblObservaciones.Text = "";
            // 
            // dgvExistencias
            // 
            this.dgvExistencias.Location = new System.Drawing.Point(12, 76);
            this.dgvExistencias.Name = "dgvExistencias";
            this.dgvExistencias.Size = new System.Drawing.Size(776, 362);
            this.dgvExistencias.TabIndex = 3;
            this.dgvExistencias.AllowUserToAddRows = false;
            this.dgvExistencias.AllowUserToDeleteRows = false;
            this.dgvExistencias.BackgroundColor = System.Drawing.Color.White;
            this.dgvExistencias.ReadOnly = false;
            this.dgvExistencias.RowHeadersVisible = false;
            this.dgvExistencias.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvExistencias_DataError);
            // 
            // FrmExistencias
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dgvExistencias);
            this.Controls.Add(this.lblObservaciones);
            this.Controls.Add(this.lblSolicitud);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmExistencias";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Existencias";
            this.Load += new System.EventHandler(this.FrmExistencias_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExistencias)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel tslTitulo;
        private System.Windows.Forms.ToolStripButton tsbCerrar;
        private System.Windows.Forms.ToolStripButton tsbRegistrar;
        private System.Windows.Forms.Label lblSolicitud;
        private System.Windows.Forms.Label lblObservaciones;
        private System.Windows.Forms.DataGridView dgvExistencias;
    }
}
