namespace Sistema_Presupuesto
{
    partial class frmCatalogos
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCatalogos));
            this.tsClasificaciones = new System.Windows.Forms.ToolStrip();
            this.tsbCerrar = new System.Windows.Forms.ToolStripButton();
            this.tsbAceptar = new System.Windows.Forms.ToolStripButton();
            this.tsbModificar = new System.Windows.Forms.ToolStripButton();
            this.tslClasificaciones = new System.Windows.Forms.ToolStripLabel();
            this.lblOrigen = new System.Windows.Forms.Label();
            this.dgvElementos = new System.Windows.Forms.DataGridView();
            this.cbClasificaciones = new System.Windows.Forms.ComboBox();
            this.txtNombreClas = new System.Windows.Forms.TextBox();
            this.txtAgrElemento = new System.Windows.Forms.TextBox();
            this.btnAgrElemento = new System.Windows.Forms.Button();
            this.btnEliElemento = new System.Windows.Forms.Button();
            this.lblClasificacion = new System.Windows.Forms.Label();
            this.lblNomClas = new System.Windows.Forms.Label();
            this.lblElemClas = new System.Windows.Forms.Label();
            this.idReg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.elemento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tieneReg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.actualiza = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsClasificaciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvElementos)).BeginInit();
            this.SuspendLayout();
            // 
            // tsClasificaciones
            // 
            this.tsClasificaciones.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.tsClasificaciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbCerrar,
            this.tsbAceptar,
            this.tsbModificar,
            this.tslClasificaciones});
            this.tsClasificaciones.Location = new System.Drawing.Point(0, 0);
            this.tsClasificaciones.Name = "tsClasificaciones";
            this.tsClasificaciones.Size = new System.Drawing.Size(608, 53);
            this.tsClasificaciones.TabIndex = 2;
            this.tsClasificaciones.Text = "";
            // 
            // tsbCerrar
            // 
            this.tsbCerrar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbCerrar.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbCerrar.Image = global::Sistema_Presupuesto.Properties.Resources.cancelar;
            this.tsbCerrar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCerrar.Name = "tsbCerrar";
            this.tsbCerrar.Size = new System.Drawing.Size(74, 50);
            this.tsbCerrar.Text = "Cerrar";
            this.tsbCerrar.Click += new System.EventHandler(this.tsbCancelarDepartamento_Click);
            // 
            // tsbAceptar
            // 
            this.tsbAceptar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbAceptar.Enabled = false;
            this.tsbAceptar.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbAceptar.Image = global::Sistema_Presupuesto.Properties.Resources.aceptar;
            this.tsbAceptar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAceptar.Name = "tsbAceptar";
            this.tsbAceptar.Size = new System.Drawing.Size(83, 50);
            this.tsbAceptar.Text = "";
            this.tsbAceptar.Click += new System.EventHandler(this.tsbAceptar_Click);
            // 
            // tsbModificar
            // 
            this.tsbModificar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbModificar.Enabled = false;
            this.tsbModificar.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbModificar.Image = global::Sistema_Presupuesto.Properties.Resources.toolEditar;
            this.tsbModificar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbModificar.Name = "tsbModificar";
            this.tsbModificar.Size = new System.Drawing.Size(96, 50);
            this.tsbModificar.Text = "Actualizar";
            this.tsbModificar.Click += new System.EventHandler(this.tsbModificar_Click);
            // 
            // tslClasificaciones
            // 
            this.tslClasificaciones.Font = new System.Drawing.Font("", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslClasificaciones.Image = global::Sistema_Presupuesto.Properties.Resources.clasificGN;
            this.tslClasificaciones.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tslClasificaciones.Name = "tslClasificaciones";
            this.tslClasificaciones.Size = new System.Drawing.Size(186, 50);
            this.tslClasificaciones.Text = "Información";
            // 
            // lblOrigen
            // 
            this.lblOrigen.AutoSize = true;
            this.lblOrigen.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrigen.Location = new System.Drawing.Point(8, 53);
            this.lblOrigen.Name = "lblOrigen";
            this.lblOrigen.Size = new System.Drawing.Size(70, 21);
            this.lblOrigen.TabIndex = 6;
            this.lblOrigen.Text = "";
            // 
            // dgvElementos
            // 
            this.dgvElementos.AllowUserToAddRows = false;
            this.dgvElementos.AllowUserToDeleteRows = false;
            this.dgvElementos.AllowUserToResizeRows = false;
            this.dgvElementos.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvElementos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvElementos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvElementos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idReg,
            this.elemento,
            this.tieneReg,
            this.actualiza});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvElementos.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvElementos.Location = new System.Drawing.Point(16, 200);
            this.dgvElementos.Name = "dgvElementos";
            this.dgvElementos.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvElementos.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvElementos.RowHeadersVisible = false;
            this.dgvElementos.RowTemplate.Height = 30;
            this.dgvElementos.Size = new System.Drawing.Size(584, 183);
            this.dgvElementos.TabIndex = 5;
            this.dgvElementos.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvElementos_CellClick);
            this.dgvElementos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvElementos_CellDoubleClick);
            // 
            // cbClasificaciones
            // 
            this.cbClasificaciones.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClasificaciones.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbClasificaciones.FormattingEnabled = true;
            this.cbClasificaciones.Location = new System.Drawing.Point(16, 110);
            this.cbClasificaciones.Name = "cbClasificaciones";
            this.cbClasificaciones.Size = new System.Drawing.Size(142, 28);
            this.cbClasificaciones.TabIndex = 0;
            this.cbClasificaciones.SelectedIndexChanged += new System.EventHandler(this.cbClasificaciones_SelectedIndexChanged);
            // 
            // txtNombreClas
            // 
            this.txtNombreClas.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombreClas.Location = new System.Drawing.Point(164, 109);
            this.txtNombreClas.MaxLength = 40;
            this.txtNombreClas.Name = "txtNombreClas";
            this.txtNombreClas.ReadOnly = true;
            this.txtNombreClas.Size = new System.Drawing.Size(436, 29);
            this.txtNombreClas.TabIndex = 1;
            this.txtNombreClas.Enter += new System.EventHandler(this.txtCodigo_Enter);
            this.txtNombreClas.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNombreClas_KeyDown);
            this.txtNombreClas.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNombreClas_KeyPress);
            // 
            // txtAgrElemento
            // 
            this.txtAgrElemento.Enabled = false;
            this.txtAgrElemento.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAgrElemento.Location = new System.Drawing.Point(16, 165);
            this.txtAgrElemento.MaxLength = 60;
            this.txtAgrElemento.Name = "txtAgrElemento";
            this.txtAgrElemento.Size = new System.Drawing.Size(452, 29);
            this.txtAgrElemento.TabIndex = 2;
            this.txtAgrElemento.Enter += new System.EventHandler(this.txtAgrElemento_Enter);
            this.txtAgrElemento.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAgrElemento_KeyDown);
            this.txtAgrElemento.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAgrElemento_KeyPress);
            // 
            // btnAgrElemento
            // 
            this.btnAgrElemento.Enabled = false;
            this.btnAgrElemento.Location = new System.Drawing.Point(474, 165);
            this.btnAgrElemento.Name = "btnAgrElemento";
            this.btnAgrElemento.Size = new System.Drawing.Size(60, 29);
            this.btnAgrElemento.TabIndex = 3;
            this.btnAgrElemento.Text = "Agregar";
            this.btnAgrElemento.UseVisualStyleBackColor = true;
            this.btnAgrElemento.Click += new System.EventHandler(this.btnAgrElemento_Click);
            // 
            // btnEliElemento
            // 
            this.btnEliElemento.Enabled = false;
            this.btnEliElemento.Location = new System.Drawing.Point(540, 165);
            this.btnEliElemento.Name = "btnEliElemento";
            this.btnEliElemento.Size = new System.Drawing.Size(60, 29);
            this.btnEliElemento.TabIndex = 4;
            this.btnEliElemento.Text = "";
            this.btnEliElemento.UseVisualStyleBackColor = true;
            this.btnEliElemento.Click += new System.EventHandler(this.btnEliElemento_Click);
            // 
            // lblClasificacion
            // 
            this.lblClasificacion.AutoSize = true;
            this.lblClasificacion.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClasificacion.Location = new System.Drawing.Point(12, 85);
            this.lblClasificacion.Name = "lblClasificacion";
            this.lblClasificacion.Size = new System.Drawing.Size(96, 21);
            this.lblClasificacion.TabIndex = 13;
            this.lblClasificacion.Text = "";
            // 
            // lblNomClas
            // 
            this.lblNomClas.AutoSize = true;
            this.lblNomClas.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNomClas.Location = new System.Drawing.Point(160, 85);
            this.lblNomClas.Name = "lblNomClas";
            this.lblNomClas.Size = new System.Drawing.Size(68, 21);
            this.lblNomClas.TabIndex = 14;
            this.lblNomClas.Text = "";
            // 
            // lblElemClas
            // 
            this.lblElemClas.AutoSize = true;
            this.lblElemClas.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblElemClas.Location = new System.Drawing.Point(12, 141);
            this.lblElemClas.Name = "lblElemClas";
            this.lblElemClas.Size = new System.Drawing.Size(75, 21);
            this.lblElemClas.TabIndex = 15;
            this.lblElemClas.Text = "";
            // 
            // idReg
            // 
            this.idReg.DataPropertyName = "folio";
            this.idReg.HeaderText = "idReg";
            this.idReg.Name = "idReg";
            this.idReg.ReadOnly = true;
            this.idReg.Visible = false;
            // 
            // elemento
            // 
            this.elemento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.elemento.DataPropertyName = "elemento";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.elemento.DefaultCellStyle = dataGridViewCellStyle4;
            this.elemento.HeaderText = "";
            this.elemento.MaxInputLength = 60;
            this.elemento.Name = "elemento";
            this.elemento.ReadOnly = true;
            // 
            // tieneReg
            // 
            this.tieneReg.DataPropertyName = "tiene_registro";
            this.tieneReg.HeaderText = "tiene_registro";
            this.tieneReg.Name = "tiene_registro";
            this.tieneReg.ReadOnly = true;
            this.tieneReg.Visible = false;
            // 
            // actualiza
            // 
            this.actualiza.DataPropertyName = "actualiza";
            this.actualiza.HeaderText = "actualiza";
            this.actualiza.Name = "actualiza";
            this.actualiza.ReadOnly = true;
            this.actualiza.Visible = false;
            // 
            // frmCatalogos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(608, 397);
            this.Controls.Add(this.lblElemClas);
            this.Controls.Add(this.lblNomClas);
            this.Controls.Add(this.lblClasificacion);
            this.Controls.Add(this.btnEliElemento);
            this.Controls.Add(this.btnAgrElemento);
            this.Controls.Add(this.txtAgrElemento);
            this.Controls.Add(this.txtNombreClas);
            this.Controls.Add(this.cbClasificaciones);
            this.Controls.Add(this.dgvElementos);
            this.Controls.Add(this.lblOrigen);
            this.Controls.Add(this.tsClasificaciones);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmCatalogos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Información";
            this.Load += new System.EventHandler(this.frmCatalogos_Load);
            this.tsClasificaciones.ResumeLayout(false);
            this.tsClasificaciones.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvElementos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tsClasificaciones;
        private System.Windows.Forms.ToolStripButton tsbCerrar;
        private System.Windows.Forms.ToolStripButton tsbAceptar;
        private System.Windows.Forms.ToolStripButton tsbModificar;
        private System.Windows.Forms.ToolStripLabel tslClasificaciones;
        private System.Windows.Forms.Label lblOrigen;
        private System.Windows.Forms.DataGridView dgvElementos;
        private System.Windows.Forms.ComboBox cbClasificaciones;
        private System.Windows.Forms.TextBox txtNombreClas;
        private System.Windows.Forms.TextBox txtAgrElemento;
        private System.Windows.Forms.Button btnAgrElemento;
        private System.Windows.Forms.Button btnEliElemento;
        private System.Windows.Forms.Label lblClasificacion;
        private System.Windows.Forms.Label lblNomClas;
        private System.Windows.Forms.Label lblElemClas;
        private System.Windows.Forms.DataGridViewTextBoxColumn idReg;
        private System.Windows.Forms.DataGridViewTextBoxColumn elemento;
        private System.Windows.Forms.DataGridViewTextBoxColumn tieneReg;
        private System.Windows.Forms.DataGridViewTextBoxColumn actualiza;
    }
}
