namespace Sistema_Presupuesto
{
    partial class FrmPresupuestoProyecto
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
            this.lblProyecto = new System.Windows.Forms.Label();
            this.lblFechas = new System.Windows.Forms.Label();
            this.dgvConceptos = new System.Windows.Forms.DataGridView();
            this.lblTotal = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConceptos)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tslTitulo, this.tsbCerrar, this.tsbGuardar });
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(600, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // tslTitulo
            // 
            this.tslTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.tslTitulo.Name = "tslTitulo";
            this.tslTitulo.Text = "Presupuesto del proyecto";
            // 
            // tsbCerrar
            // 
            this.tsbCerrar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbCerrar.Name = "tsbCerrar";
            this.tsbCerrar.Text = "Cerrar";
            this.tsbCerrar.Click += new System.EventHandler(this.tsbCerrar_Click);
            // 
            // tsbGuardar
            // 
            this.tsbGuardar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbGuardar.Name = "tsbGuardar";
            this.tsbGuardar.Text = "Guardar";
            this.tsbGuardar.Click += new System.EventHandler(this.tsbGuardar_Click);
            // 
            // lblProyecto
            // 
            this.lblProyecto.Location = new System.Drawing.Point(12, 32);
            this.lblProyecto.Name = "lblProyecto";
            this.lblProyecto.Size = new System.Drawing.Size(576, 16);
            this.lblProyecto.TabIndex = 1;
            this.lblProyecto.Text = "";
            // 
            // lblFechas
            // 
            this.lblFechas.Location = new System.Drawing.Point(12, 52);
            this.lblFechas.Name = "lblFechas";
            this.lblFechas.Size = new System.Drawing.Size(576, 16);
            this.lblFechas.TabIndex = 2;
            this.lblFechas.Text = "";
            // 
            // dgvConceptos
            // 
            this.dgvConceptos.Location = new System.Drawing.Point(12, 74);
            this.dgvConceptos.Name = "dgvConceptos";
            this.dgvConceptos.Size = new System.Drawing.Size(576, 320);
            this.dgvConceptos.TabIndex = 3;
            this.dgvConceptos.AllowUserToAddRows = true;
            this.dgvConceptos.AllowUserToDeleteRows = true;
            this.dgvConceptos.BackgroundColor = System.Drawing.Color.White;
            this.dgvConceptos.ReadOnly = false;
            this.dgvConceptos.RowHeadersVisible = false;
            this.dgvConceptos.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvConceptos_CellEndEdit);
            this.dgvConceptos.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvConceptos_DataError);
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(388, 402);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(200, 16);
            this.lblTotal.TabIndex = 4;
            this.lblTotal.Text = "Total: 0.00";
            // 
            // FrmPresupuestoProyecto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 430);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.dgvConceptos);
            this.Controls.Add(this.lblFechas);
            this.Controls.Add(this.lblProyecto);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmPresupuestoProyecto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Presupuesto del proyecto";
            this.Load += new System.EventHandler(this.FrmPresupuestoProyecto_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConceptos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel tslTitulo;
        private System.Windows.Forms.ToolStripButton tsbCerrar;
        private System.Windows.Forms.ToolStripButton tsbGuardar;
        private System.Windows.Forms.Label lblProyecto;
        private System.Windows.Forms.Label lblFechas;
        private System.Windows.Forms.DataGridView dgvConceptos;
        private System.Windows.Forms.Label lblTotal;
    }
}
