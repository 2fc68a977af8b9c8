/*
 * Loads the lines of one purchase order into the dgvDetalle grid, totals them, and cancels the
 * checked lines through the SDK; it also handles the form's search filters, print, PDF viewing and
 * mode buttons. llenadoDetalles reads the lines of the order in idOC and fills the grid and the
 * total labels. procesoCancelarLinea later reads those grid cells by position, so both depend on
 * one fixed layout: cell 0 is the selection checkbox, and each later cell k holds query column
 * k-1. tsbCancelarOrdenCompra_Click uses the consultaDoc flag either to return from a loaded order
 * to the search controls or to close the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Sistema_Presupuesto
{
    public partial class frmOrdenCompraCancela : Form
    {
        #region "Principales"
        /// <summary>
        /// Fills dgvDetalle with the lines of the order whose internal number is idOC, sorted by
        /// line number, and writes the summed amounts to the lblCant* labels. Rows are appended to
        /// whatever the grid already holds, because the grid is not cleared here. The caller passes
        /// an open connection and keeps ownership of it.
        /// </summary>
        private void llenadoDetalles(SqlConnection conLD)
        {
            // Any failure shows a message and stops the method. This includes a date that does not
            // parse, a non-numeric amount or a null status cell. Rows added before the failure
            // stay in the grid.
            try { 
                    System.Data.DataTable dtDetOrdenes;
                    // The date is formatted in SQL with sysFormat so that DateTime.ParseExact can
                    // read it back with the same pattern. N_Cantidad is selected twice, so the
                    // query columns line up with the grid columns that configPorConcepto sets up.
                    string sqlSelect = "SELECT N_NumPartida, C_CveProd, C_DescDelProducto, FORMAT(D_FechaDeEntrega, '" + sysFormat + "'), N_Cantidad, N_Cantidad, C_Estatus, C_DescUnidad, N_Precio, N_TasaIVA, N_ImpIVA,"
                                    + "N_TasaImp2, N_ImpImp2, N_TasaImp3, N_ImpImp3, N_TasaRetISR, N_RetISR, N_TasaRetIVA, N_RetIVA, N_TasaDesc, N_Descuento,"
                                    + "N_TasaDesc2, N_ImpDesc2, N_TasaDesc3, N_ImpDesc3, N_TasaDesc4, N_ImpDesc4, N_TasaDesc5, N_ImpDesc5, C_DepartamentoSolicitante, "
                                    + "C_DescDelProveedor, N_Unidad, C_Cotizacion, idSolicitud, N_Importe, N_ImporteSinIVA, C_CodProveedor, C_Ref, C_CodCotizador, N_ImporteParaCom, "
                                    + "C_NoParte, C_Marca, C_Modelo, C_Serie, C_Descuento1, C_Descuento2, C_NumeroConcepto";
                    string sqlFrom = "FROM " + dDetalleOrdenCompra;
                    // idOC is joined into the SQL text as is, so it must hold a plain numeric
                    // order number.
                    string sqlWhere = "WHERE N_cNumeroInternoOC = " + idOC + " ORDER BY N_NumPartida ASC ";
                    dtDetOrdenes = objFunciones.getSelectQueryBusquedaGrid(sqlSelect + " " + sqlFrom + " " + sqlWhere, conLD);
                    // With no rows, no grid rows are added and the labels keep their previous
                    // text. actualizarMontoDetalle below still runs.
                    if (dtDetOrdenes != null && dtDetOrdenes.Rows.Count > 0)
                    {
                        // Sets up the grid columns for the concept in codConcepto before any row
                        // is added, because rows are added by position.
                        configPorConcepto(dgvDetalle, 10, codConcepto, conLD);
                        double cantSt = 0, cantIVA = 0, cantiSR = 0, cantiIVA = 0, cantDesc = 0, cantImp2 = 0, cantImp3 = 0, cantDesc2 = 0, cantDesc3 = 0,
                            cantDesc4 = 0, cantDesc5 =0;
                        foreach (System.Data.DataRow row in dtDetOrdenes.Rows)
                        {
                            // The leading false fills the checkbox cell. Query columns 0 to 32 go
                            // to grid cells 1 to 33, so the status in row[6] lands in cell 7 and
                            // row[32] lands in cell 33, which procesoCancelarLinea reads back. The
                            // date is shown as a short date in the current culture.
                            dgvDetalle.Rows.Add(false, row[0].ToString(), row[1].ToString(),
                                row[2].ToString(), DateTime.ParseExact(row[3].ToString(), sysFormat, null).ToShortDateString(), row[4].ToString(),
                                row[5].ToString(), row[6].ToString(), row[7].ToString(), row[8].ToString(), row[9].ToString(),
                                row[10].ToString(), row[11].ToString(), row[12].ToString(), row[13].ToString(), row[14].ToString(), row[15].ToString(),
                                row[16].ToString(), row[17].ToString(), row[18].ToString(), row[19].ToString(), row[20].ToString(),
                                row[21].ToString(), row[22].ToString(), row[23].ToString(), row[24].ToString(), row[25].ToString(),
                                row[26].ToString(), row[27].ToString(), row[28].ToString(), row[29].ToString(), row[30].ToString(),
                                row[31].ToString(), row[32].ToString()
                            );
                            
                            // The subtotal is quantity times unit price summed over all lines. For
                            // example, 3 units at 10.50 plus 2 units at 4.00 gives 31.50 + 8.00 =
                            // 39.50.
                            cantSt += (double.Parse(row[4].ToString()) * double.Parse(row[8].ToString()));
                            // The tax, withholding and discount totals sum the stored amount
                            // columns (the even indexes 10 to 28), not the rate columns beside
                            // them. double.Parse uses the current culture, so the database values
                            // must match its decimal separator.
                            cantIVA += double.Parse(row[10].ToString());
                            cantImp2 += double.Parse(row[12].ToString());
                            cantImp3 += double.Parse(row[14].ToString());
                            cantiSR += double.Parse(row[16].ToString());
                            cantiIVA += double.Parse(row[18].ToString());
                            cantDesc += double.Parse(row[20].ToString());
                            cantDesc2 += double.Parse(row[22].ToString());
                            cantDesc3 += double.Parse(row[24].ToString());
                            cantDesc4 += double.Parse(row[26].ToString());
                            cantDesc5 += double.Parse(row[28].ToString());
                        }
                        // The C2 format adds the current culture's currency symbol and two
                        // decimals, for example 39.5 becomes $39.50 under a peso or dollar
                        // culture.
                        lblCantST.Text = cantSt.ToString("C2");
                        lblCantIVA.Text = cantIVA.ToString("C2");
                        lblCantImp2.Text = cantImp2.ToString("C2");
                        lblCantImp3.Text = cantImp3.ToString("C2");
                        lblCantRISR.Text = cantiSR.ToString("C2");
                        lblCantRIVA.Text = cantiIVA.ToString("C2");
                        lblCantDesc.Text = cantDesc.ToString("C2");
                        lblCantDesc2.Text = cantDesc2.ToString("C2");
                        lblCantDesc3.Text = cantDesc3.ToString("C2");
                        lblCantDesc4.Text = cantDesc4.ToString("C2");
                        lblCantDesc5.Text = cantDesc5.ToString("C2");
                    }
                    // Runs even when the order has no lines, so the amount boxes are recalculated
                    // after every load.
                    actualizarMontoDetalle();
                    if (dgvDetalle.Rows.Count > 0)
                    {
                        foreach (DataGridViewRow rows in dgvDetalle.Rows)
                        {
                            // Cell 7 holds C_Estatus. A line already marked Cancelada gets a
                            // read-only checkbox, so it cannot be checked for cancellation again.
                            if (rows.Cells[7].Value.ToString().Equals("Cancelada"))
                            {
                                rows.Cells[0].ReadOnly = true;
                            }
                        }
                    }
                }
            catch (Exception ex)
            {
                MessageBox.Show("Error en frmOrdenCompraCancela en el procedimiento llenadoDetalles: " + ex.Message,
                    "Sistema Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Cancels each checked line of dgvDetalle in the SDK after the user confirms. It stops at
        /// the first SDK error, and lines handled before that error stay cancelled. On success it
        /// reloads the selected order so the grid shows the new statuses.
        /// </summary>
        private void procesoCancelarLinea()
        {
            bool seleccionado = false;
            // Moving the current cell to column 2 ends any edit in progress. This commits a
            // checkbox the user just clicked, so the loop below reads its new value.
            if (dgvDetalle.CurrentCell != null)
                dgvDetalle.CurrentCell = dgvDetalle.Rows[dgvDetalle.CurrentCell.RowIndex].Cells[2];
            foreach (DataGridViewRow row in dgvDetalle.Rows)
            {
                // A checkbox cell's value becomes the string True when checked. The initial false
                // value gives False.
                if (row.Cells[0].Value.ToString().Equals("True"))
                {
                    seleccionado = true;
                }
            }
            if (seleccionado)
            {
                DialogResult resp = MessageBox.Show("Se dará de baja la partida de la Orden de Compra,"
                    + " ¿desea continuar?", "Sistema Presupuesto", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (resp == DialogResult.Yes)
                {
                    try
                    {
                        // The company path from the SQL configuration must be opened before any
                        // document or movement can be found.
                        ventanaEspera(true, true, "Cancelando la partida de la Orden de Compra.");
                        rutaEmpresa = objConexionSQL.getEmpresa();
                        objSDK.setCurrentDirectory();
                        objSDK.setAbreEmpresa(rutaEmpresa);
                        // The same document is found and edited again for every checked line. Each
                        // line's own movement is then located by the value in cell 33.
                        foreach (DataGridViewRow row in dgvDetalle.Rows)
                        {
                            if (row.Cells[0].Value.ToString().Equals("True"))
                            {
                                //Buscamos la Cotizacion
                                SDKC.lError = SDKC.fBuscarIdDocumento(Convert.ToInt32(dgvCotizaciones[12,
                                    dgvCotizaciones.CurrentCell.RowIndex].Value.ToString()));
                                // Each SDK call returns 0 on success. The nested checks skip every
                                // later step as soon as one call fails, and the failing code stays
                                // in SDKC.lError.
                                if (SDKC.lError == 0)
                                {
                                    SDKC.lError = SDKC.fEditarDocumento();
                                    if (SDKC.lError == 0)
                                    {
                                        SDKC.lError = SDKC.fSetDatoDocumento("CSTATUSDOCUMENTO", "Cancelada");
                                        if (SDKC.lError == 0)
                                        {
                                            SDKC.lError = SDKC.fBuscarIdMovimiento(Convert.ToInt32(row.Cells[33].Value.ToString()));
                                            if (SDKC.lError == 0)
                                            {
                                                SDKC.lError = SDKC.fEditarMovimiento();
                                                if (SDKC.lError == 0)
                                                {
                                                    // CREFERENCIA and CTEXTOEXTRA1 both receive the text
                                                    // of grid cell 6.
                                                    SDKC.lError = SDKC.fSetDatoMovimiento("CREFERENCIA", row.Cells[6].Value.ToString());
                                                    if (SDKC.lError == 0)
                                                    {
                                                        SDKC.lError = SDKC.fSetDatoMovimiento("CTEXTOEXTRA1", row.Cells[6].Value.ToString());
                                                        if (SDKC.lError == 0)
                                                        {
                                                            SDKC.lError = SDKC.fSetDatoMovimiento("CSTATUSCLIP", "Cancelada");
                                                            if (SDKC.lError == 0)
                                                            {
                                                                // Only the movement is saved here. The document was
                                                                // edited above, with its status set to Cancelada.
                                                                SDKC.lError = SDKC.fGuardaMovimiento();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // On the first failure the wait window is closed, the SDK error is
                                // reported, the company and SDK are shut down, and the method
                                // returns. Remaining checked lines are left untouched.
                                if (SDKC.lError != 0)
                                {
                                    ventanaEspera(false, false, "");
                                    SDKC.rError(SDKC.lError);
                                    SDKC.fCierraEmpresa();
                                    SDKC.fTerminaSDK();
                                    return;
                                }
                            }
                        }
                        //Cerramos Empresa, Terminamos SDK
                        SDKC.fCierraEmpresa();
                        SDKC.fTerminaSDK();
                        // Simulates a double-click on column 1 of the current order row so the
                        // grid and totals are reloaded from the database with the updated
                        // statuses.
                        dgvCotizaciones_CellDoubleClick(dgvCotizaciones, new DataGridViewCellEventArgs(1, dgvCotizaciones.CurrentCell.RowIndex));
                        ventanaEspera(false, false, "");
                        MessageBox.Show("Se canceló la partida de la Orden de Compra",
                            "Sistema Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex)
                    {
                        ventanaEspera(false, false, "");
                        MessageBox.Show("Error al cancelar la partida de la Orden de Compra " + ex.Message,
                            "Sistema Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                MessageBox.Show("Seleccione la partida que se dará de baja en la Orden de Compra",
                    "Sistema Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Shows each total's caption and amount label when either of its two grid columns (rate or
        /// amount) is visible. The pairs are 10/11 for IVA, up through 28/29 for the fifth
        /// discount. It must run after configPorConcepto has set column visibility.
        /// </summary>
        private void mostrarLblTotales(DataGridView dgv)
        {
            lblIVA.Visible = dgv.Columns[10].Visible || dgv.Columns[11].Visible ? true : false;
            lblCantIVA.Visible = dgv.Columns[10].Visible || dgv.Columns[11].Visible ? true : false;
            lblImp2.Visible = dgv.Columns[12].Visible || dgv.Columns[13].Visible ? true : false;
            lblCantImp2.Visible = dgv.Columns[12].Visible || dgv.Columns[13].Visible? true : false;
            lblImp3.Visible = dgv.Columns[14].Visible || dgv.Columns[15].Visible ? true : false;
            lblCantImp3.Visible = dgv.Columns[14].Visible || dgv.Columns[15].Visible? true : false;
            lblRetISR.Visible = dgv.Columns[16].Visible || dgv.Columns[17].Visible ? true : false;
            lblCantRISR.Visible = dgv.Columns[16].Visible || dgv.Columns[17].Visible? true : false;
            lblRetIVA.Visible = dgv.Columns[18].Visible || dgv.Columns[19].Visible ? true : false;
            lblCantRIVA.Visible = dgv.Columns[18].Visible || dgv.Columns[19].Visible? true : false;
            lblDescuento.Visible = dgv.Columns[20].Visible || dgv.Columns[21].Visible ? true : false;
            lblCantDesc.Visible = dgv.Columns[20].Visible || dgv.Columns[21].Visible? true : false;
            lblDesc2.Visible = dgv.Columns[22].Visible || dgv.Columns[23].Visible ? true : false;
            lblCantDesc2.Visible = dgv.Columns[22].Visible || dgv.Columns[23].Visible ? true : false;
            lblDesc3.Visible = dgv.Columns[24].Visible || dgv.Columns[25].Visible ? true : false;
            lblCantDesc3.Visible = dgv.Columns[24].Visible || dgv.Columns[25].Visible ? true : false;
            lblDesc4.Visible = dgv.Columns[26].Visible || dgv.Columns[27].Visible ? true : false;
            lblCantDesc4.Visible = dgv.Columns[26].Visible || dgv.Columns[27].Visible ? true : false;
            lblDesc5.Visible = dgv.Columns[28].Visible || dgv.Columns[29].Visible ? true : false;
            lblCantDesc5.Visible = dgv.Columns[28].Visible || dgv.Columns[29].Visible ? true : false;
        }
        #endregion

        #region "Botones"
        /// <summary>
        /// Has two roles. With an order loaded (consultaDoc true), it clears the order, disables
        /// the order actions and returns to the search panel. Otherwise it closes the form.
        /// </summary>
        private void tsbCancelarOrdenCompra_Click(object sender, EventArgs e)
        {
            if (consultaDoc)
            {
                tsbCancelarOrdenCompra.Text = "Cancelar";
                dgvDetalle.Rows.Clear();
                dgvDetalle.Enabled = false;
                tsbImprimirOrdenCompra.Enabled = false;
                tsbCanLinOC.Enabled = false;
                btnAutorizaciones.Enabled = false;
                btnCamExt.Enabled = false;
                chkVisto.Enabled = false;
                chkVisto.Checked = false;
                rbtnDolares.Checked = false;
                rbtnDolares.Enabled = false;
                rbtnPesos.Checked = false;
                rbtnPesos.Enabled = false;
                chkCotizacion.Enabled = true;
                chkDepartamento.Enabled = true;
                chkFecha.Enabled = true;
                chkProveedor.Enabled = true;
                chkSolicitante.Enabled = true;
                chkCotizador.Enabled = true;
                // The search inputs get back the enabled states saved in txtCot, dtpFec, cmbDep,
                // cmbProv, cmbSol, cmbCot and btnBsq, not a fixed value, so filters active before
                // the order was opened stay usable.
                txtCotizacionB.Enabled = txtCot;
                dtpFechaB.Enabled = dtpFec;
                cmbDepartamentos.Enabled = cmbDep;
                cmbProveedores.Enabled = cmbProv;
                cmbSolicitante.Enabled = cmbSol;
                cmbCotizador.Enabled = cmbCot;
                btnBuscar.Enabled = btnBsq;
                txtObservaciones.Text = "";
                txtImporteDLLS.Text = "";
                txtImporteMXN.Text = "";
                txtRef.Text = "";
                txtTC.Text = "";
                lblCantST.Text = "$0.00";
                lblCantIVA.Text = "$0.00";
                lblCantImp2.Text = "$0.00";
                lblCantImp3.Text = "$0.00";
                lblCantRISR.Text = "$0.00";
                lblCantRIVA.Text = "$0.00";
                lblCantDesc.Text = "$0.00";
                lblCantDesc2.Text = "$0.00";
                lblCantDesc3.Text = "$0.00";
                lblCantDesc4.Text = "$0.00";
                lblCantDesc5.Text = "$0.00";
                dgvCotizaciones.Enabled = true;
                pBusqueda.Visible = true;
                pnlTotales.Visible = false;
                txtDocSolicitud.Text = "";
                txtDocCoti.Text = "";
                ArchDirectSolTemp = "";
                ArchDirectCotTemp = "";
                btnVerPDFSoli.Enabled = false;
                btnVerPDFCoti.Enabled = false;
                // Clearing the flag means the next click on this button closes the form.
                consultaDoc = false;
            }
            else
            {
                this.Close();
            }
        }
        /// <summary>
        /// Yes prints the commercial PDF and No prints the Crystal Reports version. Cancel prints
        /// nothing, but the shared conexion field is still opened and closed.
        /// </summary>
        private void tsbImprimirOrdenCompra_Click(object sender, EventArgs e)
        {
            DialogResult resp = MessageBox.Show("Desea mandar imprimir con formato Comercial?", "Sistema Presupuesto",
                MessageBoxButtons.YesNoCancel);
            conexion = objConexionSQL.doConexionSQLContabilidad(empresa);
            if (resp == DialogResult.Yes)
            {
                crearPDFComercial(conexion, false);
            }
            else if (resp == DialogResult.No)
            {
                crearPDFCristalReport(conexion);
            }
            objConexionSQL.doCerrarConexionSQL(conexion);
        }
        /// <summary>
        /// Stops early when the grid is empty, because procesoCancelarLinea would otherwise only
        /// report that nothing is selected.
        /// </summary>
        private void tsbCanLinOC_Click(object sender, EventArgs e)
        {
            if (dgvDetalle.Rows.Count > 0)
            {
                procesoCancelarLinea();
            }
            else
            {
                MessageBox.Show("No se encontraron registros para cancelarlos", "Sistema Presupuesto",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Opens the request's PDF in FrmVerPDF. rutaDocSol must be a non-empty existing directory,
        /// and ArchDirectSolTemp names the file inside it. When ArchDirectSolTemp is empty, the
        /// built path ends in a slash, File.Exists returns false and the not-found message is
        /// shown.
        /// </summary>
        private void btnVerPDFSoli_Click(object sender, EventArgs e)
        {
            if (!rutaDocSol.Equals("") && Directory.Exists(rutaDocSol))
            {
                if (File.Exists(rutaDocSol + "/" + ArchDirectSolTemp))
                {
                    FrmVerPDF frmVer = new FrmVerPDF();
                    frmVer.rutaDocPDF = rutaDocSol + "/" + ArchDirectSolTemp;
                    frmVer.ShowDialog();
                }
                else
                {
                    MessageBox.Show("El documento PDF especificado en la solicitud no se encuentra en la ruta especificada.",
                            "Sistema Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("Verifique la ruta del Documento PDF especificado en la solicitud.",
                            "Sistema Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Same checks as btnVerPDFSoli_Click, using the quotation folder rutaDocCot and the file
        /// name in ArchDirectCotTemp.
        /// </summary>
        private void btnVerPDFCoti_Click(object sender, EventArgs e)
        {
            if (!rutaDocCot.Equals("") && Directory.Exists(rutaDocCot))
            {
                if (File.Exists(rutaDocCot + "/" + ArchDirectCotTemp))
                {
                    FrmVerPDF frmVer = new FrmVerPDF();
                    frmVer.rutaDocPDF = rutaDocCot + "/" + ArchDirectCotTemp;
                    frmVer.ShowDialog();
                }
                else
                {
                    MessageBox.Show("El documento PDF especificado en la solicitud no se encuentra en la ruta especificada.",
                            "Sistema Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("Verifique la ruta del Documento PDF especificado en la solicitud.",
                            "Sistema Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// The extra fields are replaced only when the dialog returns OK. Cancelling keeps the
        /// previous camposExtras.
        /// </summary>
        private void btnCamExt_Click(object sender, EventArgs e)
        {
            frmCamposExtras frmCampos = new frmCamposExtras(camposExtras, formatoFecha, empresa, true);
            if (frmCampos.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                camposExtras = frmCampos.camposExtras;
            }
        }
        /// <summary>
        /// Loads the authorization date and user for the selected order, matched by its reference
        /// in cell 1. It also loads the detail authorization texts, matched by the internal order
        /// number in cell 0, and shows both in frmAutorizo. The connection is closed before the
        /// dialog opens, because the data tables are already filled.
        /// </summary>
        private void btnAutorizaciones_Click(object sender, EventArgs e)
        {
            DataTable dtOrdenCompra = new DataTable();
            DataTable dtDetalle = new DataTable();
            SqlConnection conAut = objConexionSQL.doConexionSQLContabilidad(empresa);
            dtOrdenCompra = objFunciones.getSelectQueryBusquedaGrid(sOCFuente, "FechaAutorizo, Autorizo", "WHERE CREFERENCIA = '"
                + dgvCotizaciones.CurrentRow.Cells[1].Value.ToString() + "'", conAut);
            dtDetalle = objFunciones.getSelectQueryBusquedaGrid(dDetalleOrdenCompra, "TextoExtra2, CTEXTOEXTRA2", "WHERE N_CNUMEROINTERNOOC = "
                + dgvCotizaciones.CurrentRow.Cells[0].Value.ToString(), conAut);
            objConexionSQL.doCerrarConexionSQL(conAut);
            frmAutorizo frmAutorizanOC = new frmAutorizo(dtOrdenCompra, dtDetalle);
            frmAutorizanOC.ShowDialog();
        }
        private void btnBuscarProveedor_Click(object sender, EventArgs e)
        {
            frmProveedores frmProveedores = new frmProveedores(empresa, "o");
            frmProveedores.ShowDialog();
            // The combo text is taken from the provider dialog after it closes, whatever way it
            // was closed.
            cmbProveedores.Text = frmProveedores.getNombreProveedor();
        }
        /// <summary>
        /// Runs the order search with the checked filters. algunCriterio is true only when the
        /// quotation filter is checked but its box is empty, and only that case is refused. Any
        /// other combination, including no filter checked, searches. buscarOk is set before the
        /// check, so it is true even when the search is refused.
        /// </summary>
        private void btnBuscar_Click(object sender, EventArgs e)
        {
            buscarOk = true;
            bool algunCriterio = chkCotizacion.Checked && (txtCotizacionB.Text.Equals(""));
            if (!algunCriterio)
            {
                conexion = objConexionSQL.doConexionSQLContabilidad(empresa);
                // A false return means no order matched. The connection is closed in both cases.
                if (!llenarCompraConsulta(conexion, 0, true))
                {
                    MessageBox.Show("No se encontraron registros con el criterio especificado", "Sistema Presupuesto",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                objConexionSQL.doCerrarConexionSQL(conexion);
            }
            else
            {
                MessageBox.Show("Debes de elegir algún criterio de busqueda", "Sistema Presupuesto",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region Cambios Controles / Valores

        #region Cambios Numéricos
        /// <summary>
        /// Pesos fixes the exchange rate at 1.00 and locks it. Dolares unlocks it for typing. Both
        /// recompute the amounts because the rate affects them. Switching between the two raises
        /// CheckedChanged on both buttons, so the amounts are recomputed twice.
        /// </summary>
        private void rbtnPesos_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnPesos.Checked)
            {
                txtTC.Text = "1.00";
                txtTC.Enabled = false;
            }
            actualizarMontoDetalle();
        }
        private void rbtnDolares_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnDolares.Checked)
            {
                txtTC.Enabled = true;
            }
            actualizarMontoDetalle();
        }
        #endregion

        #region Cambio de texto
        /// <summary>
        /// Blocks any typed key that is neither a digit nor a control key such as Backspace, so the
        /// quotation search box holds only digits from typing.
        /// </summary>
        private void txtCotizacionB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        } 
        #endregion
        #endregion

        #region Check Box de Busquedas
        /// <summary>
        /// Each filter checkbox enables its input and lets activarBoton update the search button.
        /// Unchecking also empties or deselects the input so it no longer holds a value.
        /// </summary>
        private void chkCotizacion_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCotizacion.Checked)
            {
                txtCotizacionB.Enabled = true;
            }
            else
            {
                txtCotizacionB.Text = "";
                txtCotizacionB.Enabled = false;
            }
            activarBoton();
        }

        private void chkDepartamento_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDepartamento.Checked)
            {
                cmbDepartamentos.Enabled = true;
                // Preselects the first department only when the list has items. An empty list
                // leaves the combo enabled with nothing selected.
                if (cmbDepartamentos.Items.Count > 0)
                {
                    cmbDepartamentos.SelectedIndex = 0;
                }
            }
            else
            {
                cmbDepartamentos.Enabled = false;
                cmbDepartamentos.SelectedIndex = -1;
            }
            activarBoton();
        }

        private void chkFecha_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFecha.Checked)
            {
                dtpFechaB.Enabled = true;
            }
            else
            {
                dtpFechaB.Enabled = false;
            }
            activarBoton();
        }

        private void chkProveedor_CheckedChanged(object sender, EventArgs e)
        {
            if (chkProveedor.Checked)
            {
                if (cmbProveedores.Items.Count > 0)
                {
                    cmbProveedores.SelectedIndex = 0;
                    cmbProveedores.Enabled = true;
                    btnBuscarProveedor.Enabled = true;
                }
                else
                {
                    // Unchecking the box here raises this handler again, which runs the else
                    // branch and activarBoton. activarBoton then runs once more when this call
                    // returns.
                    MessageBox.Show("No hay proveedores cargados, verifica que las tablas de cotizacion no este vacias", "Sistema Presupuesto",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    chkProveedor.Checked = false;
                }
            }
            else
            {
                cmbProveedores.Enabled = false;
                cmbProveedores.SelectedIndex = -1;
                btnBuscarProveedor.Enabled = false;
            }
            activarBoton();
        }

        private void chkSolicitante_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSolicitante.Checked)
            {
                if (cmbSolicitante.Items.Count > 0)
                {
                    // Same pattern as the provider filter: with items it selects the first one,
                    // and with an empty list it warns and unchecks itself.
                    cmbSolicitante.SelectedIndex = 0;
                    cmbSolicitante.Enabled = true;
                }
                else
                {
                    MessageBox.Show("No hay solicitantes cargados, verifica que las tablas de cotizacion no este vacias", "Sistema Presupuesto",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    chkSolicitante.Checked = false;
                }
            }
            else
            {
                cmbSolicitante.Enabled = false;
                cmbSolicitante.SelectedIndex = -1;
            }
            activarBoton();
        }

        private void chkCotizador_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCotizador.Checked)
            {
                cmbCotizador.Enabled = true;
                // Unlike the department and provider filters, this sets index 0 without checking
                // the item count first.
                cmbCotizador.SelectedIndex = 0;
            }
            else
            {
                cmbCotizador.SelectedIndex = -1;
                cmbCotizador.Enabled = false;
            }
            activarBoton();
        }
        #endregion

        /// <summary>
        /// Table names joined into the queries in this file: OrdenesCompra for order headers and
        /// DetalleOrdenCompra for order lines.
        /// </summary>
        private const string sOCFuente = "OrdenesCompra";
        private const string dDetalleOrdenCompra = "DetalleOrdenCompra";
    }
}
