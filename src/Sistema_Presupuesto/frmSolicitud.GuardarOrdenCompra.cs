/*
 * Handles a purchase request on the form. It saves the request through a signature flow, can
 * reject or authorize it, and can turn it into a purchase order with a quotation. Form fields such
 * as empresa, solicitudConsultar, modificar, idProy and idClasSelec are shared across the handlers
 * and decide which branch runs. When generating an order, the request is saved or updated first.
 * Its ID is then passed to doGuardarCotizacion and then to doGuardarOrdenCompra, which writes a
 * header row plus one detail row per line of the item table it is given. Several handlers switch
 * toolbar buttons between visible and hidden to reflect the document's state.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using OfficeOpenXml;
using CrystalDecisions.CrystalReports.Engine;

namespace Sistema_Presupuesto {
    public partial class frmSolicitud : Form {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, and
        /// turns null into an empty string; for example d'A becomes d''A.
        /// </summary>
        private static string escaparTextoSQL(string valor) {
            return (valor ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Writes one MovOrdenCompra header and then one MovOrdenCompraD row per row of
        /// objGenerar.detalle, linking each detail to the header by IDOrdenCompra. All queries
        /// share one accounting connection for empresa. An exception stops the method at that point
        /// and is caught here without being reported to the caller.
        /// </summary>
        private void doGuardarOrdenCompra(frmGenerarSolicitudOrdenCompra objGenerar, int idSolicitud) {
            try {
                SqlConnection conCFG = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                // The header ID is one more than the value doObtenerMaximo returns for the ID
                // column; for example, 41 gives 42.
                int IDOrdenCompra = objFunciones.doObtenerMaximo("MovOrdenCompra", "ID", conCFG) + 1;
                string Proveedor = objGenerar.codigoProveedor;
                // The supplier name is read from Prov by the supplier code chosen in the
                // generation dialog and stored in the header next to the code.
                string ProveedorNombre = objFunciones.getSelectQueryString("Prov", "Nombre", "ID = '" + escaparTextoSQL(Proveedor) + "'", conCFG);

                decimal TipoCambio = objGenerar.tipoCambio;
                int idTipoMoneda = objGenerar.tipoMoneda;
                decimal totalPesos = 0, totalDolares = 0, total = 0;

                // Currency 1 is handled as pesos and every other value as dollars. For pesos,
                // importe 500 gives totalPesos 500 and total 500. For dollars, importe 100 at
                // exchange rate 17.5 gives totalDolares 100, totalPesos 0 and total 1750.
                switch (idTipoMoneda) {
                    case 1:
                        totalPesos = objGenerar.importePesos;
                        totalDolares = 0;
                        total = objGenerar.importePesos;
                        break;
                    default:
                        totalDolares = objGenerar.importeDolares;
                        totalPesos = 0;
                        total = objGenerar.importeDolares * objGenerar.tipoCambio;
                        break;
                }

                // Every order created here starts with these fixed status and priority values.
                string Estatus = "PENDIENTE";
                string Prioridad = "Normal";

                //OC - Encabezado
                objFunciones.setInsertQuery("MovOrdenCompra",
                    "[ID], [Proveedor], [Nombre], [ImporteTotalPesos], [ImporteTotalDolares], [TipoCambio], [IDSolicitudCompra], [Total], [Estatus], [Fecha], [FechaEntrega], [Prioridad], [FechaCancelacion]",
                    IDOrdenCompra + ", '" + escaparTextoSQL(Proveedor) + "', '" + escaparTextoSQL(ProveedorNombre) + "', " + totalPesos + ", " + totalDolares + ", " + TipoCambio + ", " + idSolicitud + ", " + total + ", '" +
                    Estatus + "', '" + DateTime.Now.ToString(formatoFechaSQL) + "', '" + objGenerar.fechaEntrega.ToString(formatoFechaSQL) + "', '" + Prioridad + "', '" + DateTime.Now.ToString(formatoFechaSQL) + "'", conCFG);

                //OC - Movimientos
                for (int i = 0; i < objGenerar.detalle.Rows.Count; i = i + 1) {
                    // The detail ID is queried again on each pass, so it only moves forward
                    // because the previous row's insert has already run.
                    int idDetalle = objFunciones.doObtenerMaximo("MovOrdenCompraD", "ID", conCFG) + 1;
                    decimal PrecioNetoDolares;
                    decimal PrecioNetoPesos;
                    decimal PrecioUnitario;
                    decimal Iva;
                    decimal IvaRetenido;
                    decimal IvaRetenidoPorcentaje;
                    decimal impuesto3;
                    decimal impuesto3Porcentaje;
                    decimal fletes;
                    decimal precioNeto;

                    // Column 5 of the detail row is stored as the dollar cost or the peso cost
                    // depending on the currency, and the other cost is set to 0.
                    if (objGenerar.tipoMoneda != 1) {
                        PrecioNetoDolares = Convert.ToDecimal(objGenerar.detalle.Rows[i][5].ToString());
                        PrecioNetoPesos = 0;
                    } else {
                        PrecioNetoPesos = Convert.ToDecimal(objGenerar.detalle.Rows[i][5].ToString());
                        PrecioNetoDolares = 0;
                    }

                    // The unit price reads the same column 5 whatever the currency.
                    PrecioUnitario = Convert.ToDecimal(objGenerar.detalle.Rows[i][5].ToString());
                    // Column 12 is written as Iva and column 11 as IvaRetPor.
                    Iva = Convert.ToDecimal(objGenerar.detalle.Rows[i][12].ToString());
                    IvaRetenidoPorcentaje = Convert.ToDecimal(objGenerar.detalle.Rows[i][11].ToString());
                    // The third tax and its percentage are always written as zero.
                    impuesto3 = 0;
                    impuesto3Porcentaje = 0;
                    // Column 13 is written as IvaRet.
                    IvaRetenido = Convert.ToDecimal(objGenerar.detalle.Rows[i][13].ToString());
                    fletes = Convert.ToDecimal(objGenerar.detalle.Rows[i][13].ToString());
                    // The net price is column 6 minus column 14; for example, 116 and 4 give 112.
                    precioNeto = Convert.ToDecimal(objGenerar.detalle.Rows[i][6].ToString()) - Convert.ToDecimal(objGenerar.detalle.Rows[i][14].ToString());
                    decimal cantidad = Convert.ToDecimal(objGenerar.detalle.Rows[i][3].ToString());
                    // The unit of measure is looked up in sisArtUni by the product ID in column 1
                    // of the detail row.
                    string idUnidad = objFunciones.getSelectQueryString("sisArtUni",
                        "Unidad", "IDArticulo IN ('" + escaparTextoSQL(objGenerar.detalle.Rows[i][1].ToString()) + "')", conCFG);

                    // Cancelado is written as 0, Producto comes from column 4, the warehouse comes
                    // from the dialog, and Fecha holds the delivery date, not today.
                    objFunciones.setInsertQuery("MovOrdenCompraD",
                        "[ID], [IDProducto], [IDUniMed], [Cantidad], [CostoDolares], [Iva], [PrecioUnitario], [IvaRetPor], [Imp3DBD], [Imp3Por], [IvaRet], [FleteIUnitario], [PrecioNeto], [CostoPesos], [Cancelado], [IDOrdenCompra], [Producto], [IDAlmacen], [Fecha]",
                        idDetalle + ", '" + escaparTextoSQL(objGenerar.detalle.Rows[i][1].ToString()) + "', '" + escaparTextoSQL(idUnidad) + "', " + cantidad + ", " + PrecioNetoDolares + ", " + Iva + ", " + PrecioUnitario + ", " +
                        IvaRetenidoPorcentaje + ", " + impuesto3 + ", " + impuesto3Porcentaje + ", " + IvaRetenido + ", " + fletes + ", " + precioNeto + ", " + PrecioNetoPesos + ", " + 0 + ", " + IDOrdenCompra + ", '" +
                        escaparTextoSQL(objGenerar.detalle.Rows[i][4].ToString()) + "', '" + escaparTextoSQL(objGenerar.codigoAlmacen) + "', '" + objGenerar.fechaEntrega.ToString(formatoFechaSQL) + "'", conCFG);
                }

                // The connection is closed here, after the last detail row has been inserted.
                objFuncionesConexionSQL.doCerrarConexionSQL(conCFG);
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Loads settings from RutaDocumentoSolicitud with no filter: the document path, the
        /// generated-code ID and the editable-date flag. It then resolves the code text when an ID
        /// is set.
        /// </summary>
        private void cargarComboDocumentosSolicitud() {
            rutaDocumentos = "";

            SqlConnection conCFG = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            rutaDocumentos = objFunciones.getSelectQueryString("RutaDocumentoSolicitud", "SolicitudCompraC", "", conCFG);
            idCodGen = objFunciones.getSelectQueryId("RutaDocumentoSolicitud", "CodigoGenerado", "", conCFG);
            editFecSol = objFunciones.getSelectQueryId("RutaDocumentoSolicitud", "EditadoFechaSol", "", conCFG);
            // An ID of 0 means no generated code is configured, and codGen keeps whatever value it
            // had.
            if (idCodGen != 0) {
                codGen = objFunciones.getSelectQueryString("Codigo", "CodigoGenerado", "ID = " + idCodGen.ToString(), conCFG);
            }

            objFuncionesConexionSQL.doCerrarConexionSQL(conCFG);
        }

        /// <summary>
        /// Copies the chosen unit into txtUnidad. When project budget handling is on and the
        /// project already has movements, it also clears the quantity.
        /// </summary>
        private void cmbUm_SelectedIndexChanged(object sender, EventArgs e) {
            if (cmbUm.Items.Count > 0 && cmbUm.SelectedIndex != -1) {
                txtUnidad.Text = cmbUm.Text;
                if (actManejoPresProy == 1) {
                    if (proyTieneMov > 0) {
                        txtCantidad.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// Accepts letters, digits, control keys such as backspace, and space (32). Any other key,
        /// for example '-' or '/', is swallowed by setting Handled.
        /// </summary>
        private void txtDescripcion_KeyPress(object sender, KeyPressEventArgs e) {
            if (Char.IsLetter(e.KeyChar) || Char.IsNumber(e.KeyChar) || Char.IsControl(e.KeyChar) || e.KeyChar == 32) {
                e.Handled = false;
            } else {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same key filter as txtDescripcion, so the unit text can hold only letters,
        /// digits and spaces.
        /// </summary>
        private void txtUnidad_KeyPress(object sender, KeyPressEventArgs e) {
            if (Char.IsLetter(e.KeyChar) || Char.IsNumber(e.KeyChar) || Char.IsControl(e.KeyChar) || e.KeyChar == 32) {
                e.Handled = false;
            } else {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Sets the request to RECHAZADA and stores the current user in autorizo. Convert.ToInt32
        /// throws FormatException if solicitudConsultar is not numeric.
        /// </summary>
        private void tsmiRechazar_Click(object sender, EventArgs e) {
            SqlConnection conPstn = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            objFunciones.setUpdateQuery("MovSolicitud", "Estatus = 'RECHAZADA', autorizo = " + iduser,
                "ID = " + Convert.ToInt32(solicitudConsultar), conPstn);
            objFuncionesConexionSQL.doCerrarConexionSQL(conPstn);
            MessageBox.Show("Solicitud Rechazada.", "Sistema_Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Finds the authorization requirement for the selected department and closes the
        /// connection before the modal dialog opens. The form is cleared and closed only when the
        /// dialog reports that authorization went through.
        /// </summary>
        private void tsmiAutorizar_Click(object sender, EventArgs e) {
            SqlConnection conCfg = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            int idReqAut = objFunciones.getSelectQueryId("ID", "XReqAut", "Departamento = '" + escaparTextoSQL(cbDepartamento.Text) + "'", conCfg);

            objFuncionesConexionSQL.doCerrarConexionSQL(conCfg);

            frmRequiereAutorizacion objReqAuto = new frmRequiereAutorizacion(empresa, Convert.ToInt32(solicitudConsultar), "SOLICITUD", cmbPrioridad.Text, idReqAut);
            objReqAuto.ShowDialog();

            if (objReqAuto.getEstatusAutorizacion()) {
                limpiarCampos();
                Close();
            }
        }

        /// <summary>
        /// Asks for confirmation only when the document is not saved. In both paths the item grid
        /// is cleared before the form closes.
        /// </summary>
        private void tsbCerrarSolicitud_Click(object sender, EventArgs e) {
            if (!guardarDoc) {
                DialogResult dialog = MessageBox.Show("El documento no se ha guardado, ¿Desea Continuar?", "Sistema_Presupuesto", MessageBoxButtons.YesNo);
                if (dialog == DialogResult.Yes) {
                    dgLista.Rows.Clear();
                    this.Close();
                }
            } else {
                dgLista.Rows.Clear();
                this.Close();
            }
        }

        /// <summary>
        /// Validates in this order: a project is required when captProyObl is set; then, if the
        /// project has movements, type 1 checks pending grid rows and type 2 runs the
        /// classification budget when both project and classification budgets are on. Only after
        /// that are the rows saved and sent to signing.
        /// </summary>
        private void tsbGuardarSolicitud_Click(object sender, EventArgs e) {
            bool aceptar = true;
            if (captProyObl != 0) {
                if (idProy == 0) {
                    aceptar = false;
                    MessageBox.Show("Es obligataria la captura del proyecto.", "Sistema_Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            if (proyTieneMov > 0 & aceptar) {
                if (tipoProy == 1) {
                    aceptar = validarPendienteDGV();
                } else if (tipoProy == 2) {
                    if (actManejoPresProy != 0 && usarClasPres != 0 && presClas) {
                        if (!idClasSelec.Equals("0")) {
                            procesarPresupuestoProyClas(idProy.ToString(), idClasSelec, false, dgLista);
                            aceptar = true;
                        }
                    }
                }
            }

            if (aceptar) {
                modDoc = true;
                // A request with no rows is never saved and shows a warning instead.
                if (dgLista.Rows.Count > 0) {
                    guardarDoc = true;

                    SqlConnection conCfg = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    int idSolicitud = 0;
                    int idUsuarioAutoriza = 0;
                    string tipoDocumento = "SOLICITUD";
                    string prioridad = cmbPrioridad.SelectedItem.ToString();
                    // COUNT(ID) over FirmaAutorizacion; zero signers ends the flow with a warning
                    // and no save.
                    string totalAutorizadores = objFunciones.getSelectQueryString("FirmaAutorizacion", "COUNT(ID)", "", conCfg);

                    if (Convert.ToInt32(totalAutorizadores) > 0) {
                        if (validarAutorizacion()) {
                            // Header values and the grid contents are copied here so they can be
                            // passed to the signature dialog.
                            string prioridadSol = cmbPrioridad.Text;
                            string nombreSol = txtNombre.Text;
                            string fechaSol = dtpSolicitud.Value.ToShortDateString();
                            string departamentoSol = cbDepartamento.Text;
                            string codProyecto = "";
                            if (!txtCodProy.Text.Trim().Equals("")) {
                                codProyecto = txtCodProy.Text + " - " + lblNomProy.Text;
                            }
                            string clasif1T = lblNomClas1.Text;
                            string clasif1E = cbClas1.Text;
                            string clasif2T = lblNomClas2.Text;
                            string clasif2E = cbClas2.Text;
                            DataTable dtMovimientos = llenarDataTable(dgLista);

                            // A new request is inserted as PENDIENTE and its new ID is returned.
                            // An existing request keeps its ID from solicitudConsultar and is
                            // updated in place.
                            if (!modificar) {
                                idSolicitud = doGuardar("PENDIENTE", tipoDocumento, prioridad, iduser);
                            } else {
                                idSolicitud = int.Parse(solicitudConsultar);
                                doActualizar(solicitudConsultar, "PENDIENTE", tipoDocumento, prioridad, iduser);
                            }

                            // An ID of 0 means no request was saved, so the whole signing flow is
                            // skipped.
                            if (idSolicitud != 0) {
                                // The items are marked EN FIRMA while the signature dialog is
                                // open.
                                objFunciones.setUpdateQuery("SolM", "ITEstatus = 'EN FIRMA'", "idSolicitud=" + idSolicitud.ToString(), conCfg);

                                FrmFirmaAutoriza objFirma = new FrmFirmaAutoriza("", false);
                                objFirma.tipoDocumentoNotificacion = "SOLICITUD DE COMPRA";
                                objFirma.empresa = empresa;
                                objFirma.IDOrdenCompraAutorizar = Convert.ToString(idSolicitud);
                                objFirma.solicitud = idSolicitud.ToString();
                                objFirma.IDUsuarioFirma = Convert.ToString(iduser);
                                objFirma.tipoDocumento = "Solicitud";
                                objFirma.prioridad = prioridadSol;
                                objFirma.nombreUsuSol = nombreSol;
                                objFirma.fechaSol = fechaSol;
                                objFirma.departamento = departamentoSol;
                                objFirma.dtMovimientos = dtMovimientos;
                                objFirma.idDepartamentoDoc = cbDepartamento.SelectedValue.ToString();
                                objFirma.codProyecto = codProyecto;
                                objFirma.clasif1T = clasif1T;
                                objFirma.clasif1E = clasif1E;
                                objFirma.clasif2T = clasif2T;
                                objFirma.clasif2E = clasif2E;
                                objFirma.camposExtasActiv = sumCampExt;
                                objFirma.arrCampExt = camposExtras;
                                objFirma.ShowDialog();

                                // An empty idUsuarioAuto means no one signed, and it is recorded
                                // as user 0.
                                if (!objFirma.idUsuarioAuto.Equals("")) {
                                    idUsuarioAutoriza = int.Parse(objFirma.idUsuarioAuto);
                                } else {
                                    idUsuarioAutoriza = 0;
                                }

                                ventanaEspera(true, false, "");

                                // Counts signature rows with Estado = 1 for this request. Zero
                                // puts the items back to PENDIENTE; any signed row marks them
                                // AUTORIZADA with the signer and today's date, then closes the
                                // form.
                                string totalFirmas = objFunciones.getSelectQueryString("tb_SolicitudTemporalEstado", "COUNT(*)", "IDSolicitudTemporal = " + idSolicitud.ToString() + " AND Estado = 1", conCfg);
                                if (Convert.ToInt32(totalFirmas) == 0) {
                                    objFunciones.setUpdateQuery("SolM", "ITEstatus = 'PENDIENTE'", "idSolicitud=" + idSolicitud.ToString(), conCfg);
                                } else {
                                    DateTime fechaAutorizacion = DateTime.Today;
                                    objFunciones.setUpdateQuery("SolM", "ITEstatus = 'AUTORIZADA', ITUsuarioIDAutoriza = " + idUsuarioAutoriza.ToString() + ", FechaAutorizacion = '" + fechaAutorizacion.ToString(formatoFechaSQL) + "'",
                                        "idSolicitud=" + idSolicitud.ToString(), conCfg);
                                    objFuncionesConexionSQL.doCerrarConexionSQL(conCfg);
                                    ventanaEspera(false, false, "");
                                    // Close() does not leave the method, so the toolbar updates
                                    // below still run after it.
                                    Close();
                                }

                                objFuncionesConexionSQL.doCerrarConexionSQL(conCfg);
                                ventanaEspera(false, false, "");
                                // After signing, every toolbar action becomes visible except save,
                                // which is hidden.
                                tsbRechazarSolicitud.Visible = true;
                                tsbAutorizarSolicitud.Visible = true;
                                tsbRevPres.Visible = true;
                                tsddbImportar.Visible = true;
                                tsbImprimirSolicitud.Visible = true;
                                tsbNuevaSolicitud.Visible = true;
                                tsbCerrarSolicitud.Visible = true;
                                tsbGuardarSolicitud.Visible = false;
                            }
                        }
                    } else {
                        MessageBox.Show("No existen usuarios autorizadores configurados.", "Sistema_Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                } else {
                    MessageBox.Show("El movimiento no puede quedar sin partidas.", "Sistema_Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Resets the form for a new request. Fields and grid are cleared, the requester is fixed
        /// to the current user, product entry controls are disabled, and project state returns to
        /// 0. The department can be changed only when permiso is set.
        /// </summary>
        private void tsbNuevaSolicitud_Click(object sender, EventArgs e) {
            modDoc = true;
            guardarDoc = true;
            habilitarCampos(true);
            limpiarCampos();

            txtNombre.Text = user;
            txtNombre.Enabled = false;

            rtbObservacionesP.Enabled = false;
            dtpSolicitud.Value = DateTime.Today;
            tsddbImportar.Visible = true;
            tsbRevPres.Visible = true;

            btnAgregar.Enabled = true;
            btnEliminar.Enabled = false;
            dgLista.Rows.Clear();

            tsbGuardarSolicitud.Visible = false;
            tsbImprimirSolicitud.Visible = false;

            cbDepartamento.Text = departamento;
            cbDepartamento.Focus();
            cbTipo.SelectedIndex = -1;
            btnBuscar.Enabled = false;
            txtUnidad.Enabled = false;
            cmbUm.Enabled = false;
            txtDescripcion.Enabled = false;
            cbProducto.Enabled = false;
            txtCantidad.Enabled = false;
            rtbObservacionesP.Enabled = false;
            btnProyecto.Enabled = true;
            tsmiDocComercial.Visible = true;

            if (sumCampExt != 0) {
                btnCamExt.Enabled = true;
            }

            ArchDirectTemp = "";
            txtCodProy.Text = "";
            lblNomProy.Text = "";
            idDocCom = "0";
            idProy = 0;
            tipoProy = 0;
            if (!permiso) {
                cbDepartamento.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the order-generation dialog on the current grid. If it is confirmed, the request
        /// is saved or updated as AUTORIZADA, its mail state is updated, and the quotation and the
        /// order are written with the same ID. Finally the form is reset.
        /// </summary>
        private void tsbGenerarOCEnSolicitud_Click(object sender, EventArgs e) {
            int movID = 0;
            string prioridad = cmbPrioridad.SelectedItem.ToString();

            frmGenerarSolicitudOrdenCompra objOrdenCompra = new frmGenerarSolicitudOrdenCompra(empresa);
            objOrdenCompra.dgvDetalleSolicitud = dgLista;
            objOrdenCompra.ShowDialog();

            if (objOrdenCompra.generarOrdenCompra) {
                string obser = rtxtObservacionesS.Text;
                if (!modificar) {
                    movID = doGuardar("AUTORIZADA", "SOLICITUD", prioridad, iduser);
                } else {
                    movID = int.Parse(solicitudConsultar);
                    doActualizar(solicitudConsultar, "AUTORIZADA", "SOLICITUD", prioridad, iduser);
                }

                actualizarEstadoCorreoSolicitud(movID, "ACTUALIZAR");

                doGuardarCotizacion(objOrdenCompra, movID, obser);
                doGuardarOrdenCompra(objOrdenCompra, movID);
                MessageBox.Show("Se a generado la Orden de Compra a partir de la Solicitud con número: " + movID.ToString() +
                    "\nEsta Orden de Compra ya se concierne a un movimiento en el Modulo de Compras", "Sistema_Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // PerformClick runs tsbNuevaSolicitud_Click, which clears the form for the next
                // request.
                tsbNuevaSolicitud.PerformClick();
            }
        }

        /// <summary>
        /// Applies only when the first classification carries the budget (clasPresSel 1). A value
        /// of "0", presClas off, or a classification missing from the project hides review,
        /// quotation and save and shows a notice. When validarProyecto is set, project budget
        /// handling is turned off and save and quotation are shown again whatever the check found.
        /// </summary>
        private void cbClas1_SelectionChangeCommitted(object sender, EventArgs e) {
            if (clasPresSel == 1) {
                idClasSelec = cbClas1.SelectedValue.ToString();

                if (!idClasSelec.Equals("0") && presClas) {
                    if (existeClasEnProy(idProy.ToString(), idClasSelec)) {
                        tsbRevPres.Visible = true;
                        tsbGuardarSolicitud.Visible = true;
                        tsbCrearCotizacion.Visible = true;
                    } else {
                        tsbRevPres.Visible = false;
                        tsbCrearCotizacion.Visible = false;
                        tsbGuardarSolicitud.Visible = false;
                        MessageBox.Show("La clasificación seleccionada no existe en el proyecto.", "Aviso", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                } else {
                    tsbRevPres.Visible = false;
                    tsbCrearCotizacion.Visible = false;
                    tsbGuardarSolicitud.Visible = false;
                    MessageBox.Show("La clasificación seleccionada no existe en el proyecto.", "Aviso", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
            }
            if (validarProyecto) {
                actManejoPresProy = 0;
                tsbCrearCotizacion.Visible = true;
                tsbGuardarSolicitud.Visible = true;
            }
        }

        /// <summary>
        /// Works the same way as cbClas1 for the second classification (clasPresSel 2).
        /// validarProyecto again overrides the result by turning off project budget handling and
        /// showing save and quotation.
        /// </summary>
        private void cbClas2_SelectionChangeCommitted(object sender, EventArgs e) {
            if (clasPresSel == 2) {
                idClasSelec = cbClas2.SelectedValue.ToString();

                if (!idClasSelec.Equals("0") && presClas) {
                    if (existeClasEnProy(idProy.ToString(), idClasSelec)) {
                        tsbRevPres.Visible = true;
                        tsbGuardarSolicitud.Visible = true;
                        tsbCrearCotizacion.Visible = true;
                    } else {
                        tsbRevPres.Visible = false;
                        tsbGuardarSolicitud.Visible = false;
                        tsbCrearCotizacion.Visible = false;
                        MessageBox.Show("La clasificación seleccionada no existe en el proyecto.", "Aviso", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                } else {
                    tsbRevPres.Visible = false;
                    tsbGuardarSolicitud.Visible = false;
                    tsbCrearCotizacion.Visible = false;
                    MessageBox.Show("La clasificación seleccionada no existe en el proyecto.", "Aviso", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
            }
            if (validarProyecto) {
                actManejoPresProy = 0;
                tsbGuardarSolicitud.Visible = true;
                tsbCrearCotizacion.Visible = true;
            }
        }
    }
}
