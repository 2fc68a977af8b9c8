/*
 * Runs the detail grid of the quotation capture form: column layout, per-key and per-cell checks
 * on the numeric columns, a date picker laid over column 4, and recalculation of the line and
 * document totals. The field columnaTabla is set when an editing control appears and tells the key
 * filter which column is being typed into. Typing in a numeric column disables plBarra, and
 * CellValidating enables it again once the value passes. Each finished edit stores in column 34
 * whether a discount was last typed as a percentage or as an amount. CALCULATE_Totales then
 * rewrites the computed cells of every row and the total labels. Other helpers look up accounts
 * and concepts through SQL and sum grid columns by product or by class.
 */
namespace Sistema_Presupuesto
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using System.Data.Sql;
    using System.Data.SqlClient;
    using Sistema_Presupuesto.Properties;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;

    public partial class frmCapturaCotizacion : Form
    {
        /// <summary>
        /// Widths are set by position, so reordering or inserting grid columns shifts every width
        /// here; columns 0, 1 and 32 onward are not touched.
        /// </summary>
        private void ConfDGVCotDet()
        {
            dgvDetalle.Columns[2].Width = 150;
            dgvDetalle.Columns[3].Width = 230;
            dgvDetalle.Columns[4].Width = 150;
            dgvDetalle.Columns[5].Width = 55;
            dgvDetalle.Columns[6].Width = 40;
            dgvDetalle.Columns[7].Width = 40;
            dgvDetalle.Columns[8].Width = 150;
            dgvDetalle.Columns[9].Width = 100;
            dgvDetalle.Columns[10].Width = 150;
            dgvDetalle.Columns[11].Width = 150;
            dgvDetalle.Columns[12].Width = 150;
            dgvDetalle.Columns[13].Width = 150;
            dgvDetalle.Columns[14].Width = 150;
            dgvDetalle.Columns[15].Width = 150;
            dgvDetalle.Columns[16].Width = 150;
            dgvDetalle.Columns[17].Width = 150;
            dgvDetalle.Columns[18].Width = 150;
            dgvDetalle.Columns[19].Width = 150;
            dgvDetalle.Columns[20].Width = 150;
            dgvDetalle.Columns[21].Width = 120;
            dgvDetalle.Columns[22].Width = 150;
            dgvDetalle.Columns[23].Width = 120;
            dgvDetalle.Columns[24].Width = 150;
            dgvDetalle.Columns[25].Width = 120;
            dgvDetalle.Columns[26].Width = 150;
            dgvDetalle.Columns[27].Width = 120;
            dgvDetalle.Columns[28].Width = 150;
            dgvDetalle.Columns[29].Width = 120;
            dgvDetalle.Columns[30].Width = 200;
            // DisplayedCells sizes column 31 to the widest value currently on screen, so its width
            // can change as rows scroll; column 2 is switched to no auto-sizing after its width is
            // assigned.
            dgvDetalle.Columns[31].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dgvDetalle.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        }

        /// <summary>
        /// The date picker is placed over a cell's rectangle only when that cell is double-clicked,
        /// so after a resize it would sit over the wrong spot; hiding it avoids that.
        /// </summary>
        private void dgvDetalle_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            cellDateTimePicker.Visible = false;
        }

        /// <summary>
        /// Scrolling moves the cells under the picker while the picker stays put, so it is hidden
        /// for the same reason.
        /// </summary>
        private void dgvDetalle_Scroll(object sender, ScrollEventArgs e)
        {
            cellDateTimePicker.Visible = false;
        }

        private void dgvDetalle_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Kept in a field because the key handler below only receives the text box, not the
            // cell it edits.
            columnaTabla = dgvDetalle.CurrentCell.ColumnIndex;
            // Column 30 is excluded before the cast, so its editing control is never treated as a
            // text box editing control.
            if (columnaTabla != 30)
            {
                DataGridViewTextBoxEditingControl dText = (DataGridViewTextBoxEditingControl)e.Control;


                // Columns 5, 8 and 10 through 29 are the numeric ones: quantity, price, and the
                // tax and discount percentages and amounts used by CALCULATE_Totales.
                if (columnaTabla == 5 || columnaTabla == 8 || columnaTabla == 10 || columnaTabla == 12 || columnaTabla == 14 || columnaTabla == 16 || columnaTabla == 18 || columnaTabla == 20 || columnaTabla == 22 || columnaTabla == 24 || columnaTabla == 26 ||
                    columnaTabla == 28 || columnaTabla == 11 || columnaTabla == 13 || columnaTabla == 15 || columnaTabla == 17 || columnaTabla == 19 || columnaTabla == 21 || columnaTabla == 23 || columnaTabla == 25 || columnaTabla == 27
                    || columnaTabla == 29)
                {
                    // DataGridView reuses its editing control between edits, so the handler is
                    // removed before it is added; this keeps a single subscription instead of one
                    // more per edit.
                    dText.KeyPress -= new KeyPressEventHandler(dText_KeyPress);
                    dText.KeyPress += new KeyPressEventHandler(dText_KeyPress);
                }
            }
        }

        /// <summary>
        /// The reused text box keeps this handler even when a non-numeric column is edited later,
        /// so the column test is repeated here using the stored index.
        /// </summary>
        private void dText_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (columnaTabla == 5 || columnaTabla == 8 || columnaTabla == 10 || columnaTabla == 12 || columnaTabla == 14 || columnaTabla == 16 || columnaTabla == 18 || columnaTabla == 20 || columnaTabla == 22 || columnaTabla == 24 || columnaTabla == 26 ||
                    columnaTabla == 28 || columnaTabla == 11 || columnaTabla == 13 || columnaTabla == 15 || columnaTabla == 17 || columnaTabla == 19 || columnaTabla == 21 || columnaTabla == 23 || columnaTabla == 25 || columnaTabla == 27
                    || columnaTabla == 29)
            {
                // Any key in a numeric column disables plBarra; CellValidating enables it again
                // only when the value passes.
                plBarra.Enabled = false;
                TextBox tBox = (TextBox)sender;
                // Key codes: 46 is the period, 48 to 57 are the digits 0 to 9, and 8 is backspace.
                int tecla = Convert.ToInt32(e.KeyChar);
                // A period is refused when the current text already contains the Resources.DSH
                // string.
                if (tecla == 46 && tBox.Text.Contains(Resources.DSH))
                {
                    e.Handled = true;
                }
                else if ((tecla < 48 || tecla > 57) && tecla != 8)
                {
                    //Si no es un numero, no se lo permitimos escribir.
                    if (tecla == 46)
                    {
                        //Si es el punto dejamos escribir.
                        e.Handled = false;
                    }
                    else
                    {
                        // Every other key is swallowed, including letters and the minus sign.
                        e.Handled = true;
                    }
                }
                else
                {
                    e.Handled = false;
                }
            }
        }

        /// <summary>
        /// Setting e.Cancel keeps the user in the cell. Four checks run in order, each only while
        /// Cancel is still false: an empty numeric value, an unparsable quantity or price, the
        /// pending check on the quantity, and the pending check on the line amount.
        /// </summary>
        private void dgvDetalle_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex == 5 || e.ColumnIndex == 8 || e.ColumnIndex == 10 || e.ColumnIndex == 12 || e.ColumnIndex == 14 || e.ColumnIndex == 16 || e.ColumnIndex == 18 || e.ColumnIndex == 20 || e.ColumnIndex == 22 || e.ColumnIndex == 24 || e.ColumnIndex == 26 ||
                    e.ColumnIndex == 28 || e.ColumnIndex == 11 || e.ColumnIndex == 13 || e.ColumnIndex == 15 || e.ColumnIndex == 17 || e.ColumnIndex == 19 || e.ColumnIndex == 21 || e.ColumnIndex == 23 || e.ColumnIndex == 25 || e.ColumnIndex == 27
                    || e.ColumnIndex == 29)
            {
                // FormattedValue is the text as typed, so an empty box is refused in every numeric
                // column whatever the project state.
                if (e.FormattedValue.ToString().Equals(""))
                {
                    MessageBox.Show(Resources.PLTINOVC, Resources.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                }
                else
                {
                    e.Cancel = false;
                }
            }
            // valorTemp stays 0.0 unless the parse below runs and succeeds, which happens only for
            // columns 5 and 8 when proyTieneMov is positive; the later steps read it only under
            // those same conditions.
            double valorTemp = 0.0;
            // TryParse comes last in the condition, so the value is parsed only when the earlier
            // tests hold; a failed parse shows the same warning as an empty value.
            if (!e.Cancel && proyTieneMov > 0 && (e.ColumnIndex == 5 || e.ColumnIndex == 8) &&
                !double.TryParse(e.FormattedValue.ToString(), out valorTemp))
            {
                MessageBox.Show(Resources.PLTINOVC, Resources.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }
            if (!e.Cancel)
            {
                if (proyTieneMov > 0)
                {
                    if (tipoProy == 1)
                    {
                        // On a quantity edit in a project of type 1, validarPendiente receives
                        // true, the row's product id (column 32), its unit (column 7) and the new
                        // quantity, and its result becomes Cancel.
                        if (e.ColumnIndex == 5)
                        {
                            //Revisar pendiente
                            e.Cancel = validarPendiente(true, dgvDetalle[32, e.RowIndex].Value.ToString(), dgvDetalle[7, e.RowIndex].Value.ToString(), valorTemp);
                        }
                    }
                }
            }
            if (!e.Cancel)
            {
                if (proyTieneMov > 0)
                {
                    if (e.ColumnIndex == 5 || e.ColumnIndex == 8)
                    {
                        // The line amount is rebuilt from the new value because the grid cell
                        // still holds the old one: for column 5, new quantity times the price in
                        // column 8; for column 8, new price times the quantity in column 5.
                        // Example: quantity changed to 3 with a price of 10 gives 30.
                        double totalPartida = 0.0, tctemp = 0.0;
                        if (e.ColumnIndex == 5)
                        {
                            totalPartida = valorTemp * double.Parse(dgvDetalle[8, e.RowIndex].Value.ToString());
                        }
                        else if (e.ColumnIndex == 8)
                        {
                            totalPartida = valorTemp * double.Parse(dgvDetalle[5, e.RowIndex].Value.ToString());
                        }
                        // With dollars selected, the amount is converted at the exchange rate, so
                        // 30 at a rate of 20 becomes 600. A rate that is missing, unparsable or
                        // not positive only shows a warning, and the amount is then checked
                        // unconverted.
                        if (rbtnDolares.Checked)
                        {
                            double.TryParse(txtTC.Text, out tctemp);
                            if (tctemp > 0.0)
                            {
                                totalPartida *= tctemp;
                            }
                            else
                            {
                                MessageBox.Show(Resources.TCINVAL, Resources.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        // Here validarPendiente receives false and the converted amount. On a
                        // quantity edit this runs after the quantity check above, so both checks
                        // must pass.
                        if (tipoProy == 1)
                        {
                            e.Cancel = validarPendiente(false, dgvDetalle[32, e.RowIndex].Value.ToString(), dgvDetalle[7, e.RowIndex].Value.ToString(), totalPartida);
                        }
                    }
                }
            }
            if (!e.Cancel)
            {
                // Re-enables the bar disabled by the key filter; while the cell stays cancelled,
                // the bar stays disabled.
                plBarra.Enabled = true;
            }
        }

        /// <summary>
        /// Opens a results window for the account whose code is in column 2 of the current row.
        /// </summary>
        private void dgvDetalle_DoubleClick(object sender, EventArgs e)
        {
            if (dgvDetalle.Rows.Count > 0)
            {
                int fila_seleccionada = dgvDetalle.CurrentCell.RowIndex;
                // Single quotes are doubled before the code is joined into the WHERE text, so a
                // quote in the value cannot close the SQL literal.
                string cuentaBuscar = dgvDetalle.Rows[fila_seleccionada].Cells[2].Value.ToString();
                // Any exception from connecting, querying or opening the window is caught and
                // ignored, and the double-click then shows nothing.
                try
                {
                    SqlConnection conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    string campos = Resources.CUENTAS;
                    string from = Resources.CUENTAS;
                    string where = Resources.CUENTAWHERE + cuentaBuscar.Replace("'", "''") + Resources.CPV;
                    DataTable myTable = objFunciones.getSelectQueryBusquedaGrid(campos, from, where, conexionSQL);
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
                    // The connection is already closed at this point; a null table leads to the
                    // not-found notice instead of a window.
                    if (myTable != null)
                    {
                        frmResultadoConsulta resultado = new frmResultadoConsulta();
                        resultado.setActualziarGrid(myTable, Resources.EMPTYSDN);
                        resultado.Show();
                    }
                    else
                    {
                        MessageBox.Show(Resources.CUENTANDF, Resources.ADVERTENCIA, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// After each edit, column 34 of the row records which side of a discount was typed last,
        /// and then all totals are recomputed.
        /// </summary>
        private void dgvDetalle_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvDetalle != null)
            {
                if (dgvDetalle.Rows.Count > 0)
                {
                    // Editing a discount percentage (even columns 20 to 28) sets the flag to 0,
                    // and editing a discount amount (odd columns 21 to 29) sets it to 1.
                    // CALCULATE_Totales rewrites an amount cell only when the flag's text equals
                    // Resources.UNODOLAR or the flag is null.
                    if (e.ColumnIndex == 20 || e.ColumnIndex == 22 || e.ColumnIndex == 24 || e.ColumnIndex == 26 || e.ColumnIndex == 28)
                    {
                        dgvDetalle.Rows[e.RowIndex].Cells[34].Value = 0;
                    }
                    if (e.ColumnIndex == 21 || e.ColumnIndex == 23 || e.ColumnIndex == 25 || e.ColumnIndex == 27 || e.ColumnIndex == 29)
                    {
                        dgvDetalle.Rows[e.RowIndex].Cells[34].Value = 1;
                    }
                }
            }
            // Recalculation runs after every edit, including edits that changed no number.
            CALCULATE_Totales();
        }

        /// <summary>
        /// Walks every row and writes its computed subtotal, discount and tax cells, then sums
        /// those cells into the total labels and the document amount boxes. Per-row math uses
        /// float; the label sums are doubles parsed back from the cell text.
        /// </summary>
        private void CALCULATE_Totales()
        {
            float impTotal = 0;
            double stotal = 0;
            double iva = 0, impLocal1 = 0, impLocal2 = 0, rIVA = 0, rISR = 0, desc = 0, desc2 = 0, desc3 = 0, desc4 = 0, desc5 = 0;
            float cantidad = 0.0F, precio = 0.0F, calculoSubtotal = 0.0F, porIVA = 0.0F, ivaTotal = 0.0F, porLocal1 = 0.0F, LocalTotal1 = 0.0F, porLocal2 = 0.0F, LocalTotal2 = 0.0F, porLocal3 = 0.0F, LocalTotal3 = 0.0F, porRIVA = 0.0F, RIVATotal = 0.0F, porDesc = 0.0F, descPartida = 0.0F, descParcial = 0.0F, LocalTotalIVA = 0.0F;
            string valorTemp = "";
            int i = 0;
            while (i < dgvDetalle.Rows.Count)
            {
                try
                {
                    // Price is column 8 and quantity is column 5. A null or non-numeric cell
                    // throws, and the catch below skips the rest of that row.
                    precio = float.Parse(dgvDetalle.Rows[i].Cells[8].Value.ToString());
                    cantidad = float.Parse(dgvDetalle.Rows[i].Cells[5].Value.ToString());
                    calculoSubtotal = precio * cantidad;
                    porDesc = 0.0F;
                    porIVA = 0.0F;
                    ivaTotal = 0.0F;
                    porLocal1 = 0.0F;
                    LocalTotal1 = 0.0F;
                    porLocal2 = 0.0F;
                    LocalTotal2 = 0.0F;
                    porLocal3 = 0.0F;
                    porRIVA = 0.0F;
                    LocalTotal3 = 0.0F;
                    RIVATotal = 0.0F;
                    LocalTotalIVA = 0.0F;
                    descPartida = 0.0F;
                    descParcial = 0.0F;
                    // Cells are written with the invariant culture, and the sums further down read
                    // them back with double.Parse.
                    dgvDetalle.Rows[i].Cells[9].Value = calculoSubtotal.ToString(Resources.FORMATTONEWITOUTCURRENCY, CultureInfo.InvariantCulture);
                    // Resources.SMRC is stripped from the percentage before parsing. An empty cell
                    // means no discount at that level and leaves its amount cell as it was.
                    valorTemp = dgvDetalle.Rows[i].Cells[20].Value.ToString().Replace(Resources.SMRC, "");
                    if (valorTemp != "")
                    {
                        // The first discount applies to the full subtotal.
                        porDesc = (float.Parse(valorTemp));
                        descPartida = calculoSubtotal * (porDesc / 100);
                        // The amount cell is overwritten only when the row flag is null or matches
                        // Resources.UNODOLAR; otherwise the typed amount stays. descPartida holds
                        // the percentage-based amount either way, so the net used for taxes always
                        // follows the percentages.
                        if (dgvDetalle.Rows[i].Cells[34].Value != null)
                        {
                            if (dgvDetalle.Rows[i].Cells[34].Value.ToString().Equals(Resources.UNODOLAR))
                            {
                                dgvDetalle.Rows[i].Cells[21].Value = descPartida.ToString(Resources.FORMATTONEWITOUTCURRENCY, CultureInfo.InvariantCulture);
                            }
                        }
                        else
                        {
                            dgvDetalle.Rows[i].Cells[21].Value = descPartida.ToString(Resources.FORMATTONEWITOUTCURRENCY, CultureInfo.InvariantCulture);
                        }
                    }
                    valorTemp = dgvDetalle.Rows[i].Cells[22].Value.ToString().Replace(Resources.SMRC, "");
                    if (valorTemp != "")
                    {
                        porDesc = (float.Parse(valorTemp));
                        // Each later discount applies to what remains after the earlier ones.
                        // Example: a subtotal of 1000 with 10% and then 5% gives 100, then 5% of
                        // 900 = 45, so descPartida is 145 and the net is 855.
                        descParcial = (calculoSubtotal - descPartida) * (porDesc / 100);
                        descPartida += descParcial;
                        if (dgvDetalle.Rows[i].Cells[34].Value != null)
                        {
                            if (dgvDetalle.Rows[i].Cells[34].Value.ToString().Equals(Resources.UNODOLAR))
                            {
                                dgvDetalle.Rows[i].Cells[23].Value = descParcial.ToString(Resources.FORMATTONEWITOUTCURRENCY, CultureInfo.InvariantCulture);
                            }
                        }
                        else
                        {
                            dgvDetalle.Rows[i].Cells[23].Value = descParcial.ToString(Resources.FORMATTONEWITOUTCURRENCY, CultureInfo.InvariantCulture);
                        }
                    }
                    valorTemp = dgvDetalle.Rows[i].Cells[24].Value.ToString().Replace(Resources.SMRC, "");
                    if (valorTemp != "")
                    {
                        porDesc = (float.Parse(valorTemp));
                        descParcial = (calculoSubtotal - descPartida) * (porDesc / 100);
                        descPartida += descParcial;
                        if (dgvDetalle.Rows[i].Cells[34].Value != null)
                        {
                            if (dgvDetalle.Rows[i].Cells[34].Value.ToString().Equals(Resources.UNODOLAR))
                            {
                                dgvDetalle.Rows[i].Cells[25].Value = descParcial.ToString(Resources.FORMATTONEWITOUTCURRENCY, CultureInfo.InvariantCulture);
                            }
                        }
                        else
                        {
                            dgvDetalle.Rows[i].Cells[25].Value = descParcial.ToString(Resources.FORMATTONEWITOUTCURRENCY, CultureInfo.InvariantCulture);
                        }
                    }
                    valorTemp = dgvDetalle.Rows[i].Cells[26].Value.ToString().Replace(Resources.SMRC, "");
                    if (valorTemp != "")
                    {
                        porDesc = (float.Parse(valorTemp));
                        descParcial = (calculoSubtotal - descPartida) * (porDesc / 100);
                        descPartida += descParcial;
                        if (dgvDetalle.Rows[i].Cells[34].Value != null)
                        {
                            if (dgvDetalle.Rows[i].Cells[34].Value.ToString().Equals(Resources.UNODOLAR))
                            {
                                dgvDetalle.Rows[i].Cells[27].Value = descParcial.ToString(Resources.FORMATTONEWITOUTCURRENCY, CultureInfo.InvariantCulture);
                            }
                        }
                        else
                        {
                            dgvDetalle.Rows[i].Cells[27].Value = descParcial.ToString(Resources.FORMATTONEWITOUTCURRENCY, CultureInfo.InvariantCulture);
                        }
                    }
                    valorTemp = dgvDetalle.Rows[i].Cells[28].Value.ToString().Replace(Resources.SMRC, "");
                    if (valorTemp != "")
                    {
                        porDesc = (float.Parse(valorTemp));
                        descParcial = (calculoSubtotal - descPartida) * (porDesc / 100);
                        descPartida += descParcial;
                        if (dgvDetalle.Rows[i].Cells[34].Value != null)
                        {
                            if (dgvDetalle.Rows[i].Cells[34].Value.ToString().Equals(Resources.UNODOLAR))
                            {
                                dgvDetalle.Rows[i].Cells[29].Value = descParcial.ToString(Resources.FORMATTONEWITOUTCURRENCY, CultureInfo.InvariantCulture);
                            }
                        }
                        else
                        {
                            dgvDetalle.Rows[i].Cells[29].Value = descParcial.ToString(Resources.FORMATTONEWITOUTCURRENCY, CultureInfo.InvariantCulture);
                        }
                    }

                    // IVA is charged on the net after all five discounts and written to column 11.
                    // ivaTotal restarts at 0 on each row, so an empty rate leaves column 11
                    // untouched and adds no IVA to the import.
                    valorTemp = dgvDetalle.Rows[i].Cells[10].Value.ToString().Replace(Resources.SMRC, "");
                    if (valorTemp != "")
                    {
                        porIVA = (float.Parse(valorTemp));
                        ivaTotal = ((calculoSubtotal - descPartida) * (porIVA / 100));
                        dgvDetalle.Rows[i].Cells[11].Value = ivaTotal.ToString(Resources.FORMATTONEWITOUTCURRENCY, CultureInfo.InvariantCulture);
                    }
                    valorTemp = dgvDetalle.Rows[i].Cells[12].Value.ToString().Replace(Resources.SMRC, "");
                    if (valorTemp != "")
                    {
                        // The first local tax compounds: its base is the net plus the IVA so far,
                        // and the result is folded into ivaTotal. Example: net 855 with 16% IVA
                        // (136.8) and a 2% local rate gives 2% of 991.8 = 19.836.
                        porLocal1 = (float.Parse(valorTemp));
                        LocalTotal1 = ((ivaTotal + (calculoSubtotal - descPartida)) * (porLocal1 / 100));
                        ivaTotal += LocalTotal1;
                        dgvDetalle.Rows[i].Cells[13].Value = LocalTotal1.ToString(Resources.FORMATTONEWITOUTCURRENCY, CultureInfo.InvariantCulture);
                    }
                    valorTemp = dgvDetalle.Rows[i].Cells[14].Value.ToString().Replace(Resources.SMRC, "");
                    if (valorTemp != "")
                    {
                        // The second local tax uses the same base, which now also includes the
                        // first local tax.
                        porLocal2 = (float.Parse(valorTemp));
                        LocalTotal2 = ((ivaTotal + (calculoSubtotal - descPartida)) * (porLocal2 / 100));
                        ivaTotal += LocalTotal2;
                        dgvDetalle.Rows[i].Cells[15].Value = LocalTotal2.ToString(Resources.FORMATTONEWITOUTCURRENCY, CultureInfo.InvariantCulture);
                    }
                    valorTemp = dgvDetalle.Rows[i].Cells[16].Value.ToString().Replace(Resources.SMRC, "");
                    if (valorTemp != "")
                    {
                        // The rates in columns 16 and 18 apply to the net alone. Both amounts are
                        // later subtracted from the import, not added, and column 17 is summed
                        // into the rISR label.
                        porLocal3 = (float.Parse(valorTemp));
                        LocalTotal3 = ((calculoSubtotal - descPartida) * (porLocal3 / 100));
                        dgvDetalle.Rows[i].Cells[17].Value = LocalTotal3.ToString(Resources.FORMATTONEWITOUTCURRENCY, CultureInfo.InvariantCulture);
                    }
                    valorTemp = dgvDetalle.Rows[i].Cells[18].Value.ToString().Replace(Resources.SMRC, "");
                    if (valorTemp != "")
                    {
                        porRIVA = (float.Parse(valorTemp));
                        RIVATotal = ((calculoSubtotal - descPartida) * (porRIVA / 100));
                        dgvDetalle.Rows[i].Cells[19].Value = RIVATotal.ToString(Resources.FORMATTONEWITOUTCURRENCY, CultureInfo.InvariantCulture);
                    }
                    // Row import = net + IVA and local taxes − the two withholdings. Continuing
                    // the example with 10% in column 16 (85.5) and 4% in column 18 (34.2): 855 +
                    // 156.636 − 119.7 = 891.936.
                    LocalTotalIVA = LocalTotal3 + RIVATotal;
                    impTotal += calculoSubtotal - descPartida + ivaTotal - LocalTotalIVA;
                    // The label sums read the cells, not the local variables, so an amount kept by
                    // the column 34 flag or left from an earlier pass is counted as shown. If a
                    // parse here throws, impTotal already includes the row, but the remaining sums
                    // skip it.
                    stotal += double.Parse(dgvDetalle.Rows[i].Cells[9].Value.ToString());
                    iva += double.Parse(dgvDetalle.Rows[i].Cells[11].Value.ToString());
                    impLocal1 += double.Parse(dgvDetalle.Rows[i].Cells[13].Value.ToString());
                    impLocal2 += double.Parse(dgvDetalle.Rows[i].Cells[15].Value.ToString());
                    rISR += double.Parse(dgvDetalle.Rows[i].Cells[17].Value.ToString());
                    rIVA += double.Parse(dgvDetalle.Rows[i].Cells[19].Value.ToString());
                    desc += double.Parse(dgvDetalle.Rows[i].Cells[21].Value.ToString());
                    desc2 += double.Parse(dgvDetalle.Rows[i].Cells[23].Value.ToString());
                    desc3 += double.Parse(dgvDetalle.Rows[i].Cells[25].Value.ToString());
                    desc4 += double.Parse(dgvDetalle.Rows[i].Cells[27].Value.ToString());
                    desc5 += double.Parse(dgvDetalle.Rows[i].Cells[29].Value.ToString());
                }
                catch (Exception)
                {
                }
                // The labels are refreshed inside the loop after each row. With no rows they keep
                // their previous text, while impTotal stays 0.
                lblCantST.Text = stotal.ToString(Resources.FORMATTO2DEC);
                lblCantIVA.Text = iva.ToString(Resources.FORMATTO2DEC);
                lblCantImp2.Text = impLocal1.ToString(Resources.FORMATTO2DEC);
                lblCantImp3.Text = impLocal2.ToString(Resources.FORMATTO2DEC);
                lblCantRISR.Text = rISR.ToString(Resources.FORMATTO2DEC);
                lblCantRIVA.Text = rIVA.ToString(Resources.FORMATTO2DEC);
                lblCantDesc.Text = desc.ToString(Resources.FORMATTO2DEC);
                lblCantDesc2.Text = desc2.ToString(Resources.FORMATTO2DEC);
                lblCantDesc3.Text = desc3.ToString(Resources.FORMATTO2DEC);
                lblCantDesc4.Text = desc4.ToString(Resources.FORMATTO2DEC);
                lblCantDesc5.Text = desc5.ToString(Resources.FORMATTO2DEC);
                i++;
            }
            // In pesos, the import is the total itself and the dollar box gets Resources.N100.
            if (rbtnPesos.Checked)
            {
                txtImporte.Text = impTotal.ToString(Resources.FORMATTONEWITOUTCURRENCY, CultureInfo.InvariantCulture);
                txtImporteDLLS.Text = Resources.N100;
            }
            else
            {

                // In dollars, the peso box gets the total times the exchange rate and the dollar
                // box the total itself; for example, 100 at 18.5 gives 1850. An empty rate leaves
                // both boxes unchanged.
                if (!txtTC.Text.Equals(""))
                {
                    txtImporte.Text = (impTotal * (float)Convert.ToDecimal(txtTC.Text)).ToString(Resources.FORMATTONEWITOUTCURRENCY, CultureInfo.InvariantCulture);
                    txtImporteDLLS.Text = impTotal.ToString(Resources.FORMATTONEWITOUTCURRENCY, CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// Double-clicking a body cell of column 4 sizes and places the shared date picker over
        /// that cell, and any other body cell hides it. Header clicks (row -1) change nothing.
        /// </summary>
        private void dgvDetalle_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                if (e.ColumnIndex == 4)
                {
                    _Rectangle = dgvDetalle.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                    cellDateTimePicker.Size = new Size(_Rectangle.Width, _Rectangle.Height);
                    cellDateTimePicker.Location = _Rectangle.Location;
                    cellDateTimePicker.Width = _Rectangle.Width;
                    cellDateTimePicker.Visible = true;
                }
                else
                {
                    cellDateTimePicker.Visible = false;
                }
            }
        }

        private void dgvDetalle_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        private void frmCapturaCotizacion_MaximumSizeChanged(object sender, EventArgs e)
        {
        }

        private void toolStrip1_DoubleClick(object sender, EventArgs e)
        {
        }

        private void pnlTotales_Paint(object sender, PaintEventArgs e)
        {
        }

        private void cmbPrioridad_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void dtpFechaB_ValueChanged(object sender, EventArgs e)
        {
        }

        private void doGenerarMovimientoAdminPAQ(string codigoProducto, float cantidad, int idDocumento, double precioUnitario, double precioIva, double porcentajeIva, double precioUnitarioDolares, double descuento, double montoDescuento, string codigo, string fecha)
        {
        }

        private int doGenerarCotizacionAdminPAQ(string codigoProveedor, string codigoDepto, double importe, double importeDolares, double tc)
        {
            int result = 0;
            return result;
        }

        private void frmCapturaCotizacion_MaximizedBoundsChanged(object sender, EventArgs e)
        {
        }

        private void lblDesc2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads one boolean through getSelectQueryBoolean, with table, field and condition taken
        /// from resources. The connection belongs to the caller and is not closed here.
        /// </summary>
        private bool conceptoActivo(SqlConnection conCA)
        {
            bool result = false;
            result = objFunciones.getSelectQueryBoolean(Resources.C_ALOPCIONES, Resources.OP_ETO, Resources.OP_ETOV1, conCA);
            return result;
        }

        /// <summary>
        /// Returns the concept value configured for the quotation id. When none is found, it falls
        /// back to the value from the second query and warns that the first concept will be used.
        /// </summary>
        private string asignarConceptoOC(string idCotizacion, SqlConnection conACOC)
        {
            string result = "";
            // A null id is treated as empty, and quotes are doubled before the id is joined into
            // the condition.
            result = objFunciones.getSelectQueryString(Resources.C_ALOPCIONES,Resources.OP_VALOR, Resources.OP_WHERECO + (idCotizacion ?? "").Replace("'", "''") + Resources.OP_WHERECOV1, conACOC);
            if (result.Equals(""))
            {
                result = objFunciones.getSelectQueryString(Resources.C_ALOPCIONES, Resources.OP_VALORV2, Resources.OP_ETOV1, conACOC);
                MessageBox.Show("No se ha asignado al proyecto un concepto de requisición. Se continuará con el primer Concepto:" + result +Resources.DSH, Resources.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return result;
        }

        /// <summary>
        /// Sums one column over every other row with the same product id (column 32) and unit
        /// (column 7): column 5 when opc is true, column 9 when it is false. The row at lnActual is
        /// excluded. Example: rows with quantities 2 and 4 for the product, with lnActual on the 4
        /// row, give 2.
        /// </summary>
        private double calcularProductosDGV(bool opc, DataGridView dgv, int lnActual, string idProducto, string idUM)
        {
            int columna = 5;
            double gasto = 0.0;
            if (!opc)
            {
                columna = 9;
            }
            if (dgv != null)
            {
                if (dgv.Rows.Count > 0)
                {
                    foreach (DataGridViewRow row in dgv.Rows)
                    {
                        // Every row needs non-null values in columns 32 and 7 and a numeric summed
                        // column, otherwise the exception leaves this method.
                        if (row.Cells[32].Value.ToString().Equals(idProducto) && row.Cells[7].Value.ToString().Equals(idUM))
                        {
                            if (row.Cells[32].RowIndex != lnActual)
                            {
                                gasto += double.Parse(row.Cells[columna].Value.ToString());
                            }
                        }
                    }
                }
            }
            return gasto;
        }

        /// <summary>
        /// Works like calcularProductosDGV but matches on class id in column 33 and always sums
        /// column 9; a null grid or an empty grid returns 0.
        /// </summary>
        private double calcularProductosDGVClas(DataGridView dgv, int lnActual, string idClass)
        {
            double gasto = 0.0;
            if (dgv != null)
            {
                if (dgv.Rows.Count > 0)
                {
                    foreach (DataGridViewRow row in dgv.Rows)
                    {
                        if (row.Cells[33].Value.ToString().Equals(idClass))
                        {
                            if (row.Cells[33].RowIndex != lnActual)
                            {
                                gasto += double.Parse(row.Cells[9].Value.ToString());
                            }
                        }
                    }
                }
            }
            return gasto;
        }
    }
}
