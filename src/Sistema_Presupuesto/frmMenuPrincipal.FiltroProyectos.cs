/*
 * Filters the request, quotation and purchase-order grids of the main menu form by a project
 * picked in a paged lookup dialog, by status checkboxes or by the current user. It also loads and
 * deletes executed-budget records in the accounting database of the current company. The project
 * filter works through DataView.RowFilter on each grid's DataTable. The quotation status filter
 * instead hides DataGridView rows one at a time, reading fixed cell positions 11, 12 and 13. The
 * two kinds of filter exclude each other: choosing a project disables the checkbox filters, and
 * checking the partial-quotations box disables the project menu item until every listed box is
 * clear again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmMenuPrincipal : Form
    {
        #region Funciones
        /// <summary>
        /// Reloads the authorized-requests and captured-quotations grids only while lblCantidadSA
        /// is visible and modDoc is true; with modDoc false it just sets refresh to true and back.
        /// refresh stays true for the whole reload, so any code that reads it during the SELECT_
        /// calls sees true.
        /// </summary>
        private void actualizarEliCot(bool modDoc)
        {
            if (lblCantidadSA.Visible)
            {
                refresh = true;

                if (modDoc)
                {
                    // The wait window is opened with the text for code SA20081 before the queries
                    // and closed again once both grids are reloaded.
                    ventanaEspera(true, true, ObtenerMensajeSistemaPorCodigo("SA20081"));
                    // Each grid's column widths are captured before its SELECT_ call and reapplied
                    // after it, one grid at a time.
                    tomarMedidasColumnasDgv(dgvSolicitudesAutorizadas);
                    SELECT_SolicitudesAutorizadas(empresa, idUsuario);
                    asignarMedidasColumnasDgv(dgvSolicitudesAutorizadas);
                    tomarMedidasColumnasDgv(dgvCotizacionesCapturadas);
                    SELECT_CotizacionesCapturadas(empresa, idUsuario);

                    // The no-purchase-order filter is reapplied to the fresh rows only when that
                    // radio button is enabled and checked. While a project filter is active,
                    // bloquearFiltros(false) has disabled it, so this step is skipped.
                    if (rbSinOrdenCompraCC.Enabled && rbSinOrdenCompraCC.Checked)
                    {
                        filtrarCotizaciones(dgvCotizacionesCapturadas);
                    }
                    
                    asignarMedidasColumnasDgv(dgvCotizacionesCapturadas);
                    ventanaEspera(false, false, "");
                }

                refresh = false;
            }
        }
        /// <summary>
        /// Opens the project budget dialog. The last constructor argument is the only difference
        /// from the handler below: 1 here, 2 there.
        /// </summary>
        private void tsmiPresProyectos_Click(object sender, EventArgs e) //Presupuesto proyectos
        {
            FrmPresProy area = new FrmPresProy(empresa, formatoFecha, idUsuario, 1);
            area.ShowDialog();
        }
        private void tsmiPresProyClas_Click(object sender, EventArgs e) //Presupuesto clasificaciones
        {
            FrmPresProy area = new FrmPresProy(empresa, formatoFecha, idUsuario, 2);
            area.ShowDialog();
        }
        private void tsmiClasificaciones_Click(object sender, EventArgs e) //Catálogos
        {
            frmCatalogos area = new frmCatalogos(empresa);
            area.ShowDialog();
        }
        /// <summary>
        /// Reloads the authorized purchase orders and sets provieneMasDocs to true. This handler
        /// never resets that flag.
        /// </summary>
        private void tsmiMasDocumentos_Click(object sender, EventArgs e)
        {
            provieneMasDocs = true;
            tomarMedidasColumnasDgv(dgvOrdenesAutorizadas);
            SELECT_OrdenesCompraAutorizadas(empresa, idUsuario, chkPedCot.Checked, false);

            // Each negated test reduces to the flag being true. So the saved states chk1 to chk4
            // are copied back to their checkboxes, and FILTER_OrdenesAutorizadas runs, only when
            // at least one of them is set. With all four false, this handler leaves the reloaded
            // grid unfiltered.
            if (!(chk1 == false) || !(chk2 == false) || !(chk3 == false) || chk4)
            {
                chkFSurtidos.Checked = chk1;
                chkFParciales.Checked = chk2;
                chkFNoSurtidos.Checked = chk3;
                chkConformidad.Checked = chk4;
                FILTER_OrdenesAutorizadas();
            }
            asignarMedidasColumnasDgv(dgvOrdenesAutorizadas);
        }
        /// <summary>
        /// Applies or clears the project filter on all five grids, depending on whether the lookup
        /// dialog returns OK.
        /// </summary>
        private void tsmiFilProyectos_Click(object sender, EventArgs e)
        {
            frmConsultaPaginado area = new frmConsultaPaginado(empresa, "Cambiar Proyectos", 2, true);
            if (area.ShowDialog() == DialogResult.OK)
            {
                // bloquearFiltros writes its argument straight to Enabled, so false disables every
                // checkbox filter as soon as the dialog returns OK, before the id is checked.
                bloquearFiltros(false);
                idProySelFil = area.getId();
                /*Aplicar el filtrado a todos los datagridview*/
                if (idProySelFil != 0)
                {
                    // An id of 0 applies no filter. idProySelFilTemp is the value the five
                    // esconderMostrar methods put into their RowFilter strings.
                    idProySelFilTemp = idProySelFil;
                    // Blue marks an active project filter; the cancel branch restores
                    // ActiveCaption.
                    tsmiFilProyectos.BackColor = Color.Blue;

                    // Passing false applies the project condition. Each grid is filtered on its
                    // own, with its own column name.
                    esconderMostrarDGVSolicitudesProy(false);
                    esconderMostrarDGVSolicitudesAutorizadasProy(false);
                    esconderMostrarDGVOCProy(false);
                    esconderMostrarDGVOCPorAutProy(false);
                    esconderMostrarDGVOCAutProy(false);                   
                }
            }
            else
            {
                /*Hacer cancelar el filtrado y el botón de reactivar*/
                idProySelFil = 0;
                // Any result other than OK, such as Cancel or closing the dialog, clears the
                // project filter and restores the default views.
                tsmiFilProyectos.BackColor = SystemColors.ActiveCaption;
                esconderMostrarDGVSolicitudesProy(true);
                esconderMostrarDGVSolicitudesAutorizadasProy(true);
                esconderMostrarDGVOCProy(true);
                esconderMostrarDGVOCPorAutProy(true);
                esconderMostrarDGVOCAutProy(true);
                // The copy is reset only after the unfilter calls. None of them reads it when
                // passed true.
                idProySelFilTemp = 0;

                // Enables all checkbox filters again.
                bloquearFiltros(true);
            }
        }
        /// <summary>
        /// Example: idProySelFilTemp 5 gives "Id_proyecto = '5'". Passing true sets an empty
        /// filter, which removes every row filter on that view, not only the project one. Nothing
        /// happens if DataSource is not a DataTable.
        /// </summary>
        private void esconderMostrarDGVSolicitudesProy(bool esconMost)
        {
            // Se aplica el filtro a la vista de la tabla en lugar de ocultar las filas del grid (como FILTER_OrdenesAutorizadas).
            if (dgvSolicitudes.DataSource is DataTable tabla)
                tabla.DefaultView.RowFilter = esconMost ? "" : "Id_proyecto = '" + idProySelFilTemp + "'";
        }

        /// <summary>
        /// Same as the method above for authorized requests, but this table's column is IdProyecto.
        /// </summary>
        private void esconderMostrarDGVSolicitudesAutorizadasProy(bool esconMost)
        {
            if (dgvSolicitudesAutorizadas.DataSource is DataTable tabla)
                tabla.DefaultView.RowFilter = esconMost ? "" : "IdProyecto = '" + idProySelFilTemp + "'";
        }

        /// <summary>
        /// Filters the orders pending authorization and enables the authorize menu items only if at
        /// least one row is still visible. Example: 10 rows, 3 matching the project gives
        /// cantRowOcul 10 - 3 = 7, which differs from 10, so the items are enabled.
        /// </summary>
        private void esconderMostrarDGVOCPorAutProy(bool esconMost)
        {
            int totRow = 0;
            int cantRowOcul = 0;
            if (dgvOrdenesCompraPorAutorizar.DataSource is DataTable tabla)
            {
                totRow = tabla.Rows.Count;
                tabla.DefaultView.RowFilter = esconMost ? "" : "cantidadProyID = '" + idProySelFilTemp + "'";
                cantRowOcul = totRow - tabla.DefaultView.Count;
            }
            
            // totRow equals cantRowOcul when every row is filtered out or the table is empty. It
            // also holds when DataSource is not a DataTable, since both counters stay 0.
            if (!(totRow == cantRowOcul))
            {
                tsmiAutorizarOrdenes.Enabled = true;
                // In this branch tsmiEnvComercial is enabled only when existeCONTPAQi is true;
                // otherwise it keeps its previous state.
                if (existeCONTPAQi)
                {
                    tsmiEnvComercial.Enabled = true;
                }
            }
            else
            {
                tsmiAutorizarOrdenes.Enabled = false;
                tsmiEnvComercial.Enabled = false;
            }
        }

        /// <summary>
        /// SELECT_Todas_SOC_CC runs first on every call, and the project condition is appended to
        /// whatever RowFilter the view has afterwards. Example: existing "A = 1", project 7,
        /// without-order radio checked gives "(A = 1) AND (IdProyecto = '7' OR OCaprobada =
        /// 'SOC')". With no existing filter it gives just "(IdProyecto = '7' OR OCaprobada =
        /// 'SOC')".
        /// </summary>
        private void esconderMostrarDGVOCProy(bool esconMost)
        {
            // Sin el filtro quedan los de las casillas de la pestaña; con él, además, el proyecto (y las que no tienen OC).
            SELECT_Todas_SOC_CC();
            if (!esconMost)
                dtCotizacionesCapturadas.DefaultView.RowFilter = (dtCotizacionesCapturadas.DefaultView.RowFilter.Trim().Length > 0 ? "(" + dtCotizacionesCapturadas.DefaultView.RowFilter + ") AND " : "")
                    + "(IdProyecto = '" + idProySelFilTemp + "'" + (rbSinOrdenCompraCC.Checked ? " OR OCaprobada = 'SOC')" : ")");
        }
        /// <summary>
        /// true restores the checkbox-based view through FILTER_OrdenesAutorizadas. false replaces
        /// the whole RowFilter, so the checkbox conditions are dropped while the project filter is
        /// active.
        /// </summary>
        private void esconderMostrarDGVOCAutProy(bool esconMost)
        {
            if (esconMost)
                FILTER_OrdenesAutorizadas();
            else
                dtOrdenesCompraAutorizadas.DefaultView.RowFilter = "solicitudProyectoID = '" + idProySelFilTemp + "'";
        }

        /// <summary>
        /// Applies or removes the partial-quotations status filter on the captured-quotations grid
        /// when its checkbox changes.
        /// </summary>
        private void chkConParciales_CheckedChanged(object sender, EventArgs e)
        {
            if (chkbConParcialesCC.Checked)
            {
                // The project menu item is disabled while this box is checked.
                bloquearFiltroProy(false);
                // conParciales is true only while the other box is cleared and the filter runs; it
                // goes back to false right after.
                conParciales = true;
                // Clearing the no-capture box first makes filtroDgvEC pick "PE", because that
                // method tests the no-capture box before this one.
                if (chkbSinCapturaCC.Checked)
                {
                    chkbSinCapturaCC.Checked = false;
                }
                filtroDgvEC(dgvCotizacionesCapturadas);
                conParciales = false;
            }
            else
            {
                // The project item is enabled again only if no other listed checkbox is checked.
                bloquearFiltroProy(true);
                // Rows are restored only when sinCaptura is false.
                if (!sinCaptura)
                {
                    quitarFiltroDgvEC(dgvCotizacionesCapturadas);
                }
            }
        }
        /// <summary>
        /// Hides rows of dGV whose status in cell 12 differs from the chosen estatus, and restricts
        /// matching rows to the user when the own-quotations box is on. estatus is "SOC" if the
        /// no-capture box is checked, else "PE" if the partials box is checked, else empty. An
        /// empty estatus hides every row whose cell 12 text is not empty.
        /// </summary>
        private void filtroDgvEC(DataGridView dGV)
        {
            int totrow = dGV.Rows.Count;
            string estatus = "";
            if (chkbSinCapturaCC.Checked)
            {
                estatus = "SOC";
            }
            else if (chkbConParcialesCC.Checked)
            {
                estatus = "PE";
            }
            // The condition runs i from 0 to totrow - 1.
            for (int i = 0; !(i > totrow - (1)); i++)
            {
                // The current cell is cleared on each pass because DataGridView throws
                // InvalidOperationException when asked to hide the row that holds the current
                // cell.
                dGV.CurrentCell = null;

                // With filtroSinOC set, only rows with "SOC" in cell 11 are touched. Every other
                // row keeps its visibility.
                if (filtroSinOC)
                {                    
                    if (dGV.Rows[i].Cells[11].Value.ToString().Equals("SOC") && !dGV.Rows[i].Cells[12].Value.ToString().Equals(estatus)) //Falso
                    {
                        dGV.Rows[i].Visible = false;
                    }
                    else if (dGV.Rows[i].Cells[11].Value.ToString().Equals("SOC") && dGV.Rows[i].Cells[12].Value.ToString().Equals(estatus)) //Verdadero
                    {
                        // A matching row is set here only when the own-quotations box is on:
                        // visible if cell 13 equals idUsuario, for example "12" and user 12,
                        // otherwise hidden. With the box off, the row's visibility is left as it
                        // was.
                        if (chkbMisCotizacionesCapturadas.Checked)
                        {
                            if (dGV.Rows[i].Cells[13].Value.ToString().Equals(idUsuario.ToString()))
                            {
                                dGV.Rows[i].Visible = true;
                            }
                            else
                            {
                                dGV.Rows[i].Visible = false;
                            }
                        }
                    }
                }
                else
                {                    
                    // Without filtroSinOC, every row whose cell 12 is not estatus is hidden,
                    // whatever cell 11 holds.
                    if (!dGV.Rows[i].Cells[12].Value.ToString().Equals(estatus)) //Falso
                    {
                        dGV.Rows[i].Visible = false;
                    }
                    else
                    {
                        if (dGV.Rows[i].Cells[12].Value.ToString().Equals(estatus)) //Verdadero
                        {
                            if (chkbMisCotizacionesCapturadas.Checked)
                            {
                                if (dGV.Rows[i].Cells[13].Value.ToString().Equals(idUsuario.ToString()))
                                {
                                    dGV.Rows[i].Visible = true;
                                }
                                else
                                {
                                    dGV.Rows[i].Visible = false;
                                }
                            }
                        }
                    }
                }
            }            
        }
        /// <summary>
        /// Shows rows again after the status filter. estatus here is "SOC" if the no-capture box is
        /// checked, else "PE" if chkConformidad is checked, else empty. Rows outside the chosen set
        /// keep their visibility. The own-quotations box can still hide rows whose cell 13 is not
        /// idUsuario.
        /// </summary>
        private void quitarFiltroDgvEC(DataGridView dGV)
        {            
            int totrow = dGV.Rows.Count;
            string estatus = "";
            if (chkbSinCapturaCC.Checked)
            {
                estatus = "SOC";
            }
            else if (chkConformidad.Checked)
            {
                estatus = "PE";
            }
            for (int i = 0; !(i > totrow - (1)); i++)
            {
                // With filtroSinOC set, only rows with "SOC" in cell 11 are shown. Rows hidden
                // earlier that lack "SOC" stay hidden.
                if(filtroSinOC)
                {
                    if (dGV.Rows[i].Cells[11].Value.ToString().Equals("SOC"))
                    {
                        if (chkbMisCotizacionesCapturadas.Checked)
                        {
                            if (dGV.Rows[i].Cells[13].Value.ToString().Equals(idUsuario.ToString()))
                            {
                                dGV.Rows[i].Visible = true;
                            }
                            else
                            {
                                dGV.Rows[i].Visible = false;
                            }
                        }
                        else
                        {
                            dGV.Rows[i].Visible = true;
                        }                       
                    }
                }
                else
                {
                    // An empty estatus shows every row, or only the user's rows when the
                    // own-quotations box is on.
                    if (estatus.Equals(""))
                    {
                        if (chkbMisCotizacionesCapturadas.Checked)
                        {
                            if (dGV.Rows[i].Cells[13].Value.ToString().Equals(idUsuario.ToString()))
                            {
                                dGV.Rows[i].Visible = true;
                            }
                            else
                            {
                                dGV.Rows[i].Visible = false;
                            }
                        }
                        else
                        {
                            dGV.Rows[i].Visible = true;
                        }                        
                    }
                    else
                    {
                        // Rows whose cell 12 differs from estatus are not changed by this branch.
                        if (dGV.Rows[i].Cells[12].Value.ToString().Equals(estatus))
                        {
                            if (chkbMisCotizacionesCapturadas.Checked)
                            {
                                if (dGV.Rows[i].Cells[13].Value.ToString().Equals(idUsuario.ToString()))
                                {
                                    dGV.Rows[i].Visible = true;
                                }
                                else
                                {
                                    dGV.Rows[i].Visible = false;
                                }
                            }
                            else
                            {
                                dGV.Rows[i].Visible = true;
                            }                            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The argument is written directly to Enabled: true enables all filter controls and false
        /// disables them. The project filter passes false when applied and true when cleared.
        /// </summary>
        private void bloquearFiltros(bool bloquear)
        {            
            chkMisSol.Enabled = bloquear;
            chkMisSolAut.Enabled = bloquear;
            chkMisOCPorAut.Enabled = bloquear;
            chkbMisMontos.Enabled = bloquear;

            rbTodasCC.Enabled = bloquear;
            rbSinOrdenCompraCC.Enabled = bloquear;
            chkbSinCapturaCC.Enabled = bloquear;
            chkbConParcialesCC.Enabled = bloquear;
            chkbMisCotizacionesCapturadas.Enabled = bloquear;

            chkFTodos.Enabled = bloquear;
            chkFSurtidos.Enabled = bloquear;
            chkPedCot.Enabled = bloquear;
            chkFParciales.Enabled = bloquear;
            chkFNoSurtidos.Enabled = bloquear;
            chkConformidad.Enabled = bloquear;
            chkOCAut.Enabled = bloquear;
        }
        /// <summary>
        /// true re-enables the project menu item only when none of the twelve checkboxes in the
        /// condition is checked; chkbMisMontos and chkFTodos are not among them. false disables the
        /// item unconditionally.
        /// </summary>
        private void bloquearFiltroProy(bool bloquear)
        {
            if (bloquear)
            {
                if (!chkMisSol.Checked && !chkMisSolAut.Checked && !chkMisOCPorAut.Checked && !chkbSinCapturaCC.Checked && !chkbConParcialesCC.Checked && !chkbMisCotizacionesCapturadas.Checked && !chkFSurtidos.Checked && !chkPedCot.Checked && !chkFParciales.Checked && !chkFNoSurtidos.Checked && !chkConformidad.Checked && !chkOCAut.Checked)
                {
                    tsmiFilProyectos.Enabled = bloquear;
                }
            }
            else
            {
                tsmiFilProyectos.Enabled = bloquear;
            }
        }
        #endregion

        #region Presupuesto Ejercido
        /// <summary>
        /// Loads the current executed-budget records from the company's accounting database into
        /// dgvPresupuestoEjercido and updates the count label.
        /// </summary>
        private void SELECT_PresupuestoEjercido()
        {
            try
            {
                clsFunciones myFunciones = new clsFunciones();
                System.Data.SqlClient.SqlConnection myConexionSQLContabilidad = new System.Data.SqlClient.SqlConnection();

                StringBuilder myStringBuilder = new StringBuilder();
                DataTable dtbl = new DataTable();
                myStringBuilder.Clear();

                // A blank empresa skips everything, leaving the grid and lblCantidadPE unchanged.
                // The same happens silently when the connection is null or not open.
                if (empresa.Trim().Length > 0)
                {
                    myConexionSQLContabilidad = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    if (myConexionSQLContabilidad != null && myConexionSQLContabilidad.State == ConnectionState.Open)
                    {
                        myStringBuilder.AppendLine("SELECT [IDPresupuesto_Ejercido] AS [IdPresupuestoE]");
                        myStringBuilder.AppendLine(",[codigoCONCEPTO]");
                        myStringBuilder.AppendLine(",[conceptoDescrip]");
                        myStringBuilder.AppendLine(",[codigoPROYECTO]");
                        myStringBuilder.AppendLine(",[proyectoDecrip]");
                        myStringBuilder.AppendLine(",[codigoEMPRESA]");
                        myStringBuilder.AppendLine(",[empresaDecrip]");
                        myStringBuilder.AppendLine(",[factura]");
                        myStringBuilder.AppendLine(",[folioCP]");
                        myStringBuilder.AppendLine(",[codigoCLIEN_PROV]");
                        myStringBuilder.AppendLine(",[nombreCLIEN_PROV]");
                        myStringBuilder.AppendLine(",[precio]");
                        myStringBuilder.AppendLine(",[fechaFactura]");
                        myStringBuilder.AppendLine(",[fechaRecepcion]");
                        myStringBuilder.AppendLine(",[fechaVencimiento]");
                        myStringBuilder.AppendLine(",[fechaConstrucción]");
                        myStringBuilder.AppendLine(",[folioPetraRoc]");
                        myStringBuilder.AppendLine(",[multiplicador]");
                        myStringBuilder.AppendLine(",[anio]");
                        myStringBuilder.AppendLine(",[mes]");
                        myStringBuilder.AppendLine(",[IDOCGEN]");
                        myStringBuilder.AppendLine(",[precioGen]");
                        myStringBuilder.AppendLine(",[codigoProveedorGen]");
                        myStringBuilder.AppendLine(",[nombreProveedorGen]");
                        myStringBuilder.AppendLine(",[facturaGen]");
                        myStringBuilder.AppendLine(",[foliosCPGen]");
                        myStringBuilder.AppendLine(",[fechaRecepcionGen]");
                        myStringBuilder.AppendLine(",[fechaVencimientoGen]");
                        myStringBuilder.AppendLine(",[fechaConstruccionGen]");
                        myStringBuilder.AppendLine(",[fechaFacturaGen]");
                        myStringBuilder.AppendLine(",[multiplicadorGen]");
                        myStringBuilder.AppendLine(",[mesGen]");
                        myStringBuilder.AppendLine(",[anioGen]");
                        myStringBuilder.AppendLine(",[ConceptoGen]");
                        myStringBuilder.AppendLine(",[ProyectoGen]");
                        myStringBuilder.AppendLine(",[proyectoDecripGen]");
                        myStringBuilder.AppendLine(",[CostoMN]");
                        myStringBuilder.AppendLine(",[CostoUSD]");                        
                        // pe joins on the record's own id and pMeses on IDOCGEN, so
                        // multiplicadorMeses belongs to the record itself and
                        // multiplicadorMesesMostrar to the linked one. Each extra proyectosMeses
                        // row with a matching IDPE repeats the record in the result.
                        myStringBuilder.AppendLine(",pe.multiplicadorMeses");
                        myStringBuilder.AppendLine(",pMeses.multiplicadorMeses AS multiplicadorMesesMostrar ");
                        myStringBuilder.AppendLine(",[MODIFICADO_POR] ");
                        // Correlated subqueries add the user name, project code and project name
                        // per row; each is NULL when no matching row exists.
                        myStringBuilder.AppendLine(",[Presupuesto_Ejercido].[IDUsuario],(SELECT RTRIM(u.Nombre) FROM Presupuesto_Usuario u WHERE u.idUsuario = [Presupuesto_Ejercido].[IDUsuario]) AS NombreUsuario,[IDDepartamento],[FechaRegistro],[Prioridad],[ArchivoDirectorioTemporal],[Observaciones],[Presupuesto_Ejercido].[IDProyecto],(SELECT P.tNumProy FROM Proyecto P WHERE P.IDProyecto = [Presupuesto_Ejercido].[IDProyecto]) AS CodigoProyecto,(SELECT P.Descripcion FROM Proyecto P WHERE P.IDProyecto = [Presupuesto_Ejercido].[IDProyecto]) AS NombreProyecto,[IDClasificacion1],[IDClasificacion2],[CampoExtra1],[CampoExtra2],[CampoExtra3],[CampoExtra4],[CampoExtra5],[CampoExtra6],[CampoExtra7],[CampoExtra8]");
                        myStringBuilder.AppendLine("FROM [dbo].[Presupuesto_Ejercido] ");
                        myStringBuilder.AppendLine("LEFT JOIN proyectosMeses AS pe ON pe.IDPE = [Presupuesto_Ejercido].[IDPresupuesto_Ejercido] ");
                        myStringBuilder.AppendLine("LEFT JOIN proyectosMeses AS pMeses ON pMeses.IDPE = [Presupuesto_Ejercido].[IDOCGEN]  ");
                        // Only rows whose STATUS is 'ACTUAL' are loaded.
                        myStringBuilder.AppendLine("WHERE STATUS = 'ACTUAL'");
                        dtbl = objFunciones.SELECT_DataTable(myStringBuilder.ToString(), myConexionSQLContabilidad);
                        // A null result keeps the previously bound table, but the count label is
                        // still refreshed from it.
                        if (dtbl != null)
                        {
                            dgvPresupuestoEjercido.DataSource = dtbl;
                        }
                        // The connection is closed only on this success path; an exception goes
                        // straight to the catch block.
                        objFuncionesConexionSQL.doCerrarConexionSQL(myConexionSQLContabilidad);

                        lblCantidadPE.Text = dgvPresupuestoEjercido.Rows.Count.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown in a message box and not rethrown, so callers continue.
                MessageBox.Show("Ocurrio un error al buscar en la base de datos: " + ex.Message, "LanmeRa", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Deletes one executed-budget record together with its proyectosMeses rows and its
        /// movements, then reloads the grid.
        /// </summary>
        private void DELETE_PresupuestoEjercido(string IDPresupuestoEjercido)
        {
            try
            {
                long idPresupuesto;
                // A non-numeric id, such as "12a", returns silently. After this check only the
                // parsed long is concatenated into the SQL text.
                if (!long.TryParse(IDPresupuestoEjercido, out idPresupuesto))
                {
                    return;
                }

                // This local instance shadows the form's objFuncionesConexionSQL for the rest of
                // the method.
                clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                clsFunciones myFunciones = new clsFunciones();
                System.Data.SqlClient.SqlConnection myConexionSQLContabilidad = new System.Data.SqlClient.SqlConnection();

                StringBuilder myStringBuilder = new StringBuilder();
                myStringBuilder.Clear();

                if (empresa.Trim().Length > 0)
                {
                    myConexionSQLContabilidad = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    if (myConexionSQLContabilidad != null && myConexionSQLContabilidad.State == ConnectionState.Open)
                    {
                        myStringBuilder.Clear();
                        myStringBuilder.AppendLine("DELETE");
                        myStringBuilder.AppendLine("FROM [dbo].[Presupuesto_Ejercido]");
                        myStringBuilder.AppendLine("WHERE");
                        myStringBuilder.AppendLine("IDPresupuesto_Ejercido = " + idPresupuesto);
                        // The three deletes run in this order as separate calls on one connection:
                        // the record, then proyectosMeses by IDPE, then movements by
                        // IDPresupuestoEjercido. If one throws, the earlier deletes stay done and
                        // the reload is skipped.
                        myFunciones.setDeleteQuery(myStringBuilder.ToString(), myConexionSQLContabilidad);

                        myStringBuilder.Clear();
                        myStringBuilder.AppendLine("DELETE");
                        myStringBuilder.AppendLine("FROM [dbo].proyectosMeses");
                        myStringBuilder.AppendLine("WHERE");
                        myStringBuilder.AppendLine("IDPE = " + idPresupuesto);
                        myFunciones.setDeleteQuery(myStringBuilder.ToString(), myConexionSQLContabilidad);
                        // This overload takes a table name and a WHERE condition instead of a full
                        // statement.
                        myFunciones.setDeleteQuery("Presupuesto_Ejercido_Movimientos", "IDPresupuestoEjercido = " + idPresupuesto, myConexionSQLContabilidad);

                        objFuncionesConexionSQL.doCerrarConexionSQL(myConexionSQLContabilidad);
                        // Reloading rebinds the grid and recounts lblCantidadPE, so the deleted
                        // record disappears.
                        SELECT_PresupuestoEjercido();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocurrio un error al buscar en la base de datos: " + ex.Message, "LanmeRa", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region Designer
        /// <summary>
        /// Disposes the designer's component container when disposing is true, then lets Form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Returns the wait-window text for a system message code; any code other than SA20081 gets
        /// the generic processing text.
        /// </summary>
        private string ObtenerMensajeSistemaPorCodigo(string codigo)
        {
            switch (codigo)
            {
                case "SA20081": return "ACTUALIZANDO DOCUMENTOS, ESPERE UN MOMENTO...";
                default: return "PROCESANDO, ESPERE UN MOMENTO...";
            }
        }
    }
}
