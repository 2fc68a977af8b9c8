namespace Sistema_Presupuesto
{
    partial class frmResultadoConsulta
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
            System.Windows.Forms.DataGridViewCellStyle estiloEncabezadoColumnas = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloCeldas = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloEncabezadoFilas = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmResultadoConsulta));
            this.dgridConsulta = new System.Windows.Forms.DataGridView();
            this.ltablaBusqueda = new System.Windows.Forms.Label();
            this.txtBuscar = new System.Windows.Forms.TextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbBusqueda = new System.Windows.Forms.ToolStripLabel();
            this.tsbcerrarBusqueda = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgridConsulta)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgridConsulta
            // 
            this.dgridConsulta.AllowUserToAddRows = false;
            this.dgridConsulta.AllowUserToDeleteRows = false;
            this.dgridConsulta.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgridConsulta.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgridConsulta.BackgroundColor = System.Drawing.Color.White;
            estiloEncabezadoColumnas.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            estiloEncabezadoColumnas.BackColor = System.Drawing.SystemColors.Control;
            estiloEncabezadoColumnas.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            estiloEncabezadoColumnas.ForeColor = System.Drawing.SystemColors.WindowText;
            estiloEncabezadoColumnas.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            estiloEncabezadoColumnas.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            estiloEncabezadoColumnas.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgridConsulta.ColumnHeadersDefaultCellStyle = estiloEncabezadoColumnas;
            this.dgridConsulta.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            estiloCeldas.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            estiloCeldas.BackColor = System.Drawing.SystemColors.Window;
            estiloCeldas.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            estiloCeldas.ForeColor = System.Drawing.SystemColors.ControlText;
            estiloCeldas.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            estiloCeldas.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            estiloCeldas.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgridConsulta.DefaultCellStyle = estiloCeldas;
            this.dgridConsulta.Location = new System.Drawing.Point(12, 103);
            this.dgridConsulta.MultiSelect = false;
            this.dgridConsulta.Name = "dgridConsulta";
            this.dgridConsulta.ReadOnly = true;
            estiloEncabezadoFilas.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            estiloEncabezadoFilas.BackColor = System.Drawing.SystemColors.Control;
            estiloEncabezadoFilas.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            estiloEncabezadoFilas.ForeColor = System.Drawing.SystemColors.WindowText;
            estiloEncabezadoFilas.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            estiloEncabezadoFilas.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            estiloEncabezadoFilas.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgridConsulta.RowHeadersDefaultCellStyle = estiloEncabezadoFilas;
            this.dgridConsulta.RowHeadersVisible = false;
            this.dgridConsulta.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgridConsulta.RowTemplate.Height = 30;
            this.dgridConsulta.Size = new System.Drawing.Size(455, 127);
            this.dgridConsulta.TabIndex = 0;
            this.dgridConsulta.DoubleClick += new System.EventHandler(this.dgridConsulta_DoubleClick);
            // 
            // ltablaBusqueda
            // 
            this.ltablaBusqueda.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltablaBusqueda.Location = new System.Drawing.Point(8, 68);
            this.ltablaBusqueda.Name = "ltablaBusqueda";
            this.ltablaBusqueda.Size = new System.Drawing.Size(201, 27);
            this.ltablaBusqueda.TabIndex = 1;
            // 
            // txtBuscar
            // 
            this.txtBuscar.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBuscar.Location = new System.Drawing.Point(215, 68);
            this.txtBuscar.Name = "txtBuscar";
            this.txtBuscar.Size = new System.Drawing.Size(252, 29);
            this.txtBuscar.TabIndex = 3;
            this.txtBuscar.TextChanged += new System.EventHandler(this.txtBuscar_TextChanged);
            this.txtBuscar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBuscar_KeyPress);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbBusqueda,
            this.tsbcerrarBusqueda});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(481, 53);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbBusqueda
            // 
            this.tsbBusqueda.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbBusqueda.Image = global::Sistema_Presupuesto.Properties.Resources.BuscarL;
            this.tsbBusqueda.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbBusqueda.Name = "tsbBusqueda";
            this.tsbBusqueda.Size = new System.Drawing.Size(145, 50);
            this.tsbBusqueda.Text = "Búsqueda";
            // 
            // tsbcerrarBusqueda
            // 
            this.tsbcerrarBusqueda.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbcerrarBusqueda.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbcerrarBusqueda.Image = global::Sistema_Presupuesto.Properties.Resources.cancelar;
            this.tsbcerrarBusqueda.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbcerrarBusqueda.Name = "tsbcerrarBusqueda";
            this.tsbcerrarBusqueda.Size = new System.Drawing.Size(74, 50);
            this.tsbcerrarBusqueda.Text = "Cerrar";
            this.tsbcerrarBusqueda.Click += new System.EventHandler(this.tsbcerrarBusqueda_Click);
            // 
            // frmResultadoConsulta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(481, 245);
            this.ControlBox = false;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.txtBuscar);
            this.Controls.Add(this.ltablaBusqueda);
            this.Controls.Add(this.dgridConsulta);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmResultadoConsulta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmResultadoConsulta_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgridConsulta)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgridConsulta;
        private System.Windows.Forms.Label ltablaBusqueda;
        private System.Windows.Forms.TextBox txtBuscar;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel tsbBusqueda;
        private System.Windows.Forms.ToolStripButton tsbcerrarBusqueda;
    }
}
