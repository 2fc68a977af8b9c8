/*
 * Holds the budget-capture checks and toolbar handlers of FrmPresupuestoEjercido: a yearly budget
 * existence query, consolidation of captured movements, combo-driven field switching and two
 * validations that gate saving and amount entry. The form's shared DataTable
 * dtMovimientosPresupuestoEjercido carries the captured movements through all of them.
 * Consolidation collapses its rows by ID, empties it and feeds each summed row to
 * INSERT_TABLE_Movtos. VALIDATE_Informacion checks it before saving. VALIDATE_PresupuestoProyecto,
 * run from the amount box's Validating event, sums its quantities against the project budget
 * table.
 */
using AxAcroPDFLib;
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.Data.SqlClient;
using System.Text;
using OfficeOpenXml;

namespace Sistema_Presupuesto
{
    public partial class FrmPresupuestoEjercido : Form
    {
        /// <summary>
        /// Returns true only when Produccion_Presupuestos_Resultados holds at least one row whose
        /// IDPeriodo equals the year. If empresa is blank or the connection does not come back
        /// open, it returns false without any message. A non-numeric year makes Convert.ToInt32
        /// throw, which lands in the catch and also yields false.
        /// </summary>
        bool EXISTS_Presupuesto(string year)
        {
            bool result = false;

            try
            {
                int counterRecs = 0;

                objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                objFunciones = new clsFunciones();
                conexionSQL = new SqlConnection();

                querySB = new StringBuilder();
                querySB.Clear();

                // The connection is opened per company, so an empty empresa skips the query
                // entirely.
                if (empresa.Trim().Length > 0)
                {
                    conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                    if (conexionSQL != null && conexionSQL.State == ConnectionState.Open)
                    {
                        querySB.AppendLine(""); querySB.Clear();
                        querySB.AppendLine("SELECT");
                        querySB.AppendLine("     COUNT(*)");
                        querySB.AppendLine("FROM Produccion_Presupuestos_Resultados");
                        querySB.AppendLine("WHERE IDPeriodo = " + Convert.ToInt32(year));

                        counterRecs = objFunciones.getSelectQueryInt(querySB.ToString(), conexionSQL);

                        // A zero count is the only case that tells the user; any positive count is
                        // treated as an existing budget.
                        if (counterRecs == 0)
                        {
                            MessageBox.Show("El año " + year + " aún no tiene un Presupuesto creado.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            result = false;
                        }
                        else
                        {
                            result = true;
                        }

                        // The connection is closed only on this path, after the count has been
                        // read.
                        objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocurrió el siguiente error: " + ex.Message, "Contabilidad", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            return result;
        }

        private void tsbConsolidar_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens when the captured table is null or empty, so the grouping below
                // always has at least one ID to work on.
                if (dtMovimientosPresupuestoEjercido != null && dtMovimientosPresupuestoEjercido.Rows.Count > 0)
                {
                    DataTable dt = new DataTable();
                    DataTable dtAgrupadoPoridMovimiento = new DataTable();
                    DataTable dtFormateado = new DataTable();
                    DataColumn col;

                    // Eighteen output columns, all typed as strings; numeric values are stored as
                    // text here and converted back when inserted.
                    string[] columnas = { "IDProyecto", "IDMovimientoInsumo", "idMoldePlugin", "Tipo", "NombreMovimiento", "IDConcepto", "UMP", "Cantidad", "IDConceptoSobrecosto", "SodreCosto_Concepto", "SobreCosto_PrecioUnitario", "SobreCosto_Importe", "IDProyecto_token", "Proyecto", "Puesto", "idPrecio", "empresa", "Referencia" };

                    foreach (string col1 in columnas)
                    {
                        col = new DataColumn();
                        col.DataType = System.Type.GetType("System.String");
                        col.ColumnName = col1;
                        dtFormateado.Columns.Add(col);
                    }

                    double sumCant = 0;
                    // dt is the same table object as dtMovimientosPresupuestoEjercido, not a copy,
                    // so clearing one later clears the other.
                    dt = dtMovimientosPresupuestoEjercido;
                    DataView dv = new DataView(dtMovimientosPresupuestoEjercido);
                    // ToTable with distinct = true yields one row per ID value, which drives one
                    // output row per movement.
                    dtAgrupadoPoridMovimiento = dv.ToTable(true, "ID");
                    foreach (DataRow row2 in dtAgrupadoPoridMovimiento.Rows)
                    {
                        sumCant = 0;

                        // Every captured row sharing this ID; their Importe values are summed. For
                        // example, two rows with ID 5 and Importe 100 and 50 give sumCant 150.
                        DataRow[] filasAgrupadasPormovimiento = dt.Select($"ID = {row2["ID"]}");

                        foreach (DataRow row3 in filasAgrupadasPormovimiento)
                        {
                            sumCant = sumCant + Convert.ToDouble(row3["Importe"]);
                        }

                        // Copies source columns 1 to 18 of the first row in the group, shifted one
                        // place left since column 0 is skipped. The eighth output value, Cantidad,
                        // is replaced by the summed Importe. The source table must therefore have
                        // at least 19 columns.
                        dtFormateado.Rows.Add(
                           filasAgrupadasPormovimiento[0][1],
                           filasAgrupadasPormovimiento[0][2],
                           filasAgrupadasPormovimiento[0][3],
                           filasAgrupadasPormovimiento[0][4],
                           filasAgrupadasPormovimiento[0][5],
                           filasAgrupadasPormovimiento[0][6],
                           filasAgrupadasPormovimiento[0][7],
                           sumCant,
                           filasAgrupadasPormovimiento[0][9],
                           filasAgrupadasPormovimiento[0][10],
                           filasAgrupadasPormovimiento[0][11],
                           filasAgrupadasPormovimiento[0][12],
                           filasAgrupadasPormovimiento[0][13],
                           filasAgrupadasPormovimiento[0][14],
                           filasAgrupadasPormovimiento[0][15],
                           filasAgrupadasPormovimiento[0][16],
                           filasAgrupadasPormovimiento[0][17],
                           filasAgrupadasPormovimiento[0][18]
                       );
                    }

                    // The grouped values already live in dtFormateado, so the source rows can be
                    // removed before the consolidated rows are passed on.
                    if (dtMovimientosPresupuestoEjercido != null && dtMovimientosPresupuestoEjercido.Rows.Count > 0)
                    {
                        dtMovimientosPresupuestoEjercido.Rows.Clear();
                    }


                    foreach (DataRow rowVerificar in dtFormateado.Rows)
                    {
                        for (int i = 0; i < 16; i++)
                        {
                            if (i == 0 || i == 1 || i == 2 || i == 5 || i == 7 || i == 8 || i == 10 || i == 11 || i == 12 || i == 15)
                            {
                                if (rowVerificar[i].ToString().Equals(""))
                                {
                                    rowVerificar[i] = 0;
                                }
                            }
                        }
                    }

                    foreach (DataRow row3 in dtFormateado.Rows)
                    {
                        // Arguments map by position to the eighteen consolidated columns; a
                        // non-empty non-numeric value in a numeric slot throws, and the catch
                        // reports it.
                        INSERT_TABLE_Movtos(Convert.ToInt32(row3[0]), Convert.ToInt32(row3[1]), Convert.ToInt32(row3[2]), row3[3].ToString(), row3[4].ToString(), Convert.ToInt32(row3[5]), row3[6].ToString(), Convert.ToDouble(row3[7]), Convert.ToInt32(row3[8]), row3[9].ToString(), Convert.ToDouble(row3[10]), Convert.ToDouble(row3[11]), Convert.ToInt32(row3[12]), row3[13].ToString(), row3[14].ToString(), Convert.ToInt32(row3[15]), row3[16].ToString(), row3[17].ToString());
                    }
                }
            }
            catch (Exception error)
            {
                MessageBox.Show("Ocurrió el siguiente error: " + error.Message, "Contabilidad", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cbTipo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ENABLE_DISABLE_ComponentesB(true);

            // A null or non-positive selection converts to 0 and leaves the movement controls as
            // they were; only a real type loads its items and swaps the free-text box for the
            // combo and search button.
            if (Convert.ToInt32(cbTipo.SelectedValue) > 0)
            {
                SELECT_Producto_Paquete_Servicio();

                cbNombreMovimiento.Visible = true;
                btnBuscarMovimiento.Visible = true;

                txtNombreMovimiento.Visible = false;
            }
        }

        /// <summary>
        /// Reloads the units list whenever a different movement is committed in the combo.
        /// </summary>
        private void cbNombreMovimiento_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SELECT_UMP();
        }

        /// <summary>
        /// Runs its checks in order and stops at the first failure, since each later block requires
        /// result to still be true. A required but missing project fails first. Classified type-2
        /// projects with movements then defer to PROCESS_PresupuestoProyectoClasificacion. Last, a
        /// null or empty movements table fails with the same message.
        /// </summary>
        bool VALIDATE_Informacion()
        {
            bool result = true;

            if (capturarProyectoObligatorio > 0 && IDProyecto == 0)
            {
                MessageBox.Show("El proyecto es obligatorio, favor de completar la información.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                result = false;
            }

            if (result && proyectoTieneMovimientos > 0)
            {
                // The classification check applies only to project type 2 and only when all four
                // budget-classification settings are active.
                if (tipoProyecto == 2)
                {
                    if (activarManejoPresupuestoProyecto > 0 && usarClasificacionPresupuestos > 0 && presupuestosClasificacion && IDClasificacionSeleccionada > 0)
                    {
                        result = PROCESS_PresupuestoProyectoClasificacion();
                    }
                }
            }

            if (result)
            {
                if (dtMovimientosPresupuestoEjercido == null)
                {
                    MessageBox.Show("La tabla no puede estar vacía, favor de capturar información", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    result = false;
                }
                else
                {
                    if (dtMovimientosPresupuestoEjercido.Rows.Count == 0)
                    {
                        MessageBox.Show("La tabla no puede estar vacía, favor de capturar información", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        result = false;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Applies only to type-1 projects that have movements and a loaded budget table. It takes
        /// the budgeted PresupuestoCantidad of the first row matching the selected movement and
        /// unit. It then adds the Cantidad of already captured rows for that pair plus the amount
        /// being typed. For example, budget 100 with captured 60 and 30 and a typed 20 gives 110,
        /// which exceeds it.
        /// </summary>
        void VALIDATE_PresupuestoProyecto(System.ComponentModel.CancelEventArgs e)
        {
            double DisponibleMovimiento = 0;
            double AcumuladoMovimiento = 0;

            try
            {
                if (proyectoTieneMovimientos > 0&& dtMovimientos_Presupuestos_Proyectos != null && dtMovimientos_Presupuestos_Proyectos.Rows.Count > 0)
                {
                    if (tipoProyecto == 1)
                    {
                        DataRow[] dtRow = dtMovimientos_Presupuestos_Proyectos.Select(string.Format("IDMovimiento = {0} AND IDUMP = {1}", cbNombreMovimiento.SelectedValue, cbUMP.SelectedValue));

                        if (dtRow.Length > 0)
                        {
                            DisponibleMovimiento = Convert.ToDouble(dtRow[0]["PresupuestoCantidad"]);

                            if (dtMovimientosPresupuestoEjercido != null && dtMovimientosPresupuestoEjercido.Rows.Count > 0)
                            {
                                DataRow[] dtRows_movimientos = dtMovimientosPresupuestoEjercido.Select(string.Format("IDMovimiento = {0} AND IDUMP = {1}", cbNombreMovimiento.SelectedValue, cbUMP.SelectedValue));

                                if (dtRows_movimientos.Length > 0)
                                {
                                    foreach (DataRow dtRowAcumulado in dtRows_movimientos)
                                    {
                                        AcumuladoMovimiento = AcumuladoMovimiento + Convert.ToDouble(dtRowAcumulado["Cantidad"]);
                                    }
                                }
                            }

                            AcumuladoMovimiento = AcumuladoMovimiento + Convert.ToDouble(txtImporte.Text);

                            // Equal to the budget passes; only a strictly greater total is
                            // blocked.
                            if (AcumuladoMovimiento > DisponibleMovimiento)
                            {
                                DialogResult decision = MessageBox.Show("No cuentas con suficiente presupuesto disponible para este movimiento, ¿Desea modificar el presupuesto asignado?", "Advertencia", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                                if (decision == DialogResult.Yes)
                                {
                                    // The budget editor is opened modally with the current
                                    // project's data so the user can raise the budget before
                                    // retrying.
                                    FrmPresupuestoProyecto frmFrmPresupuestoProyecto = new FrmPresupuestoProyecto();
                                    frmFrmPresupuestoProyecto.IDProyecto = IDProyecto;
                                    frmFrmPresupuestoProyecto.codigoProyecto = lblCodigoProyecto.Text;
                                    frmFrmPresupuestoProyecto.nombreProyecto = lblNombreProyecto.Text;

                                    frmFrmPresupuestoProyecto.fechaAlta = fechaAltaProyecto;
                                    frmFrmPresupuestoProyecto.fechaBaja = fechaBajaProyecto;
                                    frmFrmPresupuestoProyecto.estatus = estatusProyecto;
                                    frmFrmPresupuestoProyecto.empresa = empresa;

                                    frmFrmPresupuestoProyecto.ShowDialog();
                                }

                                // Cancel is set whether or not the user chose to edit the budget,
                                // so focus stays on the amount until it fits the budget.
                                e.Cancel = true;
                            }
                        }
                    }
                }
            }
            catch (Exception error)
            {
                MessageBox.Show("Ocurrió el siguiente error: " + error.Message, "Contabilidad", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }

        /// <summary>
        /// Validating fires when the amount box is about to lose focus, and a cancel from the
        /// budget check keeps the user there.
        /// </summary>
        private void txtImporte_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            VALIDATE_PresupuestoProyecto(e);
        }
    }
}
