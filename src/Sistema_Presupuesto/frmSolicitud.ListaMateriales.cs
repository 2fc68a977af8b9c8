/*
 * Manages the item grid dgLista of the material request form. Lines can be added or edited from
 * the entry controls, imported from a two-column spreadsheet or a commercial document, or deleted,
 * and the request can be saved and checked against the budget. All of these share one column
 * layout: 0 row number, 1 type text, 2 code, 3 description, 4 quantity, 5 unit text, 6 unit id, 7
 * observations, 8 empty, 9 zero, 10 product value. The form fields modMov and inicioVent choose
 * between insert and edit mode and control whether the authorize button shows. Each database call
 * opens its own connection through the shared helper objects and then closes it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows;
using Sistema_Presupuesto;
using Sistema_Presupuesto.Properties;
using Sistema_Presupuesto.Lib.FunctionProyecto;
using OfficeOpenXml;

namespace Sistema_Presupuesto
{
    public partial class frmSolicitud : Form
    {
        /// <summary>
        /// Adds a grid line, or overwrites the current one when modMov is true. It then clears the
        /// entry controls and shows the print, save and quote buttons. If a required field is
        /// blank, a warning is shown instead and the grid is left unchanged.
        /// </summary>
        private void btnAgregar_Click(object sender, EventArgs e)
        {
            bool flag = false;
            #region doInsert
            // Insert mode. Type "D" rows are free-description lines; any other type must come from
            // the product combo.
            if (!modMov == true)
            {
                bool cancelarGDoc = false;
                guardarDoc = false;

                if (cbTipo.Text == String.Empty)
                {
                    flag = true;
                }
                else
                {
                    // A "D" line takes its code from codGen and its unit from the free-text
                    // txtUnidad. It writes the literal "D" in column 6 and 0 in column 10, because
                    // there is no catalog unit or product.
                    if (cbTipo.SelectedValue.ToString().Equals("D"))
                    {
                        if (txtDescripcion.Text == String.Empty || txtUnidad.Text == String.Empty)
                        {
                            flag = true;
                        }
                        else
                        {
                            this.dgLista.Rows.Add(this.dgLista.Rows.Count + 1
                                , this.cbTipo.Text
                                , this.codGen
                                , this.txtDescripcion.Text
                                , this.txtCantidad.Text
                                , this.txtUnidad.Text
                                , "D"
                                , this.rtbObservacionesP.Text, "", 0, 0);
                        }
                    }
                    else
                    {
                        // Catalog lines need a product, a selected unit, a quantity and a
                        // department. Here the unit is checked through SelectedValue, so typed
                        // text that matches no item still counts as missing.
                        if (cbProducto.Text == String.Empty || cmbUm.SelectedValue == null || txtCantidad.Text == String.Empty
                            || cbDepartamento.Text == String.Empty)
                        {
                            flag = true;
                        }
                        else
                        {
                            // The product combo text is expected as "code|name". Piece 0 goes to
                            // column 2, piece 1 to column 3, and the combo's SelectedValue goes to
                            // column 10.
                            string[] camp = this.cbProducto.Text.Split('|');
                            if (cancelarGDoc == false)
                            {
                                this.dgLista.Rows.Add(this.dgLista.Rows.Count + 1
                                , this.cbTipo.Text
                                , camp[0]
                                , camp[1]
                                , this.txtCantidad.Text
                                , this.cmbUm.Text
                                , this.cmbUm.SelectedValue.ToString()
                                , this.rtbObservacionesP.Text, "", 0, this.cbProducto.SelectedValue.ToString());
                            }
                        }
                    }
                }

                if (cancelarGDoc == false)
                {
                    // On failure the entry controls keep what the user typed so it can be
                    // corrected. The delete button is disabled only if the grid is still empty.
                    if (flag == true)
                    {
                        MessageBox.Show("Debe llenar los campos obligatorios: [TIPO, PRODUCTO, UNIDAD DE MEDIDA, CANTIDAD, UNIDAD Y DEPARTAMENTO]", "Solicitud de material", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        if (dgLista.Rows.Count == 0)
                        {
                            btnEliminar.Enabled = false;
                        }
                    }
                    else
                    {
                        // After a successful add the inputs are cleared for the next line. The
                        // authorize button is hidden because the request content has changed.
                        cbProducto.Text = "";
                        cbTipo.Text = "";
                        txtCantidad.Text = "";
                        txtUnidad.Text = "";
                        rtbObservacionesP.Text = "";
                        txtDescripcion.Text = "";
                        tsbImprimirSolicitud.Visible = true;
                        tsbAutorizarSolicitud.Visible = false;
                        tsbGuardarSolicitud.Visible = true;
                        tsbCrearCotizacion.Visible = true;
                        btnEliminar.Enabled = true;
                        this.btnBuscar.Focus();
                    }
                }
            }
            #endregion
            else
            {
                #region doUpdate
                // Edit mode uses the same rules as insert. Here the unit is checked through
                // cmbUm.Text rather than SelectedValue.
                if (cbTipo.Text != String.Empty)
                {
                    if (cbTipo.SelectedValue.ToString().Equals("D"))
                    {
                        if (txtDescripcion.Text != String.Empty && txtUnidad.Text != String.Empty)
                        {
                            flag = false;
                        }
                        else
                        {
                            flag = true;
                        }
                    }
                    else
                    {
                        if (cbProducto.Text != String.Empty && cmbUm.Text != String.Empty && txtCantidad.Text != String.Empty
                        && cbDepartamento.Text != String.Empty)
                        {
                            flag = false;
                        }
                        else
                        {
                            flag = true;
                        }
                    }

                }
                else { flag = true; }
                if (!flag)
                {
                    string[] campos;
                    string campos1 = "";
                    string campos2 = "";
                    string campos3 = "";

                    // Builds the values for the edited row. For a "D" line, columns 6 and 10 both
                    // become "D". For a catalog line they become the unit id and the product
                    // value.
                    if (cbTipo.SelectedValue.ToString().Equals("D"))
                    {
                        campos = new string[2];
                        campos[0] = codGen;
                        campos[1] = txtDescripcion.Text;
                        campos1 = txtUnidad.Text;
                        campos2 = "D";
                        campos3 = "D";
                    }
                    else {
                        campos = cbProducto.Text.Split('|');
                        campos1 = cmbUm.Text;
                        campos2 = cmbUm.SelectedValue.ToString();
                        campos3 = cbProducto.SelectedValue.ToString();
                    }

                    // Only columns 1 to 7 and 10 of the current row are overwritten. The row
                    // number in column 0 and the placeholders in 8 and 9 keep their values.
                    this.dgLista.Rows[this.dgLista.CurrentRow.Index].Cells[1].Value = this.cbTipo.Text;
                    this.dgLista.Rows[this.dgLista.CurrentRow.Index].Cells[2].Value = campos[0];
                    this.dgLista.Rows[this.dgLista.CurrentRow.Index].Cells[3].Value = campos[1];
                    this.dgLista.Rows[this.dgLista.CurrentRow.Index].Cells[4].Value = this.txtCantidad.Text;
                    this.dgLista.Rows[this.dgLista.CurrentRow.Index].Cells[5].Value = campos1;
                    this.dgLista.Rows[this.dgLista.CurrentRow.Index].Cells[6].Value = campos2;
                    this.dgLista.Rows[this.dgLista.CurrentRow.Index].Cells[7].Value = this.rtbObservacionesP.Text;

                    this.dgLista.Rows[this.dgLista.CurrentRow.Index].Cells[10].Value = campos3;

                    cbProducto.Text = "";
                    cbTipo.Text = "";
                    txtCantidad.Text = "";
                    txtUnidad.Text = "";
                    rtbObservacionesP.Text = "";
                    txtDescripcion.Text = "";

                    tsbImprimirSolicitud.Visible = true;
                    tsbAutorizarSolicitud.Visible = false;
                    tsbGuardarSolicitud.Visible = true;
                    tsbCrearCotizacion.Visible = true;
                    btnEliminar.Enabled = true;
                    tsbRevPres.Visible = btnPresActivo;
                    dgLista.Enabled = true;
                    // Leaves edit mode and restores the add icon, so the next click inserts again.
                    // The grid is enabled again for selection.
                    modMov = false;
                    btnAgregar.Image = Properties.Resources.contenidoAgregar;
                    this.btnBuscar.Focus();
                }
                else
                {
                    MessageBox.Show("Debe llenar los campos obligatorios: [TIPO, PRODUCTO, UNIDAD DE MEDIDA, CANTIDAD, UNIDAD Y DEPARTAMENTO]", "Solicitud de material", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                #endregion
            }
            // Consolidation only makes sense with at least two lines. The button is not hidden
            // again when the count drops.
            if (this.dgLista.Rows.Count > 1)
            {
                tsbConsolidar.Visible = true;
            }
        }

        /// <summary>
        /// Returns true on the first grid row whose code in column 2 equals codProd. When
        /// actManejoPresProy is 1 and the project has movements (proyTieneMov &gt; 0), the unit id
        /// in column 6 must also equal idUM. Example: a row with code 100 and unit 5 counts as a
        /// repeat of (100, 7) only when project movements are not considered.
        /// </summary>
        private bool validarProductoRepetido(DataGridView dgv, string codProd, string idUM)
        {
            if (dgv.Rows.Count > 0)
            {
                foreach (DataGridViewRow dr in dgv.Rows)
                {
                    if (actManejoPresProy == 1)
                    {
                        if (proyTieneMov > 0)
                        {
                            //si el proyecto tiene movimientos, se genera la validación por código y unidad de medida
                            if (dr.Cells[2].Value.ToString().Equals(codProd) && dr.Cells[6].Value.ToString().Equals(idUM))
                            {
                                return true;
                            }
                        }
                        else
                        {
                            //si el proyecto no tiene movimientos, se genera la validación solo por código de producto
                            if (dr.Cells[2].Value.ToString().Equals(codProd))
                            {
                                return true;
                            }
                        }
                    }
                    else
                    {
                        if (dr.Cells[2].Value.ToString().Equals(codProd))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Changing the request date, priority or observations after the form has loaded
        /// (inicioVent) hides the authorize button, so an edited request is not authorized as it
        /// was.
        /// </summary>
        private void dtpSolicitud_ValueChanged(object sender, EventArgs e)
        {
            if (inicioVent == true && tsbAutorizarSolicitud.Visible == true)
            {
                tsbAutorizarSolicitud.Visible = false;
            }
        }

        private void cmbPrioridad_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (inicioVent == true && tsbAutorizarSolicitud.Visible == true)
            {
                tsbAutorizarSolicitud.Visible = false;
            }
        }

        private void rtxtObservacionesS_TextChanged(object sender, EventArgs e)
        {
            if (inicioVent == true && tsbAutorizarSolicitud.Visible == true)
            {
                tsbAutorizarSolicitud.Visible = false;
            }
        }

        /// <summary>
        /// Imports spreadsheet rows, with column 0 as product code and column 1 as quantity, into
        /// the grid as catalog lines. It makes one product query for all valid codes. Codes that
        /// are not found are collected into faltan and passed to crearDocTempProd.
        /// </summary>
        private void pasarADGV(DataTable dt, DataGridView dGV)
        {
            double num = 0.0;
            bool existe = false;
            string cad = "";

            string faltan = "";
            foreach (DataRow drDatosArch in dt.Rows)
            {
                // A file row is used in the query only if both cells are non-blank and the
                // quantity parses as a double. Other rows are still visited in the second pass and
                // end up in faltan.
                if (!drDatosArch[0].ToString().Trim().Equals("") && !drDatosArch[1].ToString().Trim().Equals("") && Double.TryParse(drDatosArch[1].ToString(), out num))
                {
                    // Each code is quoted for the SQL IN list with single quotes doubled. For
                    // example, A1 and O'B give 'A1','O''B',, and the trailing comma is trimmed
                    // before the query.
                    cad += @"'" + drDatosArch[0].ToString().Trim().Replace("'", "''") + @"',";
                }
            }
            if (!cad.Equals(""))
            {
                clsFuncionesConexionSQL objConexion = new clsFuncionesConexionSQL();
                clsFunciones objFunc = new clsFunciones();
                SqlConnection cnn = objConexion.doConexionSQLContabilidad(empresa);
                cad = cad.TrimEnd(',');
                // Joins each product to its own unit. When the product has no unit, ISNULL makes
                // the join condition true for every unit row, so that product can come back
                // several times.
                DataTable dtBusqProd = objFunc.getSelectQueryBusquedaGrid("PRODUCTOS P inner join UNIDAD_MEDIDA U on U.CLAVE = ISNULL(P.CLAVE_UNI_MED, U.CLAVE)", "P.Producto, P.NOMBRE, U.CLAVE, U.DESCRIPCION, P.Producto", "P.Producto IN (" + cad + ") order by P.Producto", cnn);
                objConexion.doCerrarConexionSQL(cnn);
                if (dtBusqProd != null && dtBusqProd.Rows.Count > 0)
                {
                    foreach (DataRow drx in dt.Rows)
                    {
                        foreach (DataRow dr in dtBusqProd.Rows)
                        {
                            // Only the first result row whose code matches is used, because of the
                            // break. So each file row adds at most one grid line with type "D",
                            // the file quantity, the catalog name, the unit description and the
                            // unit key.
                            if (drx[0].ToString().Trim().Equals(dr[0].ToString().Trim()))
                            {
                                dGV.Rows.Add(dGV.Rows.Count + 1, "D", drx[0].ToString().Trim(),
                                    dr[1].ToString().Trim(), drx[1].ToString().Trim(),
                                    dr[3].ToString().Trim(), dr[2].ToString().Trim(), "", "", 0, dr[4].ToString().Trim());
                                existe = true;
                                break;
                            }
                            else { existe = false; }
                        }
                        // existe reflects only the last comparison made for this file row, which
                        // is true only when the loop ended on a match.
                        if (!existe)
                        {
                            faltan = faltan + drx[0].ToString().Trim() + @", ";
                        }
                    }
                    if (!faltan.Equals(""))
                    {
                        // Removes just the final character, which is the trailing space. The list
                        // of missing codes therefore still ends with a comma when passed on.
                        faltan = faltan.Substring(0, faltan.Length - 1);
                        if (!crearDocTempProd(faltan))
                        {
                            MessageBox.Show("Error al generar documento temporal, elementos no representados: " + faltan);
                        }
                    }
                    // Runs whenever at least one product was found, even if some codes were
                    // missing. The save and print buttons become available for the imported lines.
                    guardarDoc = false;
                    tsbGuardarSolicitud.Visible = true;
                    btnEliminar.Enabled = true;
                    tsbImprimirSolicitud.Visible = true;
                    this.btnBuscar.Focus();
                }
                else
                {
                    MessageBox.Show("No se encontró ningún producto existente");
                }
            }
            else
            {
                MessageBox.Show("No se encontraron datos válidos en el archivo");
            }
        }

        /// <summary>
        /// Opens the attached document in the PDF viewer dialog. rutaDocumentos must be non-empty
        /// and an existing folder, and the file ArchDirectTemp must exist inside it. The path is
        /// joined with a backslash.
        /// </summary>
        private void btnVerPDF_Click(object sender, EventArgs e)
        {
            if (!rutaDocumentos.Equals("") && Directory.Exists(rutaDocumentos))
            {
                if (File.Exists(rutaDocumentos + @"\" + this.ArchDirectTemp))
                {
                    FrmVerPDF fDoc = new FrmVerPDF();
                    fDoc.rutaDocPDF = rutaDocumentos + @"\" + this.ArchDirectTemp;
                    fDoc.ShowDialog();
                }
                else { MessageBox.Show("El archivo no existe", "Solicitud de material", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
            }
            else { MessageBox.Show("No se ha definido la ruta del documento", "Solicitud de material", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
        }

        /// <summary>
        /// Removes the current grid row. When the grid ends up empty, saving, printing and deleting
        /// are turned off. Row numbers in column 0 of the remaining rows are not renumbered.
        /// </summary>
        private void tsmiBorrar_Click(object sender, EventArgs e)
        {
            if (dgLista.Rows.Count == 0)
            {
                tsbGuardarSolicitud.Visible = false;
                tsbImprimirSolicitud.Visible = false;
                MessageBox.Show("La cuadricula no contiene datos", "Solicitud de material", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                dgLista.Rows.RemoveAt(this.dgLista.CurrentRow.Index);
                dgLista.Update();
                dgLista.Refresh();
                if (dgLista.Rows.Count == 0)
                {
                    tsbGuardarSolicitud.Visible = false;
                    tsbImprimirSolicitud.Visible = false;
                    btnEliminar.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Saves the request with status "P", status code "E.33" and the selected priority. Each
        /// path then runs setUpdateQuery on flag_autorizado for the new iddocto. The success
        /// message is shown on every path.
        /// </summary>
        private void tsmiGuardar_Click(object sender, EventArgs e)
        {
            string status = "P";
            string codEstatus = "E.33";
            string codPriori = cmbPrioridad.SelectedItem.ToString();
            int numDoc = 0;

            // When authorization is required, an authorized user saves under their own id. Anyone
            // else saves with user 0 and goes to the authorization dialog.
            if (getRequiereAutorizacion())
            {
                if (getUsuarioAutorizado(iduser))
                {
                    numDoc = doGuardar(status, codEstatus, codPriori, iduser);
                    SqlConnection cnn = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    objFunciones.setUpdateQuery("flag_autorizado", "td_docs", "iddocto = " + numDoc.ToString(), cnn);
                    objFuncionesConexionSQL.doCerrarConexionSQL(cnn);
                }
                else
                {
                    // The department id is looked up by the department name in cbDepartamento,
                    // with quotes doubled. It is passed to frmRequiereAutorizacion together with
                    // the document number.
                    numDoc = doGuardar(status, codEstatus, codPriori, 0);
                    SqlConnection cnn = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    objFunciones.setUpdateQuery("flag_autorizado", "td_docs", "iddocto = " + numDoc.ToString(), cnn);
                    objFuncionesConexionSQL.doCerrarConexionSQL(cnn);
                    SqlConnection cnn1 = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    int depId = objFunciones.getSelectQueryId("[dbo].[tr_proy_depts_user]", "Primary_Key", "department = '" + cbDepartamento.Text.Replace("'", "''") + "'", cnn1);
                    objFuncionesConexionSQL.doCerrarConexionSQL(cnn1);
                    // The authorization dialog opens only when existeFirma is set. Otherwise the
                    // document stays saved with user 0 and no dialog appears.
                    if (existeFirma)
                    {
                        frmRequiereAutorizacion func = new frmRequiereAutorizacion(empresa, numDoc, codEstatus, codPriori, depId);
                        func.ShowDialog();
                    }
                }
            }
            else
            {
                numDoc = doGuardar(status, codEstatus, codPriori, iduser);
                SqlConnection cnn = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                objFunciones.setUpdateQuery("flag_autorizado", "td_docs", "iddocto = " + numDoc.ToString(), cnn);
                objFuncionesConexionSQL.doCerrarConexionSQL(cnn);
            }
            // The message is shown regardless of the doGuardar result.
            MessageBox.Show("Se guardó correctamente el documento.", "Solicitud de material", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void tsmiCerrar_Click(object sender, EventArgs e)
        {
            // Rows are cleared before closing, so the grid holds no lines during the form's
            // closing handling.
            this.dgLista.Rows.Clear();
            this.Close();
        }

        /// <summary>
        /// Picks the budget check. The classification-based project check is used when project
        /// budget handling and classification use are both on, presClas is set and a real
        /// classification (not "D") is selected. Otherwise it checks the current calendar year's
        /// budget for the selected department.
        /// </summary>
        private void tsbRevPres_Click(object sender, EventArgs e)
        {
            if (dgLista.Rows.Count > 0)
            {
                if (actManejoPresProy != 0 && usarClasPres != 0 && presClas && !idClasSelec.Equals("D"))
                {
                    procesarPresupuestoProyClas(this.idProy.ToString(), idClasSelec, true, dgLista);
                }
                else
                {
                    // The year comes from today's date, not from the request date picker.
                    string anio = DateTime.Today.Year.ToString();
                    if (existePresupuesto(anio))
                    {
                        procesarPresupuesto(anio, cbDepartamento.SelectedValue.ToString(), dgLista);
                    }
                }
            }
            else
            {
                MessageBox.Show("No existen movimientos a procesar", "Administración de Proyectos.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Reads a spreadsheet chosen by the user. An empty path means nothing was chosen. Only a
        /// non-empty table with exactly two columns, code and quantity, is passed to pasarADGV.
        /// </summary>
        private void tdmiDocExcel_Click(object sender, EventArgs e)
        {
            string ruta = "";
            ruta = obtenerArchivo();
            if (!ruta.Equals(""))
            {
                DataTable dtDatosArchivo = procesarArch(ruta);
                if (dtDatosArchivo != null && dtDatosArchivo.Rows.Count > 0 && dtDatosArchivo.Columns.Count == 2)
                {
                    pasarADGV(dtDatosArchivo, dgLista);
                    if (this.dgLista.Rows.Count > 0)
                    {
                        tsbCrearCotizacion.Visible = true;
                    }
                }
                else
                {
                    MessageBox.Show("El archivo seleccionado no cuenta con la información necesaria (Vacío, faltan columnas o con más de dos columnas)");
                }

            }
        }

        /// <summary>
        /// Opens the commercial document import dialog and appends the returned movements to the
        /// grid, with the column order remapped as commented below.
        /// </summary>
        private void tsmiDocComercial_Click(object sender, EventArgs e)
        {
            frmImportarDocComercial frmDocCom = new frmImportarDocComercial(empresa, formatoFechaSQL, iduser);
            frmDocCom.ShowDialog();
            // The document id and movement table are copied from the dialog before Dispose.
            this.idDocCom = frmDocCom.idDoc;
            this.dtTempMovCom = frmDocCom.dtMovComTem;
            frmDocCom.Dispose();

            if (this.dtTempMovCom != null && this.dtTempMovCom.Rows.Count > 0)
            {
                foreach (DataRow dr in this.dtTempMovCom.Rows)
                {
                    //codigo, tipo, concepto, cantidad, um, idum, observaciones
                    this.dgLista.Rows.Add(this.dgLista.Rows.Count + 1,
                                          dr[2].ToString(), //tipo
                                          dr[0].ToString(), //codigo
                                          dr[1].ToString(), //concepto
                                          dr[3].ToString(), //cantidad
                                          dr[4].ToString(), //um
                                          dr[5].ToString(), //idum
                                          dr[6].ToString(), //observaciones
                                          "", 0,
                                          dr[7].ToString()); //idConc
                }

                if (this.dgLista.Rows.Count > 0)
                {
                    tsbCrearCotizacion.Visible = true;
                }
                btnEliminar.Enabled = true;
                tsbGuardarSolicitud.Visible = true;

                // The menu entry is hidden once rows have been imported, so this entry cannot add
                // a second set while hidden.
                this.tsmiDocComercial.Visible = false;
            }
        }

        //metodos
        private bool existePresupuesto(string anio)
        {
            // Returns false and warns the user when getSelectQueryInt yields 0 for the year, which
            // is taken to mean no budget row. The connection is closed on both paths before
            // returning.
            SqlConnection cnn = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            if (objFunciones.getSelectQueryInt("tr_bancos_presupuesto", "presupuesto_id", "presupuesto_anio = " + anio, cnn) == 0)
            {
                objFuncionesConexionSQL.doCerrarConexionSQL(cnn);
                MessageBox.Show("No existe presupuesto para el año " + anio + ". Verificar con su administrador.", "Administracion de Proyectos", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            else
            {
                objFuncionesConexionSQL.doCerrarConexionSQL(cnn);
                return true;
            }
        }

        /// <summary>
        /// Compares a project classification's budget (montoTotReq) with what is already captured
        /// plus the estimated cost of the grid lines. Returns false and warns when the total
        /// exceeds the budget, otherwise returns true. When there are no acquisition rows for the
        /// grid's products, it returns true without any message.
        /// </summary>
        private bool procesarPresupuestoProyClas(string idProy, string idClasSelec, bool mostrarMens, DataGridView dgvMovs)
        {
            double montoPres = 0;
            double totalFProveedor = 0;
            double totalActProyecto = 0;
            string filtroCods = "";
            string estatus = "OK";
            string clasTotales, clasTotalesAdq;
            DataTable dtMovFacPro = null;
            DataTable dtPreciosCat = null;

            SqlConnection cnn = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            // clasTotales and clasTotalesAdq are used only as labels in the message text.
            clasTotales = objFunciones.getSelectQueryString("tr_proycat_prescakeyid", "idCatConstantesG", "clasTotales = 1 and idproy = " + idClasSelec, cnn);
            clasTotalesAdq = objFunciones.getSelectQueryString("tr_productos_clas_cons_es", "idProdClasCons", "cod = " + idClasSelec, cnn);
            montoPres = objFunciones.getSelectQueryDouble("tr_proycat_prescakeyid", "montoTotReq", "idproy = " + idProy + " AND idCatConstantesG = " + idClasSelec, cnn);

            int numRegs = dgvMovs.Rows.Count;
            int numCols = dgvMovs.Columns.Count;
            foreach (DataGridViewRow dghv in dgvMovs.Rows)
            {
                if (dghv.Cells["cod_prod"].Value != null && !dghv.Cells["cod_prod"].Value.Equals(""))
                {
                    long codProdNum;
                    // Only codes that parse as whole numbers in invariant culture go into the
                    // filter, rewritten from the parsed value. For example, "0012", "ABC" and "7"
                    // give "12, 7, ", and non-numeric codes are ignored for the budget.
                    if (long.TryParse(dghv.Cells["cod_prod"].Value.ToString().Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out codProdNum))
                    {
                        filtroCods = filtroCods + codProdNum.ToString(CultureInfo.InvariantCulture) + @", ";
                    }
                }
            }
            if (filtroCods.Length > 0)
            {
                // Removes the trailing ", " before building the IN list.
                filtroCods = filtroCods.Substring(0, filtroCods.Length - 2);
                dtPreciosCat = objFunciones.getSelectQueryBusquedaGrid("tr_productos_precios_es", "idProducto, precioPromedPond", "idProducto in (" + filtroCods + @")", cnn);
                dtMovFacPro = objFunciones.getSelectQueryBusquedaGrid("tr_pedods_proy_adq",
                    "idProducto, cantAdq, idpedCompD, ISNULL(idfacdocdet,0) idfacdocdet", "idProducto in (" + filtroCods + @")", cnn);
            }
            // If the acquisitions query returned nothing, it is run once more with the same
            // filter.
            if (dtMovFacPro == null || dtMovFacPro.Rows.Count == 0)
            {
                if (filtroCods.Length > 0)
                {
                    dtMovFacPro = objFunciones.getSelectQueryBusquedaGrid("tr_pedods_proy_adq",
                    "idProducto, cantAdq, idpedCompD, ISNULL(idfacdocdet,0) idfacdocdet", "idProducto in (" + filtroCods + @")", cnn);
                }
            }

            if (dtMovFacPro != null && dtMovFacPro.Rows.Count > 0)
            {
                int posPAct = 0;
                int idFactdt = 0;
                double totProd = 0;
                bool cantS = false;
                string codAct = "";
                // Walks the price rows and acquisition rows in step from posPAct. This assumes
                // both tables list products in the same order. A price row only consumes the
                // consecutive acquisition rows that match its product.
                foreach (DataRow dr in dtPreciosCat.Rows)
                {
                    //Ciclo para buscar el precio unitario correspondiente al producto en cada uno de los query realizados. 
                    for (int i = posPAct; i < dtMovFacPro.Rows.Count; i++)
                    {
                        // For each matching acquisition row, idFactdt takes its third column
                        // (idpedCompD), so only the last match is kept. codAct takes the price
                        // row's second column (precioPromedPond).
                        if (dr[0].ToString().Equals(dtMovFacPro.Rows[i][0].ToString()))
                        {
                            idFactdt = int.Parse(dtMovFacPro.Rows[i][2].ToString());
                            codAct = dr[1].ToString();
                            if (!cantS)
                            {
                                foreach (DataGridViewRow dghv in dgvMovs.Rows)
                                {
                                    // Sums the grid quantities in column 4 of rows whose code in
                                    // column 2 equals codAct. This happens once per price row,
                                    // guarded by cantS.
                                    if (dghv.Cells[2].Value.ToString().Equals(codAct))
                                    {
                                        totProd += double.Parse(dghv.Cells[4].Value.ToString());
                                    }
                                }
                                cantS = true;
                            }
                            // Each matching row adds cantAdq times that quantity. For example,
                            // cantAdq 2 and 3 with totProd 4 give 8 + 12 = 20.
                            totalActProyecto += double.Parse(dtMovFacPro.Rows[i][1].ToString()) * totProd;
                        }
                        else
                        {
                            // The first non-matching row ends this price row's scan without
                            // advancing posPAct, so the next price row starts there.
                            break;
                        }
                        posPAct++;
                    }
                    // The accumulated amount is divided by the last idFactdt. Continuing the
                    // example, 20 / 5 adds 4 to totalFProveedor. Price rows with no positive
                    // amount or id add nothing.
                    if (totalActProyecto > 0 && idFactdt > 0)
                    {
                        totalFProveedor += totalActProyecto / idFactdt;
                    }

                    // Resets the per-product accumulators before the next price row.
                    codAct = "";
                    totProd = 0.0;
                    totalActProyecto = 0;
                    idFactdt = 0;
                    cantS = false;
                }

                double totYaexistCap = objFunciones.getSelectQueryDouble("tr_proy_precioskey", "pCapturado", "idProy = " + idProy + " AND idProdClasCons = " + idClasSelec, cnn);
                // Available budget is the budget minus the amount already captured minus this
                // request. For example, 1000 − 700 − 400 = −300, which sets estatus to ERROR in
                // the message.
                double montoPresupDisp = montoPres - totYaexistCap - totalFProveedor;
                if (montoPresupDisp < 0) { estatus = "ERROR"; }

                string mensaje = @"Proyecto: " + this.txtCodProy.Text + @", " + clasTotales + @"-" + clasTotalesAdq +
                    @". Monto presupuesto : " + montoPres.ToString("C") + @". Pedido mas factura proveed(" + totYaexistCap.ToString("C") +
                    @"). Solicitud de material: " + totalFProveedor.ToString("C") + @", " + estatus + montoPresupDisp.ToString("C");

                //revision
                totalFProveedor += totYaexistCap;
                // The request plus the captured amount must not exceed the budget. An equal amount
                // passes. In the example above, 1100 > 1000, so the method warns and returns
                // false.
                if (totalFProveedor > montoPres)
                {
                    MessageBox.Show(@"El costo del producto por proyecto rebasa el monto presupuestado." + mensaje, "Administracion de Proyectos", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                else
                {
                    if (mostrarMens)
                    {

                        MessageBox.Show(@"Resultado presupuesto: " + mensaje, @"Administracion de Proyectos", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }

            // The connection is closed here, after the acquisition checks, when the method returns
            // true.
            objFuncionesConexionSQL.doCerrarConexionSQL(cnn);
            return true;
        }
    }
}
