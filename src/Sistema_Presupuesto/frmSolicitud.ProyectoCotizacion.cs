/*
 * Ties a purchase request to a project and checks the request against that project's budget, then
 * saves it, gets it authorized and can turn it into a quotation. Choosing a project in
 * btnProyecto_Click reads its type into tipoProy. For type 1 it loads the budgeted products into
 * dtTempMovPres. For type 2 it checks that the chosen classification exists in the project budget.
 * Quantities typed in txtCantidad, and the rows held in dgLista, are compared with the budgeted
 * quantity minus what the grid already uses, and mensajePresProy offers a budget review.
 * INSERT_Solicitud runs those checks, saves or updates the request and gets it authorized. When
 * createCotizacion is set and the request ends up authorized, it also creates the quotation and
 * opens it. The shared form fields idProy, tipoProy, proyTieneMov, actManejoPresProy and
 * dtTempMovPres carry state between these steps, so a project must be chosen before quantities are
 * validated.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.Diagnostics;

namespace Sistema_Presupuesto
{
    public partial class frmSolicitud : Form
    {
        /// <summary>
        /// Holds the actManejoPresProy value that was saved when a validated project set it to 0.
        /// The next btnProyecto_Click puts it back before the new lookup. It stays null until a
        /// validated project has been chosen.
        /// </summary>
        private int? actManejoPresProyTemp;

        /// <summary>
        /// @since 22/11/2018
        /// </summary>
        private void cargarProductoPredProy()
        {            
            // One connection serves both queries and is closed after the type 1 load, whatever the
            // type.
            SqlConnection objSQLConn = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa); ;
            // Reads the project's idpreTipoConexion into the shared tipoProy field; the filter is
            // built by joining idProy into the text.
            tipoProy = objFunciones.getSelectQueryInt("tbPreProyectos WITH(NOLOCK)", "idpreTipoConexion", "idPreProyecto = " + idProy, objSQLConn);
            // For type 1, dtTempMovPres gets product id, unit id and budgeted quantity in that
            // column order. validarPendiente and txtCantidad_Validating read these columns by
            // position 0, 1 and 2, so the column list must keep this order.
            if(tipoProy == 1)//solo si el proyecto es de tipo 1
            {
                //se obtiene los productos del proyecto
                dtTempMovPres = objFunciones.getSelectQueryBusquedaGrid("tbPreMovimientosPresupuesto WITH(NOLOCK)", "tbPreMovimientosPresupuesto.idproducto, tbPreMovimientosPresupuesto.idumMedida, tbPreMovimientosPresupuesto.numCantidadGeneral", "tbPreMovimientosPresupuesto.idPreProyecto = " + idProy + "ORDER BY tbPreMovimientosPresupuesto.fechaRevisionPlaneacion, tbPreMovimientosPresupuesto.idPreTipoMovCambioPartida ASC", objSQLConn);
            }
            // The connection is closed here, before any message box is shown.
            objFuncionesConexionSQL.doCerrarConexionSQL(objSQLConn);
            // A null table and an empty table both count as "no products". Only a table with rows
            // goes on to refresh the product type choices.
            if(dtTempMovPres == null || (dtTempMovPres != null && dtTempMovPres.Rows.Count == 0))
            {
                MessageBox.Show("No se encontraron productos.", "Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Refreshes the product type choices now that the project's budgeted products are
                // loaded.
                llenarTiposProducto();
            }
        }

        /// <summary>
        /// Offers a review of the project budget. On Yes it opens frmCompCot modally with the
        /// project id, a new connection and mode 2. Callers never look at the answer; whether the
        /// entry is blocked depends only on noIgnorarPresProy.
        /// </summary>
        private void mensajePresProy()
        {
            // The Yes/No answer decides only whether the review form opens.
            DialogResult dialogResult = MessageBox.Show("Revisar presupuesto del proyecto, ¿Desea revisarlo?", "Sistema", MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.Yes)
            {
                SqlConnection sqlConn = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);//base de datos de COntabilidad
                // The connection is handed to the review form, so it stays open for the whole
                // modal dialog.
                frmCompCot frmProy = new frmCompCot(idProy, sqlConn, 2);
                frmProy.ShowDialog();
                // Closed only after ShowDialog returns, once the review form no longer uses it.
                objFuncionesConexionSQL.doCerrarConexionSQL(sqlConn);
            }
        }

        /// <summary>
        /// Metodo que se encarga de calcular las cantidades de productos agregados en el panel de solicitud
        /// </summary>
        /// <param name="idProducto"></param>
        /// <param name="idUM"></param>
        /// <returns></returns>
        private double calcularProductosDGV(String idProducto, String idUM)
        {
            // Sums column 4 (quantity) of every grid row whose column 10 matches the product id
            // and whose column 6 matches the unit id, compared as strings. Example: rows (product
            // 12, unit 3, 5), (12, 3, 2.5) and (12, 7, 4) give 7.5 for product 12 with unit 3. An
            // empty grid gives 0.
            double totCantidades = 0;
            // A null grid or one with no rows returns 0 without looping.
            if (dgLista != null && dgLista.Rows.Count > 0)
            {
                foreach (DataGridViewRow dgvRow in dgLista.Rows)
                {
                    // Cells 10 and 6 must hold values, because ToString is called on them
                    // directly.
                    if (dgvRow.Cells[10].Value.ToString().Equals(idProducto) && dgvRow.Cells[6].Value.ToString().Equals(idUM))
                    {
                        // The quantity text is parsed with the current culture's number format.
                        totCantidades += Double.Parse(dgvRow.Cells[4].Value.ToString());
                    }
                }
            }
            return totCantidades;
        }

         /// <summary>
         /// metodo que realiza la busqueda del proyecto
         /// @version 7.0.2
         /// @since 22/11/2018
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
        private void btnProyecto_Click(object sender, EventArgs e)
        {
            // Puts back the budget setting that an earlier validated project set to 0, so that 0
            // only holds for the selection that caused it.
            if (actManejoPresProyTemp.HasValue)
            {
                actManejoPresProy = actManejoPresProyTemp.Value;
            }
            // Cleared first so that a cancelled lookup leaves no validated project behind.
            validarProyecto = false;
            // Paged project lookup built from the getProyectosSolicitudesQ query resource with
            // mode 2.
            frmConsultaPaginado frmConsultaProyecto = new frmConsultaPaginado(empresa, Properties.Resources.getProyectosSolicitudesQ, 2, true);
            if (frmConsultaProyecto.ShowDialog() == DialogResult.OK)
            {
                idProy = frmConsultaProyecto.getId();//obtener id proyecto
                txtCodProy.Text = frmConsultaProyecto.getCodigo();//obtener codigo de proyecto
                lblNomProy.Text = frmConsultaProyecto.getNombre();//obtener nombre de proyecto
                // The lookup reports whether the chosen project is a validated one.
                validarProyecto = frmConsultaProyecto.validaProyecto;
                // Reset so that a movement count from the previously chosen project does not carry
                // over.
                proyTieneMov = 0;
                // A validated project saves the budget setting, then sets it to 0 so the budget
                // branch below is skipped. It also shows both the save and the create-quotation
                // buttons.
                if (validarProyecto)
                {
                    actManejoPresProyTemp = actManejoPresProy;
                    actManejoPresProy = 0;
                    tsbCrearCotizacion.Visible = true;
                    tsbGuardarSolicitud.Visible = true;
                }
                // The budget rules below run only while project budget handling is active (value
                // 1).
                if (actManejoPresProy == 1)//si pres activo
                {
                    SqlConnection objSQLConn = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    // Reads the type again, this time for the newly chosen project.
                    tipoProy = objFunciones.getSelectQueryInt("tbPreProyectos WITH(NOLOCK)", "idpreTipoConexion", "idPreProyecto = " + idProy, objSQLConn);
                    // The lookup's extra field is parsed as an integer, and a value above 0 is
                    // treated as the project having budget movements. Text that is not an integer
                    // throws here.
                    proyTieneMov = int.Parse(frmConsultaProyecto.getCampoExtra());
                    if (proyTieneMov > 0)
                    {
                        // A type 1 project cannot be chosen while the grid has rows. The selection
                        // is undone and the user is asked to empty the grid first.
                        if (dgLista != null && dgLista.Rows.Count > 0 && tipoProy == 1)
                        {
                            idProy = 0;
                            txtCodProy.Text = "";
                            lblNomProy.Text = "";
                            proyTieneMov = 0;
                            MessageBox.Show("Necesita vaciar el grid para cambiar de proyeto.", "Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            // Type 1: switches off the general budget flag and the review button
                            // and clears the type selection and the cached product, service and
                            // package lists. It then loads only the project's budgeted products.
                            if (tipoProy == 1)
                            {
                                presAct = 0;
                                tsbRevPres.Visible = false;
                                cbTipo.SelectedIndex = -1;
                                productos = null;
                                servicios = null;
                                paquetes = null;
                                cargarProductoPredProy();
                            }
                            else if (tipoProy == 2)
                            {
                                // Type 2 uses the classification budget only when usarClasPres is
                                // 1. Any other value hides the action buttons.
                                if (usarClasPres == 1)
                                {
                                    // idClasSelec starts at "0". It takes the value of whichever
                                    // classification combo clasPresSel names (1 or 2); any other
                                    // clasPresSel leaves it at "0".
                                    presClas = true;
                                    idClasSelec = "0";
                                    if (clasPresSel == 1)
                                    {
                                        idClasSelec = cbClas1.SelectedValue.ToString();
                                    }
                                    else if (clasPresSel == 2)
                                    {
                                        idClasSelec = cbClas2.SelectedValue.ToString();
                                    }
                                    // "0" means no classification was chosen, which is handled the
                                    // same way as a classification missing from the project.
                                    if (!idClasSelec.Equals("0"))
                                    {
                                        // The buttons are shown only when the project budget has
                                        // at least one movement with this classification.
                                        if (existeClasEnProy(idProy.ToString(), idClasSelec))
                                        {
                                            tsbRevPres.Visible = true;
                                            tsbGuardarSolicitud.Visible = true;
                                            tsbCrearCotizacion.Visible = true;
                                        }
                                        else
                                        {
                                            tsbRevPres.Visible = false;
                                            tsbGuardarSolicitud.Visible = false;
                                            tsbCrearCotizacion.Visible = false;
                                            MessageBox.Show("El proyecto no cuenta con la clasificación seleccionada.", "ABCxyz ERP", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                    }
                                    else
                                    {
                                        tsbRevPres.Visible = false;
                                        tsbGuardarSolicitud.Visible = false;
                                        tsbCrearCotizacion.Visible = false;
                                        MessageBox.Show("El proyecto no cuenta con la clasificación seleccionada.", "ABCxyz ERP", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                                else
                                {
                                    // presClas stays false, so INSERT_Solicitud skips the
                                    // classification budget for this project.
                                    presClas = false;
                                    tsbRevPres.Visible = false;
                                    tsbGuardarSolicitud.Visible = false;
                                    tsbCrearCotizacion.Visible = false;
                                    MessageBox.Show("El proyecto no cuenta con la clasificación seleccionada.", "ABCxyz ERP", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A project without budget movements restores the general budget flag from
                        // presActTemp and refills the full product type list.
                        presClas = false;
                        tsbRevPres.Visible = false;
                        presAct = presActTemp;
                        if (presAct == 1)//si pres activo
                        {
                            tsbRevPres.Visible = true;
                        }
                        llenarTiposProducto();
                    }
                    // Closes the connection opened for the active-budget branch, whichever branch
                    // ran inside it.
                    objFuncionesConexionSQL.doCerrarConexionSQL(objSQLConn);
                }
            }
            else
            {
                // A cancelled lookup clears the project and all project-based state and goes back
                // to the general product list.
                productos = null;
                servicios = null;
                paquetes = null;
                tipoProy = 0;
                proyTieneMov = 0;
                idProy = 0;
                txtCodProy.Text = "";
                lblNomProy.Text = "";
                presAct = presActTemp;
                if (presAct == 1)//si pres activo
                {
                    tsbRevPres.Visible = true;
                }
                llenarTiposProducto();
            }
            // The lookup form is disposed on both the accepted and the cancelled path.
            frmConsultaProyecto.Dispose();
            
        }

        /// <summary>
        /// Metodo que se encarga de validar el campo txtCantidad
        /// si usa el presupuesto de proyectos
        /// @version 7.0.2
        /// @since 22/11/2018
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCantidad_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The budget check applies only while the unit combo is visible.
            if (cmbUm.Visible)
            {
                // Blank text is not checked here.
                if (!txtCantidad.Text.Trim().Equals(""))
                {
                    // Only type 1 projects have per-product budget rows to check against.
                    if (tipoProy == 1)//solo si el proyecto es de tipo 1
                    {
                        // The check needs active budget handling and a project with budget
                        // movements, the same conditions btnProyecto_Click used to load
                        // dtTempMovPres.
                        if (actManejoPresProy == 1 && proyTieneMov > 0)//si pres activo
                        {
                            // With more than one unit, the limit comes from the budget row of the
                            // selected product and unit; otherwise it comes from the single
                            // cantPend value.
                            if (masDeUnaUM)
                            {
                                foreach (DataRow dr in dtTempMovPres.Rows)
                                {
                                    if (cbProducto.SelectedValue.ToString().Equals(dr[0].ToString()) && cmbUm.SelectedValue.ToString().Equals(dr[1].ToString()))
                                    {
                                        // Allowed amount = budgeted quantity minus what the grid
                                        // already holds for this product and unit. Example: budget
                                        // 10 with 6 already in the grid allows 4, so typing 5
                                        // triggers the review prompt. txtCantidad must parse as a
                                        // number or this throws.
                                        if (Double.Parse(txtCantidad.Text) > (Double.Parse(dr[2].ToString()) - calcularProductosDGV(cbProducto.SelectedValue.ToString(), cmbUm.SelectedValue.ToString())))
                                        {
                                            mensajePresProy();
                                            // Focus stays in the field only when noIgnorarPresProy
                                            // is true; otherwise the excess is reported and then
                                            // accepted.
                                            e.Cancel = noIgnorarPresProy;
                                        }
                                        // Stops at the first matching budget row. A product or
                                        // unit with no budget row is not limited.
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // Same rule as above, but the budgeted quantity is cantPend
                                // instead of a table lookup. Example: cantPend 8 with 3 in the
                                // grid allows 5.
                                if(Double.Parse(txtCantidad.Text) > (cantPend - calcularProductosDGV(cbProducto.SelectedValue.ToString(), cmbUm.SelectedValue.ToString()))){
                                    mensajePresProy();
                                    e.Cancel = noIgnorarPresProy;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// @since 27/11/2018
        /// Metodo que se encarga de validar si el DataGridViewRow, se excedio de la cantidad pendiente que existe
        /// </summary>
        /// <returns></returns>
        private Boolean validarPendienteDGV()
        {
            // Checks every grid row against the budget and stops at the first row that exceeds it
            // and is blocked. Each exceeding row shows its own review prompt. An empty grid
            // returns true.
            Boolean paso = true;
            foreach (DataGridViewRow dgvRow in dgLista.Rows)
            {
                // validarPendiente returns true for "exceeds and blocks", so the result is negated
                // into "passes".
                paso = !validarPendiente(dgvRow.Cells[10].Value.ToString(), dgvRow.Cells[6].Value.ToString(), Double.Parse(dgvRow.Cells[4].Value.ToString()));
                if (!paso)
                {
                    break;
                }
            }
            return paso;
        }

        /// <summary>
        /// Metodo que valida la existencia de el producto y su respectiva cantidad con restricciones
        /// </summary>
        /// <param name="idProducto"></param>
        /// <param name="idUM"></param>
        /// <param name="cantidad"></param>
        /// <returns></returns>
        private Boolean validarPendiente(String idProducto, String idUM, Double cantidad)
        {
            // Returns true only when the quantity exceeds the budget and noIgnorarPresProy is
            // true. A null or empty budget table returns false.
            Boolean seExcede = false;
            if (dtTempMovPres != null && dtTempMovPres.Rows.Count > 0)
            {
                foreach (DataRow dr in dtTempMovPres.Rows)
                {
                    if (idProducto.Equals(dr[0].ToString()) && idUM.Equals(dr[1].ToString()))
                    {
                        // This row's own quantity is already part of the grid total, so it is
                        // subtracted before comparing. The test therefore amounts to grid total >
                        // budget. Example: budget 7 and grid total 8 including this row's 3 gives
                        // 3 > 7 - 5 = 2, which exceeds.
                        if (cantidad > (Double.Parse(dr[2].ToString()) - (calcularProductosDGV(idProducto, idUM) - cantidad)))
                        {
                            mensajePresProy();
                            // With noIgnorarPresProy false, the excess only shows the prompt and
                            // the row passes.
                            seExcede = noIgnorarPresProy;
                        }
                        // Only the first budget row matching the product and unit is used;
                        // products without a budget row never exceed.
                        break;
                    }
                }
            }
            return seExcede;
        }
        /// <summary>
        /// Metodo que se encarga de obtener la direccion en la cual se encuentran los archivos
        /// @version 7.0.2
        /// </summary>
        /// <param name="ArchivoIncial"></param>
        /// <returns></returns>
        private String obtenerArchivoPDF(String ArchivoIncial)
        {
            // Returns only the file name of the chosen PDF and stores its path relative to
            // rutaDocumentos in ArchDirectTemp. A cancelled dialog returns "" and leaves
            // ArchDirectTemp as it was.
            String rutaArchivoSeleccionado = "";
            String Archivo = "";
            OpenFileDialog theDialog = new OpenFileDialog();
            theDialog.Filter = "PDF files(*.pdf)|*.pdf";
            theDialog.Title = "Selecciona el archivo";
            theDialog.FilterIndex = 0;
            // The dialog opens in the documents folder, which is also the folder the chosen file
            // must be under.
            theDialog.InitialDirectory = rutaDocumentos;
            theDialog.FileName = String.Empty;
            if (theDialog.ShowDialog() == DialogResult.OK)
            {
                rutaArchivoSeleccionado = theDialog.FileName;
                // A case-sensitive substring test: the documents folder text may appear anywhere
                // in the chosen path.
                if (rutaArchivoSeleccionado.Contains(rutaDocumentos))
                {
                    // Removes every occurrence of the folder text. Example: folder C:\Docs\ and
                    // file C:\Docs\Obras\a.pdf give ArchDirectTemp "Obras\a.pdf" and a return
                    // value of "a.pdf".
                    ArchDirectTemp = rutaArchivoSeleccionado.Replace(rutaDocumentos, "");
                    Archivo = Path.GetFileName(rutaArchivoSeleccionado);
                }
                else
                {
                    // A file outside the folder clears both values, so the caller gets "".
                    Archivo = "";
                    ArchDirectTemp = "";
                    MessageBox.Show("El archivo seleccionado no se encuentra en la siguiente ruta: ", "Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            return Archivo;
        }

        /// <summary>
        /// @since 25/08/2014
        /// Metodo que muestra en los combos principales los datos de la partida
        /// unicamente si el usuario tiene permisos para editar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgLista_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Editing starts only when NOPUEDESEDITAR is true.
            if (NOPUEDESEDITAR)
            {
                // Header clicks (row index -1) are ignored.
                if (e.RowIndex > -1)
                {
                    // An empty column 9 marks a row as deleted, and deleted rows cannot be loaded
                    // for editing.
                    if (!dgLista.Rows[e.RowIndex].Cells[9].Value.ToString().Equals(""))
                    {
                        // modMov switches the add button into edit mode for this row; delete is
                        // disabled while it is being edited.
                        modMov = true;
                        btnAgregar.Image = global::Sistema_Presupuesto.Properties.Resources.editarSolicitud;
                        btnEliminar.Enabled = false;
                        //habilitar controles
                        cbTipo.Enabled = true;
                        // The entry controls are enabled and every toolbar action is hidden, so
                        // the row must be saved through the add button before other actions come
                        // back.
                        cmbUm.Enabled = true;
                        txtCantidad.Enabled = true;
                        rtbObservacionesP.Enabled = true;

                        //deshabilitar toolsstrip
                        tsbAutorizarSolicitud.Visible = false;
                        tsddbImportar.Visible = false;
                        tsbImprimirSolicitud.Visible = false;
                        tsbNuevaSolicitud.Visible = false;


                        tsbGuardarSolicitud.Visible = false;
                        tsbCerrarSolicitud.Visible = false;

                        tsbRechazarSolicitud.Visible = false;
                        tsbRevPres.Visible = false;

                        // Records the negation of the review button's Enabled state; hiding it in
                        // the line above changes Visible only, not Enabled.
                        btnPresActivo = !tsbRevPres.Enabled;

                        // Column 1 holds the row type text. Setting cbTipo.Text to it selects the
                        // same type before the row's values are loaded.
                        cbTipo.Text = dgLista.Rows[e.RowIndex].Cells[1].Value.ToString();
                        // Free-text "Descripción" rows carry their own code (column 2),
                        // description (column 3) and unit text (column 5) instead of catalog ids.
                        if (dgLista.Rows[e.RowIndex].Cells[1].Value.ToString().Equals("Descripción"))
                        {
                            codGen = dgLista.Rows[e.RowIndex].Cells[2].Value.ToString();
                            txtDescripcion.Text = dgLista.Rows[e.RowIndex].Cells[3].Value.ToString();
                            txtUnidad.Text = dgLista.Rows[e.RowIndex].Cells[5].Value.ToString();
                        }
                        else
                        {
                            // Catalog rows select the product and unit by the ids in columns 10
                            // and 6, converted to Int32 before they are assigned.
                            cbProducto.SelectedValue = Convert.ToInt32(dgLista.Rows[e.RowIndex].Cells[10].Value);
                            cmbUm.SelectedValue = Convert.ToInt32(dgLista.Rows[e.RowIndex].Cells[6].Value);
                        }
                        // Quantity (column 4) and notes (column 7) are loaded for both row kinds.
                        txtCantidad.Text = dgLista.Rows[e.RowIndex].Cells[4].Value.ToString();
                        rtbObservacionesP.Text = dgLista.Rows[e.RowIndex].Cells[7].Value.ToString();
                    }
                    else
                    {
                        MessageBox.Show("No se puede modificar un elemento eliminado.", "Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// Metodo que crea y almacena la cadena del producto en un archivo temporal
        /// y lo envia a ejecutar
        /// </summary>
        /// <param name="productos"></param>
        /// <returns></returns>
        private Boolean crearDocTempProd(String productos)
        {
            // Writes the given text, prefixed with SET NOCOUNT ON, to a new temporary file and
            // opens that file in Notepad. Returns true once Notepad has been started; any
            // exception shows a message and returns false.
            String tempPath = "";
            try
            {
                // SET NOCOUNT ON is added to the front of the text, so the file starts with that
                // statement.
                productos = "SET NOCOUNT ON; " + productos;
                // GetTempFileName creates a new, empty, uniquely named file and returns its path.
                tempPath = System.IO.Path.GetTempFileName();
                StreamWriter sw = System.IO.File.CreateText(tempPath);
                sw.WriteLine(productos);
                sw.Close();
                System.Diagnostics.Process.Start("notepad.exe", tempPath);
            }
            catch (Exception)
            {
                MessageBox.Show("Error");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Metodo que se encarga de revisar si una clasificacion existe en el presupuesto del proyecto
        /// seleccionado, detalle de la partida del presupuesto del proyecto
        /// </summary>
        /// <returns></returns>
        private Boolean existeClasEnProy(String idProy, String idClas)
        {
            // Counts the project's budget movements that carry the given classification and
            // returns true when there is at least one. Both ids are joined into the filter as
            // given.
            int registros = 0;
            SqlConnection sqlConn;
            sqlConn = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            registros = objFunciones.getSelectQueryInt("tbPreMovimientosPresupuesto WITH(NOLOCK)", "Count(*)", "idPreProyecto = " + idProy + " and idPreClasificacionMov = " + idClas, sqlConn);

            // The connection is closed before the result is checked.
            objFuncionesConexionSQL.doCerrarConexionSQL(sqlConn);
            if (registros > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #region Logica para crear cotizacion
        /// <summary>
        /// Metodo que se ejecuta al presionar el botón de crear cotización
        /// @version 7.0.2
        /// @since 22/11/2018
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbCrearCotizacion_Click(object sender, EventArgs e)
        {
            // The flag tells INSERT_Solicitud to create a quotation after authorization; the save
            // button reaches the same method with the flag as it stands.
            createCotizacion = true;
            INSERT_Solicitud();
        }

        /// <summary>
        /// Método que se encarga de guardar la solicitud
        /// </summary>
        private void INSERT_Solicitud()
        {
            // validaProyClas gates the whole save: any failed project or budget check below stops
            // it without further messages.
            bool validaProyClas = true;
            // Reset so that a quotation result from an earlier save is not reused.
            estatusCreacionCotizacion = false;
            // When the mandatory-project setting is on, a request without a project (idProy 0) is
            // not saved.
            if (captProyObl != 0)//si esta activado la configuración
            {
                if (idProy == 0)
                {
                    validaProyClas = false;
                    MessageBox.Show("Debe ingresar un Proyecto.", "Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // Budget checks run only for projects with budget movements.
            if (proyTieneMov > 0 & validaProyClas)
            {
                // Type 1 checks every grid row against the project's budgeted quantities.
                if (tipoProy == 1)
                {
                    //valida si se excede en el presupuesto del proyecto
                    validaProyClas = validarPendienteDGV();
                }
                else if (tipoProy == 2)//solo si el proyecto es de tipo 2
                {
                    // Type 2 processes the classification budget with the grid rows and then sets
                    // validaProyClas to true, so this step never blocks the save.
                    if (actManejoPresProy != 0 && usarClasPres != 0 && presClas && !idClasSelec.Equals("0"))
                    {
                        procesarPresupuestoProyClas(idProy.ToString(), idClasSelec, false, dgLista);
                        validaProyClas = true;

                    }
                }
            }
            // The request is saved only after the project checks above pass.
            if (validaProyClas)
            {
                // Marks the document as modified before it is saved.
                modDoc = true;
                // A request with no rows is not saved.
                if (dgLista.Rows.Count > 0)
                {
                    guardarDoc = true;
                    // Connection used for the whole save and authorization sequence.
                    SqlConnection sqlConnSol = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                    int idSol = 0, idUsuAuto = 0;
                    // tipoDoc is the request document type from resources. prioridadT comes from
                    // the selected combo item and is passed to the save; prioridad (the combo
                    // text) goes to the signature form.
                    String tipoDoc = Sistema_Presupuesto.Properties.Resources.getDocSolQ, prioridadT, prioridadProy;
                    prioridadT = cmbPrioridad.SelectedItem.ToString();
                    #region Validar le existencia de la prioridad
                    // Reads Prioridad from cnfPrioridades with an empty filter. The value must
                    // convert to an integer, and only values above 0 let the save go on.
                    prioridadProy = objFunciones.getSelectQueryString("cnfPrioridades WITH(NOLOCK)", "Prioridad", "", sqlConnSol);
                    if (Convert.ToInt32(prioridadProy) > 0)
                    {
                        // Nothing is saved when validarAutorizacion fails.
                        if (validarAutorizacion())
                        {
                            String prioridad, usuarioSol, fechaSol, departamento, codProyecto = "", clasif1T = "", clasif1E = "", clasif2T = "", clasif2E = "";
                            prioridad = cmbPrioridad.Text;
                            usuarioSol = txtNombre.Text;
                            fechaSol = dtpSolicitud.Value.ToShortDateString();
                            departamento = cbDepartamento.Text;

                            // The project is shown as "code - name" only when a project code is
                            // filled in.
                            if (!txtCodProy.Text.Trim().Equals(""))
                            {
                                codProyecto = txtCodProy.Text + " - " + lblNomProy.Text;
                            }

                            clasif1T = lblNomClas1.Text;
                            clasif1E = cbClas1.Text;
                            clasif2T = lblNomClas2.Text;
                            clasif2E = cbClas2.Text;

                            // The grid is copied into a DataTable, which is passed to the
                            // signature form as the request's movements.
                            DataTable dt = llenarDataTable(dgLista);
                            //Se crea la solicitud
                            if (!modificar)//si se tiene que hacer un nuevo registro
                            {
                                // A new request gets its id from doGuardar; 0 is treated as a
                                // failed save below.
                                idSol = doGuardar(Sistema_Presupuesto.Properties.Resources.getMaxIDSol, tipoDoc, prioridadT, iduser);
                            }
                            else//si se tiene que acutalizar
                            {
                                // An update reuses the id of the request being viewed, which must
                                // be numeric text.
                                idSol = int.Parse(solicitudConsultar);
                                doActualizar(solicitudConsultar, Sistema_Presupuesto.Properties.Resources.getMaxIDSol, tipoDoc, prioridadT, iduser);
                            }
                            // No authorization or toolbar change happens when the save produced no
                            // id.
                            if (idSol != 0)
                            {
                                //modificamos el campo de idOrderCompra sea el mismo que el de idSolicitud
                                objFunciones.setUpdateQuery("tbSolicitudOrdenCompra", "idSolicitudOrdenCompra = idSolicitud", "idSolicitud = " + idSol.ToString(), sqlConnSol);

                                // A user allowed to authorize authorizes the request directly and
                                // is recorded as the authorizer.
                                if (SELECT_PermisoAutorizarCotizacionSinAutorizar(iduser.ToString(), idSol.ToString()))
                                {
                                    idUsuAuto = iduser;
                                    AUTHORIZE_Solicitud(iduser.ToString(), idSol.ToString());
                                }
                                else
                                {
                                    // Everyone else goes through the signature form, which gets
                                    // the request header, grid rows and extra fields to display.
                                    FrmFirmaAutoriza frmFirmaAutoriz = new FrmFirmaAutoriza("", false);
                                    frmFirmaAutoriz.tipoDocumentoNotificacion = Properties.Resources.lblSOL;
                                    frmFirmaAutoriz.empresa = empresa;
                                    frmFirmaAutoriz.IDOrdenCompraAutorizar = Convert.ToString(idSol);
                                    frmFirmaAutoriz.solicitud = idSol.ToString();
                                    frmFirmaAutoriz.IDUsuarioFirma = Convert.ToString(iduser);
                                    frmFirmaAutoriz.tipoDocumento = Sistema_Presupuesto.Properties.Resources.getDocSolQ;
                                    frmFirmaAutoriz.prioridad = prioridad;
                                    frmFirmaAutoriz.nombreUsuSol = usuarioSol;
                                    frmFirmaAutoriz.fechaSol = fechaSol;
                                    frmFirmaAutoriz.departamento = departamento;
                                    frmFirmaAutoriz.dtMovimientos = dt;
                                    frmFirmaAutoriz.idDepartamentoDoc = cbDepartamento.SelectedValue.ToString();
                                    frmFirmaAutoriz.codProyecto = codProyecto;
                                    frmFirmaAutoriz.clasif1T = clasif1T;
                                    frmFirmaAutoriz.clasif1E = clasif1E;
                                    frmFirmaAutoriz.clasif2T = clasif2T;
                                    frmFirmaAutoriz.clasif2E = clasif2E;
                                    frmFirmaAutoriz.camposExtasActiv = sumCampExt;
                                    frmFirmaAutoriz.arrCampExt = camposExtras;

                                    frmFirmaAutoriz.ShowDialog();

                                    // An empty idUsuarioAuto means nobody signed, which is
                                    // recorded as 0.
                                    if (!frmFirmaAutoriz.idUsuarioAuto.Equals(""))
                                    {
                                        idUsuAuto = int.Parse(frmFirmaAutoriz.idUsuarioAuto);
                                    }
                                    else
                                    {
                                        idUsuAuto = 0;
                                    }
                                }
                                // Shows the wait window while the authorization status is read and
                                // updated.
                                ventanaEspera(true, false, "");

                                // Reads the stored authorization status of the request.
                                String estatus = objFunciones.getSelectQueryString("tbsolicitudordencompra WITH(NOLOCK)", "idEstatusAutorizacion", "idSolicitudOrdenCompra = '" + idSol.ToString() + "'", sqlConnSol);
                                // Status 0 (not authorized) becomes 1 (saved), and the form stays
                                // open for more work.
                                if (Convert.ToInt32(estatus) == 0)
                                {
                                    //Se cambia a Guardado si no tiene autorizacion
                                    objFunciones.setUpdateQuery("tbSolicitudOrdenCompra", "idEstatusAutorizacion = 1", "idSolicitudOrdenCompra = " + idSol.ToString(), sqlConnSol);
                                }
                                else
                                {
                                    // An authorized request records the authorizer and today's
                                    // date, using the form's SQL date format.
                                    DateTime hoy = DateTime.Today;
                                    //Se registra el usuario y la fecha de autorizacion
                                    objFunciones.setUpdateQuery("tbsolicitudordencompra", "idUsuarioAutorizacion = " + idUsuAuto + ",fechaAutorizacion = '" + hoy.ToString(formatoFechaSQL) + "'", "idSolicitudOrdenCompra = " + idSol.ToString(), sqlConnSol);
                                    objFuncionesConexionSQL.doCerrarConexionSQL(sqlConnSol);
                                    ventanaEspera(false, false, "");

                                    // A quotation is created only when the create-quotation button
                                    // started the save. Its result decides whether the new
                                    // quotation is opened, and then the form closes.
                                    estatusCreacionCotizacion = false;
                                    if (createCotizacion)
                                    {
                                        estatusCreacionCotizacion = CREATE_Cotizacion(idSol.ToString());
                                    }

                                    if (estatusCreacionCotizacion)
                                    {
                                        // Opens the quotation whose id CREATE_Cotizacion stored.
                                        OPEN_Cotizacion(iduser, IDSolicitudCotizacioNuevaCreada);
                                    }
                                    Close();
                                }
                                objFuncionesConexionSQL.doCerrarConexionSQL(sqlConnSol);
                                ventanaEspera(false, false, "");

                                //validacion de panel de control
                                tsbRechazarSolicitud.Visible = true;
                                // Restores the toolbar after the save and hides save, because the
                                // request is now stored.
                                tsbAutorizarSolicitud.Visible = true;
                                tsbRevPres.Visible = true;

                                tsddbImportar.Visible = true;
                                tsbImprimirSolicitud.Visible = true;
                                tsbNuevaSolicitud.Visible = true;
                                tsbCerrarSolicitud.Visible = true;
                                tsbGuardarSolicitud.Visible = false;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("No existe la prioridad del documento.", "Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    #endregion
                }
                else
                {
                    MessageBox.Show("No hay movimientos en la solicitud.", "Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                }
            }
        }

        /// <summary>
        /// Método que se encarga de realizar la inserción de la solicitud de cotizacion
        /// @date 21/03/2019
        /// @version 7.0.5
        /// </summary>
        /// <param name="idSolicitud"></param>
        /// <returns></returns>
        private bool CREATE_Cotizacion(String idSolicitud)
        {
            // Shows FrmSolicitudCotizacion modally for the saved request and returns true only
            // when that form reports success. The new quotation's id is then stored in
            // IDSolicitudCotizacioNuevaCreada. Any exception is shown and returns false.
            bool estatus = false;
            // Reset first so that a cancelled or failed run never leaves an earlier quotation id
            // to be opened.
            IDSolicitudCotizacioNuevaCreada = 0;
            try
            {
                FrmSolicitudCotizacion cot = new FrmSolicitudCotizacion();
                cot.bdEmpresa = empresa;
                cot.IDSolicitudCotizar = idSolicitud;
                cot.camposExtras = camposExtras;
                cot.tipoDocumento = Sistema_Presupuesto.Properties.Resources.getDocCotQ;
                cot.IDDepartamento = cbDepartamento.SelectedValue.ToString();
                cot.IDUsuarioSolicitanteSolicitud_OrdenCompra = iduser.ToString();
                cot.ShowDialog();

                // Success depends only on the form's estatus flag after it closes.
                if (cot.estatus)
                {
                    IDSolicitudCotizacioNuevaCreada = cot.IDCotizacionNuevaCreada;
                    estatus = true;
                }
            }
            catch (Exception x) {
                MessageBox.Show("Se presento un error en el metodo CREATE_Cotizacion." +
                    "\n" + x.Message, "Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return estatus;
        }

        /// <summary>
        /// Metodo de que manda abrir la cotizacion
        /// </summary>
        /// <param name="IDUsuario"></param>
        /// <param name="IDCotizacion"></param>
        private void OPEN_Cotizacion(int IDUsuario, int IDCotizacion)
        { 
            // Opens frmCapturaCotizacion for the given quotation, provided the user's latest
            // quotation with status 3 is of the quotation document type or the user may authorize
            // quotations. Errors are shown, not rethrown.
            try {
                // Local helpers and connection are created here; this objFunciones hides the
                // form's field of the same name.
                clsFuncionesConexionSQL objConexion = new clsFuncionesConexionSQL();
                clsFunciones objFunciones = new clsFunciones();
                SqlConnection conn = new SqlConnection();
                StringBuilder sbSQLQuery = new StringBuilder();
                DataTable dtResultado = new DataTable();
                sbSQLQuery.Clear();
                // A blank company name skips everything without a message.
                if (empresa.Trim().Length > 0)
                {
                    conn = objConexion.doConexionSQLContabilidad(empresa);
                    // The query runs only on a connection that opened.
                    if (conn != null && conn.State == ConnectionState.Open)
                    {
                        sbSQLQuery.Clear();
                        // Selects the user's newest quotation with status 3, plus a pipe-joined
                        // text of type id, number, department, supplier, status and type
                        // abbreviation.
                        sbSQLQuery.AppendLine("SELECT TOP 1 tbCotizaciones.idCotizacion, tbCotizaciones.numCotizacion, tbCotizaciones.escotizacionreal ");
                        sbSQLQuery.AppendLine("       ,CONCAT(tbTipoDocumento.IDTipoDocumento, '|', tbCotizaciones.numCotizacion, '|', tbDepartamento.descripcion, '|', tbProveedores.nombre, '|', tbestatusCotizacion.descripcion, '|', tbTipoDocumento.Abreviacion) AS IDTipoDocumento ");
                        // Counts whether the user has the quotation-authorize flag; a count above
                        // 0 later means "may authorize".
                        sbSQLQuery.AppendLine(string.Format("       ,(SELECT COUNT(*) FROM tbUsuarios WHERE tbUsuarios.idUsuario = {0} AND tbUsuarios.puedeAutorizarCot = 1) AS puedeAutorizarCot ", IDUsuario));
                        sbSQLQuery.AppendLine(" FROM dbo.tbCotizaciones INNER JOIN dbo.tbTipoDocumento ON tbCotizaciones.IDTipoDocumento = dbo.tbTipoDocumento.IDTipoDocumento ");
                        sbSQLQuery.AppendLine("      INNER JOIN dbo.tbProveedores ON tbCotizaciones.proveedorseleccionado = tbProveedores.IDProveedor INNER JOIN tbdepartamento on tbdepartamento.iddepartamento = tbCotizaciones.iddepartamento ");
                        sbSQLQuery.AppendLine("      INNER JOIN tbestatusCotizacion on tbestatusCotizacion.idestatus = tbCotizaciones.idestatus ");
                        sbSQLQuery.AppendLine(string.Format("WHERE (dbo.tbCotizaciones.idUsuario = {0} and tbestatusCotizacion.idestatus = 3) ORDER BY tbCotizaciones.idCotizacion DESC ", IDUsuario));
                        dtResultado = objFunciones.getSelectQueryBusquedaGrid(sbSQLQuery.ToString(), conn);
                        // With no matching quotation nothing opens and no message is shown.
                        if (dtResultado != null && dtResultado.Rows.Count > 0)
                        {
                            if (dtResultado.Rows[0]["IDTipoDocumento"].ToString().Length > 0)
                            {
                                // The count becomes a bool: 0 is false and any other value is
                                // true.
                                bool puedeAutorizarCot = Convert.ToBoolean(Convert.ToInt32(dtResultado.Rows[0]["puedeAutorizarCot"]));
                                String infoDocumento = dtResultado.Rows[0]["IDTipoDocumento"].ToString();
                                // Splits the joined text; index 5 is the type abbreviation as long
                                // as none of the joined fields contains a pipe.
                                String[] temporal = infoDocumento.Split('|');
                                // Opens the form when the abbreviation is the quotation type or
                                // when the user may authorize.
                                if (temporal[5].Equals(Sistema_Presupuesto.Properties.Resources.getDocCotQ) | puedeAutorizarCot)
                                {
                                    frmCapturaCotizacion frm = new frmCapturaCotizacion(formatoFechaSQL, empresa, Sistema_Presupuesto.Properties.Resources.getDocCotQ, IDUsuario, "", false);
                                    // The form opens on the id passed in, not on the id of the
                                    // queried row; that row only decides whether to open.
                                    frm.idCotizacion = IDCotizacion;
                                    frm.ShowDialog();
                                }
                                else
                                {
                                    MessageBox.Show("Esta cotización no es del tipo COT (Cotización).\n Verifique el documento.", "Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                        // The connection is closed only on this path, after the form has been
                        // shown.
                        objConexion.doCerrarConexionSQL(conn);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the query or the form are shown as an information message.
                MessageBox.Show("Se presento un error en OPEN_Cotizacion." + "\n" + ex.Message, "Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion
    }
}
