namespace Sistema_Presupuesto
{
    partial class frmSelectAnio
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
            this.lblAnio = new System.Windows.Forms.Label();
            this.cbAnio = new System.Windows.Forms.ComboBox();
            this.chkAgregar = new System.Windows.Forms.CheckBox();
            this.nudAnioNuevo = new System.Windows.Forms.NumericUpDown();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudAnioNuevo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAnio
            // 
            this.lblAnio.Location = new System.Drawing.Point(12, 17);
            this.lblAnio.Name = "lblAnio";
            this.lblAnio.Size = new System.Drawing.Size(60, 13);
            this.lblAnio.TabIndex = 0;
            this.lblAnio.Text = "Año:";
            // 
            // cbAnio
            // 
            this.cbAnio.Location = new System.Drawing.Point(90, 14);
            this.cbAnio.Name = "cbAnio";
            this.cbAnio.Size = new System.Drawing.Size(190, 21);
            this.cbAnio.TabIndex = 1;
            this.cbAnio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // chkAgregar
            // 
            this.chkAgregar.Location = new System.Drawing.Point(12, 48);
            this.chkAgregar.Name = "chkAgregar";
            this.chkAgregar.Size = new System.Drawing.Size(160, 17);
            this.chkAgregar.TabIndex = 2;
            this.chkAgregar.Text = "Agregar presupuesto";
            this.chkAgregar.CheckedChanged += new System.EventHandler(this.chkAgregar_CheckedChanged);
            // 
            // nudAnioNuevo
            // 
            this.nudAnioNuevo.Location = new System.Drawing.Point(180, 46);
            this.nudAnioNuevo.Name = "nudAnioNuevo";
            this.nudAnioNuevo.Size = new System.Drawing.Size(100, 20);
            this.nudAnioNuevo.TabIndex = 3;
            this.nudAnioNuevo.Maximum = new decimal(new int[] { 2100, 0, 0, 0 });
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(124, 110);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(75, 25);
            this.btnAceptar.TabIndex = 4;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(205, 110);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 25);
            this.btnCancelar.TabIndex = 5;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmSelectAnio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 150);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.nudAnioNuevo);
            this.Controls.Add(this.chkAgregar);
            this.Controls.Add(this.cbAnio);
            this.Controls.Add(this.lblAnio);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmSelectAnio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Seleccionar año";
            this.Load += new System.EventHandler(this.frmSelectAnio_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudAnioNuevo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblAnio;
        private System.Windows.Forms.ComboBox cbAnio;
        private System.Windows.Forms.CheckBox chkAgregar;
        private System.Windows.Forms.NumericUpDown nudAnioNuevo;
        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.Button btnCancelar;
    }
}
