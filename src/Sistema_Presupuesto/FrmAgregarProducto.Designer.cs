namespace Sistema_Presupuesto
{
    partial class FrmAgregarProducto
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
            this.tsbAgregar = new System.Windows.Forms.ToolStripButton();
            this.lblTipo = new System.Windows.Forms.Label();
            this.cbTipo = new System.Windows.Forms.ComboBox();
            this.lblProducto = new System.Windows.Forms.Label();
            this.cbProducto = new System.Windows.Forms.ComboBox();
            this.txtProducto = new System.Windows.Forms.TextBox();
            this.lblUMP = new System.Windows.Forms.Label();
            this.cbUMP = new System.Windows.Forms.ComboBox();
            this.txtUMP = new System.Windows.Forms.TextBox();
            this.lblCantidad = new System.Windows.Forms.Label();
            this.txtCantidad = new System.Windows.Forms.TextBox();
            this.lblPrecioUnitario = new System.Windows.Forms.Label();
            this.txtPrecioUnitario = new System.Windows.Forms.TextBox();
            this.lblFechaEntrega = new System.Windows.Forms.Label();
            this.dtpFechaEntrega = new System.Windows.Forms.DateTimePicker();
            this.lblObservaciones = new System.Windows.Forms.Label();
            this.rtbObservacionesProducto = new System.Windows.Forms.RichTextBox();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tslTitulo, this.tsbCerrar, this.tsbAgregar });
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(460, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // tslTitulo
            // 
            this.tslTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.tslTitulo.Name = "tslTitulo";
            this.tslTitulo.Text = "Agregar producto";
            // 
            // tsbCerrar
            // 
            this.tsbCerrar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbCerrar.Name = "tsbCerrar";
            this.tsbCerrar.Text = "Cerrar";
            this.tsbCerrar.Click += new System.EventHandler(this.tsbCerrar_Click);
            // 
            // tsbAgregar
            // 
            this.tsbAgregar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbAgregar.Name = "tsbAgregar";
            this.tsbAgregar.Text = "Agregar";
            this.tsbAgregar.Click += new System.EventHandler(this.tsbAgregar_Click);
            // 
            // lblTipo
            // 
            this.lblTipo.Location = new System.Drawing.Point(12, 38);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Size = new System.Drawing.Size(110, 13);
            this.lblTipo.TabIndex = 1;
            this.lblTipo.Text = "Tipo:";
            // 
            // cbTipo
            // 
            this.cbTipo.Location = new System.Drawing.Point(128, 35);
            this.cbTipo.Name = "cbTipo";
            this.cbTipo.Size = new System.Drawing.Size(320, 21);
            this.cbTipo.TabIndex = 2;
            this.cbTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipo.SelectedIndexChanged += new System.EventHandler(this.cbTipo_SelectedIndexChanged);
            // 
            // lblProducto
            // 
            this.lblProducto.Location = new System.Drawing.Point(12, 66);
            this.lblProducto.Name = "lblProducto";
            this.lblProducto.Size = new System.Drawing.Size(110, 13);
            this.lblProducto.TabIndex = 3;
            this.lblProducto.Text = "Producto:";
            // 
            // cbProducto
            // 
            this.cbProducto.Location = new System.Drawing.Point(128, 63);
            this.cbProducto.Name = "cbProducto";
            this.cbProducto.Size = new System.Drawing.Size(320, 21);
            this.cbProducto.TabIndex = 4;
            this.cbProducto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProducto.SelectedIndexChanged += new System.EventHandler(this.cbProducto_SelectedIndexChanged);
            // 
            // txtProducto
            // 
            this.txtProducto.Location = new System.Drawing.Point(128, 63);
            this.txtProducto.Name = "txtProducto";
            this.txtProducto.Size = new System.Drawing.Size(320, 20);
            this.txtProducto.TabIndex = 5;
            // 
            // lblUMP
            // 
            this.lblUMP.Location = new System.Drawing.Point(12, 94);
            this.lblUMP.Name = "lblUMP";
            this.lblUMP.Size = new System.Drawing.Size(110, 13);
            this.lblUMP.TabIndex = 6;
            this.lblUMP.Text = "Unidad:";
            // 
            // cbUMP
            // 
            this.cbUMP.Location = new System.Drawing.Point(128, 91);
            this.cbUMP.Name = "cbUMP";
            this.cbUMP.Size = new System.Drawing.Size(320, 21);
            this.cbUMP.TabIndex = 7;
            this.cbUMP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // txtUMP
            // 
            this.txtUMP.Location = new System.Drawing.Point(128, 91);
            this.txtUMP.Name = "txtUMP";
            this.txtUMP.Size = new System.Drawing.Size(320, 20);
            this.txtUMP.TabIndex = 8;
            // 
            // lblCantidad
            // 
            this.lblCantidad.Location = new System.Drawing.Point(12, 122);
            this.lblCantidad.Name = "lblCantidad";
            this.lblCantidad.Size = new System.Drawing.Size(110, 13);
            this.lblCantidad.TabIndex = 9;
            this.lblCantidad.Text = "Cantidad:";
            // 
            // txtCantidad
            // 
            this.txtCantidad.Location = new System.Drawing.Point(128, 119);
            this.txtCantidad.Name = "txtCantidad";
            this.txtCantidad.Size = new System.Drawing.Size(120, 20);
            this.txtCantidad.TabIndex = 10;
            this.txtCantidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumero_KeyPress);
            // 
            // lblPrecioUnitario
            // 
            this.lblPrecioUnitario.Location = new System.Drawing.Point(12, 150);
            this.lblPrecioUnitario.Name = "lblPrecioUnitario";
            this.lblPrecioUnitario.Size = new System.Drawing.Size(110, 13);
            this.lblPrecioUnitario.TabIndex = 11;
            this.lblPrecioUnitario.Text = "Precio unitario:";
            // 
            // txtPrecioUnitario
            // 
            this.txtPrecioUnitario.Location = new System.Drawing.Point(128, 147);
            this.txtPrecioUnitario.Name = "txtPrecioUnitario";
            this.txtPrecioUnitario.Size = new System.Drawing.Size(120, 20);
            this.txtPrecioUnitario.TabIndex = 12;
            this.txtPrecioUnitario.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumero_KeyPress);
            // 
            // lblFechaEntrega
            // 
            this.lblFechaEntrega.Location = new System.Drawing.Point(12, 178);
            this.lblFechaEntrega.Name = "lblFechaEntrega";
            this.lblFechaEntrega.Size = new System.Drawing.Size(110, 13);
            this.lblFechaEntrega.TabIndex = 13;
            this.lblFechaEntrega.Text = "Fecha de entrega:";
            // 
            // dtpFechaEntrega
            // 
            this.dtpFechaEntrega.Location = new System.Drawing.Point(128, 175);
            this.dtpFechaEntrega.Name = "dtpFechaEntrega";
            this.dtpFechaEntrega.Size = new System.Drawing.Size(120, 20);
            this.dtpFechaEntrega.TabIndex = 14;
            this.dtpFechaEntrega.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lblObservaciones
            // 
            this.lblObservaciones.Location = new System.Drawing.Point(12, 206);
            this.lblObservaciones.Name = "lblObservaciones";
            this.lblObservaciones.Size = new System.Drawing.Size(110, 13);
            this.lblObservaciones.TabIndex = 15;
            this.lblObservaciones.Text = "Observaciones:";
            // 
            // rtbObservacionesProducto
            // 
            this.rtbObservacionesProducto.Location = new System.Drawing.Point(128, 203);
            this.rtbObservacionesProducto.Name = "rtbObservacionesProducto";
            this.rtbObservacionesProducto.Size = new System.Drawing.Size(320, 110);
            this.rtbObservacionesProducto.TabIndex = 16;
            // 
            // FrmAgregarProducto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 330);
            this.Controls.Add(this.rtbObservacionesProducto);
            this.Controls.Add(this.lblObservaciones);
            this.Controls.Add(this.dtpFechaEntrega);
            this.Controls.Add(this.lblFechaEntrega);
            this.Controls.Add(this.txtPrecioUnitario);
            this.Controls.Add(this.lblPrecioUnitario);
            this.Controls.Add(this.txtCantidad);
            this.Controls.Add(this.lblCantidad);
            this.Controls.Add(this.txtUMP);
            this.Controls.Add(this.cbUMP);
            this.Controls.Add(this.lblUMP);
            this.Controls.Add(this.txtProducto);
            this.Controls.Add(this.cbProducto);
            this.Controls.Add(this.lblProducto);
            this.Controls.Add(this.cbTipo);
            this.Controls.Add(this.lblTipo);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmAgregarProducto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Agregar producto";
            this.Load += new System.EventHandler(this.FrmAgregarProducto_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel tslTitulo;
        private System.Windows.Forms.ToolStripButton tsbCerrar;
        private System.Windows.Forms.ToolStripButton tsbAgregar;
        private System.Windows.Forms.Label lblTipo;
        public System.Windows.Forms.ComboBox cbTipo;
        private System.Windows.Forms.Label lblProducto;
        public System.Windows.Forms.ComboBox cbProducto;
        public System.Windows.Forms.TextBox txtProducto;
        private System.Windows.Forms.Label lblUMP;
        public System.Windows.Forms.ComboBox cbUMP;
        public System.Windows.Forms.TextBox txtUMP;
        private System.Windows.Forms.Label lblCantidad;
        public System.Windows.Forms.TextBox txtCantidad;
        private System.Windows.Forms.Label lblPrecioUnitario;
        public System.Windows.Forms.TextBox txtPrecioUnitario;
        private System.Windows.Forms.Label lblFechaEntrega;
        public System.Windows.Forms.DateTimePicker dtpFechaEntrega;
        private System.Windows.Forms.Label lblObservaciones;
        public System.Windows.Forms.RichTextBox rtbObservacionesProducto;
    }
}
