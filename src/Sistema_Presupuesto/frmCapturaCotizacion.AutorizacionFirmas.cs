/*
 * Event handlers and helpers for the quotation capture form: searching quotations, picking a
 * supplier, pushing the delivery date and warehouse into the detail grid, saving edited detail
 * rows, resetting the form, and checking amounts against signature settings. Every database step
 * opens its own connection with doConexionSQLContabilidad(empresa) and closes it when done, so the
 * form-level empresa must be set first. The detail grid dgvDetalle is read and written by fixed
 * column index, so these handlers and the code that builds the grid must agree on column order.
 * The mode string modo decides whether Cancel resets the form or closes it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmCapturaCotizacion : Form
    {
        /// <summary>
        /// Search button: runs buscarCotizaciones unless the quotation-number filter is ticked with
        /// an empty box. A box holding only spaces is not empty here and passes.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // buscarOk is a form field, so it is reset to true on every click before the checks
            // may turn it off.
            buscarOk = true;

            if (chkCotizacion.Checked)
            {
                if (txtCotizacionB.Text.Equals(""))
                {
                    MessageBox.Show("Llene el campo de busqueda #Cotizacion", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Information);                   
                    buscarOk = false;                   
            }
            }

            if (buscarOk)
            {
                buscarCotizaciones();
            }

        }

        /// <summary>
        /// Opens the supplier catalog as a modal dialog, so getNombreProveedor is only read after
        /// that window closes, and the result is written into the supplier combo's text.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            frmProveedores frm = new frmProveedores(empresa, "CATÁLOGOS");
            frm.ShowDialog();

            string nombreP = frm.getNombreProveedor();

            cmbProveedores.Text = nombreP;
        }

        /// <summary>
        /// Copies the header delivery date into column 4 of every detail row. tsmiModificar_Click
        /// later reads that column back with ParseExact and the same formFecPC format, so both must
        /// use one format or the save throws.
        /// </summary>
        private void dtpFechaEntrega_ValueChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < dgvDetalle.Rows.Count; i++)
            {
                dgvDetalle.Rows[i].Cells[4].Value = dtpFechaEntrega.Value.ToString(formFecPC);

            }
        }
        /// <summary>
        /// Saves each detail row to tbDetalleCotizacion and writes a running total to
        /// tbCotizaciones. All values are parsed from fixed grid columns, so an empty or
        /// non-numeric cell throws and stops the loop part way, leaving earlier rows already
        /// updated.
        /// </summary>
        private void tsmiModificar_Click(object sender, EventArgs e)
        {
            // Running total across rows. It is written to TOTAL on every pass, so after the last
            // row TOTAL holds the sum of all rows.
            float ttt2 = 0;
            for (int i = 0; i < dgvDetalle.Rows.Count; i++)
            {
                int iddetcot = Convert.ToInt32(dgvDetalle.Rows[i].Cells[0].Value.ToString());                
                float cantidad = float.Parse(dgvDetalle.Rows[i].Cells[5].Value.ToString());
                float precio_u = float.Parse(dgvDetalle.Rows[i].Cells[9].Value.ToString());
                float iva = float.Parse(dgvDetalle.Rows[i].Cells[10].Value.ToString());
                float desc_por = float.Parse(dgvDetalle.Rows[i].Cells[11].Value.ToString());
                float desc_mon = float.Parse(dgvDetalle.Rows[i].Cells[12].Value.ToString());
                float comis = float.Parse(dgvDetalle.Rows[i].Cells[13].Value.ToString());
                float precio_t = float.Parse(dgvDetalle.Rows[i].Cells[14].Value.ToString());
                float cargos = float.Parse(dgvDetalle.Rows[i].Cells[15].Value.ToString());
                float descuentos = float.Parse(dgvDetalle.Rows[i].Cells[16].Value.ToString());
                float importe_prov = float.Parse(dgvDetalle.Rows[i].Cells[7].Value.ToString());
                string tipocambio = txtTC.Text;
                float dolares;
                DateTime fecha_entrega = DateTime.ParseExact(dgvDetalle.Rows[i].Cells[4].Value.ToString(), formFecPC, null);
                string observaciones = dgvDetalle.Rows[i].Cells[17].Value.ToString();


                // An exchange rate of exactly "0" (after trimming) means peso pricing, so TC_DOLAR
                // is stored as 0. Any other text must parse as a float or the save fails.
                if (tipocambio.Trim().Equals("0"))
                {
                    dolares = 0;
                }
                else
                {
                    // In dollar mode the grid's supplier amount is taken as dollars: it is kept in
                    // dolares and converted to pesos. Example: importe 10 with rate 20 gives
                    // dolares 10 and importe_prov 200.
                    float tc = float.Parse(tipocambio);
                    dolares = importe_prov;
                    importe_prov = importe_prov * tc;
                }

                // Row total is cantidad × importe_prov − descuentos + iva − desc_mon − precio_t.
                // Example: 2 × 200 = 400, minus 5 discount gives 395, plus 60 VAT gives 455, minus
                // 10 and 0 gives 445.
                float ttt = cantidad * importe_prov;
                ttt = (ttt - Convert.ToSingle(descuentos));
                ttt = ((ttt + iva) - desc_mon - precio_t);
                ttt2 = ttt2 + ttt;

                // A new connection is opened and closed for every row.
                SqlConnection cnn = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                // Numbers are concatenated into the SQL text with their default ToString output.
                // Only the observations text has its single quotes doubled.
                String tt = "UPDATE tbDetalleCotizacion  SET CANTIDAD = " + cantidad.ToString()
                + ", IMPORTE_PROV = " + importe_prov.ToString()
                + ", TC_DOLAR = " + dolares.ToString()
                + ", FECHA_ENTREGA = '" + fecha_entrega.ToString(formato) + "', " +
                " OBSERVACIONES = '" + observaciones.Replace("'", "''") + "', PRECIO_U = " + precio_u.ToString() 
                + ", IVA = " + iva.ToString() + ", DESC_PORC = " + desc_por.ToString() 
                + ", DESC_MON = " + desc_mon.ToString() + ", COMIS = " + comis.ToString() 
                + ", PRECIO_T = " + precio_t.ToString() + ", CARGOS = " + cargos.ToString()
                + ", DESCUENTOS = " + descuentos.ToString();

                objFunciones.setUpdateQuery("tbDetalleCotizacion", tt, "tbDetalleCotizacion.IDCotizacion = " + iddetcot.ToString(), cnn);

                // ftmo holds the header quotation id used to target the tbCotizaciones update.
                String consul2 = ftmo.ToString();

                tt = "UPDATE tbCotizaciones SET TOTAL = " + ttt2.ToString() ;
                objFunciones.setUpdateQuery("tbCotizaciones", tt, " tbCotizaciones.IDCotizacion = " + consul2, cnn);
                objFuncionesConexionSQL.doCerrarConexionSQL(cnn);


            }
            // Shown only after every row has saved without an exception.
            MessageBox.Show("Los datos se guardaron correctamente \n" +
                "Si se modificaron las fechas de entrega de los productos cambie también la fecha en la cabecera.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void tsmiImprimir_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Cancel: in any mode other than "Nuevo" it returns the form to search state. In "Nuevo"
        /// it closes the form, so a second Cancel after a reset closes it.
        /// </summary>
        private void tsmiCancelar_Click(object sender, EventArgs e)
        {
            if (modo != "Nuevo")
            {
                // Search filters are re-enabled and editing controls disabled, the reverse of the
                // edit state.
                modo = "Nuevo";
                btnBuscar.Enabled = true;
                chkCotizacion.Enabled = true;
                txtCotizacionB.Enabled = true;
                chkDepartamento.Enabled = true;
                cmbDepartamentos.Enabled = true;
                chkPrioridad.Enabled = true;
                cmbPrioridad.Enabled = true;
                btnBuscarProveedor.Enabled = true;
                chkFecha.Enabled = true;
                dtpFechaB.Enabled = true;
                chkProveedor.Enabled = true;
                cmbProveedores.Enabled = true;
                chkCOrdenCompra.Enabled = true;

                dgvCotizaciones.Enabled = true;
                btnAgregar.Enabled = false;
                btnEditar.Enabled = false;
                
                
                btnHistPrecios.Enabled = false;
                btnBorrarRen.Enabled = false;

                

                txtObservaciones.Enabled = false;
                txtRef.Enabled = false;
                btnCamExt.Enabled = false;
                rbtnPesos.Enabled = false;
                rbtnDolares.Enabled = false;

                // Pesos is selected again as the default currency.
                rbtnPesos.Checked = true;
                dtpFechaEntrega.Enabled = false;

                txtImporte.Text = "";
                txtImporteDLLS.Text = "";
                txtCotizacion.Text = "";
                txtProveedor.Text = "";
                txtObservaciones.Text = "";
                txtRef.Text = "";
                txtDocCot.Text = "";

                // DataSource is cleared before Rows.Clear, because rows cannot be cleared directly
                // while the grid is data-bound.
                dgvDetalle.DataSource = null;
                dgvDetalle.Rows.Clear();
                dgvCotizaciones.Focus();

                cbAlmacen1.Enabled = false;

                tsbGenerarOCCotizacionC.Visible = false;

                // The quotation grid is emptied, columns included, so llenarCotizaciones can
                // rebuild it for the current department deptoGlobal.
                dgvCotizaciones.Rows.Clear();
                dgvCotizaciones.Columns.Clear();

                llenarCotizaciones(deptoGlobal);

                // Detail columns are also removed, so the next detail load must rebuild them.
                dgvDetalle.Rows.Clear();
                dgvDetalle.Columns.Clear();

            }
            else
            {
                Close();
            }
        }
        /// <summary>
        /// Applies the chosen warehouse id to column 30 of every detail row, then re-sorts rows by
        /// column 18 ascending.
        /// </summary>
        private void cbAlmacen1_SelectionChangeCommitted(object sender, EventArgs e)
        {
        
            for (int i = 0; i < dgvDetalle.Rows.Count; i++)
            {
                dgvDetalle.Rows[i].Cells[30].Value = cbAlmacen1.SelectedValue;

            }

            dgvDetalle.Sort(this.dgvDetalle.Columns[18], ListSortDirection.Ascending);  
        }
        /// <summary>
        /// Returns true only when getSelectQueryInt gives 0 for "MAC" over tbCotizaciones with
        /// SUBTOTAL at or below monto. Any other value returns false.
        /// </summary>
        private bool doValidarMontos(double monto)
        {
            int row = 0;
            Boolean validarMontos = false;

            SqlConnection cnn = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);           
            row = objFunciones.getSelectQueryInt("MAC", "tbCotizaciones", " SUBTOTAL <=" + monto.ToString(), cnn);
            objFuncionesConexionSQL.doCerrarConexionSQL(cnn);
            if (row == 0)
            {
                validarMontos = true;
            }
            return validarMontos;
        }
        /// <summary>
        /// Returns getSelectQueryInt's result for "MAC" over tbConfiguraFirmas rows whose
        /// MONTO_SUPERIOR is at or above monto.
        /// </summary>
        private int getCantidadFirmas(double monto)
        {
            int row = 0;
            SqlConnection cnn = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            row = objFunciones.getSelectQueryInt("MAC", "tbConfiguraFirmas", " MONTO_SUPERIOR >=" + monto.ToString(), cnn);
            objFuncionesConexionSQL.doCerrarConexionSQL(cnn);
            return row;
        }
        /// <summary>
        /// True only when the IDPersonal that getSelectQueryId returns from FIRMAPRODUCCION,
        /// filtered by MONTO_SUPERIOR at or below monto, equals iduser.
        /// </summary>
        private Boolean getUsuarioAutorizado(int iduser, double monto)
        {
            SqlConnection cnn = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            Boolean autorizado = false;
            int idusuario = objFunciones.getSelectQueryId("FIRMAPRODUCCION", "IDPersonal", "  MONTO_SUPERIOR <= " + monto.ToString(), cnn);
            if (idusuario == iduser)
            {
                autorizado = true;
            }
            objFuncionesConexionSQL.doCerrarConexionSQL(cnn);
            return autorizado;
        }
        /// <summary>
        /// Writes one tbDetalleApro row for each user that the join below returns for the current
        /// quotation. Any exception is caught and shown, so callers never see it.
        /// </summary>
        private void INSERT_VistoOrdenCompra(String IDOrdenCompra, String tipoDocumento)
            {
                try 
	        {	        
                    // Local helper instances shadow the form's fields of the same names inside
                    // this method.
                    clsFunciones objFunciones;
                    clsFuncionesConexionSQL objFuncionesConexionSQL;
                    SqlConnection cnnA;
                    StringBuilder S;
                    objFunciones = new clsFunciones();
                    objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                    S = new StringBuilder();
                    cnnA = new SqlConnection();                
                    // With a blank company nothing is written and no message is shown.
                    if (empresa.Trim().Length > 0)
                    {
                        cnnA = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                        // Only an open connection is used and closed. Otherwise the method returns
                        // quietly.
                        if (cnnA != null && cnnA.State == ConnectionState.Open)
                        {                        
                            String cc = dgvCotizaciones.Rows[dgvCotizaciones.SelectedCells[0].RowIndex].Cells[0].Value.ToString();
                            S.Clear();
                            S.AppendLine("SELECT "); 
                            S.AppendLine(" tbUsuariosProduccion.IDPersonal ");
                            S.AppendLine(" FROM tbUsuariosProduccion ");
                            S.AppendLine(" INNER JOIN tbConfiguraFirmas ON tbUsuariosProduccion.IDDEPARTAMENTO = tbConfiguraFirmas.ID_DEPARTAMENTO ");
                            // Matches users whose department has a signature band with
                            // MONTO_SUPERIOR at or above the quotation's SUBTOTAL. The quotation
                            // comes from the form field idCotizacion, not from the grid selection.
                            S.AppendLine(" INNER JOIN tbCotizaciones ON tbConfiguraFirmas.MONTO_SUPERIOR >= tbCotizaciones.SUBTOTAL ");
                            S.AppendLine(String.Format(" WHERE tbCotizaciones.IDCotizacion = {0}", this.idCotizacion));
                            DataTable dtFirmas = objFunciones.getSelectQueryBusquedaGrid(S.ToString(), cnnA);
                            if (dtFirmas != null && dtFirmas.Rows.Count > 0)
                            {
                                // A user can appear once per matching band, so one person may get
                                // several approval rows.
                                foreach (DataRow row in dtFirmas.Rows)
                                {
                                    int maximoDEACC = 0;
                                    // Each new id is the current maximum plus one, read again
                                    // before every insert, so inserts must run one at a time in
                                    // this loop.
                                    maximoDEACC = objFunciones.doObtenerMaximo("IDDETALLEAPROC", "tbDetalleApro", cnnA) + 1;
                                    S.Clear();
                                    S.AppendLine("INSERT INTO tbDetalleApro ");
                                    S.AppendLine(" (IDDETALLEAPROC ");
                                    S.AppendLine(" ,IDIMPRESION ");
                                    S.AppendLine(" ,IDAPROCOT ");
                                    S.AppendLine(" ,TIPO ");
                                    S.AppendLine(" ,ELABORACION ");
                                    S.AppendLine(" ,APROBACION ");
                                    S.AppendLine(String.Format(" ,IDPERSONAL) VALUES ({0}", maximoDEACC));
                                    S.AppendLine(" ,'" + (IDOrdenCompra + "'"));
                                    // The document type has its single quotes doubled.
                                    // IDOrdenCompra is inserted as given.
                                    S.AppendLine(" ,'" + (tipoDocumento.Replace("'", "''") + "'"));
                                    S.AppendLine(String.Format(" ,{0}", (row["IDPersonal"])));
                                    S.AppendLine(" ,'" + DateTime.Today.ToString(formato) + "')");
                                    objFunciones.setInsertQuery(S.ToString(), cnnA);                                
                                }
                            }
                            objFuncionesConexionSQL.doCerrarConexionSQL(cnnA);
                        }
                    }
	        }
        catch (Exception ex)
        {
            // The exception text is appended straight after the message with no separator.
            MessageBox.Show("No se pudo crear el Visto Bueno" + ex.Message, "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        }
    }
}
