/*
 * Builds the column layouts of the two grids on the quote-capture form and composes SQL expression
 * text for tax, retention and discount percentages. The quotes-list grid is rebuilt from scratch
 * with fixed names, value types and visibility. The detail grid is also rebuilt, but ten of its
 * column pairs and the matching labels take their text from the rows of nomImpRetDesc, so that
 * table must hold at least ten rows before the detail layout runs. camposImpRetDesc reads numeric
 * codes from arrImpRet and turns them into scalar subqueries or CASE expressions, passing product
 * and provider ids through valorIdSql first. Both layout methods clear their grid, so any rows
 * already shown are lost when they run.
 */
using CrystalDecisions.CrystalReports.Engine;
using Microsoft.Reporting.WinForms;
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmCapturaCotizacion : Form
    {
        #region DEFINICIONES

        /// <summary>
        /// Rebuilds dgvCotizaciones as a 20-column text grid. Columns are addressed by position, so
        /// the index given to each one here fixes where its value is written and read. Hidden
        /// columns keep their values in the row without showing them.
        /// </summary>
        private void ConfiguracionTablaDGVCotizaciones()
        {
            // These style objects belong to the grid itself, so setting Font on them changes the
            // grid directly. Headers get a bold copy of the grid's font, and cells and row headers
            // get a regular copy.
            DataGridViewCellStyle columnHeaderStyles1 = dgvCotizaciones.ColumnHeadersDefaultCellStyle;
            columnHeaderStyles1.Font = new Font(dgvCotizaciones.Font, FontStyle.Bold);

            DataGridViewCellStyle cellStyles1 = dgvCotizaciones.DefaultCellStyle;
            cellStyles1.Font = new Font(dgvCotizaciones.Font, FontStyle.Regular);

            DataGridViewCellStyle fontRows = dgvCotizaciones.RowHeadersDefaultCellStyle;
            fontRows.Font = new Font(dgvCotizaciones.Font, FontStyle.Regular);

            // Clearing rows and columns first lets the method run again without stacking a second
            // set of 20 columns on top of the first.
            dgvCotizaciones.Rows.Clear();
            dgvCotizaciones.Columns.Clear();

            // On an empty grid, ColumnCount adds 20 text-box columns at indices 0 to 19, which the
            // following lines name and style in order.
            dgvCotizaciones.ColumnCount = 20;
            dgvCotizaciones.Columns[0].Name = "IdItem";
            dgvCotizaciones.Columns[0].Visible = false;

            // With ValueType int, cells in this column format and parse as integers.
            // DisplayedCells sizes the width to the content of the rows currently visible.
            dgvCotizaciones.Columns[1].Name = "Id"; dgvCotizaciones.Columns[1].ValueType = typeof(int);
            dgvCotizaciones.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvCotizaciones.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dgvCotizaciones.Columns[2].Name = "Folio";
            dgvCotizaciones.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvCotizaciones.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            // Fecha is typed as DateTime, so an edited value is parsed back as a date rather than
            // kept as text.
            dgvCotizaciones.Columns[3].Name = "Fecha"; dgvCotizaciones.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; dgvCotizaciones.Columns[3].ValueType = typeof(DateTime);
            dgvCotizaciones.Columns[4].Name = "Cliente"; dgvCotizaciones.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Cliente sizes to its header text only, so long client names are clipped instead of
            // widening the column.
            dgvCotizaciones.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dgvCotizaciones.Columns[5].Name = "Proyecto"; dgvCotizaciones.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvCotizaciones.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dgvCotizaciones.Columns[6].Name = "No. de Requisición/Cotización"; dgvCotizaciones.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvCotizaciones.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

            dgvCotizaciones.Columns[7].Name = "Cargo por Servicio"; dgvCotizaciones.Columns[7].Visible = false;
            dgvCotizaciones.Columns[8].Name = "IVA"; dgvCotizaciones.Columns[8].Visible = false;
            dgvCotizaciones.Columns[9].Name = "Total"; dgvCotizaciones.Columns[9].Visible = false;
            // With ValueType double and format N2, a stored double such as 15.5 displays as 15.50.
            // A value stored as a string is shown as it is, without this formatting.
            dgvCotizaciones.Columns[10].Name = "Porcentaje Utilidad"; dgvCotizaciones.Columns[10].ValueType = typeof(double); dgvCotizaciones.Columns[10].DefaultCellStyle.Format = "N2";
            dgvCotizaciones.Columns[10].Visible = true;
            dgvCotizaciones.Columns[11].Name = "Estatus"; dgvCotizaciones.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvCotizaciones.Columns[11].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells; dgvCotizaciones.Columns[11].Visible = true;
            dgvCotizaciones.Columns[12].Name = "Importe"; dgvCotizaciones.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvCotizaciones.Columns[12].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells; dgvCotizaciones.Columns[12].Visible = true;
            dgvCotizaciones.Columns[13].Name = "Importe Util"; dgvCotizaciones.Columns[13].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvCotizaciones.Columns[13].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells; dgvCotizaciones.Columns[13].Visible = false;
            dgvCotizaciones.Columns[14].Name = "IdProyecto"; dgvCotizaciones.Columns[14].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvCotizaciones.Columns[14].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells; dgvCotizaciones.Columns[14].Visible = false;
            dgvCotizaciones.Columns[15].Name = "IdCliente"; dgvCotizaciones.Columns[15].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvCotizaciones.Columns[15].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells; dgvCotizaciones.Columns[15].Visible = false;
            dgvCotizaciones.Columns[16].Name = "InversiónEnDólares"; dgvCotizaciones.Columns[16].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvCotizaciones.Columns[16].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells; dgvCotizaciones.Columns[16].Visible = true;
            dgvCotizaciones.Columns[17].Name = "UsuarioCreador"; dgvCotizaciones.Columns[17].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvCotizaciones.Columns[17].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells; dgvCotizaciones.Columns[17].Visible = true;
            dgvCotizaciones.Columns[18].Name = "Almacén Principal"; dgvCotizaciones.Columns[18].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvCotizaciones.Columns[18].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells; dgvCotizaciones.Columns[18].Visible = true;
            dgvCotizaciones.Columns[19].Name = "IdAlmacénPpal"; dgvCotizaciones.Columns[19].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvCotizaciones.Columns[19].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells; dgvCotizaciones.Columns[19].Visible = false;
        }

        /// <summary>
        /// Rebuilds dgvDetalle with 35 text columns and then inserts cbAlmacenes at position 30, so
        /// the finished grid has 36 columns. nomImpRetDesc must have at least ten rows. With fewer,
        /// reading Rows[n] throws partway through and leaves the grid only partly configured.
        /// </summary>
        private void ConfiguracionTablaDGVCotizacionDetalle()
        {
            dgvDetalle.Rows.Clear();
            dgvDetalle.Columns.Clear();

            // Creates text columns 0 to 34. Their indices hold only until the insertion at 30
            // below.
            dgvDetalle.ColumnCount = 35;

            dgvDetalle.Columns[0].Name = "ID";
            dgvDetalle.Columns[0].Visible = false;
            dgvDetalle.Columns[1].Name = "Codígo";
            // Columns 1 to 4, 6, 9 and 23 are made read-only. Marca and Proveedor get no such
            // setting, so they keep the editable default.
            dgvDetalle.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft; dgvDetalle.Columns[1].ReadOnly = true;
            dgvDetalle.Columns[1].Visible = false;
            dgvDetalle.Columns[2].Name = "Categoría";
            dgvDetalle.Columns[2].ReadOnly = true;
            dgvDetalle.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvDetalle.Columns[3].Name = "Nombre";
            dgvDetalle.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvDetalle.Columns[3].ReadOnly = true;
            dgvDetalle.Columns[4].Name = "No. Parte";
            dgvDetalle.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvDetalle.Columns[4].ReadOnly = true;
            dgvDetalle.Columns[5].Name = "Marca";
            dgvDetalle.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvDetalle.Columns[6].Name = "Unidad";
            dgvDetalle.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvDetalle.Columns[6].ReadOnly = true;
            dgvDetalle.Columns[7].Name = "Id Categoría";
            dgvDetalle.Columns[7].Visible = false;
            dgvDetalle.Columns[8].Name = "Proveedor";
            dgvDetalle.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvDetalle.Columns[9].Name = "Costo F.";
            dgvDetalle.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvDetalle.Columns[9].ReadOnly = true;
            // Rows 0 to 9 of nomImpRetDesc each name one pair of columns plus one label. The even
            // column (10, 12, … 28) gets the trimmed name followed by "%", the next odd column
            // gets the plain name, and the label gets the name followed by " (%)". For a row text
            // of "IVA ", the results are column 10 "IVA%", column 11 "IVA" and lblIVA "IVA (%)".
            dgvDetalle.Columns[10].Name = nomImpRetDesc.Rows[0][0].ToString().Trim() + "%";
            dgvDetalle.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            lblIVA.Text = nomImpRetDesc.Rows[0][0].ToString().Trim() + " (%)";
            dgvDetalle.Columns[11].Name = nomImpRetDesc.Rows[0][0].ToString().Trim();
            dgvDetalle.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvDetalle.Columns[12].Name = nomImpRetDesc.Rows[1][0].ToString().Trim() + "%";
            dgvDetalle.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            lblImp2.Text = nomImpRetDesc.Rows[1][0].ToString().Trim() + " (%)";
            dgvDetalle.Columns[13].Name = nomImpRetDesc.Rows[1][0].ToString().Trim();
            dgvDetalle.Columns[13].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvDetalle.Columns[14].Name = nomImpRetDesc.Rows[2][0].ToString().Trim() + "%";
            dgvDetalle.Columns[14].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            lblImp3.Text = nomImpRetDesc.Rows[2][0].ToString().Trim() + " (%)";
            dgvDetalle.Columns[15].Name = nomImpRetDesc.Rows[2][0].ToString().Trim();
            dgvDetalle.Columns[15].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvDetalle.Columns[16].Name = nomImpRetDesc.Rows[3][0].ToString().Trim() + "%";
            dgvDetalle.Columns[16].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            lblRetISR.Text = nomImpRetDesc.Rows[3][0].ToString().Trim() + " (%)";
            // Unlike the other pairs, column 17 is given no alignment, so it keeps the grid's
            // default.
            dgvDetalle.Columns[17].Name = nomImpRetDesc.Rows[3][0].ToString().Trim();
            dgvDetalle.Columns[18].Name = nomImpRetDesc.Rows[4][0].ToString().Trim() + "%";
            dgvDetalle.Columns[18].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            lblRetIVA.Text = nomImpRetDesc.Rows[4][0].ToString().Trim() + " (%)";
            dgvDetalle.Columns[19].Name = nomImpRetDesc.Rows[4][0].ToString().Trim();
            dgvDetalle.Columns[19].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvDetalle.Columns[20].Name = nomImpRetDesc.Rows[5][0].ToString().Trim() + "%";
            dgvDetalle.Columns[20].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            lblDescuento.Text = nomImpRetDesc.Rows[5][0].ToString().Trim() + " (%)";
            dgvDetalle.Columns[21].Name = nomImpRetDesc.Rows[5][0].ToString().Trim();
            dgvDetalle.Columns[21].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvDetalle.Columns[22].Name = nomImpRetDesc.Rows[6][0].ToString().Trim() + "%";
            dgvDetalle.Columns[22].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            lblDesc2.Text = nomImpRetDesc.Rows[6][0].ToString().Trim() + " (%)";
            dgvDetalle.Columns[23].Name = nomImpRetDesc.Rows[6][0].ToString().Trim();
            dgvDetalle.Columns[23].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvDetalle.Columns[23].ReadOnly = true;
            dgvDetalle.Columns[24].Name = nomImpRetDesc.Rows[7][0].ToString().Trim() + "%";
            dgvDetalle.Columns[24].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            lblDesc3.Text = nomImpRetDesc.Rows[7][0].ToString().Trim() + " (%)";
            dgvDetalle.Columns[25].Name = nomImpRetDesc.Rows[7][0].ToString().Trim();
            dgvDetalle.Columns[25].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvDetalle.Columns[26].Name = nomImpRetDesc.Rows[8][0].ToString().Trim() + "%";
            dgvDetalle.Columns[26].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            lblDesc4.Text = nomImpRetDesc.Rows[8][0].ToString().Trim() + " (%)";
            dgvDetalle.Columns[27].Name = nomImpRetDesc.Rows[8][0].ToString().Trim();
            dgvDetalle.Columns[27].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvDetalle.Columns[28].Name = nomImpRetDesc.Rows[9][0].ToString().Trim() + "%";
            dgvDetalle.Columns[28].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            lblDesc5.Text = nomImpRetDesc.Rows[9][0].ToString().Trim() + " (%)";
            dgvDetalle.Columns[29].Name = nomImpRetDesc.Rows[9][0].ToString().Trim();
            dgvDetalle.Columns[29].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // Insert places the cbAlmacenes column at index 30 and shifts the text columns
            // formerly at 30 to 34 to positions 31 to 35. A DataGridView column cannot belong to a
            // grid twice. Because Columns.Clear above removed it, inserting it again on a later
            // call is accepted.
            dgvDetalle.Columns.Insert(30, cbAlmacenes);
            // Index 30 is now the inserted cbAlmacenes column, so this renames that column and not
            // a text column.
            dgvDetalle.Columns[30].Name = "Disponibilidad";
            // These names land on the shifted columns 31 to 34. The last text column, now at index
            // 35, keeps its default name.
            dgvDetalle.Columns[31].Name = "Cantidad"; dgvDetalle.Columns[31].ReadOnly = false;
            dgvDetalle.Columns[32].Name = "Importe"; dgvDetalle.Columns[32].Visible = false;
            dgvDetalle.Columns[33].Name = "Importe Util"; dgvDetalle.Columns[33].Visible = false;
            dgvDetalle.Columns[34].Name = "Compra Mínima"; dgvDetalle.Columns[34].Visible = false;
            dgvDetalle.RowHeadersVisible = false;

            // Both helpers receive the fully built and named grid, so they run only after every
            // column exists.
            configPorConcepto(dgvDetalle);
            mostrarLblTotales(dgvDetalle);

            // This is set after configPorConcepto and mostrarLblTotales, so column 21 (the amount
            // column named by row 5) ends up editable whatever those calls set on it.
            dgvDetalle.Columns[21].ReadOnly = false;
        }

        /// <summary>
        /// Normalizes an id before it is concatenated into SQL text. The id is parsed as a long and
        /// written back as text, or replaced by "0" when parsing fails. For example, " 42" becomes
        /// "42" because the default style allows surrounding whitespace. "-7" stays "-7". "12a", an
        /// empty string, null or a value beyond long's range all give "0".
        /// </summary>
        private static string valorIdSql(string id)
        {
            long numero;
            return long.TryParse(id, out numero) ? numero.ToString() : "0";
        }

        /// <summary>
        /// Returns the SQL text for one percentage field. For tipoCampo 1, the code is read from
        /// arrImpRet[campoImpRet - 1] and the query uses the PorcentajeIva column. For tipoCampo 2,
        /// the code is read from arrImpRet[campoImpRet + 2] and the query uses PorcentajeIva
        /// followed by campoImpRet's digits. The indices must be in range: for example, campoImpRet
        /// 0 with tipoCampo 1 reads index -1 and throws IndexOutOfRangeException.
        /// </summary>
        private string camposImpRetDesc(int tipoCampo, int campoImpRet, string idProdcuto, string idProveedor)
        {
            // The literal "0" is returned when arrImpRet is null, tipoCampo is neither 1 nor 2,
            // the selected code is zero, or its second character matches no branch. Callers
            // therefore get a numeric expression rather than an empty string.
            string campo = "0";
            string valor = "";
            if (arrImpRet != null)
            {
                if (tipoCampo == 1)
                {
                    // A zero code means no lookup is built, and campo stays "0".
                    if (arrImpRet[campoImpRet - 1] != 0)
                    {
                        // The code is turned into text and its second character picks the branch:
                        // 12 gives "12" and '1', and 25 gives "25" and '5'. A non-zero code with a
                        // single digit has no second character, so valor[1] throws
                        // IndexOutOfRangeException.
                        valor = arrImpRet[campoImpRet - 1].ToString();
                        if (valor[1].Equals('1'))
                        {
                            // The product row is matched with campoImpRet as Id and the parsed
                            // product id as IdCategoria. campoImpRet is an int, so its text is
                            // always digits with an optional sign.
                            campo = "(SELECT(PorcentajeIva) FROM Productos WHERE Id = " + campoImpRet + " AND IdCategoria = " + valorIdSql(idProdcuto) + ")";
                        }
                        else if (valor[1].Equals('2'))
                        {
                            // This lookup depends only on campoImpRet and ignores the product and
                            // provider ids.
                            campo = "(SELECT(PorcentajeIva) FROM ImpuestosRetenciones WHERE Id = " + campoImpRet + ")";
                        }
                        else if (valor[1].Equals('5'))
                        {
                            campo = "(SELECT(PorcentajeIva) FROM Proveedores WHERE Id = " + campoImpRet + " AND Id = " + valorIdSql(idProveedor) + ")";
                        }
                        else if (valor[1].Equals('6'))
                        {
                            // This cascade takes the product's PorcentajeIva when it is nonzero,
                            // or else the provider's when that is nonzero. It gives 0 when the
                            // product, provider and category lookups are all 0. The CASE has no
                            // ELSE, so any other outcome, such as a lookup that finds no row and
                            // compares as NULL, makes the whole expression NULL.
                            campo = "CASE WHEN (SELECT PorcentajeIva FROM Productos WHERE Id = " + campoImpRet + ") != 0 THEN (SELECT PorcentajeIva FROM Productos WHERE Id = " + campoImpRet + ") " +
                                "WHEN (SELECT PorcentajeIva FROM Proveedor WHERE Id = " + campoImpRet + ") != 0 " +
                                "THEN (SELECT PorcentajeIva FROM Proveedor WHERE Id = " + campoImpRet + ") " +
                                "WHEN (SELECT PorcentajeIva FROM Productos WHERE Id = " + campoImpRet + ") = 0 " +
                                "AND(SELECT PorcentajeIva FROM Proveedor WHERE Id = " + valorIdSql(idProveedor) + ") = 0 " +
                                "AND(SELECT PorcentajeIva FROM Productos WHERE IdCategoria = " + valorIdSql(idProdcuto) + ") = 0 " +
                                "THEN 0 END";
                        }
                        else if (valor[1].Equals('7'))
                        {
                            // The same kind of cascade is wrapped as a flag: 1 when the inner
                            // value is nonzero, otherwise 0. An inner NULL fails the != 0 test, so
                            // it also gives 0. For example, an inner value of 16 gives 1, and an
                            // inner 0 or NULL gives 0.
                            campo = "CASE WHEN(CASE WHEN (SELECT PorcentajeIva FROM Productos WHERE Id = " + campoImpRet + ") != 0 THEN (SELECT PorcentajeIva FROM Productos WHERE Id = " + campoImpRet + ") " +
                                "WHEN (SELECT PorcentajeIva FROM Proveedor WHERE Id = " + campoImpRet + ") != 0 " +
                                "THEN (SELECT PorcentajeIva FROM Proveedor WHERE Id = " + campoImpRet + ") " +
                                "WHEN(SELECT PorcentajeIva FROM Productos WHERE Id = " + campoImpRet + " AND IdCategoria = " + valorIdSql(idProdcuto) + ") = 0 " +
                                "AND(SELECT PorcentajeIva FROM Proveedor WHERE Id = " + valorIdSql(idProveedor) + ") = 0 " +
                                "THEN 0 END) != 0 THEN 1 ELSE 0 END";
                        }
                    }
                }
                else if (tipoCampo == 2)
                {
                    // Type 2 codes sit three slots after the type 1 codes: campoImpRet 1 reads
                    // index 3 here but index 0 for tipoCampo 1.
                    if (arrImpRet[campoImpRet + 2] != 0)
                    {
                        valor = arrImpRet[campoImpRet + 2].ToString();
                        if (valor[1].Equals('1'))
                        {
                            // The column name is built by appending campoImpRet. For example,
                            // campoImpRet 2 reads PorcentajeIva2 from the provider row with the
                            // parsed provider id.
                            campo = "(SELECT(PorcentajeIva" + campoImpRet + ") FROM Proveedor WHERE Id = " + valorIdSql(idProveedor) + ")";
                        }
                        else if (valor[1].Equals('3'))
                        {
                            // This reads a fixed ImpuestosRetenciones row, independent of the
                            // product and the provider.
                            campo = "(SELECT(PorcentajeIva" + campoImpRet + ") FROM ImpuestosRetenciones WHERE Id = 12)";
                        }
                        else if (valor[1].Equals('4'))
                        {
                            // The numbered column is read from the product row matched by
                            // campoImpRet as Id and the product id as IdCategoria.
                            campo = "(SELECT(PorcentajeIva" + campoImpRet + ") FROM Productos WHERE Id = " + campoImpRet + " AND IdCategoria = " + valorIdSql(idProdcuto) + ")";
                        }
                        else if (valor[1].Equals('7'))
                        {
                            // This value cascade checks the product first: the product's numbered
                            // column when nonzero, else the provider's when nonzero, else 0. The
                            // final zero checks read the plain PorcentajeIva column rather than
                            // the numbered one. There is no ELSE, so any other case yields NULL.
                            campo = "CASE WHEN(SELECT PorcentajeIva" + campoImpRet + " FROM Productos WHERE Id = " + campoImpRet + " AND IdCategoria = " + valorIdSql(idProdcuto) + ") != 0 THEN (SELECT PorcentajeIva" + campoImpRet + " FROM Productos WHERE Id = " + campoImpRet + " AND IdCategoria = " + valorIdSql(idProdcuto) + ") " +
                                "WHEN (SELECT PorcentajeIva" + campoImpRet + " FROM Proveedor WHERE Id = " + valorIdSql(idProveedor) + ") != 0 " +
                                "THEN (SELECT PorcentajeIva" + campoImpRet + " FROM Proveedor WHERE Id = " + valorIdSql(idProveedor) + ") " +
                                "WHEN(SELECT PorcentajeIva" + campoImpRet + " FROM Productos WHERE Id = " + campoImpRet + " AND IdCategoria = " + valorIdSql(idProdcuto) + ") = 0 " +
                                "AND(SELECT PorcentajeIva FROM Proveedor WHERE Id = " + valorIdSql(idProveedor) + ") = 0 " +
                                "AND(SELECT PorcentajeIva FROM Productos WHERE IdCategoria = " + valorIdSql(idProdcuto) + ") = 0 " +
                                "THEN 0 END";
                        }
                        else if (valor[1].Equals('8'))
                        {
                            // This flag form checks the provider before the product. It gives 1
                            // when the inner cascade finds a nonzero value and 0 otherwise,
                            // including when the inner CASE is NULL.
                            campo = "CASE WHEN(CASE WHEN(SELECT PorcentajeIva" + campoImpRet + " FROM Proveedor WHERE Id = " + valorIdSql(idProveedor) + ") != 0 THEN (SELECT PorcentajeIva" + campoImpRet + " FROM Proveedor WHERE Id = " + valorIdSql(idProveedor) + ") " +
                                "WHEN(SELECT PorcentajeIva" + campoImpRet + " FROM Productos WHERE Id = " + campoImpRet + " AND IdCategoria = " + valorIdSql(idProdcuto) + ") != 0 " +
                                "THEN (SELECT PorcentajeIva" + campoImpRet + " FROM Productos WHERE Id = " + campoImpRet + " AND IdCategoria = " + valorIdSql(idProdcuto) + ") " +
                                "WHEN(SELECT PorcentajeIva" + campoImpRet + " FROM Productos WHERE IdCategoria = " + valorIdSql(idProdcuto) + ") = 0 " +
                                "AND(SELECT PorcentajeIva FROM Proveedor WHERE Id = " + valorIdSql(idProveedor) + ") = 0 " +
                                "THEN 0 END) != 0 THEN 1 ELSE 0 END";
                        }
                    }
                }
            }

            // campo is either "0" or the single expression chosen above. No branch combines more
            // than one expression.
            return campo;
        }
        #endregion
    }
}
