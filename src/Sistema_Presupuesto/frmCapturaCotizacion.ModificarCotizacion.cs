/*
 * Saves edits to the quotation selected in dgvCotizaciones. When dollars are chosen it first
 * requires a non-zero exchange rate, then opens a connection for `empresa` and goes on only if
 * both conceptoActivo and comprobarConSQL(cnn, true) return true. It rewrites the Cotizaciones
 * header from the form fields, then walks every row of dgvDetalle: rows with a positive ID update
 * Cotizaciones_det, and other rows insert a new detail movement plus a matching solicitud
 * movement. modificarCotizacion returns true on any failure and false on success, which
 * tsbModificarCotizacionC_Click turns into the success message; idCotizacion is overwritten from
 * the selected row and mensajeError supplies the failure text.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;


namespace Sistema_Presupuesto
{
    public partial class frmCapturaCotizacion : Form
    {
        #region "Funciones de Comunicación  a SQL"

        /// <summary>
        /// refresh only decides whether dgvCotizaciones is repainted at the end. The wait message
        /// shown on the next lines is switched off again by mensajeEspera(false, "") on every
        /// return path, including the rejected exchange rate, the inactive concept and the failed
        /// comprobarConSQL check.
        /// </summary>
        private Boolean modificarCotizacion(Boolean refresh)
        {
            // Starts false; validation failures set it true, and the results of
            // INSERT_MovtoCotizacion and INSERT_MovtoSolicitud overwrite it.
            Boolean error = false;
            mensajeEspera(true, "");
            if (rbtnDolares.Checked)
            {
                double ConversionTemp = 0;
                // TryParse leaves 0 when the text is not numeric, so "abc" is rejected just like
                // "" or "0".
                double.TryParse(txtTC.Text, out ConversionTemp);
                if (txtTC.Text.Equals("") || ConversionTemp == 0)
                {
                    mensajeEspera(false, "");
                    MessageBox.Show("El Tipo de Cambio no esta Capturado o es 0", "Sistema Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    error = true;
                }
            }
            // The exchange-rate check only blocks in dollar mode; in pesos mode error is still
            // false here.
            if (!error)
            {
                // Holds the escaped text of detail column 31 and is set again for every row, so
                // one row's value never carries into the next.
                String txtCadenaMovtCotiza = "";
                SqlConnection cnn;
                //Actualizando la Cotización en SQL
                cnn = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                // When the concept check fails, nothing is written and the message on the else
                // branch is shown.
                if (conceptoActivo(cnn))
                {
                    //Comprobando en Sql que el documento a afectar no exista;
                    if (comprobarConSQL(cnn, true))
                    {
                        // These locals are shared by all loop iterations: only costoMone and tc
                        // are reset at the start of each row, and every other value is overwritten
                        // by parsing that row's cells.
                        Int32 partidaID = 0;
                        Double costoMone = 0;
                        Double tc = 0;
                        Double importe = 0;
                        Double importePartida = 0;
                        Double importemone = 0;
                        Double cantidad = 0;
                        Double tpc2 = 0;
                        Single iva = 0;
                        Single ieps = 0;
                        Single ivar = 0;
                        Single ret = 0;
                        Single isr = 0;
                        Single iva_flete = 0;
                        Single df = 0;
                        Single df_m = 0;
                        Single fl = 0;
                        Single fl_m = 0;
                        Single ot = 0;
                        Single ot_m = 0;
                        Single ret_m = 0;
                        Single isr_m = 0;
                        Single iva_flete_m = 0;
                        Single ivar_m = 0;
                        Single iva_m = 0;
                        Single ieps_m = 0;
                        Single dto_m = 0;
                        Single dto = 0;
                        string tipocot = "";
                        String txtTipoCambio = "";
                        String txtMemoCot = "";
                        String txtMoneda = "0";
                        String txtArchDirect = "";


                        // Taken from column 0 of the row holding the first selected cell; the same
                        // row is used again for the notes cell and for the solicitud CVE.
                        idCotizacion = Int32.Parse(dgvCotizaciones.Rows[dgvCotizaciones.SelectedCells[0].RowIndex].Cells[0].Value.ToString());

                        //ACTUALIZAR MAESTRO
                        importe = Double.Parse(txtImporte.Text.Trim());
                        // txtMoneda stays "0" and importemone stays 0 in pesos mode; any other
                        // choice writes currency "2" and the dollar amount.
                        if (!rbtnPesos.Checked)
                        {
                            txtMoneda = "2";
                            importemone = Double.Parse(txtImporteDLLS.Text.Trim());
                        }
                        double tipoCambioTemp = 0;
                        // The rate is parsed again, so unreadable text is written as
                        // TIPO_CAMBIO=0; the number is formatted with the current culture.
                        double.TryParse(txtTC.Text, out tipoCambioTemp);
                        txtTipoCambio = tipoCambioTemp.ToString();
                        // comillas doubles single quotes so the path can sit inside a quoted SQL
                        // literal.
                        txtArchDirect = comillas(ArchDirectCotTemp);
                        // SET list for the header: FECHA is always today in `formato`, STATUS is
                        // reset to '0', BITACOR=1 and AFE_CONTA=-1. EXTRA8 is converted from
                        // formFecPC to `formato`, so camposExtras needs at least 8 entries, and
                        // the eighth must be a date in that format or ParseExact throws.
                        txtMemoCot = "IMPORTE=" + importe.ToString() + ",ID_MONEDA=" + txtMoneda + ",IM_MO=" + importemone.ToString() + ",TIPO_CAMBIO=" + txtTipoCambio + ",CONCEPTO='" + Convert.ToString(TSCBConceptosOC.SelectedValue) + "',FECHA='" + System.DateTime.Today.ToString(formato) + "',ARCH_DIRECT='" + txtArchDirect + "',REFFACTOR='" + txtRef.Text.Replace("'", "''") + "',NOTAS='" + comillas(txtObservaciones.Text) + "', STATUS = '0',BITACOR=1,EXTRA1='" + comillas(camposExtras[0]) + "',EXTRA2='" + comillas(camposExtras[1]) + "',EXTRA3='" + comillas(camposExtras[2]) + "',EXTRA4='" + comillas(camposExtras[3]) + "',EXTRA5='" + comillas(camposExtras[4]) + "',EXTRA6='" + comillas(camposExtras[5]) + "',EXTRA7='" + comillas(camposExtras[6]) + "',EXTRA8='" + DateTime.ParseExact(camposExtras[7], formFecPC, null).ToString(formato) + "',FEC_ENT='" + dtpFechaEntrega.Value.ToString(formato) + "',AFE_CONTA=-1"; ;
                        // The WHERE clause limits the update to the selected quotation ID.
                        objFunciones.setUpdateQuery("Cotizaciones", txtMemoCot, "IDCotizacion=" + idCotizacion.ToString(), cnn);
                        // Copies the new notes into column 7 of the list grid so it shows them
                        // without a reload.
                        dgvCotizaciones.Rows[dgvCotizaciones.SelectedCells[0].RowIndex].Cells[7].Value = txtObservaciones.Text;

                        // Existing and newly added rows are handled in the same pass; partidaID
                        // decides between update and insert.
                        for (int i = 0; i < dgvDetalle.Rows.Count; i++)
                        {
                            costoMone = 0;
                            tc = 0;
                            // Column 0 holds the stored detail ID; 0 or less marks a row that does
                            // not exist yet.
                            partidaID = System.Convert.ToInt32(dgvDetalle.Rows[i].Cells[0].Value.ToString());
                            // Column 5 is the quantity. Columns 10–29 hold the tax and charge
                            // values, and the plain/_m pairs do not share one order (column 22 is
                            // DF_M but 23 is DF), so check each index before moving grid columns.
                            cantidad = Double.Parse(dgvDetalle.Rows[i].Cells[5].Value.ToString());
                            iva = Single.Parse(dgvDetalle.Rows[i].Cells[10].Value.ToString());
                            ieps = Single.Parse(dgvDetalle.Rows[i].Cells[11].Value.ToString());
                            ivar = Single.Parse(dgvDetalle.Rows[i].Cells[12].Value.ToString());
                            ivar_m = Single.Parse(dgvDetalle.Rows[i].Cells[13].Value.ToString());
                            iva_m = Single.Parse(dgvDetalle.Rows[i].Cells[14].Value.ToString());
                            ieps_m = Single.Parse(dgvDetalle.Rows[i].Cells[15].Value.ToString());
                            ret = Single.Parse(dgvDetalle.Rows[i].Cells[16].Value.ToString());
                            ret_m = Single.Parse(dgvDetalle.Rows[i].Cells[17].Value.ToString());
                            isr = Single.Parse(dgvDetalle.Rows[i].Cells[18].Value.ToString());
                            isr_m = Single.Parse(dgvDetalle.Rows[i].Cells[19].Value.ToString());
                            iva_flete = Single.Parse(dgvDetalle.Rows[i].Cells[20].Value.ToString());
                            iva_flete_m = Single.Parse(dgvDetalle.Rows[i].Cells[21].Value.ToString());
                            df_m = Single.Parse(dgvDetalle.Rows[i].Cells[22].Value.ToString());
                            df = Single.Parse(dgvDetalle.Rows[i].Cells[23].Value.ToString());
                            fl_m = Single.Parse(dgvDetalle.Rows[i].Cells[24].Value.ToString());
                            fl = Single.Parse(dgvDetalle.Rows[i].Cells[25].Value.ToString());
                            ot_m = Single.Parse(dgvDetalle.Rows[i].Cells[26].Value.ToString());
                            ot = Single.Parse(dgvDetalle.Rows[i].Cells[27].Value.ToString());
                            dto_m = Single.Parse(dgvDetalle.Rows[i].Cells[28].Value.ToString());
                            dto = Single.Parse(dgvDetalle.Rows[i].Cells[29].Value.ToString());
                            // Column 8 is the unit cost in the currency shown on the form.
                            tpc2 = Double.Parse(dgvDetalle.Rows[i].Cells[8].Value.ToString());
                            // Column 30 must be a combo-box column or this cast throws; its
                            // trimmed value is written as CVE.
                            DataGridViewComboBoxCell cmbCell2 = (DataGridViewComboBoxCell)dgvDetalle.Rows[i].Cells[30];
                            tipocot = cmbCell2.Value.ToString().Trim();

                            // In dollar mode costoMone keeps the dollar unit cost and tpc2 becomes
                            // pesos: cost 10 at rate 18.5 gives costoMone 10 and tpc2 185. In
                            // pesos mode costoMone stays 0.
                            if (rbtnDolares.Checked)
                            {
                                if (txtTipoCambio.Trim().Equals("000000"))
                                {
                                    costoMone = 0;
                                }
                                else
                                {
                                    tc = Double.Parse(txtTipoCambio);
                                    costoMone = tpc2;
                                    tpc2 = tpc2 * tc;
                                }
                            }//FIN DE: if (rbtnDolares.Checked)

                            // Row amount = quantity × peso cost − IVA_FLETE_M + IEPS − RETEN_M −
                            // ISR_M; for example 2 × 185 − 5 + 3 − 10 − 2 = 356, which is then
                            // added to importe.
                            importePartida = (cantidad * tpc2);
                            importePartida = importePartida - iva_flete_m;
                            importePartida = importePartida + ieps - ret_m - isr_m;
                            importe = importe + importePartida;
                            // Column 31 may be empty, and the empty string is then written. This
                            // text goes to NOTAS on update, PROD_SERV on insert and PROVEEDOR in
                            // the solicitud.
                            if (dgvDetalle.Rows[i].Cells[31].Value != null)
                            {
                                txtCadenaMovtCotiza = comillas(dgvDetalle.Rows[i].Cells[31].Value.ToString());
                            }
                            else
                            {
                                txtCadenaMovtCotiza = "";
                            }

                            if (partidaID > 0)
                            {
                                // COSTO_UNITARIO receives the peso cost and IMPORTE the dollar
                                // unit cost (0 in pesos mode). FEC_ENT comes from the row's column
                                // 4, parsed with formFecPC.
                                txtMemoCot = "CANTIDAD_OFERTADA=" + cantidad.ToString() + ",COSTO_UNITARIO=" + tpc2.ToString() + ",IMPORTE=" + costoMone.ToString() + ",FEC_ENT='" + DateTime.ParseExact(dgvDetalle.Rows[i].Cells[4].Value.ToString(), formFecPC, null).ToString(formato) + "',CVE='" + tipocot + "',NOTAS='" + txtCadenaMovtCotiza + "',IVA=" + iva.ToString() + ",IEPS=" + ieps.ToString() + ",IVARET=" + ivar.ToString() + ",IVARET_M=" + ivar_m.ToString() + ",IVA_M=" + iva_m.ToString() + ",IEPS_M=" + ieps_m.ToString() + ",RETEN=" + ret.ToString() + ",RETEN_M=" + ret_m.ToString() + ",ISR=" + isr.ToString() + ",ISR_M=" + isr_m.ToString() + ",IVA_FLETE=" + iva_flete.ToString() + ",IVA_FLETE_M=" + iva_flete_m.ToString() + ",DF=" + df.ToString() + ",DF_M=" + df_m.ToString() + ",FL=" + fl.ToString() + ",FL_M=" + fl_m.ToString() + ",OT=" + ot.ToString() + ",OT_M=" + ot_m.ToString() + ",X=" + dto.ToString() + ",X_M=" + dto_m.ToString();
                                objFunciones.setUpdateQuery("Cotizaciones_det", txtMemoCot, "ID_COT_C_DET=" + partidaID.ToString(), cnn);
                            }
                            else
                            {
                                // Maps the column-1 label to a type code; a label not listed
                                // leaves txtTipoPartida empty.
                                String txtPartidaTipo = dgvDetalle.Rows[i].Cells[1].Value.ToString();
                                String txtTipoPartida = "";
                                String[] strinPart;
                                switch (txtPartidaTipo)
                                {
                                    case "REASIGNACIÓN":
                                        txtTipoPartida = "0";
                                        break;
                                    case "AMPLIACIÓN":
                                        txtTipoPartida = "2";
                                        break;
                                    case "ADICIONAL":
                                        txtTipoPartida = "3";
                                        break;
                                    case "TRASPASO":
                                        txtTipoPartida = "4";
                                        break;
                                }
                                // 33 values are filled in the order shown by the inline comments,
                                // from COT_ID at 0 to FEC_ENT at 32.
                                strinPart = new string[33];
                                String txtDescrip = comillas(dgvDetalle.Rows[i].Cells[3].Value.ToString());
                                strinPart[0] = idCotizacion.ToString();//COT_ID
                                strinPart[1] = dgvDetalle.Rows[i].Cells[2].Value.ToString();//PAR_NUM
                                strinPart[2] = cantidad.ToString();//CANTIDAD
                                strinPart[3] = dgvDetalle.Rows[i].Cells[6].Value.ToString();//CLAVE
                                // DEPTO gets the same column-1 label that chose the type code
                                // above.
                                strinPart[4] = dgvDetalle.Rows[i].Cells[1].Value.ToString();//DEPTO
                                strinPart[5] = txtDescrip;//DESCRIP
                                strinPart[6] = txtCadenaMovtCotiza;//PROD_SERV
                                strinPart[7] = dgvDetalle.Rows[i].Cells[32].Value.ToString();//UNIDAD
                                strinPart[8] = dgvDetalle.Rows[i].Cells[7].Value.ToString();//REFER
                                strinPart[9] = txtTipoPartida;//TIPO
                                strinPart[10] = tpc2.ToString();//COSTO
                                strinPart[11] = costoMone.ToString();//IMPORTE
                                strinPart[12] = iva.ToString();//IVA
                                strinPart[13] = ieps.ToString();
                                strinPart[14] = ret.ToString();
                                strinPart[15] = ret_m.ToString();
                                strinPart[16] = isr.ToString();
                                strinPart[17] = isr_m.ToString();
                                strinPart[18] = iva_flete.ToString();
                                strinPart[19] = iva_flete_m.ToString();
                                strinPart[20] = ivar_m.ToString();
                                strinPart[21] = ivar.ToString();
                                strinPart[22] = ieps_m.ToString();
                                strinPart[23] = iva_m.ToString();
                                strinPart[24] = df.ToString();//DF
                                strinPart[25] = df_m.ToString();//DF_M
                                strinPart[26] = fl.ToString();//FL
                                strinPart[27] = fl_m.ToString();//FL_M
                                strinPart[28] = ot.ToString();//OT
                                strinPart[29] = ot_m.ToString();//OT_M
                                strinPart[30] = dto.ToString();//X
                                strinPart[31] = dto_m.ToString();//X_M
                                // New rows take the header date picker's date as a
                                // culture-formatted short date, not the per-row column 4 date used
                                // on update.
                                strinPart[32] = dtpFechaEntrega.Value.ToShortDateString();//FEC_ENT
                                // A true result stops the loop at once; rows already written
                                // earlier in the loop stay written.
                                error = INSERT_MovtoCotizacion(strinPart, cnn);
                                if (error)
                                {
                                    MessageBox.Show("Error en Actualización de Cotización: " + mensajeError + ".    Proceso Abortado.", "Sistema de Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    break;
                                }
                                // Each inserted detail row also gets a solicitud movement built
                                // from the same grid cells.
                                String[] arraySolicitud = new String[11];
                                // CVE comes from column 1 of the selected quotation row, so every
                                // new row in this save shares it.
                                String txtCanalPartida = dgvCotizaciones.Rows[dgvCotizaciones.SelectedCells[0].RowIndex].Cells[1].Value.ToString();
                                arraySolicitud[0] = txtCanalPartida;//CVE
                                arraySolicitud[1] = dgvDetalle.Rows[i].Cells[2].Value.ToString();//PAR_NUM
                                arraySolicitud[2] = dgvDetalle.Rows[i].Cells[3].Value.ToString();//DESCRIP
                                arraySolicitud[3] = dgvDetalle.Rows[i].Cells[1].Value.ToString();//DEPTO
                                arraySolicitud[4] = cantidad.ToString();//CANTIDAD
                                arraySolicitud[5] = dgvDetalle.Rows[i].Cells[6].Value.ToString();//CLAVE
                                arraySolicitud[6] = dgvDetalle.Rows[i].Cells[7].Value.ToString();//REFER
                                arraySolicitud[7] = txtCadenaMovtCotiza;//PROVEEDOR
                                arraySolicitud[8] = dgvDetalle.Rows[i].Cells[32].Value.ToString();//UNIDAD
                                arraySolicitud[9] = txtTipoPartida;//TIPO
                                // MOV_OC is always "0" for movements created here.
                                arraySolicitud[10] = "0";//MOV_OC
                                // A failure here also ends the loop, after the detail insert for
                                // this row has already run.
                                error = INSERT_MovtoSolicitud(arraySolicitud, cnn);
                                if (error)
                                {
                                    break;
                                }
                            }
                        }//FIN DE: for (int i = 0; i < dgvDetalle.Rows.Count; i++)
                        // SELECT_MovimientosCotizacion is called only when every row succeeded;
                        // otherwise mensajeError is shown.
                        if (error)
                        {
                            MessageBox.Show("Error en Actualización de Cotización: " + mensajeError + ".    Proceso Abortado.", "Sistema de Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            SELECT_MovimientosCotizacion();
                        }
                    }
                    else
                    {
                        // No message on this branch; the caller just gets true, so the success
                        // message is not shown.
                        mensajeEspera(false, "");
                        error = true;
                    }
                    if (comprobarConSQL(cnn, false))
                    {
                        objFuncionesConexionSQL.doCerrarConexionSQL(cnn);
                    }
                    // The click handler passes true, so a manual save always repaints the list
                    // grid.
                    if (refresh)
                    {
                        dgvCotizaciones.Update();
                        dgvCotizaciones.Refresh();
                    }
                    mensajeEspera(false, "");
                }
                else
                {
                    mensajeEspera(false, "");
                    MessageBox.Show("No se Puede Generar el Documento, el Concepto No Existe o está Inactivo.\nPor favor, Revisar el Concepto Seleccionado.", "Sistema Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    error = true;
                }
            }
            return error;
        }
        //Boton de Modificar Cotizacion
        private void tsbModificarCotizacionC_Click(object sender, EventArgs e)
        {
            // modDoc is set to true before saving and is not reset here, whatever the result.
            txtCotizacionB.Focus();
            modDoc = true;
            // A false result means success, so the confirmation appears only when nothing failed.
            if (!modificarCotizacion(true))
            {
                System.Windows.Forms.MessageBox.Show("Cambios Guardados con Exito", "Sistema Presupuesto", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }
        #endregion

        /// <summary>
        /// Escapes text for a single-quoted SQL literal: null becomes "", and it's becomes it''s.
        /// </summary>
        private string comillas(string texto)
        {
            return (texto ?? "").Replace("'", "''");
        }
    }//FIN DEL frmCapturaCotizacon
}//FIN DE namespace Sistema_Presupuesto
