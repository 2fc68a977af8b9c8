using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sistema_Presupuesto.Properties;

namespace Sistema_Presupuesto
{
    public partial class FrmPresupuestoEjercido : Form
    {

        private void InitializeComponent()
        {
            DataGridViewCellStyle estiloEncabezado = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloCeldas = new DataGridViewCellStyle();
            this.tsBarraPE = new ToolStrip();
            this.tslTituloVentana = new ToolStripLabel();
            this.tsbCerrar = new ToolStripButton();
            this.tsbNueva = new ToolStripButton();
            this.tsbCancelar = new ToolStripButton();
            this.tsbGuardar = new ToolStripButton();
            this.tsbImprimir = new ToolStripButton();
            this.tsbImportar = new ToolStripDropDownButton();
            this.tsmiImportarExcel = new ToolStripMenuItem();
            this.tsmiImportarCONTPAQiComercial = new ToolStripMenuItem();
            this.tsbRevisarPresupuesto = new ToolStripButton();
            this.tsbAutorizar = new ToolStripButton();
            this.tsbConsolidar = new ToolStripButton();
            this.tsbRechazar = new ToolStripButton();
            this.tcPE = new TabControl();
            this.tpPresupuestoE = new TabPage();
            this.plTituloDatos = new Panel();
            this.lblTituloDatos = new Label();
            this.lblObservacionesPE = new Label();
            this.plObservacionesPE = new Panel();
            this.rtbObservacionesPE = new RichTextBox();
            this.btnVerPDF = new Button();
            this.btnBuscarPDF = new Button();
            this.txtDocumentoPDF = new TextBox();
            this.lblDocumentoAsociado = new Label();
            this.btnCamposExtras = new Button();
            this.lblPrioridad = new Label();
            this.cbPrioridad = new ComboBox();
            this.lblFecha = new Label();
            this.dtpFecha = new DateTimePicker();
            this.lblDepartamento = new Label();
            this.cbDepartamento = new ComboBox();
            this.plSolicitante = new Panel();
            this.lblNombreUsuarioSolicitante = new Label();
            this.plBarra = new Panel();
            this.lblSolicitante = new Label();
            this.tpProyecto_Clasificacion = new TabPage();
            this.tlpClasificaciones = new TableLayoutPanel();
            this.lblNombreClasificacion1 = new Label();
            this.lblNombreClasificacion2 = new Label();
            this.cbClasificacion1 = new ComboBox();
            this.cbClasificacion2 = new ComboBox();
            this.plDatosC = new Panel();
            this.lblDatosC = new Label();
            this.btnProyecto = new Button();
            this.plNombreProyecto = new Panel();
            this.lblNombreProyecto = new Label();
            this.plBarraP = new Panel();
            this.lblNombreP = new Label();
            this.plCodigoP = new Panel();
            this.lblCodigoProyecto = new Label();
            this.plBarraCP = new Panel();
            this.lblCodigoP = new Label();
            this.plDatosP = new Panel();
            this.lblDatosP = new Label();
            this.gbMovimientos = new GroupBox();
            this.panel4 = new Panel();
            this.lblImporteTotal = new Label();
            this.panel5 = new Panel();
            this.label3 = new Label();
            this.cbUMP = new ComboBox();
            this.txtUMP = new TextBox();
            this.plMovimientosPE = new Panel();
            this.lblTituloMovimientosPE = new Label();
            this.plMovimientos = new Panel();
            this.lblInstrucciones = new Label();
            this.btnAgregarMovimiento = new Button();
            this.lblTituloMovimientos = new Label();
            this.btnQuitarMovimiento = new Button();
            this.dgvMovimientos = new DataGridView();
            this.plObservacionesMPE = new Panel();
            this.rtbObservacionesMovimiento = new RichTextBox();
            this.lblObservaciones = new Label();
            this.btnBuscarMovimiento = new Button();
            this.cbNombreMovimiento = new ComboBox();
            this.lblNombre = new Label();
            this.lblImporte = new Label();
            this.txtImporte = new TextBox();
            this.lblUMP = new Label();
            this.txtNombreMovimiento = new TextBox();
            this.lblTipo = new Label();
            this.cbTipo = new ComboBox();
            this.panel1 = new Panel();
            this.ofdDocumento = new OpenFileDialog();
            this.cNumeroRenglon = new DataGridViewTextBoxColumn();
            this.cIDMovimiento = new DataGridViewTextBoxColumn();
            this.cIDPresupuestoEjercido = new DataGridViewTextBoxColumn();
            this.cID = new DataGridViewTextBoxColumn();
            this.cCodigo = new DataGridViewTextBoxColumn();
            this.cNombre = new DataGridViewTextBoxColumn();
            this.cIDTipo = new DataGridViewTextBoxColumn();
            this.cTipo = new DataGridViewTextBoxColumn();
            this.cImporte = new DataGridViewTextBoxColumn();
            this.cIDunidad = new DataGridViewTextBoxColumn();
            this.cUnidad = new DataGridViewTextBoxColumn();
            this.cPrecioUnidad = new DataGridViewTextBoxColumn();
            this.cPrecioTotal = new DataGridViewTextBoxColumn();
            this.cExistenciaAlmacen = new DataGridViewTextBoxColumn();
            this.cCadExistenciaAlmacenes = new DataGridViewTextBoxColumn();
            this.cObservaciones = new DataGridViewTextBoxColumn();
            this.cIDMovCom = new DataGridViewTextBoxColumn();
            this.cClasificacion = new DataGridViewTextBoxColumn();
            this.cIDClasificacion = new DataGridViewTextBoxColumn();
            this.tsBarraPE.SuspendLayout();
            this.tcPE.SuspendLayout();
            this.tpPresupuestoE.SuspendLayout();
            this.plTituloDatos.SuspendLayout();
            this.plObservacionesPE.SuspendLayout();
            this.plSolicitante.SuspendLayout();
            this.tpProyecto_Clasificacion.SuspendLayout();
            this.tlpClasificaciones.SuspendLayout();
            this.plDatosC.SuspendLayout();
            this.plNombreProyecto.SuspendLayout();
            this.plCodigoP.SuspendLayout();
            this.plDatosP.SuspendLayout();
            this.gbMovimientos.SuspendLayout();
            this.panel4.SuspendLayout();
            this.plMovimientosPE.SuspendLayout();
            this.plMovimientos.SuspendLayout();
            ((ISupportInitialize)(this.dgvMovimientos)).BeginInit();
            this.plObservacionesMPE.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsBarraPE
            // 
            this.tsBarraPE.BackColor = SystemColors.ActiveCaption;
            this.tsBarraPE.Font = new Font(CadenasOcultas.Obtener(130144), 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tsBarraPE.Items.AddRange(new ToolStripItem[] {
                this.tslTituloVentana,
                this.tsbCerrar,
                this.tsbNueva,
                this.tsbCancelar,
                this.tsbGuardar,
                this.tsbImprimir,
                this.tsbImportar,
                this.tsbRevisarPresupuesto,
                this.tsbAutorizar,
                this.tsbConsolidar,
                this.tsbRechazar});
            this.tsBarraPE.Location = new Point(0, 0);
            this.tsBarraPE.Name = CadenasOcultas.Obtener(360416);
            this.tsBarraPE.Size = new Size(798, 33);
            this.tsBarraPE.TabIndex = 27;
            this.tsBarraPE.Text = CadenasOcultas.Obtener(130206);
            this.tsBarraPE.MouseDown += new MouseEventHandler(this.MoverVentana_MouseDown);
            // 
            // tslTituloVentana
            // 
            this.tslTituloVentana.Font = new Font(CadenasOcultas.Obtener(129532), 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tslTituloVentana.Image = Resources.presupuestoejercido;
            this.tslTituloVentana.ImageScaling = ToolStripItemImageScaling.None;
            this.tslTituloVentana.Name = CadenasOcultas.Obtener(162534);
            this.tslTituloVentana.Size = new Size(185, 30);
            this.tslTituloVentana.Text = CadenasOcultas.Obtener(116246);
            // 
            // tsbCerrar
            // 
            this.tsbCerrar.Alignment = ToolStripItemAlignment.Right;
            this.tsbCerrar.Image = Resources.cancelar;
            this.tsbCerrar.ImageTransparentColor = Color.Magenta;
            this.tsbCerrar.Name = CadenasOcultas.Obtener(130230);
            this.tsbCerrar.Size = new Size(74, 30);
            this.tsbCerrar.Text = CadenasOcultas.Obtener(126256);
            this.tsbCerrar.Click += new EventHandler(this.tsbCerrar_Click);
            // 
            // tsbNueva
            // 
            this.tsbNueva.Alignment = ToolStripItemAlignment.Right;
            this.tsbNueva.Image = Resources.toolAgregar;
            this.tsbNueva.ImageTransparentColor = Color.Magenta;
            this.tsbNueva.Name = CadenasOcultas.Obtener(360438);
            this.tsbNueva.Size = new Size(75, 30);
            this.tsbNueva.Text = CadenasOcultas.Obtener(360458);
            this.tsbNueva.Click += new EventHandler(this.tsbNueva_Click);
            // 
            // tsbCancelar
            // 
            this.tsbCancelar.Alignment = ToolStripItemAlignment.Right;
            this.tsbCancelar.Image = Resources.cancelar;
            this.tsbCancelar.ImageTransparentColor = Color.Magenta;
            this.tsbCancelar.Name = CadenasOcultas.Obtener(143410);
            this.tsbCancelar.Size = new Size(90, 30);
            this.tsbCancelar.Text = CadenasOcultas.Obtener(126272);
            this.tsbCancelar.Visible = false;
            this.tsbCancelar.Click += new EventHandler(this.tsbCancelar_Click);
            // 
            // tsbGuardar
            // 
            this.tsbGuardar.Alignment = ToolStripItemAlignment.Right;
            this.tsbGuardar.Image = Resources.save;
            this.tsbGuardar.ImageTransparentColor = Color.Magenta;
            this.tsbGuardar.Name = CadenasOcultas.Obtener(137774);
            this.tsbGuardar.Size = new Size(87, 30);
            this.tsbGuardar.Text = CadenasOcultas.Obtener(130334);
            this.tsbGuardar.Visible = false;
            this.tsbGuardar.Click += new EventHandler(this.tsbGuardar_Click);
            // 
            // tsbImprimir
            // 
            this.tsbImprimir.Alignment = ToolStripItemAlignment.Right;
            this.tsbImprimir.Image = Resources.imprimir;
            this.tsbImprimir.ImageTransparentColor = Color.Magenta;
            this.tsbImprimir.Name = CadenasOcultas.Obtener(360472);
            this.tsbImprimir.Size = new Size(91, 30);
            this.tsbImprimir.Text = CadenasOcultas.Obtener(302044);
            this.tsbImprimir.Visible = false;
            this.tsbImprimir.Click += new EventHandler(this.tsbImprimir_Click);
            // 
            // tsbImportar
            // 
            this.tsbImportar.Alignment = ToolStripItemAlignment.Right;
            this.tsbImportar.DropDownItems.AddRange(new ToolStripItem[] {
                this.tsmiImportarExcel,
                this.tsmiImportarCONTPAQiComercial});
            this.tsbImportar.Image = Resources.importar;
            this.tsbImportar.ImageTransparentColor = Color.Magenta;
            this.tsbImportar.Name = CadenasOcultas.Obtener(230238);
            this.tsbImportar.Size = new Size(100, 30);
            this.tsbImportar.Text = CadenasOcultas.Obtener(230264);
            this.tsbImportar.Visible = false;
            this.tsbImportar.Click += new EventHandler(this.tsbImportar_Click);
            // 
            // tsmiImportarExcel
            // 
            this.tsmiImportarExcel.Image = Resources.excel;
            this.tsmiImportarExcel.ImageScaling = ToolStripItemImageScaling.None;
            this.tsmiImportarExcel.Name = CadenasOcultas.Obtener(360498);
            this.tsmiImportarExcel.Size = new Size(203, 26);
            this.tsmiImportarExcel.Text = CadenasOcultas.Obtener(360536);
            this.tsmiImportarExcel.Click += new EventHandler(this.tsmiImportarExcel_Click);
            this.tsmiImportarCONTPAQiComercial.Name = "tsmiImportarCONTPAQiComercial";
            this.tsmiImportarCONTPAQiComercial.Text = "CONTPAQi Comercial";
            this.tsmiImportarCONTPAQiComercial.Click += new EventHandler(this.tsmiImportarCONTPAQiComercial_Click);
            // 
            // tsbRevisarPresupuesto
            // 
            this.tsbRevisarPresupuesto.Alignment = ToolStripItemAlignment.Right;
            this.tsbRevisarPresupuesto.Image = Resources.presupuesto;
            this.tsbRevisarPresupuesto.ImageTransparentColor = Color.Magenta;
            this.tsbRevisarPresupuesto.Name = CadenasOcultas.Obtener(301770);
            this.tsbRevisarPresupuesto.Size = new Size(68, 30);
            this.tsbRevisarPresupuesto.Text = CadenasOcultas.Obtener(301816);
            this.tsbRevisarPresupuesto.Visible = false;
            this.tsbRevisarPresupuesto.Click += new EventHandler(this.tsbRevisarPresupuesto_Click);
            // 
            // tsbAutorizar
            // 
            this.tsbAutorizar.Alignment = ToolStripItemAlignment.Right;
            this.tsbAutorizar.Image = Resources.autorizar;
            this.tsbAutorizar.ImageTransparentColor = Color.Magenta;
            this.tsbAutorizar.Name = CadenasOcultas.Obtener(360570);
            this.tsbAutorizar.Size = new Size(94, 25);
            this.tsbAutorizar.Text = CadenasOcultas.Obtener(217504);
            this.tsbAutorizar.Visible = false;
            this.tsbAutorizar.Click += new EventHandler(this.tsbAutorizar_Click);
            // 
            // tsbConsolidar
            // 
            this.tsbConsolidar.Alignment = ToolStripItemAlignment.Right;
            this.tsbConsolidar.Image = Resources.rechazar;
            this.tsbConsolidar.ImageTransparentColor = Color.Magenta;
            this.tsbConsolidar.Name = CadenasOcultas.Obtener(360598);
            this.tsbConsolidar.Size = new Size(105, 25);
            this.tsbConsolidar.Text = CadenasOcultas.Obtener(360628);
            this.tsbConsolidar.Visible = false;
            this.tsbConsolidar.Click += new EventHandler(this.tsbConsolidar_Click);
            // 
            // tsbRechazar
            // 
            this.tsbRechazar.Alignment = ToolStripItemAlignment.Right;
            this.tsbRechazar.Image = Resources.rechazar;
            this.tsbRechazar.ImageTransparentColor = Color.Magenta;
            this.tsbRechazar.Name = CadenasOcultas.Obtener(360652);
            this.tsbRechazar.Size = new Size(93, 25);
            this.tsbRechazar.Text = CadenasOcultas.Obtener(241650);
            this.tsbRechazar.Visible = false;
            this.tsbRechazar.Click += new EventHandler(this.tsbRechazar_Click);
            // 
            // tcPE
            // 
            this.tcPE.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tcPE.Controls.Add(this.tpPresupuestoE);
            this.tcPE.Controls.Add(this.tpProyecto_Clasificacion);
            this.tcPE.Location = new Point(12, 46);
            this.tcPE.Name = CadenasOcultas.Obtener(360678);
            this.tcPE.SelectedIndex = 0;
            this.tcPE.Size = new Size(773, 271);
            this.tcPE.TabIndex = 28;
            this.tcPE.MouseDown += new MouseEventHandler(this.MoverVentana_MouseDown);
            // 
            // tpPresupuestoE
            // 
            this.tpPresupuestoE.Controls.Add(this.plTituloDatos);
            this.tpPresupuestoE.Controls.Add(this.lblObservacionesPE);
            this.tpPresupuestoE.Controls.Add(this.plObservacionesPE);
            this.tpPresupuestoE.Controls.Add(this.btnVerPDF);
            this.tpPresupuestoE.Controls.Add(this.btnBuscarPDF);
            this.tpPresupuestoE.Controls.Add(this.txtDocumentoPDF);
            this.tpPresupuestoE.Controls.Add(this.lblDocumentoAsociado);
            this.tpPresupuestoE.Controls.Add(this.btnCamposExtras);
            this.tpPresupuestoE.Controls.Add(this.lblPrioridad);
            this.tpPresupuestoE.Controls.Add(this.cbPrioridad);
            this.tpPresupuestoE.Controls.Add(this.lblFecha);
            this.tpPresupuestoE.Controls.Add(this.dtpFecha);
            this.tpPresupuestoE.Controls.Add(this.lblDepartamento);
            this.tpPresupuestoE.Controls.Add(this.cbDepartamento);
            this.tpPresupuestoE.Controls.Add(this.plSolicitante);
            this.tpPresupuestoE.Location = new Point(4, 22);
            this.tpPresupuestoE.Name = CadenasOcultas.Obtener(360690);
            this.tpPresupuestoE.Padding = new Padding(3);
            this.tpPresupuestoE.Size = new Size(765, 245);
            this.tpPresupuestoE.TabIndex = 0;
            this.tpPresupuestoE.Text = CadenasOcultas.Obtener(116246);
            this.tpPresupuestoE.UseVisualStyleBackColor = true;
            // 
            // plTituloDatos
            // 
            this.plTituloDatos.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.plTituloDatos.BackColor = SystemColors.ActiveCaption;
            this.plTituloDatos.Controls.Add(this.lblTituloDatos);
            this.plTituloDatos.Location = new Point(0, 0);
            this.plTituloDatos.Name = CadenasOcultas.Obtener(177988);
            this.plTituloDatos.Size = new Size(765, 24);
            this.plTituloDatos.TabIndex = 88;
            // 
            // lblTituloDatos
            // 
            this.lblTituloDatos.Dock = DockStyle.Left;
            this.lblTituloDatos.Font = new Font(CadenasOcultas.Obtener(138538), 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloDatos.Location = new Point(0, 0);
            this.lblTituloDatos.Name = CadenasOcultas.Obtener(178018);
            this.lblTituloDatos.Size = new Size(290, 24);
            this.lblTituloDatos.TabIndex = 1;
            this.lblTituloDatos.Text = CadenasOcultas.Obtener(360722);
            this.lblTituloDatos.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblObservacionesPE
            // 
            this.lblObservacionesPE.AutoSize = true;
            this.lblObservacionesPE.Font = new Font(CadenasOcultas.Obtener(130144), 9.75F);
            this.lblObservacionesPE.Location = new Point(7, 163);
            this.lblObservacionesPE.Margin = new Padding(3);
            this.lblObservacionesPE.Name = CadenasOcultas.Obtener(360788);
            this.lblObservacionesPE.Size = new Size(94, 17);
            this.lblObservacionesPE.TabIndex = 87;
            this.lblObservacionesPE.Text = CadenasOcultas.Obtener(135312);
            // 
            // plObservacionesPE
            // 
            this.plObservacionesPE.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.plObservacionesPE.BorderStyle = BorderStyle.FixedSingle;
            this.plObservacionesPE.Controls.Add(this.rtbObservacionesPE);
            this.plObservacionesPE.Location = new Point(9, 186);
            this.plObservacionesPE.Name = CadenasOcultas.Obtener(360828);
            this.plObservacionesPE.Padding = new Padding(5);
            this.plObservacionesPE.Size = new Size(748, 50);
            this.plObservacionesPE.TabIndex = 86;
            // 
            // rtbObservacionesPE
            // 
            this.rtbObservacionesPE.BorderStyle = BorderStyle.None;
            this.rtbObservacionesPE.Dock = DockStyle.Fill;
            this.rtbObservacionesPE.Location = new Point(5, 5);
            this.rtbObservacionesPE.Name = CadenasOcultas.Obtener(360866);
            this.rtbObservacionesPE.Size = new Size(736, 38);
            this.rtbObservacionesPE.TabIndex = 13;
            this.rtbObservacionesPE.Text = "";
            // 
            // btnVerPDF
            // 
            this.btnVerPDF.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnVerPDF.Font = new Font(CadenasOcultas.Obtener(130144), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnVerPDF.Image = Resources.pdf;
            this.btnVerPDF.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnVerPDF.Location = new Point(701, 130);
            this.btnVerPDF.Name = CadenasOcultas.Obtener(360906);
            this.btnVerPDF.Size = new Size(56, 25);
            this.btnVerPDF.TabIndex = 85;
            this.btnVerPDF.Text = CadenasOcultas.Obtener(166436);
            this.btnVerPDF.TextAlign = ContentAlignment.MiddleRight;
            this.btnVerPDF.UseVisualStyleBackColor = true;
            this.btnVerPDF.Click += new EventHandler(this.btnVerPDF_Click);
            // 
            // btnBuscarPDF
            // 
            this.btnBuscarPDF.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnBuscarPDF.BackgroundImage = Resources.buscarazul;
            this.btnBuscarPDF.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnBuscarPDF.Location = new Point(670, 131);
            this.btnBuscarPDF.Name = CadenasOcultas.Obtener(360928);
            this.btnBuscarPDF.Size = new Size(25, 25);
            this.btnBuscarPDF.TabIndex = 84;
            this.btnBuscarPDF.UseVisualStyleBackColor = true;
            this.btnBuscarPDF.Click += new EventHandler(this.btnBuscarPDF_Click);
            // 
            // txtDocumentoPDF
            // 
            this.txtDocumentoPDF.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtDocumentoPDF.BackColor = Color.White;
            this.txtDocumentoPDF.Font = new Font(CadenasOcultas.Obtener(130144), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDocumentoPDF.Location = new Point(10, 132);
            this.txtDocumentoPDF.Name = CadenasOcultas.Obtener(360956);
            this.txtDocumentoPDF.ReadOnly = true;
            this.txtDocumentoPDF.Size = new Size(654, 25);
            this.txtDocumentoPDF.TabIndex = 83;
            // 
            // lblDocumentoAsociado
            // 
            this.lblDocumentoAsociado.AutoSize = true;
            this.lblDocumentoAsociado.Font = new Font(CadenasOcultas.Obtener(130144), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDocumentoAsociado.Location = new Point(9, 112);
            this.lblDocumentoAsociado.Name = CadenasOcultas.Obtener(360990);
            this.lblDocumentoAsociado.Size = new Size(133, 17);
            this.lblDocumentoAsociado.TabIndex = 82;
            this.lblDocumentoAsociado.Text = CadenasOcultas.Obtener(361034);
            // 
            // btnCamposExtras
            // 
            this.btnCamposExtras.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCamposExtras.Font = new Font(CadenasOcultas.Obtener(130144), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCamposExtras.Image = Resources.add;
            this.btnCamposExtras.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCamposExtras.Location = new Point(628, 30);
            this.btnCamposExtras.Margin = new Padding(3, 3, 3, 0);
            this.btnCamposExtras.Name = CadenasOcultas.Obtener(361074);
            this.btnCamposExtras.Size = new Size(129, 25);
            this.btnCamposExtras.TabIndex = 81;
            this.btnCamposExtras.Text = CadenasOcultas.Obtener(115324);
            this.btnCamposExtras.TextAlign = ContentAlignment.MiddleRight;
            this.btnCamposExtras.UseVisualStyleBackColor = true;
            this.btnCamposExtras.Click += new EventHandler(this.btnCamposExtras_Click);
            // 
            // lblPrioridad
            // 
            this.lblPrioridad.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblPrioridad.AutoSize = true;
            this.lblPrioridad.Font = new Font(CadenasOcultas.Obtener(130144), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPrioridad.Location = new Point(643, 64);
            this.lblPrioridad.Name = CadenasOcultas.Obtener(361108);
            this.lblPrioridad.Size = new Size(62, 17);
            this.lblPrioridad.TabIndex = 78;
            this.lblPrioridad.Text = CadenasOcultas.Obtener(137842);
            // 
            // cbPrioridad
            // 
            this.cbPrioridad.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cbPrioridad.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPrioridad.Font = new Font(CadenasOcultas.Obtener(130144), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbPrioridad.FormattingEnabled = true;
            this.cbPrioridad.Items.AddRange(new object[] {
                CadenasOcultas.Obtener(194624),
                CadenasOcultas.Obtener(194636),
                CadenasOcultas.Obtener(110734)});
            this.cbPrioridad.Location = new Point(646, 84);
            this.cbPrioridad.Name = CadenasOcultas.Obtener(361136);
            this.cbPrioridad.Size = new Size(111, 25);
            this.cbPrioridad.TabIndex = 77;
            // 
            // lblFecha
            // 
            this.lblFecha.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblFecha.AutoSize = true;
            this.lblFecha.Font = new Font(CadenasOcultas.Obtener(130144), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFecha.Location = new Point(552, 64);
            this.lblFecha.Name = CadenasOcultas.Obtener(297062);
            this.lblFecha.Size = new Size(41, 17);
            this.lblFecha.TabIndex = 76;
            this.lblFecha.Text = CadenasOcultas.Obtener(204270);
            // 
            // dtpFecha
            // 
            this.dtpFecha.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.dtpFecha.CustomFormat = "";
            this.dtpFecha.Font = new Font(CadenasOcultas.Obtener(130144), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpFecha.Format = DateTimePickerFormat.Custom;
            this.dtpFecha.Location = new Point(555, 84);
            this.dtpFecha.Name = CadenasOcultas.Obtener(361162);
            this.dtpFecha.Size = new Size(85, 25);
            this.dtpFecha.TabIndex = 75;
            // 
            // lblDepartamento
            // 
            this.lblDepartamento.AutoSize = true;
            this.lblDepartamento.Font = new Font(CadenasOcultas.Obtener(130144), 9.75F);
            this.lblDepartamento.Location = new Point(9, 61);
            this.lblDepartamento.Margin = new Padding(3);
            this.lblDepartamento.Name = CadenasOcultas.Obtener(361182);
            this.lblDepartamento.Size = new Size(92, 17);
            this.lblDepartamento.TabIndex = 74;
            this.lblDepartamento.Text = CadenasOcultas.Obtener(113672);
            // 
            // cbDepartamento
            // 
            this.cbDepartamento.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cbDepartamento.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDepartamento.Font = new Font(CadenasOcultas.Obtener(130144), 9.75F);
            this.cbDepartamento.FormattingEnabled = true;
            this.cbDepartamento.IntegralHeight = false;
            this.cbDepartamento.Location = new Point(10, 84);
            this.cbDepartamento.Name = CadenasOcultas.Obtener(361216);
            this.cbDepartamento.Size = new Size(539, 25);
            this.cbDepartamento.TabIndex = 73;
            // 
            // plSolicitante
            // 
            this.plSolicitante.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.plSolicitante.Controls.Add(this.lblNombreUsuarioSolicitante);
            this.plSolicitante.Controls.Add(this.plBarra);
            this.plSolicitante.Controls.Add(this.lblSolicitante);
            this.plSolicitante.Location = new Point(9, 30);
            this.plSolicitante.Name = CadenasOcultas.Obtener(361248);
            this.plSolicitante.Size = new Size(613, 25);
            this.plSolicitante.TabIndex = 72;
            // 
            // lblNombreUsuarioSolicitante
            // 
            this.lblNombreUsuarioSolicitante.Dock = DockStyle.Fill;
            this.lblNombreUsuarioSolicitante.Font = new Font(CadenasOcultas.Obtener(129532), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreUsuarioSolicitante.ForeColor = Color.FromArgb(0, 97, 168);
            this.lblNombreUsuarioSolicitante.Location = new Point(67, 0);
            this.lblNombreUsuarioSolicitante.Name = CadenasOcultas.Obtener(361278);
            this.lblNombreUsuarioSolicitante.Size = new Size(546, 24);
            this.lblNombreUsuarioSolicitante.TabIndex = 72;
            this.lblNombreUsuarioSolicitante.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // plBarra
            // 
            this.plBarra.BackColor = Color.Black;
            this.plBarra.Dock = DockStyle.Bottom;
            this.plBarra.Location = new Point(67, 24);
            this.plBarra.Name = CadenasOcultas.Obtener(142296);
            this.plBarra.Size = new Size(546, 1);
            this.plBarra.TabIndex = 71;
            // 
            // lblSolicitante
            // 
            this.lblSolicitante.Dock = DockStyle.Left;
            this.lblSolicitante.Font = new Font(CadenasOcultas.Obtener(129532), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSolicitante.Location = new Point(0, 0);
            this.lblSolicitante.Name = CadenasOcultas.Obtener(361336);
            this.lblSolicitante.Size = new Size(67, 25);
            this.lblSolicitante.TabIndex = 0;
            this.lblSolicitante.Text = CadenasOcultas.Obtener(185510);
            this.lblSolicitante.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tpProyecto_Clasificacion
            // 
            this.tpProyecto_Clasificacion.Controls.Add(this.tlpClasificaciones);
            this.tpProyecto_Clasificacion.Controls.Add(this.plDatosC);
            this.tpProyecto_Clasificacion.Controls.Add(this.btnProyecto);
            this.tpProyecto_Clasificacion.Controls.Add(this.plNombreProyecto);
            this.tpProyecto_Clasificacion.Controls.Add(this.plCodigoP);
            this.tpProyecto_Clasificacion.Controls.Add(this.plDatosP);
            this.tpProyecto_Clasificacion.Location = new Point(4, 22);
            this.tpProyecto_Clasificacion.Name = CadenasOcultas.Obtener(361368);
            this.tpProyecto_Clasificacion.Padding = new Padding(3);
            this.tpProyecto_Clasificacion.Size = new Size(765, 245);
            this.tpProyecto_Clasificacion.TabIndex = 1;
            this.tpProyecto_Clasificacion.Text = CadenasOcultas.Obtener(361420);
            this.tpProyecto_Clasificacion.UseVisualStyleBackColor = true;
            // 
            // tlpClasificaciones
            // 
            this.tlpClasificaciones.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tlpClasificaciones.ColumnCount = 2;
            this.tlpClasificaciones.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpClasificaciones.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpClasificaciones.Controls.Add(this.lblNombreClasificacion1, 0, 0);
            this.tlpClasificaciones.Controls.Add(this.lblNombreClasificacion2, 1, 0);
            this.tlpClasificaciones.Controls.Add(this.cbClasificacion1, 0, 1);
            this.tlpClasificaciones.Controls.Add(this.cbClasificacion2, 1, 1);
            this.tlpClasificaciones.Location = new Point(11, 119);
            this.tlpClasificaciones.Name = CadenasOcultas.Obtener(361476);
            this.tlpClasificaciones.RowCount = 2;
            this.tlpClasificaciones.RowStyles.Add(new RowStyle());
            this.tlpClasificaciones.RowStyles.Add(new RowStyle());
            this.tlpClasificaciones.Size = new Size(742, 46);
            this.tlpClasificaciones.TabIndex = 93;
            // 
            // lblNombreClasificacion1
            // 
            this.lblNombreClasificacion1.AutoSize = true;
            this.lblNombreClasificacion1.Font = new Font(CadenasOcultas.Obtener(130144), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreClasificacion1.Location = new Point(0, 0);
            this.lblNombreClasificacion1.Margin = new Padding(0, 0, 3, 0);
            this.lblNombreClasificacion1.Name = CadenasOcultas.Obtener(361516);
            this.lblNombreClasificacion1.Size = new Size(86, 17);
            this.lblNombreClasificacion1.TabIndex = 33;
            this.lblNombreClasificacion1.Text = CadenasOcultas.Obtener(361566);
            // 
            // lblNombreClasificacion2
            // 
            this.lblNombreClasificacion2.AutoSize = true;
            this.lblNombreClasificacion2.Font = new Font(CadenasOcultas.Obtener(130144), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreClasificacion2.Location = new Point(371, 0);
            this.lblNombreClasificacion2.Margin = new Padding(0, 0, 3, 0);
            this.lblNombreClasificacion2.Name = CadenasOcultas.Obtener(361598);
            this.lblNombreClasificacion2.Size = new Size(86, 17);
            this.lblNombreClasificacion2.TabIndex = 35;
            this.lblNombreClasificacion2.Text = CadenasOcultas.Obtener(361648);
            // 
            // cbClasificacion1
            // 
            this.cbClasificacion1.Dock = DockStyle.Top;
            this.cbClasificacion1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbClasificacion1.Font = new Font(CadenasOcultas.Obtener(130144), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbClasificacion1.Location = new Point(0, 20);
            this.cbClasificacion1.Margin = new Padding(0, 3, 3, 3);
            this.cbClasificacion1.Name = CadenasOcultas.Obtener(361680);
            this.cbClasificacion1.Size = new Size(368, 25);
            this.cbClasificacion1.TabIndex = 32;
            // 
            // cbClasificacion2
            // 
            this.cbClasificacion2.Dock = DockStyle.Top;
            this.cbClasificacion2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbClasificacion2.Font = new Font(CadenasOcultas.Obtener(130144), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbClasificacion2.Location = new Point(374, 20);
            this.cbClasificacion2.Margin = new Padding(3, 3, 0, 3);
            this.cbClasificacion2.Name = CadenasOcultas.Obtener(361716);
            this.cbClasificacion2.Size = new Size(368, 25);
            this.cbClasificacion2.TabIndex = 34;
            // 
            // plDatosC
            // 
            this.plDatosC.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.plDatosC.BackColor = SystemColors.ActiveCaption;
            this.plDatosC.Controls.Add(this.lblDatosC);
            this.plDatosC.Location = new Point(0, 78);
            this.plDatosC.Name = CadenasOcultas.Obtener(361752);
            this.plDatosC.Size = new Size(765, 24);
            this.plDatosC.TabIndex = 90;
            // 
            // lblDatosC
            // 
            this.lblDatosC.Dock = DockStyle.Left;
            this.lblDatosC.Font = new Font(CadenasOcultas.Obtener(138538), 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDatosC.Location = new Point(0, 0);
            this.lblDatosC.Name = CadenasOcultas.Obtener(361772);
            this.lblDatosC.Size = new Size(245, 24);
            this.lblDatosC.TabIndex = 1;
            this.lblDatosC.Text = CadenasOcultas.Obtener(361794);
            this.lblDatosC.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnProyecto
            // 
            this.btnProyecto.BackgroundImage = Resources.buscarazul;
            this.btnProyecto.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnProyecto.Location = new Point(138, 37);
            this.btnProyecto.Name = CadenasOcultas.Obtener(321820);
            this.btnProyecto.Size = new Size(25, 25);
            this.btnProyecto.TabIndex = 92;
            this.btnProyecto.UseVisualStyleBackColor = true;
            this.btnProyecto.Click += new EventHandler(this.btnProyecto_Click);
            // 
            // plNombreProyecto
            // 
            this.plNombreProyecto.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.plNombreProyecto.Controls.Add(this.lblNombreProyecto);
            this.plNombreProyecto.Controls.Add(this.plBarraP);
            this.plNombreProyecto.Controls.Add(this.lblNombreP);
            this.plNombreProyecto.Location = new Point(165, 36);
            this.plNombreProyecto.Name = CadenasOcultas.Obtener(361850);
            this.plNombreProyecto.Size = new Size(588, 25);
            this.plNombreProyecto.TabIndex = 91;
            // 
            // lblNombreProyecto
            // 
            this.lblNombreProyecto.Dock = DockStyle.Fill;
            this.lblNombreProyecto.Font = new Font(CadenasOcultas.Obtener(129532), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreProyecto.ForeColor = Color.FromArgb(0, 97, 168);
            this.lblNombreProyecto.Location = new Point(57, 0);
            this.lblNombreProyecto.Name = CadenasOcultas.Obtener(361886);
            this.lblNombreProyecto.Size = new Size(531, 24);
            this.lblNombreProyecto.TabIndex = 72;
            this.lblNombreProyecto.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // plBarraP
            // 
            this.plBarraP.BackColor = Color.Black;
            this.plBarraP.Dock = DockStyle.Bottom;
            this.plBarraP.Location = new Point(57, 24);
            this.plBarraP.Name = CadenasOcultas.Obtener(361924);
            this.plBarraP.Size = new Size(531, 1);
            this.plBarraP.TabIndex = 71;
            // 
            // lblNombreP
            // 
            this.lblNombreP.Dock = DockStyle.Left;
            this.lblNombreP.Font = new Font(CadenasOcultas.Obtener(129532), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreP.Location = new Point(0, 0);
            this.lblNombreP.Name = CadenasOcultas.Obtener(300896);
            this.lblNombreP.Size = new Size(57, 25);
            this.lblNombreP.TabIndex = 0;
            this.lblNombreP.Text = CadenasOcultas.Obtener(113324);
            this.lblNombreP.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // plCodigoP
            // 
            this.plCodigoP.Controls.Add(this.lblCodigoProyecto);
            this.plCodigoP.Controls.Add(this.plBarraCP);
            this.plCodigoP.Controls.Add(this.lblCodigoP);
            this.plCodigoP.Location = new Point(8, 35);
            this.plCodigoP.Name = CadenasOcultas.Obtener(361944);
            this.plCodigoP.Size = new Size(120, 25);
            this.plCodigoP.TabIndex = 90;
            // 
            // lblCodigoProyecto
            // 
            this.lblCodigoProyecto.Dock = DockStyle.Fill;
            this.lblCodigoProyecto.Font = new Font(CadenasOcultas.Obtener(129532), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCodigoProyecto.ForeColor = Color.FromArgb(0, 97, 168);
            this.lblCodigoProyecto.Location = new Point(51, 0);
            this.lblCodigoProyecto.Name = CadenasOcultas.Obtener(361966);
            this.lblCodigoProyecto.Size = new Size(69, 24);
            this.lblCodigoProyecto.TabIndex = 72;
            this.lblCodigoProyecto.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // plBarraCP
            // 
            this.plBarraCP.BackColor = Color.Black;
            this.plBarraCP.Dock = DockStyle.Bottom;
            this.plBarraCP.Location = new Point(51, 24);
            this.plBarraCP.Name = CadenasOcultas.Obtener(362004);
            this.plBarraCP.Size = new Size(69, 1);
            this.plBarraCP.TabIndex = 71;
            // 
            // lblCodigoP
            // 
            this.lblCodigoP.Dock = DockStyle.Left;
            this.lblCodigoP.Font = new Font(CadenasOcultas.Obtener(129532), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCodigoP.Location = new Point(0, 0);
            this.lblCodigoP.Name = CadenasOcultas.Obtener(362026);
            this.lblCodigoP.Size = new Size(51, 25);
            this.lblCodigoP.TabIndex = 0;
            this.lblCodigoP.Text = CadenasOcultas.Obtener(113300);
            this.lblCodigoP.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // plDatosP
            // 
            this.plDatosP.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.plDatosP.BackColor = SystemColors.ActiveCaption;
            this.plDatosP.Controls.Add(this.lblDatosP);
            this.plDatosP.Location = new Point(0, 0);
            this.plDatosP.Name = CadenasOcultas.Obtener(362050);
            this.plDatosP.Size = new Size(765, 24);
            this.plDatosP.TabIndex = 89;
            // 
            // lblDatosP
            // 
            this.lblDatosP.Dock = DockStyle.Left;
            this.lblDatosP.Font = new Font(CadenasOcultas.Obtener(138538), 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDatosP.Location = new Point(0, 0);
            this.lblDatosP.Name = CadenasOcultas.Obtener(362070);
            this.lblDatosP.Size = new Size(245, 24);
            this.lblDatosP.TabIndex = 1;
            this.lblDatosP.Text = CadenasOcultas.Obtener(362092);
            this.lblDatosP.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // gbMovimientos
            // 
            this.gbMovimientos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gbMovimientos.Controls.Add(this.panel4);
            this.gbMovimientos.Controls.Add(this.cbUMP);
            this.gbMovimientos.Controls.Add(this.txtUMP);
            this.gbMovimientos.Controls.Add(this.plMovimientosPE);
            this.gbMovimientos.Controls.Add(this.plMovimientos);
            this.gbMovimientos.Controls.Add(this.dgvMovimientos);
            this.gbMovimientos.Controls.Add(this.plObservacionesMPE);
            this.gbMovimientos.Controls.Add(this.lblObservaciones);
            this.gbMovimientos.Controls.Add(this.btnBuscarMovimiento);
            this.gbMovimientos.Controls.Add(this.cbNombreMovimiento);
            this.gbMovimientos.Controls.Add(this.lblNombre);
            this.gbMovimientos.Controls.Add(this.lblImporte);
            this.gbMovimientos.Controls.Add(this.txtImporte);
            this.gbMovimientos.Controls.Add(this.lblUMP);
            this.gbMovimientos.Controls.Add(this.txtNombreMovimiento);
            this.gbMovimientos.Controls.Add(this.lblTipo);
            this.gbMovimientos.Controls.Add(this.cbTipo);
            this.gbMovimientos.Location = new Point(12, 323);
            this.gbMovimientos.Name = CadenasOcultas.Obtener(362134);
            this.gbMovimientos.Size = new Size(773, 414);
            this.gbMovimientos.TabIndex = 29;
            this.gbMovimientos.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.panel4.Controls.Add(this.lblImporteTotal);
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Location = new Point(559, 383);
            this.panel4.Name = CadenasOcultas.Obtener(179216);
            this.panel4.Size = new Size(202, 25);
            this.panel4.TabIndex = 92;
            // 
            // lblImporteTotal
            // 
            this.lblImporteTotal.Dock = DockStyle.Fill;
            this.lblImporteTotal.Font = new Font(CadenasOcultas.Obtener(129532), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblImporteTotal.ForeColor = Color.FromArgb(0, 97, 168);
            this.lblImporteTotal.Location = new Point(100, 0);
            this.lblImporteTotal.Name = CadenasOcultas.Obtener(362164);
            this.lblImporteTotal.Size = new Size(102, 24);
            this.lblImporteTotal.TabIndex = 72;
            this.lblImporteTotal.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel5
            // 
            this.panel5.BackColor = Color.Black;
            this.panel5.Dock = DockStyle.Bottom;
            this.panel5.Location = new Point(100, 24);
            this.panel5.Name = CadenasOcultas.Obtener(179190);
            this.panel5.Size = new Size(102, 1);
            this.panel5.TabIndex = 71;
            // 
            // label3
            // 
            this.label3.Dock = DockStyle.Left;
            this.label3.Font = new Font(CadenasOcultas.Obtener(129532), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(0, 0);
            this.label3.Name = CadenasOcultas.Obtener(130074);
            this.label3.Size = new Size(100, 25);
            this.label3.TabIndex = 0;
            this.label3.Text = CadenasOcultas.Obtener(362198);
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cbUMP
            // 
            this.cbUMP.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cbUMP.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbUMP.Font = new Font(CadenasOcultas.Obtener(130144), 9.75F);
            this.cbUMP.FormattingEnabled = true;
            this.cbUMP.IntegralHeight = false;
            this.cbUMP.Location = new Point(643, 107);
            this.cbUMP.Name = CadenasOcultas.Obtener(135234);
            this.cbUMP.Size = new Size(115, 25);
            this.cbUMP.TabIndex = 5;
            // 
            // txtUMP
            // 
            this.txtUMP.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtUMP.Font = new Font(CadenasOcultas.Obtener(130144), 9.75F);
            this.txtUMP.Location = new Point(643, 107);
            this.txtUMP.Name = CadenasOcultas.Obtener(135218);
            this.txtUMP.Size = new Size(115, 25);
            this.txtUMP.TabIndex = 90;
            // 
            // plMovimientosPE
            // 
            this.plMovimientosPE.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.plMovimientosPE.BackColor = SystemColors.ActiveCaption;
            this.plMovimientosPE.Controls.Add(this.lblTituloMovimientosPE);
            this.plMovimientosPE.Location = new Point(0, 0);
            this.plMovimientosPE.Name = CadenasOcultas.Obtener(143494);
            this.plMovimientosPE.Size = new Size(773, 24);
            this.plMovimientosPE.TabIndex = 89;
            // 
            // lblTituloMovimientosPE
            // 
            this.lblTituloMovimientosPE.Dock = DockStyle.Left;
            this.lblTituloMovimientosPE.Font = new Font(CadenasOcultas.Obtener(138538), 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloMovimientosPE.Location = new Point(0, 0);
            this.lblTituloMovimientosPE.Name = CadenasOcultas.Obtener(143528);
            this.lblTituloMovimientosPE.Size = new Size(294, 24);
            this.lblTituloMovimientosPE.TabIndex = 1;
            this.lblTituloMovimientosPE.Text = CadenasOcultas.Obtener(362234);
            this.lblTituloMovimientosPE.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // plMovimientos
            // 
            this.plMovimientos.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.plMovimientos.BackColor = SystemColors.ActiveCaption;
            this.plMovimientos.Controls.Add(this.lblInstrucciones);
            this.plMovimientos.Controls.Add(this.btnAgregarMovimiento);
            this.plMovimientos.Controls.Add(this.lblTituloMovimientos);
            this.plMovimientos.Controls.Add(this.btnQuitarMovimiento);
            this.plMovimientos.Location = new Point(12, 192);
            this.plMovimientos.Name = CadenasOcultas.Obtener(362312);
            this.plMovimientos.Size = new Size(749, 24);
            this.plMovimientos.TabIndex = 69;
            // 
            // lblInstrucciones
            // 
            this.lblInstrucciones.Dock = DockStyle.Left;
            this.lblInstrucciones.Font = new Font(CadenasOcultas.Obtener(130144), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblInstrucciones.Location = new Point(105, 0);
            this.lblInstrucciones.Name = CadenasOcultas.Obtener(362342);
            this.lblInstrucciones.Size = new Size(278, 24);
            this.lblInstrucciones.TabIndex = 68;
            this.lblInstrucciones.Text = CadenasOcultas.Obtener(362378);
            this.lblInstrucciones.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnAgregarMovimiento
            // 
            this.btnAgregarMovimiento.BackgroundImageLayout = ImageLayout.None;
            this.btnAgregarMovimiento.Dock = DockStyle.Right;
            this.btnAgregarMovimiento.Image = Resources.add;
            this.btnAgregarMovimiento.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAgregarMovimiento.Location = new Point(589, 0);
            this.btnAgregarMovimiento.Name = CadenasOcultas.Obtener(362474);
            this.btnAgregarMovimiento.Size = new Size(80, 24);
            this.btnAgregarMovimiento.TabIndex = 16;
            this.btnAgregarMovimiento.Text = CadenasOcultas.Obtener(144742);
            this.btnAgregarMovimiento.TextAlign = ContentAlignment.MiddleRight;
            this.btnAgregarMovimiento.UseVisualStyleBackColor = true;
            this.btnAgregarMovimiento.Click += new EventHandler(this.btnAgregarMovimiento_Click);
            // 
            // lblTituloMovimientos
            // 
            this.lblTituloMovimientos.Dock = DockStyle.Left;
            this.lblTituloMovimientos.Font = new Font(CadenasOcultas.Obtener(138538), 11.25F, FontStyle.Bold);
            this.lblTituloMovimientos.Location = new Point(0, 0);
            this.lblTituloMovimientos.Name = CadenasOcultas.Obtener(362518);
            this.lblTituloMovimientos.Size = new Size(105, 24);
            this.lblTituloMovimientos.TabIndex = 0;
            this.lblTituloMovimientos.Text = CadenasOcultas.Obtener(362562);
            this.lblTituloMovimientos.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnQuitarMovimiento
            // 
            this.btnQuitarMovimiento.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnQuitarMovimiento.Dock = DockStyle.Right;
            this.btnQuitarMovimiento.Image = Resources.borrarrenglon;
            this.btnQuitarMovimiento.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnQuitarMovimiento.Location = new Point(669, 0);
            this.btnQuitarMovimiento.Name = CadenasOcultas.Obtener(362590);
            this.btnQuitarMovimiento.Size = new Size(80, 24);
            this.btnQuitarMovimiento.TabIndex = 15;
            this.btnQuitarMovimiento.Text = CadenasOcultas.Obtener(362632);
            this.btnQuitarMovimiento.TextAlign = ContentAlignment.MiddleRight;
            this.btnQuitarMovimiento.UseVisualStyleBackColor = true;
            this.btnQuitarMovimiento.Click += new EventHandler(this.btnQuitarMovimiento_Click);
            // 
            // dgvMovimientos
            // 
            this.dgvMovimientos.AllowUserToAddRows = false;
            this.dgvMovimientos.AllowUserToDeleteRows = false;
            this.dgvMovimientos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvMovimientos.BorderStyle = BorderStyle.Fixed3D;
            estiloEncabezado.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloEncabezado.BackColor = SystemColors.Control;
            estiloEncabezado.Font = new Font(CadenasOcultas.Obtener(130144), 9.75F);
            estiloEncabezado.ForeColor = SystemColors.WindowText;
            estiloEncabezado.SelectionBackColor = SystemColors.Highlight;
            estiloEncabezado.SelectionForeColor = SystemColors.HighlightText;
            estiloEncabezado.WrapMode = DataGridViewTriState.True;
            this.dgvMovimientos.ColumnHeadersDefaultCellStyle = estiloEncabezado;
            this.dgvMovimientos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMovimientos.Columns.AddRange(new DataGridViewColumn[] {
                this.cNumeroRenglon,
                this.cIDMovimiento,
                this.cIDPresupuestoEjercido,
                this.cID,
                this.cCodigo,
                this.cNombre,
                this.cIDTipo,
                this.cTipo,
                this.cImporte,
                this.cIDunidad,
                this.cUnidad,
                this.cPrecioUnidad,
                this.cPrecioTotal,
                this.cExistenciaAlmacen,
                this.cCadExistenciaAlmacenes,
                this.cObservaciones,
                this.cIDMovCom,
                this.cClasificacion,
                this.cIDClasificacion});
            estiloCeldas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCeldas.BackColor = SystemColors.Window;
            estiloCeldas.Font = new Font(CadenasOcultas.Obtener(130144), 9.75F);
            estiloCeldas.ForeColor = SystemColors.ControlText;
            estiloCeldas.SelectionBackColor = SystemColors.Highlight;
            estiloCeldas.SelectionForeColor = SystemColors.HighlightText;
            estiloCeldas.WrapMode = DataGridViewTriState.False;
            this.dgvMovimientos.DefaultCellStyle = estiloCeldas;
            this.dgvMovimientos.Location = new Point(12, 223);
            this.dgvMovimientos.Name = CadenasOcultas.Obtener(362648);
            this.dgvMovimientos.ReadOnly = true;
            this.dgvMovimientos.RowHeadersVisible = false;
            this.dgvMovimientos.Size = new Size(749, 154);
            this.dgvMovimientos.TabIndex = 17;
            this.dgvMovimientos.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvMovimientos_CellDoubleClick);
            // 
            // plObservacionesMPE
            // 
            this.plObservacionesMPE.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.plObservacionesMPE.BorderStyle = BorderStyle.FixedSingle;
            this.plObservacionesMPE.Controls.Add(this.rtbObservacionesMovimiento);
            this.plObservacionesMPE.Location = new Point(12, 107);
            this.plObservacionesMPE.Name = CadenasOcultas.Obtener(362680);
            this.plObservacionesMPE.Padding = new Padding(5);
            this.plObservacionesMPE.Size = new Size(625, 79);
            this.plObservacionesMPE.TabIndex = 14;
            // 
            // rtbObservacionesMovimiento
            // 
            this.rtbObservacionesMovimiento.BorderStyle = BorderStyle.None;
            this.rtbObservacionesMovimiento.Dock = DockStyle.Fill;
            this.rtbObservacionesMovimiento.Location = new Point(5, 5);
            this.rtbObservacionesMovimiento.Name = CadenasOcultas.Obtener(362720);
            this.rtbObservacionesMovimiento.Size = new Size(613, 67);
            this.rtbObservacionesMovimiento.TabIndex = 13;
            this.rtbObservacionesMovimiento.Text = "";
            // 
            // lblObservaciones
            // 
            this.lblObservaciones.AutoSize = true;
            this.lblObservaciones.Font = new Font(CadenasOcultas.Obtener(130144), 9.75F);
            this.lblObservaciones.Location = new Point(9, 84);
            this.lblObservaciones.Margin = new Padding(3);
            this.lblObservaciones.Name = CadenasOcultas.Obtener(362776);
            this.lblObservaciones.Size = new Size(94, 17);
            this.lblObservaciones.TabIndex = 12;
            this.lblObservaciones.Text = CadenasOcultas.Obtener(135312);
            // 
            // btnBuscarMovimiento
            // 
            this.btnBuscarMovimiento.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnBuscarMovimiento.BackgroundImage = Resources.buscarazul;
            this.btnBuscarMovimiento.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnBuscarMovimiento.Location = new Point(736, 53);
            this.btnBuscarMovimiento.Name = CadenasOcultas.Obtener(362812);
            this.btnBuscarMovimiento.Size = new Size(25, 25);
            this.btnBuscarMovimiento.TabIndex = 11;
            this.btnBuscarMovimiento.UseVisualStyleBackColor = true;
            this.btnBuscarMovimiento.Click += new EventHandler(this.btnBuscarMovimiento_Click);
            // 
            // cbNombreMovimiento
            // 
            this.cbNombreMovimiento.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cbNombreMovimiento.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbNombreMovimiento.DropDownWidth = 400;
            this.cbNombreMovimiento.Font = new Font(CadenasOcultas.Obtener(130144), 9.75F);
            this.cbNombreMovimiento.FormattingEnabled = true;
            this.cbNombreMovimiento.IntegralHeight = false;
            this.cbNombreMovimiento.Location = new Point(134, 53);
            this.cbNombreMovimiento.Name = CadenasOcultas.Obtener(362854);
            this.cbNombreMovimiento.Size = new Size(596, 25);
            this.cbNombreMovimiento.TabIndex = 10;
            this.cbNombreMovimiento.SelectionChangeCommitted += new EventHandler(this.cbNombreMovimiento_SelectionChangeCommitted);
            // 
            // lblNombre
            // 
            this.lblNombre.AutoSize = true;
            this.lblNombre.Font = new Font(CadenasOcultas.Obtener(130144), 9.75F);
            this.lblNombre.Location = new Point(131, 30);
            this.lblNombre.Margin = new Padding(3);
            this.lblNombre.Name = CadenasOcultas.Obtener(362894);
            this.lblNombre.Size = new Size(62, 17);
            this.lblNombre.TabIndex = 9;
            this.lblNombre.Text = CadenasOcultas.Obtener(362916);
            // 
            // lblImporte
            // 
            this.lblImporte.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblImporte.AutoSize = true;
            this.lblImporte.Font = new Font(CadenasOcultas.Obtener(130144), 9.75F);
            this.lblImporte.Location = new Point(643, 138);
            this.lblImporte.Margin = new Padding(3);
            this.lblImporte.Name = CadenasOcultas.Obtener(362934);
            this.lblImporte.Size = new Size(59, 17);
            this.lblImporte.TabIndex = 8;
            this.lblImporte.Text = CadenasOcultas.Obtener(362958);
            // 
            // txtImporte
            // 
            this.txtImporte.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtImporte.Font = new Font(CadenasOcultas.Obtener(130144), 9.75F);
            this.txtImporte.Location = new Point(643, 161);
            this.txtImporte.Name = CadenasOcultas.Obtener(362978);
            this.txtImporte.Size = new Size(115, 25);
            this.txtImporte.TabIndex = 7;
            this.txtImporte.Validating += new CancelEventHandler(this.txtImporte_Validating);
            // 
            // lblUMP
            // 
            this.lblUMP.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblUMP.AutoSize = true;
            this.lblUMP.Font = new Font(CadenasOcultas.Obtener(130144), 9.75F);
            this.lblUMP.Location = new Point(640, 84);
            this.lblUMP.Margin = new Padding(3);
            this.lblUMP.Name = CadenasOcultas.Obtener(363002);
            this.lblUMP.Size = new Size(50, 17);
            this.lblUMP.TabIndex = 6;
            this.lblUMP.Text = CadenasOcultas.Obtener(363018);
            // 
            // txtNombreMovimiento
            // 
            this.txtNombreMovimiento.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtNombreMovimiento.Font = new Font(CadenasOcultas.Obtener(130144), 9.75F);
            this.txtNombreMovimiento.Location = new Point(134, 53);
            this.txtNombreMovimiento.Name = CadenasOcultas.Obtener(363036);
            this.txtNombreMovimiento.Size = new Size(627, 25);
            this.txtNombreMovimiento.TabIndex = 4;
            this.txtNombreMovimiento.Visible = false;
            // 
            // lblTipo
            // 
            this.lblTipo.AutoSize = true;
            this.lblTipo.Font = new Font(CadenasOcultas.Obtener(130144), 9.75F);
            this.lblTipo.Location = new Point(9, 30);
            this.lblTipo.Margin = new Padding(3);
            this.lblTipo.Name = CadenasOcultas.Obtener(130590);
            this.lblTipo.Size = new Size(39, 17);
            this.lblTipo.TabIndex = 3;
            this.lblTipo.Text = CadenasOcultas.Obtener(135636);
            // 
            // cbTipo
            // 
            this.cbTipo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTipo.Font = new Font(CadenasOcultas.Obtener(130144), 9.75F);
            this.cbTipo.FormattingEnabled = true;
            this.cbTipo.Location = new Point(12, 53);
            this.cbTipo.Name = CadenasOcultas.Obtener(135530);
            this.cbTipo.Size = new Size(116, 25);
            this.cbTipo.TabIndex = 2;
            this.cbTipo.SelectionChangeCommitted += new EventHandler(this.cbTipo_SelectionChangeCommitted);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tsBarraPE);
            this.panel1.Controls.Add(this.gbMovimientos);
            this.panel1.Controls.Add(this.tcPE);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = CadenasOcultas.Obtener(135546);
            this.panel1.Size = new Size(800, 750);
            this.panel1.TabIndex = 30;
            this.panel1.MouseDown += new MouseEventHandler(this.MoverVentana_MouseDown);
            // 
            // ofdDocumento
            // 
            this.ofdDocumento.FileName = CadenasOcultas.Obtener(363078);
            // 
            // cNumeroRenglon
            // 
            this.cNumeroRenglon.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cNumeroRenglon.DataPropertyName = "Index";
            this.cNumeroRenglon.HeaderText = CadenasOcultas.Obtener(216300);
            this.cNumeroRenglon.Name = CadenasOcultas.Obtener(363112);
            this.cNumeroRenglon.ReadOnly = true;
            this.cNumeroRenglon.Width = 41;
            // 
            // cIDMovimiento
            // 
            this.cIDMovimiento.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cIDMovimiento.DataPropertyName = CadenasOcultas.Obtener(349582);
            this.cIDMovimiento.HeaderText = CadenasOcultas.Obtener(349582);
            this.cIDMovimiento.Name = CadenasOcultas.Obtener(334090);
            this.cIDMovimiento.ReadOnly = true;
            this.cIDMovimiento.Visible = false;
            this.cIDMovimiento.Width = 114;
            // 
            // cIDPresupuestoEjercido
            // 
            this.cIDPresupuestoEjercido.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cIDPresupuestoEjercido.DataPropertyName = "IDPresupuestoE";
            this.cIDPresupuestoEjercido.HeaderText = CadenasOcultas.Obtener(349610);
            this.cIDPresupuestoEjercido.Name = CadenasOcultas.Obtener(363144);
            this.cIDPresupuestoEjercido.ReadOnly = true;
            this.cIDPresupuestoEjercido.Visible = false;
            this.cIDPresupuestoEjercido.Width = 164;
            // 
            // cID
            // 
            this.cID.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cID.DataPropertyName = CadenasOcultas.Obtener(155300);
            this.cID.HeaderText = CadenasOcultas.Obtener(155300);
            this.cID.Name = CadenasOcultas.Obtener(333844);
            this.cID.ReadOnly = true;
            this.cID.Visible = false;
            this.cID.Width = 45;
            // 
            // cCodigo
            // 
            this.cCodigo.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cCodigo.DataPropertyName = CadenasOcultas.Obtener(218052);
            this.cCodigo.HeaderText = CadenasOcultas.Obtener(113300);
            this.cCodigo.Name = CadenasOcultas.Obtener(128220);
            this.cCodigo.ReadOnly = true;
            this.cCodigo.Width = 76;
            // 
            // cNombre
            // 
            this.cNombre.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cNombre.DataPropertyName = CadenasOcultas.Obtener(151352);
            this.cNombre.HeaderText = CadenasOcultas.Obtener(113324);
            this.cNombre.Name = CadenasOcultas.Obtener(333854);
            this.cNombre.ReadOnly = true;
            this.cNombre.Width = 82;
            // 
            // cIDTipo
            // 
            this.cIDTipo.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cIDTipo.DataPropertyName = CadenasOcultas.Obtener(349656);
            this.cIDTipo.HeaderText = CadenasOcultas.Obtener(349656);
            this.cIDTipo.Name = CadenasOcultas.Obtener(333872);
            this.cIDTipo.ReadOnly = true;
            this.cIDTipo.Visible = false;
            this.cIDTipo.Width = 71;
            // 
            // cTipo
            // 
            this.cTipo.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cTipo.DataPropertyName = CadenasOcultas.Obtener(334926);
            this.cTipo.HeaderText = CadenasOcultas.Obtener(130608);
            this.cTipo.Name = CadenasOcultas.Obtener(333890);
            this.cTipo.ReadOnly = true;
            this.cTipo.Width = 59;
            // 
            // cImporte
            // 
            this.cImporte.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cImporte.DataPropertyName = CadenasOcultas.Obtener(103698);
            this.cImporte.HeaderText = CadenasOcultas.Obtener(363192);
            this.cImporte.Name = CadenasOcultas.Obtener(333904);
            this.cImporte.ReadOnly = true;
            this.cImporte.Width = 79;
            // 
            // cIDunidad
            // 
            this.cIDunidad.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cIDunidad.DataPropertyName = CadenasOcultas.Obtener(363210);
            this.cIDunidad.HeaderText = CadenasOcultas.Obtener(363210);
            this.cIDunidad.Name = CadenasOcultas.Obtener(333924);
            this.cIDunidad.ReadOnly = true;
            this.cIDunidad.Visible = false;
            this.cIDunidad.Width = 85;
            // 
            // cUnidad
            // 
            this.cUnidad.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cUnidad.DataPropertyName = CadenasOcultas.Obtener(113444);
            this.cUnidad.HeaderText = CadenasOcultas.Obtener(131712);
            this.cUnidad.Name = CadenasOcultas.Obtener(333946);
            this.cUnidad.ReadOnly = true;
            this.cUnidad.Width = 54;
            // 
            // cPrecioUnidad
            // 
            this.cPrecioUnidad.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cPrecioUnidad.DataPropertyName = CadenasOcultas.Obtener(349672);
            this.cPrecioUnidad.HeaderText = CadenasOcultas.Obtener(349672);
            this.cPrecioUnidad.Name = CadenasOcultas.Obtener(363230);
            this.cPrecioUnidad.ReadOnly = true;
            this.cPrecioUnidad.Visible = false;
            this.cPrecioUnidad.Width = 111;
            // 
            // cPrecioTotal
            // 
            this.cPrecioTotal.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cPrecioTotal.DataPropertyName = CadenasOcultas.Obtener(349700);
            this.cPrecioTotal.HeaderText = CadenasOcultas.Obtener(349700);
            this.cPrecioTotal.Name = CadenasOcultas.Obtener(363260);
            this.cPrecioTotal.ReadOnly = true;
            this.cPrecioTotal.Visible = false;
            this.cPrecioTotal.Width = 98;
            // 
            // cExistenciaAlmacen
            // 
            this.cExistenciaAlmacen.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cExistenciaAlmacen.DataPropertyName = CadenasOcultas.Obtener(349726);
            this.cExistenciaAlmacen.HeaderText = CadenasOcultas.Obtener(363288);
            this.cExistenciaAlmacen.Name = CadenasOcultas.Obtener(363326);
            this.cExistenciaAlmacen.ReadOnly = true;
            this.cExistenciaAlmacen.Visible = false;
            this.cExistenciaAlmacen.Width = 138;
            // 
            // cCadExistenciaAlmacenes
            // 
            this.cCadExistenciaAlmacenes.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cCadExistenciaAlmacenes.DataPropertyName = "CadenaVerExitAlm";
            this.cCadExistenciaAlmacenes.HeaderText = CadenasOcultas.Obtener(363366);
            this.cCadExistenciaAlmacenes.Name = CadenasOcultas.Obtener(363414);
            this.cCadExistenciaAlmacenes.ReadOnly = true;
            this.cCadExistenciaAlmacenes.Visible = false;
            this.cCadExistenciaAlmacenes.Width = 174;
            // 
            // cObservaciones
            // 
            this.cObservaciones.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cObservaciones.DataPropertyName = CadenasOcultas.Obtener(106254);
            this.cObservaciones.HeaderText = CadenasOcultas.Obtener(135312);
            this.cObservaciones.Name = CadenasOcultas.Obtener(299648);
            this.cObservaciones.ReadOnly = true;
            this.cObservaciones.Width = 119;
            // 
            // cIDMovCom
            // 
            this.cIDMovCom.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cIDMovCom.DataPropertyName = CadenasOcultas.Obtener(349812);
            this.cIDMovCom.HeaderText = CadenasOcultas.Obtener(349812);
            this.cIDMovCom.Name = CadenasOcultas.Obtener(363464);
            this.cIDMovCom.ReadOnly = true;
            this.cIDMovCom.Visible = false;
            this.cIDMovCom.Width = 98;
            // 
            // cClasificacion
            // 
            this.cClasificacion.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cClasificacion.DataPropertyName = "ClasificacionPS";
            this.cClasificacion.HeaderText = CadenasOcultas.Obtener(363486);
            this.cClasificacion.Name = CadenasOcultas.Obtener(333812);
            this.cClasificacion.ReadOnly = true;
            this.cClasificacion.Width = 104;
            // 
            // cIDClasificacion
            // 
            this.cIDClasificacion.DataPropertyName = "IDClasificacionProducto";
            this.cIDClasificacion.HeaderText = CadenasOcultas.Obtener(349832);
            this.cIDClasificacion.Name = CadenasOcultas.Obtener(333964);
            this.cIDClasificacion.ReadOnly = true;
            // 
            // FrmPresupuestoEjercido
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(800, 750);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = CadenasOcultas.Obtener(363516);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = CadenasOcultas.Obtener(363516);
            this.Load += new EventHandler(this.FrmPresupuestoEjercido_Load);
            this.MouseDown += new MouseEventHandler(this.MoverVentana_MouseDown);
            this.tsBarraPE.ResumeLayout(false);
            this.tsBarraPE.PerformLayout();
            this.tcPE.ResumeLayout(false);
            this.tpPresupuestoE.ResumeLayout(false);
            this.tpPresupuestoE.PerformLayout();
            this.plTituloDatos.ResumeLayout(false);
            this.plObservacionesPE.ResumeLayout(false);
            this.plSolicitante.ResumeLayout(false);
            this.tpProyecto_Clasificacion.ResumeLayout(false);
            this.tlpClasificaciones.ResumeLayout(false);
            this.tlpClasificaciones.PerformLayout();
            this.plDatosC.ResumeLayout(false);
            this.plNombreProyecto.ResumeLayout(false);
            this.plCodigoP.ResumeLayout(false);
            this.plDatosP.ResumeLayout(false);
            this.gbMovimientos.ResumeLayout(false);
            this.gbMovimientos.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.plMovimientosPE.ResumeLayout(false);
            this.plMovimientos.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvMovimientos)).EndInit();
            this.plObservacionesMPE.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
