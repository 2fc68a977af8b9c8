/*
 * Handles the menu and toolbar actions of the quotation form. This partial class shares its
 * controls and state with the rest of frmCotizar. Two identical handlers record that a request was
 * supplied from stock, offer to print it, reload the request list and reset the editing controls.
 * Other handlers print the quotation report from SQL data, cancel an add session or close the
 * form, and re-send quotations by e-mail to up to five suppliers. The helpers work on five
 * per-supplier detail tables whose rows line up by position: one checks selections, one writes
 * other suppliers' names into column 6, and one blanks that column.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Sistema_Presupuesto
{
    public partial class frmCotizar : Form
    {
        /// <summary>
        /// Marks the loaded request as supplied from the warehouse. It repeats
        /// tsbSurtirAlmacenCotizar_Click step for step, so a change to one should also be made to
        /// the other.
        /// </summary>
        private void tsmiSurtirAlmacen_Click(object sender, EventArgs e)
        {
            // An empty request box means no request is loaded, so only the information message
            // below is shown and nothing is written.
            if (!txtSolicitud.Text.Equals(""))
            {
                // int.Parse throws on text that is not a whole number, so the request box is
                // expected to hold only the numeric request id.
                int sol = int.Parse(txtSolicitud.Text);
                // The fixed prefix goes before whatever the user typed. For example, observations
                // "FALTAN 2" give "SE SURTIO DE ALMACEN. FALTAN 2", and empty observations leave
                // only the prefix with its trailing space.
                String comentario = "SE SURTIO DE ALMACEN. " + txtObservaciones.Text;

                // The update runs before the print question, so the request is recorded as
                // supplied whatever the user answers.
                doUpdate2(idUsuario, sol, comentario);

                // Printing is optional. Answering No skips only doImprimirSolicitud, and the
                // reload and reset below still run.
                DialogResult pregunta = MessageBox.Show("Desea imprimir solicitud No: " + sol + "?", "CONFIRMAR",
                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (pregunta == DialogResult.Yes)
                {
                    doImprimirSolicitud();
                }

                // The reload comes after the update so the list reflects the new state of this
                // request.
                doCargarSolicitudes();

                // Returns the form to browsing. The request list is unlocked; the search text,
                // supplier codes and names for slots 1 to 4, request number and concept are
                // cleared; and the reject and supply buttons and the observations box stay
                // disabled until another request is picked.
                dgvSolicitudes.Enabled = true;
                txtBuscar.Text = "";
                txtCod1.Text = "";
                txtCod2.Text = "";
                txtCod3.Text = "";
                txtCod4.Text = "";
                txtProv1.Text = "";
                txtProv2.Text = "";
                txtProv3.Text = "";
                txtProv4.Text = "";
                txtSolicitud.Text = "";
                txtConcepto.Text = "";
                tsbRechazarSolicitudCotizar.Enabled = false;
                tsbSurtirAlmacenCotizar.Enabled = false;
                txtObservaciones.Enabled = false;

                // Unbinding the supplier grid and clearing the request detail grid leave no data
                // from the finished request on screen.
                dgvProveedores.DataSource = null;
                limpiarDGV(dgvDetalleSolicitud);

                dgvSolicitudes.Focus();
            }
            else
            {
                MessageBox.Show("No se selecciono solicitud.", "CONFIRMAR",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Builds the quotation report for the current formato and shows it in a modal frmReporte.
        /// One connection from doConexionSQLContabilidad(empresa) serves all four queries, and the
        /// report works only on the data fetched before that connection is closed.
        /// </summary>
        private void tsmiImprimir_Click(object sender, EventArgs e)
        {
            string strSQLEncabezado, Firma;
            int Firma2;
            string strSQLReporte, Condicion, ConsCotizacion;
            DataTable dtDatosReporte = new DataTable();
            
            System.Data.SqlClient.SqlConnection consql = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            
            // The stored procedure name goes through the same grid helper as a plain query, with
            // ConsCotizacion and Condicion as the helper's other two arguments.
            strSQLReporte = "[GARMETRO_SP_CONSULTAREPORTECOTIZACION]";
            ConsCotizacion = "CONSCOTIZACION";
            // Condicion becomes the procedure's argument list, with formato converted to a 16-bit
            // integer; with formato 3 the text is " 'PRESUPUESTO', 3". Convert.ToInt16 throws if
            // formato is not numeric or is outside the Int16 range.
            Condicion = " 'PRESUPUESTO', " + System.Convert.ToInt16(formato).ToString();
            
            dtDatosReporte = objFunciones.getSelectQueryBusquedaGrid(strSQLReporte, ConsCotizacion, Condicion, consql);
            // The user name read here with an empty condition is handed to the report as its
            // header text.
            strSQLEncabezado = objFunciones.getSelectQueryString("USUU_Nombre", "USUARIO", "", consql);
            // The signer's code is looked up by form number and by a Tipo that begins with CA. A
            // result of 0 is treated as no signer configured for this form.
            Firma2 = objFunciones.getSelectQueryId("PUSR_Codigo", "FIRMAPEDIDOSRESUMEN", "WHERE NForma = " + System.Convert.ToInt16(formato).ToString() + " AND SUBSTRING(Tipo,1,2) = 'CA'", consql);
            // Fallback: the signer configured for form number 6 is read from the fully qualified
            // table, using getSelectQueryBusqueda instead of getSelectQueryId.
            if (Firma2 == 0) Firma2 = objFunciones.getSelectQueryBusqueda("PUSR_Codigo", "SISTEMA_IXLARIA.dbo.FIRMAPEDIDOSRESUMEN", "WHERE NForma = 6 AND SUBSTRING(Tipo,1,2) = 'CA'", consql);
            // The signer's display name is read with whichever code was found above and passed to
            // the report as Firma.
            Firma = objFunciones.getSelectQueryString("NOMBRE", "SISTEMA_IXLARIA.dbo.USUARIO", "WHERE PUSR_Codigo = " + Firma2.ToString(), consql);
            // The connection is closed after the last query and before ShowDialog, so it is not
            // held open while the user views the report.
            objFuncionesConexionSQL.doCerrarConexionSQL(consql);

            // The report receives the header text, the procedure's rows, the signer name, the
            // report name "Reporte_Presupuesto" and the company.
            frmReporte objfrmReporte = new frmReporte(strSQLEncabezado, dtDatosReporte, Firma, "Reporte_Presupuesto", empresa);
            objfrmReporte.ShowDialog();
        }

        /// <summary>
        /// Returns true, after warning the user, at the first supplier slot whose code box is
        /// filled but whose detail table has no checked row. Slots are checked in order 1 to 5, so
        /// only the first such supplier is reported. Returns false when every filled slot has a
        /// checked row or when no slot is filled.
        /// </summary>
        private bool verificarCotizacionVacia()
        {
            bool verificado = false;
            // A slot counts as in use only when its code box has text; otherwise its table is not
            // inspected at all.
            if (!string.IsNullOrEmpty(txtCod1.Text))
                if (!verificarSeleccionado(dgvDetalleProv1))
                {
                    MessageBox.Show("No se han seleccionado cotizaciones del proveedor " + txtProv1.Text, "Aviso",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return true;
                }
            if (!string.IsNullOrEmpty(txtCod2.Text))
                if (!verificarSeleccionado(dgvDetalleProv2))
                {
                    MessageBox.Show("No se han seleccionado cotizaciones del proveedor " + txtProv2.Text, "Aviso",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return true;
                }
            if (!string.IsNullOrEmpty(txtCod3.Text))
                if (!verificarSeleccionado(dgvDetalleProv3))
                {
                    MessageBox.Show("No se han seleccionado cotizaciones del proveedor " + txtProv3.Text, "Aviso",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return true;
                }
            if (!string.IsNullOrEmpty(txtCod4.Text))
                if (!verificarSeleccionado(dgvDetalleProv4))
                {
                    MessageBox.Show("No se han seleccionado cotizaciones del proveedor " + txtProv4.Text, "Aviso",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return true;
                }
            if (!string.IsNullOrEmpty(txtCod5.Text))
                if (!verificarSeleccionado(dgvDetalleProv5))
                {
                    MessageBox.Show("No se han seleccionado cotizaciones del proveedor " + txtProv5.Text, "Aviso",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return true;
                }
            // verificado is never changed, so reaching this line always returns false, meaning no
            // empty quotation was found.
            return verificado;
        }

        /// <summary>
        /// Returns true at the first row whose column 0 converts to true, and false if none does or
        /// the table has no rows. Column 0 is read as text and passed to Convert.ToBoolean, which
        /// accepts only "True" or "False" (any case, surrounding spaces ignored) and throws on
        /// anything else, including an empty value.
        /// </summary>
        private bool verificarSeleccionado(DataTable dtDetalleProv)
        {
            bool verificado = false;
            for (int i = 0; i < dtDetalleProv.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dtDetalleProv.Rows[i][0].ToString()))
                {
                    return true;
                }
            }
            return verificado;
        }

        /// <summary>
        /// In "Agregar" mode, abandons the quotation being added and resets the form to browsing.
        /// In any other mode the same button closes the form.
        /// </summary>
        private void tsmiCancelar_Click(object sender, EventArgs e)
        {
            if (modo == "Agregar")
            {
                // resetDgvProv stays true for the whole reset, including limpiarTablas, and is
                // lowered only at the end. modo returns to "Normal" first, so a second click on
                // this button closes the form.
                resetDgvProv = true;
                modo = "Normal";
                
                dgvSolicitudes.Enabled = true;
                txtBuscar.Text = "";
                // All five supplier slots are cleared here, together with the observations text
                // and the supplier history check box, which is also unchecked and disabled.
                txtCod1.Text = "";
                txtCod2.Text = "";
                txtCod3.Text = "";
                txtCod4.Text = "";
                txtCod5.Text = "";
                txtProv1.Text = "";
                txtProv2.Text = "";
                txtProv3.Text = "";
                txtProv4.Text = "";
                txtProv5.Text = "";
                txtSolicitud.Text = "";
                txtConcepto.Text = "";
                txtObservaciones.Text = "";
                tsbRechazarSolicitudCotizar.Enabled = false;
                tsbSurtirAlmacenCotizar.Enabled = false;
                txtObservaciones.Enabled = false;
                chklHistorialProv.Checked = false;
                chklHistorialProv.Enabled = false;

                dgvProveedores.DataSource = null;
                limpiarDGV(dgvDetalleSolicitud);

                dgvSolicitudes.Focus();

                // limpiarTablas runs last, after the grids have been unbound and cleared.
                limpiarTablas();
                resetDgvProv = false;
            }
            else
            {
                // Outside add mode the handler only closes the form; nothing is cleared or saved
                // first.
                Close();
            }
        }

        /// <summary>
        /// Re-sends the quotation by e-mail to each supplier slot whose code box is visible and not
        /// empty, in order 1 to 5. Each slot uses its own address fields, correoPrvN and
        /// CCcorreoPrvN.
        /// </summary>
        private void tsmiReenviar_Click(object sender, EventArgs e)
        {
            // The budget text is the code and name labels joined by a space; for example, "101"
            // and "OBRA NORTE" give "101 OBRA NORTE".
            string Presupuesto = lblCodigoP.Text + " " + lblNombreP.Text;
            if (txtCod1.Visible && txtCod1.Text != "")
            {
                // Every call passes formato as Int16 and the fixed value 2 as its second argument.
                // Only the supplier code and the addresses change from slot to slot.
                doEnviarCotizacionPorCorreo(System.Convert.ToInt16(formato), 2, txtCod1.Text, correoPrv1, CCcorreoPrv1, Presupuesto);                
            }
            if (txtCod2.Visible && txtCod2.Text != "")
            {
                doEnviarCotizacionPorCorreo(System.Convert.ToInt16(formato), 2, txtCod2.Text, correoPrv2, CCcorreoPrv2, Presupuesto);
            }
            if (txtCod3.Visible && txtCod3.Text != "")
            {
                doEnviarCotizacionPorCorreo(System.Convert.ToInt16(formato), 2, txtCod3.Text, correoPrv3, CCcorreoPrv3, Presupuesto);
            }
            if (txtCod4.Visible && txtCod4.Text != "")
            {
                doEnviarCotizacionPorCorreo(System.Convert.ToInt16(formato), 2, txtCod4.Text, correoPrv4, CCcorreoPrv4, Presupuesto);
            }
            if (txtCod5.Visible && txtCod5.Text != "")
            {
                doEnviarCotizacionPorCorreo(System.Convert.ToInt16(formato), 2, txtCod5.Text, correoPrv5, CCcorreoPrv5, Presupuesto);
            }

            // This message follows the five checks with no condition, so it also appears when no
            // slot was both visible and filled.
            MessageBox.Show("La cotización fue enviada con éxito.", "CONFIRMAR",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// For the detail table of supplier posDetalle (1 to 5), appends to column 6 of each row
        /// the name of every other supplier that checked the same row. Row i of the target is
        /// compared with row i of each other table on column 2. The name is added only when those
        /// values are equal and column 0 of the other table is true. Any other table that is null
        /// or empty is skipped, and a posDetalle outside 1 to 5 does nothing.
        /// </summary>
        private void actualizarProveedoresDetalle(int posDetalle)
        {
            String modeloNombre;
            // Each branch visits the other four suppliers in a fixed order, which becomes the
            // order of names in column 6. For targets 1, 2, 4 and 5 that order is ascending; for
            // target 3 it is 2, 1, 4, 5.
            if (posDetalle == 1)
            {
                if (dgvDetalleProv2 != null && dgvDetalleProv2.Rows.Count > 0)
                {
                    // Adding " - " and then cutting the last two characters leaves the name plus
                    // one space. For example, "ABC" becomes "ABC - " (6 characters) and then its
                    // first 4, "ABC ", so two names in column 6 read as "ABC XYZ ".
                    modeloNombre = txtProv2.Text + " - ";
                    modeloNombre = modeloNombre.Substring(0, (modeloNombre.Length - 2));
                    // The loop runs over the target table's rows and reads the other table at the
                    // same index. The other table is therefore expected to list the same items in
                    // the same order and to have at least as many rows.
                    for (int i = 0; i < dgvDetalleProv1.Rows.Count; i++)
                    {
                        // Column 2 must hold the same text in both tables before the other
                        // supplier's check mark in column 0 is consulted.
                        if (dgvDetalleProv1.Rows[i][2].ToString() == dgvDetalleProv2.Rows[i][2].ToString())
                            if (Convert.ToBoolean(dgvDetalleProv2.Rows[i][0].ToString()))
                                dgvDetalleProv1.Rows[i][6] = dgvDetalleProv1.Rows[i][6].ToString() + modeloNombre;
                    }
                }
                if (dgvDetalleProv3 != null && dgvDetalleProv3.Rows.Count > 0)
                {
                    modeloNombre = txtProv3.Text + " - ";
                    modeloNombre = modeloNombre.Substring(0, (modeloNombre.Length - 2));
                    for (int i = 0; i < dgvDetalleProv1.Rows.Count; i++)
                    {
                        if (dgvDetalleProv1.Rows[i][2].ToString() == dgvDetalleProv3.Rows[i][2].ToString())
                            if (Convert.ToBoolean(dgvDetalleProv3.Rows[i][0].ToString()))
                                dgvDetalleProv1.Rows[i][6] = dgvDetalleProv1.Rows[i][6].ToString() + modeloNombre;
                    }
                }
                if (dgvDetalleProv4 != null && dgvDetalleProv4.Rows.Count > 0)
                {
                    modeloNombre = txtProv4.Text + " - ";
                    modeloNombre = modeloNombre.Substring(0, (modeloNombre.Length - 2));
                    for (int i = 0; i < dgvDetalleProv1.Rows.Count; i++)
                    {
                        if (dgvDetalleProv1.Rows[i][2].ToString() == dgvDetalleProv4.Rows[i][2].ToString())
                            if (Convert.ToBoolean(dgvDetalleProv4.Rows[i][0].ToString()))
                                dgvDetalleProv1.Rows[i][6] = dgvDetalleProv1.Rows[i][6].ToString() + modeloNombre;
                    }
                }
                if (dgvDetalleProv5 != null && dgvDetalleProv5.Rows.Count > 0)
                {
                    modeloNombre = txtProv5.Text + " - ";
                    modeloNombre = modeloNombre.Substring(0, (modeloNombre.Length - 2));
                    for (int i = 0; i < dgvDetalleProv1.Rows.Count; i++)
                    {
                        if (dgvDetalleProv1.Rows[i][2].ToString() == dgvDetalleProv5.Rows[i][2].ToString())
                            if (Convert.ToBoolean(dgvDetalleProv5.Rows[i][0].ToString()))
                                dgvDetalleProv1.Rows[i][6] = dgvDetalleProv1.Rows[i][6].ToString() + modeloNombre;
                    }
                }
            }
            // Same steps with table 2 as the target, reading names from suppliers 1, 3, 4 and 5.
            if (posDetalle == 2)
            {
                if (dgvDetalleProv1 != null && dgvDetalleProv1.Rows.Count > 0)
                {
                    modeloNombre = txtProv1.Text + " - ";
                    modeloNombre = modeloNombre.Substring(0, (modeloNombre.Length - 2));
                    for (int i = 0; i < dgvDetalleProv2.Rows.Count; i++)
                    {
                        if (dgvDetalleProv2.Rows[i][2].ToString() == dgvDetalleProv1.Rows[i][2].ToString())
                            if (Convert.ToBoolean(dgvDetalleProv1.Rows[i][0].ToString()))
                                dgvDetalleProv2.Rows[i][6] = dgvDetalleProv2.Rows[i][6].ToString() + modeloNombre;
                    }
                }
                if (dgvDetalleProv3 != null && dgvDetalleProv3.Rows.Count > 0)
                {
                    modeloNombre = txtProv3.Text + " - ";
                    modeloNombre = modeloNombre.Substring(0, (modeloNombre.Length - 2));
                    for (int i = 0; i < dgvDetalleProv2.Rows.Count; i++)
                    {
                        if (dgvDetalleProv2.Rows[i][2].ToString() == dgvDetalleProv3.Rows[i][2].ToString())
                            if (Convert.ToBoolean(dgvDetalleProv3.Rows[i][0].ToString()))
                                dgvDetalleProv2.Rows[i][6] = dgvDetalleProv2.Rows[i][6].ToString() + modeloNombre;
                    }
                }
                if (dgvDetalleProv4 != null && dgvDetalleProv4.Rows.Count > 0)
                {
                    modeloNombre = txtProv4.Text + " - ";
                    modeloNombre = modeloNombre.Substring(0, (modeloNombre.Length - 2));
                    for (int i = 0; i < dgvDetalleProv2.Rows.Count; i++)
                    {
                        if (dgvDetalleProv2.Rows[i][2].ToString() == dgvDetalleProv4.Rows[i][2].ToString())
                            if (Convert.ToBoolean(dgvDetalleProv4.Rows[i][0].ToString()))
                                dgvDetalleProv2.Rows[i][6] = dgvDetalleProv2.Rows[i][6].ToString() + modeloNombre;
                    }
                }
                if (dgvDetalleProv5 != null && dgvDetalleProv5.Rows.Count > 0)
                {
                    modeloNombre = txtProv5.Text + " - ";
                    modeloNombre = modeloNombre.Substring(0, (modeloNombre.Length - 2));
                    for (int i = 0; i < dgvDetalleProv2.Rows.Count; i++)
                    {
                        if (dgvDetalleProv2.Rows[i][2].ToString() == dgvDetalleProv5.Rows[i][2].ToString())
                            if (Convert.ToBoolean(dgvDetalleProv5.Rows[i][0].ToString()))
                                dgvDetalleProv2.Rows[i][6] = dgvDetalleProv2.Rows[i][6].ToString() + modeloNombre;
                    }
                }
            }
            // Table 3 is the target here, and supplier 2's name is appended before supplier 1's.
            if (posDetalle == 3)
            {
                if (dgvDetalleProv2 != null && dgvDetalleProv2.Rows.Count > 0)
                {
                    modeloNombre = txtProv2.Text + " - ";
                    modeloNombre = modeloNombre.Substring(0, (modeloNombre.Length - 2));
                    for (int i = 0; i < dgvDetalleProv3.Rows.Count; i++)
                    {
                        if (dgvDetalleProv3.Rows[i][2].ToString() == dgvDetalleProv2.Rows[i][2].ToString())
                            if (Convert.ToBoolean(dgvDetalleProv2.Rows[i][0].ToString()))
                                dgvDetalleProv3.Rows[i][6] = dgvDetalleProv3.Rows[i][6].ToString() + modeloNombre;
                    }
                }
                if (dgvDetalleProv1 != null && dgvDetalleProv1.Rows.Count > 0)
                {
                    modeloNombre = txtProv1.Text + " - ";
                    modeloNombre = modeloNombre.Substring(0, (modeloNombre.Length - 2));
                    for (int i = 0; i < dgvDetalleProv3.Rows.Count; i++)
                    {
                        if (dgvDetalleProv1.Rows[i][2].ToString() == dgvDetalleProv3.Rows[i][2].ToString())
                            if (Convert.ToBoolean(dgvDetalleProv1.Rows[i][0].ToString()))
                                dgvDetalleProv3.Rows[i][6] = dgvDetalleProv3.Rows[i][6].ToString() + modeloNombre;
                    }
                }
                if (dgvDetalleProv4 != null && dgvDetalleProv4.Rows.Count > 0)
                {
                    modeloNombre = txtProv4.Text + " - ";
                    modeloNombre = modeloNombre.Substring(0, (modeloNombre.Length - 2));
                    for (int i = 0; i < dgvDetalleProv3.Rows.Count; i++)
                    {
                        if (dgvDetalleProv3.Rows[i][2].ToString() == dgvDetalleProv4.Rows[i][2].ToString())
                            if (Convert.ToBoolean(dgvDetalleProv4.Rows[i][0].ToString()))
                                dgvDetalleProv3.Rows[i][6] = dgvDetalleProv3.Rows[i][6].ToString() + modeloNombre;
                    }
                }
                if (dgvDetalleProv5 != null && dgvDetalleProv5.Rows.Count > 0)
                {
                    modeloNombre = txtProv5.Text + " - ";
                    modeloNombre = modeloNombre.Substring(0, (modeloNombre.Length - 2));
                    for (int i = 0; i < dgvDetalleProv3.Rows.Count; i++)
                    {
                        if (dgvDetalleProv3.Rows[i][2].ToString() == dgvDetalleProv5.Rows[i][2].ToString())
                            if (Convert.ToBoolean(dgvDetalleProv5.Rows[i][0].ToString()))
                                dgvDetalleProv3.Rows[i][6] = dgvDetalleProv3.Rows[i][6].ToString() + modeloNombre;
                    }
                }
            }
            if (posDetalle == 4)
            {
                if (dgvDetalleProv1 != null && dgvDetalleProv1.Rows.Count > 0)
                {
                    modeloNombre = txtProv1.Text + " - ";
                    modeloNombre = modeloNombre.Substring(0, (modeloNombre.Length - 2));
                    for (int i = 0; i < dgvDetalleProv4.Rows.Count; i++)
                    {
                        if (dgvDetalleProv1.Rows[i][2].ToString() == dgvDetalleProv4.Rows[i][2].ToString())
                            if (Convert.ToBoolean(dgvDetalleProv1.Rows[i][0].ToString()))
                                dgvDetalleProv4.Rows[i][6] = dgvDetalleProv4.Rows[i][6].ToString() + modeloNombre;
                    }
                }
                if (dgvDetalleProv2 != null && dgvDetalleProv2.Rows.Count > 0)
                {
                    modeloNombre = txtProv2.Text + " - ";
                    modeloNombre = modeloNombre.Substring(0, (modeloNombre.Length - 2));
                    for (int i = 0; i < dgvDetalleProv4.Rows.Count; i++)
                    {
                        if (dgvDetalleProv4.Rows[i][2].ToString() == dgvDetalleProv2.Rows[i][2].ToString())
                            if (Convert.ToBoolean(dgvDetalleProv2.Rows[i][0].ToString()))
                                dgvDetalleProv4.Rows[i][6] = dgvDetalleProv4.Rows[i][6].ToString() + modeloNombre;
                    }
                }
                if (dgvDetalleProv3 != null && dgvDetalleProv3.Rows.Count > 0)
                {
                    modeloNombre = txtProv3.Text + " - ";
                    modeloNombre = modeloNombre.Substring(0, (modeloNombre.Length - 2));
                    for (int i = 0; i < dgvDetalleProv4.Rows.Count; i++)
                    {
                        if (dgvDetalleProv3.Rows[i][2].ToString() == dgvDetalleProv4.Rows[i][2].ToString())
                            if (Convert.ToBoolean(dgvDetalleProv3.Rows[i][0].ToString()))
                                dgvDetalleProv4.Rows[i][6] = dgvDetalleProv4.Rows[i][6].ToString() + modeloNombre;
                    }
                }
                if (dgvDetalleProv5 != null && dgvDetalleProv5.Rows.Count > 0)
                {
                    modeloNombre = txtProv5.Text + " - ";
                    modeloNombre = modeloNombre.Substring(0, (modeloNombre.Length - 2));
                    for (int i = 0; i < dgvDetalleProv4.Rows.Count; i++)
                    {
                        if (dgvDetalleProv4.Rows[i][2].ToString() == dgvDetalleProv5.Rows[i][2].ToString())
                            if (Convert.ToBoolean(dgvDetalleProv5.Rows[i][0].ToString()))
                                dgvDetalleProv4.Rows[i][6] = dgvDetalleProv4.Rows[i][6].ToString() + modeloNombre;
                    }
                }
            }
            // Table 5 is the target, and it reads suppliers 1 to 4 in ascending order.
            if (posDetalle == 5)
            {
                if (dgvDetalleProv1 != null && dgvDetalleProv1.Rows.Count > 0)
                {
                    modeloNombre = txtProv1.Text + " - ";
                    modeloNombre = modeloNombre.Substring(0, (modeloNombre.Length - 2));
                    for (int i = 0; i < dgvDetalleProv5.Rows.Count; i++)
                    {
                        if (dgvDetalleProv1.Rows[i][2].ToString() == dgvDetalleProv5.Rows[i][2].ToString())
                            if (Convert.ToBoolean(dgvDetalleProv1.Rows[i][0].ToString()))
                                dgvDetalleProv5.Rows[i][6] = dgvDetalleProv5.Rows[i][6].ToString() + modeloNombre;
                    }
                }
                if (dgvDetalleProv2 != null && dgvDetalleProv2.Rows.Count > 0)
                {
                    modeloNombre = txtProv2.Text + " - ";
                    modeloNombre = modeloNombre.Substring(0, (modeloNombre.Length - 2));
                    for (int i = 0; i < dgvDetalleProv5.Rows.Count; i++)
                    {
                        if (dgvDetalleProv5.Rows[i][2].ToString() == dgvDetalleProv2.Rows[i][2].ToString())
                            if (Convert.ToBoolean(dgvDetalleProv2.Rows[i][0].ToString()))
                                dgvDetalleProv5.Rows[i][6] = dgvDetalleProv5.Rows[i][6].ToString() + modeloNombre;
                    }
                }
                if (dgvDetalleProv3 != null && dgvDetalleProv3.Rows.Count > 0)
                {
                    modeloNombre = txtProv3.Text + " - ";
                    modeloNombre = modeloNombre.Substring(0, (modeloNombre.Length - 2));
                    for (int i = 0; i < dgvDetalleProv5.Rows.Count; i++)
                    {
                        if (dgvDetalleProv3.Rows[i][2].ToString() == dgvDetalleProv5.Rows[i][2].ToString())
                            if (Convert.ToBoolean(dgvDetalleProv3.Rows[i][0].ToString()))
                                dgvDetalleProv5.Rows[i][6] = dgvDetalleProv5.Rows[i][6].ToString() + modeloNombre;
                    }
                }
                if (dgvDetalleProv4 != null && dgvDetalleProv4.Rows.Count > 0)
                {
                    modeloNombre = txtProv4.Text + " - ";
                    modeloNombre = modeloNombre.Substring(0, (modeloNombre.Length - 2));
                    for (int i = 0; i < dgvDetalleProv5.Rows.Count; i++)
                    {
                        if (dgvDetalleProv4.Rows[i][2].ToString() == dgvDetalleProv5.Rows[i][2].ToString())
                            if (Convert.ToBoolean(dgvDetalleProv4.Rows[i][0].ToString()))
                                dgvDetalleProv5.Rows[i][6] = dgvDetalleProv5.Rows[i][6].ToString() + modeloNombre;
                    }
                }
            }
        }

        /// <summary>
        /// Blanks column 6 in every row of the given detail table; an empty table is left
        /// unchanged. actualizarProveedoresDetalle only appends to this column, so the names would
        /// repeat if it ran again without this clearing first.
        /// </summary>
        private void limpiarProveedores(DataTable dgvDetalleProv)
        {
            for (int i = 0; i < dgvDetalleProv.Rows.Count; i++)
            {
                dgvDetalleProv.Rows[i][6] = "";
            }
        }

        /// <summary>
        /// Toolbar version of tsmiSurtirAlmacen_Click with the same steps: record the request as
        /// supplied from stock with the observations, offer to print it, reload the list and reset
        /// the editing controls.
        /// </summary>
        private void tsbSurtirAlmacenCotizar_Click(object sender, EventArgs e)
        {
            if (!txtSolicitud.Text.Equals(""))
            {
                int sol = int.Parse(txtSolicitud.Text);
                String comentario = "SE SURTIO DE ALMACEN. " + txtObservaciones.Text;

                // As in the menu handler, the update is written before the print question, so
                // declining to print does not undo it.
                doUpdate2(idUsuario, sol, comentario);

                DialogResult pregunta = MessageBox.Show("Desea imprimir solicitud No: " + sol + "?", "CONFIRMAR",
                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (pregunta == DialogResult.Yes)
                {
                    doImprimirSolicitud();
                }

                // The list is reloaded after the update and the optional print, and before the
                // controls are cleared.
                doCargarSolicitudes();

                dgvSolicitudes.Enabled = true;
                txtBuscar.Text = "";
                txtCod1.Text = "";
                txtCod2.Text = "";
                txtCod3.Text = "";
                txtCod4.Text = "";
                txtProv1.Text = "";
                txtProv2.Text = "";
                txtProv3.Text = "";
                txtProv4.Text = "";
                txtSolicitud.Text = "";
                txtConcepto.Text = "";
                tsbRechazarSolicitudCotizar.Enabled = false;
                tsbSurtirAlmacenCotizar.Enabled = false;
                txtObservaciones.Enabled = false;

                dgvProveedores.DataSource = null;
                limpiarDGV(dgvDetalleSolicitud);

                dgvSolicitudes.Focus();
            }
            else
            {
                MessageBox.Show("No se selecciono solicitud.", "CONFIRMAR",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
