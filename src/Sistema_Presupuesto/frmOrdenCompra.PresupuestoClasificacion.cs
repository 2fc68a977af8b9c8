/*
 * Checks purchase-order lines held in a grid against project and family budgets read from SQL
 * Server, and reports the outcome in message boxes. It also holds smaller helpers: mapping
 * idCarProd to a classification string, toggling and centering the wait indicator, checking
 * enabled concept orders, and summing grid columns by product or classification. The two budget
 * checks follow the same pattern. Each turns the grid rows into an amount (quantity times price,
 * times the exchange rate when dollars are selected), subtracts it and the unfilled orders from
 * the approved budget, and offers frmCompCot when the approved budget is exceeded. Both read form
 * state such as rbtnDolares, txtTC, idTipoPres, clasificacionProd and noIgnorarPresProy, so those
 * must be set before they are called.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmOrdenCompra : Form
    {
        /// <summary>
        /// Compares each budget line (partida) of the family clasificacionProd for year anio
        /// against this order's grid amounts plus exercised amounts, returning true when the budget
        /// suffices. Failure paths return the negation of noIgnorarPresProy, so that field decides
        /// whether an overrun still lets the caller continue. The exception is when the order has
        /// no matching rows: that case always returns false.
        /// </summary>
        private bool validarPresupuestoConFamilia(string idOCNADoc, string idDeptoDoc, string anio, DataGridView dgv1, SqlConnection conrevPres, bool avisoOK)
        {
            // presAnu, pedidos and pedidosSinSurtir are running totals across all budget rows.
            // cantAprobada and presAprobado are per-row values that are zeroed at the end of each
            // row.
            double presAnu = 0, pedidosSinSurtir = 0, presAprobado = 0, pedidos = 0, cantAprobada = 0;
            bool hayOK = false;
            string pesupuestosProyClasesEjePrim = "";
            string idDepto = "";
            string MesesTipo = "";
            string msgProyPres = "mensual";
            string msgDispPres = "Disponible en presupuesto: ";
            string where3 = "";
            string codigos = "";
            DataTable dt2;

            // Builds an OR chain such as " Codigo = 10 OR Codigo = 12 OR" from grid column 1. The
            // Substring then drops the trailing " OR". With an empty grid the length is 0 and
            // Substring throws.
            foreach (DataGridViewRow row in dgv1.Rows)
            {
                codigos += " Codigo = " + row.Cells[1].Value.ToString() + " OR";
            }
            codigos = codigos.Substring(0, codigos.Length - 3);

            // When idTipoPres is 0 the check is monthly. For example, in March the exercised query
            // gets "AND NumMesPartidas = 3", and column 3 (Mar) of each budget row is read as the
            // approved amount.
            if (idTipoPres == 0)
            {
                MesesTipo = " AND NumMesPartidas = " + DateTime.Today.Month.ToString();
            }

            // The original department id is kept in idDepto for the budget query. idDeptoDoc
            // itself is overwritten with a ready SQL fragment that is spliced into the
            // exercised-amounts query.
            if (!idDeptoDoc.Equals(""))
            {
                idDepto = idDeptoDoc;
                idDeptoDoc = " AND DETCLASIFICACIONESPRESPROY.IdClasificacion = " + idDeptoDoc;
            }

            ///Obtener cantidades actuales que hay en la orden de compra nueva o existente.
            DataTable cantActualGlobal = objFunciones.getSelectQueryBusquedaGrid("DETOC",
                "DETOC.Codigo, DETOC.Descripcion, DETOC.IdTipoMoneda, (SELECT TOP 1 NumPartida FROM DETCLASIFICACIONESPRESPROY WHERE DETCLASIFICACIONESPRESPROY.Codigo = DETOC.Codigo AND DETCLASIFICACIONESPRESPROY.IdClasificacion IN ( "
                + clasificacionProd + " )) AS NumPartida, SUM(DETOC.Cantidad) AS Total, '" + clasificacionProd + "' AS Familia",
                "(DETOC.IdOCNA = " + idOCNADoc + ") AND (" + codigos
                + ") GROUP BY DETOC.Codigo, DETOC.Descripcion, DETOC.IdTipoMoneda ORDER BY DETOC.Codigo ", conrevPres);

            if (cantActualGlobal != null && cantActualGlobal.Rows.Count > 0)
            {
                where3 = "";

                int cantConteoTiposMon = 0;
                bool tiposMonValidos = true;
                // While every row's IdTipoMoneda differs from "3", descriptions accumulate in
                // where3. The first "3" clears the list and sets the flag false. After that only
                // "3" rows are appended and counted, so the message names just those products.
                foreach (DataRow row in cantActualGlobal.Rows)
                {
                    if (!row[2].ToString().Equals("3") & tiposMonValidos)
                    {
                        where3 += row[1].ToString() + ", ";
                    }
                    else
                    {
                        if (tiposMonValidos)
                        {
                            where3 = "";
                            tiposMonValidos = false;
                        }

                        if (row[2].ToString().Equals("3"))
                        {
                            where3 += row[1].ToString() + ", ";
                            cantConteoTiposMon++;
                        }
                    }
                }

                // where3 can't be empty here: either every row was appended, or at least one "3"
                // row was. Removing the final ", " is therefore always possible.
                where3 = where3.Substring(0, where3.Length - 2);

                if (!tiposMonValidos)
                {
                    string msgProductos = "El producto ";
                    string msgTiene = "tiene";

                    if (cantConteoTiposMon > 1)
                    {
                        msgProductos = "Los productos ";
                        msgTiene = "tienen";
                    }

                    MessageBox.Show(msgProductos + where3 + " " + msgTiene + " un tipo de moneda distinto a pesos o dólares.", "Tipo de moneda",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Stops before any budget query runs once a listed currency type is found.
                    return !noIgnorarPresProy;
                }

                ///Datos del presupuesto.
                dt2 = objFunciones.getSelectQueryBusquedaGrid(DcProdCom.Tablas.DETCLASIFICACIONESPRESPROY,
                    "IdClasEjePrimPartidaFormula, Ene, Feb, Mar, Abr, May, Jun, Jul, Ago, Sep, Oct, Nov, Dic, Anio, NumPartida, 0.0 AS Solicitado, '0' AS Ejercido",
                    "IdClasEjePrimPartidaFormula IN ( SELECT IdClasEjePrimPartidaFormula FROM DETCLASIFICACIONESPRESPROY WHERE TipoMovPOA = 0 AND Anio = " + anio
                    + " AND IdClasificacion IN ( " + clasificacionProd + " ) AND (IdOCNA <> " + idOCNADoc + ") )" + (idDepto.Equals("") ? "" : " AND (IdClasificacion = " + idDepto + ")"), conrevPres
                );

                ///Datos de la partidas ejercidas.
                DataTable dt1 = objFunciones.getSelectQueryBusquedaGrid("DETCLASIFICACIONESPRESPROY INNER JOIN ENCPROY ON ENCPROY.IdProy = DETCLASIFICACIONESPRESPROY.IdProy",
                    "SUM(DETCLASIFICACIONESPRESPROY.Cantidad) AS Total, DETCLASIFICACIONESPRESPROY.NumPartida, '" + clasificacionProd + "' AS Familia",
                    "TipoMovPOA = 1" + idDeptoDoc + " AND DETCLASIFICACIONESPRESPROY.Anio = " + anio + MesesTipo
                    + " AND DETCLASIFICACIONESPRESPROY.IdClasificacion IN ( " + clasificacionProd
                    + " ) AND DETCLASIFICACIONESPRESPROY.Codigo IN ( SELECT Codigo FROM DETCLASIFICACIONESPRESPROY WHERE IdClasificacion IN ( " + clasificacionProd
                    + " ) AND (IdOCNA <> " + idOCNADoc
                    + ") ) GROUP BY DETCLASIFICACIONESPRESPROY.NumPartida, DETCLASIFICACIONESPRESPROY.IdClasificacion HAVING DETCLASIFICACIONESPRESPROY.IdClasificacion = " + clasificacionProd, conrevPres
                );

                if (dt2 != null && dt2.Rows.Count > 0)
                {
                    double disponible;
                    string cg;

                    // Column 4 (Total) first held the stored DETOC quantity sum. It is reset so it
                    // can be rebuilt as a money amount from the grid.
                    foreach (DataRow rowTotal in cantActualGlobal.Rows)
                    {
                        rowTotal[4] = 0.0;
                    }

                    // Each grid row whose code (column 1) matches a result row adds quantity
                    // (column 4) times unit price (column 6) to that row's Total. For example, 5 ×
                    // 20 gives 100 in pesos, and with a rate of 17 in txtTC it gives 1700 when
                    // dollars are selected.
                    foreach (DataGridViewRow row in dgv1.Rows)
                    {
                        for (int i = 0; i < cantActualGlobal.Rows.Count; i++)
                        {
                            if (row.Cells[1].Value.ToString().Equals(cantActualGlobal.Rows[i][0].ToString()))
                            {
                                //Si es en pesos se guarda la cantidad recibida (cantidad) * precioUnitario (pesos) = subtotal
                                if (!rbtnDolares.Checked)
                                {
                                    cantActualGlobal.Rows[i][4] = double.Parse(cantActualGlobal.Rows[i][4].ToString()) + double.Parse(row.Cells[4].Value.ToString()) * double.Parse(row.Cells[6].Value.ToString());
                                }
                                //Si es en dolares se hacer el calculo de subtotal (cantidad * precio dolares * tipo de cambio) = subtotal.
                                else
                                {
                                    cantActualGlobal.Rows[i][4] = double.Parse(cantActualGlobal.Rows[i][4].ToString()) + double.Parse(row.Cells[4].Value.ToString()) * double.Parse(row.Cells[6].Value.ToString()) * double.Parse(txtTC.Text);
                                }
                            }
                        }
                    }

                    //Solo se hacen comparaciones de lo encontrado en el presupuesto contra la Orden de Compra
                    //en caso de haber un presupuesto existente.
                    foreach (DataRow row2 in dt2.Rows)
                    {
                        //Se verifica si el presupuesto es mensual o por POA.
                        //Si es mensual se buscan los productos por mes actual.
                        if (idTipoPres == 0)
                        {
                            //Se asigna el mes actual para buscar en el datatable del presupuesto.
                            cantAprobada = double.Parse(row2[int.Parse(DateTime.Today.Month.ToString())].ToString());
                        }
                        //Si es POA se buscan los productos por meses.
                        else
                        {
                            // dt2 has 17 columns (id, twelve months, Anio, NumPartida, Solicitado,
                            // Ejercido). Count − 5 is therefore 12, and the loop sums Ene through
                            // Dic as the yearly approved amount.
                            msgProyPres = "anual";
                            //Se obtienen todos los meses debido a que se verfica POA completo.
                            for (int i = 1; i <= dt2.Columns.Count - 5; i++)
                            {
                                cantAprobada += double.Parse(row2[i].ToString());
                            }
                        }
                        //Aquí se suma todo lo aprobado que existe actualmente.
                        presAnu += cantAprobada;

                        //Se suma lo que hay de la partida en la orden de compra.
                        foreach (DataRow row3 in cantActualGlobal.Rows)
                        {
                            //Se verifica que es la misma partida.
                            if (row2[14].ToString().Equals(row3[3].ToString()))
                            {
                                // Adds this order's money amount for every order row whose
                                // NumPartida equals the budget row's partida (column 14).
                                presAprobado += double.Parse(row3[4].ToString());
                            }
                        }
                        // Stores the order amount in Solicitado before exercised amounts are
                        // added. The compensation table later reads it from column 15.
                        row2[15] = presAprobado;

                        // pedidos receives only this order's share. The exercised amounts are
                        // tracked separately in pedidosSinSurtir.
                        pedidos += presAprobado;

                        if (dt1 != null && dt1.Rows.Count > 0)
                        {
                            foreach (DataRow rows in dt1.Rows)
                            {
                                // dt1 column 1 is NumPartida and column 0 is the summed Cantidad.
                                // A match records the exercised amount in Ejercido and adds it
                                // both to the partida's requested total and to the global unfilled
                                // total.
                                if (row2[14].ToString().Equals(rows[1].ToString()))
                                {
                                    row2[16] = rows[0].ToString();

                                    presAprobado += double.Parse(rows[0].ToString());
                                    pedidosSinSurtir += double.Parse(rows[0].ToString());
                                }
                            }
                        }

                        //Se verifica si lo solicitado es mayor a lo aprobado.
                        if (presAprobado > cantAprobada)
                        {
                            // Partidas whose order amount plus exercised amount exceeds their
                            // approved amount are collected for the warning. Each is followed by "
                            // y".
                            pesupuestosProyClasesEjePrim += " PARTIDA: " + row2[14].ToString() + " y";
                            hayOK = true;
                        }

                        // The reset is required because the yearly branch accumulates cantAprobada
                        // with +=. Without it the next partida would inherit this one's totals.
                        cantAprobada = presAprobado = 0;
                    }

                    // For example, an approved total of 1000 with 300 unfilled and 800 requested
                    // gives −100. The label then switches to the shortfall text.
                    disponible = presAnu - pedidosSinSurtir - pedidos;

                    if (disponible < 0)
                    {
                        msgDispPres = "Faltante en presupuesto: ";
                    }

                    cg = "Presupuesto de proyecto " + msgProyPres + ": " + presAnu.ToString(clsStrings.formato2D)
                        + "\nPedidos sin surtir: " + pedidosSinSurtir.ToString(clsStrings.formato2D)
                        + "\nSolicitado en la orden de compra: " + pedidos.ToString(clsStrings.formato2D)
                        + "\n" + msgDispPres + disponible.ToString(clsStrings.formato2D);

                    if (hayOK)
                    {
                        // Compensation is offered only when more than one partida row exists. A
                        // single row gets a plain warning.
                        if (dt2.Rows.Count > 1)
                        {
                            DialogResult result11 = MessageBox.Show(@"Se excedieron de lo aprobado las partídas" + pesupuestosProyClasesEjePrim
                                + "\n" + cg + "\n¿Desea solicitar COMPENSACIÓN?",
                                clsStrings.avisoAtencion, MessageBoxButtons.YesNo);
                            if (result11 == DialogResult.Yes)
                            {
                                string salto = "\n";
                                string where = "Solicitado en la orden de compra: " + pedidos.ToString(clsStrings.formato2D) + salto
                                    + "Presupuesto de proyecto " + msgProyPres + ": " + presAnu.ToString(clsStrings.formato2D) + salto
                                    + "Pedidos sin surtir antes de la compensación: " + pedidosSinSurtir.ToString(clsStrings.formato2D) + salto
                                    + msgDispPres + disponible.ToString(clsStrings.formato2D);

                                bool tipoMensual = false;
                                DataTable dt3 = new DataTable();

                                //Agregar las columnas necesarias para generar la vista donde aparecen los datos aprobados y los productos seleccionados.
                                dt3.Columns.Add("Codigo");//0
                                dt3.Columns.Add("Ene");//1
                                dt3.Columns.Add("Feb");//2
                                dt3.Columns.Add("Mar");//3
                                dt3.Columns.Add("Abr");//4
                                dt3.Columns.Add("May");//5
                                dt3.Columns.Add("Jun");//6
                                dt3.Columns.Add("Jul");//7
                                dt3.Columns.Add("Ago");//8
                                dt3.Columns.Add("Sep");//9
                                dt3.Columns.Add("Oct");//10
                                dt3.Columns.Add("Nov");//11
                                dt3.Columns.Add("Dic");//12
                                dt3.Columns.Add("Pedidos sin surtir"); //13
                                dt3.Columns.Add("Cantidad Solicitada"); //14
                                // Each budget row becomes one compensation row. It holds the
                                // partida as Codigo, the twelve months, Ejercido as unfilled
                                // orders and Solicitado as the requested amount.
                                foreach (DataRow rowcomp in dt2.Rows)
                                {
                                    dt3.Rows.Add(new object[] { rowcomp[14].ToString(), rowcomp[1].ToString(), rowcomp[2].ToString(), rowcomp[3].ToString(),
                                    rowcomp[4].ToString(), rowcomp[5].ToString(), rowcomp[6].ToString(),
                                    rowcomp[7].ToString(), rowcomp[8].ToString(), rowcomp[9].ToString(), rowcomp[10].ToString(),
                                    rowcomp[11].ToString(), rowcomp[12].ToString(), rowcomp[16].ToString(), rowcomp[15].ToString() });
                                }

                                // tipoMensual is passed true only when idTipoPres is non-zero,
                                // which is the branch that summed all twelve months.
                                if (idTipoPres != 0)
                                {
                                    tipoMensual = true;
                                }

                                frmCompCot frmComp2 = new frmCompCot(dt3, tipoMensual, int.Parse(DateTime.Today.Month.ToString()), where, 3);
                                frmComp2.ShowDialog();
                            }
                        }
                        else
                        {
                            MessageBox.Show(@"Se excedieron de lo aprobado las partídas" + pesupuestosProyClasesEjePrim
                                + "\n" + cg, clsStrings.avisoAtencion,
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                        // Reached after either dialog, whether or not compensation was requested.
                        return !noIgnorarPresProy;
                    }

                    // With a sufficient budget, the summary is shown only when avisoOK is set. The
                    // method then falls through to return true.
                    if (avisoOK)
                    {
                        MessageBox.Show("El presupuesto de la familia es suficiente.\n" + cg,
                            clsStrings.avisoAtencion, MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    // The order has rows, but no budget rows were found for the family and year.
                    MessageBox.Show("No hay fondos para el presupuesto de la familia.", clsStrings.avisoAtencion, MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return !noIgnorarPresProy;
                }
            }
            else
            {
                MessageBox.Show("Para la familia no hay presupuesto actual.", clsStrings.errorCap, 
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Maps idCarProd 25 to 30 onto classification strings from clsStrings. Any other value
        /// returns an empty string.
        /// </summary>
        private string seleccionClasificacion()
        {
            string clasEje = "";

            switch (idCarProd)
            {
                case 25:
                    clasEje = clsStrings.consumoAdministrativo;
                    break;
                case 26:
                    clasEje = clsStrings.consumoProductivo;
                    break;
                case 27:
                    clasEje = clsStrings.inversiones;
                    break;
                case 28:
                    clasEje = clsStrings.inventarioAlmacen;
                    break;
                case 29:
                    clasEje = clsStrings.inventarioProduccion;
                    break;
                case 30:
                    clasEje = clsStrings.servicios;
                    break;

                default:
                    break;
            }

            return clasEje;
        }

        private bool existePresupuestoClas(string idProy, string idClas, SqlConnection conExistePres)
        {
            int existePres;

            // Counts budget records for the project and classification. Zero shows an error naming
            // lblCodProy and nomClas, and returns false.
            existePres = objFunciones.getSelectQueryInt(clsStrings.cantidadDe, DcProdCom.Campos.Cantidad, "IdProy = " + idProy + " AND IdClasificacion = " + idClas, conExistePres);

            if (existePres == 0)
            {
                MessageBox.Show("El proyecto " + lblCodProy.Text + " no cuenta con presupuesto en la clasificación " + nomClas + ".",
                    clsStrings.errorCap, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks the whole grid total against the yearly project budget for one classification.
        /// The classification filter uses the idClasSelec field, not the idClas parameter. Returns
        /// true when the budget suffices, and otherwise the negation of noIgnorarPresProy.
        /// </summary>
        private bool revisarPresupuestoProyClas(string idProy, string idClas, DataGridView dgv1, SqlConnection conrevPres
            , bool avisoOK)
        {
            double cant = 0;
            double pres = 0;
            double resp = 0;
            double pedidos = 0;

            string msgDispPres = "Disponible en presupuesto: ";

            //Obtiene la cantidad aprobada del proyecto por clasificacion y las partidas de Mano de Obra
            //no es por mes debido a que es presupuesto de un proyecto <Anual>.
            pres = objFunciones.getSelectQueryDouble(clsStrings.cantidadDe, "SUM(Cantidad)", "IdProy = " + idProy + " AND IdClasificacion = " + idClasSelec.ToString(), conrevPres);

            //Calcula la cantidad del articulo seleccionado en un DataGridView.
            foreach (DataGridViewRow row in dgv1.Rows)
            {
                // Each row adds quantity (column 4) times unit price (column 6). The exchange rate
                // is applied once afterwards to the whole sum.
                cant += (double.Parse(row.Cells[4].Value.ToString()) * (double.Parse(row.Cells[6].Value.ToString())));
            }

            //En caso dolares multiplica el total de lo solicitado por el tipo de cambio del día.
            if (rbtnDolares.Checked)
            {
                cant *= double.Parse(txtTC.Text);
            }

            //Obtiene los pedidos sin surtir para la clasificacion y proyecto especificado.
            pedidos = objFunciones.getSelectQueryDouble("DETOC INNER JOIN ENCOCNA ON DETOC.IdOCNA = ENCOCNA.IdOCNA", DcProdCom.Campos.CantidadPedidoPres,
                "ENCOCNA.IdProy = " + idProy + " AND ENCOCNA.IdClasificacion = " + idClasSelec.ToString() + " AND ENCOCNA.HabilitarOCNA = 1", conrevPres);

            // For example, a budget of 500 with 200 unfilled and 400 requested gives −100, which
            // is reported as a shortfall.
            resp = pres - pedidos - cant;

            if (resp < 0)
            {
                msgDispPres = "Faltante en presupuesto: ";
            }

            // The message is built before cant is added to pedidos, so "Pedidos sin surtir" shows
            // only the earlier orders.
            string msg = "Para el proyecto " + "[" + lblCodProy.Text + "]" + " en la clasificación " + "[" + nomClas + "]"
                + ". Presupuesto " + clsStrings.anual + ": " + pres.ToString(clsStrings.formato2D)
                + ". Pedidos sin surtir: " + pedidos.ToString(clsStrings.formato2D)
                + ". " + clsStrings.apFaltAntes + ": " + cant.ToString(clsStrings.formato2D)
                + ". " + msgDispPres + resp.ToString(clsStrings.formato2D);

            //Suma todo (Pedidos sin surtir + Lo que se solicita actualmente).
            pedidos += cant;

            // With the figures above, pedidos becomes 600, which exceeds 500 and triggers the
            // compensation prompt.
            if (pedidos > pres)
            {
                msg = "Compensación solicitada para " + "[" + lblCodProy.Text + "]"
                    + " en la clasificación " + "[" + nomClas + "]" + " - " + msg;

                DialogResult result11 = MessageBox.Show(msg + "¿Desea solicitar compensación?",
                    clsStrings.errorCap, MessageBoxButtons.YesNo);
                if (result11 == DialogResult.Yes)
                {
                    frmCompCot frmComp2 = new frmCompCot(int.Parse(idProy), conrevPres, 4);
                    frmComp2.ShowDialog();
                }
                return !noIgnorarPresProy;
            }
            else
            {
                // Even when the budget is sufficient, avisoOK shows the summary and still offers
                // compensation. The result stays true either way.
                if (avisoOK)
                {
                    msg = "Autorizado para el proyecto " + "[" + lblCodProy.Text + "]"
                        + " en la clasificación " + "[" + nomClas + "]" + " - " + msg;

                    DialogResult result11 = MessageBox.Show(msg + "¿Desea solicitar compensación?",
                        clsStrings.errorCap, MessageBoxButtons.YesNo);
                    if (result11 == DialogResult.Yes)
                    {
                        frmCompCot frmComp2 = new frmCompCot(int.Parse(idProy), conrevPres, 4);
                        frmComp2.ShowDialog();
                    }
                }
                return true;
            }

        }

        private void tsbCompCot_Click(object sender, EventArgs e)
        {
            // Opens an accounting connection for the current empresa and shows frmCompCot for
            // idSolicitud.
            SqlConnection conCotComp = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            frmCompCot frmComp2 = new frmCompCot(idSolicitud, conCotComp, 1);
            frmComp2.ShowDialog();
        }

        //Para la animación de 'Trabajando, espere por favor.' 07-OCT-2016
        private void mensajeEspera(bool onOff, string mensaje = "")
        {
            // Turning on shows the given text, or "Procesando..." when none is passed. Turning off
            // only hides espera and leaves its label unchanged.
            if (onOff)
            {
                if (!mensaje.Equals(""))
                {
                    espera.lblMensaje.Text = mensaje;
                }
                else
                {
                    espera.lblMensaje.Text = "Procesando...";
                }
                espera.Visible = onOff;
            }
            else
            {
                espera.Visible = onOff;
            }
        }

        //Centrado del label de animación en el Frm principal. 07-OCT-2016
        private void centraX(Form padre, Control hijo)
        {
            int x = 0;
            int y = 0;
            // Integer halves centre the control. For example, a parent of 800×600 and a child of
            // 200×50 give (300, 275).
            x = (padre.Width / 2 - (hijo.Width / 2));
            y = (padre.Height / 2 - (hijo.Height / 2));

            hijo.Location = new Point(x, y);
        }

        //En el caso de que se de doble clic para ver los productos de la OC *
        //Checa si ya hay un concepto activo (lógica) para que no de error *
        private bool conceptoActivo(string idOC, string estatus, SqlConnection conCA)
        {
            bool conceptoActivo = false;
            string conceptoTit = "";

            // The first query looks for an active concept among all enabled orders. The second
            // repeats it excluding idOC, to see whether only this order carries it.
            conceptoActivo = objFunciones.getSelectQueryBoolean(DcProdCom.Tablas.ENCOCNA, DcProdCom.Campos.ConceptoActivo, "HabilitarOCNA = 1", conCA);
            if (conceptoActivo)
            {
                conceptoActivo = objFunciones.getSelectQueryBoolean(DcProdCom.Tablas.ENCOCNA, DcProdCom.Campos.ConceptoActivo, DcProdCom.Campos.IdOCNADoc + " <> " + idOC + " AND HabilitarOCNA = 1" , conCA);
                if (!conceptoActivo)
                {
                    // estatus equal to clsStrings.emitida selects the activation wording. Any
                    // other status selects the cancellation wording.
                    if (estatus == clsStrings.emitida)
                    {
                        conceptoTit = clsStrings.activac;
                    }
                    else
                    {
                        conceptoTit = clsStrings.cancelac;
                    }
                    MessageBox.Show("¡Esta Orden de Compra viene de una " + conceptoTit + ", para deshabilitarla por completo" +
                        " o volver a habilitarla, deberá hacerlo desde " + clsStrings.conceptos + "!", clsStrings.avisoAtencion,
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                if (estatus == clsStrings.emitida)
                {
                    conceptoTit = clsStrings.activac;
                }
                else
                {
                    conceptoTit = clsStrings.cancelac;
                }
                MessageBox.Show("Esta Orden de Compra que solo tiene la posiblidad de " + conceptoTit + ", deberá hacerlo desde " +
                "Conceptos!", clsStrings.avisoAtencion,
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            // Returns the result of the last query run: the check excluding idOC when the first
            // found an active concept, and otherwise the first check.
            return conceptoActivo;
        }

        //Checa los precios totales por Unidad de medida, según el Aprobado (por default) o el No Aprobado y lo retorna
        private double calcularProductosDGVX(bool opc, DataGridView dgv, string idProducto, string idUM)
        {
            int cantColumn = 4;
            double cantF = 0;

            // opc true sums column 4 and false sums column 6. Only rows whose product id (column
            // 30) and unit id (column 29) both match are included. A null or empty grid yields 0.
            if (!opc)
            {
                cantColumn = 6;
            }

            if (dgv != null && dgv.Rows.Count > 0)
            {
                foreach (DataGridViewRow dgvr in dgv.Rows)
                {
                    if (dgvr.Cells[30].Value.ToString().Equals(idProducto) && 
                        dgvr.Cells[29].Value.ToString().Equals(idUM))
                    {
                        cantF += double.Parse(dgvr.Cells[cantColumn].Value.ToString());
                    }
                }
            }

            return cantF;
        }

        //Checa los precios totales por Clas, según el MPOA (por default) y lo retorna
        private double calcularProductosDGVClasX(DataGridView dgv, string idClas)
        {
            int cantColumn = 6;
            double cantF = 0;

            if (dgv != null && dgv.Rows.Count > 0)
            {
                foreach (DataGridViewRow dgvr in dgv.Rows)
                {
                    // Sums column 6 of the rows whose classification id in column 31 equals
                    // idClas. A null or empty grid yields 0.
                    if (dgvr.Cells[31].Value.ToString().Equals(idClas))
                    {
                        cantF += double.Parse(dgvr.Cells[cantColumn].Value.ToString());
                    }
                }
            }

            return cantF;
        }
    }
}
