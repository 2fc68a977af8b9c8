/*
 * Loads a saved purchase request into the form and handles the form's print, extra-fields,
 * quantity-entry, line-deletion, product-search and authorize-and-generate-order actions. Consulta
 * takes a table in which every row repeats the header columns and adds one line item: it fills the
 * controls from row 0 and adds one grid row per table row. The generate action saves or updates
 * the request through doGuardar or doActualizar, marks it authorized, then writes a supplier
 * quotation header and one detail row per line of the order dialog. Form fields such as modificar,
 * idsMovEliminar, idProy, proyTieneMov and tipoProy link these handlers; btnEliminar queues saved
 * detail ids in idsMovEliminar, and doActualizar deletes them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmSolicitud : Form
    {
        /// <summary>
        /// Does nothing when the table is null or empty. Header values come from fixed column
        /// positions of row 0 (0 name, 1 department, 2 date, 3 status, 4 priority, 11 observations,
        /// 12 attachment, 17 commercial document, 18–20 and 22 project data), so the query that
        /// builds Busqueda must keep that column order.
        /// </summary>
        private void Consulta(DataTable Busqueda)
        {
            if (Busqueda != null)
            {
                if (Busqueda.Rows.Count > 0)
                {
                    int i = 0;
                    // This one connection serves the department and project-type queries below and
                    // is closed at the end of the populated branch.
                    SqlConnection conector = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                    lblEstado.Visible = true;
                    lblEstado.Text = "Estatus: " + Busqueda.Rows[0][3].ToString();
                    btnBuscarDoc.Enabled = true;

                    // The comparison is exact and case-sensitive, so only the literal status text
                    // "Rechazado" sets the rechazado flag and shows the reject button with that
                    // caption.
                    if (Busqueda.Rows[0][3].ToString().Equals("Rechazado"))
                    {
                        rechazado = true;
                        tsbRechazarSolicitud.Text = "Rechazado";
                        tsbRechazarSolicitud.Visible = true;
                        tsbRechazarSolicitud.Enabled = true;
                    }

                    txtNombre.Text = Busqueda.Rows[0][0].ToString();

                    // In edit mode the combo is bound to the departments the current user (iduser)
                    // is authorized for, ordered by Seq. The saved department is then chosen by
                    // matching its display text. When that query returns null or no rows, the
                    // combo is left unbound. In view mode only the saved department is added, and
                    // every line-editing control is disabled.
                    if (modificar)
                    {
                        var dt = objFunciones.getSelectQueryBusquedaGrid("[Departamentos] WITH(NOLOCK) inner join [Autorizacion_Departamentos] on [Autorizacion_Departamentos].[IdDepartamento] = [Departamentos].[idDepartamento]", "[Autorizacion_Departamentos].[IdDepartamento], [nomDepartamento] AS [Descripcion]", "[Autorizacion_Departamentos].[IdUsuario] = " + iduser.ToString() + " ORDER BY [Seq] ASC", conector);
                        if (dt != null)
                        {
                            if (dt.Rows.Count > 0)
                            {
                                cbDepartamento.DisplayMember = "Descripcion";
                                cbDepartamento.ValueMember = "IdDepartamento";
                                cbDepartamento.DataSource = dt.DefaultView;
                                tamanoDropComboBox(dt, 1, cbDepartamento, 21);

                                // Text is set only after DataSource, so the match is made against
                                // the bound Descripcion items.
                                cbDepartamento.Text = Busqueda.Rows[0][1].ToString();
                            }
                        }
                    }
                    else
                    {
                        cbDepartamento.Items.Add(Busqueda.Rows[0][1].ToString());
                        cbDepartamento.SelectedIndex = 0;
                        cbTipo.Enabled = false;
                        cbProducto.Enabled = false;
                        txtDescripcion.Enabled = false;
                        btnBuscar.Enabled = false;
                        cmbUm.Enabled = false;
                        txtUnidad.Enabled = false;
                        txtCantidad.Enabled = false;
                        rtbObservacionesP.ReadOnly = true;
                        btnAgregar.Enabled = false;
                        btnEliminar.Enabled = false;
                    }

                    // The date passes through a string and is parsed with the current culture's
                    // rules.
                    dtpSolicitud.Value = Convert.ToDateTime(Busqueda.Rows[0][2].ToString());
                    cmbPrioridad.Text = Busqueda.Rows[0][4].ToString();
                    rtxtObservacionesS.Text = Busqueda.Rows[0][11].ToString();
                    // Kept in a field because doGuardar and doActualizar write idDocCom back to
                    // the header.
                    idDocCom = Busqueda.Rows[0][17].ToString();

                    //Carga de productos
                    foreach (DataRow drDetSol in Busqueda.Rows)
                    {
                        // i is incremented before Add, so numbering starts at 1. Grid cell 8
                        // receives column 14. btnEliminar and doActualizar read that cell as the
                        // saved detail id, so column 14 must hold it.
                        i++;
                        dgLista.Rows.Add(i, drDetSol[5].ToString(), drDetSol[6].ToString(), drDetSol[7].ToString(),
                            drDetSol[8].ToString(), drDetSol[9].ToString(), drDetSol[15].ToString(),
                            drDetSol[13].ToString(), drDetSol[14].ToString(), drDetSol[16].ToString(), drDetSol[21].ToString());
                    }

                    // A blank or whitespace-only column 12 means no attachment. In that case the
                    // textbox and ArchDirectTemp keep whatever they already held. Otherwise
                    // GetFileName keeps only the last path segment; for example, a stored
                    // "docs\a.pdf" shows as "a.pdf".
                    if (!Busqueda.Rows[0][12].ToString().Trim().Equals(""))
                    {                        
                        ArchDirectTemp = Busqueda.Rows[0][12].ToString();
                        txtDocumentosSolicitud.Text = Path.GetFileName(rutaDocumentos + @"\" + ArchDirectTemp);
                    }

                    // The PDF button follows the textbox text rather than column 12, so text left
                    // from before also enables it.
                    if (txtDocumentosSolicitud.Text.Trim().Length > 0)
                    {
                        btnVerPDF.Enabled = true;
                    }
                    else
                    {
                        btnVerPDF.Enabled = false;
                    }

                    // int.Parse throws if column 18 or 20 is not an integer. A value above 0 in
                    // column 20 marks a project that has movements.
                    idProy = int.Parse(Busqueda.Rows[0][18].ToString());
                    txtCodProy.Text = Busqueda.Rows[0][19].ToString();
                    lblNomProy.Text = Busqueda.Rows[0][22].ToString();
                    proyTieneMov = int.Parse(Busqueda.Rows[0][20].ToString());

                    // The project type is read from Proyecto_Mov and presAct is reset to 0. Type 1
                    // clears the classification and loads the project's products. Type 2 depends
                    // on usarClasPres. Any other type leaves the classification fields unchanged.
                    if (proyTieneMov > 0)
                    {
                        tipoProy = objFunciones.getSelectQueryInt("[Proyecto_Mov]", "[IdProyTipo]", "[IdProyMov] = " + idProy.ToString(), conector);
                        presAct = 0;

                        if (tipoProy == 1)
                        {
                            idClasSelec = "0";
                            tsbRevPres.Visible = false;
                            cargarProductoPredProy();
                        }
                        else if (tipoProy == 2)
                        {
                            // With classified budgets on, clasPresSel picks which combo supplies
                            // idClasSelec. A clasPresSel other than 1 or 2 leaves idClasSelec as
                            // it was.
                            if (usarClasPres == 1)
                            {
                                presClas = true;
                                tsbRevPres.Visible = true;
                                if (clasPresSel == 1)
                                {
                                    idClasSelec = cbClas1.SelectedValue.ToString();
                                }
                                else if (clasPresSel == 2)
                                {
                                    idClasSelec = cbClas2.SelectedValue.ToString();
                                }
                            }
                            else
                            {
                                idClasSelec = "0";
                                presClas = false;
                                tsbRevPres.Visible = false;
                            }
                        }
                    }

                    objFuncionesConexionSQL.doCerrarConexionSQL(conector);
                }
            }
        }

        private void btnCamExt_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current camposExtras array. Only an OK result replaces
            // it, so cancelling keeps the earlier values that doGuardar and doActualizar later
            // read by index.
            campExt = new frmCamposExtras(camposExtras, formatoFechaSQL, empresa, consulCampExt);
            if (campExt.ShowDialog() == DialogResult.OK)
            {
                camposExtras = campExt.camposExtras;
            }
        }

        /// <summary>
        /// Collects three inputs for frmReporte before opening it: the request's detail rows from
        /// SP_DET_SOLICITUD_COMPRA, a report path from PW_MAFORM where PWF_MAFORM_DM1 = 2, and a
        /// second path chosen by the request's form id.
        /// </summary>
        private void tsmiImprimir_Click(object sender, EventArgs e)
        {
            string query, query2;
            string tabla, campos, filtro;
            DataTable tablePrueba = new DataTable();

            int IdMAFORM = 0;
            SqlConnection conection = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            tabla = "[SP_DET_SOLICITUD_COMPRA]";
            campos = "pw.IDMA_FORM, [Codigo Producto], [Producto], [Descripcion], [Unidad], [Cantidad], "
                + "[Moneda], [Precio Est], [Total], [OBs_detalle], [Estatus], [Departamento], [Fecha Solicitud], [PrioridadCompra]";
            // Convert.ToInt32 throws if solicitudConsultar is not numeric. Converting the result
            // back to text puts a plain integer into the filter.
            filtro = "[IdSolicitudPresupuesto] = " + Convert.ToInt32(solicitudConsultar).ToString();
            tablePrueba = objFunciones.getSelectQueryBusquedaGrid(tabla, campos, filtro, conection);

            // solicitud de compra
            query = objFunciones.getSelectQueryString("[PW_MAFORM]", "PWF_MAFORM_Ruta", "PW_MAFORM.PWF_MAFORM_DM1 = 2", conection);

            // The form id comes first from SOLICITUD_COMPRA_MAST. When that yields 0, the first
            // IDMA_FORM in PW_RES_SOLICITUD_COMPRA for the same request is used instead.
            IdMAFORM = objFunciones.getSelectQueryId("[SOLICITUD_COMPRA_MAST]", "[IdMAFORM]", "[IDSOLPRES] = " + Convert.ToInt32(solicitudConsultar).ToString(), conection);
            if (IdMAFORM == 0) IdMAFORM = objFunciones.getSelectQueryBusqueda("top 1 IDMA_FORM", "PW_RES_SOLICITUD_COMPRA", "[Id Solicitud] = " + Convert.ToInt32(solicitudConsultar).ToString(), conection);
            query2 = objFunciones.getSelectQueryString("PW_MAFORM", "PWF_MAFORM_Ruta", "PWF_MAFORM_IDMAFORM = " + IdMAFORM.ToString(), conection);
            // The connection is closed before the report dialog opens, so it is not held while the
            // report is on screen.
            objFuncionesConexionSQL.doCerrarConexionSQL(conection);

            frmReporte reporte = new frmReporte(query, tablePrueba, query2, "SOLICITUD-COMPRA", empresa);

            reporte.ShowDialog();
        }

        private void txtCantidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 8 is Backspace, which is always allowed.
            if (e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else
            {
                bool tienePunto = false;
                int decimales = 0;

                // Limita la cantidad a cuatro decimales
                for (int i = 0; i < txtCantidad.Text.Length; i++)
                {
                    if (txtCantidad.Text[i] == '.')
                    {
                        tienePunto = true;
                    }

                    // The post-increment counts the dot itself first. For "1.234", the dot and
                    // three digits raise decimales to 4 without blocking, so a fourth digit can be
                    // typed. For "1.2345", the fifth check (4 < 4) fails and the key is rejected.
                    if (tienePunto && !(decimales++ < 4))
                    {
                        e.Handled = true;
                        return;
                    }
                }

                // After the scan, digits pass, a dot passes only if the text has none yet, and any
                // other character is rejected.
                if (e.KeyChar >= '0' && e.KeyChar <= '9')
                {
                    e.Handled = false;
                }
                else if (e.KeyChar == '.')
                {
                    e.Handled = tienePunto;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            // Authorization is disabled on every click, so the request has to be saved again
            // before it can be authorized.
            tsbAutorizarSolicitud.Enabled = false;
            if (dgLista.Rows.Count == 0)
            {
                guardarDoc = true;
                tsbGuardarSolicitud.Visible = false;
                tsbImprimirSolicitud.Visible = false;

                MessageBox.Show("No se puede eliminar. \n\nAl momento de eliminar el producto debe existir por lo menos un elemento", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // In edit mode a non-empty cell 8 is a saved detail id, appended with a trailing
                // comma (for example "15,22,"). doActualizar trims that last comma and deletes
                // those rows. An empty cell is a line not yet saved, so nothing is queued.
                if (modificar)
                {
                    string idMov = dgLista.Rows[dgLista.CurrentRow.Index].Cells[8].Value.ToString();

                    if (!idMov.Equals(""))
                    {
                        idsMovEliminar = idsMovEliminar + idMov + ",";
                    }
                }

                dgLista.Rows.RemoveAt(dgLista.CurrentRow.Index);
                dgLista.Update();
                dgLista.Refresh();

                // Once the grid is empty, save and print are hidden and deletion is disabled.
                // Otherwise cell 0 is renumbered from 1, so the numbers stay consecutive after a
                // removal.
                if (dgLista.Rows.Count == 0)
                {
                    guardarDoc = true;
                    tsbGuardarSolicitud.Visible = false;
                    tsbImprimirSolicitud.Visible = false;
                    btnEliminar.Enabled = false;
                }
                else
                {
                    int i = 1;
                    foreach (DataGridViewRow row in dgLista.Rows)
                    {
                        row.Cells[0].Value = i.ToString();
                        i++;
                    }
                }
            }
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            // int.Parse throws if the selected type value is not numeric. Type 0 does nothing,
            // types 1–3 set the search window title, and other non-zero types open the search with
            // an empty title.
            int tipo = int.Parse(cbTipo.SelectedValue.ToString());
            int IdProyMov = 0;
            string NomVen = "";

            if (tipo != 0)
            {
                if (tipo == 1)
                    NomVen = "Buscador Productos";
                else if (tipo == 2)
                    NomVen = "Buscador Servicios";
                else if (tipo == 3)
                    NomVen = "Buscador Activos Fijos";

                // The project id is passed only when the project has movements; otherwise the
                // search receives 0.
                if (proyTieneMov > 0)
                {
                    IdProyMov = idProy;
                }

                frmProductos productos = new frmProductos(empresa, tipo, IdProyMov, tipoProy, clasificacion);
                productos.nombreVentana = NomVen;
                productos.tsmiNombreVentana.Text = NomVen;
                productos.ShowDialog();

                // When the search reports success, the product combo is set to the value in the
                // first cell of the search grid's current row.
                if (productos.estatus)
                {
                    cbProducto.SelectedValue = productos.dgProductos.CurrentRow.Cells[0].Value.ToString();
                }
            }
        }

        private void guardarYGenerarOrdenCompraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int idSolicitudCompra = 0;
            string Priori = cmbPrioridad.SelectedItem.ToString();

            frmGenerarSolicitudOrdenCompra frmGenerarOrdenCompra = new frmGenerarSolicitudOrdenCompra(empresa);

            // The dialog receives this form's grid object itself and works from the current lines.
            frmGenerarOrdenCompra.dgvDetalleSolicitud = dgLista;
            frmGenerarOrdenCompra.ShowDialog();

            if (frmGenerarOrdenCompra.generarOrdenCompra)
            {
                string observaciones;
                observaciones = rtxtObservacionesS.Text;
                // A new request is inserted by doGuardar with status AUTORIZADA. iduser is passed
                // as autorizo, so any non-zero user takes doGuardar's authorizing branch. An
                // existing request is updated under the id parsed from solicitudConsultar.
                if (!modificar)
                {
                    idSolicitudCompra = doGuardar("AUTORIZADA", "SOLICITUD", Priori, iduser);
                }
                else
                {
                    idSolicitudCompra = int.Parse(solicitudConsultar);
                    doActualizar(solicitudConsultar, "AUTORIZADA", "SOLICITUD", Priori, iduser);
                }
                // The order is fixed: the header must exist before its AutorizadaPor column is set
                // and before the quotation reads its Documento.
                actualizarEstadoCorreoSolicitud(idSolicitudCompra, "Autorizado");
                doGuardarCotizacion(frmGenerarOrdenCompra, idSolicitudCompra, observaciones);
                doGuardarOrdenCompra(frmGenerarOrdenCompra, idSolicitudCompra);                
                MessageBox.Show("Las comprar: " + idSolicitudCompra + " y su orden de compra fueron generadas exitosamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Simulates a click on the New button once both records are written.
                tsbNuevaSolicitud.PerformClick();
            }
        }

        /// <summary>
        /// Writes the status text into AutorizadaPor of the request's header. Any exception is
        /// caught and discarded, so the calling flow continues either way.
        /// </summary>
        private void actualizarEstadoCorreoSolicitud(int idSolicitud, string estatus)
        {
            try
            {
                SqlConnection consql = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                objFunciones.setUpdateQuery("[SOLICITUD_COMPRA_MAST]", "[AutorizadaPor] = '" + estatus + "'", "[IdSolicitudPresupuesto] = " + idSolicitud.ToString(), consql);
                objFuncionesConexionSQL.doCerrarConexionSQL(consql);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Inserts one CotizacionProveedor header for the request, then one CotizacionProveedor_Det
        /// row per row of the dialog's detalle table. Exceptions are caught and discarded.
        /// </summary>
        private void doGuardarCotizacion(frmGenerarSolicitudOrdenCompra objGenerarOrdenCompra, int idSolicitud, string observaciones)
        {
            try
            {
                SqlConnection consql = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                string documento = objFunciones.getSelectQueryString("[SOLICITUD_COMPRA_MAST]", "[Documento]", "[IdSolicitudPresupuesto] = " + idSolicitud.ToString(), consql);

                string provSug = objGenerarOrdenCompra.codigoProveedor;
                string prioridad = cmbPrioridad.SelectedItem.ToString();
                DateTime fechAux, fechPedido;

                fechAux = objGenerarOrdenCompra.fechaEntrega;
                fechPedido = dtpSolicitud.Value;
                decimal importeMN, importeDLR;
                int idMoneda = 0;
                decimal tipoCambio = 0;

                // Currency 1 is pesos: the pesos total goes to ImporteMN, the exchange rate is 1
                // and the currency id is 0. Any other currency is dollars, converted for
                // ImporteMN. For example, 100 dollars at 17.5 stores ImporteMN 1750, ImporteDLR
                // 100 and currency id 1.
                if (objGenerarOrdenCompra.tipoMoneda == 1)
                {
                    importeMN = objGenerarOrdenCompra.importePesos;
                    importeDLR = 0;
                    idMoneda = 0;
                    tipoCambio = 1;
                }
                else
                {
                    importeMN = (objGenerarOrdenCompra.importeDolares * objGenerarOrdenCompra.tipoCambio);
                    importeDLR = objGenerarOrdenCompra.importeDolares;
                    idMoneda = 1;
                    tipoCambio = objGenerarOrdenCompra.tipoCambio;
                }

                string tabla = "[CotizacionProveedor]";
                string campo = "[IdSolicitudPresupuesto],[Documento],[FechaPedido],[CodigoProveedor],[IdUsuario]," +
                    "[FechaAlta],[Observaciones],[Prioridad],[FechaEntrega],[ImporteMN],[ImporteDLR],[tipomoneda],[tipocambio]";
                // Text values pass through EscaparTexto and dates through formatoFechaSQL. The
                // amounts, currency id and exchange rate are appended unquoted.
                string valor = idSolicitud.ToString() + ",'" + EscaparTexto(documento) + "','" + fechPedido.ToString(formatoFechaSQL) + "','"
                    + EscaparTexto(provSug) + "'," + iduser.ToString() + ",'" + DateTime.Now.ToString(formatoFechaSQL) + "','" + EscaparTexto(observaciones) + "','" + EscaparTexto(prioridad) + "','"
                    + fechAux.ToString(formatoFechaSQL) + "'," + importeMN + "," + importeDLR + "," + idMoneda +","+ tipoCambio;

                objFunciones.setInsertQuery(tabla, campo, valor, consql);
                // The new header's id is read as the highest idCompra after the insert, and every
                // detail row below is linked to it.
                int idCompr = objFunciones.doObtenerMaximo("[CotizacionProveedor]", "[idCompra]", consql);
                tabla = "[CotizacionProveedor_Det]";
                campo = "[idCompra],[IdProducto],[Cantidad],[Descripcion],[CostoPondPeso],[Partida],[FechaEntrega],[Almacen],[DescuentoPorcentaje1],[DescuentoPorcentaje2],[DescuentoPorcentaje3],[Impuesto1Porcentaje],[Impuesto2Porcentaje] " +
                    ",[Impuesto1Importe],[Impuesto2Importe],[DescuentoImporte],[CostoPondDolar],[Categoria]";
                Decimal costo, costoPesos, imp1Importe, imp2Importe, descImporte, dcto1, dcto2, dcto3, imp1, imp2;
                dcto1 = 0;
                dcto2 = 0;
                dcto3 = 0;
                costo = 0;
                costoPesos = 0;
                imp1Importe = 0;
                imp2Importe = 0;
                descImporte = 0;
                string categ = "";

                // Columns read from detalle: 0 item, 1 product id, 3 quantity, 4 description, 5
                // unit cost, 7–9 discount percentages, 10–11 tax percentages, 12–13 tax amounts,
                // 14 discount amount. A pesos order stores the cost only as CostoPondPeso. A
                // dollar order also stores CostoPondDolar; for example, 10 at 17.5 stores 175 and
                // 10.
                for (int i = 0; i < objGenerarOrdenCompra.detalle.Rows.Count; i++)
                {
                    if (objGenerarOrdenCompra.tipoMoneda == 1)
                    {
                        costoPesos = Convert.ToDecimal(objGenerarOrdenCompra.detalle.Rows[i][5].ToString());
                        costo = 0;
                    }
                    else
                    {
                        costo = Convert.ToDecimal(objGenerarOrdenCompra.detalle.Rows[i][5].ToString());
                        costoPesos = Convert.ToDecimal(objGenerarOrdenCompra.detalle.Rows[i][5].ToString()) * tipoCambio;
                    }

                    dcto1 = Convert.ToDecimal(objGenerarOrdenCompra.detalle.Rows[i][7].ToString());
                    dcto2 = Convert.ToDecimal(objGenerarOrdenCompra.detalle.Rows[i][8].ToString());
                    dcto3 = Convert.ToDecimal(objGenerarOrdenCompra.detalle.Rows[i][9].ToString());
                    imp1 = Convert.ToDecimal(objGenerarOrdenCompra.detalle.Rows[i][10].ToString());
                    imp2 = Convert.ToDecimal(objGenerarOrdenCompra.detalle.Rows[i][11].ToString());
                    imp1Importe = Convert.ToDecimal(objGenerarOrdenCompra.detalle.Rows[i][12].ToString());
                    imp2Importe = Convert.ToDecimal(objGenerarOrdenCompra.detalle.Rows[i][13].ToString());
                    descImporte = Convert.ToDecimal(objGenerarOrdenCompra.detalle.Rows[i][14].ToString());

                    // Category is looked up in PRODUCTO for each line, one query per row.
                    categ = objFunciones.getSelectQueryString("[PRODUCTO]", "Categoria", "IdProducto = '" + EscaparTexto(objGenerarOrdenCompra.detalle.Rows[i][1].ToString()) + "'", consql);
                    valor = idCompr.ToString() + ",'" + EscaparTexto(objGenerarOrdenCompra.detalle.Rows[i][1].ToString()) + "'," + Convert.ToDecimal(objGenerarOrdenCompra.detalle.Rows[i][3].ToString()) + ",'" +
                            EscaparTexto(objGenerarOrdenCompra.detalle.Rows[i][4].ToString()) + "'," + costoPesos.ToString() + ",'" + EscaparTexto(objGenerarOrdenCompra.detalle.Rows[i][0].ToString()) + "','" +
                            objGenerarOrdenCompra.fechaEntrega.ToString(formatoFechaSQL) + "','" + EscaparTexto(objGenerarOrdenCompra.codigoAlmacen) + "'," + dcto1 + "," + dcto2 + "," + dcto3 + "," + imp1 + "," + imp2 + "," +
                            imp1Importe + "," + imp2Importe + "," + descImporte + "," + costo + ",'" + EscaparTexto(categ) + "'";

                    objFunciones.setInsertQuery(tabla, campo, valor, consql);
                }
                objFuncionesConexionSQL.doCerrarConexionSQL(consql);
            }
            catch (Exception)
            {
            }
        }

        private static string EscaparTexto(string texto)
        {
            // Doubling each single quote keeps it literal inside a quoted SQL value; for example,
            // it's becomes it''s. Null becomes an empty string.
            return texto == null ? "" : texto.Replace("'", "''");
        }
    }
}
