namespace Sistema_Presupuesto
{
    partial class frmDelegarFirmas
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
            this.dgvDelegaciones = new System.Windows.Forms.DataGridView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tslTitulo = new System.Windows.Forms.ToolStripLabel();
            this.tsbCerrar = new System.Windows.Forms.ToolStripButton();
            this.tsbCancelarDelegacion = new System.Windows.Forms.ToolStripButton();
            this.tsbDelegar = new System.Windows.Forms.ToolStripButton();
            this.gbDelegacion = new System.Windows.Forms.GroupBox();
            this.lblUsuario = new System.Windows.Forms.Label();
            this.lblNombreUsuario = new System.Windows.Forms.Label();
            this.lblDelegado = new System.Windows.Forms.Label();
            this.cbUsuarioDelegado = new System.Windows.Forms.ComboBox();
            this.lblDel = new System.Windows.Forms.Label();
            this.dtpFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.lblAl = new System.Windows.Forms.Label();
            this.dtpFechaFin = new System.Windows.Forms.DateTimePicker();
            this.toolStrip1.SuspendLayout();
            this.gbDelegacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDelegaciones)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvDelegaciones
            // 
            this.dgvDelegaciones.AllowUserToAddRows = false;
            this.dgvDelegaciones.AllowUserToDeleteRows = false;
            this.dgvDelegaciones.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDelegaciones.BackgroundColor = System.Drawing.Color.White;
            this.dgvDelegaciones.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDelegaciones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDelegaciones.MultiSelect = false;
            this.dgvDelegaciones.ReadOnly = true;
            this.dgvDelegaciones.RowHeadersVisible = false;
            this.dgvDelegaciones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDelegaciones.TabIndex = 2;
            this.dgvDelegaciones.Name = "dgvDelegaciones";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslTitulo,
            this.tsbCerrar,
            this.tsbCancelarDelegacion,
            this.tsbDelegar});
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
            this.tslTitulo.Text = "Delegar firmas";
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
            // tsbCancelarDelegacion
            // 
            this.tsbCancelarDelegacion.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbCancelarDelegacion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCancelarDelegacion.Text = "Cancelar delegación";
            this.tsbCancelarDelegacion.Name = "tsbCancelarDelegacion";
            this.tsbCancelarDelegacion.Click += new System.EventHandler(this.tsbCancelarDelegacion_Click);
            // 
            // tsbDelegar
            // 
            this.tsbDelegar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbDelegar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbDelegar.Text = "Delegar";
            this.tsbDelegar.Name = "tsbDelegar";
            this.tsbDelegar.Click += new System.EventHandler(this.tsbDelegar_Click);
            // 
            // gbDelegacion
            // 
            this.gbDelegacion.Controls.Add(this.lblUsuario);
            this.gbDelegacion.Controls.Add(this.lblNombreUsuario);
            this.gbDelegacion.Controls.Add(this.lblDelegado);
            this.gbDelegacion.Controls.Add(this.cbUsuarioDelegado);
            this.gbDelegacion.Controls.Add(this.lblDel);
            this.gbDelegacion.Controls.Add(this.dtpFechaInicio);
            this.gbDelegacion.Controls.Add(this.lblAl);
            this.gbDelegacion.Controls.Add(this.dtpFechaFin);
            this.gbDelegacion.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbDelegacion.Size = new System.Drawing.Size(640, 120);
            this.gbDelegacion.TabIndex = 1;
            this.gbDelegacion.TabStop = false;
            this.gbDelegacion.Text = "Nueva delegación";
            this.gbDelegacion.Name = "gbDelegacion";
            // 
            // lblUsuario
            // 
            this.lblUsuario.AutoSize = true;
            this.lblUsuario.Location = new System.Drawing.Point(12, 28);
            this.lblUsuario.Text = "Usuario:";
            this.lblUsuario.Name = "lblUsuario";
            // 
            // lblNombreUsuario
            // 
            this.lblNombreUsuario.AutoSize = true;
            this.lblNombreUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblNombreUsuario.Location = new System.Drawing.Point(130, 28);
            this.lblNombreUsuario.Name = "lblNombreUsuario";
            // 
            // lblDelegado
            // 
            this.lblDelegado.AutoSize = true;
            this.lblDelegado.Location = new System.Drawing.Point(12, 56);
            this.lblDelegado.Text = "Delegar firmas a:";
            this.lblDelegado.Name = "lblDelegado";
            // 
            // cbUsuarioDelegado
            // 
            this.cbUsuarioDelegado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUsuarioDelegado.Location = new System.Drawing.Point(130, 53);
            this.cbUsuarioDelegado.Size = new System.Drawing.Size(300, 21);
            this.cbUsuarioDelegado.TabIndex = 0;
            this.cbUsuarioDelegado.Name = "cbUsuarioDelegado";
            // 
            // lblDel
            // 
            this.lblDel.AutoSize = true;
            this.lblDel.Location = new System.Drawing.Point(12, 88);
            this.lblDel.Text = "Del:";
            this.lblDel.Name = "lblDel";
            // 
            // dtpFechaInicio
            // 
            this.dtpFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaInicio.Location = new System.Drawing.Point(130, 85);
            this.dtpFechaInicio.Size = new System.Drawing.Size(110, 20);
            this.dtpFechaInicio.TabIndex = 1;
            this.dtpFechaInicio.Name = "dtpFechaInicio";
            // 
            // lblAl
            // 
            this.lblAl.AutoSize = true;
            this.lblAl.Location = new System.Drawing.Point(255, 88);
            this.lblAl.Text = "Al:";
            this.lblAl.Name = "lblAl";
            // 
            // dtpFechaFin
            // 
            this.dtpFechaFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaFin.Location = new System.Drawing.Point(280, 85);
            this.dtpFechaFin.Size = new System.Drawing.Size(110, 20);
            this.dtpFechaFin.TabIndex = 2;
            this.dtpFechaFin.Name = "dtpFechaFin";
            // 
            // frmDelegarFirmas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Delegar firmas";
            this.Controls.Add(this.dgvDelegaciones);
            this.Controls.Add(this.gbDelegacion);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmDelegarFirmas";
            this.Load += new System.EventHandler(this.frmDelegarFirmas_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDelegaciones)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.gbDelegacion.ResumeLayout(false);
            this.gbDelegacion.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvDelegaciones;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel tslTitulo;
        private System.Windows.Forms.ToolStripButton tsbCerrar;
        private System.Windows.Forms.ToolStripButton tsbCancelarDelegacion;
        private System.Windows.Forms.ToolStripButton tsbDelegar;
        private System.Windows.Forms.GroupBox gbDelegacion;
        private System.Windows.Forms.Label lblUsuario;
        private System.Windows.Forms.Label lblNombreUsuario;
        private System.Windows.Forms.Label lblDelegado;
        private System.Windows.Forms.ComboBox cbUsuarioDelegado;
        private System.Windows.Forms.Label lblDel;
        private System.Windows.Forms.DateTimePicker dtpFechaInicio;
        private System.Windows.Forms.Label lblAl;
        private System.Windows.Forms.DateTimePicker dtpFechaFin;
    }
}
