/*
 * Validation and budget-check logic for the purchase-order form, run before an order's lines are
 * accepted or its budget is reserved. The toolbar handler tsbRevisarPresupuesto_Click checks the
 * exchange rate first. It then picks either the project path or the yearly purchase-type path,
 * validates the detail grid and compares the order total with the remaining budget. A separate
 * group records and reloads per-user "seen" and "received" marks in OrdenCompra_Ctrl, which are
 * tied to two checkboxes. Each helper opens its own accounting connection for the form's empresa,
 * except the budget helpers, which reuse the connection the click handler opens and closes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.Win32;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;


namespace Sistema_Presupuesto
{
    public partial class frmOrdenCompra : Form
    {
        //01-07-2020 bloqueo de los productos en estado inactivo
        private bool validadProdInac(DataGridView dgv, int columna, string empProdInac)
        {
            // Returns true only when no product in the grid has Estado '9', and, if any product
            // code begins with 56, every grid row is one of those codes; it shows a warning and
            // returns false otherwise.
            clsFunciones objFun = new clsFunciones();
            clsFuncionesConexionSQL objFunSQL = new clsFuncionesConexionSQL();
            SqlConnection conValProdInac;

            bool validarOk = false;
            string codProd = "";

            string codProdAux = "";

            DataTable dtTemp;

            // Builds a quoted, comma-separated IN list from the chosen column, doubling single
            // quotes. For codes A1 and B'2 this gives 'A1', 'B''2'.
            foreach (DataGridViewRow dgvRow in dgv.Rows)
            {
                codProd += "'" + dgvRow.Cells[columna].Value.ToString().Replace("'", "''") + "', ";
            }
            // Strips the trailing ", ". For an empty grid the list becomes '' so the IN clause is
            // still valid and matches nothing.
            codProd = codProd.Length > 2 ? codProd.Substring(0, (codProd.Length - 2)) : "''";
            codProdAux = codProd;

            conValProdInac = objFunSQL.doConexionSQLContabilidad(empProdInac);

            //busca productos inactivos
            dtTemp = objFun.getSelectQueryBusquedaGrid("Productos", "ProCod", " Where ProCod In (" + codProd + ") and Estado = '9' ", conValProdInac);

            // codProd is reused from here on to hold the codes named in the warning, not the IN
            // list, which is kept in codProdAux.
            codProd = "";
            if (dtTemp != null && dtTemp.Rows.Count > 0)
            {
                foreach (DataRow drTemp01 in dtTemp.Rows)
                {
                    codProd += drTemp01[0].ToString() + ", ";
                }
                codProd = codProd.Substring(0, codProd.Length - 2);
                // The row count picks the singular or plural wording of the message.
                if (dtTemp.Rows.Count > 1)
                {
                    MessageBox.Show("Los productos ( " + codProd + " ) están inactivos, anexar nuevo código.", "Consulta...", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    MessageBox.Show("El producto ( " + codProd + " ) está inactivo, anexar nuevo código.", "Consulta...", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                validarOk = true;
            }


            // The service-code check runs only when the inactive check passed. If no grid code
            // begins with 56, dtTemp is empty and validarOk stays true.
            if (validarOk)
            {
                //busca productos de servicios                
                dtTemp = objFun.getSelectQueryBusquedaGrid("Productos", "ProCod", " Where ProCod In (" + codProdAux + ") and Left(ProCod,3) Like '56%' ", conValProdInac);

                codProd = "";
                if (dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    bool noAgrupado = false;
                    // For each grid row, the inner loop ends with noAgrupado false on a match with
                    // a 56-prefixed code and true when none matched. With rows 56001 and 10002 and
                    // only 56001 returned, just 10002 is collected. Column 1 is used here whatever
                    // columna is.
                    foreach (DataGridViewRow dgvRow in dgv.Rows)
                    {
                        foreach (DataRow drTemp01 in dtTemp.Rows)
                        {
                            if (drTemp01[0].ToString().Equals(dgvRow.Cells[1].Value.ToString()))
                            {
                                noAgrupado = false;
                                break;
                            }
                            else
                            {
                                noAgrupado = true;
                            }
                        }
                        if (noAgrupado)
                        {
                            codProd += dgvRow.Cells[1].Value.ToString() + ", ";
                        }
                    }
                    if (codProd.Length > 0)
                    {
                        validarOk = false;
                        codProd = codProd.Substring(0, codProd.Length - 2);
                        // A comma in the collected list means more than one row was reported,
                        // which selects the plural message.
                        if (codProd.Contains(","))
                        {
                            MessageBox.Show("Los productos/servicios ( " + codProd + " ) deben ser agrupados a un solo artículo.", "Consulta...", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            MessageBox.Show("El producto/servicio ( " + codProd + " ) debe ser agrupado a un artículo general.", "Consulta...", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        validarOk = true;
                    }
                }
            }

            // The connection is closed on every path, since all branches fall through to here
            // before returning.
            objFunSQL.doCerrarConexionSQL(conValProdInac);

            return validarOk;
        }

        private bool crystalInstalado()
        {
            // Looks for a Crystal Reports subkey under HKLM\SOFTWARE\Business Objects, comparing
            // names case-insensitively at each level, and reports whether it was found.
            bool instalado = false;

            RegistryKey rKey = Registry.LocalMachine;
            
            foreach (string sk in rKey.GetSubKeyNames())
            {
                if (sk.Equals("SOFTWARE", StringComparison.OrdinalIgnoreCase))
                {
                    RegistryKey rKey2 = rKey.OpenSubKey(sk);
                    if (rKey2 != null)
                    {
                        foreach (string sk2 in rKey2.GetSubKeyNames())
                        {
                            if (sk2.Equals("Business Objects", StringComparison.OrdinalIgnoreCase))
                            {
                                RegistryKey rKey3 = rKey2.OpenSubKey(sk2);
                                if (rKey3 != null)
                                {
                                    foreach (string sk3 in rKey3.GetSubKeyNames())
                                    {
                                        if (sk3.Equals("Crystal Reports", StringComparison.OrdinalIgnoreCase))
                                        {
                                            instalado = true;
                                        }
                                    }
                                    // Stops after the first Business Objects key, and the breaks
                                    // below stop after the first SOFTWARE key, so at most one path
                                    // is searched.
                                    break;
                                }
                            }
                        }
                        break;
                    }
                    break;
                }
            }

            return instalado;
        }

        private void marcarVisto(int idTipDoc = 3)
        {
            // Each checkbox records its mark only while it is still enabled, and type 3 is tied to
            // chkVisto, type 4 to chkRecCon.
            if (chkVisto.Enabled && idTipDoc == 3)
            {
                SqlConnection conMarVis = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                // The new Id01 is the current maximum plus one, read on the same connection just
                // before the insert.
                int idInsert = objFunciones.doObtenerMaximo("OrdenCompra_Ctrl", "Id01", conMarVis) + 1;
                objFunciones.setInsertQuery("OrdenCompra_Ctrl",
                                            "Id01, IdOrdenCompra, IdTipoDocumento, IdUsuario, FechaHora",
                                            idInsert.ToString() + ", " +
                                            idOrdenCompra.ToString() + ", " +
                                            idTipDoc.ToString() + ", " +
                                            idUsuario.ToString() + ", " +
                                            "'" + DateTime.Today.ToString(formatoFecha) + "'",
                                            conMarVis);
                objFuncionesConexionSQL.doCerrarConexionSQL(conMarVis);
                // Disabling the box right after the insert keeps later CheckedChanged events from
                // writing a second row for the same order, user and type.
                chkVisto.Enabled = false;
            }

            if (chkRecCon.Enabled && idTipDoc == 4)
            {
                SqlConnection conMarVis = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                int idInsert = objFunciones.doObtenerMaximo("OrdenCompra_Ctrl", "Id01", conMarVis) + 1;
                objFunciones.setInsertQuery("OrdenCompra_Ctrl",
                                            "Id01, IdOrdenCompra, IdTipoDocumento, IdUsuario, FechaHora",
                                            idInsert.ToString() + ", " +
                                            idOrdenCompra.ToString() + ", " +
                                            idTipDoc.ToString() + ", " +
                                            idUsuario.ToString() + ", " +
                                            "'" + DateTime.Today.ToString(formatoFecha) + "'",
                                            conMarVis);
                objFuncionesConexionSQL.doCerrarConexionSQL(conMarVis);
                chkRecCon.Enabled = false;
            }
        }

        private void leerMarVis(int idTipDoc = 3)
        {
            SqlConnection conLeerMarVis = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            // A result above zero is taken to mean this user already has a mark of the given type
            // for the current order.
            int intExiste = objFunciones.getSelectQueryId("OrdenCompra_Ctrl", "Id01",
                "where IdTipoDocumento = " + idTipDoc.ToString() + " and IdOrdenCompra = " + idOrdenCompra.ToString() +
                " and IdUsuario = " + idUsuario.ToString(), conLeerMarVis);
            if (idTipDoc == 3)
            {
                if (intExiste > 0)
                {
                    // Disabling before checking makes the CheckedChanged handler see Enabled
                    // false, so loading an existing mark does not insert a new row.
                    chkVisto.Enabled = false;
                    chkVisto.Checked = true;
                }
                else
                {
                    // Unchecking happens while the box may still be disabled, and only then is it
                    // enabled, so the programmatic change does not record a mark.
                    chkVisto.Checked = false;
                    chkVisto.Enabled = true;
                }
            }
            if (idTipDoc == 4)
            {
                if (intExiste > 0)
                {
                    chkRecCon.Enabled = false;
                    chkRecCon.Checked = true;
                }
                else
                {
                    chkRecCon.Checked = false;
                    chkRecCon.Enabled = true;
                }
            }

            objFuncionesConexionSQL.doCerrarConexionSQL(conLeerMarVis);
        }        

        private void chkVisto_CheckedChanged(object sender, EventArgs e)
        {
            // Any change of the box while enabled records the type 3 mark. marcarVisto then
            // disables the box, so the user cannot undo it.
            marcarVisto();
        }

        private void chkRecCon_CheckedChanged(object sender, EventArgs e)
        {
            marcarVisto(4);
        }

        private bool CargarUsuariosAutorizacion(string idDepart, string monto)
        {
            // Returns true when the current user appears among the active type-1 authorizers of
            // the department whose MONTO_MAX is at least the amount.
            SqlConnection conUsuAutorizacion;

            DataTable dtUsuAutorizacion = null;


            string strCampos = "";
            string strTablas = "";
            string strCondicion = "";

            conUsuAutorizacion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            strTablas = "AUTORIZACION_DET";
            strCampos = "IDUSUARIO";
            // For monto "1500", rows with MONTO_MAX 1000 are excluded and those with 5000 are
            // kept, sorted from the largest limit down.
            strCondicion = " WHERE ESTADO = 1 AND IDTIPODOC = 1 " +
                    " AND IDDEPARTAMENTO = " + idDepart + " AND MONTO_MAX >=  " + Double.Parse(monto).ToString() + " ORDER BY MONTO_MAX DESC";

            dtUsuAutorizacion = objFunciones.getSelectQueryBusquedaGrid(strTablas, strCampos, strCondicion, conUsuAutorizacion);

            // The connection is closed before the scan, which only reads the DataTable already
            // loaded in memory.
            objFuncionesConexionSQL.doCerrarConexionSQL(conUsuAutorizacion);

            if (dtUsuAutorizacion != null)
            {
                foreach (DataRow drUsuAut in dtUsuAutorizacion.Rows)
                {
                    if (drUsuAut[0].ToString().Equals(idUsuario.ToString()))
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        private void tsbRevisarPresupuesto_Click(object sender, EventArgs e)
        {
            // Nothing is checked and no connection is opened when the order is in dollars with a
            // zero exchange rate.
            if (tipoCambioNoCero())
            {
                SqlConnection conPreRevPre = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                // The project path is taken only when project budget handling is active and the
                // project already has movements. Otherwise the order is checked against the
                // current year's budget.
                if ((actManejoPresProy == 1) && (proyTieneMov > 0))
                {
                    // tipoProy 1 shows the project message after validarPendienteDGV passes.
                    // tipoProy 2 checks the classification budget for the project and selected
                    // classification. Other values do nothing.
                    if (tipoProy == 1)
                    {
                        if (validarPendienteDGV())
                        {
                            mensajePresProy(false, true);
                        }
                    }
                    else if (tipoProy == 2)
                    {
                        //Clasificación
                        if (existePresupuestoClas(idProyA.ToString(), idClasSelec.ToString(), conPreRevPre))
                        {
                            if (validarDTGV(dgvDetalleOC))
                            {
                                revisarPresupuestoProyClas(idProyA.ToString(), idClasSelec.ToString(),
                                    dgvDetalleOC, conPreRevPre, true);
                            }
                        }
                    }                    
                }
                else
                {
                    string anioP = DateTime.Today.Year.ToString();
                    if (existePresupuesto(anioP, conPreRevPre))
                    {
                        if (validarDTGV(dgvDetalleOC))
                        {
                            // Column 0 of the selected row in dgvOrdenCompra supplies the order id
                            // that revisarPresupuesto uses to find the purchase type.
                            revisarPresupuesto(anioP, dgvOrdenCompra[0, dgvOrdenCompra.CurrentCell.RowIndex].Value.ToString(), dgvDetalleOC, conPreRevPre, true);
                        }
                    }
                }

                // Closed here once for all branches, so the budget helpers above must not close
                // the shared connection themselves.
                objFuncionesConexionSQL.doCerrarConexionSQL(conPreRevPre);
            }
        }

        private bool tipoCambioNoCero()
        {
            if (rbtnDolares.Checked)
            {
                // txtTC is parsed only for dollar orders. A peso order passes whatever the field
                // holds.
                if (Double.Parse(txtTC.Text) == 0)
                {
                    MessageBox.Show("Tipo de cambio en valor 0", "Revisar Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            return true;
        }

        private bool existePresupuesto(string anio, SqlConnection conExistePres)
        {
            // A sum of IdMovPre equal to zero is taken to mean the year has no budget rows at all.
            if (objFunciones.getSelectQueryInt("Presupuesto", "SUM(IdMovPre)",
                                                                          " WHERE AnioPre = " + anio, conExistePres) == 0)
            {
                MessageBox.Show("No existe presupuesto de " + anio + ", solicitar a recursos humanos.", "Revisar Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        private bool validarDTGV(DataGridView dgv)
        {
            // Column 4 holds the quantity and column 6 the unit price. The first row with either
            // at zero stops the check with its own message.
            if (dgv.Rows.Count > 0)
            {
                double doPreTemp = 0;
                foreach (DataGridViewRow rowD in dgv.Rows)
                {
                    doPreTemp = Double.Parse(rowD.Cells[4].Value.ToString());
                    if (doPreTemp == 0)
                    {
                        MessageBox.Show("No puede haber cantidades en valor 0", "Revisar Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    doPreTemp = Double.Parse(rowD.Cells[6].Value.ToString());
                    if (doPreTemp == 0)
                    {
                        MessageBox.Show("No puede haber precios en valor 0", "Revisar Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
            }
            else
            {
                MessageBox.Show("No existe detalle de Requisicion", "Revisar Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }            
            return true;
        }

        private bool revisarPresupuesto(string anio, string idOCNADoc, DataGridView dgv1, SqlConnection conrevPres, bool avisoOK)
        {            
            // Compares the order total with the budget of the order's purchase type and reports
            // what remains. It returns true when within budget and !noIgnorarPresProy when over or
            // missing. It hands off to validarPresupuestoConFamilia when the rows cannot be
            // loaded.
            int intTCpOC = 0;
            double doMonto = 0;
            double doUtilizado = 0;
            double doPresupuesto = 0;
            string strCampoMes = "";
            // The Spanish month name labels the monthly figure in the message. In annual mode it
            // is replaced by "Monto".
            string strMesTipoPres = new System.Globalization.CultureInfo("es-MX").DateTimeFormat.GetMonthName(DateTime.Today.Month);
            string valExistePres = "Presupuesto";

            // The purchase type of the order is looked up first, because both the budget and the
            // spent amount are filtered by it.
            intTCpOC = objFunciones.getSelectQueryInt("TipoCompraOC", "IdTipoCompraOC", "Where IdOrdenCompraP = " + idOCNADoc, conrevPres);
            if (objFunciones.getSelectQueryInt("Presupuesto", "SUM(IdMovPre)",                                                               
                                                               " WHERE AnioPre = " + anio + " AND IdTipoComOC = " + intTCpOC.ToString(), conrevPres) > 0)
            {                
                DataTable dt1 = objFunciones.getSelectQueryBusquedaGrid("Presupuesto", "*",
                                                                   " WHERE AnioPre = " + anio + " AND IdTipoComOC = " + intTCpOC.ToString() + "", conrevPres);
                if (dt1 != null && dt1.Rows.Count > 0)
                {                    
                    foreach (DataGridViewRow rowD in dgv1.Rows)
                    {
                        // The amount to reserve is the sum of quantity times price. Two lines of 3
                        // x 100 and 2 x 50 give 400, or 7200 at an exchange rate of 18.
                        doMonto += Double.Parse(rowD.Cells[4].Value.ToString()) * Double.Parse(rowD.Cells[6].Value.ToString());
                    }
                    if (rbtnDolares.Checked)
                    {
                        doMonto = doMonto * Double.Parse(txtTC.Text);
                    }
                    if (idTipoPres == 0)
                    {
                        // Monthly mode reads the first budget row by position, month - 1, so the
                        // first twelve columns are treated as January through December. In March
                        // this reads column 2.
                        doPresupuesto = Double.Parse(dt1.Rows[0][Int32.Parse(DateTime.Today.Month.ToString()) - 1].ToString());
                        strCampoMes = "Mes" + DateTime.Today.Month.ToString();

                    }
                    else
                    {
                        strMesTipoPres = "Monto";
                        // Annual mode adds the first twelve columns of the first row, or fewer if
                        // the table has fewer columns.
                        for (int i = 0; i < 12 && i < dt1.Columns.Count; i++)
                        {
                            doPresupuesto += Double.Parse(dt1.Rows[0][i].ToString());
                        }
                    }


                    // Spent is the total of active movements of the same purchase type in the
                    // year, narrowed to the current month only in monthly mode. ISNULL makes it 0
                    // when nothing was spent.
                    doUtilizado = objFunciones.getSelectQueryDouble("PresupuestoMovimiento", "ISNULL(SUM(TOTAL),0)",
                                                                      "Where IdTipoComOC = " + intTCpOC.ToString() +
                                                                      " AND Estado = 'Activo' AND DATEPART(YEAR,Fecha) = " + anio +
                                                                      (idTipoPres == 0 ? " AND DATEPART(MONTH,Fecha) = " + DateTime.Today.Month.ToString() : "") + "", conrevPres);


                    // With budget 10000, spent 7000 and order 4000, the remainder is -1000 and the
                    // message marks it " (negativo)".
                    double doRes = doPresupuesto - doUtilizado - doMonto;
                    if( doRes < 0 )
                    {
                        valExistePres = " (negativo)";
                    }

                    string str123 = " Total de presupuesto de " + strMesTipoPres + " es: " + doPresupuesto.ToString("n2") +
                            " Lo utilizado es: " + doUtilizado.ToString("n2") +
                            " El monto de reservar es: " + doMonto.ToString("n2") +
                            " Restante: " + valExistePres + doRes.ToString("n2");

                    // The check adds the order to what was spent, so in the example above 11000 >
                    // 10000 fails. An order that exactly uses up the budget passes.
                    doUtilizado += doMonto;

                    if (doUtilizado > doPresupuesto)
                    {
                        MessageBox.Show("El monto a reservar excede lo disponible: " + str123, "Revisar Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // When over budget, the result depends on noIgnorarPresProy. If that flag
                        // is false the caller may still continue after the warning.
                        return !noIgnorarPresProy;//20-08-2020 presupuesto no ignorar
                    }
                    else
                    {   if(avisoOK)
                        {
                            MessageBox.Show("Presupuesto disponible: " + str123, "Revisar Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                else //28-03-2020 valida con presupuesto por familia
                {
                    // Reached when the summed IdMovPre is above zero but the detailed rows come
                    // back null or empty.
                    return validarPresupuestoConFamilia(idOCNADoc, intTCpOC.ToString(), anio, dgv1, conrevPres, avisoOK);
                }
            }
            else
            {
                MessageBox.Show("No existe presupuesto, solicitar al departamento de contabilidad", "Revisar Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return !noIgnorarPresProy;//20-08-2020 presupuesto no ignorar
            }
            // Reached only when the order fits in the budget, whether or not the confirmation
            // message was shown.
            return true;
        }
    }
}
