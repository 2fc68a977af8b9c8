/*
 * A Windows Forms dialog that lists the suppliers stored in one company's accounting database and
 * lets the user filter them and pick one. On load it opens a connection for the company path given
 * to the constructor, binds every row of the Proveedores table to the grid, closes the connection
 * and sizes the columns. Typing in the search box narrows the bound table's default view by Nit or
 * Nombre. Picking a row copies cell 2 as the name and cell 1 as the code, which the caller reads
 * afterwards through getNombreProveedor and getCodigoProveedor.
 */
namespace Sistema_Presupuesto
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmProveedores : Form
    {
        private clsFunciones objFunciones;
        private string rutaEmpresa;
        private string formaActiva;
        /// <summary>
        /// Both selection fields start as empty strings, so a caller that reads them without a row
        /// having been picked gets "".
        /// </summary>
        private string nombreProveedorGlobal;
        private string codigoProveedorGlobal;
        private IContainer components;
        private TextBox txtBuscar;
        private Label label1;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripButton tsbCerrarProveedores;
        private ToolStripButton tsbAceptarProveedores;
        private DataGridView dgProveedores;

        /// <summary>
        /// Browsing mode: Aceptar is hidden and formaActiva stays empty, so the accept handlers
        /// store the row but do not close the form.
        /// </summary>
        public frmProveedores(string empresa)
        {
            this.objFunciones = new clsFunciones();
            this.formaActiva = "";
            this.nombreProveedorGlobal = "";
            this.codigoProveedorGlobal = "";
            this.components = null;
            this.InitializeComponent();
            this.configVentana();
            this.configDGV();
            // rutaEmpresa is only read in the Load handler, which runs when the form is shown, so
            // assigning it after the setup calls is enough.
            this.rutaEmpresa = empresa;
            this.tsbAceptarProveedores.Visible = false;
            this.formaActiva = "";
        }

        /// <summary>
        /// Selection mode: any non-empty formaActiva makes accepting close the form and makes
        /// Cerrar record the current row as well.
        /// </summary>
        public frmProveedores(string empresa, string formaActiva)
        {
            this.objFunciones = new clsFunciones();
            this.formaActiva = "";
            this.nombreProveedorGlobal = "";
            this.codigoProveedorGlobal = "";
            this.components = null;
            this.InitializeComponent();
            this.configVentana();
            this.configDGV();
            this.rutaEmpresa = empresa;
            this.formaActiva = formaActiva;
            this.tsbAceptarProveedores.Visible = true;
        }

        private void frmProveedores_Load(object sender, EventArgs e)
        {
            clsFuncionesConexionSQL fcsql = new clsFuncionesConexionSQL();
            var cn = fcsql.doConexionSQLContabilidad(this.rutaEmpresa);
            this.dgProveedores.RowHeadersVisible = false;
            // Column order matters below: index 0 is hidden, 1 is read as the code, 2 as the name,
            // and indices up to 12 are touched, so the table needs at least 13 columns.
            DataTable dataSource = this.objFunciones.getSelectQueryBusquedaGrid("Select * from Proveedores", cn);
            fcsql.doCerrarConexionSQL(cn);
            // With no rows the grid stays unbound, which is why txtBuscar_TextChanged checks for a
            // null DataSource.
            if (dataSource.Rows.Count > 0)
            {
                this.dgProveedores.DataSource = dataSource;
                this.dgProveedores.Columns[0].Visible = false;
                this.dgProveedores.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                this.dgProveedores.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                this.dgProveedores.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                this.dgProveedores.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                this.dgProveedores.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                this.dgProveedores.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                this.dgProveedores.Columns[7].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                this.dgProveedores.Columns[8].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                this.dgProveedores.Columns[9].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                this.dgProveedores.Columns[10].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                this.dgProveedores.Columns[11].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                this.dgProveedores.Columns[12].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                // Total width of the visible columns 1 to 12 after each has been auto-sized to its
                // content.
                int suma = ((((((((((this.dgProveedores.Columns[1].Width + this.dgProveedores.Columns[2].Width) + this.dgProveedores.Columns[3].Width) + this.dgProveedores.Columns[4].Width) + this.dgProveedores.Columns[5].Width) + this.dgProveedores.Columns[6].Width) + this.dgProveedores.Columns[7].Width) + this.dgProveedores.Columns[8].Width) + this.dgProveedores.Columns[9].Width) + this.dgProveedores.Columns[10].Width) + this.dgProveedores.Columns[11].Width) + this.dgProveedores.Columns[12].Width;
                // 0x27c is 636, the grid width set in InitializeComponent. If the columns add up
                // to less, for example 500, the last column switches to Fill and takes up the
                // remaining space, so the grid has no blank strip.
                if (suma < 0x27c)
                {
                    this.dgProveedores.Columns[12].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
                this.dgProveedores.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }

        private void configVentana()
        {
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            base.Location = Screen.PrimaryScreen.WorkingArea.Location;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }

        private void configDGV()
        {
            this.dgProveedores.RowHeadersVisible = false;
            this.dgProveedores.AllowUserToAddRows = false;
            this.dgProveedores.ReadOnly = true;
            this.dgProveedores.BackgroundColor = Color.White;
            this.dgProveedores.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular);
            this.dgProveedores.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular);
        }

        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            DataTable dt = (DataTable) this.dgProveedores.DataSource;
            if (dt == null)
            {
                return;
            }
            DataView dv = dt.DefaultView;
            // Single quotes are doubled to stay inside the string literal, and [, % and * are
            // wrapped in brackets so LIKE matches them as plain characters. For example, "50%"
            // becomes "50[%]". Pasted text skips the KeyPress filter, so this escaping is still
            // needed.
            dv.RowFilter = string.Format("Nit like '%{0}%' or Nombre like '%{0}%'", this.txtBuscar.Text.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]"));
        }

        public string getNombreProveedor()
        {
            return this.nombreProveedorGlobal;
        }

        public string getCodigoProveedor()
        {
            return this.codigoProveedorGlobal;
        }

        private void txtBuscar_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through letters, digits, control keys such as Backspace, the hyphen and the
            // space. Every other typed character is swallowed by setting Handled.
            if ((char.IsLetter(e.KeyChar) || ((char.IsNumber(e.KeyChar) || char.IsControl(e.KeyChar)) || (e.KeyChar == '-'))) || (e.KeyChar == ' '))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void dgProveedores_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.dgProveedores.CurrentRow != null)
            {
                // A double-click behaves like accepting the highlighted row.
                this.aceptarTSMI_Click(sender, e);
            }
        }

        private void aceptarTSMI_Click(object sender, EventArgs e)
        {
            // RowCount guards the empty grid. Without a row, CurrentRow would be null.
            if (this.dgProveedores.RowCount > 0)
            {
                this.nombreProveedorGlobal = this.dgProveedores.CurrentRow.Cells[2].Value.ToString();
                this.codigoProveedorGlobal = this.dgProveedores.CurrentRow.Cells[1].Value.ToString();
                if (!this.formaActiva.Equals(""))
                {
                    base.Close();
                }
            }
        }

        private void cerrarTSMI_Click(object sender, EventArgs e)
        {
            // In selection mode, closing still hands back whichever row is highlighted, not an
            // empty result.
            if (this.formaActiva != "")
            {
                this.nombreProveedorGlobal = this.dgProveedores.CurrentRow.Cells[2].Value.ToString();
                this.codigoProveedorGlobal = this.dgProveedores.CurrentRow.Cells[1].Value.ToString();
            }
            base.Close();
        }

        private void tsbCerrarProveedores_Click(object sender, EventArgs e)
        {
            // With an empty grid CurrentRow is null and reading it throws. The catch still closes
            // the form, and the fields keep their earlier values.
            try
            {
                if (this.formaActiva != "")
                {
                    this.nombreProveedorGlobal = this.dgProveedores.CurrentRow.Cells[2].Value.ToString();
                    this.codigoProveedorGlobal = this.dgProveedores.CurrentRow.Cells[1].Value.ToString();
                }
                base.Close();
            }
            catch (Exception)
            {
                base.Close();
            }
        }

        private void tsbAceptarProveedores_Click(object sender, EventArgs e)
        {
            if (this.dgProveedores.RowCount > 0)
            {
                this.nombreProveedorGlobal = this.dgProveedores.CurrentRow.Cells[2].Value.ToString();
                this.codigoProveedorGlobal = this.dgProveedores.CurrentRow.Cells[1].Value.ToString();
                // Only selection mode closes here. In browsing mode the button is hidden, so this
                // branch only matters when the form was opened with a calling-form value.
                if (!this.formaActiva.Equals(""))
                {
                    base.Close();
                }
            }
        }

        /// <summary>
        /// Releases the designer's component container only on explicit disposal, then lets the
        /// base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid is 636 wide, which matches the threshold used in the Load
        /// handler. Aceptar starts hidden until a constructor shows it, and ControlBox is off, so
        /// the toolbar buttons are the only way to close the form.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmProveedores));
            this.txtBuscar = new TextBox();
            this.label1 = new Label();
            this.toolStrip1 = new ToolStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            this.tsbCerrarProveedores = new ToolStripButton();
            this.tsbAceptarProveedores = new ToolStripButton();
            this.dgProveedores = new DataGridView();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize) this.dgProveedores).BeginInit();
            base.SuspendLayout();
            this.txtBuscar.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtBuscar.Location = new Point(0xa2, 0x42);
            this.txtBuscar.Name = "txtBuscar";
            this.txtBuscar.Size = new Size(0x1ea, 0x1a);
            this.txtBuscar.TabIndex = 2;
            this.txtBuscar.TextChanged += new EventHandler(this.txtBuscar_TextChanged);
            this.txtBuscar.KeyPress += new KeyPressEventHandler(this.txtBuscar_KeyPress);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(12, 0x45);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x90, 20);
            this.label1.TabIndex = 7;
            this.label1.Text = "Buscar Proveedor";
            this.toolStrip1.BackColor = SystemColors.ActiveCaption;
            this.toolStrip1.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripLabel1, this.tsbCerrarProveedores, this.tsbAceptarProveedores });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(0x29b, 0x35);
            this.toolStrip1.TabIndex = 9;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStripLabel1.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.toolStripLabel1.Image = Properties.Resources.ProveedoresL;
            this.toolStripLabel1.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new Size(0xa7, 50);
            this.toolStripLabel1.Text = "    Proveedores";
            this.tsbCerrarProveedores.Alignment = ToolStripItemAlignment.Right;
            this.tsbCerrarProveedores.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tsbCerrarProveedores.Image = Properties.Resources.cancelar;
            this.tsbCerrarProveedores.ImageTransparentColor = Color.Magenta;
            this.tsbCerrarProveedores.Name = "tsbCerrarProveedores";
            this.tsbCerrarProveedores.Size = new Size(0x4a, 50);
            this.tsbCerrarProveedores.Text = "Cerrar";
            this.tsbCerrarProveedores.Click += new EventHandler(this.tsbCerrarProveedores_Click);
            this.tsbAceptarProveedores.Alignment = ToolStripItemAlignment.Right;
            this.tsbAceptarProveedores.Image = Properties.Resources.aceptar;
            this.tsbAceptarProveedores.ImageTransparentColor = Color.Magenta;
            this.tsbAceptarProveedores.Name = "tsbAceptarProveedores";
            this.tsbAceptarProveedores.Size = new Size(0x53, 50);
            this.tsbAceptarProveedores.Text = "Aceptar";
            this.tsbAceptarProveedores.Visible = false;
            this.tsbAceptarProveedores.Click += new EventHandler(this.tsbAceptarProveedores_Click);
            this.dgProveedores.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgProveedores.Location = new Point(0x10, 0x62);
            this.dgProveedores.Name = "dgProveedores";
            this.dgProveedores.RowTemplate.Height = 30;
            this.dgProveedores.Size = new Size(0x27c, 0xe3);
            this.dgProveedores.TabIndex = 10;
            this.dgProveedores.MouseDoubleClick += new MouseEventHandler(this.dgProveedores_MouseDoubleClick);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x29b, 0x151);
            base.ControlBox = false;
            base.Controls.Add(this.dgProveedores);
            base.Controls.Add(this.toolStrip1);
            base.Controls.Add(this.txtBuscar);
            base.Controls.Add(this.label1);
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Name = "frmProveedores";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.Load += new EventHandler(this.frmProveedores_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize) this.dgProveedores).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
