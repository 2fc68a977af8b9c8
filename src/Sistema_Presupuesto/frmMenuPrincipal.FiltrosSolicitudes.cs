/*
 * Drives the main menu's tab-dependent toolbar items, the "mine only" filters on each grid,
 * several configuration dialogs, and the loading of the requests grid. Selecting a tab shows or
 * enables menu items from the grid row counts and the flags idUsuario/idUsuarioPrin,
 * existeCONTPAQi and activarRangoDiasDocumentos; the first visit to each tab also fixes its grid's
 * column widths once, tracked by inicio0 to inicio4. Each checkbox handler calls
 * bloquearFiltroProy with the opposite of its Checked value and then a hide/show method. Four of
 * those methods set a DataView RowFilter on the bound table; the purchase-order grid instead sets
 * each row's Visible. SELECT_Solicitudes opens a connection, reads privilege values, builds the
 * requests query from them and binds the result to dgvSolicitudes.
 */
using CrystalDecisions.Shared;
using Sistema_Presupuesto.Properties;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using CrystalDecisions.CrystalReports.Engine;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Net.Mail;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Sistema_Presupuesto
{
    public partial class frmMenuPrincipal : System.Windows.Forms.Form
    {

        #region Inicio de las tabs

        /**
         * Al seleccionar una pestaña del menú principal se verifica
         * la activación de los botones del menú según la pestaña
         * que esté seleccionada.
         */
        private void tcInicio_Selected(object sender, TabControlEventArgs e)
        { 
            // The authorize and send buttons are handled only when the logged user is
            // idUsuarioPrin; for any other user this block leaves their visibility and enabled
            // state as they were.
            if (idUsuario == idUsuarioPrin)
            {
                // Tab index 3 holds dgvOrdenesCompraPorAutorizar. Both buttons are disabled when
                // it has no rows. With rows, tsmiAutorizarOrdenes is enabled, but tsmiEnvComercial
                // is enabled only when existeCONTPAQi is true; otherwise it keeps whatever Enabled
                // state it already had.
                if (e.TabPageIndex == 3) {

                    if (dgvOrdenesCompraPorAutorizar.Rows.Count == 0) {
                        tsmiAutorizarOrdenes.Enabled = false;
                        tsmiEnvComercial.Enabled = false;
                    } else {
                        tsmiAutorizarOrdenes.Enabled = true;

                        if (existeCONTPAQi)
                        {
                            tsmiEnvComercial.Enabled = true;
                        }
                    }

                    // Both buttons are shown on this tab even when disabled, so the user sees them
                    // greyed out rather than missing.
                    tsmiAutorizarOrdenes.Visible = true;
                    tsmiEnvComercial.Visible = true;
                }
                else // All other pages, hide the button...
                {
                    tsmiAutorizarOrdenes.Visible = false;
                    tsmiEnvComercial.Visible = false;
                }
            }

            // tsmiMasDocumentos is managed only when the document day range is active; it appears
            // on tab 4 and is enabled only when dgvOrdenesAutorizadas has at least one row.
            if (activarRangoDiasDocumentos)
            {
                if (e.TabPageIndex == 4)
                {
                    if (dgvOrdenesAutorizadas.Rows.Count == 0)
                    {
                        tsmiMasDocumentos.Enabled = false;
                    }
                    else
                    {
                        tsmiMasDocumentos.Enabled = true;
                    }

                    tsmiMasDocumentos.Visible = true;
                }
                else // All other pages, hide the button...
                {
                    tsmiMasDocumentos.Visible = false;
                }
            }
        }

        private void tcInicio_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selected handles the menu buttons, while this handler handles column sizing for the
            // newly selected tab.
            modColumnsSelectTap();
        }

        /// <summary>
        /// Only the branch whose index matches lblCantidadSA.SelectedIndex runs, and only while its
        /// inicio flag is false, so each grid gets this treatment once; later visits skip it. In
        /// each branch tomarMedidasColumnasDgv runs before AutoSizeColumnsMode is set to None and
        /// asignarMedidasColumnasDgv runs after, so keep that order when adding a tab.
        /// </summary>
        private void modColumnsSelectTap()
        { 
            if (!(inicio0)) { // SOLICITUDES
                if (lblCantidadSA.SelectedIndex == 0) {
                    tomarMedidasColumnasDgv(dgvSolicitudes);
                    dgvSolicitudes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
                    asignarMedidasColumnasDgv(dgvSolicitudes);

                    inicio0 = true;
                }
            }

            if (!(inicio1)) { // SOLICITUDES AUTORIZADAS
                if (lblCantidadSA.SelectedIndex == 1) {
                    tomarMedidasColumnasDgv(dgvSolicitudesAutorizadas);
                    dgvSolicitudesAutorizadas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
                    asignarMedidasColumnasDgv(dgvSolicitudesAutorizadas);

                    inicio1 = true;
                }
            }

            if (!(inicio2)) { // ÓRDENES DE COMPRA
                if (lblCantidadSA.SelectedIndex == 2) {
                    tomarMedidasColumnasDgv(dgvCotizacionesCapturadas);
                    dgvCotizacionesCapturadas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
                    asignarMedidasColumnasDgv(dgvCotizacionesCapturadas);
                    
                    inicio2 = true;
                }
            }

            if (!(inicio3)) { // ÓRDENES DE COMPRA POR AUTORIZAR
                if (lblCantidadSA.SelectedIndex == 3) {
                    tomarMedidasColumnasDgv(dgvOrdenesCompraPorAutorizar);
                    dgvOrdenesCompraPorAutorizar.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
                    asignarMedidasColumnasDgv(dgvOrdenesCompraPorAutorizar);

                    inicio3 = true;
                }
            }

            if (!(inicio4)) { // ÓRDENES DE COMPRA POR AUTORIZADAS
                if (lblCantidadSA.SelectedIndex == 4) {
                    tomarMedidasColumnasDgv(dgvOrdenesAutorizadas);
                    dgvOrdenesAutorizadas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
                    asignarMedidasColumnasDgv(dgvOrdenesAutorizadas);

                    inicio4 = true;
                }
            }
        }

        #endregion Fin de las tabs

        private void tsmiSalir_Click(object sender, EventArgs e) {
            try
            {
                // ExitThread ends the message loop of the current UI thread. The error text shows
                // the whole exception, stack included, not just its message.
                Application.ExitThread();
            }catch (Exception ex) {
                MessageBox.Show("Al salir del sistema:" + ex,"Menú principal", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Filtros de las ordenes autorizadas

        /// <summary>
        /// Builds one DataView filter expression from the checkboxes. Status checkboxes are joined
        /// with OR, and the user clause is joined with AND around them. Example: chkOCAut checked,
        /// idUsuario 7, partial and supplied checked gives "IDUSUARIO = 7 AND (Stado_oc LIKE
        /// 'SU-PA%' OR Stado_oc LIKE 'SURTIDA%')". With nothing checked the filter is the empty
        /// string, which shows every row. A malformed expression throws on assignment and is
        /// reported in the catch.
        /// </summary>
        private void FILTER_OrdenesAutorizadas()
        {
            try
            {
                var textSearch = string.Empty;
                var textUsuario = string.Empty;

                if (this.chkOCAut.CheckState == CheckState.Checked)
                {
                    // Mis ordenes...
                    textUsuario = $"IDUSUARIO = {this.idUsuario}";
                }

                // Each status adds a prefix match on Stado_oc; the ternary adds " OR " only when
                // an earlier clause exists, so the expression never starts with OR.
                if (this.chkFParciales.CheckState == CheckState.Checked)
                {
                    // Parcialmente surtido...
                    textSearch += (textSearch != "") ? " OR Stado_oc LIKE 'SU-PA%'" : "Stado_oc LIKE 'SU-PA%'";
                }
                if (this.chkFSurtidos.CheckState == CheckState.Checked)
                {
                    // Surtido...
                    textSearch += (textSearch != "") ? " OR Stado_oc LIKE 'SURTIDA%'" : "Stado_oc LIKE 'SURTIDA%'";
                }
                if (this.chkFNoSurtidos.CheckState == CheckState.Checked)
                {
                    // Sin captura...
                    textSearch += (textSearch != "") ? " OR Stado_oc LIKE 'AUTORIZADA%'" : "Stado_oc LIKE 'AUTORIZADA%'";
                }
                if (this.chkConformidad.CheckState == CheckState.Checked)
                {
                    // Conformidad...
                    textSearch += (textSearch != "") ? " OR Stado_oc LIKE 'CONFORMIDAD%'" : "Stado_oc LIKE 'CONFORMIDAD%'";
                }

                if (textUsuario != "")
                {
                    // The parentheses are required: AND binds tighter than OR, so without them the
                    // user clause would apply only to the first status.
                    textSearch = (textSearch != "") ? $"{textUsuario} AND ({textSearch})" : textUsuario;
                }

                // Only the default view is filtered; the rows stay in dtOrdenesCompraAutorizadas.
                dtOrdenesCompraAutorizadas.DefaultView.RowFilter = textSearch;

            }
            catch(Exception ex)
            {
                MessageBox.Show("Error al preparar el filtro de las ordenes autorizadas:" + ex.Message, "Menú principal", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion Filtros de las ordenes autorizadas

        #region Opciones dentro del menu configuración

        #region Otras configuraciones
        private void tsmiCorreo_Click(object sender, EventArgs e)
        {
            // The configuration dialog is modal and receives the current company before it opens.
            FrmConfigCorreo datosCorreo = new FrmConfigCorreo();
            datosCorreo.empresa = empresa;
            datosCorreo.ShowDialog();
        }
        
        private void tsmiOtrasConfiguraciones_Click(object sender, EventArgs e)
        {
            // Reads the user's advanced-configuration string from CON_SP_ConfigAvanzados before
            // showing the dialog. The first value is split on '|', and fields 4 to 8 set to "N"
            // hide the save button or disable a group. At least one row with nine or more fields
            // must come back; this handler has no try block, so a shorter result throws here.
            frmOtrasConfiguraciones datosOtrasConfig = new frmOtrasConfiguraciones(empresa);
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            dt = objFunciones.getSelectQueryBusquedaGrid("CON_SP_ConfigAvanzados", "resultado", "Con_usuario = " + idUsuario.ToString(), conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

            String[] sResul = dt.Rows[0][0].ToString().Split(new Char[] { '|' });
            // The flags are applied only when the first result column is named "resultado"; any
            // other column name opens the dialog with everything enabled.
            switch (dt.Columns[0].ColumnName)
            {
                case "resultado":
                    // Example: "S|S|S|S|N|S|N|S|S" has field 4 = "N", which hides
                    // tsbGuardarOtrasConfig, and field 6 = "N", which disables gbImpuestos; the
                    // rest stay enabled.
                    if (sResul[4] == "N") { datosOtrasConfig.tsbGuardarOtrasConfig.Visible = false; }
                    if (sResul[5] == "N") { datosOtrasConfig.gbCamposExtras.Enabled = false; }
                    if (sResul[6] == "N") { datosOtrasConfig.gbImpuestos.Enabled = false; }
                    if (sResul[7] == "N") { datosOtrasConfig.gbRetenciones.Enabled = false; }
                    if (sResul[8] == "N") { datosOtrasConfig.gbDescuentos.Enabled = false; }
                    // The extra-fields tab page is removed only when fields 5 to 8 are all "N", so
                    // the tab is shown whenever any of its four groups is usable.
                    if (sResul[5] == "N" && sResul[6] == "N" && sResul[7] == "N" && sResul[8] == "N") { datosOtrasConfig.tabControl1.TabPages.Remove(datosOtrasConfig.tpCamposExtras); }
                    break;
            }
            datosOtrasConfig.ShowDialog();

            // The refresh timer is stopped before its settings change and started again
            // afterwards, so the new interval and options take effect from a clean start.
            if (datosOtrasConfig.modConfig) {
                Refrescar.Stop();

                refreshAut = datosOtrasConfig.refreshAut;
                mostarAviso = datosOtrasConfig.avisoAct;

                if (datosOtrasConfig.tiempo > 0) {
                    Refrescar.Interval = datosOtrasConfig.tiempo;
                } else {
                    // A zero or negative time falls back to 300000 ms, which is five minutes.
                    Refrescar.Interval = 300000;
                }

                Refrescar.Start();
            }

            // ShowDialog does not dispose the form, so it is disposed only after modConfig,
            // refreshAut, avisoAct and tiempo have been read.
            datosOtrasConfig.Dispose();
        }

        #endregion Otras configuraciones

        private void tsmiConfiguraciónDeAcceso_Click(object sender, EventArgs e)
        {
            FrmConfiguracionAcceso configuracionUsuario = new FrmConfiguracionAcceso(true);
            configuracionUsuario.ShowDialog();
        }

        #region Opciones dentro irtabTipoCambioi
        private void tsmiTipoDeCambio_Click(object sender, EventArgs e)
        {
            // Show opens the exchange-rate window modeless, so the main menu stays usable while it
            // is open.
            frmTipoCambio verTipoCambioActual = new frmTipoCambio(formatoFecha, empresa);
            verTipoCambioActual.Show();
        }
        
        #endregion Opciones dentro irtabTipoCambioi
        #endregion Opciones dentro del menu configuración

        #region Opciones del filtro "MIS COMPROS" en solicitudes autorizadas
        #region Esconder - mostrar elementdos del DGV SOLICITUDES

        /// <summary>
        /// true clears the filter and shows every request; false keeps only rows whose
        /// Id_solicitante equals the current user. The id is quoted in the expression. If the grid
        /// is not bound to a DataTable, nothing changes.
        /// </summary>
        private void esconderMostrarDGVSolicitudes(bool esconMost) {
            // Se aplica el filtro a la vista de la tabla en lugar de ocultar las filas del grid (como FILTER_OrdenesAutorizadas).
            if (dgvSolicitudes.DataSource is DataTable tabla)
                tabla.DefaultView.RowFilter = esconMost ? "" : "Id_solicitante = '" + idUsuario + "'";
        }

        #endregion
        #region Esconder - mostrar elementdos del DGV SOLICITUDES AUTORIZADAS

        #region Esconder - mostrar elemendos del DGV SOLICITUDES AUTORIZADAS

        private void esconderMostrarDGVSolicitudesAutorizadas(bool esconMost) {
            // Same pattern as the requests grid, but the owner column here is IdUsuario.
            if (dgvSolicitudesAutorizadas.DataSource is DataTable tabla)
                tabla.DefaultView.RowFilter = esconMost ? "" : "IdUsuario = '" + idUsuario + "'";
        }

        #endregion Esconder - mostrar elemendos del DGV SOLICITUDES AUTORIZADAS

        #endregion
        #region Esconder - mostrar elementdos del DGV ORDENES DE COMPRA

        /// <summary>
        /// Unlike the other grids, rows are hidden or shown one by one. Only rows whose cell 13
        /// differs from idUsuario are touched, and each gets Visible = esconMost. When a status
        /// checkbox is checked, only rows whose cell 12 equals that status change. "SIN CAPTURA"
        /// wins if both are checked.
        /// </summary>
        private void esconderMostrarDGVOC(bool esconMost) {
            int max = dgvCotizacionesCapturadas.RowCount;
            
            string esc = "";
            if (chkbSinCapturaCC.Checked) {
                esc = "SIN CAPTURA";
            }
            else if (chkbConParcialesCC.Checked) {
                esc = "CON PARCIALES";
            }

            // Example: idUsuario 5, chkbSinCapturaCC checked, esconMost false. A row with cell 13
            // "8" and cell 12 "SIN CAPTURA" is hidden. A row with cell 13 "8" and cell 12 "CON
            // PARCIALES" keeps its current visibility. A row with cell 13 "5" is never touched.
            for (int c = 0; c <= max - 1; c++) {
                if (!dgvCotizacionesCapturadas.Rows[c].Cells[13].Value.ToString().Equals(idUsuario.ToString()))
                {
                    // A DataGridView throws if the row holding the current cell is made invisible,
                    // so the current cell is cleared before each Visible change.
                    dgvCotizacionesCapturadas.CurrentCell = null;

                    if (esc.Equals("")) {
                        dgvCotizacionesCapturadas.Rows[c].Visible = esconMost;
                    } else {
                        if (dgvCotizacionesCapturadas.Rows[c].Cells[12].Value.ToString().Equals(esc)) {
                            dgvCotizacionesCapturadas.Rows[c].Visible = esconMost;
                        }
                    }
                }
            }
        }
        
        #endregion
        #region Esconder - mostrar elementdos del DGV ORDENES POR AUTORIZAR
        
        /// <summary>
        /// Filters the pending-authorization table by ID_Usuario and works out how many rows the
        /// filter hid, then enables the buttons only if some row is still visible. Example: 10
        /// rows, 3 owned by the user, esconMost false: view count 3, ocultos 7, and 10 != 7 enables
        /// them. With none owned, ocultos is 10 and both are disabled. An empty or unbound grid
        /// leaves max and ocultos at 0 and disables both.
        /// </summary>
        private void esconderMostrarDGVOCPorAut(bool esconMost) {
            int max = 0, ocultos = 0;

            if (dgvOrdenesCompraPorAutorizar.DataSource is DataTable tabla) {
                max = tabla.Rows.Count;
                tabla.DefaultView.RowFilter = esconMost ? "" : "ID_Usuario = '" + idUsuario + "'";
                ocultos = max - tabla.DefaultView.Count;
            }

            if (max != ocultos) {
                tsmiAutorizarOrdenes.Enabled = true;

                // As on tab selection, tsmiEnvComercial is enabled only when existeCONTPAQi is
                // true, but it is disabled in every case where no rows are visible.
                if (existeCONTPAQi)
                {
                    tsmiEnvComercial.Enabled = true;
                }
            } else {
                tsmiAutorizarOrdenes.Enabled = false;
                tsmiEnvComercial.Enabled = false;
            }
        }
        
        #endregion
        #region Esconder - mostrar elementdos del DGV ORDENES AUTORIZADAS
        
        /// <summary>
        /// The resulting filter comes from the checkbox states read inside
        /// FILTER_OrdenesAutorizadas, chkOCAut plus the status boxes, so the status selection is
        /// kept when this toggle changes.
        /// </summary>
        private void esconderMostrarDGVOCAut(bool esconMost) {
            /**
             * Se aplica el filtro al datatable en lugar de
             * marcar directamente las filas del datagrid.
            */
            FILTER_OrdenesAutorizadas();
        }
        
        #endregion
        #endregion Opciones del filtro "MIS COMPROS" en solicitudes autorizadas

        #region Opciones dentro del ToolStripMenu Herramientas

        private void tsmiExistSol_Click(object sender, EventArgs e)
        {
            // The stock window is modal and receives the user, company and both date formats.
            FrmExistenciaAlm existenciaSolicitudes = new FrmExistenciaAlm(idUsuario, empresa, formatoFecha, formFecPC);
            existenciaSolicitudes.ShowDialog();
        }
        #endregion Opciones dentro del ToolStripMenu Herramientas

        #region Opciones dentro de los CheckBox
        #region Switch en dgv solicitudes

        /// <summary>
        /// Checked restricts the requests grid to the user's own rows, and unchecked shows all of
        /// them. Both calls receive the opposite of Checked.
        /// </summary>
        private void chkMisSol_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMisSol.Checked)
            {
                bloquearFiltroProy(false);
                esconderMostrarDGVSolicitudes(false);
            }
            else {
                bloquearFiltroProy(true);
                esconderMostrarDGVSolicitudes(true);
            }
        }

        #endregion Switch en dgv solicitudes
        #region Switch en dgv solicitudes autorizadas

        /// <summary>
        /// Same switch for the authorized-requests grid, filtering on IdUsuario.
        /// </summary>
        private void chkMisSolAut_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMisSolAut.Checked)
            {
                bloquearFiltroProy(false);
                esconderMostrarDGVSolicitudesAutorizadas(false);
            }
            else
            {
                bloquearFiltroProy(true);
                esconderMostrarDGVSolicitudesAutorizadas(true);
            }
        }

        #endregion Switch en dgv solicitudes autorizadas
        #region Switch en dgv ordenes de compra
        private void chkMisOCPorAut_CheckedChanged(object sender, EventArgs e)
        {
            // Besides filtering, this also re-evaluates whether the authorize and send buttons are
            // enabled, because esconderMostrarDGVOCPorAut sets them from the visible row count.
            if (chkMisOCPorAut.Checked)
            {
                bloquearFiltroProy(false);
                esconderMostrarDGVOCPorAut(false);
            }
            else
            {
                bloquearFiltroProy(true);
                esconderMostrarDGVOCPorAut(true);
            }
        }
        
        private void chkOC_CheckedChanged(object sender, EventArgs e)
        {
            // The state is read from chkbMisCotizacionesCapturadas. The grid method hides other
            // users' rows one by one and respects the status checkboxes.
            if (chkbMisCotizacionesCapturadas.Checked)
            {
                bloquearFiltroProy(false);
                esconderMostrarDGVOC(false);
            
            }
            else
            {
                bloquearFiltroProy(true);
                esconderMostrarDGVOC(true);
            }
        }
        #endregion Switch en dgv ordenes de compra
        #region Switch en dgv ordenes de compra autorizadas

        private void chkOCAut_CheckedChanged(object sender, EventArgs e)
        {
            // Rebuilds the whole authorized-orders filter, so turning this off keeps any status
            // checkboxes still in effect.
            if (chkOCAut.Checked)
            {
                bloquearFiltroProy(false);
                esconderMostrarDGVOCAut(false);
            }
            else
            {
                bloquearFiltroProy(true);
                esconderMostrarDGVOCAut(true);
            }
        }

        #endregion Switch en dgv ordenes de compra autorizadas
        #endregion Opciones dentro de los CheckBox

        #region Opciones de los botones en licencias
        private void tsmiLicencia_Click(object sender, EventArgs e)
        {
            // The license window is modal and is built with three true arguments.
            FrmLicencia configLicencia = new FrmLicencia(true, true, true);
            configLicencia.ShowDialog();
        }
        #endregion Botones en licencias
        
        /// <summary>
        /// Procedimiento de selección de solicitudes
        /// </summary>
        /// <param name="empresa"></param>
        /// <param name="IDUsuarioSolicitudes"></param>
        public void SELECT_Solicitudes(string empresa, int IDUsuarioSolicitudes)
        {
            // Loads the requests grid for a user in a fixed order: reset the project filter state,
            // open the connection, prepare the license-expiry column, read privilege values, then
            // read Cod_AdmConstPerfiles. Only a "NO" profile builds and runs the main query; any
            // other value disables chkMisSol and leaves the grid as it was. The connection is
            // closed only on the path where it opened.
            bool usuarioPrivilegios = false;
            bool solPersonalizadas = false;

            string departamento = "";
            string consultaDepto = "";
            string fechaVencimiento = "";

            StringBuilder strSelect = new StringBuilder();
            DataTable dtSolicitud = new DataTable();
            DataTable dtResultado = new DataTable();
            DateTime fechaVenceSistema;

            ClsMetodos obMet = new ClsMetodos();

            // The project filter selection and its menu colour are reset on every reload, so a
            // refreshed grid never starts with a stale project filter.
            idProySelFil = 0;
            idProySelFilTemp = 0;
            tsmiFilProyectos.BackColor = SystemColors.ActiveCaption;

            try
            {
                // A blank company name stops here with a message and no query is run.
                if (empresa.Trim().Length > 0)
                {
                    conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                    // If the connection is null or not open, the user gets a message and nothing
                    // else runs.
                    if (conexion != null && conexion.State == ConnectionState.Open)
                    {
                        if (obMet.SELECTFechaVenceLicencia().Trim().Length > 0)
                        {
                            // The license date text is parsed with formatoFechaPC and reformatted
                            // with formatoFecha into a literal SQL column expression named
                            // FechaVencimiento. When there is no date, fechaVencimiento stays
                            // empty and no column is added.
                            fechaVenceSistema = formatoFechaPC(obMet.SELECTFechaVenceLicencia().Trim());
                            fechaVencimiento = " 'FECHA VENCIMIENTO: " + fechaVenceSistema.ToString(formatoFecha) + "' AS FechaVencimiento ";
                        }

                        strSelect.Clear();
                        strSelect.AppendLine("SELECT ");
                        strSelect.AppendLine("(SELECT COUNT(*) FROM M_CON_PreRequisitosCapSol_Detalle WHERE Con_estatus <> 'B' ) AS Con_existePreRequisitoCapSol, ");
                        strSelect.AppendLine("(SELECT coalesce(Con_estadoPrivilegiosSolPers,0) FROM tblAdministracion_Sistemas) AS Con_estadoPrivilegiosSolPers,  ");
                        strSelect.AppendLine("(SELECT COUNT(*) AS Con_prioridadDepto FROM tblCompras_solicitudesPrioridadPersonalizadas WHERE Con_activo = 1 AND Con_departamento IN ");
                        strSelect.AppendLine(string.Format("(SELECT Con_departamento FROM tblAlta_usuario WHERE Con_usuario = {0})) AS Con_prioridadDepto ", IDUsuarioSolicitudes));

                        // This three-subquery SELECT always returns one row, each value coming
                        // from a scalar subquery.
                        dtResultado = objFunciones.getSelectQueryBusquedaGrid(strSelect.ToString(), conexion);

                        if (dtResultado != null && dtResultado.Rows.Count > 0)
                        {
                            // Convert.ToBoolean turns column 0 into usuarioPrivilegios, so any
                            // nonzero count is true and 0 is false. Column 1 is read into
                            // solPersonalizadas only when that is true. Column 2's text is kept in
                            // departamento for the department condition below.
                            usuarioPrivilegios = Convert.ToBoolean(dtResultado.Rows[0][0]);

                            if (usuarioPrivilegios)
                            {
                                solPersonalizadas = Convert.ToBoolean(dtResultado.Rows[0][1]);
                            }

                            departamento = dtResultado.Rows[0][2].ToString();
                        }

                        strSelect.Clear();
                        strSelect.AppendLine("SELECT ");
                        strSelect.AppendLine("Cod_AdmConstPerfiles ");
                        strSelect.AppendLine("FROM tblAlta_usuario ");
                        strSelect.AppendLine(string.Format("WHERE Con_usuario = {0}", IDUsuarioSolicitudes));

                        // getSelectQueryString returns the single profile value as text, and the
                        // branch below tests it against the exact string "NO".
                        consultaDepto = objFunciones.getSelectQueryString(strSelect.ToString(), conexion);

                        if (consultaDepto == "NO")  // USUARIOS QUE NO SON DE ADMINISTRACION Y CONSTRUCCION
                        {
                            strSelect.Clear();
                            // DISTINCT removes only rows identical in every selected column.
                            // Because detail columns such as DLC.Obs_precio and
                            // DLC.Id_conprioridad are selected through the LEFT JOIN, one request
                            // can still appear once for each distinct detail combination.
                            strSelect.AppendLine("SELECT distinct ");
                            strSelect.AppendLine("LC.Id_solicitud, LC.Id_solicitante, ");
                            // Style 106 returns the date as day, abbreviated month name and year
                            // text, so this column reaches the grid as a string, not a date.
                            strSelect.AppendLine("CONVERT(CHAR(11),LC.FechaHora_sol,106) AS FechaHora_sol, ");
                            strSelect.AppendLine("LC.FolioPresupuesto, ");
                            strSelect.AppendLine("LC.Con_transfAlmacen, ");
                            strSelect.AppendLine("TA.Con_nombreCompleto, ");
                            strSelect.AppendLine("P.Id_proyecto, ");
                            strSelect.AppendLine("P.Pro_descripcion AS Pro_nombre, ");
                            strSelect.AppendLine("P.Pre_asignado AS folioPresupuesto, ");
                            strSelect.AppendLine("LC.Con_estpreciosol, ");
                            strSelect.AppendLine("DLC.Obs_precio, ");
                            strSelect.AppendLine("DLC.Id_conprioridad, ");
                            strSelect.AppendLine("tblPA.Con_nombreAlmacen, ");
                            strSelect.AppendLine("tblEIP.Con_descripcion, ");
                            strSelect.AppendLine("LC.Cod_departamento, ");
                            strSelect.AppendLine("SD.Pp_solicitud, ");
                            strSelect.AppendLine("DLC.Con_consumoProg, ");
                            strSelect.AppendLine("tblEsP.Con_descEstado AS Con_descorden, ");
                            strSelect.AppendLine("LC.Con_ordenpresupuesto, ");
                            strSelect.AppendLine("LC.Con_diasSolData, ");
                            strSelect.AppendLine("LC.Con_etiquetaSol ");
                            strSelect.AppendLine("FROM M_ADQ_SOLICITUDC LC ");
                            strSelect.AppendLine("LEFT JOIN M_ADQ_SOLICITUDD DLC ON LC.Id_solicitud = DLC.Id_solicitud ");
                            strSelect.AppendLine("INNER JOIN tblCONT_tipoSolicitud SD ON SD.Pp_tipoSol = LC.Con_tiposol AND SD.Pp_ocultarSol = 0 ");
                            strSelect.AppendLine("INNER JOIN tblAlta_usuario TA ON LC.Id_solicitante = TA.Con_usuario ");
                            strSelect.AppendLine("INNER JOIN tblProyecto P ON LC.Id_proyecto = P.Id_proyecto ");
                            strSelect.AppendLine("LEFT JOIN M_CON_PresupuestosMaestro PM ON P.Pro_folioPresupuesto = PM.Con_folioPresupuesto ");
                            strSelect.AppendLine("LEFT JOIN tblCONT_CentroCosto CC ON PM.Con_folioPresupuesto = CC.Con_folioPre ");
                            strSelect.AppendLine("INNER JOIN tblPaquete_adq TA2 ON LC.Id_paquete = TA2.Id_paquete ");
                            strSelect.AppendLine("INNER JOIN tblProyecto_Planeación PP ON TA2.Cod_proyectopla = PP.Cod_proyectopla ");
                            strSelect.AppendLine("INNER JOIN tblPlan_Actividades PA ON PP.Cod_actividad = PA.Cod_actividad ");
                            strSelect.AppendLine("LEFT JOIN tblCONT_preciosolicitado tblPS ON DLC.Con_estpreciosol = tblPS.Con_estadopresol ");
                            strSelect.AppendLine("LEFT JOIN tblAdmin_listaPioridad tblP ON DLC.Id_conprioridad = tblP.Pp_clavePrioridad ");
                            strSelect.AppendLine("LEFT JOIN tblPlan_Actividades tblPAct ON SD.TA_folioactividad = tblPAct.Cod_actividad ");
                            strSelect.AppendLine("LEFT JOIN tblCONT_Almacenes tblA ON LC.Con_subAlmacen = tblA.Con_codigoAlmacen ");
                            strSelect.AppendLine("LEFT JOIN tblCONT_tipoSolicitud tblT ON LC.Con_tiposol = tblT.Pp_tipoSol ");
                            strSelect.AppendLine("LEFT JOIN tblCONT_AlmacenesPrincipales tblPA ON tblA.Con_codigoAlmacenPrin = tblPA.Con_codigoAlmacenPrin ");
                            strSelect.AppendLine("LEFT JOIN tblCONT_EspecificacionImpresionPDF tblEIP ON tblA.Con_codigoAlmacen = tblEIP.Con_codigoAlmacen ");
                            strSelect.AppendLine("LEFT JOIN tblCONT_estadosProv tblEsP ON LC.Con_ordenpresupuesto = tblEsP.Con_estado ");
                            strSelect.AppendLine("WHERE LC.Con_estado <> 'B' AND LC.Con_tipoestimacion <> 'SESP' ");
                            // The cost center comes from a LEFT JOIN, so a request without one has
                            // NULL status and is kept, as is one whose status is 'A'; any other
                            // status excludes it.
                            strSelect.AppendLine(" AND (CASE WHEN CC.Con_estatus IS NULL OR CC.Con_estatus = 'A' THEN 1 ELSE 0 END ) = 1 ");

                            if (fechaVencimiento.Trim().Length > 0)
                            {
                                strSelect.AppendLine(", " + fechaVencimiento);
                            }

                            // Three cases. Privileged with personalized requests adds the
                            // idDepartamentoUsuario department plus an intersection of the
                            // Con_usuarios list with IDUsuarioSolicitudes, both split on commas.
                            // Privileged without personalized requests adds no department
                            // condition, so all departments show. Without privileges, the
                            // condition uses departamento as read above.
                            if (usuarioPrivilegios)
                            {
                                if (solPersonalizadas)
                                {
                                    strSelect.AppendLine(string.Format("AND LC.Cod_departamento = {0} ", idDepartamentoUsuario) + string.Format("AND LC.Id_solicitante IN (SELECT Con_usuario FROM tblAlta_usuario WHERE Con_usuario IN (SELECT * FROM dbo.Split(Con_usuarios, ',')) AND Con_usuario IN (SELECT * FROM dbo.Split({0}, ','))) ", IDUsuarioSolicitudes));
                                }
                            }
                            else
                            {
                                strSelect.AppendLine("AND LC.Cod_departamento = " + departamento);
                            }

                            if (activarRangoDiasDocumentos)
                            {
                                // Style 23 yields yyyy-mm-dd text, so this is a string comparison,
                                // and fechaConRango must be in the same zero-padded form for it to
                                // order like a date.
                                strSelect.AppendLine("AND CONVERT(CHAR(11),LC.FechaHora_sol,23) >= '" + fechaConRango + "' ");
                            }

                            strSelect.AppendLine("ORDER BY Id_solicitud DESC");
                            // OPTION(RECOMPILE) makes SQL Server build a fresh plan each run,
                            // which suits a statement whose text changes with the user's
                            // privileges and date range.
                            strSelect.AppendLine("OPTION(RECOMPILE)");

                            dtSolicitud = objFunciones.SELECT_DataTable(strSelect.ToString(), conexion);

                            // A null result keeps the previous data source, so the grid and the
                            // count below still reflect the last successful load.
                            if (dtSolicitud != null)
                            {
                                this.dgvSolicitudes.DataSource = dtSolicitud;
                            }

                            // The notice appears whenever the grid shows fewer rows than
                            // solicitudesGeneradas.
                            if (this.dgvSolicitudes.Rows.Count < solicitudesGeneradas)
                            {
                                MessageBox.Show("Solo tiene permiso para ver las solicitudes generadas por usted y su departamento.", "IMPORTANTE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                            lblCantidadSolicitudes.Text = dgvSolicitudes.Rows.Count.ToString();
                        }
                        else // USUARIOS DE ADMINSTRACIÓN Y CONSTRUCCIÓN
                        {
                            // For these profiles the personal-requests checkbox is disabled and
                            // the grid is not reloaded.
                            chkMisSol.Enabled = false;
                        }

                        objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                    }
                    else
                    {
                        MessageBox.Show("No se pudo reestablecer la conexión con el servidor.", "Menú principal", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("El nombre de la empresa aún no se ha cargado, modifique el nombre.", "Menú principal", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Cargar solicitudes:" + ex.Message, "Menú principal", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on Click, not CheckedChanged, so it reacts to a user click after the check state
        /// has changed. Unchecking calls SELECT_MisMontos(true, 0, 0). Checking reads the user's
        /// amount range and calls SELECT_MisMontos(false, min, max) only when a range exists;
        /// otherwise the box stays checked and nothing is reloaded.
        /// </summary>
        private void chkbMisMontos_Click(object sender, EventArgs e) {
            double solAut = 0.0, ocAut = 0.0;
            if (chkbMisMontos.CheckState == CheckState.Checked)
            {
                conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                StringBuilder strSelect = new StringBuilder();
                clsFunciones obFun = new clsFunciones();
                
                // For the current user, this query counts priced and confirmed requests of the
                // user's department with stock, and orders in TRAM status from department users in
                // the Con_usuarios list. The results go into dtR.
                strSelect.AppendLine("SELECT ");
                strSelect.AppendLine("U.Con_usuario, ");
                strSelect.AppendLine("(SELECT COUNT(*) AS CANT FROM M_ADQ_SolicitudC LC INNER JOIN M_ADQ_SolicitudD DLC ON LC.Id_solicitud = DLC.Id_solicitud ");
                strSelect.AppendLine("INNER JOIN tblCONT_tipoSolicitud tbl ON tbl.Pp_tipoSol = LC.Con_tiposol AND tbl.Pp_ocultarSol = 0 ");
                strSelect.AppendLine("INNER JOIN tblVista_solicitantes ON LC.Id_solicitante = tblVista_solicitantes.Con_usuario ");
                strSelect.AppendLine("INNER JOIN tblProyecto ON LC.Id_proyecto = tblProyecto.Id_proyecto ");
                strSelect.AppendLine("INNER JOIN tblMaestro_obra ON tblProyecto.Cod_Moza = tblMaestro_obra.cod_Obra ");
                strSelect.AppendLine("INNER JOIN tblPaquete_adq PA ON LC.Id_paquete = PA.Id_paquete ");
                strSelect.AppendLine("INNER JOIN tblProyecto_Planeación PP ON PA.Cod_proyectopla = PP.Cod_proyectopla ");
                strSelect.AppendLine("INNER JOIN tblPlan_Actividades tPA ON PP.Cod_actividad = tPA.Cod_actividad ");
                strSelect.AppendLine("INNER JOIN tblCONT_preciosolicitado PS ON DLC.Con_estpreciosol = PS.Con_estadopresol ");
                strSelect.AppendLine("INNER JOIN tblAdmin_listaPioridad P ON DLC.Id_conprioridad = P.Pp_clavePrioridad ");
                strSelect.AppendLine("INNER JOIN tblPlan_Actividades C ON tbl.TA_folioactividad = C.Cod_actividad ");
                strSelect.AppendLine("INNER JOIN tblCONT_Almacenes A ON LC.Con_subAlmacen = A.Con_codigoAlmacen ");
                strSelect.AppendLine("INNER JOIN tblCONT_tipoSolicitud CD ON LC.Con_tiposol = CD.Pp_tipoSol ");
                strSelect.AppendLine("INNER JOIN tblCONT_AlmacenesPrincipales AP ON A.Con_codigoAlmacenPrin = AP.Con_codigoAlmacenPrin ");
                strSelect.AppendLine("INNER JOIN tblCONT_EspecificacionImpresionPDF EspIMPDF ON A.Con_codigoAlmacen = EspIMPDF.Con_codigoAlmacen ");
                strSelect.AppendLine("INNER JOIN M_ADQ_StockAlmC Stock ON LC.Id_solicitud = Stock.Con_Obra AND Stock.Con_Obra <> '' ");
                strSelect.AppendLine("INNER JOIN tblPlan_Sistema MSur ON Stock.Con_responsable = MSur.Cod_sistema ");
                strSelect.AppendLine("INNER JOIN tblPlan_Sistema tblC ON LC.Con_sistemaOrigen = tblC.Cod_sistema ");
                strSelect.AppendLine("INNER JOIN tblCONT_estadosProv tblED ON LC.Con_ordenpresupuesto = tblED.Con_estado ");
                strSelect.AppendLine("WHERE LC.Con_preciosol = 'SI' ");
                strSelect.AppendLine("AND LC.Cod_departamento = U.Con_departamento ");
                strSelect.AppendLine("AND LC.Con_estpreciosol = 'CO') AS StockSolMisMonto, ");
                strSelect.AppendLine("(SELECT COUNT(*) AS CANT ");
                strSelect.AppendLine("FROM M_ADQ_OrdenCompraC LC ");
                strSelect.AppendLine("LEFT JOIN M_ADQ_OrdenCompraD DLC ON LC.Con_folioOC = DLC.Con_folioOC ");
                strSelect.AppendLine("LEFT JOIN M_ADQ_Requisicion Detalle3 ON Detalle3.Con_folioOC = DLC.Con_folioOC AND Detalle3.Con_estado <> 'B' ");
                strSelect.AppendLine("INNER JOIN tblProveedor ON LC.Pro_IdProveedor = tblProveedor.Pro_IdProveedor ");
                strSelect.AppendLine("LEFT JOIN View_DatosFac vDf ON LC.Con_folioOC = vDf.Con_folioOc ");
                strSelect.AppendLine("LEFT JOIN tblAdmin_nombreCompletoEmpleado Ne ON vDf.Pro_idPersona = Ne.Id_empleado ");
                strSelect.AppendLine("INNER JOIN tblCONT_TipoMoneda CTM ON LC.Id_monedas = CTM.Id_monedas ");
                strSelect.AppendLine("INNER JOIN tblProyecto P ON LC.Id_proyecto = P.Id_proyecto ");
                strSelect.AppendLine("INNER JOIN tblCONT_tipoSolicitud tbl ON LC.Id_tipoPago = tbl.Pp_tipoSol ");
                strSelect.AppendLine("INNER JOIN tblPlan_Sistema CC ON LC.Con_sistemaOrigen = CC.Cod_sistema ");
                strSelect.AppendLine("INNER JOIN tblAlta_usuario RC ON LC.Con_usuario = RC.Con_usuario ");
                strSelect.AppendLine("LEFT JOIN tblProveedor_detalle PI ON tblProveedor.Pro_IdProveedor = PI.Pro_IdProveedor ");
                strSelect.AppendLine("INNER JOIN tblCONT_TipoPagoEstatus TE ON LC.Con_estadoPago = TE.Con_estadoPago ");
                strSelect.AppendLine("LEFT JOIN tblAlta_usuario Usu ON LC.Con_usuarioSC = Usu.Con_usuario ");
                strSelect.AppendLine("WHERE LC.Con_estado = 'TRAM' AND LC.Con_infoRequerida = 'NO' AND DLC.Con_surtirOC > 0 ");
                strSelect.AppendLine("AND tblProveedor.Pro_IdProveedor NOT IN ('RM','SINPROV') ");
                strSelect.AppendLine("AND LC.Con_aplicadaEnvioAut = 0 AND LC.Con_usuario IN( ");
                strSelect.AppendLine("SELECT Con_usuario FROM tblAlta_usuario ");
                strSelect.AppendLine("WHERE Cod_departamento = U.Con_departamento ");
                strSelect.AppendLine("AND Con_usuario IN (SELECT * FROM dbo.Split(Con_usuarios, ',')) ");
                strSelect.AppendLine(")) AS OCMisMonto ");
                strSelect.AppendLine("FROM tblAlta_usuario U ");
                strSelect.AppendLine(string.Format("WHERE U.Con_usuario = {0}", idUsuario));

                System.Data.DataTable dtR = obFun.getSelectQueryBusquedaGrid(strSelect.ToString(), conexion);
                // El rango de montos que autoriza el usuario, el que revisa el doble clic en una orden por autorizar.
                System.Data.DataTable dtMontos = obFun.getSelectQueryBusquedaGrid("cXcmontoAut", "min(ccmtomin), MAX(ccmtomax)", ("cpclsidcla = " + idUsuario.ToString() + " AND ccact = 1"), conexion);
                objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

                // MIN and MAX over no matching rows give NULL, and DBNull's text is empty, so a
                // user with no active amount range skips SELECT_MisMontos. Column 0 is the minimum
                // and column 1 the maximum.
                if (dtMontos != null && dtMontos.Rows[0][0].ToString() != "") {
                    solAut = Convert.ToDouble(dtMontos.Rows[0][0]);// monto mínimo
                    ocAut = Convert.ToDouble(dtMontos.Rows[0][1]);// monto máximo

                    SELECT_MisMontos(false, solAut, ocAut);
                }
            }
            else {
                SELECT_MisMontos(true, solAut, ocAut);
            }
        }
        
    }
}
