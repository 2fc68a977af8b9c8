/*
 * Button and toolbar handlers for a form that builds a list of spending movements and checks it
 * against a budget before saving. Movements live in the in-memory table
 * dtMovimientosPresupuestoEjercido, which is bound to dgvMovimientos. Modal dialogs supply the
 * product and the project, and the form is then validated, saved, deleted from SQL or printed. The
 * handlers share form state: estatusOpcion (insert or edit), the text of btnAgregarMovimiento (add
 * or edit a row), and IDMovimientoBorrarSQL (saved IDs queued for deletion). They also share
 * several project flags that decide between the classification budget check and the yearly
 * department check. tsbNueva_Click must run first so the table exists and is bound, and queued
 * deletions are sent only when tsbGuardar_Click saves in edit mode.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace Sistema_Presupuesto
{
    public partial class FrmPresupuestoEjercido : Form
    {
        /// <summary>
        /// Opens the product picker for the selected movement type and, if the user confirms a
        /// product, copies its key and classification into the form before loading its units of
        /// measure.
        /// </summary>
        private void btnBuscarMovimiento_Click(object sender, EventArgs e)
        {
            // Cleared first so a cancelled dialog leaves no classification from an earlier pick.
            clasificacionProducto = "";

            productos = new frmProductos(empresa, Convert.ToInt32(cbTipo.SelectedValue), IDProyecto, tipoProyecto, "");
            productos.clasificacionConfigurada = clasificacion;

            // The text is lowered before title-casing because ToTitleCase leaves all-uppercase
            // words unchanged. For example, "GASTOS VARIOS" becomes "gastos varios" and then
            // "Gastos Varios".
            string strTitle = CultureInfo.InvariantCulture.TextInfo.ToTitleCase(cbTipo.Text.ToLower());
            productos.tsmiNombreVentana.Text = strTitle;
            // ShowDialog blocks until the picker closes, so its estatus and its current row are
            // read only after the user has finished.
            productos.ShowDialog();

            if (productos.estatus)
            {
                // Column 0 of the picker grid is the product key. It is assigned as SelectedValue
                // so the combo shows the matching item.
                cbNombreMovimiento.SelectedValue = productos.dgProductos.CurrentRow.Cells[0].Value.ToString();
                clasificacionProducto = productos.dgProductos.CurrentRow.Cells[Constantes.colDataGridViewDgvProductos_Clasificacion].Value.ToString();

                // Runs only after cbNombreMovimiento holds the new product, so the units lookup
                // sees the selection.
                SELECT_UMP();
            }
        }

        /// <summary>
        /// Adds a new movement row or, when the button reads Constantes.txtEditar, writes the
        /// edited values back into the grid's current row. Nothing happens unless
        /// VALIDATE_CamposVacios passes.
        /// </summary>
        private void btnAgregarMovimiento_Click(object sender, EventArgs e)
        {
            if (VALIDATE_CamposVacios())
            {
                //INSERT
                if (!btnAgregarMovimiento.Text.Equals(Constantes.txtEditar))
                {
                    // A new movement starts with ID 0 and zero quantity and total.
                    // btnQuitarMovimiento_Click does not queue an ID that is empty or equal to
                    // Constantes.txtCeroPunto0 for SQL deletion, so an unsaved row can simply be
                    // dropped.
                    int IDMovimientoNuevo = 0;
                    int IDPresupuestoEjercidoMovimiento = 0;
                    int tipoMovimientoClasificacionGasto         = 0;
                    string nombreTipoMovimientoClasificacionGasto         = "";
                    string nombreTipoMovimientoClasificacionGastoFinanzas = "";
                    int tipoMovimiento  = 0;
                    string nombreTipoMovimiento = "";
                    double importe = 0;
                    int UMP = 0;
                    string nombreUMP = "";
                    double cantidad = 0;
                    double importeTotalMovimiento = 0;
                    int estatusMovimiento = 0;
                    string estatusCompras = "";
                    string observacionesMovimiento = "";
                    int movimientoInterfaz = 0;


                    // The name comes from the combo when it is visible and from the free-text box
                    // otherwise. In the free-text case the classification key stays 0 and only the
                    // finance name is filled.
                    if (cbNombreMovimiento.Visible)
                    {
                        int.TryParse(Convert.ToString(cbNombreMovimiento.SelectedValue), out tipoMovimientoClasificacionGasto);
                        // The combo text is split on '|', and index 1 requires at least one
                        // separator. For example, "Renta|Arrendamiento" gives "Renta" as the name
                        // and "Arrendamiento" as the finance name.
                        nombreTipoMovimientoClasificacionGasto = cbNombreMovimiento.Text.Split('|')[0];
                        nombreTipoMovimientoClasificacionGastoFinanzas = cbNombreMovimiento.Text.Split('|')[1];
                    }
                    else
                    {
                        nombreTipoMovimientoClasificacionGastoFinanzas = txtNombreMovimiento.Text;
                    }

                    tipoMovimiento = Convert.ToInt32(cbTipo.SelectedValue);
                    nombreTipoMovimiento = cbTipo.Text;
                    // txtImporte has already passed the numeric check in VALIDATE_CamposVacios, so
                    // this conversion sees a number greater than zero.
                    importe = Convert.ToDouble(txtImporte.Text);

                    // The unit key is read whether or not the combo is visible. Convert.ToInt32
                    // turns a null SelectedValue into 0.
                    UMP = Convert.ToInt32(cbUMP.SelectedValue);

                    if (cbUMP.Visible)
                    {
                        nombreUMP = cbUMP.Text.ToString();
                    }
                    else
                    {
                        nombreUMP = txtUMP.Text;
                    }

                    observacionesMovimiento = rtbObservacionesMovimiento.Text;

                    // Both classification fields are blanked before SELECT_ClasificacionProducto,
                    // so values left from an earlier product are not passed to the insert if the
                    // lookup finds nothing.
                    clasificacionProducto = "";
                    IDClasificacionProducto = "";
                    SELECT_ClasificacionProducto(Convert.ToString(cbNombreMovimiento.SelectedValue));

                    INSERT_TABLE_Movtos(IDMovimientoNuevo, IDPresupuestoEjercidoMovimiento,
                                        tipoMovimientoClasificacionGasto, 
                                        nombreTipoMovimientoClasificacionGasto, nombreTipoMovimientoClasificacionGastoFinanzas,
                                        tipoMovimiento, nombreTipoMovimiento, importe, UMP, nombreUMP, 
                                        cantidad, importeTotalMovimiento, estatusMovimiento, estatusCompras, observacionesMovimiento,
                                        movimientoInterfaz, clasificacionProducto, IDClasificacionProducto);


                    // Clearing the units table and the text boxes prepares the form for the next
                    // movement. The type selection and the add mode are kept for repeated entry.
                    if (dtUMP.Rows.Count > 0)
                    {
                        dtUMP.Rows.Clear();
                    }

                    rtbObservacionesMovimiento.Text = "";
                    txtImporte.Text = Constantes.txtCeroPunto0;
                    txtUMP.Text = "";
                    txtNombreMovimiento.Text = "";
                }
                //UPDATE
                else
                {
                    int tipoMovimientoClasificacionGasto = 0;
                    string nombreTipoMovimientoClasificacionGasto         = "";
                    string nombreTipoMovimientoClasificacionGastoFinanzas = "";
                    int tipoMovimiento = 0;
                    string nombreTipoMovimiento = "";
                    double importe = 0;                    
                    int UMP = 0;
                    string nombreUMP = "";
                    string observacionesMovimiento = "";

                    if (cbNombreMovimiento.Visible)
                    {
                        // Same name parsing as the insert branch, including the requirement for a
                        // '|' in the combo text.
                        int.TryParse(Convert.ToString(cbNombreMovimiento.SelectedValue), out tipoMovimientoClasificacionGasto);
                        nombreTipoMovimientoClasificacionGasto = cbNombreMovimiento.Text.Split('|')[0];
                        nombreTipoMovimientoClasificacionGastoFinanzas = cbNombreMovimiento.Text.Split('|')[1];
                    }
                    else
                    {
                        nombreTipoMovimientoClasificacionGastoFinanzas = txtNombreMovimiento.Text;
                    }

                    tipoMovimiento = Convert.ToInt32(cbTipo.SelectedValue);
                    nombreTipoMovimiento = cbTipo.Text;
                    importe = Convert.ToDouble(txtImporte.Text);

                    // Unlike the insert branch, UMP is read only when the combo is visible. With
                    // free-text units, the row gets unit key 0.
                    if (cbUMP.Visible)
                    {
                        UMP = Convert.ToInt32(cbUMP.SelectedValue);
                        nombreUMP = cbUMP.Text.ToString();
                    }
                    else
                    {
                        nombreUMP = txtUMP.Text;
                    }

                    observacionesMovimiento = rtbObservacionesMovimiento.Text;                    

                    // Unlike the insert branch, the classification fields are not blanked first.
                    // The values written to the row below are whatever remain after this lookup.
                    SELECT_ClasificacionProducto(Convert.ToString(cbNombreMovimiento.SelectedValue));

                    // Writes go through CurrentRow, so the row the user chose for editing must
                    // still be current. Because the grid is bound to the movements table in
                    // tsbNueva_Click, these cell edits reach the underlying DataRow.
                    dgvMovimientos.CurrentRow.Cells[Constantes.colDataGridViewMovimientosPE_Clasificacion].Value = tipoMovimientoClasificacionGasto;
                    dgvMovimientos.CurrentRow.Cells[Constantes.colDataGridViewMovimientosPE_Movimiento].Value = nombreTipoMovimientoClasificacionGasto;
                    dgvMovimientos.CurrentRow.Cells[Constantes.colDataGridViewMovimientosPE_MovimientoFinanzas].Value = nombreTipoMovimientoClasificacionGastoFinanzas;
                    dgvMovimientos.CurrentRow.Cells[Constantes.colDataGridViewMovimientosPE_Tipo].Value = tipoMovimiento;
                    dgvMovimientos.CurrentRow.Cells[Constantes.colDataGridViewMovimientosPE_NombreTipo].Value = nombreTipoMovimiento;                    
                    dgvMovimientos.CurrentRow.Cells[Constantes.colDataGridViewMovimientosPE_Importe].Value = importe;
                    dgvMovimientos.CurrentRow.Cells[Constantes.colDataGridViewMovimientosPE_UMP].Value = UMP;
                    dgvMovimientos.CurrentRow.Cells[Constantes.colDataGridViewMovimientosPE_NombreUMP].Value = nombreUMP;                    
                    dgvMovimientos.CurrentRow.Cells[Constantes.colDataGridViewMovimientosPE_Observaciones].Value = observacionesMovimiento;                    
                    dgvMovimientos.CurrentRow.Cells[Constantes.colDataGridViewMovimientosPE_Clasificacion2].Value = clasificacionProducto;
                    dgvMovimientos.CurrentRow.Cells[Constantes.colDataGridViewMovimientosPE_IDClasificacion].Value = IDClasificacionProducto;

                    cbNombreMovimiento.SelectedIndex = -1;

                    if (dtUMP.Rows.Count > 0)
                    {
                        dtUMP.Rows.Clear();
                    }

                    rtbObservacionesMovimiento.Text = "";                    
                    txtImporte.Text = Constantes.txtCeroPunto0;
                    txtUMP.Text = "";
                    txtNombreMovimiento.Text = "";
                    // Restoring the add caption switches the button back to insert mode. Clearing
                    // the type and disabling group C then ends the edit.
                    btnAgregarMovimiento.Text = Constantes.BTNAGREGARTEXTO;

                    cbTipo.SelectedIndex = -1;
                    ENABLE_DISABLE_ComponentesC(false);
                }
            }
        }

        /// <summary>
        /// Returns true only when a type is selected, a movement name and a unit come from either
        /// their combo or non-blank text, and the amount is greater than zero.
        /// </summary>
        private bool VALIDATE_CamposVacios()
        {
            bool estatus = false;

            try
            {
                if (cbTipo.SelectedIndex > -1 && (cbNombreMovimiento.SelectedIndex > -1 || txtNombreMovimiento.Text.Trim().Length > 0) && 
                    (cbUMP.SelectedIndex > -1 || txtUMP.Text.Trim().Length > 0) && Convert.ToDouble(txtImporte.Text) > 0)
                {
                         estatus = true;
                }
                else
                {
                    MessageBox.Show(Constantes.MsgRequierenDatos, Constantes.TituloMensajeAtencion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            {
                estatus = false;
            }
            return estatus;
        }

        /// <summary>
        /// Removes the selected movement from the bound table. If the row has a saved ID, that ID
        /// is first added to IDMovimientoBorrarSQL so the database row can be deleted later when
        /// saving in edit mode.
        /// </summary>
        private void btnQuitarMovimiento_Click(object sender, EventArgs e)
        {
            if (dtMovimientosPresupuestoEjercido != null && dtMovimientosPresupuestoEjercido.Rows.Count > 0)
            {
                string IDMovimientoTemp = dgvMovimientos.CurrentRow.Cells[Constantes.colDataGridViewMovimientosPE_IDMovimiento].Value.ToString();

                if (!IDMovimientoTemp.Equals("") && !IDMovimientoTemp.Equals(Constantes.txtCeroPunto0))
                {
                    // The first ID is stored alone. Later IDs are appended after
                    // Constantes.CaracterComa, building the list that DELETE_MovimientoPE splits
                    // on ','.
                    this.IDMovimientoBorrarSQL += this.IDMovimientoBorrarSQL != "" ? Constantes.CaracterComa + dgvMovimientos.CurrentRow.Cells[Constantes.colDataGridViewMovimientosPE_IDMovimiento].Value.ToString() : dgvMovimientos.CurrentRow.Cells[Constantes.colDataGridViewMovimientosPE_IDMovimiento].Value.ToString();
                }

                // The DataRow is removed through the grid row's DataBoundItem, so the grid updates
                // by binding and the removed row's values are no longer in the table that
                // tsbGuardar_Click reads.
                dtMovimientosPresupuestoEjercido.Rows.Remove(((DataRowView)dgvMovimientos.CurrentRow.DataBoundItem).Row);
            }
        }

        /// <summary>
        /// Deletes the movements whose IDs are in a comma-separated list. The statement is built
        /// from constant text lines and a filtered ID list, then run on the company's accounting
        /// connection.
        /// </summary>
        private void DELETE_MovimientoPE(string IDMovimiento)
        {
            try
            {
                // The shared connection and helper fields are recreated on each call, so this
                // method does not depend on the state left by earlier queries.
                objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                objFunciones = new clsFunciones();
                conexionSQL = new SqlConnection();
                dtProductos_Paquetes_Servicios = new DataTable();
                querySB = new StringBuilder();

                querySB.Clear();
                // With no company code, or a connection that is not open, the method does nothing
                // and shows no message.
                if (empresa.Trim().Length > 0)
                {
                    conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    if (conexionSQL != null && conexionSQL.State == ConnectionState.Open)
                    {
                        // Only tokens that parse as invariant decimals are kept. For example, "15,
                        // 22,abc" becomes "15,22". A null or fully non-numeric input gives an
                        // empty list.
                        string IDMovimientoSeguro = string.Join(",", (IDMovimiento ?? "").Split(',')
                            .Select(id => id.Trim())
                            .Where(id => decimal.TryParse(id, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out decimal numero)));

                        querySB.AppendLine("");
                        querySB.AppendLine(Constantes.txtDeleteMovimientosPE_Linea1);
                        querySB.AppendLine(Constantes.txtDeleteMovimientosPE_Linea2);
                        querySB.AppendLine(Constantes.txtDeleteMovimientosPE_Linea3);
                        querySB.AppendLine(Constantes.txtDeleteMovimientosPE_Where + IDMovimientoSeguro + Constantes.CaracterPuntoComa);

                        objFunciones.setDeleteQuery(querySB.ToString(), conexionSQL);
                        // The connection is closed after the delete runs. Any exception along the
                        // way is shown in a message box instead of being passed to the caller.
                        objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Constantes.MsgErrorConexionSQL + ex.Message, Constantes.TituloMensajeError, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Lets the user pick a project and then, depending on the project-budget settings, either
        /// refuses the change, loads the project's budget movements, or enables the classification
        /// budget review.
        /// </summary>
        private void btnProyecto_Click(object sender, EventArgs e)
        {
            // The classification flag is cleared and the review button hidden before the dialog
            // opens, so they stay off even if the user cancels.
            presupuestosClasificacion = false;
            tsbRevisarPresupuesto.Visible = false;
            proyectos = new FrmProyectos();            
            proyectos.empresa = empresa;
            proyectos.ShowDialog();

            if (proyectos.estatus)
            {
                IDProyecto = Convert.ToInt32(proyectos.dgvProyectos.CurrentRow.Cells[Constantes.colDataGridViewProyectos_IDProyecto].Value);
                lblCodigoProyecto.Text = proyectos.dgvProyectos.CurrentRow.Cells[Constantes.colDataGridViewProyectos_Codigo].Value.ToString();
                lblNombreProyecto.Text = proyectos.dgvProyectos.CurrentRow.Cells[Constantes.colDataGridViewProyectos_Nombre].Value.ToString();
                fechaAltaProyecto = proyectos.dgvProyectos.CurrentRow.Cells[Constantes.colDataGridViewProyectos_FechaAlta].Value.ToString();
                fechaBajaProyecto = proyectos.dgvProyectos.CurrentRow.Cells[Constantes.colDataGridViewProyectos_FechaBaja].Value.ToString();
                estatusProyecto = proyectos.dgvProyectos.CurrentRow.Cells[Constantes.colDataGridViewProyectos_Estatus].Value.ToString();
                // Reset so that a project without budget handling never keeps a movement count
                // from a previous selection.
                proyectoTieneMovimientos = 0;

                if (activarManejoPresupuestoProyecto == 1)
                {
                    SELECT_Proyecto();

                    // The movement count is read after SELECT_Proyecto, and the branches below
                    // also test tipoProyecto as it stands after that call.
                    proyectoTieneMovimientos = Convert.ToInt32(proyectos.dgvProyectos.CurrentRow.Cells[Constantes.colDataGridViewProyectos_TieneMovs].Value);

                    if (proyectoTieneMovimientos > 0)
                    {
                        // With type-1 projects, switching to a project that has movements is
                        // refused while this form already holds movements. The project selection
                        // is cleared and the user is told why.
                        if (dtMovimientosPresupuestoEjercido != null && dtMovimientosPresupuestoEjercido.Rows.Count > 0 && tipoProyecto == 1)
                        {
                            IDProyecto = 0;
                            lblCodigoProyecto.Text = "";
                            lblNombreProyecto.Text = "";
                            proyectoTieneMovimientos = 0;

                            MessageBox.Show(Constantes.MsgCambioProyecto, Constantes.tituloMensajeInformacion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            if (tipoProyecto == 1)
                            {
                                presupuestoActivado = 0;
                                tsbRevisarPresupuesto.Visible = false;

                                cbTipo.SelectedIndex = -1;
                                // The type combo is cleared before the project's movements are
                                // loaded, so no earlier type selection stays in place.
                                SELECT_Movimientos_Presupuestos_Proyectos();
                            }

                            if (tipoProyecto == 2)
                            {
                                if (usarClasificacionPresupuestos == 1)
                                {
                                    presupuestosClasificacion = true;  
                                    IDClasificacionSeleccionada = 0;

                                    // The setting chooses which classification combo supplies the
                                    // ID: 1 uses cbClasificacion1 and 2 uses cbClasificacion2. Any
                                    // other value leaves the ID at 0, so the review button stays
                                    // hidden.
                                    if (clasificacionPresupuestosSeleccionada == 1)
                                    {
                                        IDClasificacionSeleccionada = Convert.ToInt32(cbClasificacion1.SelectedValue);
                                    }
                                    else if (clasificacionPresupuestosSeleccionada == 2)
                                    {
                                        IDClasificacionSeleccionada = Convert.ToInt32(cbClasificacion2.SelectedValue);
                                    }

                                    if (IDClasificacionSeleccionada != 0 && SELECT_ExisteClasificacionProyecto())
                                    {
                                        tsbRevisarPresupuesto.Visible = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the visibility of all ten toolbar buttons at once. Callers hide everything and then
        /// show only the buttons that fit the new state.
        /// </summary>
        private void ENABLE_DISABLE_TSBBotones(bool estado)
        {
            tsbRechazar.Visible           = estado;
            tsbConsolidar.Visible         = estado;
            tsbAutorizar.Visible          = estado;
            tsbRevisarPresupuesto.Visible = estado;
            tsbImportar.Visible           = estado;
            tsbImprimir.Visible           = estado;
            tsbNueva.Visible              = estado;
            tsbGuardar.Visible            = estado;
            tsbCancelar.Visible           = estado;
            tsbCerrar.Visible             = estado;
        }

        /// <summary>
        /// Starts a new document: rebuilds and binds the movements table, switches to insert mode,
        /// and shows only the buttons used while editing.
        /// </summary>
        private void tsbNueva_Click(object sender, EventArgs e)
        {
            // The table is rebuilt before binding, so the grid shows the new empty structure and
            // not rows from an earlier document.
            FORMAT_Tabla_MovimientosPresupuestoEjercido();
            dgvMovimientos.DataSource = dtMovimientosPresupuestoEjercido;
            // tsbGuardar_Click reads this value to choose between inserting a new document and
            // updating an existing one.
            estatusOpcion = Constantes.txtINSERT;

            ENABLE_DISABLE_ComponentesA(true);            
            CLEAR_Componentes();
            // All buttons are hidden first, and then the four editing buttons are shown.
            ENABLE_DISABLE_TSBBotones(false);

            tsbGuardar.Visible = true;
            tsbCancelar.Visible = true;
            tsbImportar.Visible = true;
            tsbRevisarPresupuesto.Visible = true;
            // The requester and department are filled after CLEAR_Componentes so the clear does
            // not erase them.
            lblNombreUsuarioSolicitante.Text = this.nombreUsuarioSolicitante;
            cbDepartamento.Text = this.nombreDepartamentoUsuarioSolicitante;

            if (sumarCamposExtras == 0)
            {
                btnCamposExtras.Enabled = false;
            }

            cbPrioridad.Text = Constantes.PrioridadNormal;
        }

        /// <summary>
        /// Saves the document once general validation and the budget check both pass. Insert mode
        /// creates the whole document, and edit mode first deletes queued movements and then
        /// updates or adds the rest.
        /// </summary>
        private void tsbGuardar_Click(object sender, EventArgs e)
        {
            bool estatus = false;

            if (VALIDATE_Informacion())
            {
                if (VALIDAR_PresupuestoInsertEdit())
                {
                    //INSERT
                    if (estatusOpcion.Equals(Constantes.txtINSERT))
                    {
                        estatus = INSERT_PresupuestoEjercido();
                    }
                    //EDIT - UPDATE
                    else if (estatusOpcion.Equals(Constantes.txtEDIT))
                    {
                        // Deletions run before the insert and update step, so IDs removed by the
                        // user are gone from the database before the remaining rows are written.
                        if (this.IDMovimientoBorrarSQL.Trim().Length > 0)
                        {
                            DELETE_MovimientoPE(this.IDMovimientoBorrarSQL);
                        }                        

                        if (dtMovimientosPresupuestoEjercido != null && dtMovimientosPresupuestoEjercido.Rows.Count > 0)
                        {
                            // The filters split the rows into unsaved movements and already stored
                            // ones, which INSERT_UPDATE_PresupuestoEjercido receives as separate
                            // arrays.
                            DataRow[] filaNuevaMovimiento = dtMovimientosPresupuestoEjercido.Select(Constantes.txtIDMovimientoIgual0);
                            DataRow[] filaEditarMovimiento = dtMovimientosPresupuestoEjercido.Select(Constantes.txtIDMovimientoDiferente0);
                            estatus = INSERT_UPDATE_PresupuestoEjercido(filaEditarMovimiento, filaNuevaMovimiento);
                        }
                    }

                    // This block disables the editing groups and returns the toolbar to the idle
                    // set of New, Close and Print.
                    if (!estatus && IDPresupuestoEjercido > 0)
                    {
                        ENABLE_DISABLE_ComponentesA(false);
                        ENABLE_DISABLE_ComponentesB(false);
                        CLEAR_Componentes();
                        ENABLE_DISABLE_TSBBotones(false);

                        tsbNueva.Visible = true;
                        tsbCerrar.Visible = true;
                        tsbImprimir.Visible = true;

                        this.estatus_INSERT_UPDATE = true;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the logo path and commercial name of the active company into fields that
        /// tsbImprimir_Click passes to the report.
        /// </summary>
        private void SELECT_DatosEmpresa()
        {
            try
            {
                objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                objFunciones = new clsFunciones();
                conexionSQL = new SqlConnection();
                querySB = new StringBuilder();

                DataTable dtTemp = new DataTable();
                // Both fields are blanked first, so a failed or empty query leaves them empty and
                // does not keep values from before.
                rutaLogoEmpresa = "";
                nombreEmpresa = "";

                querySB.Clear();
                if (empresa.Trim().Length > 0)
                {
                    conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    if (conexionSQL != null && conexionSQL.State == ConnectionState.Open)
                    {
                        querySB.AppendLine(Constantes.txtSelect);
                        querySB.AppendLine(Constantes.txtCampoEmpresaLogoId);
                        querySB.AppendLine(Constantes.txtCampoEmpresaLogoRutaArchivo);
                        querySB.AppendLine(Constantes.txtCampoEmpresaRFC);
                        querySB.AppendLine(Constantes.txtCampoEmpresaNombreComercial);
                        querySB.AppendLine(Constantes.txtFromEmpresa);
                        querySB.AppendLine(Constantes.txtInnerJoinLogo);
                        querySB.AppendLine(Constantes.txtWhereEmpresaActiva);

                        dtTemp = objFunciones.getSelectQueryBusquedaGrid(querySB.ToString(), conexionSQL);

                        if (dtTemp != null && dtTemp.Rows.Count > 0)
                        {
                            // Only the first returned row is used. The logo file name is prefixed
                            // with the local printing folder from Constantes.
                            rutaLogoEmpresa = Constantes.txtRutaLocalLogoImpresiones + dtTemp.Rows[0][Constantes.LogoRutaArchivo].ToString();
                            nombreEmpresa   = dtTemp.Rows[0][Constantes.NombreComercialEmpresa].ToString();
                        }

                        objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Constantes.MsgErrorConexionSQL + ex.Message, Constantes.TituloMensajeError, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Prints the current document by copying the movements into a seven-column table and
        /// packing the header values into a 17-element array, then handing both to the report
        /// viewer.
        /// </summary>
        private void tsbImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                if (dtMovimientosPresupuestoEjercido != null && dtMovimientosPresupuestoEjercido.Rows.Count > 0)
                {
                    DataTable dtTem = new DataTable();
                    DataColumn dtColumn;
                    string[] tablaDatos =
                    {   Constantes.colTablaMovimientosPE_Clasificacion, //0                    
                        Constantes.colTablaMovimientosPE_Movimiento, //1
                        Constantes.colTablaMovimientosPE_Tipo, //2
                        Constantes.colTablaMovimientosPE_NombreTipo, //3
                        Constantes.colTablaMovimientosPE_Importe, //4                    
                        Constantes.colTablaMovimientosPE_NombreUMP, //5
                        Constantes.colTablaMovimientosPE_Observaciones //6                    
                    };

                    foreach (string dato in tablaDatos)
                    {
                        // Only the amount column gets the type named by cadenaSystemDecimal, so
                        // the report can treat it as a number. Every other column uses the string
                        // type name.
                        if (dato.Equals(Constantes.colTablaMovimientosPE_Importe))
                        {
                            dtColumn = new DataColumn();
                            dtColumn.DataType = System.Type.GetType(Constantes.cadenaSystemDecimal);
                            dtColumn.ColumnName = dato;
                            dtTem.Columns.Add(dtColumn);
                        }
                        else
                        {
                            dtColumn = new DataColumn();
                            dtColumn.DataType = System.Type.GetType(Constantes.cadenaSystemString);
                            dtColumn.ColumnName = dato;
                            dtTem.Columns.Add(dtColumn);
                        }
                    }

                    foreach(DataRow dr in dtMovimientosPresupuestoEjercido.Rows)
                    {
                        // Values are added by position. The report's Tipo column receives the
                        // source ClaveTipo value, and its NombreUMP column receives the source UMP
                        // value.
                        dtTem.Rows.Add(new object[] {
                             dr[Constantes.colTablaMovimientosPE_Clasificacion],
                             dr[Constantes.colTablaMovimientosPE_Movimiento],
                             dr[Constantes.colTablaMovimientosPE_ClaveTipo],
                             dr[Constantes.colTablaMovimientosPE_NombreTipo],
                             dr[Constantes.colTablaMovimientosPE_Importe],
                             dr[Constantes.colTablaMovimientosPE_UMP],
                             dr[Constantes.colTablaMovimientosPE_Observaciones]
                        });
                    }

                    // The report reads these values by index. Slots 4 and 11 both carry the
                    // requester's name, and slot 3 is a fixed folio caption from Constantes.
                    string[] datosPresupuestoEjercido = new string[17];
                    datosPresupuestoEjercido[0] = IDPresupuestoEjercido.ToString();
                    datosPresupuestoEjercido[1] = dtpFecha.Value.ToShortDateString();
                    datosPresupuestoEjercido[2] = this.cbPrioridad.Text;
                    datosPresupuestoEjercido[3] = Constantes.txtFolioPresupuestoEjercido;
                    datosPresupuestoEjercido[4] = this.lblNombreUsuarioSolicitante.Text;
                    datosPresupuestoEjercido[5] = cbDepartamento.Text;
                    datosPresupuestoEjercido[6] = this.lblCodigoProyecto.Text;
                    datosPresupuestoEjercido[7] = this.lblNombreProyecto.Text;
                    datosPresupuestoEjercido[8] = this.cbClasificacion1.Text;
                    datosPresupuestoEjercido[9] = this.cbClasificacion2.Text;
                    datosPresupuestoEjercido[10] = this.rtbObservacionesPE.Text;
                    datosPresupuestoEjercido[11] = this.lblNombreUsuarioSolicitante.Text;                    
                    datosPresupuestoEjercido[12] = nombreEmpresa;
                    datosPresupuestoEjercido[13] = rutaLogoEmpresa;
                    datosPresupuestoEjercido[14] = this.lblImporteTotal.Text;
                    datosPresupuestoEjercido[15] = this.lblNombreClasificacion1.Text;
                    datosPresupuestoEjercido[16] = this.lblNombreClasificacion2.Text;

                    FrmReportViewer frmRV = new FrmReportViewer( );
                    frmRV.dtMovtosPE = dtTem;
                    frmRV.datosPresupuestoEjercido = datosPresupuestoEjercido;
                    frmRV.ShowDialog();
                }
                else
                {
                    MessageBox.Show(Constantes.MsgReporteVacio, Constantes.TituloMensajeError, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Any failure here, including one that has nothing to do with SQL, is reported
                // with the connection-error message prefix.
                MessageBox.Show(Constantes.MsgErrorConexionSQL + ex.Message, Constantes.TituloMensajeError, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void tsbAutorizar_Click(Object sender, EventArgs e)
        {

        }

        private void tsbRechazar_Click(Object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Discards the current edit by disabling and clearing the main controls and returning the
        /// toolbar to the idle set. Group B is not touched here.
        /// </summary>
        private void tsbCancelar_Click(object sender, EventArgs e)
        {
            ENABLE_DISABLE_ComponentesA(false);            
            CLEAR_Componentes();            
            ENABLE_DISABLE_TSBBotones(false);

            tsbNueva.Visible = true;
            tsbCerrar.Visible = true;
            tsbImprimir.Visible = true;
        }

        /// <summary>
        /// Runs the same budget check as saving but ignores its result, so the user can review the
        /// budget without saving.
        /// </summary>
        private void tsbRevisarPresupuesto_Click(object sender, EventArgs e)
        {
            if (dtMovimientosPresupuestoEjercido != null && dtMovimientosPresupuestoEjercido.Rows.Count > 0)
            {
                // The classification check runs only when project budgets and classification
                // budgets are both enabled, the project set the classification flag, and a
                // classification ID was chosen. Otherwise the department's budget for the current
                // calendar year is checked.
                if (activarManejoPresupuestoProyecto > 0 && usarClasificacionPresupuestos > 0 && presupuestosClasificacion && IDClasificacionSeleccionada > 0)
                {
                    PROCESS_PresupuestoProyectoClasificacion();
                }
                else
                {
                    string anioActual = DateTime.Today.Year.ToString();

                    if (EXISTS_Presupuesto(anioActual))
                    {
                        // cbDepartamento needs a selected value here, because ToString is called
                        // on SelectedValue.
                        PROCESS_Presupuesto(anioActual, cbDepartamento.SelectedValue.ToString());
                    }
                }
            }
            else
            {
                MessageBox.Show(Constantes.MsgSinMovimientos, Constantes.TituloMensajeAdvertencia, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Runs the budget check that gates saving, following the same branch rules as
        /// tsbRevisarPresupuesto_Click but returning the check's result.
        /// </summary>
        private bool VALIDAR_PresupuestoInsertEdit()
        {
            bool estatus = true;

            try
            {
                if (dtMovimientosPresupuestoEjercido != null && dtMovimientosPresupuestoEjercido.Rows.Count > 0)
                {
                    if (activarManejoPresupuestoProyecto > 0 && usarClasificacionPresupuestos > 0 && presupuestosClasificacion && IDClasificacionSeleccionada > 0)
                    {
                        estatus = PROCESS_PresupuestoProyectoClasificacion();
                    }
                    else
                    {
                        string anioActual = DateTime.Today.Year.ToString();

                        if (EXISTS_Presupuesto(anioActual))
                        {
                            estatus = PROCESS_Presupuesto(anioActual, cbDepartamento.SelectedValue.ToString());
                        }
                        else
                        {
                            // With no budget for the current year, saving is blocked.
                            estatus = false;
                        }
                    }
                }
                else
                {
                    MessageBox.Show(Constantes.MsgSinMovimientos, Constantes.TituloMensajeAdvertencia, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Any exception during the check blocks saving and is shown to the user.
                estatus = false;
                MessageBox.Show(Constantes.MsgErrorConexionSQL + ex.Message, Constantes.TituloMensajeError, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return estatus;
        }        
    }
}
