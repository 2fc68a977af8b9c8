/*
 * Checks a project budget against the quantities and amounts captured in the quotation grid,
 * writes unit costs back to the budget, lets the user pick a quotation PDF, and inserts quotation
 * and request detail rows. The grid-summing helpers feed validarPendienteDGV, which compares grid
 * totals with the budget rows cached in dtTempMovPres. When a limit would be exceeded,
 * mensajePresProy asks the user to confirm. The budget checks act only when tipoProy is 1. The two
 * INSERT methods build SQL text from string arrays that must already hold SQL-ready literals, and
 * they report failure through their return value and mensajeError.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using OfficeOpenXml;

namespace Sistema_Presupuesto
{
    public partial class frmCapturaCotizacion : Form
    {
        /// <summary>
        /// Sums one numeric column over the grid rows whose product cell (32) and unit-of-measure
        /// cell (7) match; opc true reads column 5 and false reads column 9. For example, two
        /// matching rows holding 3 and 4 in column 5 give 7 when opc is true. A null or empty grid
        /// returns 0.
        /// </summary>
        private double calcularProductosDGVX(bool opc, DataGridView dgv, string idProducto, string idUM)
        {
            int indColumna1 = 5;
            double cantidad = 0;
            if (!opc)
            {
                indColumna1 = 9;
            }
            if (dgv != null)
            {
                if (dgv.Rows.Count > 0)
                {
                    foreach (DataGridViewRow dr in dgv.Rows)
                    {
                        // Matching uses exact, case-sensitive string comparison of the cell text.
                        if (dr.Cells[32].Value.ToString().Equals(idProducto))
                        {
                            if (dr.Cells[7].Value.ToString().Equals(idUM))
                            {
                                cantidad = cantidad + double.Parse(dr.Cells[indColumna1].Value.ToString());
                            }
                        }

                    }
                }

            }
            return cantidad;
        }

        /// <summary>
        /// Sums column 9 over the rows whose classification cell (33) equals idClas, or returns 0
        /// for a null or empty grid.
        /// </summary>
        private double calcularProductosDGVClasX(DataGridView dgv, string idClas)
        {
            int indColumna1 = 9;
            double monto = 0;

            if (dgv != null)
            {
                if (dgv.Rows.Count > 0)
                {
                    foreach (DataGridViewRow dr in dgv.Rows)
                    {
                        if (dr.Cells[33].Value.ToString().Equals(idClas))
                        {
                            monto = monto + double.Parse(dr.Cells[indColumna1].Value.ToString());
                        }

                    }
                }

            }
            return monto;
        }

        /// <summary>
        /// Checks a single edited value against the budget row for its product and unit. Returns
        /// false when nothing is exceeded, when tipoProy is not 1, or when no budget row matches.
        /// Otherwise it returns noIgnorarPresProy after the alert has been shown.
        /// </summary>
        private bool validarPendiente(bool pendiente, string idProducto, string idUM, double cantidadMonto)
        {
            bool noIgnorar = false;


            if (dtTempMovPres != null && dtTempMovPres.Rows.Count > 0)
            {
                foreach (DataRow dr in dtTempMovPres.Rows)
                {
                    if (tipoProy == 1)
                    {
                        // Budget rows are laid out as product in column 0, unit in column 1,
                        // quantity limit in column 2 and amount limit in column 3.
                        if (idProducto.Equals(dr[0].ToString()) && (idUM.Equals(dr[1].ToString())))
                        {
                            if (pendiente)
                            {
                                // The limit is reduced by what calcularProductosDGV reports for
                                // the grid, given the current cell's row index, before it is
                                // compared with the new value.
                                if (cantidadMonto >
                                    (double.Parse(dr[2].ToString()) - calcularProductosDGV(pendiente, dgvDetalle, dgvDetalle.CurrentCell.RowIndex, idProducto, idUM)))
                                {
                                    mensajePresProy(pendiente);
                                    noIgnorar = noIgnorarPresProy;
                                }
                            }
                            else
                            {
                                if (cantidadMonto >
                                    (double.Parse(dr[3].ToString()) - calcularProductosDGV(pendiente, dgvDetalle, dgvDetalle.CurrentCell.RowIndex, idProducto, idUM)))
                                {
                                    mensajePresProy(pendiente);
                                    noIgnorar = noIgnorarPresProy;
                                }
                            }
                            // Only the first budget row that matches is checked.
                            break;
                        }

                    }

                }
            }
            return noIgnorar;
        }

        /// <summary>
        /// Validates the whole grid against every cached budget row and starts from true. Each
        /// breach shows an alert and sets the result to the negation of noIgnorarPresProy. A later
        /// row can overwrite the value set by an earlier one.
        /// </summary>
        private bool validarPendienteDGV()
        {
            bool noIgnorar = true;
            double tCambio = 1;

            // In dollar mode the amount total is converted with the exchange rate from txtTC. A
            // rate of zero or less falls back to 1, so the amounts are then compared unconverted.
            if (rbtnDolares.Checked)
            {
                tCambio = double.Parse(txtTC.Text);
                if (tCambio <= 0)
                {
                    tCambio = 1;
                }
            }

            if (dtTempMovPres != null && dtTempMovPres.Rows.Count > 0)
            {
                foreach (DataRow dr in dtTempMovPres.Rows)
                {
                    if (tipoProy == 1)
                    {
                        // The quantity check uses grid column 5 against budget column 2 and is
                        // never scaled by the exchange rate.
                        if (calcularProductosDGVX(true, dgvDetalle, dr[0].ToString(), dr[1].ToString()) >
                                                       double.Parse(dr[2].ToString()))
                        {
                            mensajePresProy(true);
                            noIgnorar = !noIgnorarPresProy;
                        }
                        // The amount check scales the column-9 total by the rate. For example, a
                        // rate of 20 and a total of 100 compares 2000 with budget column 3.
                        if (tCambio * calcularProductosDGVX(false, dgvDetalle, dr[0].ToString(), dr[1].ToString()) >
                                                       double.Parse(dr[3].ToString()))
                        {
                            mensajePresProy(false);
                            noIgnorar = !noIgnorarPresProy;
                        }
                    }
                }

            }
            return noIgnorar;
        }

        /// <summary>
        /// Writes each grid row's costs back to MovimientosPresupuestoProy over one connection,
        /// which is closed after the loop.
        /// </summary>
        private void modificarPresProy()
        {
            SqlConnection connectionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            double costoUnitMN = 0;
            double TC = 0;

            foreach (DataGridViewRow dr in dgvDetalle.Rows)
            {
                // Column 9 holds the row cost; it is treated as national currency unless dollar
                // mode applies a positive rate.
                costoUnitMN = double.Parse(dr.Cells[9].Value.ToString());

                if (rbtnDolares.Checked)
                {
                    TC = double.Parse(txtTC.Text);
                    if (TC > 0)
                    {
                        costoUnitMN = costoUnitMN * TC;
                    }
                }

                if (tipoProy == 1)
                {
                    // Type 1 budgets are keyed by project, product and unit. Quotes inside the
                    // text keys are doubled so they stay inside the SQL string literals.
                    objFunciones.setUpdateQuery("MovimientosPresupuestoProy", "CostoUnitario=" + double.Parse(dr.Cells[5].Value.ToString()).ToString() + ",CostoUnitarioMN=" + costoUnitMN.ToString() + "", " Id_PresProy=" + idProy.ToString() + " AND Id_Producto='" + dr.Cells[32].Value.ToString().Replace("'", "''") + "' AND Id_UMedida= '" + dr.Cells[7].Value.ToString().Replace("'", "''") + "'", connectionSQL);
                }
                else if (tipoProy == 2)
                {
                    // Type 2 budgets are keyed by project and idClasSelec. Because that key is the
                    // same for every row, each pass updates the same records and the last row's
                    // cost is the one that remains.
                    objFunciones.setUpdateQuery("MovimientosPresupuestoProy", "CostoUnitarioMN=" + costoUnitMN.ToString() + "", " Id_PresProy=" + idProy.ToString() + "  AND Id_ClasPres=" + idClasSelec.ToString(), connectionSQL);
                }
            }

            objFuncionesConexionSQL.doCerrarConexionSQL(connectionSQL);
        }

        /// <summary>
        /// Asks the user whether to continue past a budget alert. positivo selects the wording
        /// about returning resources; the text is otherwise the same for either value of
        /// tipoMensaje. The user's answer is not returned.
        /// </summary>
        private void mensajePresProy(bool tipoMensaje, bool positivo = false)
        {
            string mensaje = "";

            if (!positivo)
            {
                mensaje = "Alerta: Se rebasará el ";

                if (!tipoMensaje)
                {
                    mensaje = "Alerta: Se rebasará el ";
                }
            }
            else
            {
                mensaje = "Alerta: Se regresarán recursos al ";
            }

            DialogResult resultado = MessageBox.Show(mensaje + " presupuesto del proyecto. ¿Desea Continuar?", "Aviso del Sistema", MessageBoxButtons.YesNo);

            // On Yes, type 1 projects open frmCompCot modally on a fresh connection, which is
            // closed once the dialog returns.
            if (resultado == DialogResult.Yes)
            {
                SqlConnection connectionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                if (tipoProy == 1)
                {
                    frmCompCot frmCompCot = new frmCompCot(idProy, connectionSQL, 2);
                    frmCompCot.ShowDialog();
                }
                objFuncionesConexionSQL.doCerrarConexionSQL(connectionSQL);
            }
        }

        /// <summary>
        /// Lets the user choose a PDF and accepts it only if its full path contains rutaDocCot. On
        /// acceptance ArchDirectCotTemp gets the path with rutaDocCot removed and the method
        /// returns the bare file name. For example, with root D:\Cot\ and selection D:\Cot\P1\x.pdf
        /// it stores P1\x.pdf and returns x.pdf.
        /// </summary>
        private string obtenerArchivoPDF(string ArchivoIncial)
        {
            string ArchSalida = "";
            string NombreArchivo = "";

            OpenFileDialog AbrirArchivo = new OpenFileDialog();
            AbrirArchivo.Filter = "Archivo PDF|*.pdf";
            AbrirArchivo.Title = "Seleccione un archivo";
            AbrirArchivo.FilterIndex = 0;
            AbrirArchivo.InitialDirectory = rutaDocCot;
            AbrirArchivo.FileName = string.Empty;
            if (AbrirArchivo.ShowDialog() == DialogResult.OK)
            {
                ArchSalida = AbrirArchivo.FileName;
                if (ArchSalida.Contains(rutaDocCot))
                {
                    // Replace removes every occurrence of the root, not just a leading one.
                    ArchDirectCotTemp = ArchSalida.Replace(rutaDocCot, "");
                    NombreArchivo = Path.GetFileName(ArchSalida);
                }
                else
                {
                    // A path outside the root clears both outputs. Cancelling the dialog returns
                    // an empty string and leaves ArchDirectCotTemp as it was.
                    NombreArchivo = "";
                    ArchDirectCotTemp = "";
                    MessageBox.Show("El directorio seleccionado no pertenece al directorio establecido. \n Favor de verificar.", "Aviso del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            return NombreArchivo;
        }

        /// <summary>
        /// Builds the CotizacionProveedores INSERT by concatenating the array elements unchanged.
        /// Each element must already be a valid SQL literal, including quotes for text.
        /// </summary>
        private bool INSERT_MovtoCotizacion(string[] infoMovtoDetalleCotizacion, SqlConnection conexionSQL)
        {
            bool error = false;
            // Cleared first so a message from an earlier call does not survive a successful
            // insert.
            mensajeError = "";
            try
            {
                StringBuilder sQuery = new StringBuilder();

                // Elements 5 and 6 are the only ones passed through comillas before use.
                string CantInicialPrpySol = comillas(infoMovtoDetalleCotizacion[5]);
                string CantSolicitada = comillas(infoMovtoDetalleCotizacion[6]);

                sQuery.AppendLine("INSERT CotizacionProveedores");
                sQuery.AppendLine("(Id_Cotizacion");
                sQuery.AppendLine(", Id_Proyecto");
                sQuery.AppendLine(", Id_Proveedor");
                sQuery.AppendLine(", Id_Solicitud");
                sQuery.AppendLine(", Id_Producto");
                sQuery.AppendLine(", CantInicialPrpySolPres"); //5
                sQuery.AppendLine(", CantSolicitada"); //6
                sQuery.AppendLine(", CantCotizada");
                sQuery.AppendLine(", CostoUnitarioPag");
                sQuery.AppendLine(", CostoUnitario");
                sQuery.AppendLine(", CostoInicialPag");
                sQuery.AppendLine(", CostoInicial");
                sQuery.AppendLine(", CostoTotal");
                sQuery.AppendLine(", IdMoneda");
                sQuery.AppendLine(", TC");
                sQuery.AppendLine(", ObservacionesCot");
                sQuery.AppendLine(", Id_UMedida");
                sQuery.AppendLine(", Massive");
                sQuery.AppendLine(", RutaDocCotizacion");
                sQuery.AppendLine(", PorcDesc");
                sQuery.AppendLine(", MontoDesc");
                sQuery.AppendLine(", MontoDescMN");
                sQuery.AppendLine(", Dependiente");
                sQuery.AppendLine(", Id_ClasPres");
                sQuery.AppendLine(", IdAlmacenRecibe");
                sQuery.AppendLine(", FechaActualiza)");
                sQuery.AppendLine("VALUES ");
                sQuery.AppendLine("(" + infoMovtoDetalleCotizacion[0] + "");
                sQuery.AppendLine("," + infoMovtoDetalleCotizacion[1] + "");
                sQuery.AppendLine("," + infoMovtoDetalleCotizacion[2] + "");
                sQuery.AppendLine("," + infoMovtoDetalleCotizacion[3] + "");
                sQuery.AppendLine("," + infoMovtoDetalleCotizacion[4] + "");
                sQuery.AppendLine("," + CantInicialPrpySol + "");
                sQuery.AppendLine("," + CantSolicitada + "");
                sQuery.AppendLine("," + infoMovtoDetalleCotizacion[7] + "");
                sQuery.AppendLine("," + infoMovtoDetalleCotizacion[8] + "");
                sQuery.AppendLine("," + infoMovtoDetalleCotizacion[9] + "");
                sQuery.AppendLine("," + infoMovtoDetalleCotizacion[10] + "");
                sQuery.AppendLine("," + infoMovtoDetalleCotizacion[11] + "");
                sQuery.AppendLine("," + infoMovtoDetalleCotizacion[12] + "");
                sQuery.AppendLine("," + infoMovtoDetalleCotizacion[13] + "");
                sQuery.AppendLine("," + infoMovtoDetalleCotizacion[14] + "");
                sQuery.AppendLine("," + infoMovtoDetalleCotizacion[15] + "");
                sQuery.AppendLine("," + infoMovtoDetalleCotizacion[16] + "");
                sQuery.AppendLine("," + infoMovtoDetalleCotizacion[17] + "");
                sQuery.AppendLine("," + infoMovtoDetalleCotizacion[18] + "");
                sQuery.AppendLine("," + infoMovtoDetalleCotizacion[19] + "");
                sQuery.AppendLine("," + infoMovtoDetalleCotizacion[20] + "");
                sQuery.AppendLine("," + infoMovtoDetalleCotizacion[21] + "");
                sQuery.AppendLine("," + infoMovtoDetalleCotizacion[22] + "");
                sQuery.AppendLine("," + infoMovtoDetalleCotizacion[23] + "");
                sQuery.AppendLine("," + infoMovtoDetalleCotizacion[24] + "");
                sQuery.AppendLine("," + infoMovtoDetalleCotizacion[25] + "");
                sQuery.AppendLine("," + infoMovtoDetalleCotizacion[26] + "");
                sQuery.AppendLine("," + infoMovtoDetalleCotizacion[27] + "");
                sQuery.AppendLine("," + infoMovtoDetalleCotizacion[28] + "");
                sQuery.AppendLine("," + infoMovtoDetalleCotizacion[29] + "");
                sQuery.AppendLine("," + infoMovtoDetalleCotizacion[30] + "");
                sQuery.AppendLine("," + infoMovtoDetalleCotizacion[31] + "");
                // Element 32 must parse as a date; it is re-rendered with the formato pattern. A
                // parse failure lands in the catch and is reported as an error.
                sQuery.AppendLine("," + Convert.ToDateTime(infoMovtoDetalleCotizacion[32]).ToString(formato) + ")");

                // The result of setInsertQuery is returned as this method's error flag.
                error = objFunciones.setInsertQuery(sQuery.ToString(), conexionSQL);

            }
            catch (Exception ex)
            {
                mensajeError = ex.Message;
                error = true;
            }

            return error;
        }

        /// <summary>
        /// Builds the ProductosSolicitadosProveedor INSERT from eleven array elements in column
        /// order. It follows the same error contract as INSERT_MovtoCotizacion: true means failure,
        /// and mensajeError holds the exception text.
        /// </summary>
        private bool INSERT_MovtoSolicitud(string[] infoMovtoSolicitud, SqlConnection conexionSQL)
        {
            bool error = false;
            mensajeError = "";
            try
            {
                StringBuilder sQuery = new StringBuilder();

                // Only the requested quantity (element 2) and the pending-to-order value (element
                // 7) go through comillas; all other elements are used as given.
                string CantSolicitada = comillas(infoMovtoSolicitud[2]);
                string PedidoXOrdenar = comillas(infoMovtoSolicitud[7]);

                sQuery.AppendLine("");
                sQuery.AppendLine("INSERT ProductosSolicitadosProveedor");
                sQuery.AppendLine("(Id_Solicitud");
                sQuery.AppendLine(", Id_Producto");
                sQuery.AppendLine(", CantSolicitada"); //2
                sQuery.AppendLine(", CantCotizada");
                sQuery.AppendLine(", CantPurchase");
                sQuery.AppendLine(", CantRecibida");
                sQuery.AppendLine(", Id_UMedida");
                sQuery.AppendLine(", PedidoPendienteOrdenar"); //7
                sQuery.AppendLine(", CantPendAEntregar"); //8
                sQuery.AppendLine(", EstadoFirma"); //9
                sQuery.AppendLine(", EsCancelado)"); //10
                sQuery.AppendLine("VALUES ");
                sQuery.AppendLine("(" + infoMovtoSolicitud[0] + "");
                sQuery.AppendLine("," + infoMovtoSolicitud[1] + "");
                sQuery.AppendLine("," + CantSolicitada + "");
                sQuery.AppendLine("," + infoMovtoSolicitud[3] + "");
                sQuery.AppendLine("," + infoMovtoSolicitud[4] + "");
                sQuery.AppendLine("," + infoMovtoSolicitud[5] + "");
                sQuery.AppendLine("," + infoMovtoSolicitud[6] + "");
                sQuery.AppendLine("," + PedidoXOrdenar + "");
                sQuery.AppendLine("," + infoMovtoSolicitud[8] + "");
                sQuery.AppendLine("," + infoMovtoSolicitud[9] + "");
                sQuery.AppendLine("," + infoMovtoSolicitud[10] + ")");

                error = objFunciones.setInsertQuery(sQuery.ToString(), conexionSQL);

            }
            catch (Exception ex)
            {
                mensajeError = ex.Message;
                error = true;
            }

            return error;
        }
    }
}
