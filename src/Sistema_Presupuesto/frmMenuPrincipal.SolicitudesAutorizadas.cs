/*
 * Handles the main menu's exercised-budget records and its list of authorized requests. The
 * exercised-budget handlers open FrmPresupuestoEjercido to create a record or, on double-click, to
 * edit a grid row passed as a positional string array. They also confirm before deleting a row,
 * and reload through SELECT_PresupuestoEjercido only when the dialog reports a save.
 * SELECT_MisMontos filters the purchase-order grid's DataView by TOTAL and turns the authorize and
 * send menu items on or off depending on whether any row stays visible.
 * SELECT_SolicitudesAutorizadas opens the shared conexion field, reads configuration flags and the
 * user's department, builds the authorized-budget query, binds it to dgvSolicitudesAutorizadas and
 * closes the connection in finally.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmMenuPrincipal : Form
    {
        #region Eventos del Usuario

        /// <summary>
        /// Se ejecuta al elegir la opcion de Presupuesto Ejercido.
        /// </summary>
        /// <param name="sender"><seealso cref="object"/></param>
        /// <param name="e"><seealso cref="EventArgs"/></param>
        private void tsmiPresupuestoEjercido_Click(object sender, EventArgs e)
        {
            // The form is opened without estatusOpcion or informacionPresupuesto, unlike the
            // double-click path, and gets the logged-in user's id.
            FrmPresupuestoEjercido formulario = new FrmPresupuestoEjercido();
            formulario.empresa = empresa;
            formulario.IDUsuario = idUsuario.ToString();
            formulario.ShowDialog();

            // The grid is re-queried only when the modal dialog reports an insert or update, so
            // cancelling leaves it untouched.
            if (formulario.estatus_INSERT_UPDATE)
            {
                SELECT_PresupuestoEjercido();
            }
        }

        /// <summary>
        /// Se ejecuta cuando se da doble click sobre un celda del dgvPresupuestoEjercido.
        /// </summary>
        /// <param name="sender"><seealso cref="object"/></param>
        /// <param name="e"><seealso cref="DataGridViewCellEventArgs"/></param>
        private void dgvPresupuestoEjercido_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // With an empty grid there is no current row, so nothing opens.
            if (dgvPresupuestoEjercido.CurrentRow == null) return;
            FrmPresupuestoEjercido formulario = new FrmPresupuestoEjercido();
            formulario.estatusOpcion = Constantes.txtEDIT;

            // Each column is read by name and turned into a string; DBNull cells become empty
            // strings.
            string idPres = dgvPresupuestoEjercido.CurrentRow.Cells["IdPresupuestoE"].Value.ToString(),
                   idUs = dgvPresupuestoEjercido.CurrentRow.Cells["IDUsuario"].Value.ToString(),
                   nomUs = dgvPresupuestoEjercido.CurrentRow.Cells["NombreUsuario"].Value.ToString(),
                   dep = dgvPresupuestoEjercido.CurrentRow.Cells["IDDepartamento"].Value.ToString(),
                   fec = dgvPresupuestoEjercido.CurrentRow.Cells["FechaRegistro"].Value.ToString(),
                   prio = dgvPresupuestoEjercido.CurrentRow.Cells["Prioridad"].Value.ToString(),
                   pdf = dgvPresupuestoEjercido.CurrentRow.Cells["ArchivoDirectorioTemporal"].Value.ToString(),
                   com = dgvPresupuestoEjercido.CurrentRow.Cells["Observaciones"].Value.ToString(),
                   proj = dgvPresupuestoEjercido.CurrentRow.Cells["IDProyecto"].Value.ToString(),
                   proyCod = dgvPresupuestoEjercido.CurrentRow.Cells["CodigoProyecto"].Value.ToString(),
                   proyNom = dgvPresupuestoEjercido.CurrentRow.Cells["NombreProyecto"].Value.ToString(),
                   clas1 = dgvPresupuestoEjercido.CurrentRow.Cells["IDClasificacion1"].Value.ToString(),
                   clas2 = dgvPresupuestoEjercido.CurrentRow.Cells["IDClasificacion2"].Value.ToString(),
                   adic1 = dgvPresupuestoEjercido.CurrentRow.Cells["CampoExtra1"].Value.ToString(),
                   adic2 = dgvPresupuestoEjercido.CurrentRow.Cells["CampoExtra2"].Value.ToString(),
                   adic3 = dgvPresupuestoEjercido.CurrentRow.Cells["CampoExtra3"].Value.ToString(),
                   adic4 = dgvPresupuestoEjercido.CurrentRow.Cells["CampoExtra4"].Value.ToString(),
                   adic5 = dgvPresupuestoEjercido.CurrentRow.Cells["CampoExtra5"].Value.ToString(),
                   adic6 = dgvPresupuestoEjercido.CurrentRow.Cells["CampoExtra6"].Value.ToString(),
                   adic7 = dgvPresupuestoEjercido.CurrentRow.Cells["CampoExtra7"].Value.ToString(),
                   adic8 = dgvPresupuestoEjercido.CurrentRow.Cells["CampoExtra8"].Value.ToString();

            // Values are passed by position only: slots 3, 4, 14 and 15 stay empty, slot 16 holds
            // the record id and slot 17 the logged-in user, so reordering changes which field each
            // value lands in.
            string[] info = new string[26]
            {
                idUs, nomUs, dep, "", "", fec, prio, pdf, com, proj, 
                proyCod, proyNom, clas1, clas2, "", "", idPres, idUsuario.ToString(), adic1, adic2, 
                adic3, adic4, adic5, adic6, adic7, adic8 };

            formulario.informacionPresupuesto = info;
            // In edit mode IDUsuario is the row's owner, not the logged-in user, who travels in
            // slot 17 of the array instead.
            formulario.IDUsuario = idUs;
            formulario.empresa = empresa;
            formulario.ShowDialog();

            if (formulario.estatus_INSERT_UPDATE)
            {
                SELECT_PresupuestoEjercido();
            }
        }

        /// <summary>
        /// Se ejecuta al hacer click para borrar un Presupuesto Ejercido.
        /// </summary>
        /// <param name="sender"><seealso cref="object"/></param>
        /// <param name="e"><seealso cref="EventArgs"/></param>
        private void btnBorrarPresupuestoE_Click(object sender, EventArgs e)
        {
            // Confirmation is asked before the row check, so answering Yes on an empty grid does
            // nothing.
            DialogResult respuesta = MessageBox.Show(
                    "¿Estas Seguro que deseas eliminar el Registro de Presupuesto?",
                    "Mitanor Xpress",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Information);
            if (respuesta == DialogResult.Yes && dgvPresupuestoEjercido.CurrentRow != null)
            {
                // Only the record id is sent; DELETE_PresupuestoEjercido does the removal.
                string idPres = dgvPresupuestoEjercido.CurrentRow.Cells["IdPresupuestoE"].Value.ToString();

                DELETE_PresupuestoEjercido(idPres);
            }
        }

        /// <summary>
        /// Lleva las funciones de busqueda en ordenes por montos.
        /// </summary>
        /// <param name="esconMost">Si oculta o muestra.</param>
        /// <param name="montoInicio">Monto de inicio.</param>
        /// <param name="montoFin">Monto fin.</param>
        private void SELECT_MisMontos(bool esconMost, double montoInicio, double montoFin)
        {
            // Any exception, such as a DataSource that is not a DataTable, is swallowed and leaves
            // the menu items as they were.
            try
            {
                int coutnAnt = 0, count = 0;

                // Se aplica el filtro a la vista de la tabla en lugar de ocultar las filas del grid (como FILTER_OrdenesAutorizadas).
                DataView vista = ((DataTable)dgvOrdenesCompraPorAutorizar.DataSource).DefaultView;
                // Total rows in the table, regardless of any filter already applied.
                coutnAnt = vista.Table.Rows.Count;
                // An empty filter shows every row. InvariantCulture keeps the decimal point a dot,
                // so 1500.5 becomes "TOTAL >= 1500.5" rather than a comma form that RowFilter
                // would misread.
                vista.RowFilter = esconMost ? "" : string.Format(System.Globalization.CultureInfo.InvariantCulture, "TOTAL >= {0} AND TOTAL <= {1}", montoInicio, montoFin);
                // count is the number of hidden rows: with 10 rows and 3 matching, it is 10 - 3 =
                // 7.
                count = coutnAnt - vista.Count;

                // The counts differ only when at least one row stays visible; with 0 matches, or
                // an empty table, both are equal and the items are disabled.
                if (coutnAnt != count)
                {
                    tsmiAutorizarOrdenes.Enabled = true;
                    // Sending to the commercial system is offered only when existeCONTPAQi is set,
                    // while authorizing does not depend on it.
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
            catch (Exception) { }
        }

        /// <summary>
        /// Permite visualizar el asunto general que se envía en las notificaciones de autorización de las OC y órdenes de
        /// inversión.
        /// </summary>
        /// <param name="sender"><seealso cref="object"/></param>
        /// <param name="e"><seealso cref="EventArgs"/></param>
        private void tsmiAsuntoNotificacionCorreo_Click(object sender, EventArgs e)
        {
            frmAsuntoNotificaciones frmAsNot = new frmAsuntoNotificaciones();
            frmAsNot.empresa = empresa;
            frmAsNot.ShowDialog();
        }

        #endregion

        #region Metodos de la Aplicacion

        /// <summary>
        /// Metodo que obtiene todas las solicitudes del usuario que tienen una cotización autorizada.
        /// </summary>
        public void SELECT_SolicitudesAutorizadas(string empresa, int IDUsuarioSolicitudesAutorizadas)
        {
            // Filter state shared with the rest of the form (license date clause, selected project
            // filter and its menu color) is reset before anything else, even when empresa is
            // blank.
            ClsMetodos clsMetodos = new ClsMetodos();
            validarFecha = "";
            idProySelFil = 0;
            idProySelFilTemp = 0;
            tsmiFilProyectos.BackColor = SystemColors.ActiveCaption;
            DataTable dt = new DataTable();
            StringBuilder querys = new StringBuilder();
            DataTable dtConfAdicionales = new DataTable();
            bool bl_activarConfiguracion = false,
                 bl_filtDepAct = false;
            string departamento = "";

            try
            {
                // A blank company skips everything; a null one throws in Trim and lands in the
                // catch.
                if (empresa.Trim().Length > 0)
                {
                    // The connection goes into the shared conexion field, which finally also
                    // inspects.
                    conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                    // Si hay una conexion abierta hacia SQL Server.
                    if (conexion != null && conexion.State == ConnectionState.Open)
                    {
                        // With a license expiry date, every query built from validarFecha is
                        // limited to documents issued on or before it, written in formatoFecha.
                        if (clsMetodos.SELECTFechaVenceLicencia().Trim().Length > 0)
                        {
                            fechaVenceLicencia = formatoFechaPC(clsMetodos.SELECTFechaVenceLicencia().Trim());
                            validarFecha = @"and FechaEmision <= '" + fechaVenceLicencia.ToString(formatoFecha) + @"' ";
                        }

                        querys.Clear();
                        // First batch: reads both filter flags from tbConfiguracionSistema and the
                        // department name of the user matched by MasterId or IdUsuario, and
                        // returns them as one row of three columns.
                        querys.AppendLine(@"DECLARE @valorActivo bit = 0, @valorFiltMisRequ bit = 0, @departamento nvarchar(100) =''; ");
                        querys.AppendLine(@"SELECT 
                                        @valorActivo = FiltrosDepTodasSolAut, @valorFiltMisRequ = FiltroDepMisSolAut 
                                        FROM tbConfiguracionSistema ");
                        querys.AppendLine(@"SELECT 
                                        @departamento = D.departament 
                                        FROM tbUsuario AS U, MSP_USR_DPTO AS MD, MSP_DEPARTMENT AS D 
                                        WHERE U.departmentId = MD.idUsuario AND
							                  MD.idDepartamento = D.depart_id AND
                                              (U.MasterId = " + IDUsuarioSolicitudesAutorizadas + @" or 
                                              U.IdUsuario = " + IDUsuarioSolicitudesAutorizadas + ") ");
                        querys.AppendLine(@"SELECT 
                                       @valorActivo as valorActivo, @valorFiltMisRequ, @departamento AS departamento ");
                        dtConfAdicionales = objFunciones.getSelectQueryBusquedaGrid(querys.ToString(), conexion);

                        if (dtConfAdicionales != null && dtConfAdicionales.Rows.Count > 0)
                        {
                            // Column 0 says whether department filters are active; column 1 is
                            // read only when they are, otherwise bl_filtDepAct stays false.
                            bl_activarConfiguracion = Convert.ToBoolean(dtConfAdicionales.Rows[0][0]);
                            if (bl_activarConfiguracion)
                            {
                                bl_filtDepAct = Convert.ToBoolean(dtConfAdicionales.Rows[0][1]);
                            }

                            // The department name is read regardless of the flags; it stays empty
                            // when no user row matched.
                            departamento = dtConfAdicionales.Rows[0][2].ToString();
                        }

                        querys.Clear();
                        // Second batch repeats the lookups but returns only the FiltroDepMisSolAut
                        // bit as a single value.
                        querys.AppendLine(@"DECLARE @activarConfiguraciones bit = 0, @bl_filtDepAct bit = 0, @departamento nvarchar(100) =''; ");
                        querys.AppendLine(@"SELECT 
                                        @activarConfiguraciones = FiltrosDepTodasSolAut, 
                                        @bl_filtDepAct = FiltroDepMisSolAut FROM tbConfiguracionSistema ");
                        querys.AppendLine(@"SELECT
                                        @departamento = D.departament
                                        FROM tbUsuario AS U, MSP_USR_DPTO AS MD, MSP_DEPARTMENT AS D 
                                        WHERE U.departmentId = MD.idUsuario AND 
                                              MD.idDepartamento = D.depart_id AND
                                              (U.MasterId = " + IDUsuarioSolicitudesAutorizadas + @" OR 
                                              U.IdUsuario = " + IDUsuarioSolicitudesAutorizadas + @") ");
                        querys.AppendLine(@"SELECT @bl_filtDepAct ");
                        string bl_porDefecto = objFunciones.getSelectQueryString(querys.ToString(), conexion);

                        // The bit is compared by its text form, so the grid is loaded only when it
                        // comes back as "False"; any other result disables chkMisSolAut and leaves
                        // the grid as it was.
                        if (bl_porDefecto.Equals("False"))
                        {
                            querys.Clear();
                            // Monto is the available budget in en-US N2 format followed by two
                            // CHAR(13) and "0.00", e.g. 1234.5 gives "1,234.50", two carriage
                            // returns, "0.00". When Monto_XAutorizar is NULL, MontoXAutorizar
                            // falls back to that same available-budget text. Periodo joins company
                            // and period with "|".
                            querys.AppendLine(@"SELECT con_consecuti as Contador ,Descripcion AS Proyecto,PR.pry_id AS IDPRY,
                                            Nombre_Usuario AS Nombre,PresupuestoE.usr_id as IdUsuario,PresupuestoE.pry_id AS IdProyecto,Departamento,
		                                    EMPRESA AS IdEmpresa,(EMPRESA + '|' + PresupuestoPeriodo) AS Periodo,
		                                    FORMAT(Ppto_Disponible, 'N2','en-US') + CHAR(13) + 
		                                    CHAR(13) + '0.00' AS Monto,
		                                    ISNULL(FORMAT(Monto_XAutorizar, 'N2','en-US') + CHAR(13) + CHAR(13) + 
		                                    '0.00',(CONVERT(varchar(20),FORMAT(Ppto_Disponible,'N2','en-US')) + 
		                                    CHAR(13) + CHAR(13) + '0.00'
                                            )) AS MontoXAutorizar,
                                            Convert(varchar(20),PresupuestoPeriodo) AS FechaEmision,
                                            PresupuestoE.mst_id AS IdDepartamento,ppto_comentario AS comentario,
                                            'AUTORIZAR/ RECHAZAR' AS ESTATUS, 'Autorizar/Rechazar' AS ImprimirSolAp, Cadena AS TipoProyecto ");
                            querys.AppendLine(@"FROM MSP_PRESUPUESTO_EJERCIDO PresupuestoE, MSP_PROYECTO PR,MSP_USUARIO u,
                                            MSP_DEPARTMENT d ");
                            // Only rows whose estatus is exactly 'AUTORIZADO' are listed, joined
                            // to their project, user and department.
                            querys.AppendLine(@"WHERE estatus = 'AUTORIZADO' AND
                                            PresupuestoE.usr_id = u.usr_id AND PresupuestoE.pry_id = PR.pry_id AND
                                            PresupuestoE.mst_id = d.depart_id ");
                            if (validarFecha.Trim().Length > 0)
                            {
                                // Adds the license expiry limit built above, when one exists.
                                querys.AppendLine(@" " + validarFecha);
                            }

                            if (bl_activarConfiguracion)
                            {
                                // With filters active and the flag on, rows are limited to the
                                // user's department id and to users whose MasterId is the given
                                // id.
                                if (bl_filtDepAct)
                                {
                                    querys.AppendLine(string.Format(@"AND PresupuestoE.mst_id = {0} ", idDepartamentoUsuario));
                                    querys.AppendLine(string.Format(@"AND u.MasterId = {0} ", IDUsuarioSolicitudesAutorizadas));
                                }
                            }
                            else
                            {
                                // With filters off, rows are limited to the department name looked
                                // up earlier; single quotes are doubled so a name containing one
                                // quote stays a single SQL literal.
                                querys.AppendLine(@"AND d.departament = '" + departamento.Replace("'", "''") + @"' ");
                            }

                            if (activarRangoDiasDocumentos)
                            {
                                // When the day-range option is on, documents issued before
                                // fechaConRango are left out.
                                querys.AppendLine(@"AND FechaEmision >= '" + fechaConRango + @"' ");
                            }

                            // Newest first, reading FechaEmision in style 101 (mm/dd/yyyy); ties
                            // are ordered by project id.
                            querys.AppendLine(@"ORDER BY CONVERT(date,FechaEmision,101) DESC,PR.pry_id ");
                            dt = objFunciones.SELECT_DataTable(querys.ToString(), conexion);
                            // A null result keeps the previous binding, yet the count label is
                            // still refreshed from whatever the grid shows.
                            if (dt != null)
                            {
                                dgvSolicitudesAutorizadas.DataSource = dt;
                            }

                            lblCantidadSolicitudesAutorizadas.Text = dgvSolicitudesAutorizadas.Rows.Count.ToString();
                            // finally closes again only if the connection is still open, which
                            // covers the branch that disables chkMisSolAut and any exception.
                            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                        }
                        else
                        {
                            chkMisSolAut.Enabled = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is only reported; finally still runs and closes an open connection.
                MessageBox.Show(
                    "Al intentar cargar los registros con la cotización autorizada se tuvo el problema: " + ex.Message,
                    "Mitanor Xpress",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            finally
            {
                if (conexion != null && conexion.State == ConnectionState.Open)
                {
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                }
            }
        }

        #endregion
    }
}
