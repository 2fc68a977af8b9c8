namespace Sistema_Presupuesto
{
    partial class FrmCorreosEnvio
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
            this.lblTitulo = new System.Windows.Forms.Label();
            this.clbCorreos = new System.Windows.Forms.CheckedListBox();
            this.lblPara = new System.Windows.Forms.Label();
            this.txtPara = new System.Windows.Forms.TextBox();
            this.lblCC = new System.Windows.Forms.Label();
            this.txtCC = new System.Windows.Forms.TextBox();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Location = new System.Drawing.Point(12, 9);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(400, 18);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "Seleccione los correos a los que se enviará";
            // 
            // clbCorreos
            // 
            this.clbCorreos.CheckOnClick = true;
            this.clbCorreos.Location = new System.Drawing.Point(12, 30);
            this.clbCorreos.Name = "clbCorreos";
            this.clbCorreos.Size = new System.Drawing.Size(400, 154);
            this.clbCorreos.TabIndex = 1;
            this.clbCorreos.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbCorreos_ItemCheck);
            // 
            // lblPara
            // 
            this.lblPara.Location = new System.Drawing.Point(12, 196);
            this.lblPara.Name = "lblPara";
            this.lblPara.Size = new System.Drawing.Size(40, 13);
            this.lblPara.TabIndex = 2;
            this.lblPara.Text = "Para:";
            // 
            // txtPara
            // 
            this.txtPara.Location = new System.Drawing.Point(60, 193);
            this.txtPara.Name = "txtPara";
            this.txtPara.Size = new System.Drawing.Size(352, 20);
            this.txtPara.TabIndex = 3;
            // 
            // lblCC
            // 
            this.lblCC.Location = new System.Drawing.Point(12, 225);
            this.lblCC.Name = "lblCC";
            this.lblCC.Size = new System.Drawing.Size(40, 13);
            this.lblCC.TabIndex = 4;
            this.lblCC.Text = "CC:";
            // 
            // txtCC
            // 
            this.txtCC.Location = new System.Drawing.Point(60, 222);
            this.txtCC.Name = "txtCC";
            this.txtCC.Size = new System.Drawing.Size(352, 20);
            this.txtCC.TabIndex = 5;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(256, 254);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(75, 25);
            this.btnAceptar.TabIndex = 6;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(337, 254);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 25);
            this.btnCancelar.TabIndex = 7;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // FrmCorreosEnvio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(424, 291);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.clbCorreos);
            this.Controls.Add(this.lblPara);
            this.Controls.Add(this.txtPara);
            this.Controls.Add(this.lblCC);
            this.Controls.Add(this.txtCC);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCorreosEnvio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Correos de envío";
            this.Load += new System.EventHandler(this.FrmCorreosEnvio_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.CheckedListBox clbCorreos;
        private System.Windows.Forms.Label lblPara;
        private System.Windows.Forms.TextBox txtPara;
        private System.Windows.Forms.Label lblCC;
        private System.Windows.Forms.TextBox txtCC;
        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.Button btnCancelar;
    }
}
