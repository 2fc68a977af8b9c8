/*
 * Shows a modal filter dialog where the user picks a document-number range or a date range, plus
 * status and currency options; after OK the choices are read from public fields. On Load it opens
 * a connection for the given company and adapts the title and enabled groups to tipoDoc. It then
 * fills both combo boxes from one query result, giving the final combo a copy of the table.
 * Checking either the number or the date checkbox clears the other through their CheckedChanged
 * handlers. btnAceptar_Click validates the chosen range and only then copies control states into
 * the public fields and closes with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public class frmFiltroDocs : Form
    {
        /// <summary>
        /// Values 1, 2 and 3 each pick a title, a disabled group and a query. Any other value
        /// leaves the table empty, so llenadoDocumentos disables the range controls and the OK
        /// button.
        /// </summary>
        private int tipoDoc;
        private string empresa;
        /// <summary>
        /// idInicio and idFinal are written only when the number filter is checked and valid;
        /// otherwise they keep their prior values, 0 by default.
        /// </summary>
        public int idInicio;
        public int idFinal;
        public bool boolIdDoc;
        public bool boolFec;
        public bool boolTodos;
        public bool boolPen;
        public bool boolAut;
        public bool boolRec;
        public bool boolTodas;
        public bool boolPeso;
        /// <summary>
        /// fecInicio and fecFinal are written only when the date filter is checked and start is not
        /// after end.
        /// </summary>
        public DateTime fecInicio;
        public DateTime fecFinal;
        private clsFuncionesConexionSQL funConSQL;
        private clsFunciones funSQL;
        private SqlConnection conSQL;
        private WaitFormFunc waitForm;
        private IContainer components;
        private Button btnAceptar;
        private Button btnCancelar;
        private Label lblDocInicio;
        private Label lblDocFinal;
        private DateTimePicker dtpInicio;
        private DateTimePicker dtpFinal;
        private Label lblFecInicio;
        private Label lblFechaFinal;
        private ComboBox cbDocInicio;
        private ComboBox cbDocFinal;
        private RadioButton rbTodos;
        private RadioButton rbAut;
        private RadioButton rbPen;
        private RadioButton rbRec;
        private GroupBox gbNumero;
        private GroupBox gbFecha;
        private GroupBox gbEstatus;
        private CheckBox chkNum;
        private CheckBox chkFecha;
        private GroupBox gbMoneda;
        private RadioButton rbDollar;
        private RadioButton rbPeso;
        private RadioButton rbTodas;

        /// <summary>
        /// InitializeComponent runs before the arguments are stored. Nothing reads them until Load
        /// fires, which is also when the connection is opened.
        /// </summary>
        public frmFiltroDocs(int tipoDoc, string empresa)
        {
            this.waitForm = new WaitFormFunc();
            this.components = (IContainer)null;
            this.InitializeComponent();
            this.tipoDoc = tipoDoc;
            this.empresa = empresa;
        }

        private void frmFiltroDocs_Load(object sender, EventArgs e)
        {
            this.funConSQL = new clsFuncionesConexionSQL();
            this.funSQL = new clsFunciones();
            this.conSQL = this.funConSQL.doConexionSQLContabilidad(this.empresa);
            if (this.tipoDoc == 1)
            {
                this.Text = "Cotizaciones";
                this.gbMoneda.Enabled = false;
            }
            if (this.tipoDoc == 2)
            {
                this.Text = "Facturas Mercado Interno";
                this.gbEstatus.Enabled = false;
            }
            if (this.tipoDoc == 3)
                this.Text = "Impresión de Entrada-Documentos";
            // Must run after conSQL is assigned above, because every query goes through it.
            this.llenadoDocumentos();
        }

        private void llenadoDocumentos()
        {
            this.ventanaEspera(true, false, "");
            DataTable dtInicio = new DataTable();
            DataTable dtFinal = new DataTable();

            // Each branch requests a single id column; only Columns[0] is used as the display
            // member.
            if (this.tipoDoc == 1)
                dtInicio = this.funSQL.getSelectQueryBusquedaGrid("SolM", "idSolicitud", "where idSolicitud > 0 ORDER BY idSolicitud", this.conSQL);
            else if (this.tipoDoc == 2)
                dtInicio = this.funSQL.getSelectQueryBusquedaGrid("qVistaCotizacion", "mer_i.idFacturaNueva", "INNER JOIN mer_i_serie AS mer_i ON mer_i.idFacturaNueva = l_v.idFactura where mer_i.idFacturaNueva > 0 AND l_v.Estatus = 'A' AND mer_i.Fecha <= (SELECT TOP 1 fechaFinal FROM cfgTipoCambio) AND mer_i.Fecha >= (SELECT TOP 1 fechaInicial FROM cfgTipoCambio) AND mer_i.noSerie = 0 AND l_v.noMov < 7 GROUP BY mer_i.idFacturaNueva, l_v.documento_id, l_v.Waybill, l_v.Origin, l_v.Destination, l_v.Cliente, mer_i.Fecha, mer_i.FechaRegistro, l_v.Trafico, l_v.Cliente2, l_v.Atiende, l_v.BoundPed, l_v.Description, l_v.totalUSD, l_v.totalMXN, l_v.Moneda, l_v.Comentario, l_v.noMov ORDER BY mer_i.idFacturaNueva", this.conSQL);
            else if (this.tipoDoc == 3)
                dtInicio = this.funSQL.getSelectQueryBusquedaGrid("qVistaSalidasOperacionEncabezado", "DISTINCT cabEnt.idEntrada", "INNER JOIN qVistaSalidasLogistica AS Salidas ON Salidas.idOperacionDetalle = qVistaSalidasOperacionEncabezado.idOperacionDetalle INNER JOIN qLogAduanaEntradaVsSalida AS docEntVsSal ON Salidas.doctosalida_id = docEntVsSal.doctosalida_id INNER JOIN qVistaComercioExteriorEncabezado AS cabEnt ON cabEnt.Waybill = docEntVsSal.Waybill OUTER APPLY (SELECT TOP 1 cli2.id,cli2.nombre,cli2.RFC FROM clientes AS cli LEFT OUTER JOIN catClientesGrupos AS cliSub ON (cliSub.idClienteSubgrupo = 1 OR cliSub.idClienteSubgrupo=2) LEFT OUTER JOIN clientes AS cli2 ON cli2.id = cliSub.idCliente WHERE cli2.id is not NULL AND cliSub.idClienteSubgrupo in (1,2) and cli.id NOT IN (SELECT id FROM qVistaClientes) AND cli.id = qVistaSalidasOperacionEncabezado.idCliente OR (cli.id IN (SELECT id FROM qVistaClientes) AND cli.id = qVistaSalidasOperacionEncabezado.idCliente) ORDER BY cli.id DESC,cliSub.idConfiguracion) AS idCliente WHERE idEntrada > 0 ORDER BY idEntrada", this.conSQL);
            // A null or empty result disables the range pickers, the status radios and OK, leaving
            // Cancel as the way out.
            if (dtInicio != null && dtInicio.Rows.Count > 0)
            {
                this.cbDocInicio.DataSource = dtInicio;
                this.cbDocInicio.DisplayMember = dtInicio.Columns[0].ColumnName;
                // The final combo gets its own copy of the table. If both combos were bound to the
                // same DataTable they would share one binding position, and choosing an end id
                // would move the start combo too.
                dtFinal = dtInicio.Copy();
                this.cbDocFinal.DataSource = dtFinal;
                this.cbDocFinal.DisplayMember = dtInicio.Columns[0].ColumnName;
                // Selecting the last row makes the default range span all rows; for ids 5, 8, 12
                // the range is 5 to 12.
                this.cbDocFinal.SelectedIndex = dtFinal.Rows.Count - 1;
            }
            else
            {
                this.btnAceptar.Enabled = false;
                this.cbDocInicio.Enabled = false;
                this.cbDocFinal.Enabled = false;
                this.dtpInicio.Enabled = false;
                this.dtpFinal.Enabled = false;
                this.rbTodos.Enabled = false;
                this.rbAut.Enabled = false;
                this.rbPen.Enabled = false;
                this.rbRec.Enabled = false;
            }
            this.ventanaEspera(false, false, "");
        }

        /// <summary>
        /// Showing the wait form blocks the UI thread for one second before the query starts.
        /// Passing false closes the wait form.
        /// </summary>
        private void ventanaEspera(bool onOff, bool conMens = false, string mensaje = "")
        {
            if (onOff)
            {
                this.waitForm.Show((Form)this, conMens, mensaje);
                Thread.Sleep(1000);
            }
            else
                this.waitForm.Close();
        }

        /// <summary>
        /// Clearing chkFecha here fires chkFecha_CheckedChanged, which disables the date pickers.
        /// Both boxes may end up unchecked, in which case no range is applied.
        /// </summary>
        private void chkNum_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkNum.Checked)
            {
                this.chkFecha.Checked = false;
                this.cbDocInicio.Enabled = true;
                this.cbDocFinal.Enabled = true;
            }
            else
            {
                this.cbDocInicio.Enabled = false;
                this.cbDocFinal.Enabled = false;
            }
        }

        private void chkFecha_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkFecha.Checked)
            {
                this.chkNum.Checked = false;
                this.dtpInicio.Enabled = true;
                this.dtpFinal.Enabled = true;
            }
            else
            {
                this.dtpInicio.Enabled = false;
                this.dtpFinal.Enabled = false;
            }
        }

        /// <summary>
        /// flag turns false on any invalid range, so the dialog stays open and no public field is
        /// changed.
        /// </summary>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            bool flag = true;
            if (this.chkNum.Checked)
            {
                // Text is the displayed id. For start 12 and end 5 the message appears and flag
                // becomes false; equal ids are accepted as a one-document range.
                if (int.Parse(this.cbDocInicio.Text) > int.Parse(this.cbDocFinal.Text))
                {
                    MessageBox.Show("Valores Invalidos", "Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    flag = false;
                }
                else
                {
                    this.idInicio = int.Parse(this.cbDocInicio.Text);
                    this.idFinal = int.Parse(this.cbDocFinal.Text);
                }
            }

            if (this.chkFecha.Checked)
            {
                // Value carries the time of day too, so two pickers on the same date compare by
                // their times.
                if (this.dtpInicio.Value > this.dtpFinal.Value)
                {
                    MessageBox.Show("Las fechas son incorrectas", "Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    flag = false;
                }
                else
                {
                    this.fecInicio = this.dtpInicio.Value;
                    this.fecFinal = this.dtpFinal.Value;
                }
            }

            // No field exists for rbDollar; a caller sees the dollar option as both boolTodas and
            // boolPeso being false.
            if (flag)
            {
                this.boolIdDoc = this.chkNum.Checked;
                this.boolFec = this.chkFecha.Checked;
                this.boolTodas = this.rbTodas.Checked;
                this.boolPeso = this.rbPeso.Checked;
                this.boolTodos = this.rbTodos.Checked;
                this.boolPen = this.rbPen.Checked;
                this.boolAut = this.rbAut.Checked;
                this.boolRec = this.rbRec.Checked;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Cancel leaves every public field as it was, so callers should check DialogResult before
        /// reading them.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// chkNum starts checked while the date pickers start disabled, so the dialog opens in
        /// number-range mode. Its Checked value is set before its handler is attached, so the
        /// handler does not run during setup.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmFiltroDocs));
            this.btnAceptar = new Button();
            this.btnCancelar = new Button();
            this.lblDocInicio = new Label();
            this.lblDocFinal = new Label();
            this.dtpInicio = new DateTimePicker();
            this.dtpFinal = new DateTimePicker();
            this.lblFecInicio = new Label();
            this.lblFechaFinal = new Label();
            this.cbDocInicio = new ComboBox();
            this.cbDocFinal = new ComboBox();
            this.rbTodos = new RadioButton();
            this.rbAut = new RadioButton();
            this.rbPen = new RadioButton();
            this.rbRec = new RadioButton();
            this.gbNumero = new GroupBox();
            this.chkNum = new CheckBox();
            this.gbFecha = new GroupBox();
            this.chkFecha = new CheckBox();
            this.gbEstatus = new GroupBox();
            this.gbMoneda = new GroupBox();
            this.rbDollar = new RadioButton();
            this.rbPeso = new RadioButton();
            this.rbTodas = new RadioButton();
            this.gbNumero.SuspendLayout();
            this.gbFecha.SuspendLayout();
            this.gbEstatus.SuspendLayout();
            this.gbMoneda.SuspendLayout();
            this.SuspendLayout();
            this.btnAceptar.Font = new Font("Microsoft Sans Serif", 12f);
            this.btnAceptar.Location = new Point(12, 343);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(81, 28);
            this.btnAceptar.TabIndex = 0;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            this.btnCancelar.Font = new Font("Microsoft Sans Serif", 12f);
            this.btnCancelar.Location = new Point(197, 343);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(81, 28);
            this.btnCancelar.TabIndex = 1;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            this.lblDocInicio.AutoSize = true;
            this.lblDocInicio.Font = new Font("Microsoft Sans Serif", 12f);
            this.lblDocInicio.Location = new Point(6, 22);
            this.lblDocInicio.Name = "lblDocInicio";
            this.lblDocInicio.Size = new Size(50, 20);
            this.lblDocInicio.TabIndex = 2;
            this.lblDocInicio.Text = "Inicio:";
            this.lblDocFinal.AutoSize = true;
            this.lblDocFinal.Font = new Font("Microsoft Sans Serif", 12f);
            this.lblDocFinal.Location = new Point(133, 22);
            this.lblDocFinal.Name = "lblDocFinal";
            this.lblDocFinal.Size = new Size(47, 20);
            this.lblDocFinal.TabIndex = 3;
            this.lblDocFinal.Text = "Final:";
            this.dtpInicio.Enabled = false;
            this.dtpInicio.Font = new Font("Microsoft Sans Serif", 12f);
            this.dtpInicio.Format = DateTimePickerFormat.Short;
            this.dtpInicio.Location = new Point(6, 45);
            this.dtpInicio.Name = "dtpInicio";
            this.dtpInicio.Size = new Size(121, 26);
            this.dtpInicio.TabIndex = 6;
            this.dtpFinal.Enabled = false;
            this.dtpFinal.Font = new Font("Microsoft Sans Serif", 12f);
            this.dtpFinal.Format = DateTimePickerFormat.Short;
            this.dtpFinal.Location = new Point(133, 45);
            this.dtpFinal.Name = "dtpFinal";
            this.dtpFinal.Size = new Size(121, 26);
            this.dtpFinal.TabIndex = 7;
            this.lblFecInicio.AutoSize = true;
            this.lblFecInicio.Font = new Font("Microsoft Sans Serif", 12f);
            this.lblFecInicio.Location = new Point(6, 22);
            this.lblFecInicio.Name = "lblFecInicio";
            this.lblFecInicio.Size = new Size(50, 20);
            this.lblFecInicio.TabIndex = 8;
            this.lblFecInicio.Text = "Inicio:";
            this.lblFechaFinal.AutoSize = true;
            this.lblFechaFinal.Font = new Font("Microsoft Sans Serif", 12f);
            this.lblFechaFinal.Location = new Point(129, 23);
            this.lblFechaFinal.Name = "lblFechaFinal";
            this.lblFechaFinal.Size = new Size(47, 20);
            this.lblFechaFinal.TabIndex = 9;
            this.lblFechaFinal.Text = "Final:";
            this.cbDocInicio.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDocInicio.Font = new Font("Microsoft Sans Serif", 12f);
            this.cbDocInicio.FormattingEnabled = true;
            this.cbDocInicio.Location = new Point(6, 45);
            this.cbDocInicio.Name = "cbDocInicio";
            this.cbDocInicio.Size = new Size(125, 28);
            this.cbDocInicio.TabIndex = 10;
            this.cbDocFinal.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDocFinal.Font = new Font("Microsoft Sans Serif", 12f);
            this.cbDocFinal.FormattingEnabled = true;
            this.cbDocFinal.Location = new Point(137, 45);
            this.cbDocFinal.Name = "cbDocFinal";
            this.cbDocFinal.Size = new Size(121, 28);
            this.cbDocFinal.TabIndex = 11;
            this.rbTodos.AutoSize = true;
            this.rbTodos.Checked = true;
            this.rbTodos.Font = new Font("Microsoft Sans Serif", 12f);
            this.rbTodos.Location = new Point(6, 25);
            this.rbTodos.Name = "rbTodos";
            this.rbTodos.Size = new Size(71, 24);
            this.rbTodos.TabIndex = 12;
            this.rbTodos.TabStop = true;
            this.rbTodos.Text = "Todos";
            this.rbTodos.UseVisualStyleBackColor = true;
            this.rbAut.AutoSize = true;
            this.rbAut.Font = new Font("Microsoft Sans Serif", 12f);
            this.rbAut.Location = new Point(6, 55);
            this.rbAut.Name = "rbAut";
            this.rbAut.Size = new Size(112, 24);
            this.rbAut.TabIndex = 13;
            this.rbAut.Text = "Con Permiso";
            this.rbAut.UseVisualStyleBackColor = true;
            this.rbPen.AutoSize = true;
            this.rbPen.Font = new Font("Microsoft Sans Serif", 12f);
            this.rbPen.Location = new Point(141, 25);
            this.rbPen.Name = "rbPen";
            this.rbPen.Size = new Size(107, 24);
            this.rbPen.TabIndex = 14;
            this.rbPen.Text = "Por Aprobar";
            this.rbPen.UseVisualStyleBackColor = true;
            this.rbRec.AutoSize = true;
            this.rbRec.Font = new Font("Microsoft Sans Serif", 12f);
            this.rbRec.Location = new Point(141, 55);
            this.rbRec.Name = "rbRec";
            this.rbRec.Size = new Size(117, 24);
            this.rbRec.TabIndex = 15;
            this.rbRec.Text = "Rechazados";
            this.rbRec.UseVisualStyleBackColor = true;
            this.gbNumero.Controls.Add((Control)this.chkNum);
            this.gbNumero.Controls.Add((Control)this.lblDocInicio);
            this.gbNumero.Controls.Add((Control)this.lblDocFinal);
            this.gbNumero.Controls.Add((Control)this.cbDocInicio);
            this.gbNumero.Controls.Add((Control)this.cbDocFinal);
            this.gbNumero.Font = new Font("Microsoft Sans Serif", 12f);
            this.gbNumero.Location = new Point(12, 12);
            this.gbNumero.Name = "gbNumero";
            this.gbNumero.Size = new Size(266, 81);
            this.gbNumero.TabIndex = 16;
            this.gbNumero.TabStop = false;
            this.gbNumero.Text = "Número Presupuesto";
            this.chkNum.AutoSize = true;
            this.chkNum.Checked = true;
            this.chkNum.CheckState = CheckState.Checked;
            this.chkNum.Location = new Point(245, 22);
            this.chkNum.Name = "chkNum";
            this.chkNum.Size = new Size(15, 14);
            this.chkNum.TabIndex = 12;
            this.chkNum.UseVisualStyleBackColor = true;
            this.chkNum.CheckedChanged += new EventHandler(this.chkNum_CheckedChanged);
            this.gbFecha.Controls.Add((Control)this.chkFecha);
            this.gbFecha.Controls.Add((Control)this.lblFecInicio);
            this.gbFecha.Controls.Add((Control)this.dtpInicio);
            this.gbFecha.Controls.Add((Control)this.dtpFinal);
            this.gbFecha.Controls.Add((Control)this.lblFechaFinal);
            this.gbFecha.Font = new Font("Microsoft Sans Serif", 12f);
            this.gbFecha.Location = new Point(12, 99);
            this.gbFecha.Name = "gbFecha";
            this.gbFecha.Size = new Size(266, 79);
            this.gbFecha.TabIndex = 17;
            this.gbFecha.TabStop = false;
            this.gbFecha.Text = "Fecha";
            this.chkFecha.AutoSize = true;
            this.chkFecha.Location = new Point(241, 22);
            this.chkFecha.Name = "chkFecha";
            this.chkFecha.Size = new Size(15, 14);
            this.chkFecha.TabIndex = 10;
            this.chkFecha.UseVisualStyleBackColor = true;
            this.chkFecha.CheckedChanged += new EventHandler(this.chkFecha_CheckedChanged);
            this.gbEstatus.Controls.Add((Control)this.rbTodos);
            this.gbEstatus.Controls.Add((Control)this.rbAut);
            this.gbEstatus.Controls.Add((Control)this.rbPen);
            this.gbEstatus.Controls.Add((Control)this.rbRec);
            this.gbEstatus.Font = new Font("Microsoft Sans Serif", 12f);
            this.gbEstatus.Location = new Point(12, 248);
            this.gbEstatus.Name = "gbEstatus";
            this.gbEstatus.Size = new Size(266, 89);
            this.gbEstatus.TabIndex = 18;
            this.gbEstatus.TabStop = false;
            this.gbEstatus.Text = "Estatus del documento";
            this.gbMoneda.Controls.Add((Control)this.rbDollar);
            this.gbMoneda.Controls.Add((Control)this.rbPeso);
            this.gbMoneda.Controls.Add((Control)this.rbTodas);
            this.gbMoneda.Font = new Font("Microsoft Sans Serif", 12f);
            this.gbMoneda.Location = new Point(12, 184);
            this.gbMoneda.Name = "gbMoneda";
            this.gbMoneda.Size = new Size(266, 58);
            this.gbMoneda.TabIndex = 19;
            this.gbMoneda.TabStop = false;
            this.gbMoneda.Text = "Tipo de Moneda";
            this.rbDollar.AutoSize = true;
            this.rbDollar.Font = new Font("Microsoft Sans Serif", 12f);
            this.rbDollar.Location = new Point(192, 25);
            this.rbDollar.Name = "rbDollar";
            this.rbDollar.Size = new Size(68, 24);
            this.rbDollar.TabIndex = 2;
            this.rbDollar.Text = "Dólar";
            this.rbDollar.UseVisualStyleBackColor = true;
            this.rbPeso.AutoSize = true;
            this.rbPeso.Font = new Font("Microsoft Sans Serif", 12f);
            this.rbPeso.Location = new Point(104, 25);
            this.rbPeso.Name = "rbPeso";
            this.rbPeso.Size = new Size(63, 24);
            this.rbPeso.TabIndex = 1;
            this.rbPeso.Text = "Peso";
            this.rbPeso.UseVisualStyleBackColor = true;
            this.rbTodas.AutoSize = true;
            this.rbTodas.Checked = true;
            this.rbTodas.Font = new Font("Microsoft Sans Serif", 12f);
            this.rbTodas.Location = new Point(6, 25);
            this.rbTodas.Name = "rbTodas";
            this.rbTodas.Size = new Size(71, 24);
            this.rbTodas.TabIndex = 0;
            this.rbTodas.TabStop = true;
            this.rbTodas.Text = "Todas";
            this.rbTodas.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(290, 381);
            this.Controls.Add((Control)this.gbMoneda);
            this.Controls.Add((Control)this.gbEstatus);
            this.Controls.Add((Control)this.gbFecha);
            this.Controls.Add((Control)this.gbNumero);
            this.Controls.Add((Control)this.btnCancelar);
            this.Controls.Add((Control)this.btnAceptar);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFiltroDocs";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Filtros de busqueda";
            this.Load += new EventHandler(this.frmFiltroDocs_Load);
            this.gbNumero.ResumeLayout(false);
            this.gbNumero.PerformLayout();
            this.gbFecha.ResumeLayout(false);
            this.gbFecha.PerformLayout();
            this.gbEstatus.ResumeLayout(false);
            this.gbEstatus.PerformLayout();
            this.gbMoneda.ResumeLayout(false);
            this.gbMoneda.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
