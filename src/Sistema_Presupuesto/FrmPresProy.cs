/*
 * Maintains a project's budget in a grid: it loads saved detail rows from the database, imports
 * new rows from an Excel sheet, and writes them back to PRESUPUESTOPROY, DETALLEMOV and PROYECTOS.
 * The tipoPres value given at construction switches each step between product budgets (1) and
 * classification budgets (2). That choice sets the visible columns, the header texts the sheet
 * must carry, the lookup tables and which cells are validated. Flags shared across handlers
 * (modificar, modificarPresupuesto, activarPresupuesto, modCelda, btnCancelar) record what the
 * user has done since picking or importing a project, and guardarPresupuesto reads them to choose
 * between updates and inserts. Rows read from the database are painted light gray, and later steps
 * use that colour to tell saved rows from imported ones. Database work goes through the helper
 * objects objFunSQL and objFunConSQL on the conSQL connection, which handlers open before their
 * queries.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using Excel = Microsoft.Office.Interop.Excel;
using System.IO;
using OfficeOpenXml;
using System.Linq;

namespace Sistema_Presupuesto
{
    public partial class FrmPresProy : Form
    {
        /// <summary>
        /// User id written into the USUARIO column of inserted and updated detail rows, and used to
        /// read this user's permission string.
        /// </summary>
        private int idUsuario;
        /// <summary>
        /// Number of decimals shown and kept for quantities. It is read from DATOSEMPRESA on load,
        /// and a 0 there is replaced by 2.
        /// </summary>
        private int decimalesCant;
        /// <summary>
        /// Id of the project on screen. 0 means none is chosen, which makes validarCodigoProyecto
        /// look up the sheet's code instead of comparing it with the displayed one.
        /// </summary>
        private int idProy;
        /// <summary>
        /// 1 selects product budgets and 2 classification budgets. Branches in the form test these
        /// two values, and other values match neither branch.
        /// </summary>
        private int tipoPres;
        /// <summary>
        /// Characteristic group id read on load for classification budgets. Imported descriptions
        /// must belong to this group to be accepted.
        /// </summary>
        private int idCarProd;
        /// <summary>
        /// Running budget total shown in the footer label. getPresProy adds the saved rows' amounts
        /// and cargarArchivo adds imported ones; tsbCerrar_Click and btnProyecto_Click reset it to
        /// 0.
        /// </summary>
        private double totales;
        private double montoTemp;
        private double pendTemp;
        private double gastadoTemp;
        private bool carga;
        /// <summary>
        /// When true, the close button reads Cancelar and resets the form instead of closing it. It
        /// is set once a project is picked, a file is imported with a positive total, or Modify is
        /// clicked.
        /// </summary>
        private bool btnCancelar;
        /// <summary>
        /// Filled by getPermisos from field 1 of the user's permission string; controls whether the
        /// import button is shown.
        /// </summary>
        private bool permAgregar;
        /// <summary>
        /// Filled by getPermisos from field 2 of the permission string; controls whether the Modify
        /// button is shown.
        /// </summary>
        private bool permModificar;
        /// <summary>
        /// True after tsbModificar_Click. It enables cell-edit handling and makes
        /// guardarPresupuesto update the existing budget instead of creating one.
        /// </summary>
        private bool modificar;
        /// <summary>
        /// Set when any quantity or amount cell is edited. While it is true, guardarPresupuesto
        /// rewrites every gray row, not only the edited one.
        /// </summary>
        private bool modCelda;
        /// <summary>
        /// Result of the last cell validation; tsbAceptar_Click saves only while it is true. It
        /// starts true so a save works before any edit.
        /// </summary>
        private bool contProceso;
        /// <summary>
        /// Raised while code fills or sets the warehouse combo, so cbAlmacen_SelectedIndexChanged
        /// does not treat the change as a user choice.
        /// </summary>
        private bool cargaCBAlmacen;
        private string empresa = "";
        private string formatoSQL = "";
        private string formatoPC = "";
        /// <summary>
        /// Warehouse id of the saved budget, as text. A combo selection different from it enables
        /// Aceptar.
        /// </summary>
        private string idAlmTemp = "";
        private string nomCaract = "";
        /// <summary>
        /// Snapshot taken in tsbModificar_Click, one entry per grid row: [0] row id, [1] quantity,
        /// [2] pending quantity, [3] amount, [4] pending amount. validarPendientes and
        /// validarPendGuardar compare new values against it.
        /// </summary>
        private double[,] cantMont = new double[1, 1];

        /// <summary>
        /// Set after a file import or a cell edit. In modify mode, guardarPresupuesto touches
        /// detail rows only when this is true.
        /// </summary>
        private bool modificarPresupuesto;
        /// <summary>
        /// Set by clicking the validate checkbox in modify mode. It makes guardarPresupuesto update
        /// the project's tienePresupuesto, warehouse and VALIDAR columns.
        /// </summary>
        private bool activarPresupuesto;

        /// <summary>
        /// Rows parsed from the last imported sheet, with ids and names filled in by the lookup
        /// pass before they are copied to the grid.
        /// </summary>
        DataTable dtMovPres;

        clsFuncionesConexionSQL objFunConSQL = new clsFuncionesConexionSQL();
        clsFunciones objFunSQL = new clsFunciones();

        SqlConnection conSQL;

        /// <summary>
        /// formatoSQL is the date format used to write FECHA literals into SQL text, and formatoPC
        /// keeps the machine's short date pattern.
        /// </summary>
        public FrmPresProy(string empresa, string formatoSQL, int idUsuario, int tipoPres)
        {
            InitializeComponent();

            this.empresa = empresa;
            this.idUsuario = idUsuario;
            this.formatoSQL = formatoSQL;
            this.tipoPres = tipoPres;

            formatoPC = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

            txtCodProy.Text = "";
            lblFechaIni.Text = "";
            lblNomProy.Text = "";

            contProceso = true;
        }

        private void FrmPresProy_Load(object sender, EventArgs e)
        {
            // Opens the connection for the setup queries. It is closed after permissions and
            // warehouses are read, before the toolbar is set from the permissions.
            conSQL = objFunConSQL.doConexionSQLContabilidad(empresa);

            carga = true;

            decimalesCant = 0;
            decimalesCant = objFunSQL.getSelectQueryInt("DATOSEMPRESA", "DECIMALCANTIDAD", "", conSQL);

            // A zero from the settings query falls back to two decimals, so the quantity columns
            // get format N2.
            if (decimalesCant == 0)
                decimalesCant = 2;

            // Product budgets show code, description, quantities and units. Both quantity columns
            // use the company's decimals, and column 3 (description) takes the remaining width.
            if (tipoPres == 1)
            {
                dgvMovProy.Columns[4].DefaultCellStyle.Format = "N" + decimalesCant.ToString();
                dgvMovProy.Columns[5].DefaultCellStyle.Format = "N" + decimalesCant.ToString();

                dgvMovProy.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dgvMovProy.Columns[7].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                dgvMovProy.Columns[8].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dgvMovProy.Columns[9].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                dgvMovProy.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            else if (tipoPres == 2)
            {
                // Classification budgets have no warehouse and no quantities. The combo is hidden,
                // column 2 is retitled as the description, and columns 3, 4, 5, 7 and 8 are
                // hidden, leaving the code and the amounts.
                lblAlmacen.Visible = false;
                cbAlmacen.Visible = false;

                // Only one id is read here; imported classification rows are matched only against
                // LISTACARACTERISTICAS entries with this IDCARPROD.
                idCarProd = objFunSQL.getSelectQueryInt("CARACTERISTICASPROD", "IDCARPROD", "", conSQL);

                dgvMovProy.Columns[2].HeaderText = "Descripción";
                dgvMovProy.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dgvMovProy.Columns[9].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                // Ocultar columnas
                dgvMovProy.Columns[3].Visible = false;
                dgvMovProy.Columns[4].Visible = false;
                dgvMovProy.Columns[5].Visible = false;
                dgvMovProy.Columns[7].Visible = false;
                dgvMovProy.Columns[8].Visible = false;
            }

            // Both helpers query through the open connection, so they must run before it is closed
            // below.
            getPermisos(conSQL);
            getAlmacenes(conSQL);

            carga = false;

            objFunConSQL.doCerrarConexionSQL(conSQL);

            // Add stays hidden without the add permission. Modify only has its visibility set
            // here; its enabled state is left to getPresProy.
            if (permAgregar)
            {
                tsbAgregar.Visible = true;
                tsbAgregar.Enabled = true;
            }
            else
                tsbAgregar.Visible = false;

            if (permModificar)
                tsbModificar.Visible = true;
            else
                tsbModificar.Visible = false;
        }

        /// <summary>
        /// Reads the user's PERMISOS text and splits it on '|'. Field 1 grants add and field 2
        /// grants modify when each equals "1", and fewer than three fields grant neither. Example:
        /// "0|1|0" enables add only.
        /// </summary>
        private void getPermisos(SqlConnection conGP)
        {
            string perm = "";

            perm = objFunSQL.getSelectQueryString("USUARIOS", "PERMISOS", "IDUsuario = " + idUsuario.ToString(), conGP);

            if (!perm.Equals(""))
            {
                var array = perm.Split('|');

                if (array != null && array.Length > 2)
                {
                    if (array[1].Equals("1"))
                        permAgregar = true;

                    if (array[2].Equals("1"))
                        permModificar = true;
                }
            }
        }

        /// <summary>
        /// Binds the warehouse combo to IDALMACEN values and INFORMACION texts ordered by name,
        /// with nothing selected. An empty result leaves the combo unbound.
        /// </summary>
        private void getAlmacenes(SqlConnection conGP)
        {
            cargaCBAlmacen = true;
            DataTable dt = new DataTable();

            dt = objFunSQL.getSelectQueryBusquedaGrid("ALMACEN", "IDALMACEN,INFORMACION", "1 = 1 ORDER BY INFORMACION", conGP);

            if (dt != null && dt.Rows.Count > 0)
            {
                cbAlmacen.DataSource = dt;
                cbAlmacen.ValueMember = "IDALMACEN";
                cbAlmacen.DisplayMember = "INFORMACION";
                cbAlmacen.SelectedIndex = -1;

                tamanoDropComboBox(dt, 1, cbAlmacen);
            }

            cargaCBAlmacen = false;
        }

        /// <summary>
        /// Widens the combo's drop-down for long texts in the given column: 10 pixels per character
        /// beyond 14, on a 170-pixel base, applied only when that excess itself exceeds 14.
        /// Example: a single 40-character entry gives 26, so the width is 170 + 260 = 430. A lone
        /// 28-character entry gives 14 and leaves the width unchanged.
        /// </summary>
        private void tamanoDropComboBox(DataTable dt, int columna, ComboBox cb)
        {
            int tamCaracteres = 0, tamTemporal = 0;

            foreach (DataRow row in dt.Rows)
            {
                tamTemporal = row[columna].ToString().Length;

                if (tamTemporal > tamCaracteres)
                {
                    if (tamTemporal > 14)
                    {
                        tamCaracteres = tamTemporal - 14;
                    }
                }
            }

            if (tamCaracteres > 14)
            {
                cb.DropDownWidth = 170 + (tamCaracteres * 10);
            }
        }

        /// <summary>
        /// Loads the project header for idProy and, when its tienePresupuesto flag is set, the
        /// saved budget rows into the grid. Dates come back as dd/mm/yyyy text through CONVERT
        /// style 103, and the closed and budget flags as 'Si'/'No' and '1'/'0' strings. These are
        /// read below by column position: 0 name, 1 start, 2 closed, 3 end, 4 budget flag.
        /// </summary>
        private void getPresProy(SqlConnection conGPP)
        {
            // Suppresses the combo change handler while the saved warehouse is selected, so
            // loading alone does not enable Aceptar.
            cargaCBAlmacen = true;

            StringBuilder query = new StringBuilder();
            DataTable dt = new DataTable();

            query.AppendLine("SELECT");
            query.AppendLine("NOMBRE,");
            query.AppendLine("convert(varchar, FECHAINICIO, 103) as 'FECHAINICIO',");
            query.AppendLine("case when CERRADO = 1 then 'Si' else 'No' end as 'CERRADO',");
            query.AppendLine("convert(varchar, FECHAFIN, 103) as 'FECHAFIN',");
            query.AppendLine("case when tienePresupuesto = 1 then '1' else '0' end as 'tienePresupuesto'");
            query.AppendLine("FROM");
            query.AppendLine("[PROYECTOS]");
            query.AppendLine("WHERE");
            query.AppendLine("[IDPROYECTO] = " + idProy.ToString() + " ");

            dt = objFunSQL.getSelectQueryBusquedaGrid(query.ToString(), conGPP);

            if (dt != null && dt.Rows.Count > 0)
            {
                lblNomProy.Text = dt.Rows[0][0].ToString();
                lblFechaIni.Text = dt.Rows[0][1].ToString();

                // Closed projects show their end date and, further down, lock both add and modify.
                if (dt.Rows[0][2].ToString().Equals("Si"))
                {
                    chkCerrado.Checked = true;
                    lblFechaFin.Text = dt.Rows[0][3].ToString();
                    lblFechaFin.Visible = true;
                }
                else
                {
                    chkCerrado.Checked = false;
                    lblFechaFin.Text = "";
                    lblFechaFin.Visible = false;
                }

                if (dt.Rows[0][4].ToString().Equals("1"))
                {
                    DataTable dtPres = new DataTable();

                    // Both queries return the same eleven columns in grid order, reached through
                    // the project's PRESUPUESTOPROY id. Classification rows take both code and
                    // description from the same INFORMACION field. CantPend falls back to CANTIDAD
                    // when GASTADO_PEND is null.
                    if (tipoPres == 1)
                        dtPres = objFunSQL.getSelectQueryBusquedaGrid(
                            "DETALLEMOV[d] left join PRODUCTOS_MATERIALES[p] on d.IDPRODUCTO = p.IDPRODUCTOMATERIAL left join UNIDAD[u] on d.IDUNIDAD = u.IDUNIDAD",
                            "d.IDDET[idRegMov],d.IDPRODUCTO[idProd],p.CODIGO, p.NOMBRE[Descripción], d.CANTIDAD_TOTAL_PEND[Total],ISNULL(d.GASTADO_PEND, d.CANTIDAD)[CantPend],d.IDUNIDAD[idUn],u.CODIGO[CodUn],u.INFORMACION[Unidad], d.MONTO_TOTAL_PEND[MontoTotal], d.MONTO_TOTAL[MontTtlPend]",
                            "d.IDMOV = (SELECT IDPRESUPUESTOPROY FROM PRESUPUESTOPROY WHERE IDPROYECTO = " + idProy.ToString() + ")", conGPP);
                    else if (tipoPres == 2)
                        dtPres = objFunSQL.getSelectQueryBusquedaGrid(
                            "DETALLEMOV[d] left join LISTACARACTERISTICAS [l] on d.IDPRODUCTO = l.IDLISTACARACT left join UNIDAD[u] on d.IDUNIDAD = u.IDUNIDAD",
                            "d.IDDET[idRegMov],d.IDPRODUCTO[idProd],l.INFORMACION[Codigo], l.INFORMACION[Descripción], d.CANTIDAD_TOTAL_PEND[Total],ISNULL(d.GASTADO_PEND, d.CANTIDAD)[CantPend],d.IDUNIDAD[idUn],u.CODIGO[CodUn],u.INFORMACION[Unidad], d.MONTO_TOTAL_PEND[MontoTotal], d.MONTO_TOTAL[MontTtlPend]",
                            "d.IDMOV = (SELECT IDPRESUPUESTOPROY FROM PRESUPUESTOPROY WHERE IDPROYECTO = " + idProy.ToString() + ")", conGPP);

                    if (dtPres != null && dtPres.Rows.Count > 0)
                    {
                        tsbDetalles.Visible = true;

                        int idAlm = 0;
                        double totPend = 0;

                        // The saved warehouse becomes the baseline in idAlmTemp that
                        // cbAlmacen_SelectedIndexChanged compares against.
                        idAlm = objFunSQL.getSelectQueryInt("PRESUPUESTOPROY", "IDALMACEN", "IDPROYECTO = " + idProy.ToString(), conGPP);

                        cbAlmacen.SelectedValue = idAlm;
                        idAlmTemp = idAlm.ToString();

                        foreach (DataRow row in dtPres.Rows)
                        {
                            // Columns map straight onto grid cells 0 to 10. Cell 9 receives
                            // MONTO_TOTAL_PEND and cell 10 MONTO_TOTAL, which the snapshot and
                            // save code treat as amount and pending amount.
                            dgvMovProy.Rows.Add(row[0], row[1], row[2].ToString(), row[3].ToString(), row[4], row[5], row[6], row[7].ToString(), row[8].ToString(), row[9], row[10]);

                            totPend = totPend + double.Parse(row[9].ToString());
                        }

                        // Gray marks rows that already exist in DETALLEMOV. guardarPresupuesto
                        // updates gray rows and inserts the rest, and cargarArchivo locks only the
                        // non-gray ones.
                        foreach (DataGridViewRow row in dgvMovProy.Rows)
                        {
                            row.DefaultCellStyle.BackColor = Color.LightGray;
                        }

                        // Adds this project's summed saved amounts to totales; btnProyecto_Click
                        // zeroes totales just before calling, so the label shows only this
                        // project.
                        if (totPend > 0)
                        {
                            totales = totales + totPend;
                            lblTotalPre.Text = Math.Round(totales, 2).ToString("$ #,##0.00");
                        }

                        // With a saved budget, import stays disabled until Modify is clicked,
                        // which re-enables it for appending rows.
                        tsbAgregar.Enabled = false;
                        tsbModificar.Enabled = true;
                    }
                    else
                    {
                        MessageBox.Show("No se encontró datos de Presupuestos relacionados al Proyecto", "Movimientos Cambio Clasificación - Presupuestos PC", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        tsbModificar.Enabled = true;
                        tsbAgregar.Enabled = false;
                    }
                }
                else
                {
                    // No budget yet: the warehouse is cleared and import is offered for a new
                    // budget.
                    cbAlmacen.SelectedValue = 0;
                    tsbDetalles.Visible = false;

                    tsbAgregar.Enabled = true;
                    tsbModificar.Enabled = false;
                }

                // A closed project keeps both add and modify disabled, whatever the branches above
                // set.
                if (chkCerrado.Checked)
                {
                    tsbAgregar.Enabled = false;
                    tsbModificar.Enabled = false;
                }
            }
            else
            {
                // Even without a matching project row, Aceptar and the validate checkbox are left
                // enabled.
                MessageBox.Show("No se encontró datos con el código de Proyecto capturado", "Movimientos Cambio Clasificación - Presupuestos PC", MessageBoxButtons.OK, MessageBoxIcon.Information);

                tsbAceptar.Enabled = true;
                chkbValidarPresupuesto.Enabled = true;
            }

            cargaCBAlmacen = false;
        }

        /// <summary>
        /// Fills code, name and dates for idProy. cargarArchivo calls it when an import set idProy
        /// from the sheet and no project was shown yet.
        /// </summary>
        private void getInfoProy(SqlConnection conGPP)
        {
            DataTable dt = new DataTable();

            dt = objFunSQL.getSelectQueryBusquedaGrid(
                "PROYECTOS",
                "CODIGO,NOMBRE,convert(varchar, FECHAINICIO, 103) as 'FECHAINICIO', case when CERRADO = 1 then 'Si' else 'No' end as 'CERRADO', convert(varchar, FECHAFIN, 103) as 'FECHAFIN'",
                "IDPROYECTO = " + idProy.ToString(), conGPP);

            if (dt != null && dt.Rows.Count > 0)
            {
                txtCodProy.Text = dt.Rows[0][0].ToString();
                lblNomProy.Text = dt.Rows[0][1].ToString();
                lblFechaIni.Text = dt.Rows[0][2].ToString();

                if (dt.Rows[0][3].ToString().Equals("Si"))
                {
                    chkCerrado.Checked = true;
                    lblFechaFin.Text = dt.Rows[0][4].ToString();
                    lblFechaFin.Visible = true;
                }
                else
                {
                    chkCerrado.Checked = false;
                    lblFechaFin.Text = "";
                    lblFechaFin.Visible = false;
                }
            }
            else
            {
                MessageBox.Show("No se encontró datos con el código de Proyecto capturado", "Movimientos Cambio Clasificación - Presupuestos PC", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        // Cargar Excel
        private void cargarArchivo(string filePath)
        {
            // Imports a budget sheet. It checks the headers, validates the project (row 2) and
            // warehouse (row 3), reads data rows from row 5 until column A is empty, looks up each
            // code, then appends rows not already in the grid. Any exception shows its message,
            // and rows already added stay in the grid.
            carga = true;
            string idProyecto = "";

            // Columns mirror the grid except for the pending copies. existente becomes 1 only when
            // the lookup finds the item (and, for products, its unit), and only such rows reach
            // the grid.
            dtMovPres = new DataTable();

            dtMovPres.Columns.Add("idRegMov", typeof(int));
            dtMovPres.Columns.Add("idProd", typeof(int));
            dtMovPres.Columns.Add("Codigo", typeof(string));
            dtMovPres.Columns.Add("Nombre", typeof(string));

            dtMovPres.Columns.Add("Cantidad", typeof(double));
            dtMovPres.Columns.Add("idUnd", typeof(int));
            dtMovPres.Columns.Add("CodUnd", typeof(string));
            dtMovPres.Columns.Add("Unidad", typeof(string));

            dtMovPres.Columns.Add("MontoTotal", typeof(double));
            dtMovPres.Columns.Add("existente", typeof(int));

            try
            {
                // Only the last character is checked. A name ending in 's' (.xls) is converted to
                // .xlsx first, because the package reader opens only the Open XML format.
                char lastExtension = filePath[filePath.Length - 1];

                if (lastExtension == 's')
                {
                    filePath = Convertx(filePath);
                }

                OfficeOpenXml.ExcelPackage excelPackage = new OfficeOpenXml.ExcelPackage(new FileInfo(filePath));
                OfficeOpenXml.ExcelWorksheet worksheet = excelPackage.Workbook.Worksheets.First();

                // validarEstructuraDocumento returns true for a bad layout, hence the negation.
                if (!validarEstructuraDocumento(worksheet))
                {
                    double valCantTemp = 0;
                    double valMontTemp = 0;

                    // Rows 2 and 3 hold the project and warehouse in column B, row 4 is the header
                    // row checked above, and data start at row 5. A failed project or warehouse
                    // check breaks out before any data row is read.
                    for (int i = 2; i <= worksheet.Dimension.End.Row; i++)
                    {
                        if (i == 2)
                        {
                            // The connection opened here serves the project and warehouse lookups
                            // on rows 2 and 3.
                            conSQL = objFunConSQL.doConexionSQLContabilidad(empresa);

                            if (!validarCodigoProyecto(worksheet.Cells[i, 2], conSQL, ref idProyecto))
                            {
                                objFunConSQL.doCerrarConexionSQL(conSQL);
                                break;
                            }
                            else
                            {
                                // idProy is set from the sheet, so the later header fill and the
                                // save use the project named in the file.
                                idProy = int.Parse(idProyecto);
                            }
                        }

                        if (i == 3)
                        {
                            if (!validarAlmacenProyecto(worksheet.Cells[i, 2], conSQL))
                            {
                                objFunConSQL.doCerrarConexionSQL(conSQL);
                                break;
                            }
                        }

                        if (i > 4)
                        {
                            // The first row with an empty or blank column A ends the data; later
                            // rows are ignored even if filled.
                            if (worksheet.Cells[i, 1].Value != null)
                            {
                                if (!worksheet.Cells[i, 1].Value.ToString().Trim().Equals(""))
                                {
                                    if (tipoPres == 1)
                                    {
                                        // Product rows need quantity (C), unit (D) and amount (F).
                                        // A row missing any of them is reported and skipped, and
                                        // reading continues.
                                        if (validarMovimientoProd(worksheet.Cells[i, 1], worksheet.Cells[i, 3], worksheet.Cells[i, 4], worksheet.Cells[i, 6]))
                                        {
                                            valCantTemp = 0;
                                            valMontTemp = 0;

                                            try
                                            {
                                                // Text that passed the blank check but still fails
                                                // to parse becomes 0 instead of aborting the import.
                                                valCantTemp = double.Parse(worksheet.Cells[i, 3].Value.ToString().Trim());
                                            }
                                            catch (Exception ex1)
                                            {
                                                valCantTemp = 0;
                                            }

                                            try
                                            {
                                                valMontTemp = double.Parse(worksheet.Cells[i, 6].Value.ToString().Trim());
                                            }
                                            catch (Exception ex1)
                                            {
                                                valMontTemp = 0;
                                            }

                                            // Ids and names stay 0 and empty until the lookup pass
                                            // below; the unit code from column D waits in CodUnd.
                                            dtMovPres.Rows.Add(0, 0, worksheet.Cells[i, 1].Value.ToString().Trim(), "", valCantTemp, 0, worksheet.Cells[i, 4].Value.ToString().Trim(), "", valMontTemp, 0);
                                        }
                                    }
                                    else if (tipoPres == 2)
                                    {
                                        // Classification rows need only the amount, which sits in
                                        // column B.
                                        if (validarMovimientoClas(worksheet.Cells[i, 1], worksheet.Cells[i, 2]))
                                        {
                                            valMontTemp = 0;

                                            try
                                            {
                                                valMontTemp = double.Parse(worksheet.Cells[i, 2].Value.ToString().Trim());
                                            }
                                            catch (Exception ex1)
                                            {
                                                valMontTemp = 0;
                                            }

                                            dtMovPres.Rows.Add(0, 0, worksheet.Cells[i, 1].Value.ToString().Trim(), "", 0, 0, "", "", valMontTemp, 0);
                                        }
                                    }
                                }
                                else
                                {
                                    break;
                                }  
                            }
                            else
                            {
                                break;
                            }
                        }
                    }

                    if (dtMovPres != null && dtMovPres.Rows.Count > 0)
                    {
                        DataTable dtTempDato = new DataTable();

                        // Second pass, on a fresh connection: resolves each code to an id, a name
                        // and a unit.
                        conSQL = objFunConSQL.doConexionSQLContabilidad(empresa);

                        foreach (DataRow row in dtMovPres.Rows)
                        {
                            if (tipoPres == 1)
                            {
                                // The unit is packed into one 'id/code/name' text, or '0/ / ' when
                                // no UNIDAD row has that code, and the fourth column is 1 only if
                                // the unit exists. Example: a unit with id 7 and code KG yields
                                // '7/KG/…', which is split below into id 7 and code KG.
                                dtTempDato = objFunSQL.getSelectQueryBusquedaGrid("PRODUCTOS_MATERIALES P",
                                    "P.IDPRODUCTOMATERIAL, P.NOMBRE, isnull((SELECT TOP 1 cast(UND.IDUNIDAD as varchar) + '/' + UND.CODIGO + '/' + UND.INFORMACION FROM UNIDAD UND WHERE UND.CODIGO = '" + row[6].ToString().Replace("'", "''") + "'), '0/ / '), case when exists(SELECT 1 FROM UNIDAD UND WHERE UND.CODIGO = '" + row[6].ToString().Replace("'", "''") + "') then 1 else 0 end",
                                    "P.CODIGO = '" + row[2].ToString().Replace("'", "''") + "'", conSQL);
                            }
                            else if (tipoPres == 2)
                            {
                                // Classifications have no unit, so a fixed '0/ / ' and existente 1
                                // are selected for every matching entry of the configured
                                // characteristic group.
                                StringBuilder tablas = new StringBuilder();
                                StringBuilder campos = new StringBuilder();
                                StringBuilder condicion = new StringBuilder();

                                tablas.AppendLine("LISTACARACTERISTICAS l");
                                tablas.AppendLine("INNER JOIN CARACTERISTICASPROD c");
                                tablas.AppendLine("ON l.IDCARPROD = c.IDCARPROD");
                                tablas.AppendLine("AND c.IDCARPROD > 0");
                                campos.AppendLine("l.IDLISTACARACT, l.INFORMACION, '0/ / ', 1");
                                condicion.AppendLine("l.INFORMACION IS NOT NULL");
                                condicion.AppendLine("AND l.IDCARPROD = " + idCarProd.ToString() + " AND l.INFORMACION = '" + row[2].ToString().Replace("'", "''") + "'");

                                dtTempDato = objFunSQL.getSelectQueryBusquedaGrid(tablas.ToString(), campos.ToString(), condicion.ToString(), conSQL);
                            }

                            // A code with no match keeps existente 0 and is dropped when rows are
                            // copied to the grid.
                            if (dtTempDato != null && dtTempDato.Rows.Count > 0)
                            {
                                var valSplit = dtTempDato.Rows[0][2].ToString().Split('/');

                                row[1] = int.Parse(dtTempDato.Rows[0][0].ToString());
                                row[3] = dtTempDato.Rows[0][1].ToString();
                                row[5] = int.Parse(valSplit[0]);
                                row[6] = valSplit[1].Trim();
                                row[7] = valSplit[2].Trim();
                                row[9] = int.Parse(dtTempDato.Rows[0][3].ToString());
                            }
                        }

                        // An import started without picking a project has only the idProy taken
                        // from the sheet, so the header labels are filled from it here.
                        if (lblNomProy.Text.Equals(""))
                        {
                            getInfoProy(conSQL);
                        }

                        objFunConSQL.doCerrarConexionSQL(conSQL);

                        // This local total counts only the rows added by this import, and is added
                        // to the field afterwards.
                        double totales = 0;
                        bool existeReg = false;

                        foreach (DataRow row in dtMovPres.Rows)
                        {
                            if (dgvMovProy.Rows.Count > 0)
                            {
                                foreach (DataGridViewRow rowD in dgvMovProy.Rows)
                                {
                                    // A row counts as already present when both its code (cell 2)
                                    // and unit id (cell 6) match a grid row. The flag is cleared
                                    // in the else branch, so it applies to one row at a time.
                                    if (row[2].ToString().Equals(rowD.Cells[2].Value.ToString()) && row[5].ToString().Equals(rowD.Cells[6].Value.ToString()))
                                    {
                                        existeReg = true;
                                    }
                                }
                            }

                            if (row[9].ToString().Equals("1") && !existeReg)
                            {
                                // The quantity goes into both the total and pending quantity
                                // cells, and the amount into both amount cells, so a new row
                                // starts fully pending.
                                dgvMovProy.Rows.Add(row[0], row[1], row[2].ToString(), row[3].ToString(), row[4], row[4], row[5], row[6].ToString(), row[7].ToString(), row[8], row[8]);

                                totales = totales + double.Parse(row[8].ToString());
                            }
                            else
                            {
                                existeReg = false;
                            }
                        }

                        // Imported rows cannot be edited in quantity or amount; only gray rows
                        // from the database stay editable after Modify.
                        foreach (DataGridViewRow rowD in dgvMovProy.Rows)
                        {
                            if (rowD.DefaultCellStyle.BackColor != Color.LightGray)
                            {
                                rowD.Cells[4].ReadOnly = true;
                                rowD.Cells[9].ReadOnly = true;
                            }
                        }

                        // The buttons switch to the save-or-cancel state only if the import added
                        // a positive amount. An import whose rows sum to 0 leaves the toolbar as
                        // it was.
                        if (totales > 0)
                        {
                            this.totales = this.totales + totales;
                            lblTotalPre.Text = Math.Round(this.totales, 2).ToString("$ #,##0.00");

                            tsbAgregar.Enabled = false;
                            tsbAceptar.Enabled = true;
                            cbAlmacen.Enabled = true;
                            btnProyecto.Enabled = false;

                            btnCancelar = true;
                            tsbCerrar.Text = "Cancelar";
                        }
                    }
                }
                else
                {
                    MessageBox.Show("El archivo seleccionado no tiene la estructura correcta para cargar el Presupuesto", "Movimientos Cambio Clasificación - Presupuestos PC", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex1)
            {
                MessageBox.Show("Ocurrio un error al intentar cargar los movimientos: " + ex1.Message, "Movimientos Cambio Clasificación - Presupuestos PC", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            carga = false;
        }

        /// <summary>
        /// Returns true when the layout is wrong. Row 1, column A must carry the title for the
        /// budget type, and row 2, column A must read 'Proyecto:'. Row 4 must hold the headers: for
        /// products 'Almacen:', 'Cantidad', 'Unidad' and 'Monto Total' in A, C, D and F; for
        /// classifications 'Descripción' and 'Monto Total' in A and B. Row 3 is not checked, the
        /// loop stops at row 5, and a sheet shorter than four rows skips the checks for the rows it
        /// lacks.
        /// </summary>
        private bool validarEstructuraDocumento(ExcelWorksheet worksheet)
        {
            bool errorDoc = false;

            for (int i = 1; i <= worksheet.Dimension.End.Row; i++)
            {
                // Proyecto
                if (i == 1)
                {
                    if (tipoPres == 1)
                    {
                        if (worksheet.Cells[i, 1].Value != null)
                        {
                            if (!(worksheet.Cells[i, 1].Value.ToString().Equals("PRESUPUESTOS PROYECTOS PC")))
                            {
                                errorDoc = true;
                                break;
                            }
                        }
                        else { errorDoc = true; break; }
                    }
                    else if (tipoPres == 2)
                    {
                        if (worksheet.Cells[i, 1].Value != null)
                        {
                            if (!(worksheet.Cells[i, 1].Value.ToString().Equals("CLASIFICACIONES PROYECTOS")))
                            {
                                errorDoc = true;
                                break;
                            }
                        }
                        else { errorDoc = true; break; }
                    }
                }

                if (i == 2)
                {
                    if (worksheet.Cells[i, 1].Value != null)
                    {
                        if (!(worksheet.Cells[i, 1].Value.ToString().Equals("Proyecto:")))
                        {
                            errorDoc = true;
                            break;
                        }
                    }
                    else { errorDoc = true; break; }
                }

                if (i == 4)
                {
                    // celda 1 para ambos tipos de Presupuestos
                    if (tipoPres == 1)
                    {
                        if (worksheet.Cells[i, 1].Value != null)
                        {
                            if (!worksheet.Cells[i, 1].Value.ToString().Equals("Almacen:"))
                            {
                                errorDoc = true;
                                break;
                            }
                        }
                        else { errorDoc = true; break; }

                        // celda 3 para Presupuestos de Productos
                        if (worksheet.Cells[i, 3].Value != null)
                        {
                            if (!worksheet.Cells[i, 3].Value.ToString().Equals("Cantidad"))
                            {
                                errorDoc = true;
                                break;
                            }
                        }
                        else { errorDoc = true; break; }

                        // celda 4 para Presupuestos de Productos (unidad)
                        if (worksheet.Cells[i, 4].Value != null)
                        {
                            if (!worksheet.Cells[i, 4].Value.ToString().Equals("Unidad"))
                            {
                                errorDoc = true;
                                break;
                            }
                        }
                        else { errorDoc = true; break; }
                    }
                    else
                    {
                        if (worksheet.Cells[i, 1].Value != null)
                        {
                            if (!worksheet.Cells[i, 1].Value.ToString().Equals("Descripción"))
                            {
                                errorDoc = true;
                                break;
                            }
                        }
                        else { errorDoc = true; break; }
                    }

                    // monto total (celda 6 en Productos, celda 2 en Clasificaciones)
                    if (tipoPres == 1)
                    {
                        if (worksheet.Cells[i, 6].Value != null)
                        {
                            if (!worksheet.Cells[i, 6].Value.ToString().Equals("Monto Total"))
                            {
                                errorDoc = true;
                                break;
                            }
                        }
                        else { errorDoc = true; break; }
                    }
                    else if (tipoPres == 2)
                    {
                        if (worksheet.Cells[i, 2].Value != null)
                        {
                            if (!worksheet.Cells[i, 2].Value.ToString().Equals("Monto Total"))
                            {
                                errorDoc = true;
                                break;
                            }
                        }
                        else { errorDoc = true; break; }
                    }
                }

                if (i == 5)
                {
                    break;
                }
            }

            return errorDoc;
        }

        /// <summary>
        /// With no project on screen (idProy 0), the sheet's code must name an open project that
        /// has no budget yet, and its id is returned through idProyecto. With a project shown, the
        /// trimmed code must equal txtCodProy exactly. Each failure shows a message and returns
        /// false.
        /// </summary>
        private bool validarCodigoProyecto(ExcelRangeBase ERB, SqlConnection conVCP, ref string idProyecto)
        {
            // Proyecto es nuevo
            idProyecto = "";

            if (idProy == 0)
            { 
                if (ERB.Value != null)
                {
                    if (!ERB.Value.ToString().Trim().Equals(""))
                    {
                        DataTable dt = new DataTable();

                        dt = objFunSQL.getSelectQueryBusquedaGrid("PROYECTOS", "IDPROYECTO, case when CERRADO = 1 then 'Si' else 'No' end as 'CERRADO'", "CODIGO = '" + ERB.Value.ToString().Trim().Replace("'", "''") + "'", conVCP);

                        if (dt != null && dt.Rows.Count > 0)
                        {
                            if (!(dt.Rows[0][1].ToString().Equals("Si")))
                            {
                                idProyecto = dt.Rows[0][0].ToString();
                            }
                            else
                            {
                                MessageBox.Show("El Proyecto ya se encuentra cerrado.", "Movimientos Cambio Clasificación - Presupuestos PC", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                            if (idProyecto.Equals(""))
                            {
                                return false;
                            }

                            // Any PRESUPUESTOPROY row for the project rejects the import; such a
                            // budget is changed through Modify instead.
                            int existe = 0;

                            existe = objFunSQL.getSelectQueryInt("PRESUPUESTOPROY", "IDPRESUPUESTOPROY", "IDPROYECTO = " + idProyecto, conVCP);

                            if (existe > 0)
                            {
                                idProyecto = "";
                                MessageBox.Show("El Proyecto ya cuenta con Presupuesto, para realizar cambios seleccione el Proyecto y realice las modificaciones necesarias.", "Movimientos Cambio Clasificación - Presupuestos PC", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return false;
                            }
                        }
                        else
                        {
                            MessageBox.Show("No se encontró registros con el código de Proyecto capturado", "Movimientos Cambio Clasificación - Presupuestos PC", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                    }
                    else
                    {
                        MessageBox.Show("El documento no te los datos del Proyecto.", "Movimientos Cambio Clasificación - Presupuestos PC", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("El documento no te los datos del Proyecto.", "Movimientos Cambio Clasificación - Presupuestos PC", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            else
            {
                // Preguntar si es el mismo Proyecto 
                if (ERB.Value != null)
                {
                    if (ERB.Value.ToString().Trim().Equals(txtCodProy.Text))
                    {
                        idProyecto = idProy.ToString();
                    }
                    else
                    {
                        MessageBox.Show("El documento no pertence al proyecto mostrado.", "Movimientos Cambio Clasificación - Presupuestos PC", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("El documento no pertence al proyecto mostrado.", "Movimientos Cambio Clasificación - Presupuestos PC", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// An empty or missing warehouse cell is accepted and sets the combo value to 0. A given
        /// name must match ALMACEN.INFORMACION exactly, or the import stops. After the if, the
        /// selection is set again to the same value.
        /// </summary>
        private bool validarAlmacenProyecto(ExcelRangeBase ERB, SqlConnection conVCP)
        {
            int idalmacen = 0;

            if (ERB.Value != null)
            {
                if (!ERB.Value.ToString().Trim().Equals(""))
                {
                    idalmacen = objFunSQL.getSelectQueryInt("ALMACEN", "IDALMACEN", "INFORMACION = '" + ERB.Value.ToString().Trim().Replace("'", "''") + "'", conVCP);

                    if (idalmacen > 0)
                    {
                        cbAlmacen.SelectedValue = idalmacen;
                    }
                    else
                    {
                        MessageBox.Show("No se encontró registros con el nombre de Almacén capturado", "Movimientos Cambio Clasificación - Presupuestos PC", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }
            }

            cbAlmacen.SelectedValue = idalmacen;

            return true;
        }

        /// <summary>
        /// Opens the comparison dialog for the project, passing 2 for product budgets and 4 for
        /// classifications. The dialog receives the open connection, which is closed afterwards
        /// only if it is still open.
        /// </summary>
        private void tsbDetalles_Click(object sender, EventArgs e)
        {
            int tipoComp = 0;

            if (tipoPres == 1)
                tipoComp = 2;
            else if (tipoPres == 2)
                tipoComp = 4;

            conSQL = objFunConSQL.doConexionSQLContabilidad(empresa);
            frmCompCot compTrans = new frmCompCot(idProy, conSQL, tipoComp);
            compTrans.ShowDialog();

            if (conSQL.State == ConnectionState.Open)
            {
                objFunConSQL.doCerrarConexionSQL(conSQL);
            }
        }

        private void chkbValidarPresupuesto_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only in modify mode: enables saving and marks the project flags for update. Outside
        /// modify mode, the checkbox value is still written when a new budget is saved.
        /// </summary>
        private void chkbValidarPresupuesto_Click(object sender, EventArgs e)
        {
            if (modificar)
            {
                tsbAceptar.Enabled = true;
                activarPresupuesto = true;
            }
        }

        /// <summary>
        /// Checks the quantity, unit and amount cells for null or blank. When several are missing,
        /// the last one checked names the message (amount over unit over quantity). Returns false
        /// after showing the row's code.
        /// </summary>
        private bool validarMovimientoProd(ExcelRangeBase ERB0, ExcelRangeBase ERB1, ExcelRangeBase ERB2, ExcelRangeBase ERB3)
        {
            string errVal = "";

            if (ERB1.Value != null)
            {
                if (ERB1.Value.ToString().Trim().Equals(""))
                {
                    errVal = "Cantidad";
                }
            }
            else { errVal = "Cantidad"; }

            if (ERB2.Value != null)
            {
                if (ERB2.Value.ToString().Trim().Equals(""))
                {
                    errVal = "Unidad";
                }
            }
            else { errVal = "Unidad"; }

            if (ERB3.Value != null)
            {
                if (ERB3.Value.ToString().Trim().Equals(""))
                {
                    errVal = "Monto Total";
                }
            }
            else { errVal = "Monto Total"; }

            if (!errVal.Equals(""))
            {
                MessageBox.Show("El valor: <" + errVal + "> es requerido en el reglon: <" + ERB0.Value.ToString().Trim() + ">", "Movimientos Cambio Clasificación - Presupuestos PC", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same check for classification rows, where only the amount is required.
        /// </summary>
        private bool validarMovimientoClas(ExcelRangeBase ERB0, ExcelRangeBase ERB1)
        {
            string errVal = "";

            if (ERB1.Value != null)
            {
                if (ERB1.Value.ToString().Trim().Equals(""))
                {
                    errVal = "Monto Total";
                }
            }
            else { errVal = "Monto Total"; }

            if (!errVal.Equals(""))
            {
                MessageBox.Show("El valor: <" + errVal + "> es requerido en la línea: <" + ERB0.Value.ToString().Trim() + ">", "Movimientos Cambio Clasificación - Presupuestos PC", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            return true;
        }

        // Función para convertir archivos xls en archivos xlsx
        private string Convertx(string ruta)
        {
            // Uses Excel automation to save a copy beside the source with an 'x' appended, so
            // 'plan.xls' becomes 'plan.xlsx', and returns that path. Excel must be installed for
            // the interop call.
            Excel.Application excelApp = new Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook wbNew = excelApp.Workbooks.Open(ruta);
            wbNew.SaveAs(ruta + @"x", Excel.XlFileFormat.xlOpenXMLWorkbook, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            wbNew.Close();
            excelApp.Quit();

            return ruta + @"x";
        }

        /// <summary>
        /// Writes the grid to the database. In modify mode it updates the warehouse and, if asked,
        /// the project flags, then updates gray rows and inserts new ones. Otherwise it reuses or
        /// creates the PRESUPUESTOPROY header and inserts every row. New detail ids continue from
        /// MAX(IDDET), and the method ends by pressing Cerrar.
        /// </summary>
        private void guardarPresupuesto()
        {
            StringBuilder queryT = new StringBuilder();
            int idPreProy = 0;
            int idDet = 0;
            double montTemp = 0;
            double pendTemp = 0;

            conSQL = objFunConSQL.doConexionSQLContabilidad(empresa);

            // Ya existe
            if (modificar)
            {
                idPreProy = objFunSQL.getSelectQueryInt("PRESUPUESTOPROY", "IDPRESUPUESTOPROY", "IDPROYECTO = " + idProy.ToString(), conSQL);
                // New IDDET values are MAX + 1, MAX + 2 and so on in grid order; with MAX 120, two
                // new rows get 121 and 122.
                idDet = objFunSQL.getSelectQueryInt("DETALLEMOV", "MAX(IDDET)", "", conSQL);

                if (cbAlmacen.SelectedValue != null)
                    objFunSQL.setUpdateQuery("PRESUPUESTOPROY", "IDALMACEN = " + cbAlmacen.SelectedValue.ToString(), "IDPRESUPUESTOPROY = " + idPreProy.ToString(), conSQL);

                // Sets tienePresupuesto so the next getPresProy loads this budget, and copies the
                // warehouse and the validation choice to the project. A null selection writes 0.
                if (activarPresupuesto)
                {
                    queryT.Clear();
                    queryT.AppendLine("UPDATE");
                    queryT.AppendLine("PROYECTOS");
                    queryT.AppendLine("SET tienePresupuesto = 1,");
                    queryT.AppendLine("IDALMACEN = " + (cbAlmacen.SelectedValue ?? 0).ToString() + ",");
                    queryT.AppendLine(string.Format("VALIDAR = {0}", Convert.ToInt32(chkbValidarPresupuesto.Checked)));
                    queryT.AppendLine("WHERE");
                    queryT.AppendLine("IDPROYECTO = " + idProy.ToString());

                    objFunSQL.setUpdateQuery(queryT.ToString(), conSQL);
                }

                // Presupuesto se modifica
                if (modificarPresupuesto)
                {
                    foreach (DataGridViewRow row in dgvMovProy.Rows)
                    {
                        if (row.DefaultCellStyle.BackColor == Color.LightGray)
                        {
                            // modCelda is shared by all rows, so once any cell was edited, every
                            // gray row is rewritten with its current values.
                            if (modCelda)
                            {
                                // Each stored pending value is the new value minus the snapshot's
                                // difference between value and pending. Example: snapshot quantity
                                // 100 and pending 30 differ by 70, so a new quantity of 120 stores
                                // 50 as GASTADO_PEND. Amounts use snapshot entries [3] and [4] the
                                // same way to produce MONTO_TOTAL.
                                montTemp = validarPendGuardar(int.Parse(row.Cells[0].Value.ToString()), double.Parse(row.Cells[4].Value.ToString()), true);
                                pendTemp = validarPendGuardar(int.Parse(row.Cells[0].Value.ToString()), double.Parse(row.Cells[9].Value.ToString()), false);

                                // Currency signs are stripped from the amount text before it is
                                // placed into the SQL.
                                objFunSQL.setUpdateQuery("DETALLEMOV", "CANTIDAD_TOTAL_PEND = " + row.Cells[4].Value.ToString() + ", GASTADO_PEND = " + montTemp.ToString()
                                + ", MONTO_TOTAL_PEND = " + row.Cells[9].Value.ToString().Replace("$", "") + ", MONTO_TOTAL = " + pendTemp.ToString().Replace("$", "")
                                + ", USUARIO = " + idUsuario.ToString() + ", FECHA = '" + DateTime.Today.ToString(formatoSQL) + "'", "IDDET = " + row.Cells[0].Value.ToString(), conSQL);
                            }
                        }
                        else
                        {
                            // insertar
                            idDet++;

                            // Non-gray rows came from an import during modify mode, and are
                            // inserted under the existing header.
                            objFunSQL.setInsertQuery("DETALLEMOV", "IDDET,IDMOV,IDPRODUCTO,IDUNIDAD,CANTIDAD,CANTIDAD_TOTAL_PEND,"
                                + "MONTO_TOTAL_PEND,MONTO_TOTAL,USUARIO,FECHA",
                                idDet.ToString() + "," + idPreProy.ToString() + "," + row.Cells[1].Value.ToString() + "," + row.Cells[6].Value.ToString() + "," + row.Cells[4].Value.ToString() + ","
                                + row.Cells[4].Value.ToString() + "," + row.Cells[9].Value.ToString() + "," + row.Cells[9].Value.ToString() + ","
                                + idUsuario.ToString() + ",'" + DateTime.Today.ToString(formatoSQL) + "'", conSQL);
                        }

                    }
                }

                // Cleared so that a later save rewrites gray rows only after another edit.
                modCelda = false;
            }
            else // Se agrega
            {
                queryT.Clear();
                queryT.AppendLine("SELECT");
                queryT.AppendLine("*");
                queryT.AppendLine("FROM");
                queryT.AppendLine("PRESUPUESTOPROY");
                queryT.AppendLine("WHERE");
                queryT.AppendLine(string.Format("IDPROYECTO = {0}", idProy));

                // An existing header for the project is reused; otherwise one is created with id
                // MAX(IDPRESUPUESTOPROY) + 1.
                DataTable dtTemp = objFunSQL.getSelectQueryBusquedaGrid(queryT.ToString(), conSQL);

                // Ya existe
                if (dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    idPreProy = Convert.ToInt32(dtTemp.Rows[0][0]);
                }
                else // Pendiente (Falta guardar cabecera)
                {
                    idPreProy = objFunSQL.getSelectQueryInt("PRESUPUESTOPROY", "MAX(IDPRESUPUESTOPROY)", "", conSQL);
                    idPreProy++;

                    queryT.Clear();
                    queryT.AppendLine("INSERT INTO");
                    queryT.AppendLine("PRESUPUESTOPROY(IDPRESUPUESTOPROY,");
                    queryT.AppendLine("IDPROYECTO,");
                    queryT.AppendLine("USUARIO,");
                    queryT.AppendLine("FECHA,");
                    queryT.AppendLine("ESTATUS,");
                    queryT.AppendLine("IDALMACEN,");
                    queryT.AppendLine("tipoPresupuesto,");
                    queryT.AppendLine("VALIDAR)");
                    queryT.AppendLine("VALUES");
                    queryT.AppendLine(string.Format("({0},", idPreProy));
                    queryT.AppendLine(string.Format("{0},", idProy));
                    queryT.AppendLine(string.Format("{0},", idUsuario));
                    queryT.AppendLine("'" + DateTime.Today.ToString(formatoSQL) + "',");
                    // ESTATUS starts at 0, and the warehouse is written as 0 when none is
                    // selected.
                    queryT.AppendLine("0, " + (cbAlmacen.SelectedValue ?? 0).ToString() + ",");
                    queryT.AppendLine(string.Format("{0},", tipoPres));
                    queryT.AppendLine(string.Format("{0})", Convert.ToInt32(chkbValidarPresupuesto.Checked)));

                    objFunSQL.setUpdateQuery(queryT.ToString(), conSQL);
                }

                // The project is flagged as budgeted, so getPresProy loads these rows next time.
                queryT.Clear();
                queryT.AppendLine("UPDATE");
                queryT.AppendLine("PROYECTOS");
                queryT.AppendLine("SET tienePresupuesto = 1,");
                queryT.AppendLine(string.Format("VALIDAR = {0}", Convert.ToInt32(chkbValidarPresupuesto.Checked)));
                queryT.AppendLine("WHERE");
                queryT.AppendLine("IDPROYECTO = " + idProy.ToString());
                objFunSQL.setUpdateQuery(queryT.ToString(), conSQL);

                idDet = objFunSQL.getSelectQueryInt("DETALLEMOV", "MAX(IDDET)", "", conSQL);

                // In this path every grid row is inserted as a new detail under idPreProy.
                foreach (DataGridViewRow row in dgvMovProy.Rows)
                {
                    idDet++;

                    objFunSQL.setInsertQuery("DETALLEMOV", "IDDET,IDMOV,IDPRODUCTO,IDUNIDAD,CANTIDAD,CANTIDAD_TOTAL_PEND,"
                                + "MONTO_TOTAL_PEND,MONTO_TOTAL,USUARIO,FECHA",
                                idDet.ToString() + "," + idPreProy.ToString() + "," + row.Cells[1].Value.ToString() + "," + row.Cells[6].Value.ToString() + "," + row.Cells[4].Value.ToString() + ","
                                + row.Cells[4].Value.ToString() + "," + row.Cells[9].Value.ToString() + "," + row.Cells[9].Value.ToString() + ","
                                + idUsuario.ToString() + ",'" + DateTime.Today.ToString(formatoSQL) + "'", conSQL);
                }
            }

            objFunConSQL.doCerrarConexionSQL(conSQL);

            // Pressing Cerrar resets the form while btnCancelar is set, and closes it otherwise.
            tsbCerrar.PerformClick();
        }

        /// <summary>
        /// Empties the grid by deleting row 0 as many times as there were rows, after marking
        /// columns 4 and 8 read-only.
        /// </summary>
        private void limpiarDGV()
        {
            dgvMovProy.Columns[4].ReadOnly = true;
            dgvMovProy.Columns[8].ReadOnly = true;

            for (int i = dgvMovProy.RowCount, j = 0; j <= (i - 1); j++)
            {
                dgvMovProy.Rows.RemoveAt(0);
            }
        }

        /// <summary>
        /// Returns the new value minus the snapshot's difference between value and pending for the
        /// given row id, and warns with that difference when the result is negative. Example:
        /// quantity 100 and pending 30 with a new value of 50 give 50 - 70 = -20, and the message
        /// shows 70 in the column's format. An id absent from cantMont returns 0.
        /// </summary>
        private double validarPendientes(int idRegMov, double cantidad, bool cantTotal)
        {
            double catTempPend = 0;
            string idMovT = "";

            for (int i = 0; i <= (cantMont.GetLength(0) - 1); i++)
            {
                if (cantMont[i, 0] == idRegMov)
                {
                    if (cantTotal)
                    {
                        catTempPend = cantMont[i, 1] - cantMont[i, 2];
                        idMovT = catTempPend.ToString(dgvMovProy.Columns[4].DefaultCellStyle.Format);
                        catTempPend = cantidad - catTempPend;
                    }
                    else
                    {
                        catTempPend = cantMont[i, 3] - cantMont[i, 4];
                        idMovT = catTempPend.ToString(dgvMovProy.Columns[9].DefaultCellStyle.Format);
                        catTempPend = cantidad - catTempPend;
                    }
                }
            }

            if (catTempPend < 0)
            {
                MessageBox.Show("El valor es mayor a la cantidad disponible: " + idMovT, "Movimientos Cambio Clasificación - Presupuestos PC", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return catTempPend;
        }

        /// <summary>
        /// Same arithmetic as validarPendientes, without the message; guardarPresupuesto uses it to
        /// compute the stored pending values.
        /// </summary>
        private double validarPendGuardar(int idRegMov, double cantidad, bool cantTotal)
        {
            double catTempPend = 0;

            for (int i = 0; i <= (cantMont.GetLength(0) - 1); i++)
            {
                if (cantMont[i, 0] == idRegMov)
                {
                    if (cantTotal)
                    {
                        catTempPend = cantMont[i, 1] - cantMont[i, 2];
                        catTempPend = cantidad - catTempPend;
                    }
                    else
                    {
                        catTempPend = cantMont[i, 3] - cantMont[i, 4];
                        catTempPend = cantidad - catTempPend;
                    }
                }
            }

            return catTempPend;
        }

        /// <summary>
        /// Outside programmatic fills, choosing a warehouse other than the saved one enables
        /// Aceptar. Picking the saved one again does not disable it.
        /// </summary>
        private void cbAlmacen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!cargaCBAlmacen)
            {
                if (!(cbAlmacen.SelectedIndex == -1))
                {
                    // Esto se hará en modificar este valor si sufre algún cambio 
                    if (!(idAlmTemp.Equals(cbAlmacen.SelectedValue.ToString())))
                    {
                        tsbAceptar.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the entry must be rejected: empty, not a number, leaving a negative
        /// pending value, or zero. The pending check runs first, so a zero that would go negative
        /// gets the pending message rather than the zero message.
        /// </summary>
        private bool validarCampo(string campo, string idRegMov, bool cantOTotal)
        {
            if (campo == "")
            {
                MessageBox.Show("No se permiten campos vacíos", "Movimientos Cambio Clasificación - Presupuestos PC", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            else
            {
                try
                {
                    double valCampo = double.Parse(campo);

                    if (!(validarPendientes(int.Parse(idRegMov), valCampo, cantOTotal) < 0))
                    {
                        if (valCampo == 0)
                        {
                            MessageBox.Show("Debe ingresar un valor mayor a 0", "Movimientos Cambio Clasificación - Presupuestos PC", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
                catch
                {
                    MessageBox.Show("El valor ingresado no es validó, Verifique el formato y nuevamente", "Movimientos Cambio Clasificación - Presupuestos PC", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Recomputes the footer as the sum of every row's amount in cell 9, rounded to two
        /// decimals. The totales field is left unchanged.
        /// </summary>
        private void calcularPresupuesto()
        {
            double valTempPend = 0;

            foreach (DataGridViewRow row in dgvMovProy.Rows)
            {
                valTempPend = valTempPend + double.Parse(row.Cells[9].Value.ToString());
            }

            lblTotalPre.Text = Math.Round(valTempPend, 2).ToString("$ #,##0.00");
        }

        /// <summary>
        /// Enters modify mode. It re-enables import for appending rows, unlocks the quantity and
        /// amount cells, and snapshots every row's values into cantMont for the pending checks.
        /// </summary>
        private void tsbModificar_Click(object sender, EventArgs e)
        {
            chkbValidarPresupuesto.Enabled = true;
            modificar = true;
            tsbDetalles.Visible = false;

            tsbAgregar.Enabled = true;
            tsbModificar.Enabled = false;

            btnProyecto.Enabled = false;
            cbAlmacen.Enabled = true;
            btnCancelar = true;
            tsbCerrar.Text = "Cancelar";

            // The snapshot is taken before any edit, so validation and saving always compare
            // against the values as loaded.
            cantMont = new double[dgvMovProy.Rows.Count, 5];

            int i = 0;

            foreach (DataGridViewRow row in dgvMovProy.Rows)
            {
                cantMont[i, 0] = double.Parse(row.Cells[0].Value.ToString());
                cantMont[i, 1] = double.Parse(row.Cells[4].Value.ToString());
                cantMont[i, 2] = double.Parse(row.Cells[5].Value.ToString());

                cantMont[i, 3] = double.Parse(row.Cells[9].Value.ToString());
                cantMont[i, 4] = double.Parse(row.Cells[10].Value.ToString());

                row.Cells[4].Style.BackColor = Color.White;
                row.Cells[4].ReadOnly = false;

                row.Cells[5].ReadOnly = false;

                row.Cells[9].Style.BackColor = Color.White;
                row.Cells[9].ReadOnly = false;

                row.Cells[10].ReadOnly = false;

                i++;
            }
        }

        /// <summary>
        /// Filter index 2 preselects .xlsx. modificarPresupuesto is set after any import attempt on
        /// an existing file, even one that added no rows.
        /// </summary>
        private void tsbAgregar_Click(object sender, EventArgs e)
        {
            string valImport = "";
            OpenFileDialog importFile = new OpenFileDialog();
            importFile.InitialDirectory = @"C:\";
            importFile.Filter = "Archivo Excel (93-2003)|*.xls|Archivo Excel (>2007)|*.xlsx";
            importFile.FilterIndex = 2;
            importFile.RestoreDirectory = true;

            if (importFile.ShowDialog() == DialogResult.OK)
            {
                valImport = importFile.FileName;

                if (File.Exists(valImport))
                {
                    cargarArchivo(valImport);
                    modificarPresupuesto = true;
                }
                else
                {
                    MessageBox.Show("No se pudo cargar los datos de presupuestos, archivo no encontrado", "Movimientos Cambio Clasificación - Presupuestos PC", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("No se pudo cargar los datos de presupuestos, intente nuevamente.", "Movimientos Cambio Clasificación - Presupuestos PC", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Saving goes ahead only after confirmation, and only while the last cell validation
        /// passed.
        /// </summary>
        private void tsbAceptar_Click(object sender, EventArgs e)
        {
            DialogResult resultado = MessageBox.Show("¿Desea guardar la información de Presupuestos? " +
                                                    "\n ¡Nota! el proceso demorará unos minutos", 
                                                    "Movimientos Cambio Clasificación - Presupuestos PC", MessageBoxButtons.YesNo);

            if (resultado == DialogResult.Yes)
            {
                if (dgvMovProy.Rows.Count > 0)
                    dgvMovProy.Rows[0].Cells[2].Selected = true;

                if (contProceso)
                    guardarPresupuesto();
            }
        }

        /// <summary>
        /// In cancel mode it clears the project, flags, labels, total and grid and returns the
        /// toolbar to the add-only state; otherwise it closes the form.
        /// </summary>
        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            if (btnCancelar)
            {
                modificarPresupuesto = false;
                activarPresupuesto = false;

                modificar = false;
                idProy = 0;
                cbAlmacen.SelectedIndex = -1;
                txtCodProy.Text = "";
                lblNomProy.Text = "";
                lblFechaIni.Text = "";
                lblFechaFin.Text = "";
                chkCerrado.Checked = false;
                btnProyecto.Enabled = true;
                cbAlmacen.Enabled = false;
                totales = 0;
                lblTotalPre.Text = "$ 0.00";
                idAlmTemp = "";

                btnCancelar = false;
                tsbCerrar.Text = "Cerrar";

                tsbAgregar.Enabled = true;
                tsbAceptar.Enabled = false;
                tsbModificar.Enabled = false;
                chkbValidarPresupuesto.Enabled = false;
                
                limpiarDGV();
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Opens the paged budget search (mode 3 for products, 4 for classifications). A chosen
        /// nonzero id clears the grid and total and loads the project through getPresProy, and
        /// Aceptar is enabled when no saved rows were loaded.
        /// </summary>
        private void btnProyecto_Click(object sender, EventArgs e)
        {
            frmConsultaPaginado FCP;

            if (tipoPres == 1)
            {
                FCP = new frmConsultaPaginado(empresa, "PRESUPUESTOS", 3, false);
                FCP.tslTituloVentana.Text = "PRESUPUESTOS";
            }
            else
            {
                FCP = new frmConsultaPaginado(empresa, "PRESUPUESTOS", 4, false);
                FCP.tslTituloVentana.Text = "PRESUPUESTOS";
            }

            if (FCP.ShowDialog() == DialogResult.OK)
            {
                idProy = FCP.getId();

                if (idProy != 0)
                {
                    txtCodProy.Text = FCP.getCodigo();
                    lblNomProy.Text = FCP.getNombre();

                    bool val = FCP.validaProyecto;

                    chkbValidarPresupuesto.Checked = val;

                    limpiarDGV();

                    totales = 0;
                    lblTotalPre.Text = "$ 0.00";

                    conSQL = objFunConSQL.doConexionSQLContabilidad(empresa);
                    
                    getPresProy(conSQL);

                    objFunConSQL.doCerrarConexionSQL(conSQL);

                    btnCancelar = true;

                    if (dgvMovProy.Rows.Count == 0)
                    {
                        tsbAceptar.Enabled = true;
                    }

                    tsbCerrar.Text = "Cancelar";
                    chkbValidarPresupuesto.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Only editable cells are checked: column 4 only for product budgets, column 9 always. A
        /// rejected value keeps focus in the cell and blocks saving through contProceso.
        /// </summary>
        private void dgvMovProy_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (dgvMovProy.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly == false)
            {
                int iCol = dgvMovProy.CurrentCell.ColumnIndex;

                if (iCol == 4)
                {
                    if (tipoPres == 1)
                    {
                        e.Cancel = validarCampo(e.FormattedValue.ToString(), dgvMovProy.Rows[e.RowIndex].Cells[0].Value.ToString(), true);
                        contProceso = !e.Cancel;
                    }
                }                    
                else if (iCol == 9)
                {
                    e.Cancel = validarCampo(e.FormattedValue.ToString(), dgvMovProy.Rows[e.RowIndex].Cells[0].Value.ToString(), false);
                    contProceso = !e.Cancel;
                }
            }
        }
        
        /// <summary>
        /// In modify mode, entering an amount cell refreshes the footer total from the grid.
        /// </summary>
        private void dgvMovProy_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (modificar)
            {
                if (e.ColumnIndex == 9)
                {
                    calcularPresupuesto();
                }
            }
        }

        /// <summary>
        /// Rounds an edited quantity to the company's decimals (product budgets) and any other
        /// edited value to 2, so 12.3456 becomes 12.35 with two decimals. It then marks the budget
        /// for saving.
        /// </summary>
        private void dgvMovProy_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (modificar)
            {
                if (e.ColumnIndex == 4 || e.ColumnIndex == 9)
                {
                    modCelda = true;
                    int noDec = 2;
                    double cantTemp = 0;

                    cantTemp = double.Parse(dgvMovProy.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());

                    if (tipoPres == 1)
                    {
                        if (e.ColumnIndex == 4)
                        {
                            noDec = decimalesCant;
                        }
                    }
                    
                    dgvMovProy.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Math.Round(cantTemp, noDec);

                    tsbAceptar.Enabled = true;
                    modificarPresupuesto = true;
                }
            }
        }
    }
}
