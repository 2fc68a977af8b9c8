/*
 * Loads the quotation picked in dgvCotizaciones into the capture form when the grid is
 * double-clicked, and puts the form in edit mode. Header data comes from cells of the current row.
 * One accounting connection for empresa then supplies flags, project budget state, the default
 * warehouse, currency and exchange rate, extra fields and the COTIZACION_C_DET rows. The detail
 * rows fill dgvDetalle in one of two column layouts chosen by ruta, and running sums feed the
 * total labels. Form fields such as modo, idCotizacion, presAct, almacenPred and camposExtras are
 * set here for later handlers, and any exception is shown in a message box.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
  public partial class frmCapturaCotizacion : Form
  {

    /// <summary>
    /// A grid with no rows skips everything, including the lock-down after the try; with rows,
    /// every read below goes through CurrentRow.
    /// </summary>
    private void dgvCotizaciones_DoubleClick(object sender, EventArgs e)
    {
      if (dgvCotizaciones.Rows.Count > 0)
      {
        try
        {
          tsbRevPres.Enabled = true;
          tsbReEnvioCorreo.Enabled = true;
          tsbModificarCotizacionC.Enabled = true;
          tsbImprimirCotizacionC.Enabled = true;
          TSCBConceptosOC.Visible = true;
          // Each cell is read with Value.ToString(), so a cell whose Value is null throws. The
          // outer catch then shows the message, and every control and field after that point keeps
          // its previous state.
          codProv = dgvCotizaciones.CurrentRow.Cells[8].Value.ToString();

          ArchDirectSolTemp = dgvCotizaciones.CurrentRow.Cells[13].Value.ToString();
          // Path.GetFileName keeps only the text after the last separator. When cell 13 is empty,
          // the combined string ends in a backslash, the name comes back empty and the view button
          // is disabled.
          txtDocSolicitud.Text = Path.GetFileName(rutaDocSol + "\\" + ArchDirectSolTemp);
          if (txtDocSolicitud.Text.Trim().Equals(""))
          {
            btnVerPDFSoli.Enabled = false;
          }
          else
          {
            btnVerPDFSoli.Enabled = true;
          }

          // The quotation document from cell 14 follows the same rule as the solicitation document
          // above: an empty name disables its view button.
          ArchDirectCotTemp = dgvCotizaciones.CurrentRow.Cells[14].Value.ToString();
          txtDocCot.Text = Path.GetFileName(rutaDocCot + "\\" + ArchDirectCotTemp);
          btnBuscarDoc.Enabled = true;
          if (txtDocCot.Text.Trim().Equals(""))
          {
            btnVerPDFCoti.Enabled = false;
          }
          else
          {
            btnVerPDFCoti.Enabled = true;
          }

          txtImporte.Enabled = true;
          txtObservaciones.Enabled = true;
          txtRef.Enabled = true;
          btnCamExt.Enabled = true;


          string sqlTemp, s, sqlTempDet, visto;
          DataTable dtTemp;

          string idTemp = "";

          // Later in the method this becomes "Consultar" when captCot is 0 and boolVisto is set.
          modo = "Editar";
          dtpFechaEntrega.Enabled = true;
          // The single quote stays in txtImporte unless the non-"Alta" branch below replaces it
          // with the amount from cell 10.
          txtImporte.Text = "'";

          dgvDetalle.Controls.Add(cellDateTimePicker);

          LlenarAlmacenes();
          // Starts from the day's exchange rate shown with decimalesTC decimals. A dollar
          // quotation with a stored rate above zero replaces it further down.
          txtTC.Text = getTipoCambioDia().ToString("N" + decimalesTC);
          string estatusTemp;
          // If reading the status cell fails, the status is treated as empty and the load
          // continues.
          try
          {
            estatusTemp = dgvCotizaciones.CurrentRow.Cells[11].Value.ToString();
          }
          catch (Exception)
          {
            estatusTemp = "";
          }

          txtEstatus.Text = estatusTemp;
          // A "Cancelado" status hides the generate-order button and, in the detail loop, makes
          // each unit price be read again from PRODUCTO.
          if (estatusTemp == "Cancelado")
          {
            tsbGenerarOCCotizacionC.Visible = false;
          }
          else
          {
            tsbGenerarOCCotizacionC.Visible = true;
          }

          // This connection serves every lookup up to the detail query and is closed before the
          // grid is filled. A second connection is opened for the detail pass.
          SqlConnection conn1 = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

          // tsbReaCot is enabled only when ID_OC_CREADA for this quotation reads 0.
          ocCreada = objFunciones.getSelectQueryInt("COTIZACION_C", "ID_OC_CREADA", "ID_COT_C = " + dgvCotizaciones.CurrentRow.Cells[0].Value.ToString(), conn1);
          if (ocCreada == 0)
          {
            tsbReaCot.Enabled = true;
          }
          else
          {
            tsbReaCot.Enabled = false;
          }

          // When cell 19 marks the budget as cancelled, this value is forced to 0, so all of the
          // project-specific lookups below are skipped.
          actManejoPresProy = objFunciones.getSelectQueryInt("PARAM_CONTAB", "MANEJO_PRES_PROY", "", conn1);

          bool presCancelado = Convert.ToBoolean(dgvCotizaciones.CurrentRow.Cells[19].Value);
          if (presCancelado)
          {
            actManejoPresProy = 0;
          }

          // An empty project code in cell 16 takes the no-project path: presAct falls back to
          // presActTemp, and tsbRevPres is shown only if that value is 1.
          if (dgvCotizaciones.CurrentRow.Cells[16].Value.ToString().Equals(""))
          {

            presAct = presActTemp;
            if (presAct == 1)
            {
              tsbRevPres.Visible = true;
            }
          }
          else
          {
            idProy = int.Parse(dgvCotizaciones.CurrentRow.Cells[15].Value.ToString());
            lblProy.Text = dgvCotizaciones.CurrentRow.Cells[16].Value.ToString();
            lblNombreP.Text = dgvCotizaciones.CurrentRow.Cells[18].Value.ToString();

            // This path is taken only for a positive project id with project budgeting on. Rows in
            // PRESUPUESTO_REPORTE with ULTIMO_REG = 1 decide whether the project has movements. If
            // it has any, presAct is set to 0 and tsbRevPres is shown, whatever TIPO_PROYECTO
            // turns out to be.
            if (idProy > 0 && actManejoPresProy == 1)
            {
              proyTieneMov = objFunciones.getSelectQueryInt("PRESUPUESTO_REPORTE", "count(id_pres_reporte)", "ID_PROYECTO = " + idProy.ToString() + " and ULTIMO_REG = 1", conn1);
              if (proyTieneMov > 0)
              {
                tipoProy = objFunciones.getSelectQueryInt("PROYECTO", "TIPO_PROYECTO", "ID_PROYECTO =" + idProy.ToString(), conn1);
                if (tipoProy == 1)
                {
                  // Type 1 loads the predefined products through cargarProductoPredProy, using the
                  // still-open connection.
                  cargarProductoPredProy(conn1);
                }
                else if (tipoProy == 2)
                {
                  idClasSelec = objFunciones.getSelectQueryInt("COTIZACION_C", "ID_CLASIFICACION_PRES", "ID_COT_C = " + dgvCotizaciones.CurrentRow.Cells[0].Value.ToString(), conn1);
                  // Type 2 reads the stored classification, and fetches its name only when the id
                  // is positive.
                  if (idClasSelec > 0)
                  {
                    nomClas = objFunciones.getSelectQueryString("CLASIFICACION_PRES", "Nombre_Clasificacion", "ID_CLASIFICACION = " + idClasSelec.ToString(), conn1);
                  }
                }
                presAct = 0;
                tsbRevPres.Visible = true;
              }
              else
              {
                presAct = presActTemp;
                if (presAct == 1)
                {
                  tsbRevPres.Visible = true;
                }
              }
            }
            else
            {
              presAct = presActTemp;
              if (presAct == 1)
              {
                tsbRevPres.Visible = true;
              }
            }
          }
          // SE SIMULA PARA LLENAR CON EL ALMACEN PREDETERMINADO CUANDO MANEJA PRESUPUESTO POR PROYECTO
          almacenPred = "";
          // The default warehouse comes from the active CC_REL_OC row of the project when project
          // budgeting applies and movements exist. Otherwise it comes from the supplier's credit.
          // When that lookup returns the two-quote literal, PARAM_GRAL is used instead.
          if (actManejoPresProy == 1 && proyTieneMov > 0)
          {
            almacenPred = objFunciones.getSelectQueryString("CC_REL_OC", "ISNULL(CREDITO_CXP,'')", "ESTATUS = 1 AND ID_CC = " + idProy.ToString(), conn1);
          }
          else
          {
            almacenPred = objFunciones.getSelectQueryString("PROVEEDOR p left join CREDITOS cr on p.CREDITO = cr.DESCRIPCION", "ISNULL(cr.CREDITO_CXP,'')", "p.ID_PROVEEDOR = " + dgvCotizaciones.CurrentRow.Cells[0].Value.ToString(), conn1);
            if (almacenPred.Trim().Equals("''"))
            {
              almacenPred = objFunciones.getSelectQueryString("PARAM_GRAL", "TEXTO_DE_PARAMETRO", "", conn1);
            }
          }
          // The same value later fills any empty warehouse cell in the detail rows.
          cbAlmacen1.SelectedValue = almacenPred;

          // If cell 17 is empty, lblMenEstCorr keeps whatever text it already had.
          if (!dgvCotizaciones.CurrentRow.Cells[17].Value.ToString().Equals(""))
          {
            lblMenEstCorr.Text = dgvCotizaciones.CurrentRow.Cells[17].Value.ToString();
          }

          Boolean tempPer;
          string moneda;
          // Any ruta other than "Alta" loads an existing quotation: it fills the header from
          // cells, enables editing, locks the selection grid and reads the stored extra fields.
          // With "Alta", the id comes from ftmo instead.
          if (ruta != "Alta")
          {
            string importeCot = dgvCotizaciones.CurrentRow.Cells[10].Value.ToString();
            txtImporte.Text = importeCot;
            rbtnDolares.Enabled = true;
            rbtnPesos.Enabled = true;
            dtpFechaEntrega.Enabled = true;
            dgvCotizaciones.Enabled = false;
            btnAgregar.Enabled = true;
            btnEditar.Enabled = true;
            btnHistPrecios.Enabled = true;
            btnBorrarRen.Enabled = true;
            idTemp = dgvCotizaciones.CurrentRow.Cells[0].Value.ToString();
            // int.Parse throws on a non-numeric id, which ends the load through the catch.
            idCotizacion = int.Parse(idTemp);
            txtIdCotizacion.Text = idTemp.ToString();
            SELECT_Notificaciones();
            leerMarVis();
            string solicitud = dgvCotizaciones.CurrentRow.Cells[1].Value.ToString();
            string proveedor = dgvCotizaciones.CurrentRow.Cells[5].Value.ToString();
            string observaciones = dgvCotizaciones.CurrentRow.Cells[7].Value.ToString();
            idDepartDoc = objFunciones.getSelectQueryString("COTIZACION_C", "ID_DEPARTAMENTO", "ID_COT_C = " + idTemp, conn1);
            int numCotizaciones = 0;
            // tsbCompCot is shown only when two or more ORDENCOMPRA_Cliente rows share this
            // solicitation number. For example, a count of 1 hides it and a count of 2 shows it.
            numCotizaciones = objFunciones.getSelectQueryInt("ORDENCOMPRA_Cliente", "count(*)", "NUMERO = " + solicitud, conn1);
            if (!(numCotizaciones > 1))
            {
              tsbCompCot.Visible = false;
            }
            else
            {
              tsbCompCot.Visible = true;
            }
            DateTime fechaCot = Convert.ToDateTime(dgvCotizaciones.CurrentRow.Cells[3].Value.ToString());
            idSol = solicitud;
            txtCotizacion.Text = solicitud;
            txtProveedor.Text = proveedor;
            txtObservaciones.Text = observaciones;
            dtpConsulta.Value = fechaCot;
            // The dates are turned into text in SQL with formFecPC and parsed back with the same
            // pattern, so the two formats must agree. A null FECHA_ENTREGA formats to an empty
            // value, and the field then shows today.
            DataTable dtDatosCot = objFunciones.getSelectQueryBusquedaGrid("COTIZACION_C",
                "REFERENCIA, CAMPO_EXT_1, CAMPO_EXT_2, CAMPO_EXT_3, CAMPO_EXT_4, CAMPO_EXT_5, CAMPO_EXT_6, FORMAT(CAMPO_EXT_7, '" + formFecPC
                + "'), FORMAT(CAMPO_EXT_8, '" + formFecPC + "'), FORMAT(FECHA_ENTREGA, '" + formFecPC + "')",
                " where ID_COT_C = " + idTemp, conn1);
            if (dtDatosCot != null && dtDatosCot.Rows.Count > 0)
            {
              txtRef.Text = dtDatosCot.Rows[0][0].ToString();
              // camposExtras receives the eight extension columns in order. The last two are dates
              // held as formFecPC text.
              camposExtras[0] = dtDatosCot.Rows[0][1].ToString();
              camposExtras[1] = dtDatosCot.Rows[0][2].ToString();
              camposExtras[2] = dtDatosCot.Rows[0][3].ToString();
              camposExtras[3] = dtDatosCot.Rows[0][4].ToString();
              camposExtras[4] = dtDatosCot.Rows[0][5].ToString();
              camposExtras[5] = dtDatosCot.Rows[0][6].ToString();
              camposExtras[6] = dtDatosCot.Rows[0][7].ToString();
              camposExtras[7] = dtDatosCot.Rows[0][8].ToString();
              if (!dtDatosCot.Rows[0][9].ToString().Equals(""))
              {
                dtpFechaEntrega.Value = DateTime.ParseExact(dtDatosCot.Rows[0][9].ToString(), formFecPC, null);
              }
              else
              {
                dtpFechaEntrega.Value = DateTime.Today;
              }
            }
          }
          else
          {
            idTemp = ftmo;
          }
          moneda = "";
          // Every query from here on uses idTemp, so in "Alta" mode they read the record named by
          // ftmo.
          TSCBConceptosOC.SelectedValue = asignarConceptoOC(idTemp, conn1);
          // A true result selects dollars and uses the stored TIPO_CAMBIO if it is above zero;
          // otherwise txtTC keeps the day's rate. A false result selects pesos. A TIPO_CAMBIO that
          // is not numeric throws in Convert.ToDecimal.
          tempPer = objFunciones.getSelectQueryPermiso("COTIZACION_C", "ID_MONEDA", "ID_COT_C=" + idTemp, conn1);
          if (tempPer)
          {
            moneda = "USD";
            rbtnDolares.Checked = true;
            string tipoCamPr = objFunciones.getSelectQueryString("COTIZACION_C", "TIPO_CAMBIO", "ID_COT_C=" + idTemp, conn1);
            if (Convert.ToDecimal(tipoCamPr) > 0)
            {
              txtTC.Text = double.Parse(tipoCamPr).ToString("N" + decimalesTC);
            }
          }
          else
          {
            moneda = "MXN";
            rbtnPesos.Checked = true;
          }

          // Active warehouses (ESTATUS = 1) back a combo column that stores CLAVE and shows
          // NOMBRE. The column is built before ConfiguracionTablaDGVCotizacionDetalle lays out the
          // detail grid.
          sqlTemp = "ALMACEN";
          sqlTempDet = "CLAVE, NOMBRE";
          almacenes = objFunciones.getSelectQueryBusquedaGrid(sqlTemp, sqlTempDet, " where ESTATUS = 1", conn1);
          cbAlmacenes = new DataGridViewComboBoxColumn();
          cbAlmacenes.DataSource = almacenes;
          cbAlmacenes.DisplayMember = "NOMBRE";
          cbAlmacenes.ValueMember = "CLAVE";
          ConfiguracionTablaDGVCotizacionDetalle();

          sqlTemp = "COTIZACION_C_DET";
          // The loops below read result columns by position: 4 is the delivery date, 5 the offered
          // quantity, 8 the price, 10 the VAT and the even indices 12 to 28 the amounts summed
          // into totals. Adding or moving a column here shifts all of them.
          sqlTempDet = "COTIZACION_C_DET.ID_COT_C_DET, COTIZACION_C_DET.SOL_COMP_NO, COTIZACION_C_DET.ID_PRODUCTO, COTIZACION_C_DET.CANTIDAD_SOLICITADA, FORMAT(COTIZACION_C_DET.FECHA_ENTREGA_SOLICITADA, '" + formFecPC + "'), ";
          // The price uses IMPORTE unless it is null or zero, in which case COSTO_UNITARIO is
          // used. For example, IMPORTE 0 with COSTO_UNITARIO 12.5 yields 12.5.
          sqlTempDet = sqlTempDet + "COTIZACION_C_DET.CANTIDAD_OFERTADA, COTIZACION_C_DET.CONDICION, COTIZACION_C_DET.CLAVE_SAT, ISNULL(NULLIF(COTIZACION_C_DET.IMPORTE, 0), COTIZACION_C_DET.COSTO_UNITARIO), COTIZACION_C_DET.ID_IVA, COTIZACION_C_DET.IVA, "
                          + camposImpRetDesc(1, 1, "COTIZACION_C_DET", "ID_COT_C_DET") + ", 0, "
                          + camposImpRetDesc(1, 2, "COTIZACION_C_DET", "ID_COT_C_DET") + ", 0, "
                          + camposImpRetDesc(1, 3, "COTIZACION_C_DET", "ID_COT_C_DET") + ", 0, "
                          + camposImpRetDesc(2, 1, "COTIZACION_C_DET", "ID_COT_C_DET") + ", 0, "
                          + camposImpRetDesc(2, 2, "COTIZACION_C_DET", "ID_COT_C_DET") + ", 0, 0, 0, 0, 0, 0, 0, 0, 0, ";
          sqlTempDet = sqlTempDet + "COTIZACION_C_DET.ID_ALMACEN, COTIZACION_C_DET.OBSERVACIONES, 0, 0 " + seleccionClasificacion();
          s = " where ID_COT_C= " + idTemp + " order by ID_COT_C_DET";
          dtTemp = objFunciones.getSelectQueryBusquedaGrid(sqlTemp, sqlTempDet, s, conn1);

          // visto takes VISTO from the first detail row only, and stays empty when there are no
          // rows.
          DataTable visto1 = objFunciones.getSelectQueryBusquedaGrid(sqlTemp, "VISTO", " where ID_COT_C= " + idTemp, conn1);
          visto = "";
          if (visto1 != null)
            if (visto1.Rows.Count > 0)
              visto = visto1.Rows[0][0].ToString();

          objFuncionesConexionSQL.doCerrarConexionSQL(conn1);

          if (dtTemp != null)
          {
            if (dtTemp.Rows.Count > 0)
            {
              conn1 = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
              int colMon = 0;
              string tc = objFunciones.getSelectQueryString("COTIZACION_C", "TIPO_CAMBIO", "ID_COT_C = " + idTemp, conn1);

              // colMon is 1 for pesos and 2 for dollars. It is the ID_MONEDA filter in the price
              // lookup for cancelled quotations.
              if (rbtnPesos.Checked)
              {
                colMon = 1;
              }
              if (rbtnDolares.Checked)
              {
                colMon = 2;
              }
              decimal costoUnit;
              double importe = 0;
              double totST = 0;
              double totIVA = 0;
              double totImp2 = 0, totImp3 = 0, totRISR = 0, totRIVA = 0, totDesc = 0, totDesc2 = 0, totDesc3 = 0, totDesc4 = 0, totDesc5 = 0;
              // In the existing-quotation layout, grid columns 8 and 9 hold the formatted price
              // and a zero amount, and the subtotal adds quantity times price. For example, 3 ×
              // 12.50 adds 37.50.
              if (ruta != "Alta")
              {
                int cu = 0;
                DateTime fec;
                foreach (DataRow dr in dtTemp.Rows)
                {
                  // An empty delivery date is shown as the current moment.
                  if (dr[4].ToString().Trim().Length > 0)
                  {
                    fec = DateTime.ParseExact(dr[4].ToString(), formFecPC, null);
                  }
                  else
                  {
                    fec = DateTime.Now;
                  }

                  dgvDetalle.Rows.Add(dr[0].ToString(), dr[1].ToString(), dr[2].ToString(), dr[3].ToString(),
                                      fec.ToString(formFecPC), dr[5].ToString(),
                                      dr[6].ToString(), dr[7].ToString(),
                                      double.Parse(dr[8].ToString()).ToString("N6", System.Globalization.CultureInfo.InvariantCulture),
                                      importe.ToString(), dr[9].ToString(), dr[10].ToString(), dr[11].ToString(),
                                      dr[12].ToString(), dr[13].ToString(), dr[14].ToString(), dr[15].ToString(),
                                      dr[16].ToString(), dr[17].ToString(), dr[18].ToString(), dr[19].ToString(),
                                      dr[20].ToString(), dr[21].ToString(), dr[22].ToString(), dr[23].ToString(),
                                      dr[24].ToString(), dr[25].ToString(), dr[26].ToString(), dr[27].ToString(),
                                      dr[28].ToString(), dr[29].ToString().Trim(), dr[30].ToString(), dr[31].ToString(), dr[32].ToString()
                                      );
                  totST += double.Parse(dr[5].ToString()) * double.Parse(dr[8].ToString());
                  totIVA += double.Parse(dr[10].ToString());
                  totImp2 += double.Parse(dr[12].ToString());
                  totImp3 += double.Parse(dr[14].ToString());
                  totRISR += double.Parse(dr[16].ToString());
                  totRIVA += double.Parse(dr[18].ToString());
                  totDesc += double.Parse(dr[20].ToString());
                  totDesc2 += double.Parse(dr[22].ToString());
                  totDesc3 += double.Parse(dr[24].ToString());
                  totDesc4 += double.Parse(dr[26].ToString());
                  totDesc5 += double.Parse(dr[28].ToString());

                  if (estatusTemp == "Cancelado")
                  {
                    // The quotation's TIPO_CAMBIO text is used as the price list id, and single
                    // quotes in the product key are doubled. The result goes into cell 7 in N6
                    // invariant format.
                    costoUnit = objFunciones.getSelectQueryDecimal("PRODUCTO", "PRECIO_PRODUCTO", "ID_LISTA_PRECIO = " + tc + " AND CLAVE = '" + dr[2].ToString().Replace("'", "''") + "' AND ID_MONEDA = " + colMon, conn1);
                    dgvDetalle.Rows[cu].Cells[7].Value = costoUnit.ToString("N6", System.Globalization.CultureInfo.InvariantCulture);
                  }

                  // The edit-end handler runs for column 7 of each row as if the user had finished
                  // editing it. cu must match the index Rows.Add gave, which holds only if the
                  // grid started with no rows.
                  dgvDetalle_CellEndEdit(sender, new DataGridViewCellEventArgs(7, cu));
                  dgvDetalle.EndEdit();
                  cu++;
                }
              }
              else
              {
                // In the "Alta" layout, column 7 gets the raw price, column 8 the quantity × price
                // amount and column 9 the formatted price. Result columns 7 and 30 are not placed
                // in this layout.
                DateTime dProv;
                foreach (DataRow dr in dtTemp.Rows)
                {
                  if (dr[4].ToString().Trim().Length > 0)
                  {
                    dProv = DateTime.ParseExact(dr[4].ToString(), formFecPC, null);
                  }
                  else
                  {
                    dProv = DateTime.Now;
                  }
                  importe = double.Parse(dr[5].ToString()) * double.Parse(dr[8].ToString());
                  dgvDetalle.Rows.Add(dr[0].ToString(), dr[1].ToString(), dr[2].ToString(), dr[3].ToString(),
                                      dProv.ToString(formFecPC), dr[5].ToString(),
                                      dr[6].ToString(), dr[8].ToString(),
                                      importe.ToString(),
                                      double.Parse(dr[8].ToString()).ToString("N6", System.Globalization.CultureInfo.InvariantCulture),
                                      dr[9].ToString(), dr[10].ToString(), dr[11].ToString(), dr[12].ToString(),
                                      dr[13].ToString(), dr[14].ToString(), dr[15].ToString(), dr[16].ToString(),
                                      dr[17].ToString(), dr[18].ToString(), dr[19].ToString(), dr[20].ToString(),
                                      dr[21].ToString(), dr[22].ToString(), dr[23].ToString(), dr[24].ToString(),
                                      dr[25].ToString(), dr[26].ToString(), dr[27].ToString(), dr[28].ToString(),
                                      dr[29].ToString().Trim(), dr[31].ToString(), dr[32].ToString()
                                      );
                  totST += importe;
                  totIVA += double.Parse(dr[10].ToString());
                  totImp2 += double.Parse(dr[12].ToString());
                  totImp3 += double.Parse(dr[14].ToString());
                  totRISR += double.Parse(dr[16].ToString());
                  totRIVA += double.Parse(dr[18].ToString());
                  totDesc += double.Parse(dr[20].ToString());
                  totDesc2 += double.Parse(dr[22].ToString());
                  totDesc3 += double.Parse(dr[24].ToString());
                  totDesc4 += double.Parse(dr[26].ToString());
                  totDesc5 += double.Parse(dr[28].ToString());


                }
              }
              // Totals are shown with two decimals in the current culture, after all rows have
              // been added.
              lblCantST.Text = totST.ToString("N2");
              lblCantIVA.Text = totIVA.ToString("N2");
              lblCantImp2.Text = totImp2.ToString("N2");
              lblCantImp3.Text = totImp3.ToString("N2");
              lblCantRISR.Text = totRISR.ToString("N2");
              lblCantRIVA.Text = totRIVA.ToString("N2");
              lblCantDesc.Text = totDesc.ToString("N2");
              lblCantDesc2.Text = totDesc2.ToString("N2");
              lblCantDesc3.Text = totDesc3.ToString("N2");
              lblCantDesc4.Text = totDesc4.ToString("N2");
              lblCantDesc5.Text = totDesc5.ToString("N2");

              objFuncionesConexionSQL.doCerrarConexionSQL(conn1);
              // ConfDGVCotDet runs only when the detail query returned rows.
              ConfDGVCotDet();
            }
          }
          // This switch runs after the grid is filled, so desactivarVisto acts on the loaded
          // detail.
          if (captCot == 0 && boolVisto)
          {
            modo = "Consultar";
            desactivarVisto();
          }

          if (dgvDetalle.Rows.Count > 0)
          {
            foreach (DataGridViewRow dr in dgvDetalle.Rows)
            {
              // A warehouse cell whose Value is null throws here instead of receiving almacenPred.
              if (dr.Cells[30].Value.ToString() == "")
              {
                dr.Cells[30].Value = almacenPred;
              }
            }
          }
          // Resending by mail is allowed only while envCot is nonzero.
          if (envCot == 0)
          {
            tsbReEnvioCorreo.Enabled = false;
          }

          // An empty ruta hides the filter panel, shows the totals panel and then recomputes the
          // layout.
          if (ruta.Equals(""))
          {
            pFiltro.Visible = false;
            pnlTotales.Visible = true;
            accionResize();
          }
        }
        catch (Exception exp)
        {
          MessageBox.Show(exp.Message);
        }
        // This runs after the try whether or not the load succeeded.
        if (sumCampExt == 0)
        {
          btnCamExt.Enabled = false;
        }
        // These settings override every enable set above. Printing and the extra-fields button
        // stay available, while editing, reassignment, order generation and the detail grid are
        // locked.
        if (deConsulta && !editable) //vienen de una consulta y no están habilitadas para modificar solo para consultar
        {
          tsbImprimirCotizacionC.Enabled = true;
          tsbRevPres.Enabled = false;
          tsbReEnvioCorreo.Enabled = false;
          tsbReaCot.Enabled = false;
          tsbModificarCotizacionC.Enabled = false;
          dgvCotizaciones.Enabled = false;
          btnAgregar.Enabled = false;
          btnEditar.Enabled = false;
          btnHistPrecios.Enabled = false;
          btnBorrarRen.Enabled = false;
          txtObservaciones.Enabled = false;
          txtRef.Enabled = false;
          btnCamExt.Enabled = true;
          rbtnPesos.Enabled = false;
          dtpFechaEntrega.Enabled = false;
          tsbGenerarOCCotizacionC.Enabled = false;
          TSCBConceptosOC.Enabled = false;
          chkVisto.Enabled = false;
          cbAlmacen1.Enabled = false;
          dgvDetalle.ReadOnly = true;

        }
      }
    }
  }
}
