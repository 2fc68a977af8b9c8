namespace Sistema_Presupuesto
{
    partial class frmModPass
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmModPass));
            this.tsBarra = new System.Windows.Forms.ToolStrip();
            this.lblConIS = new System.Windows.Forms.Label();
            this.lblConF = new System.Windows.Forms.Label();
            this.lblConC = new System.Windows.Forms.Label();
            this.lblConCfIS = new System.Windows.Forms.Label();
            this.lblConCfC = new System.Windows.Forms.Label();
            this.lblConCrC = new System.Windows.Forms.Label();
            this.txtIS = new System.Windows.Forms.TextBox();
            this.txtISC = new System.Windows.Forms.TextBox();
            this.txtF = new System.Windows.Forms.TextBox();
            this.txtFC = new System.Windows.Forms.TextBox();
            this.txtC = new System.Windows.Forms.TextBox();
            this.txtCC = new System.Windows.Forms.TextBox();
            this.btnEnableDisable = new System.Windows.Forms.Button();
            this.tbsCancelar = new System.Windows.Forms.ToolStripButton();
            this.tsbAceptar = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripLabel();
            this.tsBarra.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsBarra
            // 
            this.tsBarra.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.tsBarra.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsBarra.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbsCancelar,
            this.tsbAceptar,
            this.toolStripButton1});
            this.tsBarra.Location = new System.Drawing.Point(0, 0);
            this.tsBarra.Name = "tsBarra";
            this.tsBarra.Size = new System.Drawing.Size(471, 25);
            this.tsBarra.TabIndex = 82;
            this.tsBarra.Text = "tsTop";
            // 
            // lblConIS
            // 
            this.lblConIS.AutoSize = true;
            this.lblConIS.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConIS.Location = new System.Drawing.Point(12, 32);
            this.lblConIS.Margin = new System.Windows.Forms.Padding(3);
            this.lblConIS.Name = "lblConIS";
            this.lblConIS.Size = new System.Drawing.Size(98, 17);
            this.lblConIS.TabIndex = 83;
            this.lblConIS.Text = "Contraseña Sis";
            // 
            // lblConF
            // 
            this.lblConF.AutoSize = true;
            this.lblConF.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConF.Location = new System.Drawing.Point(12, 86);
            this.lblConF.Margin = new System.Windows.Forms.Padding(3);
            this.lblConF.Name = "lblConF";
            this.lblConF.Size = new System.Drawing.Size(40, 17);
            this.lblConF.TabIndex = 84;
            this.lblConF.Text = "Finnac";
            // 
            // lblConC
            // 
            this.lblConC.AutoSize = true;
            this.lblConC.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConC.Location = new System.Drawing.Point(12, 140);
            this.lblConC.Margin = new System.Windows.Forms.Padding(3);
            this.lblConC.Name = "lblConC";
            this.lblConC.Size = new System.Drawing.Size(117, 17);
            this.lblConC.TabIndex = 85;
            this.lblConC.Text = "Contraseña Clips";
            // 
            // lblConCfIS
            // 
            this.lblConCfIS.AutoSize = true;
            this.lblConCfIS.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConCfIS.Location = new System.Drawing.Point(249, 32);
            this.lblConCfIS.Margin = new System.Windows.Forms.Padding(3);
            this.lblConCfIS.Name = "lblConCfIS";
            this.lblConCfIS.Size = new System.Drawing.Size(66, 17);
            this.lblConCfIS.TabIndex = 86;
            this.lblConCfIS.Text = "Confrimar:";
            // 
            // lblConCfC
            // 
            this.lblConCfC.AutoSize = true;
            this.lblConCfC.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConCfC.Location = new System.Drawing.Point(249, 86);
            this.lblConCfC.Margin = new System.Windows.Forms.Padding(3);
            this.lblConCfC.Name = "lblConCfC";
            this.lblConCfC.Size = new System.Drawing.Size(66, 17);
            this.lblConCfC.TabIndex = 87;
            this.lblConCfC.Text = "Confrimar:";
            // 
            // lblConCrC
            // 
            this.lblConCrC.AutoSize = true;
            this.lblConCrC.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConCrC.Location = new System.Drawing.Point(249, 140);
            this.lblConCrC.Margin = new System.Windows.Forms.Padding(3);
            this.lblConCrC.Name = "lblConCrC";
            this.lblConCrC.Size = new System.Drawing.Size(66, 17);
            this.lblConCrC.TabIndex = 88;
            this.lblConCrC.Text = "Confrimar:";
            // 
            // txtIS
            // 
            this.txtIS.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIS.Location = new System.Drawing.Point(15, 55);
            this.txtIS.Name = "txtIS";
            this.txtIS.PasswordChar = '●';
            this.txtIS.Size = new System.Drawing.Size(231, 25);
            this.txtIS.TabIndex = 89;
            // 
            // txtISC
            // 
            this.txtISC.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtISC.Location = new System.Drawing.Point(252, 55);
            this.txtISC.Name = "txtISC";
            this.txtISC.PasswordChar = '●';
            this.txtISC.Size = new System.Drawing.Size(200, 25);
            this.txtISC.TabIndex = 90;
            // 
            // txtF
            // 
            this.txtF.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtF.Location = new System.Drawing.Point(15, 109);
            this.txtF.Name = "txtF";
            this.txtF.PasswordChar = '●';
            this.txtF.Size = new System.Drawing.Size(231, 25);
            this.txtF.TabIndex = 91;
            // 
            // txtFC
            // 
            this.txtFC.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFC.Location = new System.Drawing.Point(252, 109);
            this.txtFC.Name = "txtFC";
            this.txtFC.PasswordChar = '●';
            this.txtFC.Size = new System.Drawing.Size(200, 25);
            this.txtFC.TabIndex = 92;
            // 
            // txtC
            // 
            this.txtC.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtC.Location = new System.Drawing.Point(15, 163);
            this.txtC.Name = "txtC";
            this.txtC.Size = new System.Drawing.Size(200, 25);
            this.txtC.TabIndex = 93;
            this.txtC.UseSystemPasswordChar = true;
            // 
            // txtCC
            // 
            this.txtCC.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCC.Location = new System.Drawing.Point(252, 163);
            this.txtCC.Name = "txtCC";
            this.txtCC.PasswordChar = '●';
            this.txtCC.Size = new System.Drawing.Size(200, 25);
            this.txtCC.TabIndex = 94;
            // 
            // btnEnableDisable
            // 
            this.btnEnableDisable.BackgroundImage = global::Sistema_Presupuesto.Properties.Resources.visible;
            this.btnEnableDisable.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEnableDisable.Location = new System.Drawing.Point(221, 163);
            this.btnEnableDisable.Name = "btnEnableDisable";
            this.btnEnableDisable.Size = new System.Drawing.Size(25, 25);
            this.btnEnableDisable.TabIndex = 95;
            this.btnEnableDisable.UseVisualStyleBackColor = true;
            this.btnEnableDisable.Click += new System.EventHandler(this.btnEnableDisable_Click);
            // 
            // tbsCancelar
            // 
            this.tbsCancelar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tbsCancelar.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbsCancelar.Image = global::Sistema_Presupuesto.Properties.Resources.cancelar;
            this.tbsCancelar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbsCancelar.Name = "tbsCancelar";
            this.tbsCancelar.Size = new System.Drawing.Size(65, 22);
            this.tbsCancelar.Text = "Cancelar";
            this.tbsCancelar.ToolTipText = "Cancelar";
            this.tbsCancelar.Click += new System.EventHandler(this.tbsCancelar_Click);
            // 
            // tsbAceptar
            // 
            this.tsbAceptar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbAceptar.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbAceptar.Image = global::Sistema_Presupuesto.Properties.Resources.aceptar;
            this.tsbAceptar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAceptar.Name = "tsbAceptar";
            this.tsbAceptar.Size = new System.Drawing.Size(73, 22);
            this.tsbAceptar.Text = "Aceptar";
            this.tsbAceptar.Click += new System.EventHandler(this.tsbAceptar_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.toolStripButton1.Image = global::Sistema_Presupuesto.Properties.Resources.pass;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(202, 22);
            this.toolStripButton1.Text = "Modificar Contraseña";
            // 
            // frmModPass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(471, 206);
            this.Controls.Add(this.btnEnableDisable);
            this.Controls.Add(this.txtCC);
            this.Controls.Add(this.txtC);
            this.Controls.Add(this.txtFC);
            this.Controls.Add(this.txtF);
            this.Controls.Add(this.txtISC);
            this.Controls.Add(this.txtIS);
            this.Controls.Add(this.lblConCrC);
            this.Controls.Add(this.lblConCfC);
            this.Controls.Add(this.lblConCfIS);
            this.Controls.Add(this.lblConC);
            this.Controls.Add(this.lblConF);
            this.Controls.Add(this.lblConIS);
            this.Controls.Add(this.tsBarra);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmModPass";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Moficar Contraseña de acceso";
            this.Load += new System.EventHandler(this.frmModPass_Load);
            this.tsBarra.ResumeLayout(false);
            this.tsBarra.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ToolStrip tsBarra;
        public System.Windows.Forms.ToolStripButton tsbAceptar;
        private System.Windows.Forms.ToolStripButton tbsCancelar;
        private System.Windows.Forms.Label lblConIS;
        private System.Windows.Forms.Label lblConF;
        private System.Windows.Forms.Label lblConC;
        private System.Windows.Forms.Label lblConCfIS;
        private System.Windows.Forms.Label lblConCfC;
        private System.Windows.Forms.Label lblConCrC;
        private System.Windows.Forms.TextBox txtIS;
        private System.Windows.Forms.TextBox txtISC;
        private System.Windows.Forms.TextBox txtF;
        private System.Windows.Forms.TextBox txtFC;
        private System.Windows.Forms.TextBox txtC;
        private System.Windows.Forms.TextBox txtCC;
        private System.Windows.Forms.Button btnEnableDisable;
        private System.Windows.Forms.ToolStripLabel toolStripButton1;
    }
}
