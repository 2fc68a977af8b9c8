namespace Sistema_Presupuesto
{
    partial class frmPresupuestos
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPresupuestos));
            this.tsBarra = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbCerrar = new System.Windows.Forms.ToolStripButton();
            this.tsbAceptar = new System.Windows.Forms.ToolStripButton();
            this.tsbAgrExc = new System.Windows.Forms.ToolStripButton();
            this.tsbMod = new System.Windows.Forms.ToolStripButton();
            this.dgvPresupuesto = new System.Windows.Forms.DataGridView();
            this.lblAnioTxt = new System.Windows.Forms.Label();
            this.lblAnioNum = new System.Windows.Forms.Label();
            this.lblTotalPre = new System.Windows.Forms.Label();
            this.tsBarra.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPresupuesto)).BeginInit();
            this.SuspendLayout();
            // 
            // tsBarra
            // 
            this.tsBarra.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.tsBarra.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsBarra.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsbCerrar,
            this.tsbAceptar,
            this.tsbAgrExc,
            this.tsbMod});
            this.tsBarra.Location = new System.Drawing.Point(0, 0);
            this.tsBarra.Name = "tsBarra";
            this.tsBarra.Size = new System.Drawing.Size(1108, 28);
            this.tsBarra.TabIndex = 79;
            this.tsBarra.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.toolStripLabel1.Image = global::Sistema_Presupuesto.Properties.Resources.dinero;
            this.toolStripLabel1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(181, 25);
            this.toolStripLabel1.Text = "ALTA PRESUPUESTO";
            // 
            // tsbCerrar
            // 
            this.tsbCerrar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbCerrar.Image = global::Sistema_Presupuesto.Properties.Resources.cancelar;
            this.tsbCerrar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCerrar.Name = "tsbCerrar";
            this.tsbCerrar.Size = new System.Drawing.Size(74, 25);
            this.tsbCerrar.Text = "Cerrar";
            this.tsbCerrar.Click += new System.EventHandler(this.tsbCerrar_Click);
            // 
            // tsbAceptar
            // 
            this.tsbAceptar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbAceptar.Image = global::Sistema_Presupuesto.Properties.Resources.aceptar;
            this.tsbAceptar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAceptar.Name = "tsbAceptar";
            this.tsbAceptar.Size = new System.Drawing.Size(83, 25);
            this.tsbAceptar.Text = "Aceptar";
            this.tsbAceptar.Click += new System.EventHandler(this.tsbAceptar_Click);
            // 
            // tsbAgrExc
            // 
            this.tsbAgrExc.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbAgrExc.Image = global::Sistema_Presupuesto.Properties.Resources.excel;
            this.tsbAgrExc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbAgrExc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAgrExc.Name = "tsbAgrExc";
            this.tsbAgrExc.Size = new System.Drawing.Size(128, 25);
            this.tsbAgrExc.Text = "Cargar Excel";
            this.tsbAgrExc.Click += new System.EventHandler(this.tsbAgrExc_Click);
            // 
            // tsbMod
            // 
            this.tsbMod.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbMod.Image = global::Sistema_Presupuesto.Properties.Resources.editarProducto;
            this.tsbMod.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbMod.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMod.Name = "tsbMod";
            this.tsbMod.Size = new System.Drawing.Size(96, 25);
            this.tsbMod.Text = "Modificar";
            this.tsbMod.Click += new System.EventHandler(this.tsbMod_Click);
            // 
            // dgvPresupuesto
            // 
            this.dgvPresupuesto.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPresupuesto.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPresupuesto.Location = new System.Drawing.Point(12, 58);
            this.dgvPresupuesto.Name = "dgvPresupuesto";
            this.dgvPresupuesto.RowTemplate.Height = 30;
            this.dgvPresupuesto.Size = new System.Drawing.Size(1084, 291);
            this.dgvPresupuesto.TabIndex = 80;
            this.dgvPresupuesto.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPresupuesto_CellEnter);
            this.dgvPresupuesto.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvPresupuesto_CellValidating);
            this.dgvPresupuesto.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvPresupuesto_ColumnHeaderMouseClick);
            // 
            // lblAnioTxt
            // 
            this.lblAnioTxt.AutoSize = true;
            this.lblAnioTxt.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblAnioTxt.Location = new System.Drawing.Point(12, 35);
            this.lblAnioTxt.Name = "lblAnioTxt";
            this.lblAnioTxt.Size = new System.Drawing.Size(42, 20);
            this.lblAnioTxt.TabIndex = 81;
            this.lblAnioTxt.Text = "Año:";
            // 
            // lblAnioNum
            // 
            this.lblAnioNum.AutoSize = true;
            this.lblAnioNum.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblAnioNum.Location = new System.Drawing.Point(60, 35);
            this.lblAnioNum.Name = "lblAnioNum";
            this.lblAnioNum.Size = new System.Drawing.Size(45, 20);
            this.lblAnioNum.TabIndex = 82;
            this.lblAnioNum.Text = "0000";
            // 
            // lblTotalPre
            // 
            this.lblTotalPre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalPre.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblTotalPre.Location = new System.Drawing.Point(718, 352);
            this.lblTotalPre.Name = "lblTotalPre";
            this.lblTotalPre.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTotalPre.Size = new System.Drawing.Size(382, 20);
            this.lblTotalPre.TabIndex = 83;
            this.lblTotalPre.Text = "Total: ";
            this.lblTotalPre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmPresupuestos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1108, 378);
            this.Controls.Add(this.lblTotalPre);
            this.Controls.Add(this.lblAnioNum);
            this.Controls.Add(this.lblAnioTxt);
            this.Controls.Add(this.dgvPresupuesto);
            this.Controls.Add(this.tsBarra);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPresupuestos";
            this.Text = "Modificar";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPresupuestos_FormClosing);
            this.Load += new System.EventHandler(this.frmPresupuestos_Load);
            this.tsBarra.ResumeLayout(false);
            this.tsBarra.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPresupuesto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tsBarra;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.DataGridView dgvPresupuesto;
        private System.Windows.Forms.ToolStripButton tsbAceptar;
        private System.Windows.Forms.ToolStripButton tsbAgrExc;
        private System.Windows.Forms.ToolStripButton tsbMod;
        private System.Windows.Forms.Label lblAnioTxt;
        private System.Windows.Forms.Label lblAnioNum;
        private System.Windows.Forms.Label lblTotalPre;
    }
}
