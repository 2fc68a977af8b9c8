namespace Sistema_Presupuesto
{
    partial class frmAutorizo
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
            this.lblOrdenCompra = new System.Windows.Forms.Label();
            this.dgvOrdenCompra = new System.Windows.Forms.DataGridView();
            this.lblAutorizaciones = new System.Windows.Forms.Label();
            this.dgvAutorizaciones = new System.Windows.Forms.DataGridView();
            this.btnCerrar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrdenCompra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAutorizaciones)).BeginInit();
            this.SuspendLayout();
            // 
            // lblOrdenCompra
            // 
            this.lblOrdenCompra.Location = new System.Drawing.Point(12, 9);
            this.lblOrdenCompra.Name = "lblOrdenCompra";
            this.lblOrdenCompra.Size = new System.Drawing.Size(476, 16);
            this.lblOrdenCompra.TabIndex = 0;
            this.lblOrdenCompra.Text = "Orden de compra:";
            // 
            // dgvOrdenCompra
            // 
            this.dgvOrdenCompra.Location = new System.Drawing.Point(12, 28);
            this.dgvOrdenCompra.Name = "dgvOrdenCompra";
            this.dgvOrdenCompra.Size = new System.Drawing.Size(476, 100);
            this.dgvOrdenCompra.TabIndex = 1;
            this.dgvOrdenCompra.AllowUserToAddRows = false;
            this.dgvOrdenCompra.AllowUserToDeleteRows = false;
            this.dgvOrdenCompra.BackgroundColor = System.Drawing.Color.White;
            this.dgvOrdenCompra.ReadOnly = true;
            this.dgvOrdenCompra.RowHeadersVisible = false;
            this.dgvOrdenCompra.MultiSelect = false;
            this.dgvOrdenCompra.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // lblAutorizaciones
            // 
            this.lblAutorizaciones.Location = new System.Drawing.Point(12, 136);
            this.lblAutorizaciones.Name = "lblAutorizaciones";
            this.lblAutorizaciones.Size = new System.Drawing.Size(476, 16);
            this.lblAutorizaciones.TabIndex = 2;
            this.lblAutorizaciones.Text = "Autorizaciones:";
            // 
            // dgvAutorizaciones
            // 
            this.dgvAutorizaciones.Location = new System.Drawing.Point(12, 155);
            this.dgvAutorizaciones.Name = "dgvAutorizaciones";
            this.dgvAutorizaciones.Size = new System.Drawing.Size(476, 130);
            this.dgvAutorizaciones.TabIndex = 3;
            this.dgvAutorizaciones.AllowUserToAddRows = false;
            this.dgvAutorizaciones.AllowUserToDeleteRows = false;
            this.dgvAutorizaciones.BackgroundColor = System.Drawing.Color.White;
            this.dgvAutorizaciones.ReadOnly = true;
            this.dgvAutorizaciones.RowHeadersVisible = false;
            this.dgvAutorizaciones.MultiSelect = false;
            this.dgvAutorizaciones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // btnCerrar
            // 
            this.btnCerrar.Location = new System.Drawing.Point(413, 295);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(75, 25);
            this.btnCerrar.TabIndex = 4;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // frmAutorizo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 330);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.dgvAutorizaciones);
            this.Controls.Add(this.lblAutorizaciones);
            this.Controls.Add(this.dgvOrdenCompra);
            this.Controls.Add(this.lblOrdenCompra);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmAutorizo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Autorizaciones";
            this.Load += new System.EventHandler(this.frmAutorizo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrdenCompra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAutorizaciones)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblOrdenCompra;
        private System.Windows.Forms.DataGridView dgvOrdenCompra;
        private System.Windows.Forms.Label lblAutorizaciones;
        private System.Windows.Forms.DataGridView dgvAutorizaciones;
        private System.Windows.Forms.Button btnCerrar;
    }
}
