namespace Sistema_Presupuesto
{
    partial class frmDireccionFiscal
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
            this.tsbAceptar = new System.Windows.Forms.ToolStripButton();
            this.dgvDirecciones = new System.Windows.Forms.DataGridView();
            this.lblDireccion = new System.Windows.Forms.Label();
            this.txtDireccion = new System.Windows.Forms.TextBox();
            this.lblCiudad = new System.Windows.Forms.Label();
            this.txtCiudad = new System.Windows.Forms.TextBox();
            this.lblEstado = new System.Windows.Forms.Label();
            this.txtEstado = new System.Windows.Forms.TextBox();
            this.lblPais = new System.Windows.Forms.Label();
            this.txtPais = new System.Windows.Forms.TextBox();
            this.lblCP = new System.Windows.Forms.Label();
            this.txtCP = new System.Windows.Forms.TextBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDirecciones)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tslTitulo, this.tsbCerrar, this.tsbAceptar });
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(560, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // tslTitulo
            // 
            this.tslTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.tslTitulo.Name = "tslTitulo";
            this.tslTitulo.Text = "Dirección fiscal";
            // 
            // tsbCerrar
            // 
            this.tsbCerrar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbCerrar.Name = "tsbCerrar";
            this.tsbCerrar.Text = "Cerrar";
            this.tsbCerrar.Click += new System.EventHandler(this.tsbCerrar_Click);
            // 
            // tsbAceptar
            // 
            this.tsbAceptar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbAceptar.Name = "tsbAceptar";
            this.tsbAceptar.Text = "Aceptar";
            this.tsbAceptar.Click += new System.EventHandler(this.tsbAceptar_Click);
            // 
            // dgvDirecciones
            // 
            this.dgvDirecciones.Location = new System.Drawing.Point(12, 32);
            this.dgvDirecciones.Name = "dgvDirecciones";
            this.dgvDirecciones.Size = new System.Drawing.Size(536, 150);
            this.dgvDirecciones.TabIndex = 1;
            this.dgvDirecciones.AllowUserToAddRows = false;
            this.dgvDirecciones.AllowUserToDeleteRows = false;
            this.dgvDirecciones.BackgroundColor = System.Drawing.Color.White;
            this.dgvDirecciones.ReadOnly = true;
            this.dgvDirecciones.RowHeadersVisible = false;
            this.dgvDirecciones.MultiSelect = false;
            this.dgvDirecciones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDirecciones.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDirecciones_CellClick);
            // 
            // lblDireccion
            // 
            this.lblDireccion.Location = new System.Drawing.Point(12, 195);
            this.lblDireccion.Name = "lblDireccion";
            this.lblDireccion.Size = new System.Drawing.Size(90, 13);
            this.lblDireccion.TabIndex = 2;
            this.lblDireccion.Text = "Dirección:";
            // 
            // txtDireccion
            // 
            this.txtDireccion.Location = new System.Drawing.Point(108, 192);
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.Size = new System.Drawing.Size(440, 20);
            this.txtDireccion.TabIndex = 3;
            // 
            // lblCiudad
            // 
            this.lblCiudad.Location = new System.Drawing.Point(12, 223);
            this.lblCiudad.Name = "lblCiudad";
            this.lblCiudad.Size = new System.Drawing.Size(90, 13);
            this.lblCiudad.TabIndex = 4;
            this.lblCiudad.Text = "Ciudad:";
            // 
            // txtCiudad
            // 
            this.txtCiudad.Location = new System.Drawing.Point(108, 220);
            this.txtCiudad.Name = "txtCiudad";
            this.txtCiudad.Size = new System.Drawing.Size(440, 20);
            this.txtCiudad.TabIndex = 5;
            // 
            // lblEstado
            // 
            this.lblEstado.Location = new System.Drawing.Point(12, 251);
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.Size = new System.Drawing.Size(90, 13);
            this.lblEstado.TabIndex = 6;
            this.lblEstado.Text = "Estado:";
            // 
            // txtEstado
            // 
            this.txtEstado.Location = new System.Drawing.Point(108, 248);
            this.txtEstado.Name = "txtEstado";
            this.txtEstado.Size = new System.Drawing.Size(440, 20);
            this.txtEstado.TabIndex = 7;
            // 
            // lblPais
            // 
            this.lblPais.Location = new System.Drawing.Point(12, 279);
            this.lblPais.Name = "lblPais";
            this.lblPais.Size = new System.Drawing.Size(90, 13);
            this.lblPais.TabIndex = 8;
            this.lblPais.Text = "País:";
            // 
            // txtPais
            // 
            this.txtPais.Location = new System.Drawing.Point(108, 276);
            this.txtPais.Name = "txtPais";
            this.txtPais.Size = new System.Drawing.Size(440, 20);
            this.txtPais.TabIndex = 9;
            // 
            // lblCP
            // 
            this.lblCP.Location = new System.Drawing.Point(12, 307);
            this.lblCP.Name = "lblCP";
            this.lblCP.Size = new System.Drawing.Size(90, 13);
            this.lblCP.TabIndex = 10;
            this.lblCP.Text = "C.P.:";
            // 
            // txtCP
            // 
            this.txtCP.Location = new System.Drawing.Point(108, 304);
            this.txtCP.Name = "txtCP";
            this.txtCP.Size = new System.Drawing.Size(120, 20);
            this.txtCP.TabIndex = 11;
            // 
            // frmDireccionFiscal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 380);
            this.Controls.Add(this.txtCP);
            this.Controls.Add(this.lblCP);
            this.Controls.Add(this.txtPais);
            this.Controls.Add(this.lblPais);
            this.Controls.Add(this.txtEstado);
            this.Controls.Add(this.lblEstado);
            this.Controls.Add(this.txtCiudad);
            this.Controls.Add(this.lblCiudad);
            this.Controls.Add(this.txtDireccion);
            this.Controls.Add(this.lblDireccion);
            this.Controls.Add(this.dgvDirecciones);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmDireccionFiscal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dirección fiscal";
            this.Load += new System.EventHandler(this.frmDireccionFiscal_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDirecciones)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel tslTitulo;
        private System.Windows.Forms.ToolStripButton tsbCerrar;
        private System.Windows.Forms.ToolStripButton tsbAceptar;
        private System.Windows.Forms.DataGridView dgvDirecciones;
        private System.Windows.Forms.Label lblDireccion;
        private System.Windows.Forms.TextBox txtDireccion;
        private System.Windows.Forms.Label lblCiudad;
        private System.Windows.Forms.TextBox txtCiudad;
        private System.Windows.Forms.Label lblEstado;
        private System.Windows.Forms.TextBox txtEstado;
        private System.Windows.Forms.Label lblPais;
        private System.Windows.Forms.TextBox txtPais;
        private System.Windows.Forms.Label lblCP;
        private System.Windows.Forms.TextBox txtCP;
    }
}
