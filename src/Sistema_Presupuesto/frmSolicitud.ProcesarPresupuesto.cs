/*
 * Checks a department's yearly budget against the movements listed in a grid and shows the result
 * in a message box. procesarPresupuesto opens the accounting connection for the form's empresa
 * field and reads the department's monthly credit row to get the assigned amount. It then prices
 * the grid's codes through relation tables, adds the amounts already committed in compcta, and
 * reports the assigned, committed and requested amounts and the remaining balance. When no base
 * budget row exists it hands off to validarPresupuestoConFamilia. valorDouble turns database cells
 * into numbers, with empty values read as zero.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmSolicitud : Form
    {
        #region Util
        /// <summary>
        /// Works only when the form's empresa field is non-blank and the returned connection is
        /// open; in any other case it returns without a message. Codes are read from grid column 2
        /// and amounts from column 4. The form field idTipoPres selects the period: 0 means the
        /// current month, and any other value means the whole year.
        /// </summary>
        private void procesarPresupuesto(String anio, String idDepto, DataGridView dgvMovs)
        {
            StringBuilder sql = new StringBuilder();
            // total is the assigned budget, acumulado is the amount this request uses, and disp is
            // the balance left after both are subtracted.
            double total = 0;
            double acumulado = 0;
            double disp = 0;
            // Both filters stay empty in yearly mode, so the committed-amount queries then cover
            // the whole year.
            String condicionRangoFecha = "";
            String informacion = "";
            String mes = "";
            // Part of the message text; yearly mode clears it, so the message then shows no
            // currency.
            String monedaNac = "ARS";
            // Default wording, replaced by the "exceeds" wording when the balance goes negative.
            String estado = "El Presupuesto QUEDA por la cuantia ";
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            SqlConnection conexionsqlContabilidad = new SqlConnection();
            if (empresa.Trim().Length > 0)
            {
                conexionsqlContabilidad = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                if (conexionsqlContabilidad != null)
                {
                    if (conexionsqlContabilidad.State.Equals(ConnectionState.Open))
                    {
                        // Checks that any budget row exists for the year and department before
                        // reading it; a count of zero leads to the "not found" message.
                        sql.AppendLine(" select count(*) ");
                        sql.AppendLine(" from PRESCTASAUX ");
                        sql.AppendLine(" where anio = '" + anio + "'");
                        sql.AppendLine(" and depto = " + idDepto);
                        int existe = objFunciones.getSelectQueryInt(sql.ToString(), conexionsqlContabilidad);
                        if (existe > 0)
                        {
                            sql.Clear();
                            // The twelve monthly credit columns come back in calendar order, so a
                            // column index plus one gives the month number.
                            sql.AppendLine(" select crd_mes_01,crd_mes_02,crd_mes_03,crd_mes_04,crd_mes_05,crd_mes_06,crd_mes_07,crd_mes_08,crd_mes_09,crd_mes_10,crd_mes_11,crd_mes_12");
                            sql.AppendLine(" from PRESCTASAUX ");
                            sql.AppendLine(" where anio = '" + anio + "'");
                            sql.AppendLine(" and depto = '" + idDepto + "'");
                            // Only the department's base row counts, meaning the row where divi
                            // and idchequeo are both null; if there is none, the family-based
                            // check runs instead.
                            sql.AppendLine(" and divi is null");
                            sql.AppendLine(" and idchequeo is null");
                            dt = objFunciones.getSelectQueryBusquedaGrid(sql.ToString(), conexionsqlContabilidad);
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                if (idTipoPres == 0)
                                {
                                    // Converts the month to a zero-based column index; in March,
                                    // for example, the index is 2, which reads crd_mes_03.
                                    int id = int.Parse(DateTime.Today.Month.ToString()) - 1;
                                    total = valorDouble(dt.Rows[0][id]);
                                    // Both month filters get the same text; they differ only in
                                    // where the two committed-amount queries place them.
                                    condicionRangoFecha = " and mes = " + DateTime.Today.Month.ToString();
                                    mes = " and mes=" + DateTime.Today.Month.ToString();
                                }
                                else
                                {
                                    monedaNac = "";
                                    // Yearly budget is the sum of all twelve columns, with null or
                                    // blank months counted as 0 through valorDouble.
                                    for (int j = 0; j < dt.Columns.Count; j++)
                                    {
                                        total += valorDouble(dt.Rows[0][j]);
                                    }
                                }

                                // Builds a quoted, comma-separated list of the grid's codes for
                                // the SQL IN clauses. Codes A1 and B'2, for example, give 'A1',
                                // 'B''2'.
                                foreach (DataGridViewRow filaMov in dgvMovs.Rows)
                                {
                                    // Doubles every single quote so that a quote inside a code
                                    // stays part of the SQL string literal.
                                    String codigoMov = Convert.ToString(filaMov.Cells[2].Value).Replace("'", "''");
                                    informacion += (informacion != "") ? String.Format(", '{0}'", codigoMov) : String.Format("'{0}'", codigoMov);
                                }

                                sql.Clear();
                                // dt2 holds one row per known option code, trimmed and sorted by
                                // code. The matching loop below walks the codes in this order.
                                sql.AppendLine(" select trim(codigo) codigo, opc_desc, cast(null as int) opc_peso ");
                                sql.AppendLine(" from presopc ");
                                sql.AppendLine(" where codigo in (" + informacion + ")");
                                sql.AppendLine(" order by 1 ");
                                dt2 = objFunciones.getSelectQueryBusquedaGrid(sql.ToString(), conexionsqlContabilidad);

                                sql.Clear();
                                // Returns one row per option id and importeTotal. porcentaje is
                                // the mean of the weighted product over the joined presreld rows,
                                // since SUM divides by COUNT(1), and the rows are sorted by that
                                // value, highest first. This first query does not filter by the
                                // grid's codes.
                                sql.AppendLine(" SELECT TRIM(c.id_def) idOpc, b.importeTotal, SUM(b.peso*c.importe)/COUNT(1) porcentaje ");
                                sql.AppendLine(" FROM ");
                                sql.AppendLine(" ( ");
                                sql.AppendLine(" SELECT Distinct TRIM(y.codigo) codigo");
                                sql.AppendLine(" ,y.id, z.importe, z.importeTotal");
                                sql.AppendLine(" FROM presrela y, ");
                                sql.AppendLine(" ( ");
                                sql.AppendLine(" SELECT * ");
                                sql.AppendLine(" FROM ");
                                sql.AppendLine(" ( ");
                                // Each branch sums realized amounts by presreali2 line, movdetdep
                                // cut and area. The LEFT JOIN keeps realizations that have no
                                // presreali2 line.
                                sql.AppendLine(" SELECT Distinct trim(pp.linea) importe, trim(oo.id_corte1) corte1, ");
                                sql.AppendLine(" SUM(x.importe) importeTotal, x.area ");

                                sql.AppendLine(" FROM presreali x ");
                                sql.AppendLine(" INNER JOIN movdetdep oo ON(oo.id_item = x.num_reali_std and oo.nroser = x.uadq and oo.nroreq = x.nro and oo.clamon_ = x.origen AND oo.numrecep_ = x.num_recep AND oo.chipro = x.chipro AND oo.item_ = x.item AND oo.codi_ = x.codigoart_ AND oo.clamon_ = x.origen) ");
                                sql.AppendLine(" INNER JOIN presrela m ON(m.codigo = x.obse1) ");
                                sql.AppendLine(" LEFT OUTER JOIN presreali2 pp ON(pp.num = x.sec AND pp.area = m.area) ");

                                sql.AppendLine(" GROUP BY pp.linea, oo.id_corte1, x.area ");
                                sql.AppendLine(" ) XXX ");
                                // UNION merges the presreali and presrealizar sums and drops rows
                                // that are identical in both.
                                sql.AppendLine(" UNION ");
                                sql.AppendLine(" SELECT YYY.* ");
                                sql.AppendLine(" FROM ");
                                sql.AppendLine(" ( ");
                                sql.AppendLine(" SELECT Distinct trim(pp.linea) importe, trim(oo.id_corte1) corte1, ");
                                sql.AppendLine(" SUM(x.importe) importeTotal, x.area ");
                                sql.AppendLine(" FROM presrealizar x ");
                                // Unlike the presreali branch, coalesce lets a null chipro in
                                // presrealizar match a chipro of 0 in movdetdep.
                                sql.AppendLine(" INNER JOIN movdetdep oo ON(oo.id_item = x.num_reali_std and oo.nroser = x.uadq and oo.nroreq = x.nro and oo.clamon_ = x.origen AND oo.numrecep_ = x.num_recep AND oo.chipro = coalesce(x.chipro,0) AND oo.item_ = x.item AND oo.codi_ = x.codigoart_ AND oo.clamon_ = x.origen) ");
                                sql.AppendLine(" INNER JOIN presrela m ON(m.codigo = x.obse1) ");
                                sql.AppendLine(" LEFT OUTER JOIN presreali2 pp ON(pp.num = x.sec AND pp.area = m.area) ");

                                sql.AppendLine(" GROUP BY pp.linea, oo.id_corte1, x.area ");
                                sql.AppendLine(" ) YYY ");
                                sql.AppendLine(" ) RRR,");
                                
                                // presrelp matches each summed group to a code by line, cut and
                                // area. Those codes are then joined back to presrela.
                                sql.AppendLine(" presrelp Q ");
                                sql.AppendLine(" WHERE Q.codi = RRR.importe ");
                                sql.AppendLine(" and Q.corte1 = RRR.corte1 ");
                                sql.AppendLine(" and Q.area = RRR.area");
                                sql.AppendLine(" ) z");
                                sql.AppendLine(" WHERE y.codigo = z.codigo ");
                                sql.AppendLine(" GROUP BY TRIM(y.codigo), y.id, z.importe, z.importeTotal");
                                sql.AppendLine(" ) b");
                                sql.AppendLine(" INNER JOIN presreld c ON(TRIM(c.id_val) = TRIM(b.id)) ");
                                sql.AppendLine(" GROUP BY 1, 2");
                                sql.AppendLine(" order by 3 desc ");

                                dt1 = objFunciones.getSelectQueryBusquedaGrid(sql.ToString(), conexionsqlContabilidad);

                                // The fallback query runs only when the amount-based query finds
                                // nothing.
                                if (dt1 == null || dt1.Rows.Count == 0)
                                {
                                    sql.Clear();
                                    // This fallback totals quantities rather than amounts. It
                                    // groups on x.importe and the cut without area or presreali2,
                                    // matches presrelp without area, and limits the result to the
                                    // grid's codes.
                                    sql.AppendLine(" SELECT TRIM(c.id_def) idOpc, b.importeTotal, SUM(b.peso*c.importe)/COUNT(1) porcentaje ");
                                    sql.AppendLine(" FROM ( ");
                                    sql.AppendLine(" SELECT Distinct TRIM(y.codigo) codigo, y.id, z.importe, z.importeTotal ");
                                    sql.AppendLine(" FROM presrela y, ( ");
                                    sql.AppendLine(" SELECT * ");
                                    sql.AppendLine(" FROM ");
                                    sql.AppendLine(" ( ");
                                    sql.AppendLine(" SELECT Distinct x.importe importe, oo.id_corte1 corte1, ");
                                    // Takes received quantity minus unpaid quantity. When nothing
                                    // has been received (cantrec = 0), it uses the payable
                                    // quantity minus unpaid quantity instead.
                                    sql.AppendLine(" SUM(CASE WHEN oo.cantrec=0 THEN oo.candpagar-oo.candnopaga ELSE oo.cantrec - oo.candnopaga END) importeTotal");
                                    sql.AppendLine(" FROM presreali x ");
                                    sql.AppendLine(" INNER JOIN movdetdep oo ON(oo.id_item = x.num_reali_std and oo.nroser = x.uadq and oo.nroreq = x.nro and oo.clamon_ = x.origen AND oo.numrecep_ = x.num_recep AND oo.chipro = x.chipro AND oo.item_ = x.item AND oo.codi_ = x.codigoart_ AND oo.clamon_ = x.origen) ");
                                    sql.AppendLine(" INNER JOIN presrela m ON(m.codigo = x.obse1) ");
                                    sql.AppendLine(" GROUP BY x.importe, oo.id_corte1 ");
                                    sql.AppendLine(" ) XXX ");
                                    sql.AppendLine(" UNION ");
                                    sql.AppendLine(" SELECT YYY.* FROM ( ");
                                    sql.AppendLine(" SELECT Distinct x.importe importe, oo.id_corte1 corte1 , ");
                                    sql.AppendLine(" SUM(CASE WHEN oo.cantrec=0 THEN oo.candpagar-oo.candnopaga ELSE oo.cantrec - oo.candnopaga END) importeTotal");
                                    sql.AppendLine(" FROM presrealizar x ");
                                    sql.AppendLine(" INNER JOIN movdetdep oo ON(oo.id_item = x.num_reali_std and oo.nroser = x.uadq and oo.nroreq = x.nro and oo.clamon_ = x.origen AND oo.numrecep_ = x.num_recep AND oo.chipro = coalesce(x.chipro,0) AND oo.item_ = x.item AND oo.codi_ = x.codigoart_ AND oo.clamon_ = x.origen) ");
                                    sql.AppendLine(" INNER JOIN presrela m ON(m.codigo = x.obse1) ");
                                    sql.AppendLine(" GROUP BY x.importe, oo.id_corte1 ");
                                    sql.AppendLine(" ) YYY ");
                                    sql.AppendLine(" ) RRR, presrelp Q WHERE Q.codi = RRR.importe and Q.corte1 = RRR.corte1  ) z ");
                                    sql.AppendLine(" WHERE y.codigo = z.codigo and TRIM(y.codigo) in (" + informacion + ")");
                                    sql.AppendLine(" GROUP BY TRIM(y.codigo), y.id, z.importe, z.importeTotal ");
                                    sql.AppendLine(" ) b INNER JOIN presreld c ON(TRIM(c.id_val) = TRIM(b.id)) GROUP BY 1, 2 order by 3 desc ");

                                    dt1 = objFunciones.getSelectQueryBusquedaGrid(sql.ToString(), conexionsqlContabilidad);
                                }

                                if (dt1 != null && dt1.Rows.Count > 0)
                                {                                    
                                    // cont is a cursor into dt1 shared by all codes and never
                                    // reset. Each dt1 row is therefore looked at in turn, and a
                                    // code finds rows only if they come next in dt1.
                                    int cont = 0;
                                    double cant = 0;
                                    double monto = 0, monto_individual = 0;
                                    bool modif = false;
                                    String informacionAux = "";
                                    // For each option code, this gathers a total (monto) and a
                                    // divisor (cant) from the matching dt1 rows and adds their
                                    // quotient to acumulado.
                                    foreach (DataRow rowOpciones in dt2.Rows)
                                    {
                                        // Stops at the first dt1 row whose id differs from the
                                        // current code. That row is not consumed and is compared
                                        // again against the next code.
                                        for (int j = cont; j < dt1.Rows.Count; j++)
                                        {
                                            String were = rowOpciones["codigo"].ToString();
                                            String tiendoSe = dt1.Rows[j][0].ToString();
                                            if (were.Equals(tiendoSe))
                                            {
                                                // monto first gets the row's importeTotal. cant
                                                // takes the row's porcentaje, so when a code has
                                                // several rows, the last one wins.
                                                monto += double.Parse(dt1.Rows[j][1].ToString());
                                                cant = valorDouble(dt1.Rows[j][2]);
                                                informacionAux = rowOpciones["codigo"].ToString();
                                                // The grid amount for a code is summed only once, on
                                                // its first matching dt1 row. modif keeps further
                                                // rows from adding it again.
                                                if (!modif)
                                                {
                                                    foreach (DataGridViewRow fila_x in dgvMovs.Rows)
                                                    {
                                                        // Compares the raw cell text with the trimmed code,
                                                        // so only exact, untrimmed matches add their column
                                                        // 4 amount.
                                                        if (fila_x.Cells[2].Value.ToString().Equals(informacionAux))
                                                        {
                                                            monto_individual += double.Parse(fila_x.Cells[4].Value.ToString());
                                                        }
                                                    }
                                                    modif = true;
                                                }
                                                // Each matched row adds importeTotal × grid amount
                                                // on top of the importeTotal added above. For
                                                // example, importeTotal 100 with grid amounts
                                                // totalling 2 gives monto 100 + 200 = 300.
                                                monto += double.Parse(dt1.Rows[j][1].ToString()) * monto_individual;
                                            }
                                            else
                                            {
                                                break;
                                            }
                                            cont++;
                                        }
                                        // Codes with no positive total or no positive divisor add
                                        // nothing. Continuing the example, monto 300 with cant 50
                                        // adds 6 to acumulado.
                                        if (monto > 0 && cant > 0)
                                        {
                                            acumulado += monto / cant;
                                        }
                                        // Resets the per-code state so that the next code starts
                                        // from zero and sums its grid amount again.
                                        informacionAux = "";
                                        monto_individual = 0;
                                        monto = 0;
                                        cant = 0;
                                        modif = false;
                                    }
                                }

                                sql.Clear();
                                sql.AppendLine(" select  ");
                                // For each row, uses importe when estado is A, M or X. Otherwise,
                                // if aprobacion is 0 it uses importemon, or importe when
                                // importemon is 0; if aprobacion is not 0 it uses importenac. A
                                // null sum becomes 0.
                                sql.AppendLine(" if sum(if(estado in ('A', 'M', 'X'), importe," +
                                    " if(aprobacion=0 and estado not in ('A', 'M', 'X'), case importemon when 0 then importe else importemon end, " +
                                    "if(aprobacion<>0 and estado not in ('A', 'M', 'X'), importenac, 3))))  is null then 0 else  " +
                                    "if sum(if(estado in ('A', 'M', 'X'), importe," +
                                    " if(aprobacion=0 and estado not in ('A', 'M', 'X'), case importemon when 0 then importe else importemon end, " +
                                    "if(aprobacion<>0 and estado not in ('A', 'M', 'X'), importenac, 3))))  end as importe");
                                sql.AppendLine(" from compcta ");
                                sql.AppendLine(" where descri = '" + idDepto + "'");
                                sql.AppendLine(" and anoproce = " + anio + " ");
                                // In monthly mode the month filter sits inside the parentheses
                                // with estado<>'B', so only current-month rows that are not in
                                // state B count.
                                sql.AppendLine(" and (estado<>'B'" + condicionRangoFecha + ")");
                                double totalComprometidos = objFunciones.getSelectQueryDouble(sql.ToString(), conexionsqlContabilidad);

                                sql.Clear();
                                sql.AppendLine(" select if sum(if(estado in ('A', 'M', 'X'), importe," +
                                " if(aprobacion=0 and estado not in ('A', 'M', 'X'), case importemon when 0 then importe else importemon end, " +
                                "if(aprobacion<>0 and estado not in ('A', 'M', 'X'), importenac, 3))))  is null then 0 else  " +
                                "if sum(if(estado in ('A', 'M', 'X'), importe," +
                                " if(aprobacion=0 and estado not in ('A', 'M', 'X'), case importemon when 0 then importe else importemon end, " +
                                "if(aprobacion<>0 and estado not in ('A', 'M', 'X'), importenac, 3))))  end as importe" +
                                " from compcta ");
                                sql.AppendLine(" where descri = '" + idDepto + "' ");
                                sql.AppendLine(" and anoproce = " + anio + " ");
                                // Same sum, but the month filter is appended after estado<>'B'. In
                                // yearly mode this query and the one above cover the same rows.
                                sql.AppendLine(" and estado<>'B' " + mes + " ");
                                double totalComprometidosMensual = objFunciones.getSelectQueryDouble(sql.ToString(), conexionsqlContabilidad);

                                // The "already granted" figure shown in the message is the
                                // committed total alone.
                                double totalOtorgado = 0;
                                totalOtorgado += totalComprometidos;

                                // Balance = assigned − committed − this request. For example, 1000
                                // − 700 − 400 = −300, which switches the wording to "exceeds".
                                disp = total - totalComprometidos - acumulado;
                                if (disp < 0)
                                {
                                    estado = "El Presupuesto SE EXCEDE por la cuantia ";
                                }

                                // Amounts are formatted with thousands separators and two
                                // decimals, using the current culture's separators.
                                String informacionADevolver = "Presupuesto asignado " + monedaNac
                                    + " " + total.ToString("#,0.00") + ", ya se otorgo " + totalOtorgado.ToString("#,0.00") + ", y otorgado por esta SOLICITUD de importe "
                                    + acumulado.ToString("#,0.00") + " " + estado + disp.ToString("#,0.00");

                                // The message text is already built, so the committed amounts
                                // added here only affect the comparison below and never appear in
                                // the message.
                                acumulado += totalComprometidos + totalComprometidosMensual;
                                if (acumulado > total)
                                {
                                    MessageBox.Show("Información del Presupuesto: " + informacionADevolver, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    MessageBox.Show("Información del Presupuesto: " + informacionADevolver, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else
                            {
                                // Passes the form's dgLista grid rather than the dgvMovs argument,
                                // and the already open connection.
                                validarPresupuestoConFamilia(anio, idDepto, dgLista, conexionsqlContabilidad);
                            }
                        }
                        else
                        {
                            MessageBox.Show("No se encuentra el presupuesto para esa anualidad.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        // Closes the connection on both paths of the existence check. This is
                        // reached only when the connection was opened.
                        objFuncionesConexionSQL.doCerrarConexionSQL(conexionsqlContabilidad);
                    }
                }
            }
        }

        /// <summary>
        /// Converts a data cell to a double: null, DBNull and blank or whitespace text all give 0.
        /// Any other value is parsed from its ToString text with the current culture, so a
        /// non-numeric value makes double.Parse throw.
        /// </summary>
        private static double valorDouble(object valor)
        {
            if (valor == null || valor == DBNull.Value || valor.ToString().Trim().Length == 0)
            {
                return 0;
            }
            return double.Parse(valor.ToString());
        }
        #endregion
    }
}
