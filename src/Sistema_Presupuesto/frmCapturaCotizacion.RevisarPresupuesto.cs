/*
 * Checks whether the quotation being captured fits within a registered budget before it goes
 * further. Revisar_Presupuesto is the entry point. It checks the exchange rate, opens one
 * accounting connection and picks either the project route or the current-year route. On the year
 * route it validates the detail grid and calls revisarPresupuesto. That method takes the
 * quotation's net total, adds it to the recorded department consumption and electronic invoices,
 * and compares the result with the approved amount. Form fields such as rbtnDolares, txtTC,
 * idTipoPres, idDepartDoc and noIgnorarPresProy are shared state that these methods read.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using


System
.


Xml
;




using OfficeOpenXml;
using OfficeOpenXml.Drawing;
using OfficeOpenXml.Style;


using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Sistema_Presupuesto
{
    public partial class frmCapturaCotizacion : Form
    {
        private void Revisar_Presupuesto()
        {
            // If the exchange-rate check fails, the method does nothing more and no connection is
            // opened.
            if (tipoCambioNoCero())
            {
                // One connection is passed to every check below and closed once at the end, after
                // whichever branch ran.
                SqlConnection conBtnRevision = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                // The project route is taken only when project budgeting is active
                // (actManejoPresProy == 1) and proyTieneMov is above zero. Otherwise the general
                // budget for the current year is checked.
                if (actManejoPresProy == 1 && proyTieneMov > 0)
                {
                    if (tipoProy == 1)   // PARA PRESUPUESTO APLICADO A PROYECTO
                    {
                        if (validarPendienteDGV())
                        {
                            mensajePresProy(false, true);
                        }
                    }
                    else if (tipoProy == 2)   // PARA PRESUPUESTO APLICADO A CLASIFICACION DENTRO DE PROYECTO
                    {
                        // For a classification, a budget record must exist before the grid is
                        // validated or compared.
                        if (existePresupuestoClas(idProy.ToString(), idClasSelec.ToString(), conBtnRevision))
                        {
                            if (validarDTGV(dgvDetalle))
                            {
                                revisarPresupuestoProyClas(idProy.ToString(), idClasSelec.ToString(), dgvDetalle, conBtnRevision, true);
                            }
                        }
                    }
                }
                else
                {
                    // The budget year is the system's current year.
                    string anio = System.DateTime.Today.Year.ToString();
                    if (existePresupuesto(anio, conBtnRevision))
                    {
                        if (validarDTGV(dgvDetalle))
                        {
                            // The document id is read from column 0 of the row holding the current
                            // cell in dgvCotizaciones, so a cell must be selected. The boolean
                            // result is not used here.
                            revisarPresupuesto(anio, dgvCotizaciones[0, dgvCotizaciones.CurrentCell.RowIndex].Value.ToString(), dgvDetalle, conBtnRevision, true);
                        }
                    }
                }
                // Runs for both routes, so the connection is closed even when a check returns
                // false.
                objFuncionesConexionSQL.doCerrarConexionSQL(conBtnRevision);
            }
        }

        private bool tipoCambioNoCero()
        {
            if (rbtnDolares.Checked)
            {
                // double.Parse uses the current culture, so empty or non-numeric text throws an
                // exception instead of returning false.
                if (double.Parse(txtTC.Text) == 0)
                {
                    MessageBox.Show("No se ha digitado un tipo de cambio", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }

            return true;
        }

        private bool existePresupuesto(string anio, SqlConnection conExistePres)
        {
            // A zero result from the lookup is read as no budget registered for that year.
            if (objFunciones.getSelectQueryInt("dbo.Presupuesto_Anio", "Anio", " WHERE Anio = " + anio, conExistePres) == 0)
            {
                MessageBox.Show("No se ha registrado el Presupuesto " + anio + "\nUtilice el Módulo de Presupuestos Generales", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        private bool existePresupuestoClas(string idProy, string idClas, SqlConnection conExistePres)
        {
            // Same pattern as existePresupuesto, but keyed by project and classification.
            if (objFunciones.getSelectQueryInt("dbo.Presupuesto_Anio_Clasificacion", "Anio", " WHERE IdProyecto = " + idProy + " AND Id_Clasificacion = " + idClas, conExistePres) == 0)
            {
                MessageBox.Show("No se ha registrado el Presupuesto de " + lblProy.Text + "\nclasificación: " + nomClas + "\nUtilice el Módulo de Presupuestos Generales", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        private bool validarDTGV(DataGridView dgv)
        {
            // An empty grid is rejected with its own message.
            if (dgv.Rows.Count > 0)
            {
                double prDGV = 0;
                foreach (DataGridViewRow fila in dgv.Rows)
                {
                    // Column 5 is the quantity. The loop stops at the first row with a zero
                    // quantity.
                    prDGV = double.Parse(fila.Cells[5].Value.ToString());
                    if (prDGV == 0)
                    {
                        MessageBox.Show("Existe un artículo sin cantidad", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }

                    // Column 8 is the unit price. A zero price also stops validation.
                    prDGV = double.Parse(fila.Cells[8].Value.ToString());
                    if (prDGV == 0)
                    {
                        MessageBox.Show("Existe un artículo con Precio Unitario de cero.\nNo se podría hacer movimiento a Bodega", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
            }
            else
            {
                MessageBox.Show("No se han digitado artículos en la Cotización", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        private bool revisarPresupuesto(string anio, string idCotDoc, DataGridView dgv1, SqlConnection conrevPres, bool avisoOK)
        {
            int idGrupoBg = 0;
            double totCot = 0, presupAcum = 0, consumo = 0;
            string sMes = "", presAnual = "SI", presMaximo = "NO";
            DataTable dtPresup;
            string sFiltroMes = "";
            double prUnit = 0, prUnitII = 0, pcFleteDGV = 0, pcOImpDGV = 0, pcINAInst = 0;
            double pcINAInstII = 0, pcMOD = 0;
            double Costo = 0;

            // Round-tripping through long with the invariant culture turns the id into plain
            // digits, for example "007" becomes "7". A non-numeric id throws.
            idCotDoc = long.Parse(idCotDoc, System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture);
            // The budget group is found from the quotation's document id.
            idGrupoBg = objFunciones.getSelectQueryInt("inv_grupobg_cotiza", "IdGrupo", " WHERE IdDocumento = " + idCotDoc, conrevPres);
            

            // A budget must exist for both the year and that group. If not, the else branch warns
            // and applies the noIgnorarPresProy rule.
            if (objFunciones.getSelectQueryInt("dbo.Presupuesto_Anio", "Anio", " WHERE Anio = " + anio + " AND IdGrupo = " + idGrupoBg.ToString(), conrevPres) > 0)
            {
                dtPresup = objFunciones.getSelectQueryBusquedaGrid("dbo.Presupuesto_Anio", " IdEmpPresAnio ", " WHERE Anio = " + anio + " AND IdGrupo = " + idGrupoBg.ToString() + " ORDER BY Anio", conrevPres);
                // If no budget row comes back despite the check above, the decision goes to
                // validarPresupuestoConFamilia and its result is returned.
                if (dtPresup != null && dtPresup.Rows.Count > 0)
                {
                    // antes de la función se procede a recorrer la tabla de detalle
                    foreach (DataGridViewRow oRow in dgv1.Rows)
                    {
                        // Each row adds quantity × unit price minus the rounded sum of five cost
                        // columns (21, 23, 25, 27, 29). Example: quantity 3 and price 100 with
                        // costs 10, 5, 0, 0 and 15 give 300 − 30 = 270.
                        prUnit = double.Parse(oRow.Cells[5].Value.ToString());
                        prUnitII = double.Parse(oRow.Cells[8].Value.ToString());
                        pcFleteDGV = double.Parse(oRow.Cells[21].Value.ToString());
                        pcOImpDGV = double.Parse(oRow.Cells[23].Value.ToString());
                        pcINAInst = double.Parse(oRow.Cells[25].Value.ToString());
                        pcINAInstII = double.Parse(oRow.Cells[27].Value.ToString());
                        pcMOD = double.Parse(oRow.Cells[29].Value.ToString());

                        // **** INICIO PORCENTAJES ****
                        Costo = Math.Round(pcFleteDGV + pcOImpDGV + pcINAInst + pcINAInstII + pcMOD, 2);
                        // **** FIN PORCENTAJES ****

                        totCot += prUnit * prUnitII - Costo;
                    }

                    if (rbtnDolares.Checked)
                    {
                        // A dollar total is converted with the typed rate. For example, 270 at a
                        // rate of 500 becomes 135000.
                        totCot = totCot * double.Parse(txtTC.Text);
                    }

                    if (idTipoPres == 0)  // SI SOLO ES MENSUAL
                    {
                        // The month's amount is read by position: month minus 1. In March that is
                        // column 2, so the first twelve columns must be the months in order. sMes
                        // becomes "_3" and the month filter becomes "3".
                        presupAcum = double.Parse(dtPresup.Rows[0][int.Parse(System.DateTime.Today.Month.ToString()) - 1].ToString());
                        sMes = "_" + System.DateTime.Today.Month.ToString();
                        sFiltroMes = System.DateTime.Today.Month.ToString();
                    }
                    else
                    {
                        // Annual mode adds every column of the first row. presAnual is "SI" in
                        // both modes.
                        presAnual = "SI";
                        for (int Columna = 0; Columna < dtPresup.Columns.Count; Columna++)
                        {
                            presupAcum = presupAcum + double.Parse(dtPresup.Rows[0][Columna].ToString());    // este me da el total anual aprobado al mes solo si todo se hizo en Operaciones
                        }
                    }



                    // Consumption is matched on the Anio text. In monthly mode this is the year
                    // plus "_3". In annual mode it is the bare year.
                    consumo = objFunciones.getSelectQueryDouble("Presupuesto_Consolidado", "SUM(Monto)", "WHERE IdDepartDoc = " + idDepartDoc + " AND Anio = '" + anio + sMes + "'", conrevPres);
                    // si hubiera consumos en Facturas Eléctricas


                    StringBuilder Cad_SQL;
                    Cad_SQL = new StringBuilder();
                    Cad_SQL.Clear();
                    Cad_SQL.AppendLine("SELECT");
                    Cad_SQL.AppendLine("SUM(SubtotalCalc2) as Subtotal");
                    Cad_SQL.AppendLine("FROM FACTURAELECTRONICACXC C");
                    Cad_SQL.AppendLine("INNER JOIN FACTURAELECTRONICA_DETALLECXC FD on C.IdTransaccion = FD.IdTransaccion");
                    Cad_SQL.AppendLine("WHERE C.Estado = 1");
                    Cad_SQL.AppendLine("AND CodDocumentoE = '3'");
                    Cad_SQL.AppendLine("AND C.IdDepartAplicacion IS NOT NULL");
                    // Only active invoices (Estado = 1) with document code '3' applied to this
                    // department count.
                    Cad_SQL.AppendLine("AND (C.IdDepartAplicacion = " + idDepartDoc + ")");
                    Cad_SQL.AppendLine("AND (YEAR(FechaEmision) = " + anio + ")");
                    // The month restriction exists only in monthly mode, because sFiltroMes stays
                    // empty in annual mode.
                    if (sFiltroMes != "")
                    {
                        Cad_SQL.AppendLine("AND MONTH(FechaEmision) IN (" + sFiltroMes + ")");
                    }
                    double totFactElec = objFunciones.getSelectQueryDouble(Cad_SQL.ToString(), conrevPres);


                    double presupAcumReal = 0;
                    // The accumulated figure leaves out the quotation itself.
                    presupAcumReal = presupAcumReal + consumo + totFactElec;

                    // Example: approved 1000, consumption 600, invoices 100 and quotation 400 give
                    // −100. The negative result adds the "HAY " prefix to the available-budget
                    // line.
                    double porSave = presupAcum - consumo - totFactElec - totCot;
                    if (porSave < 0)
                    {
                        presMaximo = "HAY ";
                    }


                    string Cad1 = "Monto " + presAnual + " aprobado " + presupAcum.ToString("###,###,###,##0.00") + "\n Monto acumulado " + presupAcumReal.ToString("###,###,###,##0.00") +
                        "\n Mon Cotizacion " + totCot.ToString("###,###,###,##0.00") + "\n Presupuesto Disponible " + presMaximo + porSave.ToString("###,###,###,##0.00");
                    // consumo is reused as the grand total including the quotation. In the
                    // example, 600 + 400 + 100 = 1100, which exceeds 1000. A total exactly equal
                    // to the approved amount passes.
                    consumo = consumo + totCot + totFactElec;
                    if (consumo > presupAcum)    // si excede
                    {     
                        MessageBox.Show("Su " + Cad1, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // An overrun always shows the message. The result is false only when
                        // noIgnorarPresProy is true, so the warning alone does not block
                        // otherwise.
                        return !noIgnorarPresProy;
                    }
                    else
                    {
                        // avisoOK only controls the success message. It never suppresses the
                        // overrun warning.
                        if (avisoOK)
                        {
                            MessageBox.Show("READY! " + Cad1, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                else
                {
                    return validarPresupuestoConFamilia(idCotDoc, idGrupoBg.ToString(), anio, dgv1, conrevPres, avisoOK);
                }
            }
            else
            {
                MessageBox.Show("No se ha registrado ningún presupuesto en el año", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // A missing budget follows the same flag-based result as an overrun.
                return !noIgnorarPresProy;
            }

            // Reached only on the within-budget path.
            return true;
        }

        private string seleccionClasificacion()
        {
            string cs = "";

            // Each known category id maps to a view name ending in a space. Any other id returns
            // an empty string.
            switch (idCarProd)  // Caracteristica IdCategoriaProducto
            {
                case 25:
                    cs = "dbo.VentasWebProyectos_Mercado_Mercado ";
                    break;
                case 26:
                    cs = "dbo.VentasWebProyectos_Mercado_Sistema ";
                    break;
                case 27:
                    cs = "dbo.VentasWebProyectos_Mercado_Residencial ";
                    break;
                case 28:
                    cs = "dbo.VentasWebProyectos_Mercado_Comercial ";
                    break;
                case 29:
                    cs = "dbo.VentasWebProyectos_Mercado_Industrial ";
                    break;
                case 30:
                    cs = "dbo.VentasWebProyectos_Mercado_Sustentable ";
                    break;
            }

            return cs;
        }
    }
}
