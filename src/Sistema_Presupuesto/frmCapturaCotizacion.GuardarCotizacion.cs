/*
 * Saves an edited quotation, loads one into the form, and filters keys typed into numeric boxes.
 * btnAceptar_Click first recomputes each detail row's discount and expense amounts from the grid
 * percentages and checks their sum against the typed total. Only after that check passes does it
 * convert a dollar total to pesos and, when generarCotizacion is set, create the
 * doGenerarCotizacionAdminPAQ header. It then updates the header, client and detail rows over one
 * connection. btnEditar_Click sets the shared edicionProducto flag, which the save path uses to
 * require an observation. Consulta fills the controls for the quotation whose id is in ftmo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Globalization;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.Drawing.Imaging;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.Common;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;

namespace Sistema_Presupuesto
{
    public partial class frmCapturaCotizacion : System.Windows.Forms.Form
    {
        /// <summary>
        /// Every validation check returns before anything is written to the database, so a failed
        /// check leaves the tables and the external document untouched.
        /// </summary>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // Commits any cell still being edited, so the values read below include the last one
            // typed.
            dgvDetalle.EndEdit();
            bool valido = true;

            // Running total of all rows, rounded to 4 decimals after each change so it can be
            // compared with txtImporte, which its KeyPress handler limits to 4 decimals.
            double sumaDetalle = Double.Parse("0.00");
            // For each row the amount is cell 8 times cell 5. A cell 16 discount reduces it, a
            // cell 10 expense adds to the sum, and cells 12 and 14 subtract from it. Example:
            // price 100, quantity 2 gives 200. A 10% discount makes it 180, 5% expense adds 9 for
            // a sum of 189, and 2% in cell 12 subtracts 3.6 for 185.4.
            for (int iii = 0; iii < dgvDetalle.Rows.Count; iii++)
            {
                // A failed parse or a null cell in any row marks the whole save invalid, but the
                // loop keeps going, so later rows still get their amount cells rewritten.
                try
                {
                    double pu = double.Parse(dgvDetalle.Rows[iii].Cells[8].Value.ToString());
                    double cv = double.Parse(dgvDetalle.Rows[iii].Cells[5].Value.ToString());
                    double importePartida = pu * cv;

                    // The "%" sign is stripped so "10%" and "10" parse the same way; an empty cell
                    // means no percentage applies.
                    string desc = dgvDetalle.Rows[iii].Cells[16].Value.ToString().Replace("%", "");
                    if (desc != "")
                    {
                        double desc1 = double.Parse(desc);
                        double descTot = importePartida * (desc1 / 100d);
                        // Computed amounts are written back with invariant culture, so the period
                        // is always the decimal separator.
                        dgvDetalle.Rows[iii].Cells[17].Value = descTot.ToString("0.0000", System.Globalization.CultureInfo.InvariantCulture);
                        importePartida -= descTot;
                    }
                    sumaDetalle += importePartida;
                    sumaDetalle = Math.Round(sumaDetalle, 4);

                    // The expense percentage applies to the amount after the cell 16 discount, not
                    // to the gross amount.
                    desc = dgvDetalle.Rows[iii].Cells[10].Value.ToString().Replace("%", "");
                    if (desc != "")
                    {
                        double desc1 = double.Parse(desc);
                        double gastoTot = importePartida * (desc1 / 100d);
                        dgvDetalle.Rows[iii].Cells[11].Value = gastoTot.ToString("0.0000", System.Globalization.CultureInfo.InvariantCulture);
                        sumaDetalle += gastoTot;
                        sumaDetalle = Math.Round(sumaDetalle, 4);
                    }

                    // Cells 12 and 14 are both taken off the discounted amount, and each result is
                    // written to the cell to its right (13 and 15).
                    foreach (int ii in new System.Collections.Generic.List<int>() { 12, 14 })
                    {
                        desc = dgvDetalle.Rows[iii].Cells[ii].Value.ToString().Replace("%", "");
                        if (desc != "")
                        {
                            double desc1 = double.Parse(desc);
                            double descTot = importePartida * (desc1 / 100d);
                            dgvDetalle.Rows[iii].Cells[ii + 1].Value = descTot.ToString("0.0000", System.Globalization.CultureInfo.InvariantCulture);
                            sumaDetalle -= descTot;
                            sumaDetalle = Math.Round(sumaDetalle, 4);
                        }
                    }
                }
                catch (Exception)
                {
                    valido = false;
                }
            }
            if (!valido)
            {
                MessageBox.Show("Los datos de todas las partidas deben ser numericos con o sin decimales", "GENERAR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            double precioTotal = 0.0;
            // Parsed with the current culture, unlike the invariant parse used for the TC below.
            try { precioTotal = double.Parse(txtImporte.Text); }
            catch (Exception)
            {
                MessageBox.Show("Los datos de total de precio no pueden contener simbolos", "GENERAR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;

            }

            // Exact comparison of two doubles; both sides carry at most 4 decimals, so a total
            // that differs only past the fourth decimal is rejected.
            if (precioTotal != sumaDetalle)
            {
                MessageBox.Show("Igualar suma de Partidas con Total Cotización para poder Guardar", "GENERAR", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string observ = txtObservaciones.Text;


            // edicionProducto is set by btnEditar_Click when a product was changed; saving such an
            // edit requires a reason in the observations.
            if (edicionProducto && observ == "")
            {
                MessageBox.Show("Por Favor agregue motivo de edición en el campo de OBSERVACIONES", "GENERAR", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // valEditTC converts the totals to pesos, while valorTC is what gets stored in
            // cdc_valorEditTC. The two are parsed differently: the current culture here, and
            // invariant culture with commas removed below.
            float valEditTC = 0;

            if (rbtnDolares.Checked && txtTC.Text == "")
            {
                MessageBox.Show("Es necesario capturar TC", "GENERAR", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (rbtnDolares.Checked && txtTC.Text != "")
            {

                valEditTC = float.Parse(txtTC.Text);
            }
            double valorTC = 0;
            if (txtTC.Text != string.Empty && !double.TryParse(txtTC.Text.Replace(",", ""), NumberStyles.Float, CultureInfo.InvariantCulture, out valorTC))
            {
                MessageBox.Show("El TC debe ser numerico con o sin decimales", "GENERAR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // formato is the date format used for every date sent to SQL in this method.
            string fecha = System.DateTime.Now.ToString(formato);
            // The quotation comes from the selected dgvCotizaciones row: cell 0 is its id, cells 8
            // and 9 go to the external document, and cell 1 is the id used for the Clientes
            // update.
            int idCotModificada = System.Convert.ToInt32(dgvCotizaciones.CurrentRow.Cells[0].Value.ToString());
            string codigoOC = dgvCotizaciones.CurrentRow.Cells[8].Value.ToString();
            string rfc = dgvCotizaciones.CurrentRow.Cells[9].Value.ToString();
            int idAlmacen = System.Convert.ToInt32(dgvCotizaciones.CurrentRow.Cells[1].Value.ToString());

            double totalDolar = 0;

            string fechaEntrega = dtpFechaEntrega.Value.ToString(formato);
            int moneda = 0;
            // In dollar mode the typed total becomes totalDolar and precioTotal becomes pesos,
            // e.g. 100 at TC 17.5 gives 1750. moneda 1 is stored in cdc_utilidad, which Consulta
            // reads back to choose dollars.
            if (rbtnDolares.Checked)
            {
                moneda = 1;
                totalDolar = precioTotal;
                precioTotal = totalDolar * valEditTC;
                precioTotal = Math.Round(precioTotal, 4);
            }

            int idMovimientosComp = 0;

            // The external header must be created before the SQL updates because its id is stored
            // in cdc_folioAdminpaq and passed to every row's movement; when not generating, 0 is
            // stored.
            if (generarCotizacion)
            {
                idMovimientosComp = doGenerarCotizacionAdminPAQ(codigoOC, rfc, precioTotal, totalDolar, valEditTC);
            }
            SqlConnection conn = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            // Runs after the TC checks, so a blank TC is only shown as 0.00 while valorTC stays 0.
            if (txtTC.Text == string.Empty)
                txtTC.Text = "0.00";
            string tabla = "CapturaDeCotizacion";
            // Values are concatenated into the SET clause with single quotes doubled in text
            // fields; numbers use ToString() with the current culture except valorTC, which uses
            // invariant culture.
            string campos = "cdc_fechaCotizacion= '" + fecha + "',cdc_observacion='" + observ.Replace("'", "''") + "',cdc_total=" + precioTotal.ToString() +
                               ", cdc_folioAdminpaq=" + idMovimientosComp.ToString() + ",cdc_totalDolar=" + totalDolar.ToString() + ",cdc_utilidad=" + moneda.ToString() +
                               ",cdc_valorEditTC=" + valorTC.ToString(CultureInfo.InvariantCulture) + ",cdc_fechaEntrega='" + fechaEntrega + "' ";
            string condicion = "WHERE cdc_id=" + idCotModificada.ToString();

            objFunciones.setUpdateQuery(tabla, campos, condicion, conn);
            tabla = "Clientes";
            // Flags the client row whose id is in cell 1 of the selected quotation.
            campos = "cli_utilidad=1";
            condicion = " WHERE cli_id=" + idAlmacen.ToString();

            objFunciones.setUpdateQuery(tabla, campos, condicion, conn);

            // Second pass over the rows that recomputes the amounts in float precision with the
            // same percentage columns and writes each detail row.
            for (int i = 0; i < dgvDetalle.Rows.Count; i++)
            {
                int id = System.Convert.ToInt32(dgvDetalle.Rows[i].Cells[0].Value.ToString());
                float precioUnitario = float.Parse(dgvDetalle.Rows[i].Cells[7].Value.ToString());
                float cantidad = float.Parse(dgvDetalle.Rows[i].Cells[5].Value.ToString());
                string codProv = dgvDetalle.Rows[i].Cells[6].Value.ToString();
                string codProducto = dgvDetalle.Rows[i].Cells[2].Value.ToString();
                // The date text in cell 4 must match formFecPC exactly, or ParseExact throws.
                DateTime fecReq = DateTime.ParseExact(dgvDetalle.Rows[i].Cells[4].Value.ToString(), formFecPC, null);
                float precioP = precioUnitario * cantidad;
                float pg1 = 0;
                float pg2 = 0;
                float pd2 = 0;
                float pd1 = 0;
                string obs = dgvDetalle.Rows[i].Cells[17].Value.ToString();

                string descStr;
                float P = 0, P1 = 0, P2 = 0, P3 = 0;
                // pd1 (cell 16) reduces precioP before the other three amounts are taken from it.
                // Example: 200 at 10% gives pd1 20 and precioP 180, then 5% in cell 10 gives pg1
                // 9.
                descStr = dgvDetalle.Rows[i].Cells[16].Value.ToString().Replace("%", "");
                if (descStr != "")
                {
                    P = float.Parse(descStr);
                    pd1 = precioP * (P / 100f);
                    precioP -= pd1;

                }
                descStr = dgvDetalle.Rows[i].Cells[10].Value.ToString().Replace("%", "");
                if (descStr != "")
                {
                    P1 = float.Parse(descStr);
                    pg1 = precioP * (P1 / 100f);
                }
                descStr = dgvDetalle.Rows[i].Cells[12].Value.ToString().Replace("%", "");
                if (descStr != "")
                {
                    P2 = float.Parse(descStr);
                    pg2 = precioP * (P2 / 100f);
                }
                descStr = dgvDetalle.Rows[i].Cells[14].Value.ToString().Replace("%", "");
                if (descStr != "")
                {
                    P3 = float.Parse(descStr);
                    pd2 = precioP * (P3 / 100f);
                }

                // Stays 0 in pesos. In dollars it keeps the original dollar unit price while
                // precioUnitario becomes pesos, e.g. 10 at TC 17.5 becomes 175.
                double utilidadUnitarioVenta = 0;
                if (rbtnDolares.Checked)
                {
                    //PARA INTERCAMBIO DE MONEDAS
                    utilidadUnitarioVenta = precioUnitario;
                    precioUnitario = precioUnitario * valEditTC;
                    utilidadUnitarioVenta = Math.Round(utilidadUnitarioVenta, 4);
                }

                string codProductoSql = codProducto.Replace("'", "''");
                tabla = "CapturaDeCotizacionDetalle";
                // Product id, unit and description come from scalar subqueries on Productos by
                // code; if no product matches, SQL stores NULL in those columns.
                campos = "cdd_cantidad=" + cantidad.ToString() + ",cdd_precioUnitario=" + precioUnitario.ToString() + ",cdd_codPartida='" + codProv.Replace("'", "''") + "'," +
                         "cdd_fechaRequerida='" + fecReq.ToString(formato) + "',cdd_observacion='" + obs.Replace("'", "''") + "',cdd_porGastosTotal1=" + P1.ToString() +
                         ",cdd_gastosTotal1=" + pg1.ToString() + ",cdd_porGastosTotal2=" + P2.ToString() + ",cdd_gastosTotal2=" + pg2.ToString() +
                         ",cdd_porDescuentoTotal2=" + P3.ToString() + ",cdd_descuentoTotal2=" + pd2.ToString() + ",cdd_porDescuentoTotal1=" + P.ToString() + ",cdd_descuentoTotal1=" + pd1.ToString() +
                         ",cdd_utilidadDolar=" + utilidadUnitarioVenta.ToString() + ",cdd_codProducto=(select pro_id from Productos WHERE pro_codigo='" + codProductoSql + "'),cdd_codUnidadMedida=(select pro_codUnidadMedida from Productos WHERE pro_codigo='" + codProductoSql + "')" +
                         ",cdd_descripcion=(select pro_nombre from Productos WHERE pro_codigo='" + codProductoSql + "') ";
                condicion = "WHERE cdd_id=" + id.ToString();

                objFunciones.setUpdateQuery(tabla, campos, condicion, conn);

                // Each row's movement is attached to the header id returned earlier.
                if (generarCotizacion)
                {
                    doGenerarMovimientoAdminPAQ(codProducto, cantidad, idMovimientosComp, precioUnitario, pg1, P1, utilidadUnitarioVenta, P, pd1, obs, fecReq.ToString());
                }
            }

            // Closed only after the header, client and every detail row have been updated.
            objFuncionesConexionSQL.doCerrarConexionSQL(conn);

            // Cleared so the next save does not demand an observation unless another edit happens.
            edicionProducto = false;

            MessageBox.Show("Cotización Capturada Correctamente", "GENERAR", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Reloads the quotation list, then resets the form through the cancel handler.
            buscarCotizaciones();
            btnCancelar_Click(sender, e);
        }

        /// <summary>
        /// Opens frmEditarProducto for the current detail row, passing every row's product id, cell
        /// 7 and quantity. When the dialog reports a change, the row is updated with the new
        /// product and its weighted costs, and prices are recalculated.
        /// </summary>
        private void btnEditar_Click(object sender, EventArgs e)
        {
            try
            {
                // Holds the detail id from cell 0, not a grid index.
                int rowIndex = System.Convert.ToInt32(dgvDetalle.CurrentRow.Cells[0].Value.ToString());
                int idCotizacion = System.Convert.ToInt32(txtCotizacion.Text);
                int idProyCompara = 0;
                string codigoProducto = dgvDetalle.CurrentRow.Cells[2].Value.ToString();
                string descripcionProducto = dgvDetalle.CurrentRow.Cells[3].Value.ToString();
                string[,] codigosPartida;
                double cantidadProducto = System.Convert.ToDouble(dgvDetalle.CurrentRow.Cells[5].Value.ToString());  

                // idProyCompara is idProy only in project mode when the project has movements;
                // otherwise 0 is passed to the dialog.
                if (actManejoPresProy == 1)  //PROYECTOS
                {
                    if (proyTieneMov > 0)
                    {
                        idProyCompara = idProy;
                    }
                }

                if (dgvDetalle != null && dgvDetalle.Rows.Count > 0)
                {
                    int i = 0;

                    // One entry per grid row: product id (cell 32), cell 7 and quantity (cell 5).
                    codigosPartida = new string[dgvDetalle.Rows.Count, 3];

                    foreach (DataGridViewRow filaRow in dgvDetalle.Rows)
                    {
                        codigosPartida[i, 0] = filaRow.Cells[32].Value.ToString();
                        codigosPartida[i, 1] = filaRow.Cells[7].Value.ToString();
                        codigosPartida[i, 2] = filaRow.Cells[5].Value.ToString();
                        i += 1;
                    }

                    frmEditarProducto editarProducto = new frmEditarProducto(rowIndex, idCotizacion, txtProveedor.Text, codigoProducto, descripcionProducto,
                    cantidadProducto, empresa, ruta, codigosPartida, idProyCompara);
                    editarProducto.ShowDialog();
                    // Stored in the form field, so btnAceptar_Click will later require an
                    // observation.
                    edicionProducto = editarProducto.getProductoEditado();

                    if (edicionProducto)
                    {
                        // The grid index of the row to overwrite, taken from the current cell
                        // rather than the cell 0 value passed to the dialog.
                        int selectedrowindex = dgvDetalle.CurrentCell.RowIndex;
                        string idProyCompara2 = dgvCotizaciones.CurrentRow.Cells[0].Value.ToString();


                        dgvDetalle.EndEdit();

                        SqlConnection conn = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                        // The three cost values are read with separate queries on one connection,
                        // which is closed before the grid is touched.
                        float costoM2 = objFunciones.getSelectQueryFloat("Productos", "pro_costoM2Ponderado", "WHERE pro_id=" + editarProducto.idProd, conn);
                        float costoM3 = objFunciones.getSelectQueryFloat("Productos", "pro_costoM3Ponderado", "WHERE pro_id=" + editarProducto.idProd, conn);

                        float costoPonderado = objFunciones.getSelectQueryFloat("Productos", "pro_costoPonderado", "WHERE pro_id=" + editarProducto.idProd, conn);

               
                        objFuncionesConexionSQL.doCerrarConexionSQL(conn);
                        // The dialog's values overwrite the row, and the costs go into cells 9, 11
                        // and 13 as strings before actualizarPrecios recalculates.
                        dgvDetalle.Rows[selectedrowindex].Cells[2].Value = editarProducto.codigo;
                        dgvDetalle.Rows[selectedrowindex].Cells[1].Value = editarProducto.tipoProducto;
                        dgvDetalle.Rows[selectedrowindex].Cells[5].Value = editarProducto.cant;
                        dgvDetalle.Rows[selectedrowindex].Cells[3].Value = editarProducto.producto;
                        dgvDetalle.Rows[selectedrowindex].Cells[32].Value = editarProducto.idProd;
                        dgvDetalle.Rows[selectedrowindex].Cells[6].Value = editarProducto.abrUnidad;
                        dgvDetalle.Rows[selectedrowindex].Cells[7].Value = editarProducto.idUM;
                        dgvDetalle.Rows[selectedrowindex].Cells[9].Value = costoM2.ToString();
                        dgvDetalle.Rows[selectedrowindex].Cells[11].Value = costoM3.ToString();
                        dgvDetalle.Rows[selectedrowindex].Cells[13].Value = costoPonderado.ToString();

                        actualizarPrecios();

                    }
                }


            }
            catch (Exception ex) { MessageBox.Show("Error: " + ex.Message, "Catch", MessageBoxButtons.OK, MessageBoxIcon.Information); }
            
        }

        private void txtCotizacionB_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace (8) is always allowed.
            if (e.KeyChar == (char)8) e.Handled = false;
            else
            {

                bool isComa = false;
                int decimales = 0;
                for (int i = 0; i < txtCotizacionB.Text.Length; i++)
                {
                    // Counts the period and every character after it; once six have been counted
                    // the key is rejected.
                    if (txtCotizacionB.Text[i] == (char)46) isComa = true;
                    if (isComa)
                    {
                        if (decimales++ < (6)) continue;
                        else
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }
                // A typed period is always rejected, so only digits can be entered, and the
                // decimal limit only matters when the text already holds a period set some other
                // way.
                if (e.KeyChar >= 48 && e.KeyChar <= 57) e.Handled = false;
                else if (e.KeyChar == 46) e.Handled = true;
                else e.Handled = true;

            }
        }

        /// <summary>
        /// Fills the form from the database for quotation ftmo and locks the list and search box
        /// while it is shown. Any failure, including a non-integer ftmo, is reported in a single
        /// message.
        /// </summary>
        private void Consulta()
        {
            try
            {
                dgvCotizaciones.Enabled = false;
                gbBusqueda.Enabled = false;                
                pnlTotales.Visible = true;

                SqlConnection con;
                string proveedor = "";
                string observaciones = "";
                string proveedorNom = "";
                string importe = "";
                DateTime fechaEntrega1, fechaDePedido1;
                int idProveedor = 0;
                int idCotizacion = System.Convert.ToInt32(ftmo);

                con = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                // Several fields come from CapturaInformacionOrdenDeCompra, each with its own
                // query filtered by the quotation id.
                idProveedor = objFunciones.getSelectQueryId("CapturaInformacionOrdenDeCompra", "cdd_codProv", "WHERE cdd_codCapturaCotizacion=" + idCotizacion.ToString(), con);

                fechaDePedido1 = objFunciones.getSelectQueryDateA("CapturaInformacionOrdenDeCompra", "cdd_fechaDeCotizacion", "WHERE cdd_codCapturaCotizacion=" + idCotizacion.ToString(), con);
                fechaEntrega1 = objFunciones.getSelectQueryDateA("CapturaInformacionOrdenDeCompra", "cdd_fechaEntrega", "WHERE cdd_codCapturaCotizacion=" + idCotizacion.ToString(), con);
                string usuario = objFunciones.getSelectQueryString("CapturaInformacionOrdenDeCompra", "cdd_UsuarioAlta", "WHERE cdd_codCapturaCotizacion=" + idCotizacion.ToString(), con);

                // The name shown in txtProveedor is the Clientes row whose RFC equals the creating
                // user value.
                proveedor = objFunciones.getSelectQueryString("Clientes", "cli_nombre", "WHERE cli_rfc='" + usuario.Replace("'", "''") + "'", con);

                int idPrueba = objFunciones.getSelectQueryId("CapturaDeCotizacionDetalle", "cdd_id", "WHERE cdd_codCapturaCotizacion=" + idCotizacion.ToString(), con);

                proveedorNom = objFunciones.getSelectQueryString("Clientes", "cli_nombre", "WHERE cli_id=" + idProveedor.ToString(), con);
                observaciones = objFunciones.getSelectQueryString("CapturaInformacionOrdenDeCompra", "cdd_observacion"
                       , "WHERE cdd_codCapturaCotizacion=" + idCotizacion.ToString(), con);
                
                // tcTemp keeps a copy of the loaded exchange rate.
                tc = objFunciones.getSelectQueryFloat("CapturaDeCotizacion", "cdc_valorEditTC", "WHERE cdc_id=" + idCotizacion.ToString(), con);
                tcTemp = tc;

                // cdc_utilidad is the moneda flag written by btnAceptar_Click; when true, the
                // dollar total and the dollar option are shown.
                bool usuariosCota = objFunciones.getSelectQueryPermiso("CapturaDeCotizacion", "cdc_utilidad", "WHERE cdc_id=" + idCotizacion.ToString(), con);

                string conceptoOC = asignarConceptoOC(idCotizacion.ToString(), con);
                // cdc_fucion equal to 0 leaves the quotation editable; any other value hides the
                // modify button and disables the detail grid.
                int opcion = System.Convert.ToInt32(objFunciones.getSelectQueryFloat("CapturaDeCotizacion", "cdc_fucion", "WHERE cdc_id=" + idCotizacion.ToString(), con));

                if (usuariosCota)
                {
                    importe = objFunciones.getSelectQueryString("CapturaDeCotizacion", "cdc_totalDolar", "WHERE cdc_id=" + idCotizacion.ToString(), con);
                }
                else
                {
                    importe = objFunciones.getSelectQueryString("CapturaDeCotizacion", "cdc_total", "WHERE cdc_id=" + idCotizacion.ToString(), con);
                }

                // All reads are finished before the connection closes; the controls are filled
                // afterwards from local values.
                objFuncionesConexionSQL.doCerrarConexionSQL(con);

                if (opcion == 0)
                {
                    tsbModificarCotizacionC.Visible = true;
                    dgvDetalle.Enabled = true;
                }
                else
                {
                    tsbModificarCotizacionC.Visible = false;
                    dgvDetalle.Enabled = false;
                }

                txtCotizacion.Text = ftmo;
                txtProveedor.Text = proveedor;
                txtObservaciones.Enabled = true;
                txtObservaciones.Text = observaciones;
                txtRef.Enabled = true;
                btnCamExt.Enabled = true;
                dtpConsulta.Visible = true;
                dtpConsulta.Enabled = false;
                dtpConsulta.Value = fechaDePedido1;
                dtpFechaEntrega.Value = fechaEntrega1;

                txtImporte.Text = importe;
                TSCBConceptosOC.SelectedValue = conceptoOC;

                if (usuariosCota)
                {
                    rbtnDolares.Checked = true;
                    rbtnPesos.Checked = false;
                    txtTC.Text = tc.ToString();
                }
                else
                {
                    rbtnDolares.Checked = false;
                    rbtnPesos.Checked = true;
                }

            }
            catch (Exception ex)
            {

                MessageBox.Show("Ocurrio un error No se encontraron datos" + ex.Message, "GENERAR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }


        /// <summary>
        /// Funcion para comprobar si existe conexion con SQL
        /// </summary>
        /// <param name="con"></param>
        /// <returns></returns>
        private bool comprobarConSQL(SqlConnection con, bool mensaje)
        {
            // Returns true only for a non-null connection whose state is Open; otherwise it shows
            // a message if asked to and returns false.
            if (con != null)
            {
                if (con.State == ConnectionState.Open)
                {
                    return true;
                }
            }
            if (mensaje)
            {
                MessageBox.Show("No se pudo establecer conexion con el servidor SQL", "GENERAR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return false;
        }

        private void txtImporte_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace (8) is always allowed.
            if (e.KeyChar == (char)8) e.Handled = false;
            else
            {

                bool isComa = false;
                int decimales = 0;
                // The period and each character after it are counted; the key is rejected once
                // four follow the period, e.g. "1.2345" blocks another digit.
                for (int i = 0; i < txtImporte.Text.Length; i++)
                {
                    if (txtImporte.Text[i] == (char)46) isComa = true;
                    if (isComa)
                    {
                        if (decimales++ < (4)) continue;
                        else
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }
                // Digits are accepted, a period only if none exists yet, and every other key is
                // rejected.
                if (e.KeyChar >= 48 && e.KeyChar <= 57) e.Handled = false;
                else if (e.KeyChar == 46) e.Handled = isComa; //permitir 1 solo punto
                else e.Handled = true;

            }
        }

        private void rbtnPesos_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rbtnDolares_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same filter as txtImporte_KeyPress, but the decimal limit is the form field decimalesTC.
        /// </summary>
        private void txtTC_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)8) e.Handled = false;
            else
            {

                bool isComa = false;
                int decimales = 0;
                for (int i = 0; i < txtTC.Text.Length; i++)
                {
                    if (txtTC.Text[i] == (char)46) isComa = true;
                    if (isComa)
                    {
                        if (decimales++ < (decimalesTC)) continue;
                        else
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }
                if (e.KeyChar >= 48 && e.KeyChar <= 57) e.Handled = false;
                else if (e.KeyChar == 46) e.Handled = isComa; //permitir 1 solo punto
                else e.Handled = true;

            }
        }
    }
}
