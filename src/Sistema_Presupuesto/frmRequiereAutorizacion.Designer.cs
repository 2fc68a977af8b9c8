namespace Sistema_Presupuesto
{
    partial class frmRequiereAutorizacion
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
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
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.btnAutorizar = new System.Windows.Forms.Button();
            this.btnNotificar = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtUsuario = new System.Windows.Forms.TextBox();
            this.txtFirma = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRequiereAutorizacion));
            this.cachedRptSolicitud1 = new CachedRptSolicitud();
            this.cachedRptSolicitud2 = new CachedRptSolicitud();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();

            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 29);
            label1.Name = CadenasOcultas.Obtener(129644);

            label1.Size = new System.Drawing.Size(224, 13);
            label1.TabIndex = 0;
            label1.Text = CadenasOcultas.Obtener(607772);

            btnAutorizar.Location = new System.Drawing.Point(44, 73);
            btnAutorizar.Name = CadenasOcultas.Obtener(607864);

            btnAutorizar.Size = new System.Drawing.Size(104, 32);
            btnAutorizar.TabIndex = 1;
            btnAutorizar.Text = CadenasOcultas.Obtener(607892);

            btnAutorizar.UseVisualStyleBackColor = true;
            btnAutorizar.Click += new System.EventHandler(btnAutorizar_Click);
            btnNotificar.Location = new System.Drawing.Point(180, 73);
            btnNotificar.Name = CadenasOcultas.Obtener(607926);
 
            btnNotificar.Size = new System.Drawing.Size(119, 32);
            btnNotificar.TabIndex = 2;
            btnNotificar.Text = CadenasOcultas.Obtener(607954);
 
            btnNotificar.UseVisualStyleBackColor = true;
            btnNotificar.Click += new System.EventHandler(btnNotificar_Click);

            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font(CadenasOcultas.Obtener(137798), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            label2.Location = new System.Drawing.Point(53, 26);
            label2.Name = CadenasOcultas.Obtener(129628);

            label2.Size = new System.Drawing.Size(46, 13);
            label2.TabIndex = 3;
            label2.Text = CadenasOcultas.Obtener(217550);

            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font(CadenasOcultas.Obtener(137798), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            label3.Location = new System.Drawing.Point(53, 65);
            label3.Name = CadenasOcultas.Obtener(130074);
 
            label3.Size = new System.Drawing.Size(35, 13);
            label3.TabIndex = 4;
            label3.Text = CadenasOcultas.Obtener(217534);

            txtUsuario.Font = new System.Drawing.Font(CadenasOcultas.Obtener(137798), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            txtUsuario.Location = new System.Drawing.Point(105, 23);
            txtUsuario.Name = CadenasOcultas.Obtener(154666);
 
            txtUsuario.Size = new System.Drawing.Size(147, 20);
            txtUsuario.TabIndex = 0;

            txtFirma.Font = new System.Drawing.Font(CadenasOcultas.Obtener(137798), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            txtFirma.Location = new System.Drawing.Point(105, 62);
            txtFirma.Name = CadenasOcultas.Obtener(217570);

            txtFirma.Size = new System.Drawing.Size(147, 20);
            txtFirma.TabIndex = 1;
            txtFirma.UseSystemPasswordChar = true;

            button1.Font = new System.Drawing.Font(CadenasOcultas.Obtener(137798), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            button1.Image = global::Sistema_Presupuesto.Properties.Resources.aceptar;
            button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            button1.Location = new System.Drawing.Point(55, 97);
            button1.Name = CadenasOcultas.Obtener(365382);
            button1.Size = new System.Drawing.Size(92, 31);
            button1.TabIndex = 2;
            button1.Text = CadenasOcultas.Obtener(217504);
            button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(button1_Click);
            button2.Font = new System.Drawing.Font(CadenasOcultas.Obtener(137798), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            button2.Image = global::Sistema_Presupuesto.Properties.Resources.cancelar;
            button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            button2.Location = new System.Drawing.Point(163, 97);
            button2.Name = CadenasOcultas.Obtener(607996);
            button2.Size = new System.Drawing.Size(89, 31);
            button2.TabIndex = 3;
            button2.Text = CadenasOcultas.Obtener(126272);
            button2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            button2.UseVisualStyleBackColor = true;
            button2.Click += new System.EventHandler(button2_Click);
            groupBox1.Controls.Add(txtUsuario);
            groupBox1.Controls.Add(button2);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(button1);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(txtFirma);
            groupBox1.Font = new System.Drawing.Font(CadenasOcultas.Obtener(137798), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            groupBox1.Location = new System.Drawing.Point(12, 130);
            groupBox1.Name = CadenasOcultas.Obtener(143472);
            groupBox1.Size = new System.Drawing.Size(300, 145);
            groupBox1.TabIndex = 3;
            groupBox1.TabStop = false;
            groupBox1.Text = CadenasOcultas.Obtener(166240);

            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(331, 287);
            Controls.Add(groupBox1);
            Controls.Add(btnNotificar);
            Controls.Add(btnAutorizar);
            Controls.Add(label1);
            Icon = (System.Drawing.Icon)resources.GetObject(CadenasOcultas.Obtener(130874));
            Name = CadenasOcultas.Obtener(608014);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = CadenasOcultas.Obtener(111886);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmRequiereAutorizacion_FormClosing);
            Load += new System.EventHandler(frmRequiereAutorizacion_Load);

            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnAutorizar;
        private System.Windows.Forms.Button btnNotificar;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtUsuario;
        private System.Windows.Forms.TextBox txtFirma;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBox1;
        private CachedRptSolicitud cachedRptSolicitud1;
        private CachedRptSolicitud cachedRptSolicitud2;
    }
}
