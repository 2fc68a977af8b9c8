/*
 * Shows one of several read-only comparison grids in a fixed-size window; the tipoDoc value given
 * to a constructor chooses which one. Mode 1 loads the quotes of one purchase request and lays
 * them side by side with per-item prices and totals. Modes 2 and 4 load a project header and
 * per-classification amounts. Mode 3 lists a budget table the caller already built. The
 * constructors set up the controls and store their inputs, and the Load handler creates the query
 * helper and picks a fill routine: it first fills dtCabecera, dtMovimientos and dtTotales, then
 * builds the grid from them, and the click, checkbox and export handlers reuse those same tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Threading;

namespace Sistema_Presupuesto
{
    public class frmCompCot : Form
    {
        /// <summary>
        /// Mode switch tested by Load, the cell click and the export handlers: 1 compares quotes of
        /// a request, 2 and 4 summarize a project, 3 shows a caller-supplied table.
        /// </summary>
        private int tipoDoc;
        /// <summary>
        /// Request id that filters every mode 1 query; it stays 0 when the first constructor gets
        /// any other mode.
        /// </summary>
        private int idSol;
        /// <summary>
        /// Project id that filters the mode 2 and 4 queries.
        /// </summary>
        private int idPresProy;
        /// <summary>
        /// Decimal places for the mode 2 quantity columns, read from the database; a result of 0 is
        /// replaced by 2.
        /// </summary>
        private int decimalesCant;
        /// <summary>
        /// Column index of dtCabecera shown as the budget when anual is false; columns 1 to 12 are
        /// the ones summed for the annual figure, so a month number maps straight to its column.
        /// </summary>
        private int mes;
        private bool anual;
        /// <summary>
        /// Company name read from the database and handed to every export call.
        /// </summary>
        private string nomEmpresa;
        private string codigoProyecto;
        /// <summary>
        /// The culture's short date pattern turned into DATE_FORMAT specifiers, embedded in the
        /// mode 2 and 4 header query so dates come back already formatted.
        /// </summary>
        private string formatoPC;
        private SqlConnection conCompCot;
        private clsFunciones objFunSQL;
        /// <summary>
        /// Mode 1: one row per quote, in the same order as dtTotales. Modes 2 and 4: the project
        /// header. Mode 3: the table passed to the constructor.
        /// </summary>
        private DataTable dtCabecera;
        /// <summary>
        /// Mode 1: one row per quoted line item across all quotes of the request. Modes 2 and 4:
        /// one row per classification.
        /// </summary>
        private DataTable dtMovimientos;
        /// <summary>
        /// Mode 1 only: one total per quote, ordered like dtCabecera so row k belongs to grid
        /// column k + 2.
        /// </summary>
        private DataTable dtTotales;
        private WaitFormFunc waitForm = new WaitFormFunc();

        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripLabel tslComCot;
        public ToolStripButton tsbCerrar;
        public ToolStripButton tsbExpExcel;
        private DataGridView dgvCotizaciones;
        private CheckBox chkImpuestos;
        private Label lblMensExtra;

        /// <summary>
        /// Database-backed modes 1, 2 and 4. Nothing is queried here; the Load handler does that
        /// once objFunSQL exists.
        /// </summary>
        public frmCompCot(int idSolOPresProy, SqlConnection conCompCot, int tipoDoc = 1)
        {
            InitializeComponent();
            configVent(); configDGV();

            // Modes 2 and 4 hide the tax checkbox because only the mode 1 queries read its state.
            if (tipoDoc == 1) idSol = idSolOPresProy;
            else if (tipoDoc == 2) { idPresProy = idSolOPresProy; this.Text = "Cuadro comparativo de presupuesto"; chkImpuestos.Visible = false; tslComCot.Image = Sistema_Presupuesto.Properties.Resources.presProyGn; tslComCot.Text = ""; }
            else if (tipoDoc == 4) { idPresProy = idSolOPresProy; this.Text = "Cuadro comparativo de presupuesto clasificado"; chkImpuestos.Visible = false; tslComCot.Image = Sistema_Presupuesto.Properties.Resources.presProyGn; tslComCot.Text = ""; }

            this.tipoDoc = tipoDoc;
            this.conCompCot = conCompCot;

            // Computed once per window, so the date format follows the culture active when the
            // form is created.
            formatoPC = formatoFechaDb(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
        }

        /// <summary>
        /// Mode 3 needs no connection: the budget rows arrive ready-made and are only formatted in
        /// the grid.
        /// </summary>
        public frmCompCot(DataTable dtPresupuestos, bool anual, int mes, string mensajeExtra, int tipoDoc = 3)
        {
            InitializeComponent();
            configVent(); configDGV();

            if (tipoDoc == 3)
            {
                dtCabecera = dtPresupuestos;
                this.Text = "Presupuestos";
                chkImpuestos.Visible = false;
                tsbExpExcel.Visible = false;
                lblMensExtra.Visible = true;
                lblMensExtra.Text = mensajeExtra;
                tslComCot.Image = Sistema_Presupuesto.Properties.Resources.addBudgetG;
                tslComCot.Text = "Presupuestos";
                // The grid is made shorter so the extra message label below it stays visible.
                dgvCotizaciones.Size = new System.Drawing.Size(986, 225);
                this.anual = anual;
                this.mes = mes;
            }
            this.tipoDoc = tipoDoc;
        }

        private void frmCompCot_Load(object sender, EventArgs e)
        {
            // The query helper is created here rather than in the constructors, so every fill
            // routine must run from Load or later.
            objFunSQL = new clsFunciones();
            if (tipoDoc == 1) procesoLlenadoDGV();
            else if (tipoDoc == 2 || tipoDoc == 4) procesoLlenadoDGVPresProy();
            else if (tipoDoc == 3) procesoLlenadoDGVPresupuestos();
        }

        private void configVent()
        {
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen; this.Location = Screen.PrimaryScreen.WorkingArea.Location;
            FormBorderStyle = FormBorderStyle.FixedSingle;
        }

        /// <summary>
        /// Converts a .NET date pattern into DATE_FORMAT specifiers by reading runs of equal
        /// characters. Example: "dd/MM/yyyy" gives the runs dd, /, MM, /, yyyy, which become
        /// "%d/%m/%Y".
        /// </summary>
        private static string formatoFechaDb(string patron)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            int i = 0;
            while (i < patron.Length)
            {
                char c = patron[i]; int n = 1;
                while (i + n < patron.Length && patron[i + n] == c) n++;
                if (c == 'y') sb.Append(n <= 2 ? "%y" : "%Y");
                else if (c == 'M') sb.Append(n == 1 ? "%c" : n == 2 ? "%m" : n == 3 ? "%b" : "%M");
                else if (c == 'd') sb.Append(n == 1 ? "%e" : n == 2 ? "%d" : n == 3 ? "%a" : "%W");
                else if (c == '%') sb.Append("%%", 0, 2).Append('%', (n - 1) * 2);
                else if (c != '\'') sb.Append(c, n);
                i += n;
            }
            return sb.ToString();
        }

        private void configDGV()
        {
            dgvCotizaciones.BackgroundColor = System.Drawing.Color.White;
            dgvCotizaciones.ReadOnly = true;
            dgvCotizaciones.RowHeadersVisible = false;
            dgvCotizaciones.AllowUserToAddRows = false;
            dgvCotizaciones.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 12, System.Drawing.FontStyle.Regular);
            dgvCotizaciones.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 12, System.Drawing.FontStyle.Bold);
        }

        /// <summary>
        /// Runs the header, line item and total queries for the request in that order. It stops
        /// with false at the first empty result or when header and totals disagree in row count,
        /// and loads the company name only on full success.
        /// </summary>
        private bool llenarTablas()
        {
            // Only quotes with estatusSol 0 whose request does not have estatus 3 are read,
            // ordered by date, generated key and id; dtTotales uses the same ordering to line up
            // with these rows.
            dtCabecera = objFunSQL.getSelectQueryBusquedaGrid(
                "cotizacion_solicitud AS cs",
                "cs.idcotizacion_solicitud, cs.solicitante, cs.prov_sugerido, cs.prov_comprado, cs.tot_costo_final, oct.orden_compra_texto",
                "left outer JOIN OrdenCompraTexto AS oct on oct.idOrdenCompraTexto = cs.prov_comprado_contacto " +
                "JOIN solicitud_compra as sd ON cs.idSolicitud_Compra = sd.idSolicitud_Compra " +
                "WHERE cs.idSolicitud_Compra = " + idSol.ToString() + " and sd.idSolicitud_Compra = " + idSol.ToString() + " and cs.estatusSol = 0 and sd.estatus <> 3 " +
                "ORDER BY cs.fechaCotizacion, cs.cve_generada, idcotizacion_solicitud",
                conCompCot);

            if (dtCabecera == null || dtCabecera.Rows.Count == 0)
                return false;
            else
            {
                // With taxes, the unit price is p + p·impuesto/100 + p·retencion/100, and the line
                // total is that price times (cantidad + cantidadExtra) minus descuento. Example: p
                // 100, impuesto 16, retencion 0, quantity 2 + 1, discount 10 gives 116 and 338.
                if (chkImpuestos.Checked)
                     dtMovimientos = objFunSQL.getSelectQueryBusquedaGrid(
                         "cotizacion_solicitud AS cs",
                         "cs.idcotizacion_solicitud, CAST((m.cantidad + m.cantidadExtra) AS NUMERIC(18, 2)), m.unidad, m.descripcion, " +
                         "CAST((m.precioUnitario + ((m.precioUnitario * (cs.impuesto / 100)) + (m.precioUnitario * (cs.retencion / 100)))) AS NUMERIC(18, 2)) AS precioUnitario, " +
                         "CAST((((m.precioUnitario + ((m.precioUnitario * (cs.impuesto / 100)) + (m.precioUnitario * (cs.retencion / 100)))) * (m.cantidad + m.cantidadExtra)) - m.descuento) AS NUMERIC(18, 2)) AS total",
                         "left outer join movimientossolicitudcompra as m on m.idSolicitud_Compra = cs.idSolicitud_Compra and m.cveCotSol = cs.idcotizacion_solicitud AND m.estatus <> 2 " +
                         "where cs.idSolicitud_Compra = " + idSol.ToString() + " and cs.estatusSol = 0 and cs.idSolicitud_Compra = " + idSol.ToString() + " " +
                         "",
                         conCompCot);
                else
                    dtMovimientos = objFunSQL.getSelectQueryBusquedaGrid(
                        "cotizacion_solicitud AS cs",
                        "cs.idcotizacion_solicitud, CAST((m.cantidad + m.cantidadExtra) AS NUMERIC(18, 2)), m.unidad, m.descripcion, " +
                        "CAST((m.precioUnitario) AS NUMERIC(18, 2)) AS precioUnitario, " +
                        "CAST(((m.precioUnitario * (m.cantidad + m.cantidadExtra)) - m.descuento) AS NUMERIC(18, 2)) AS total",
                        "left outer join movimientossolicitudcompra as m on m.idSolicitud_Compra = cs.idSolicitud_Compra and m.cveCotSol = cs.idcotizacion_solicitud AND m.estatus <> 2 " +
                        "where cs.idSolicitud_Compra = " + idSol.ToString() + " and cs.estatusSol = 0 and cs.idSolicitud_Compra = " + idSol.ToString() + " " +
                        "",
                        conCompCot);

                // Because of the left join, a quote with no line items still yields a row, with
                // null item columns.
                if (dtMovimientos == null || dtMovimientos.Rows.Count == 0)
                    return false;
                else
                {
                    // Grouped per quote, so the sum repeats the per-line formula of the matching
                    // branch above; the grouping includes fechaCotizacion and cve_generada only so
                    // they can be used in the ordering.
                    if (chkImpuestos.Checked)
                        dtTotales = objFunSQL.getSelectQueryBusquedaGrid(
                            "cotizacion_solicitud AS cs",
                            "cs.idcotizacion_solicitud, CAST((SUM(((m.precioUnitario + ((m.precioUnitario * (cs.impuesto / 100)) + (m.precioUnitario * cs.retencion / 100))) * (m.cantidad + m.cantidadExtra)) - m.descuento)) AS NUMERIC(18, 2)) AS total",
                            "left outer join movimientossolicitudcompra as m on m.idSolicitud_Compra = cs.idSolicitud_Compra and m.cveCotSol = cs.idcotizacion_solicitud AND m.estatus <> 2 where cs.idSolicitud_Compra = " +
                            idSol.ToString() + " and cs.estatusSol = 0 and cs.idSolicitud_Compra = " + idSol.ToString() + " group by cs.idcotizacion_solicitud, cs.fechaCotizacion, cs.cve_generada order by cs.fechaCotizacion, cs.cve_generada, cs.idcotizacion_solicitud", conCompCot);
                    else
                        dtTotales = objFunSQL.getSelectQueryBusquedaGrid(
                            "cotizacion_solicitud AS cs",
                            "cs.idcotizacion_solicitud, CAST(SUM(((m.precioUnitario) * (m.cantidad + m.cantidadExtra)) - m.descuento) AS NUMERIC(18, 2)) AS total",
                            "left outer join movimientossolicitudcompra as m on m.idSolicitud_Compra = cs.idSolicitud_Compra and m.cveCotSol = cs.idcotizacion_solicitud AND m.estatus <> 2 where cs.idSolicitud_Compra = " +
                            idSol.ToString() + " and cs.estatusSol = 0 and cs.idSolicitud_Compra = " + idSol.ToString() + " group by cs.idcotizacion_solicitud, cs.fechaCotizacion, cs.cve_generada order by cs.fechaCotizacion, cs.cve_generada, cs.idcotizacion_solicitud", conCompCot);

                    if (dtTotales == null || dtTotales.Rows.Count == 0)
                        return false;
                    else if (dtCabecera.Rows.Count != dtTotales.Rows.Count)
                    {
                        MessageBox.Show("Se presento un error al consultar la db", "Consultas", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    else
                    {
                        nomEmpresa = objFunSQL.getSelectQueryString("camposempresa", "NombreEmpresa", "", conCompCot);
                        return true;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the company name, the project header and the per-classification amounts. The
        /// result depends only on dtMovimientos, so an empty header still lets the grid fill, with
        /// a generic caption.
        /// </summary>
        private bool llenarTablasPresProy()
        {
            codigoProyecto = "";
            nomEmpresa = objFunSQL.getSelectQueryString("camposempresa", "NombreEmpresa", "", conCompCot);
            // Columns are number, creation date, start date (falling back to tFecEje), end date
            // (or tFecEje plus tTiempoEjec − 1 days), tFin, tTiempoEjec and tUsrFin. Example:
            // tFecEje on day 1 with tTiempoEjec 10 ends on day 10.
            dtCabecera = objFunSQL.getSelectQueryBusquedaGrid(
                "proyecto",
                "tNumProy, DATE_FORMAT(tFecAlta, '" + formatoPC +
                "'), if(proyecto.tFecIni, DATE_FORMAT(proyecto.tFecIni, '" + formatoPC +
                "'), tFecEje), if(proyecto.tFecFin, proyecto.tFecFin, DATE_ADD(tFecEje, INTERVAL tTiempoEjec - 1 DAY)), proyecto.tFin, tTiempoEjec, tUsrFin",
                "IdProyecto = " + idPresProy.ToString(),
                conCompCot);
            if (dtCabecera != null && dtCabecera.Rows.Count > 0)
                codigoProyecto = dtCabecera.Rows[0][0].ToString();

            if (!codigoProyecto.Equals(""))
                tslComCot.Text = codigoProyecto;
            else tslComCot.Text = "Presupuesto";

            decimalesCant = 0;

            decimalesCant = objFunSQL.getSelectQueryInt("clasificacionproyecto", "decimales", "", conCompCot);
            if (decimalesCant == 0) decimalesCant = 2;

            if (tipoDoc == 2)
            {
                // Per classification, sums TotalEjercido·CantidadNico, switching to
                // TotalEjercidoME when tTipoCambio exceeds 1. Rows with tfuente ≤ 0 add 0 to both
                // the amount and the quantity.
                dtMovimientos = objFunSQL.getSelectQueryBusquedaGrid(
                    "cotizacionpy",
                    "cpy.idClasificacionProyecto, cp.clasificacion, SUM(IF(tfuente > 0, IF(tTipoCambio <= 1, TotalEjercido* cpy.CantidadNico, TotalEjercidoME* cpy.CantidadNico), 0)) AS TotalEjercido, SUM(IF(tfuente > 0, cpy.CantidadNico, 0)) AS Cantidad",
                    "cpy.IdProyecto = " + idPresProy.ToString() + " GROUP BY cpy.idClasificacionProyecto",
                    conCompCot);
            }
            else if (tipoDoc == 4)
            {
                // Per classification name, sums unit price × (cantidad + cantidadExtra) and
                // TotalEjercido over the project's detail rows, keeping only classifications whose
                // tclasificacion is 1 or 3.
                dtMovimientos = objFunSQL.getSelectQueryBusquedaGrid(
                    "presproyecto_cotizacionpy as pc join presproyecto_cotizacionpydetalle as pcd on pcd.idP_CompC = pc.idP_CompC left join comprascorporativas as c on c.idcomprascorporativas = pc.idcomprascorporativas " +
                    "join movimientosreqcompracorp as m on m.idcomprascorporativas = c.idcomprascorporativas left join tproyecto as p on c.idproyecto = p.IdProyecto " +
                    "left join clasificacionproyecto as cp on c.IdClasificacionProyecto_Tarea = cp.idclasificacionproyecto join clasificacion as cl " +
                    "on cl.idclasificacion = cp.idclasificacion and(cl.tclasificacion = 1 or cl.tclasificacion = 3)",
                    "cl.clasificacion, SUM(precioUnitario*(m.cantidad + m.cantidadExtra)) as Total2, SUM(TotalEjercido) as Total",
                    "pcd.IdProyecto = " + idPresProy.ToString() + " group by cl.clasificacion",
                    conCompCot);
            }

            if (dtMovimientos != null && dtMovimientos.Rows.Count > 0) return true;
            else return false;
        }

        /// <summary>
        /// Builds the mode 1 grid. Columns 0 and 1 hold unit and item, and columns 2 and up hold
        /// one quote each. Rows 0–2 hold header fields, then one row per distinct item, then a
        /// totals row. Row 0 keeps the first header field, which the cell click handler opens as a
        /// PDF path.
        /// </summary>
        private void llenarDGV()
        {
            int cantidadCot = dtCabecera.Rows.Count; int j = 0, k = 0, l = 0;
            bool diferenteCve = false;
            List<string> listaClaves = new List<string>();

            // The checkbox handler clears only rows, so columns are added on the first fill and
            // reused on every reload.
            if (dgvCotizaciones.Columns.Count == 0)
            {
                dgvCotizaciones.Columns.Add("Clave", "Clave");
                dgvCotizaciones.Columns.Add("Producto", "Producto");
            }

            // Collects the distinct values of line item column 3, the description, in order of
            // first appearance; each value gets one grid row.
            for (j = 0; j < dtMovimientos.Rows.Count; j++)
            {
                if (listaClaves.Count == 0)
                    listaClaves.Add(dtMovimientos.Rows[j][3].ToString());
                else
                {
                    diferenteCve = true;
                    for (k = 0; k < listaClaves.Count; k++)
                    {
                        if (dtMovimientos.Rows[j][3].ToString().Equals(listaClaves[k]) && diferenteCve) diferenteCve = false;
                    }
                    if (diferenteCve) listaClaves.Add(dtMovimientos.Rows[j][3].ToString());
                }
            }

            if (dgvCotizaciones.Columns.Count == 2)
            {
                for (j = 0; j < cantidadCot; j++)
                {
                    dgvCotizaciones.Columns.Add("coti", "Cotizacion " + j.ToString());
                }
            }

            // Three header rows, one per item and one totals row. Example: 5 distinct items give 9
            // rows, with totals in row 8.
            for (j = 0; j < 4 + listaClaves.Count; j++) dgvCotizaciones.Rows.Add();

            for (j = 0; j < 3; j++)
            {
                if (j == 2)
                {
                    dgvCotizaciones.Rows[j].Cells[0].Value = "Clave";
                    dgvCotizaciones.Rows[j].Cells[1].Value = "Producto";
                }
                for (k = 0; k < dtCabecera.Rows.Count; k++)
                {
                    // Row j shows header column j + 1 for each quote.
                    dgvCotizaciones.Rows[j].Cells[k + 2].Value = dtCabecera.Rows[k][j + 1].ToString();
                }
            }

            for (j = 0; j < listaClaves.Count; j++)
            {
                dgvCotizaciones.Rows[3 + j].Cells[1].Value = listaClaves[j];
                // For every item and quote pair, scans all line items for one that matches both.
                // When several match, the last one wins; when none match, the cell stays empty.
                for (k = 0; k < cantidadCot; k++)
                    for (l = 0; l < dtMovimientos.Rows.Count; l++)
                    {
                        if (dtMovimientos.Rows[l][3].ToString().Equals(listaClaves[j]))
                            if (dtMovimientos.Rows[l][0].ToString().Equals(dtCabecera.Rows[k][0].ToString()))
                            {
                                // Column 0 receives the unit of the matching line, so each item
                                // row shows the unit of the last quote that has that item.
                                dgvCotizaciones.Rows[3 + j].Cells[0].Value = dtMovimientos.Rows[l][2].ToString();
                                // The price cell shows the unit price, with or without taxes
                                // depending on the query branch used.
                                dgvCotizaciones.Rows[3 + j].Cells[2 + k].Value = dtMovimientos.Rows[l][4].ToString();
                                dgvCotizaciones.Rows[3 + j].Cells[2 + k].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                            }
                    }
            }

            // Totals go to the last row, column j + 2, which relies on dtTotales having the same
            // row order as dtCabecera.
            for (j = 0; j < dtTotales.Rows.Count; j++)
            {
                if (j == 0) dgvCotizaciones.Rows[dgvCotizaciones.Rows.Count - 1].Cells[1].Value = "Total";
                dgvCotizaciones.Rows[dgvCotizaciones.Rows.Count - 1].Cells[j + 2].Value = dtTotales.Rows[j][1].ToString();
                dgvCotizaciones.Rows[dgvCotizaciones.Rows.Count - 1].Cells[j + 2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            }

            dgvCotizaciones.Rows[0].Visible = false;
            dgvCotizaciones.Rows[1].DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 12, System.Drawing.FontStyle.Bold);
            dgvCotizaciones.Rows[2].DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 12, System.Drawing.FontStyle.Bold);
            dgvCotizaciones.Rows[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvCotizaciones.Rows[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvCotizaciones.Rows[dgvCotizaciones.Rows.Count - 1].DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 12, System.Drawing.FontStyle.Bold);

            foreach (DataGridViewColumn col in dgvCotizaciones.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;

                // Only quote columns whose hidden row 0 holds a value get the "Ver cotizacion"
                // header, marking them as clickable.
                if (dgvCotizaciones.Rows[0].Cells[col.Index].Value != null && dgvCotizaciones.Rows[0].Cells[col.Index].Value.ToString() != "" && col.Index >= 2)
                    col.HeaderText = "Ver cotizacion";
                else col.HeaderText = "";
                col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            dgvCotizaciones.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        /// <summary>
        /// Builds the grid for mode 2 or mode 4 from dtMovimientos. Values are parsed to double,
        /// because the N and C2 formats only apply to numeric cell values and would leave strings
        /// untouched.
        /// </summary>
        private void llenarDGVPreProy()
        {
            if (tipoDoc != 4)
            {
                dgvCotizaciones.Columns.Add("IdCveEdificacion", "Clave");
                dgvCotizaciones.Columns.Add("Edificacion", "Edificación");
                dgvCotizaciones.Columns.Add("IniPlanif", "Planificación");
                dgvCotizaciones.Columns.Add("FinPlanif", "Planificación");
                dgvCotizaciones.Columns.Add("IniReal", "Real");
                dgvCotizaciones.Columns.Add("FinReal", "Real");
                dgvCotizaciones.Columns.Add("TotalEjercido", "$");
                dgvCotizaciones.Columns.Add("CantidadNico", "Cantidad");
                // N plus the decimal count gives thousands separators. Example: decimalesCant 3
                // produces "N3".
                dgvCotizaciones.Columns[2].DefaultCellStyle.Format = "N" + decimalesCant.ToString(); dgvCotizaciones.Columns[3].DefaultCellStyle.Format = "N" + decimalesCant.ToString();
                dgvCotizaciones.Columns[6].DefaultCellStyle.Format = "C2"; dgvCotizaciones.Columns[7].DefaultCellStyle.Format = "C2";
                dgvCotizaciones.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dgvCotizaciones.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dgvCotizaciones.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dgvCotizaciones.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                dgvCotizaciones.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dgvCotizaciones.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                dgvCotizaciones.Columns[7].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dgvCotizaciones.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvCotizaciones.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // double.Parse uses the current culture and throws on empty or non-numeric text,
                // so every numeric column must hold a value.
                foreach (DataRow drRow in dtMovimientos.Rows)
                    dgvCotizaciones.Rows.Add(new object[] { drRow[0].ToString(), drRow[1].ToString(), double.Parse(drRow[2].ToString()), double.Parse(drRow[3].ToString()), drRow[4].ToString(), drRow[5].ToString(), double.Parse(drRow[6].ToString()), double.Parse(drRow[7].ToString()) });

                dgvCotizaciones.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvCotizaciones.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCotizaciones.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCotizaciones.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCotizaciones.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else if (tipoDoc == 4)
            {
                // Three columns: classification name, the first sum and the second sum, both shown
                // as currency.
                dgvCotizaciones.Columns.Add("clase", "Clasificación"); dgvCotizaciones.Columns.Add("CantidadNico", "Cantidad"); dgvCotizaciones.Columns.Add("TotalEjercido", "$");
                dgvCotizaciones.Columns[1].DefaultCellStyle.Format = "C2"; dgvCotizaciones.Columns[2].DefaultCellStyle.Format = "C2";
                dgvCotizaciones.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells; dgvCotizaciones.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader; dgvCotizaciones.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dgvCotizaciones.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                foreach (DataRow drRow in dtMovimientos.Rows)
                    dgvCotizaciones.Rows.Add(new object[] { drRow[0].ToString(), double.Parse(drRow[1].ToString()), double.Parse(drRow[2].ToString()) });

                dgvCotizaciones.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCotizaciones.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }

        private void procesoLlenadoDGV()
        {
            // Any false result from the loader shows the same generic error and leaves the grid as
            // it was.
            if (llenarTablas()) llenarDGV();
            else MessageBox.Show("Se presento un error al consultar la db", "Consultas", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void procesoLlenadoDGVPresProy()
        {
            if (llenarTablasPresProy()) llenarDGVPreProy();
            else MessageBox.Show("Se presento un error al consultar la db", "Consultas", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Mode 3 shows one row per budget line: the budget (annual sum or one month),
        /// availability, reserved amount and final balance. Rows where the reserved amount is below
        /// the final balance turn red.
        /// </summary>
        private void procesoLlenadoDGVPresupuestos()
        {
            if (dtCabecera != null && dtCabecera.Rows.Count > 0)
            {
                double total = 0; string mensajeCol = "$ ";
                if (anual) mensajeCol = "$ Anual";

                dgvCotizaciones.Columns.Add("Cve", "Partida");
                dgvCotizaciones.Columns.Add("Presup", "Presupuesto " + mensajeCol);
                dgvCotizaciones.Columns.Add("Disponibilidad", "Disponibilidad");
                dgvCotizaciones.Columns.Add("Reservados", "Reservados");
                dgvCotizaciones.Columns.Add("SaldoFinal", "Saldo final");

                dgvCotizaciones.Columns[1].DefaultCellStyle.Format = "C2"; dgvCotizaciones.Columns[2].DefaultCellStyle.Format = "C2"; dgvCotizaciones.Columns[3].DefaultCellStyle.Format = "C2"; dgvCotizaciones.Columns[4].DefaultCellStyle.Format = "C2";
                dgvCotizaciones.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells; dgvCotizaciones.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells; dgvCotizaciones.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells; dgvCotizaciones.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells; dgvCotizaciones.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dgvCotizaciones.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                foreach (DataRow drRow in dtCabecera.Rows)
                {
                    // The annual budget is the sum of columns 1 to 12. Example: twelve months of
                    // 100 give 1200.
                    if (anual) total = double.Parse(drRow[1].ToString()) + double.Parse(drRow[2].ToString()) + double.Parse(drRow[3].ToString()) + double.Parse(drRow[4].ToString()) + double.Parse(drRow[5].ToString()) + double.Parse(drRow[6].ToString()) + double.Parse(drRow[7].ToString()) + double.Parse(drRow[8].ToString()) + double.Parse(drRow[9].ToString()) + double.Parse(drRow[10].ToString()) + double.Parse(drRow[11].ToString()) + double.Parse(drRow[12].ToString());
                    else total = double.Parse(drRow[mes].ToString());

                    // Reservados is derived as budget minus column 13. Example: budget 1000 and
                    // column 13 at 400 give 600.
                    dgvCotizaciones.Rows.Add(new object[] {drRow[0].ToString(), total, double.Parse(drRow[13].ToString()), total - double.Parse(drRow[13].ToString()), double.Parse(drRow[14].ToString())});
                }

                dgvCotizaciones.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCotizaciones.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCotizaciones.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCotizaciones.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                foreach(DataGridViewRow drRow in dgvCotizaciones.Rows)
                {
                    // Compares Reservados with Saldo final. Example: 600 against 700 paints the
                    // row red.
                    if (double.Parse(drRow.Cells[3].Value.ToString()) < double.Parse(drRow.Cells[4].Value.ToString())) drRow.DefaultCellStyle.BackColor = System.Drawing.Color.Red;
                }
            }
        }

        private void abrirPdf(string rutaArchivo)
        {
            // Opened modally, so the comparison window waits until the viewer closes.
            FrmVerPDF frm = new FrmVerPDF();
            frm.rutaDocPDF = rutaArchivo;
            frm.ShowDialog();
        }

        /// <summary>
        /// Copies the grid into a DataTable for export, skipping row 0 with its hidden paths. The
        /// columns are unnamed, so the export reads them by position.
        /// </summary>
        private DataTable convertDGVADT(DataGridView dgv)
        {
            DataTable dtbl = new DataTable();
            //Add Columns
            foreach (DataGridViewColumn column in dgv.Columns)
                if (column.Visible) dtbl.Columns.Add();

            // One array is reused for every row; each pass overwrites every entry before the row
            // is added.
            object[] cells = new object[dgv.Columns.Count];

            //Add Rows.
            foreach (DataGridViewRow row in dgv.Rows)
            {
                if (row.Index != 0)
                {
                    for (int i = 0; i < row.Cells.Count; i++)
                    {
                        cells[i] = row.Cells[i].Value;
                    }
                    dtbl.Rows.Add(cells);
                }
            }

            return dtbl;
        }

        /// <summary>
        /// Opens or closes the shared wait window around long operations.
        /// </summary>
        private void ventanaEspera(bool onOff, bool conMens = false, string mensaje = "")
        {
            if (onOff)
            {
                waitForm.Show(this, conMens, mensaje);
                // Blocks the UI thread for one second after showing the wait window, before the
                // work starts.
                Thread.Sleep(1000);
            }
            else waitForm.Close();
        }

        /// <summary>
        /// In mode 1 only, clicking a quote column's header opens the file path stored in that
        /// column's hidden row 0.
        /// </summary>
        private void dgvCotizaciones_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (tipoDoc == 1)
            {
                if (e.RowIndex == -1)
                {
                    if (e.ColumnIndex > 1 && dgvCotizaciones.Rows[0].Cells[e.ColumnIndex].Value != null && dgvCotizaciones.Rows[0].Cells[e.ColumnIndex].Value.ToString() != "")
                    {
                        abrirPdf(dgvCotizaciones.Rows[0].Cells[e.ColumnIndex].Value.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the mode 1 data with the other price formula. The designer sets Checked before
        /// attaching this handler, so it runs only on user changes.
        /// </summary>
        private void chkImpuestos_CheckedChanged(object sender, EventArgs e)
        {
            // Rows are cleared before refilling, because llenarDGV appends rows and would
            // otherwise stack a second set under the first.
            dgvCotizaciones.Rows.Clear();
            procesoLlenadoDGV();
        }

        private void tsbExpExcel_Click(object sender, EventArgs e)
        {
            ventanaEspera(true);
            ClsExportarExcel objExpExcel = new ClsExportarExcel();
            // Mode 1 exports the grid as shown, while modes 2 and 4 export the raw tables; mode 3
            // hides this button.
            if (tipoDoc == 1) objExpExcel.exportarCompCot(convertDGVADT(dgvCotizaciones), nomEmpresa, idSol);
            else if (tipoDoc == 2) objExpExcel.exportarPresProy(dtCabecera, dtMovimientos, nomEmpresa, codigoProyecto);
            else if(tipoDoc == 4) objExpExcel.exportarPresProyClas(dtCabecera, dtMovimientos, nomEmpresa, codigoProyecto);
            // Closes the wait window after any export branch. An exception in the export would
            // skip this call.
            ventanaEspera(false);
        }

        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Releases the designer components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: toolbar, grid, tax checkbox and the hidden message label, with event
        /// handlers wired after the initial property values are set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCompCot));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tslComCot = new System.Windows.Forms.ToolStripLabel();
            this.tsbCerrar = new System.Windows.Forms.ToolStripButton();
            this.tsbExpExcel = new System.Windows.Forms.ToolStripButton();
            this.dgvCotizaciones = new System.Windows.Forms.DataGridView();
            this.chkImpuestos = new System.Windows.Forms.CheckBox();
            this.lblMensExtra = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCotizaciones)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslComCot,
            this.tsbCerrar,
            this.tsbExpExcel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1010, 53);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tslComCot
            // 
            this.tslComCot.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.tslComCot.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslComCot.Image = Sistema_Presupuesto.Properties.Resources.cotizacionesCapturadas;
            this.tslComCot.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tslComCot.Name = "tslComCot";
            this.tslComCot.Size = new System.Drawing.Size(258, 50);
            this.tslComCot.Text = "Cuadro comparativo";
            // 
            // tsbCerrar
            // 
            this.tsbCerrar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbCerrar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbCerrar.Image = Sistema_Presupuesto.Properties.Resources.cancelar;
            this.tsbCerrar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCerrar.Name = "tsbCerrar";
            this.tsbCerrar.Size = new System.Drawing.Size(74, 50);
            this.tsbCerrar.Text = "Cerrar";
            this.tsbCerrar.Click += new System.EventHandler(this.tsbCerrar_Click);
            // 
            // tsbExpExcel
            // 
            this.tsbExpExcel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbExpExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbExpExcel.Image = Sistema_Presupuesto.Properties.Resources.excel3;
            this.tsbExpExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExpExcel.Name = "tsbExpExcel";
            this.tsbExpExcel.Size = new System.Drawing.Size(138, 50);
            this.tsbExpExcel.Text = "Exportar Excel";
            this.tsbExpExcel.Click += new System.EventHandler(this.tsbExpExcel_Click);
            // 
            // dgvCotizaciones
            // 
            this.dgvCotizaciones.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCotizaciones.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCotizaciones.Location = new System.Drawing.Point(12, 65);
            this.dgvCotizaciones.Name = "dgvCotizaciones";
            this.dgvCotizaciones.RowTemplate.Height = 30;
            this.dgvCotizaciones.Size = new System.Drawing.Size(986, 244);
            this.dgvCotizaciones.TabIndex = 5;
            this.dgvCotizaciones.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCotizaciones_CellClick);
            // 
            // chkImpuestos
            // 
            this.chkImpuestos.AutoSize = true;
            this.chkImpuestos.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.chkImpuestos.Checked = true;
            this.chkImpuestos.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkImpuestos.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.chkImpuestos.Location = new System.Drawing.Point(689, 14);
            this.chkImpuestos.Name = "chkImpuestos";
            this.chkImpuestos.Size = new System.Drawing.Size(101, 25);
            this.chkImpuestos.TabIndex = 6;
            this.chkImpuestos.Text = "Impuestos";
            this.chkImpuestos.UseVisualStyleBackColor = false;
            this.chkImpuestos.CheckedChanged += new System.EventHandler(this.chkImpuestos_CheckedChanged);
            // 
            // lblMensExtra
            // 
            this.lblMensExtra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMensExtra.AutoSize = true;
            this.lblMensExtra.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensExtra.Location = new System.Drawing.Point(12, 293);
            this.lblMensExtra.Name = "lblMensExtra";
            this.lblMensExtra.Size = new System.Drawing.Size(51, 16);
            this.lblMensExtra.TabIndex = 7;
            this.lblMensExtra.Text = "label1";
            this.lblMensExtra.Visible = false;
            // 
            // frmCompCot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1010, 318);
            this.Controls.Add(this.lblMensExtra);
            this.Controls.Add(this.chkImpuestos);
            this.Controls.Add(this.dgvCotizaciones);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCompCot";
            this.Text = "Cuadro comparativo";
            this.Load += new System.EventHandler(this.frmCompCot_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCotizaciones)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
