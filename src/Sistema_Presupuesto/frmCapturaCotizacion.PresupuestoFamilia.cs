/*
 * Checks the amounts in a quotation grid against budget figures in two ways: per budget
 * classification of a budget document, and per project and classification. Both methods take grid
 * column 5 times column 8 as a row's amount, convert it with txtTC when rbtnDolares is checked,
 * compare it with totals fetched through objFunciones and report the result in message boxes. Each
 * returns true to let the quotation go on and otherwise returns !noIgnorarPresProy, so that form
 * flag decides whether an over-budget warning blocks. A toolbar handler opens the comparison form
 * for idSol.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace Sistema_Presupuesto {
    public partial class frmCapturaCotizacion : Form {
        /// <summary>
        /// Returns false when no budget lines match the quotation and its currencies,
        /// !noIgnorarPresProy on any warning, and true otherwise; avisoOK only adds the final
        /// "complete" message.
        /// </summary>
        private bool validarPresupuestoConFamilia(string idCot, string idDeptoDoc, string anio, DataGridView dgv1, SqlConnection conrevPres, bool avisoOK) {
            int c = 0;
            double totalPres = 0, totalIng = 0, totalEgr = 0, totalSol = 0, totalIngAsig = 0, saldoCot = 0;
            bool band = false;
            string rangoClas = seleccionClasificacion();
            string msgClasPres = "";
            string msgClasCot = "";
            string depDoc = "";
            string msgMeses = "";
            string msgCovPre = @"el presupuesto";
            string msgEstado = "surplus: ";
            DataTable dtPres, dtDoc, dtIngAsignadosAnt;
            // Round-tripping through long and int makes a non-numeric id or year throw before any
            // query text is built, and drops leading zeros, so "0042" becomes "42".
            idCot = long.Parse(idCot).ToString();
            anio = int.Parse(anio).ToString();
            string cotMoneda = "";
            // Builds a SQL IN list from grid column 2, doubling single quotes. Two rows "pesos"
            // give "'pesos' , 'pesos' , ", and the trim below cuts the last two characters, so the
            // grid needs at least one row.
            foreach (DataGridViewRow dgv in dgv1.Rows) {
                cotMoneda += "'" + dgv.Cells[2].Value.ToString().Replace("'", "''") + "' , ";
            }
            cotMoneda = cotMoneda.Substring(0, cotMoneda.Length - 2);
            // A budget of type 0 is checked only up to the current month, both for earlier
            // assignments and for the invoiced amount.
            if (idTipoPres == 0) {
                msgMeses = " and Month(mf.FechaMov) <= " + DateTime.Today.Month.ToString();
                msgClasCot = " and Month(FechaElabCotDocVinc) <= " + DateTime.Today.Month.ToString();
            }
            // depDoc keeps the bare department number for the invoice query, while idDeptoDoc
            // becomes a ready " and idDeptoDoc = n" fragment for the two stored-procedure filters.
            if (!idDeptoDoc.Equals("")) {
                depDoc = long.Parse(idDeptoDoc).ToString();
                idDeptoDoc = " and idDeptoDoc = " + depDoc;
            }
            // Column 3 and column 4 are null for classifications outside rangoClas; column 4
            // starts at 0.0 and is filled from the grid further down.
            dtPres = objFunciones.getSelectQueryBusquedaGrid("sp_getClasifPresPartEjec", "Id, DescrCtaPresup, Moneda, case when IdTipoClasificacion " + rangoClas + " then IdClasfPresup end as IdClasfPresup, case when IdTipoClasificacion " + rangoClas + " then 0.0 end as Importe", "and IdCotizacion = " + idCot + " and Moneda in (" + cotMoneda + ")", conrevPres);
            if (dtPres != null && dtPres.Rows.Count > 0) {
                cotMoneda = "";
                int j = 0;
                bool b = true;
                // While every row so far is "pesos", the string collects "pesos','" entries that
                // are then discarded. On the first other currency it is reset and collects only
                // the descriptions of non-pesos rows. Rows pesos, X, Y end as "X','Y'" with j = 2.
                foreach (DataRow rp in dtPres.Rows) {
                    if (rp[2].ToString().Equals("pesos") & b) {
                        cotMoneda += rp[2].ToString() + "','";
                    } else {
                        if (b) {
                            cotMoneda = "";
                            b = false;
                        }
                        if (!rp[2].ToString().Equals("pesos")) {
                            cotMoneda += rp[1].ToString() + "','";
                            j++;
                        }
                    }
                }
                cotMoneda = cotMoneda.Substring(0, cotMoneda.Length - 2);
                // Any non-pesos line stops the whole check with a warning that lists those lines.
                if (!b) {
                    string msg1 = "Se omitirá la siguiente partida ";
                    string msg2 = "porque aun no se libera: ";
                    if (j > 1) {
                        msg1 = "Se omitirán las siguientes partidas ";
                        msg2 = "porque aun no se liberan: ";
                    }
                    MessageBox.Show(msg1 + cotMoneda + " en moneda dolares en el Documento Presupuestal, " + msg2 + "solo se permiten en pesos.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return !noIgnorarPresProy;
                } else {
                    // Rows of the budget document are read by position: columns 1 to 12 hold
                    // monthly amounts, 14 the classification, and 15 and 16 are written below with
                    // the current and the earlier assigned amounts.
                    dtDoc = objFunciones.getSelectQueryBusquedaGrid("sp_getClasifPresDoc", "IdClasfPresup", "and AnioDoc = " + anio + " and IdClasfPresup " + rangoClas + " and IdCotVinc = " + idCot + " and IdConcepto not in(1, 4, 89)" + idDeptoDoc + " order by IdClasfPresup", conrevPres);
                    // Sums amounts already assigned to this quotation in other documents for the
                    // year, one row per classification; column 0 is the sum and column 1 the
                    // classification.
                    dtIngAsignadosAnt = objFunciones.getSelectQueryBusquedaGrid("sp_getIngAsignAnteriormente", "sum(case when idclasprescotdocvinc " + rangoClas + " then CantidadCot else 0 end) as sumCant, idclasprescotdocvinc", " where idconceptocotdocvinc not in (1, 4)" + idDeptoDoc + " and Year(FechaDocVinc) = " + anio + msgClasCot + " and idclasprescotdocvinc " + rangoClas + " and idclaspresdocvinc " + rangoClas + " and idcotdocvinc = " + idCot + " group by idclasprescotdocvinc having idclasprescotdocvinc " + rangoClas, conrevPres);
                    if (dtDoc != null && dtDoc.Rows.Count > 0) {
                        // Copies each grid row's amount into the matching dtPres row by Id. The
                        // search starts at the grid row's own index c, so a match earlier in
                        // dtPres is not found.
                        foreach (DataGridViewRow dgv in dgv1.Rows) {
                            for (int i = c; i < dtPres.Rows.Count; i++) {
                                if (dgv.Cells[0].Value.ToString().Equals(dtPres.Rows[i][0].ToString())) {
                                    if (!rbtnDolares.Checked) {
                                        dtPres.Rows[i][4] = double.Parse(dgv.Cells[5].Value.ToString()) * double.Parse(dgv.Cells[8].Value.ToString());
                                    } else {
                                        dtPres.Rows[i][4] = double.Parse(dgv.Cells[5].Value.ToString()) * double.Parse(dgv.Cells[8].Value.ToString()) * double.Parse(txtTC.Text);
                                    }
                                }
                            }
                            c++;
                        }
                        c = 0;
                        foreach (DataRow rp in dtDoc.Rows) {
                            // Type 0 uses only the column whose index equals today's month, so in
                            // March it reads column 3. Other types add up all month columns.
                            if (idTipoPres == 0) {
                                totalPres = double.Parse(rp[int.Parse(DateTime.Today.Month.ToString())].ToString());
                            } else {
                                msgCovPre = "el total";
                                // The last five columns are left out of the sum; with 17 columns
                                // that sums columns 1 to 12.
                                for (int i = 1; i <= dtDoc.Columns.Count - (4 + 1); i++) {
                                    totalPres += double.Parse(rp[i].ToString());
                                }
                            }
                            totalSol += totalPres;
                            // Adds every quotation line whose classification matches this budget
                            // row; that sum is both stored in column 15 and added to the
                            // document's egress total.
                            foreach (DataRow rd in dtPres.Rows) {
                                if (rp[14].ToString().Equals(rd[3].ToString())) {
                                    totalIng += double.Parse(rd[4].ToString());
                                }
                            }
                            rp[15] = totalIng;
                            totalEgr += totalIng;
                            // Earlier assignments count toward the row's own over-range test and
                            // toward the income total, but not toward the egress total.
                            if (dtIngAsignadosAnt != null && dtIngAsignadosAnt.Rows.Count > 0) {
                                foreach (DataRow rd in dtIngAsignadosAnt.Rows) {
                                    if (rp[14].ToString().Equals(rd[1].ToString())) {
                                        rp[16] = rd[0].ToString();
                                        totalIng += double.Parse(rd[0].ToString());
                                        totalIngAsig += double.Parse(rd[0].ToString());
                                    }
                                }
                            }
                            // A row is out of range when its current plus earlier amounts exceed
                            // its budget; the loop still runs on so every such classification is
                            // listed.
                            if (totalIng > totalPres) {
                                band = true;
                                msgClasPres += "Cta pres: " + rp[14].ToString() + ". \n";
                            }
                            // Both totals are reset per row because the non-zero type adds into
                            // totalPres instead of assigning it.
                            totalPres = 0;
                            totalIng = 0;
                        }
                        // Sums invoiced amounts for this quotation from documents of type 4 in the
                        // same year, department and classification range.
                        StringBuilder sb = new StringBuilder();
                        sb.Clear();
                        sb.AppendLine("select");
                        sb.AppendLine("isnull(sum(je.ImporteTotalFact), 0)");
                        sb.AppendLine("from xpruebasLorvilor4.dbo.MovsOC mf");
                        sb.AppendLine("inner join xpruebasLorvilor4.dbo.JobEntry je");
                        sb.AppendLine("on mf.JobEntry = je.IdJobEntry");
                        sb.AppendLine("left join xpruebasLorvilor4.dbo.MovsOC j");
                        sb.AppendLine("on j.IdJobEntry = mf.IdJobEntry and j.TipoMovOC <> 0");
                        sb.AppendLine("inner join CAT_DOCU_DOCTOS c");
                        sb.AppendLine("on c.NUM_FOLIO = mf.IdCotizacion");
                        sb.AppendLine("and c.AnioDoc = " + anio + " ");
                        sb.AppendLine(depDoc.Equals("") ? "" : "and c.cd_deptodoc = " + depDoc + " ");
                        sb.AppendLine("inner join NombClasifPresup n on (n.IdTipoClasificacion " + rangoClas + ")");
                        sb.AppendLine("and n.Id = c.ClasPresup and c.IdTipoClasificacion " + rangoClas);
                        sb.AppendLine("inner join TipoClasifPresup t");
                        sb.AppendLine("on n.IdTipoClasificacion = t.Id");
                        sb.AppendLine("and c.CAMPO1 like t.ClasifCotiz");
                        sb.AppendLine("where mf.TipoMovOC = 0");
                        sb.AppendLine("and mf.JobEntry = FLOOR(mf.IdJobEntry / 100)");
                        // The left join with this null test keeps only entries that have no
                        // movement with TipoMovOC other than 0.
                        sb.AppendLine("and j.IdJobEntry is null");
                        sb.AppendLine("and je.ImporteTotalFact > 0");
                        sb.AppendLine("and c.TipoDoc = 4");
                        sb.AppendLine("and mf.IdCotizacion = " + idCot + " ");
                        sb.AppendLine("and mf.IdJobEntry > 0" + msgMeses);
                        saldoCot = objFunciones.getSelectQueryDouble(sb.ToString(), conrevPres);
                        // The invoiced amount is counted as income together with the earlier
                        // assignments.
                        totalIngAsig += saldoCot;
                        // For example, a budget of 100,000 with 40,000 income and 70,000 egress
                        // leaves -30,000, which switches the label to an overdraft.
                        double disponible = totalSol - totalIngAsig - totalEgr;
                        if (disponible < 0) {
                            msgEstado = @"sobrared: ";
                        }
                        string msgAviso = "Revisión contra " + msgCovPre + ".\nImporte presupuestado: " + totalSol.ToString("C2") + "\n, INGRESOS: " + totalIngAsig.ToString("C2") + "\n , EGRESOS: " + totalEgr.ToString("C2") + "\n" + msgEstado + disponible.ToString("C2");
                        if (band) {
                            // The breakdown form is offered only when the document has more than
                            // one classification; a single one gets a plain notice.
                            if (dtDoc.Rows.Count > 1) {
                                DialogResult dres = MessageBox.Show("Las sigientes clasificacines presupuestales estan fuera de rango:\n" + msgClasPres + "\n" + msgAviso + "\n¿Desea ver el desglose?", "Aviso", MessageBoxButtons.YesNo);
                                if (dres == DialogResult.Yes) {
                                    string separador = "";
                                    string msgTotales = "\nTOTAL DOCUMENTO: " + totalEgr.ToString("C2") + separador + "Revisión contra " + msgCovPre + ".\nImporte presupuestado: " + totalSol.ToString("C2") + separador + " INGRESO ACTUAL: " + totalIngAsig.ToString("C2") + separador + msgEstado + disponible.ToString("C2");
                                    bool esTotal = false;
                                    DataTable dtDetPres = new DataTable();
                                    dtDetPres.Columns.Add("CtaPres");
                                    dtDetPres.Columns.Add("Julio");
                                    dtDetPres.Columns.Add("Agosto");
                                    dtDetPres.Columns.Add("Septiembre");
                                    dtDetPres.Columns.Add("Octubre");
                                    dtDetPres.Columns.Add("Noviembre");
                                    dtDetPres.Columns.Add("Diciembre");
                                    dtDetPres.Columns.Add("Enero");
                                    dtDetPres.Columns.Add("Febrero");
                                    dtDetPres.Columns.Add("Marzo");
                                    dtDetPres.Columns.Add("Abril");
                                    dtDetPres.Columns.Add("Mayo");
                                    dtDetPres.Columns.Add("Junio");
                                    dtDetPres.Columns.Add("MontoAsignado");
                                    dtDetPres.Columns.Add("TotalImporteFact");
                                    foreach (DataRow rp in dtDoc.Rows) {
                                        // Month columns 1 to 12 go under the Julio to Junio
                                        // headings in that order; column 16 becomes MontoAsignado
                                        // and column 15 TotalImporteFact.
                                        dtDetPres.Rows.Add(rp[14].ToString(), rp[1].ToString(), rp[2].ToString(), rp[3].ToString(), rp[4].ToString(), rp[5].ToString(), rp[6].ToString(), rp[7].ToString(), rp[8].ToString(), rp[9].ToString(), rp[10].ToString(), rp[11].ToString(), rp[12].ToString(), rp[16].ToString(), rp[15].ToString());
                                    }
                                    if (idTipoPres != 0) {
                                        // esTotal tells the comparison form that the budget was
                                        // compared as a full total rather than up to the current
                                        // month.
                                        esTotal = true;
                                    }
                                    frmCompCot ss = new frmCompCot(dtDetPres, esTotal, int.Parse(DateTime.Today.Month.ToString()), msgTotales, 3);
                                    ss.ShowDialog();
                                }
                            } else {
                                MessageBox.Show("Las sigientes clasificacines presupuestales estan fuera de rango:\n" + msgClasPres + "\n" + msgAviso, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            return !noIgnorarPresProy;
                        }
                        // Reached only when no classification went over range.
                        if (avisoOK) {
                            MessageBox.Show("El presupuesto esta completo!.\n" + msgAviso, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    } else {
                        // Budget lines exist but no approved budget document matched the year,
                        // classification range and department.
                        MessageBox.Show("No existe presupuesto aprobado para los datos solicitados.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return !noIgnorarPresProy;
                    }
                }
            } else {
                // This is the only path that returns false regardless of noIgnorarPresProy.
                MessageBox.Show("Ya no hay presupuesto disponible para esta clasificacion este año.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Compares the direct-cost budget of project idProy and the classification in idClasSelec
        /// with what is already accumulated plus this quotation. The idClas argument is not read;
        /// idClasSelec is used instead.
        /// </summary>
        private bool revisarPresupuestoProyClas(string idProy, string idClas, DataGridView dgv1, SqlConnection conrevPres, bool avisoOK) {
            double st = 0, ei = 0, iai = 0;
            string estadoSobreP = "surplus: ";
            double icb = 0, ad = 0, totalCotFila = 0, nRenglon = 0, ccnFila = 0, ccfFila = 0, ccmFila = 0;
            double icnFila = 0, icfFila = 0;
            idProy = int.Parse(idProy).ToString();
            // st is the budgeted amount for the project and classification.
            st = objFunciones.getSelectQueryDouble("getCostosDirAnt", "getCostosDir", " and idProyecto = " + idProy + " and IdClasificacion = " + idClasSelec.ToString(), conrevPres);
            // se obtiene el total de la cotizacion sin los indirectos
            foreach (DataGridViewRow dgv in dgv1.Rows) {
                // Each row contributes column 5 times column 8 minus the sum of columns 21, 23,
                // 25, 27 and 29 rounded to cents. For example, 2 × 500 with deductions of 150.456
                // gives 1000 − 150.46 = 849.54.
                nRenglon = double.Parse(dgv.Cells[5].Value.ToString());
                totalCotFila = double.Parse(dgv.Cells[8].Value.ToString());
                ccnFila = double.Parse(dgv.Cells[21].Value.ToString());
                ccfFila = double.Parse(dgv.Cells[23].Value.ToString());
                ccmFila = double.Parse(dgv.Cells[25].Value.ToString());
                icnFila = double.Parse(dgv.Cells[27].Value.ToString());
                icfFila = double.Parse(dgv.Cells[29].Value.ToString());
                ad = Math.Round(ccnFila + ccfFila + ccmFila + icnFila + icfFila, 2);
                icb += nRenglon * totalCotFila - ad;
            }
            // se aplica el tc si es dlls
            if (rbtnDolares.Checked) {
                icb *= double.Parse(txtTC.Text);
            }
            // iai is what is already accumulated for the project and classification in the current
            // calendar year of the database server.
            iai = objFunciones.getSelectQueryDouble("sp_getTotalPresupuestoProyClas", "TotalPresup", " and Idproyecto = " + idProy + " and IdClasificacion = " + string.Format("{0} and AnioPres = Year(GetDate())", idClasSelec), conrevPres);
            // For example, st 10,000, iai 7,000 and icb 4,000 give ei = −1,000, an overdraft.
            ei = st - iai - icb;
            // si es negativo el disp se cambia ya no es sobrante es sobregiro
            if (ei < 0) {
                estadoSobreP = "sobrared: ";
            }
            // mensaje previo
            string msgClas = "Proyecto: " + lblProy.Text + ", Clasificacion: " + nomClas + ".\nImporte presupuestado: " + st.ToString("C2") + "\n, Total acumulado: " + iai.ToString("C2") + "\nTotal solicitado: " + icb.ToString("C2") + "\n" + estadoSobreP + ei.ToString("C2");
            // suma lo acumulado + la cotizacion para revisar el fondo del presupuesto
            iai += icb;
            // This test matches ei < 0 above, so the over-budget branch always shows the overdraft
            // label.
            if (iai > st) {
                msgClas = "No hay fondos suficientes en el presupuesto del proyecto: " + lblProy.Text + ", Clasificacion: " + nomClas + ". \n" + msgClas;
                DialogResult dres = MessageBox.Show(msgClas + "\n¿Desea ver los detalles?", "Aviso", MessageBoxButtons.YesNo);
                if (dres == DialogResult.Yes) {
                    // Mode 4 opens the comparison form for the project.
                    frmCompCot js = new frmCompCot(int.Parse(idProy), conrevPres, 4);
                    js.ShowDialog();
                }
                return !noIgnorarPresProy;
            } else {
                if (avisoOK) {
                    msgClas = "Aun hay fondos en el presupuesto del proyecto: " + lblProy.Text + ", Clasificacion: " + nomClas + ". \n" + msgClas;
                    DialogResult dres = MessageBox.Show(msgClas + "\n¿Desea ver los detalles?", "Aviso", MessageBoxButtons.YesNo);
                    if (dres == DialogResult.Yes) {
                        frmCompCot js = new frmCompCot(int.Parse(idProy), conrevPres, 4);
                        js.ShowDialog();
                    }
                }
                return true;
            }
        }
        /// <summary>
        /// Opens the comparison form in mode 1 for the current request, on a new accounting
        /// connection for the selected company; idSol must be numeric or int.Parse throws.
        /// </summary>
        private void tsbCompCot_Click(object sender, EventArgs e) {
            SqlConnection consql;
            consql = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            frmCompCot f = new frmCompCot(int.Parse(idSol), consql, 1);
            f.ShowDialog();
        }
    }
}
