namespace Sistema_Presupuesto
{
    partial class FrmControlMontos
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
            this.tsbEliminar = new System.Windows.Forms.ToolStripButton();
            this.tsbGuardar = new System.Windows.Forms.ToolStripButton();
            this.tsbNuevo = new System.Windows.Forms.ToolStripButton();
            this.dgvMontos = new System.Windows.Forms.DataGridView();
            this.lblNumMonto = new System.Windows.Forms.Label();
            this.nudNumMonto = new System.Windows.Forms.NumericUpDown();
            this.lblMontoInicio = new System.Windows.Forms.Label();
            this.nudMontoInicio = new System.Windows.Forms.NumericUpDown();
            this.lblMontoLimite = new System.Windows.Forms.Label();
            this.nudMontoLimite = new System.Windows.Forms.NumericUpDown();
            this.chkAutorizacion = new System.Windows.Forms.CheckBox();
            this.lblFirmas = new System.Windows.Forms.Label();
            this.nudFirmas = new System.Windows.Forms.NumericUpDown();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMontos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumMonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMontoInicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMontoLimite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFirmas)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tslTitulo, this.tsbCerrar, this.tsbEliminar, this.tsbGuardar, this.tsbNuevo });
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(560, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // tslTitulo
            // 
            this.tslTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.tslTitulo.Name = "tslTitulo";
            this.tslTitulo.Text = "Montos de autorización";
            // 
            // tsbCerrar
            // 
            this.tsbCerrar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbCerrar.Name = "tsbCerrar";
            this.tsbCerrar.Text = "Cerrar";
            this.tsbCerrar.Click += new System.EventHandler(this.tsbCerrar_Click);
            // 
            // tsbEliminar
            // 
            this.tsbEliminar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbEliminar.Name = "tsbEliminar";
            this.tsbEliminar.Text = "Eliminar";
            this.tsbEliminar.Click += new System.EventHandler(this.tsbEliminar_Click);
            // 
            // tsbGuardar
            // 
            this.tsbGuardar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbGuardar.Name = "tsbGuardar";
            this.tsbGuardar.Text = "Guardar";
            this.tsbGuardar.Click += new System.EventHandler(this.tsbGuardar_Click);
            // 
            // tsbNuevo
            // 
            this.tsbNuevo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbNuevo.Name = "tsbNuevo";
            this.tsbNuevo.Text = "Nuevo";
            this.tsbNuevo.Click += new System.EventHandler(this.tsbNuevo_Click);
            // 
            // dgvMontos
            // 
            this.dgvMontos.Location = new System.Drawing.Point(12, 32);
            this.dgvMontos.Name = "dgvMontos";
            this.dgvMontos.Size = new System.Drawing.Size(536, 220);
            this.dgvMontos.TabIndex = 1;
            this.dgvMontos.AllowUserToAddRows = false;
            this.dgvMontos.AllowUserToDeleteRows = false;
            this.dgvMontos.BackgroundColor = System.Drawing.Color.White;
            this.dgvMontos.ReadOnly = true;
            this.dgvMontos.RowHeadersVisible = false;
            this.dgvMontos.MultiSelect = false;
            this.dgvMontos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMontos.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMontos_CellClick);
            // 
            // lblNumMonto
            // 
            this.lblNumMonto.Location = new System.Drawing.Point(12, 265);
            this.lblNumMonto.Name = "lblNumMonto";
            this.lblNumMonto.Size = new System.Drawing.Size(110, 13);
            this.lblNumMonto.TabIndex = 2;
            this.lblNumMonto.Text = "Número:";
            // 
            // nudNumMonto
            // 
            this.nudNumMonto.Location = new System.Drawing.Point(128, 262);
            this.nudNumMonto.Name = "nudNumMonto";
            this.nudNumMonto.Size = new System.Drawing.Size(100, 20);
            this.nudNumMonto.TabIndex = 3;
            this.nudNumMonto.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            // 
            // lblMontoInicio
            // 
            this.lblMontoInicio.Location = new System.Drawing.Point(12, 293);
            this.lblMontoInicio.Name = "lblMontoInicio";
            this.lblMontoInicio.Size = new System.Drawing.Size(110, 13);
            this.lblMontoInicio.TabIndex = 4;
            this.lblMontoInicio.Text = "Monto inicial:";
            // 
            // nudMontoInicio
            // 
            this.nudMontoInicio.Location = new System.Drawing.Point(128, 290);
            this.nudMontoInicio.Name = "nudMontoInicio";
            this.nudMontoInicio.Size = new System.Drawing.Size(150, 20);
            this.nudMontoInicio.TabIndex = 5;
            this.nudMontoInicio.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            // 
            // lblMontoLimite
            // 
            this.lblMontoLimite.Location = new System.Drawing.Point(290, 293);
            this.lblMontoLimite.Name = "lblMontoLimite";
            this.lblMontoLimite.Size = new System.Drawing.Size(90, 13);
            this.lblMontoLimite.TabIndex = 6;
            this.lblMontoLimite.Text = "Monto límite:";
            // 
            // nudMontoLimite
            // 
            this.nudMontoLimite.Location = new System.Drawing.Point(386, 290);
            this.nudMontoLimite.Name = "nudMontoLimite";
            this.nudMontoLimite.Size = new System.Drawing.Size(150, 20);
            this.nudMontoLimite.TabIndex = 7;
            this.nudMontoLimite.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            // 
            // chkAutorizacion
            // 
            this.chkAutorizacion.Location = new System.Drawing.Point(128, 320);
            this.chkAutorizacion.Name = "chkAutorizacion";
            this.chkAutorizacion.Size = new System.Drawing.Size(180, 18);
            this.chkAutorizacion.TabIndex = 8;
            this.chkAutorizacion.Text = "Requiere autorización";
            // 
            // lblFirmas
            // 
            this.lblFirmas.Location = new System.Drawing.Point(12, 349);
            this.lblFirmas.Name = "lblFirmas";
            this.lblFirmas.Size = new System.Drawing.Size(110, 13);
            this.lblFirmas.TabIndex = 9;
            this.lblFirmas.Text = "Firmas:";
            // 
            // nudFirmas
            // 
            this.nudFirmas.Location = new System.Drawing.Point(128, 346);
            this.nudFirmas.Name = "nudFirmas";
            this.nudFirmas.Size = new System.Drawing.Size(100, 20);
            this.nudFirmas.TabIndex = 10;
            this.nudFirmas.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // FrmControlMontos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 400);
            this.Controls.Add(this.nudFirmas);
            this.Controls.Add(this.lblFirmas);
            this.Controls.Add(this.chkAutorizacion);
            this.Controls.Add(this.nudMontoLimite);
            this.Controls.Add(this.lblMontoLimite);
            this.Controls.Add(this.nudMontoInicio);
            this.Controls.Add(this.lblMontoInicio);
            this.Controls.Add(this.nudNumMonto);
            this.Controls.Add(this.lblNumMonto);
            this.Controls.Add(this.dgvMontos);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmControlMontos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Montos de autorización";
            this.Load += new System.EventHandler(this.FrmControlMontos_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMontos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumMonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMontoInicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMontoLimite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFirmas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel tslTitulo;
        private System.Windows.Forms.ToolStripButton tsbCerrar;
        private System.Windows.Forms.ToolStripButton tsbEliminar;
        private System.Windows.Forms.ToolStripButton tsbGuardar;
        private System.Windows.Forms.ToolStripButton tsbNuevo;
        private System.Windows.Forms.DataGridView dgvMontos;
        private System.Windows.Forms.Label lblNumMonto;
        private System.Windows.Forms.NumericUpDown nudNumMonto;
        private System.Windows.Forms.Label lblMontoInicio;
        private System.Windows.Forms.NumericUpDown nudMontoInicio;
        private System.Windows.Forms.Label lblMontoLimite;
        private System.Windows.Forms.NumericUpDown nudMontoLimite;
        private System.Windows.Forms.CheckBox chkAutorizacion;
        private System.Windows.Forms.Label lblFirmas;
        private System.Windows.Forms.NumericUpDown nudFirmas;
    }
}
