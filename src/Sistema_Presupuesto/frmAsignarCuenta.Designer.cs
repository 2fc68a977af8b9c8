namespace Sistema_Presupuesto
{
    partial class frmAsignarCuenta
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAsignarCuenta));
            this.dgvCompra = new System.Windows.Forms.DataGridView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbCerrar = new System.Windows.Forms.ToolStripButton();
            this.tsbAsignarCuentaDetalle = new System.Windows.Forms.ToolStripButton();
            this.tsbAceptar = new System.Windows.Forms.ToolStripButton();
            this.tsbEliminarOrdenCompra = new System.Windows.Forms.ToolStripButton();
            this.tsmiCerrar = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCancelar = new System.Windows.Forms.ToolStripMenuItem();
            this.asignarPorOrdenDeCompraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAceptar = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCompra)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvCompra
            // 
            this.dgvCompra.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCompra.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCompra.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCompra.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCompra.Location = new System.Drawing.Point(12, 70);
            this.dgvCompra.Name = "dgvCompra";
            this.dgvCompra.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCompra.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvCompra.RowTemplate.Height = 30;
            this.dgvCompra.Size = new System.Drawing.Size(960, 290);
            this.dgvCompra.TabIndex = 0;
            this.dgvCompra.DoubleClick += new System.EventHandler(this.dgvCompra_DoubleClick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsbCerrar,
            this.tsbAsignarCuentaDetalle,
            this.tsbAceptar,
            this.tsbEliminarOrdenCompra});
            this.toolStrip1.Location = new System.Drawing.Point(0, 29);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(984, 28);
            this.toolStrip1.TabIndex = 18;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(146, 25);
            this.toolStripLabel1.Text = "Asignar cuenta";
            // 
            // tsbCerrar
            // 
            this.tsbCerrar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbCerrar.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbCerrar.Image = global::Sistema_Presupuesto.Properties.Resources.cancelar;
            this.tsbCerrar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCerrar.Name = "tsbCerrar";
            this.tsbCerrar.Size = new System.Drawing.Size(74, 25);
            this.tsbCerrar.Text = "Cerrar";
            this.tsbCerrar.Click += new System.EventHandler(this.tsbCerrar_Click);
            // 
            // tsbAsignarCuentaDetalle
            // 
            this.tsbAsignarCuentaDetalle.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbAsignarCuentaDetalle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbAsignarCuentaDetalle.Image = global::Sistema_Presupuesto.Properties.Resources.cancelar;
            this.tsbAsignarCuentaDetalle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAsignarCuentaDetalle.Name = "tsbAsignarCuentaDetalle";
            this.tsbAsignarCuentaDetalle.Size = new System.Drawing.Size(204, 25);
            this.tsbAsignarCuentaDetalle.Text = "Asignar cuenta a todos";
            this.tsbAsignarCuentaDetalle.Click += new System.EventHandler(this.tsbAsignarCuentaDetalle_Click);
            // 
            // tsbAceptar
            // 
            this.tsbAceptar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbAceptar.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbAceptar.Image = global::Sistema_Presupuesto.Properties.Resources.cancelar;
            this.tsbAceptar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAceptar.Name = "tsbAceptar";
            this.tsbAceptar.Size = new System.Drawing.Size(83, 25);
            this.tsbAceptar.Text = "Aceptar";
            this.tsbAceptar.Click += new System.EventHandler(this.tsbAceptar_Click);
            // 
            // tsbEliminarOrdenCompra
            // 
            this.tsbEliminarOrdenCompra.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbEliminarOrdenCompra.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbEliminarOrdenCompra.Image = global::Sistema_Presupuesto.Properties.Resources.cancelar;
            this.tsbEliminarOrdenCompra.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEliminarOrdenCompra.Name = "tsbEliminarOrdenCompra";
            this.tsbEliminarOrdenCompra.Size = new System.Drawing.Size(119, 25);
            this.tsbEliminarOrdenCompra.Text = "Eliminar orden";
            this.tsbEliminarOrdenCompra.Click += new System.EventHandler(this.tsbEliminarOrdenCompra_Click);
            // 
            // tsmiCerrar
            // 
            this.tsmiCerrar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsmiCerrar.Image = global::Sistema_Presupuesto.Properties.Resources.cerrar2;
            this.tsmiCerrar.Name = "tsmiCerrar";
            this.tsmiCerrar.Size = new System.Drawing.Size(82, 25);
            this.tsmiCerrar.Text = "Cerrar";
            this.tsmiCerrar.Click += new System.EventHandler(this.tsmiCerrar_Click);
            // 
            // tsmiCancelar
            // 
            this.tsmiCancelar.Image = global::Sistema_Presupuesto.Properties.Resources.cancelar;
            this.tsmiCancelar.Name = "tsmiCancelar";
            this.tsmiCancelar.Size = new System.Drawing.Size(203, 25);
            this.tsmiCancelar.Text = "Cancelar orden de compra";
            this.tsmiCancelar.Click += new System.EventHandler(this.tsmiCancelar_Click);
            // 
            // asignarPorOrdenDeCompraToolStripMenuItem
            // 
            this.asignarPorOrdenDeCompraToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.asignarPorOrdenDeCompraToolStripMenuItem.Image = global::Sistema_Presupuesto.Properties.Resources.nuevo;
            this.asignarPorOrdenDeCompraToolStripMenuItem.Name = "asignarPorOrdenDeCompraToolStripMenuItem";
            this.asignarPorOrdenDeCompraToolStripMenuItem.Size = new System.Drawing.Size(214, 25);
            this.asignarPorOrdenDeCompraToolStripMenuItem.Text = "Asignar por orden de compra";
            this.asignarPorOrdenDeCompraToolStripMenuItem.Click += new System.EventHandler(this.asignarPorOrdenDeCompraToolStripMenuItem_Click);
            // 
            // tsmiAceptar
            // 
            this.tsmiAceptar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsmiAceptar.Image = global::Sistema_Presupuesto.Properties.Resources.aceptar;
            this.tsmiAceptar.Name = "tsmiAceptar";
            this.tsmiAceptar.Size = new System.Drawing.Size(91, 25);
            this.tsmiAceptar.Text = "Aceptar";
            this.tsmiAceptar.Click += new System.EventHandler(this.tsmiAceptar_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCerrar,
            this.tsmiCancelar,
            this.asignarPorOrdenDeCompraToolStripMenuItem,
            this.tsmiAceptar});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(984, 29);
            this.menuStrip1.TabIndex = 17;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // frmAsignarCuenta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 371);
            this.ControlBox = false;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.dgvCompra);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximumSize = new System.Drawing.Size(1000, 410);
            this.MinimumSize = new System.Drawing.Size(1000, 410);
            this.Name = "frmAsignarCuenta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Asignar cuenta";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAsignarCuenta_FormClosed);
            this.Load += new System.EventHandler(this.AsignarCuenta_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCompra)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView dgvCompra;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton tsbCerrar;
        private System.Windows.Forms.ToolStripButton tsbAsignarCuentaDetalle;
        private System.Windows.Forms.ToolStripButton tsbEliminarOrdenCompra;
        private System.Windows.Forms.ToolStripButton tsbAceptar;
        private System.Windows.Forms.ToolStripMenuItem tsmiCerrar;
        public System.Windows.Forms.ToolStripMenuItem tsmiCancelar;
        private System.Windows.Forms.ToolStripMenuItem asignarPorOrdenDeCompraToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem tsmiAceptar;
        private System.Windows.Forms.MenuStrip menuStrip1;
    }
}
