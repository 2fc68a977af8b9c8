/*
 * Loads the list of captured quotations into dgvCotizacionesCapturadas and filters it, and opens
 * the request, quotation and purchase-order dialogs when a grid row is double-clicked.
 * SELECT_CotizacionesCapturadas reads three settings from dbo.PVTAAcomodoPerfilesRelCampos and
 * uses them to build the WHERE clause of the main query. The result is kept in
 * dtCotizacionesCapturadas, and the filter methods narrow it in memory through its
 * DefaultView.RowFilter, so the list must be loaded before any of them run. The double-click
 * handlers first read permission flags from a pipe-separated string. They then show a modal form
 * and pass its modDoc/rechDoc results to the matching refresh method.
 */
using CrystalDecisions.Shared;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmMenuPrincipal : Form
    {
        /// <summary>
        /// Opens a fresh connection for empresa, reads the release settings, and runs the quotation
        /// query with them. The result is bound to the grid, the filter radio buttons are enabled
        /// only when rows exist, and the count label is updated. An empty empresa does nothing and
        /// shows no message.
        /// </summary>
        private void SELECT_CotizacionesCapturadas(string empresa, int id)
        {
            bool autorizarLiberarCotizaciones = false;
            bool autorizarLiberarCotizacionesUsuariosSegure = false;
            string usuariosAutorizoLiberarCotizaciones = "";
            dtCotizacionesCapturadas = new DataTable();
            ClsMetodos obmClsMetodos = new ClsMetodos();
            validarFecha = "";
            StringBuilder sbQuery = new StringBuilder();

            try
            {
                if (empresa.Trim().Length > 0)
                {
                    conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    if (conexion != null && conexion.State == ConnectionState.Open)
                    {
                        // When a licence expiry date exists, validarFecha adds a CPCOVigPres lower
                        // bound to the main query. When it does not, validarFecha stays "" and no
                        // date condition is added.
                        if (obmClsMetodos.SELECTFechaVenceLicencia().Trim().Length > 0)
                        {
                            fechaVenceLicencia = formatoFechaPC(obmClsMetodos.SELECTFechaVenceLicencia().Trim());
                            validarFecha = "And CPCOVigPres >= '" + fechaVenceLicencia.ToString(formatoFecha) + "' ";
                        }

                        sbQuery.Clear();
                        sbQuery.AppendLine("Declare @autorizarCotizaciones SmallInt ");
                        sbQuery.AppendLine("Declare @autorizarCotizacionesSegure SmallInt ");
                        sbQuery.AppendLine("Declare @usuariosAutorizoLiberarCotizaciones VarChar(100) ");
                        sbQuery.AppendLine("Set @autorizarCotizaciones = (Select isnull(MAX(CAST(ACPFe_Con001 as SmallInt)),0) From dbo.PVTAAcomodoPerfilesRelCampos Where CPPVIdPerf = 113) ");
                        sbQuery.AppendLine("Set @autorizarCotizacionesSegure = (Select isnull(MAX(CAST(ACPFe_Con001 as SmallInt)),0) From dbo.PVTAAcomodoPerfilesRelCampos Where CPPVIdPerf = 114) ");
                        sbQuery.AppendLine("Set @usuariosAutorizoLiberarCotizaciones = (Select isnull(ACPFv_Con001,' ') From dbo.PVTAAcomodoPerfilesRelCampos Where CPPVIdPerf = 115) ");
                        sbQuery.AppendLine("Select @autorizarCotizaciones, @autorizarCotizacionesSegure, @usuariosAutorizoLiberarCotizaciones ");
                        // This is a T-SQL line comment, so the id changes the command text but not
                        // the result.
                        sbQuery.AppendLine(String.Format("-- {0} ", id));
                        DataTable dtAutorizarLiberacionCotizaciones = objFunciones.getSelectQueryBusquedaGrid(sbQuery.ToString(), conexion);
                        if (dtAutorizarLiberacionCotizaciones != null && dtAutorizarLiberacionCotizaciones.Rows.Count > 0)
                        {
                            // The SmallInt goes through Convert.ToInt32 and then ToBoolean, so 0
                            // gives false and any nonzero value, for example 1, gives true.
                            autorizarLiberarCotizaciones = Convert.ToBoolean(Convert.ToInt32(dtAutorizarLiberacionCotizaciones.Rows[0][0]));
                            if (autorizarLiberarCotizaciones)
                            {
                                // The second flag is read only when the first is true, so it stays
                                // false whenever the first is off.
                                autorizarLiberarCotizacionesUsuariosSegure = Convert.ToBoolean(Convert.ToInt32(dtAutorizarLiberacionCotizaciones.Rows[0][1]));
                            }
                            usuariosAutorizoLiberarCotizaciones = dtAutorizarLiberacionCotizaciones.Rows[0][2].ToString();
                        }

                        sbQuery.Clear();
                        sbQuery.AppendLine("Select  c.Cpvidcoti, M.ccnomprov, c.Ccote1reng, CU.nOMup as UsuarioQueCredo, c.Cpcopotliber " +
                            ", isnull((Select MIN(CASE WHEN isnull(CSCVFPartida,CPCODiasLibera) > CPCODiasLibera THEN CPCODiasLibera ELSE CSCVFPartida END) " +
                            " From dbo.cpcoti a WITH(NOLOCK) INNER JOIN dbo.CPCOTCONCEP b WITH(NOLOCK) ON b.cpvidcoti = a.cpvidcoti " +
                            " LEFT JOIN dbo.CPPARCIAL p WITH(NOLOCK) ON p.CPCOVidCoti = b.cpvidcoti AND p.CPCOVConsPre = b.CPCOVConsPre WHERE a.Cpvidcoti = c.Cpvidcoti), 0) as LiberacionMinimaDias " +
                            ", isnull((Select MIN(CASE WHEN CPCOVigPres < isnull(CSCVFEntrega,CPCODiasEntrega) THEN CPCOVigPres ELSE CSCVFEntrega END) " +
                            " From dbo.cpcoti a WITH(NOLOCK) INNER JOIN dbo.CPCOTCONCEP b WITH(NOLOCK) ON b.cpvidcoti = a.cpvidcoti " +
                            " LEFT JOIN dbo.CPPARCIAL p WITH(NOLOCK) ON p.CPCOVidCoti = b.cpvidcoti AND p.CPCOVConsPre = b.CPCOVConsPre WHERE a.Cpvidcoti = c.Cpvidcoti), 0) as FechaEntregaMin " +
                            ", isnull((Select MAX(CASE WHEN CPCOVigPres > isnull(CPCODiasEntrega,CSCVFEntrega) THEN CPCOVigPres ELSE  CPCODiasEntrega END) " +
                            " From dbo.cpcoti a WITH(NOLOCK) INNER JOIN dbo.CPCOTCONCEP b WITH(NOLOCK) ON b.cpvidcoti = a.cpvidcoti " +
                            " LEFT JOIN dbo.CPPARCIAL p WITH(NOLOCK) ON p.CPCOVidCoti = b.cpvidcoti AND p.CPCOVConsPre = b.CPCOVConsPre WHERE a.Cpvidcoti = c.Cpvidcoti), 0) as FechaEntregaMax " +
                            ",isnull((Select MAX(CASE WHEN isnull(CSCVFPartida,CPCODiasLibera) > CPCODiasLibera THEN isnull(CSCVFPartida,CPCODiasLibera) ELSE CPCODiasLibera  END) " +
                            " From dbo.cpcoti a WITH(NOLOCK) INNER JOIN dbo.CPCOTCONCEP b WITH(NOLOCK) ON b.cpvidcoti = a.cpvidcoti " +
                            " LEFT JOIN dbo.CPPARCIAL p WITH(NOLOCK) ON p.CPCOVidCoti = b.cpvidcoti AND p.CPCOVConsPre = b.CPCOVConsPre WHERE a.Cpvidcoti = c.Cpvidcoti), 0) as LiberacionMaxDias ");
                        sbQuery.AppendLine(", CPCOVigPres as CotVigencia, '' as Aplicar, '' as Capturar, CSCVDTexCom as Comentario ");
                        sbQuery.AppendLine("  , DATEDIFF(day, getdate(), CPCOVigPres) as Vigencia ");
                        sbQuery.AppendLine("  , '' as OCaprobada, c.idsolicitud, cs.CSSODescrip ");
                        sbQuery.AppendLine("  , Case when LternaXProv = 1 then '** '+cs.CSSODescrip+' **' ELSE CSSODescrip END as DescCotiXSoliXProv ");
                        // COEstatusCaptura maps Capturada_Parcial 2→'201', 1→'200' and anything
                        // else→'100'. It is NULL when the quotation has no CPPARCIAL row, so such
                        // rows match neither the '100' nor the '200' filter.
                        sbQuery.AppendLine("   , (Select Top 1 Case When Capturada_Parcial = '2' THEN '201' When Capturada_Parcial = '1' THEN '200' ELSE '100' END From CPPARCIAL WITH(NOLOCK) WHERE CPCOVidCoti = c.Cpvidcoti) AS COEstatusCaptura ");
                        sbQuery.AppendLine("   , cs.CSSOPrioridad AS Prioridad, cs.CSSODepartamento AS Departamento, c.CPMoneda AS Moneda, c.CPImporte AS Importe ");
                        sbQuery.AppendLine("   , c.Cpcreaop, cs.CSSOIdProyecto AS IdProyecto From dbo.cpcoti c WITH(NOLOCK) LEFT JOIN dbo.cpprov M WITH(NOLOCK) ON M.ccidprov = c.ccidprov LEFT JOIN dbo.cpusua CU WITH(NOLOCK) ON CU.idup = c.Cpcreaop LEFT JOIN dbo.cssoli cs WITH(NOLOCK) ON cs.CSSOIdSoli = c.idsolicitud Where (c.Cpcopotliber = 1 ");
                        // validarFecha begins with "And" and sits right after c.Cpcopotliber = 1
                        // inside the parenthesis. Because AND binds tighter than OR, the date
                        // bound applies only to that term and not to the OR alternatives added
                        // below.
                        if (validarFecha.Trim().Length > 0)
                        {
                            sbQuery.AppendLine(validarFecha);
                        }
                        // With both flags true, a row also qualifies when its Ccote1reng ends in
                        // the configured three characters or when it was created by id. With only
                        // the first flag true, only released rows qualify. With the first flag
                        // false, the suffix match alone is added.
                        if (autorizarLiberarCotizaciones)
                        {
                            if (autorizarLiberarCotizacionesUsuariosSegure)
                            {
                                // Single quotes are doubled so the configured text stays inside
                                // the SQL string literal.
                                sbQuery.AppendLine(" Or Right(c.Ccote1reng,3) = '" + usuariosAutorizoLiberarCotizaciones.Replace("'", "''") + "' ");
                                sbQuery.AppendLine(String.Format(" Or c.Cpcreaop = {0} ", id));
                            }
                        }
                        else
                        {
                            sbQuery.AppendLine(" Or Right(c.Ccote1reng,3) = '" + usuariosAutorizoLiberarCotizaciones.Replace("'", "''") + "' ");
                        }
                        sbQuery.AppendLine(" ) ");

                        if (activarRangoDiasDocumentos)
                        {
                            // A null fechaConRango becomes "", and the creation date must then
                            // fall between that value and the server's current time.
                            sbQuery.AppendLine("AND c.Cpcotope between '" + (fechaConRango ?? "").Replace("'", "''") + "' and getdate() ");
                        }

                        // Sorting is by ordinal: column 5 is c.Cpcopotliber (ascending) and column
                        // 3 is c.Ccote1reng (descending).
                        sbQuery.AppendLine("Order by 5 asc, 3 desc");

                        dtCotizacionesCapturadas = objFunciones.SELECT_DataTable(sbQuery.ToString(), conexion);
                        if (dtCotizacionesCapturadas != null)
                        {
                            dgvCotizacionesCapturadas.DataSource = dtCotizacionesCapturadas;
                            if (dgvCotizacionesCapturadas.Rows.Count > 0)
                            {
                                rbSinOrdenCompraCC.Enabled = true;
                                rbTodasCC.Enabled = true;
                            }
                            else
                            {
                                rbSinOrdenCompraCC.Enabled = false;
                                rbTodasCC.Enabled = false;
                            }

                            // This filter is set after binding, so the grid shows the filtered
                            // view. The query returns OCaprobada as '', so every loaded row passes
                            // it. Any later RowFilter assignment by the filter methods replaces
                            // it.
                            dtCotizacionesCapturadas.DefaultView.RowFilter = ("OCaprobada <> 'AU' OR OCaprobada = ''");
                            // The grid is bound to the table's DefaultView, so Rows.Count is the
                            // number of rows left after the filter, not the table total.
                            lblCantidadCC.Text = dgvCotizacionesCapturadas.Rows.Count.ToString();
                        }
                        else
                        {
                            // When the query returns null, the grid keeps whatever DataSource it
                            // had before, and only the "my quotations" checkbox is disabled.
                            chkbMisCotizacionesCapturadas.Enabled = false;
                        }
                        // Closes the connection opened at the start of this load.
                        objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                    }
                    else
                    {
                        MessageBox.Show("No se pudo conectar con la empresa", "Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Excepción al consultar las cotizaciones previamente capturadas: \n" + ex.Message, "Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Re-applies the combined filter so the creator condition is added or dropped to match the
        /// checkbox.
        /// </summary>
        private void chkbMisCotizacionesCapturadas_Click(object sender, EventArgs e)
        {
            SELECT_Todas_SOC_CC();
        }

        /// <summary>
        /// Runs once for every cell painted in the quotation grid. Color_Prioridad changes only
        /// cells of the COEstatusCaptura column.
        /// </summary>
        private void dgvCotizacionesCapturadas_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            Color_Prioridad("COEstatusCaptura", dgvCotizacionesCapturadas, e);
        }

        private void chkbSinCapturaCC_Click(object sender, EventArgs e)
        {
            SELECT_SinCapturaCC();
        }

        private void chkbConParcialesCC_Click(object sender, EventArgs e)
        {
            SELECT_ConParcialesCC();
        }

        /// <summary>
        /// Both radio buttons call the same method, which reads rbSinOrdenCompraCC.Checked to
        /// decide whether to add the OCaprobada condition.
        /// </summary>
        private void rbTodasCC_Click(object sender, EventArgs e)
        {
            SELECT_Todas_SOC_CC();
        }

        private void rbSinOrdenCompraCC_Click(object sender, EventArgs e)
        {
            SELECT_Todas_SOC_CC();
        }

        /// <summary>
        /// Builds a RowFilter expression from the current checkbox and radio states and applies it
        /// to dtCotizacionesCapturadas. With SinCaptura, SinOrdenCompra and Mis all checked and
        /// idUsuario 7, the result is "COEstatusCaptura = '100' AND OCaprobada = ''  AND Cpcreaop =
        /// 7". An empty expression removes every filter, including the one set at load.
        /// </summary>
        private void SELECT_SinCapturaCC()
        {
            try
            {
                string strfiltro = "";
                if (chkbSinCapturaCC.Checked)
                {
                    // Clearing the other checkbox keeps the two capture-status filters mutually
                    // exclusive. Setting Checked in code does not raise that checkbox's Click
                    // event, so SELECT_ConParcialesCC is not triggered here.
                    chkbConParcialesCC.Checked = false;
                    strfiltro = "COEstatusCaptura = '100'";
                }
                if (rbSinOrdenCompraCC.Checked)
                {
                    if (strfiltro != "")
                    {
                        strfiltro += " AND OCaprobada = '' ";
                    }
                    else
                    {
                        strfiltro = "OCaprobada = '' ";
                    }
                }
                if (chkbMisCotizacionesCapturadas.Checked)
                {
                    if (strfiltro != "")
                    {
                        // idUsuario is formatted as a bare number, so the comparison with the
                        // Cpcreaop column is numeric.
                        strfiltro += String.Format(" AND Cpcreaop = {0}", idUsuario);
                    }
                    else
                    {
                        strfiltro = String.Format("Cpcreaop = {0}", idUsuario);
                    }
                }

                dtCotizacionesCapturadas.DefaultView.RowFilter = (strfiltro);
                // The count label reflects the filtered view.
                lblCantidadCC.Text = dgvCotizacionesCapturadas.Rows.Count.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Excepcion al aplicar el filtro: \n" + ex.Message, "Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Mirrors SELECT_SinCapturaCC for the partial-capture status '200', and clears
        /// chkbSinCapturaCC the same way.
        /// </summary>
        private void SELECT_ConParcialesCC()
        {
            try
            {
                string strfiltro = "";
                if (chkbConParcialesCC.Checked)
                {
                    chkbSinCapturaCC.Checked = false;
                    strfiltro = "COEstatusCaptura = '200'";
                }
                if (rbSinOrdenCompraCC.Checked)
                {
                    if (strfiltro != "")
                    {
                        strfiltro += " AND OCaprobada = '' ";
                    }
                    else
                    {
                        strfiltro = "OCaprobada = '' ";
                    }
                }
                if (chkbMisCotizacionesCapturadas.Checked)
                {
                    if (strfiltro != "")
                    {
                        strfiltro += String.Format(" AND Cpcreaop = {0}", idUsuario);
                    }
                    else
                    {
                        strfiltro = String.Format("Cpcreaop = {0}", idUsuario);
                    }
                }

                dtCotizacionesCapturadas.DefaultView.RowFilter = (strfiltro);
                lblCantidadCC.Text = dgvCotizacionesCapturadas.Rows.Count.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Excepcion al aplicar el filtro: \n" + ex.Message, "Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Rebuilds the same combined filter without changing any checkbox. If both status
        /// checkboxes are checked, the '200' assignment comes later and replaces '100'. There is no
        /// try/catch here, so an error in the expression or a missing table reaches the caller.
        /// </summary>
        private void SELECT_Todas_SOC_CC()
        {
            string strfiltro = "";
            if (chkbSinCapturaCC.Checked)
            {
                strfiltro = "COEstatusCaptura = '100'";
            }
            if (chkbConParcialesCC.Checked)
            {
                strfiltro = "COEstatusCaptura = '200'";
            }
            if (rbSinOrdenCompraCC.Checked)
            {
                if (strfiltro != "")
                {
                    strfiltro += " AND OCaprobada = '' ";
                }
                else
                {
                    strfiltro = "OCaprobada = '' ";
                }
            }
            if (chkbMisCotizacionesCapturadas.Checked)
            {
                if (strfiltro != "")
                {
                    strfiltro += String.Format(" AND Cpcreaop = {0}", idUsuario);
                }
                else
                {
                    strfiltro = String.Format("Cpcreaop = {0}", idUsuario);
                }
            }

            dtCotizacionesCapturadas.DefaultView.RowFilter = (strfiltro);
            lblCantidadCC.Text = dgvCotizacionesCapturadas.Rows.Count.ToString();
        }

        private void dgvSolicitudes_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            Color_Prioridad("PrioridadKAM", dgvSolicitudes, e);
        }

        private void dgvSolicitudes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the column header row, so header double-clicks are ignored.
            if (e.RowIndex > -1)
            {
                if (dgvSolicitudes.Rows.Count > 0)
                {
                    // The request id comes from cell 1 of CurrentRow. The creator comes from cell
                    // 3 of the row holding the first selected cell.
                    abrirSolicitud(dgvSolicitudes.CurrentRow.Cells[1].Value.ToString(), dgvSolicitudes.Rows[dgvSolicitudes.SelectedCells[0].RowIndex].Cells[3].Value.ToString());
                }
            }
        }

        // Abre la solicitud para revisarla, autorizarla o rechazarla (doble clic en la pestaña y búsqueda con F6).
        internal void abrirSolicitud(string solicitud, string usuarioCreo)
        {
                    // The flags and the "Reporte" mode are passed to the constructor before the
                    // toolbar buttons are shown or hidden. New-request is hidden, while authorize
                    // and reject are shown.
                    frmSolicitud frm = new frmSolicitud(idUsuario, formatoFecha, empresa, "Reporte", true, true);
                    frm.btnAgregar.Visible = true;
                    frm.tsbGuardarSolicitud.Visible = true;
                    frm.btnEliminar.Visible = true;
                    frm.tsddbImportar.Visible = true;
                    frm.tsbNuevaSolicitud.Visible = false;
                    frm.tsbAutorizarSolicitud.Visible = true;
                    frm.tsbRechazarSolicitud.Visible = true;
                    frm.solicitudConsultar = solicitud;
                    frm.usuarioCreoSolicitud = usuarioCreo;
                    // ShowDialog blocks until the form closes, so the properties read after it
                    // hold the form's final state.
                    frm.ShowDialog();

                    // When the dialog created a quotation, the quotation list is refreshed as well
                    // as the request list.
                    if (frm.estatusCreacionCotizacion)
                    {
                        actualizarCotizaciones(true);
                    }

                    actualizarSolicitudes(frm.modDoc);

                    // Forms shown with ShowDialog are not disposed when closed, so this releases
                    // it.
                    frm.Dispose();
        }

        private void dgvSolicitudesAutorizadas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                if (dgvSolicitudesAutorizadas.Rows.Count > 0)
                {
                    conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    // The COTIZAR value is read as a '|'-separated string, and the connection is
                    // closed before any dialog opens.
                    string idUsuarioCotizar = objFunciones.getSelectQueryString("COTIZAR", "cpclssol", ("cpclsidcla = " + idUsuario.ToString()), conexion);
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

                    string[] sIdUsuario = idUsuarioCotizar.Split('|');

                    // Field 2 must be exactly the lowercase text "true". The comparison is
                    // case-sensitive, and the string must have at least three fields.
                    if (sIdUsuario[2] == "true")
                    {
                        if (dgvSolicitudesAutorizadas.RowCount > 0)
                        {
                            frmCotizar frm = new frmCotizar(formatoFecha, empresa, "Presupuesto", idUsuario, "ReportViewer");
                            // The request id is taken from cell 1 of the current row and parsed as
                            // an integer.
                            frm.idSolicitud = Convert.ToInt32(dgvSolicitudesAutorizadas.CurrentRow.Cells[1].Value.ToString());
                            frm.ShowDialog();

                            // Passes the dialog's modified and rejected flags to the refresh of
                            // the authorized-requests list.
                            acutilizarSolicitudesAutorizadas(frm.modDoc, frm.rechDoc);

                            frm.Dispose();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Colours the text of a cell only when it belongs to nombreColumna and holds a non-null,
        /// non-DBNull value. The value is compared as text, so the integer 2 becomes "2". Values
        /// other than "1", "2" or "3" keep the grid's default style.
        /// </summary>
        private void Color_Prioridad(string nombreColumna, DataGridView dgvDocumentos, DataGridViewCellFormattingEventArgs e)
        {
            if (dgvDocumentos.Columns[e.ColumnIndex].Name == nombreColumna)
            {
                if (e.Value != null)
                {
                    if (e.Value.GetType() != typeof(DBNull))
                    {
                        string miValor = e.Value.ToString();
                        switch (miValor)
                        {
                            case "1":  // ALTA
                                e.CellStyle.ForeColor = Color.Red;
                                break;
                            case "2":  // MEDIANA
                                e.CellStyle.ForeColor = Color.FromArgb(255, 102, 0);
                                break;
                            case "3":  // NORMAL
                                e.CellStyle.ForeColor = Color.FromArgb(0, 153, 0);
                                break;
                        }
                    }
                }
            }
        }

        private void dgvSolicitudesAutorizadas_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            Color_Prioridad("PrioridadSoli", dgvSolicitudesAutorizadas, e);
        }

        private void dgvCotizacionesCapturadas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                if (dgvCotizacionesCapturadas.Rows.Count > 0)
                {
                    conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    // boolVisto is a form field, so each double-click overwrites it with this
                    // user's usVisto permission for screen 3. The value then overrides the COTIZAR
                    // check below.
                    boolVisto = objFunciones.getSelectQueryPermiso("Permisos1", "usVisto", ("idPantalla = 3 AND usuario = " + idUsuario.ToString()), conexion);
                    string idUsuarioCotizar = objFunciones.getSelectQueryString("COTIZAR", "cpclssol", ("cpclsidcla = " + idUsuario.ToString()), conexion);

                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

                    string[] sIdUsuario = idUsuarioCotizar.Split('|');

                    // The dialog opens when field 5 of the COTIZAR string is "true" or when
                    // usVisto is granted. The string must have at least six fields.
                    if (sIdUsuario[5] == "true" || boolVisto)
                    {
                        if (dgvCotizacionesCapturadas.RowCount > 0)
                        {
                            frmCapturaCotizacion frm = new frmCapturaCotizacion(formatoFecha, empresa, "notificacion", idUsuario, "", false);
                            int currentRow = dgvCotizacionesCapturadas.CurrentCell.RowIndex;
                            // Cell 0 holds Cpvidcoti because it is the first column of the load
                            // query. The row is taken from CurrentCell rather than from
                            // e.RowIndex.
                            int idCoti = Convert.ToInt32(dgvCotizacionesCapturadas.Rows[currentRow].Cells[0].Value.ToString());
                            frm.idCotizacion = idCoti;
                            frm.ShowDialog();

                            // The refresh receives the dialog's modDoc flag to decide whether to
                            // reload.
                            actualizarCotizaciones(frm.modDoc);

                            frm.Dispose();
                        }
                    }
                }
            }
        }

        private void dgvOrdenesCompraPorAutorizar_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                if (dgvOrdenesCompraPorAutorizar.Rows.Count > 0)
                {
                    // A double-click on column 10 never opens the order.
                    if (!(e.ColumnIndex == 10))
                    {
                        DataTable dtMontosAutorizacion;
                        bool montoOK = true;

                        conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                        boolVisto = objFunciones.getSelectQueryPermiso("Permisos1", "usVisto", ("idPantalla = 3 AND usuario = " + idUsuario.ToString()), conexion);
                        string idUsuarioCotizar = objFunciones.getSelectQueryString("COTIZAR", "cpclssol", ("cpclsidcla = " + idUsuario.ToString()), conexion);

                        // The amount range is checked only when the signed-in user differs from
                        // idUsuarioPrin. Otherwise montoOK stays true. The connection is closed in
                        // both branches before the dialog opens.
                        if (idUsuarioPrin != idUsuario)
                        {
                            // MIN and MAX over this user's active ranges always return one row, so
                            // Rows[0] exists. When the user has no active range both are NULL,
                            // cell 0 reads "", and montoOK stays true.
                            dtMontosAutorizacion = objFunciones.getSelectQueryBusquedaGrid("cXcmontoAut", "min(ccmtomin), MAX(ccmtomax)", ("cpclsidcla = " + idUsuario.ToString() + " AND ccact = 1"), conexion);
                            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

                            if (dtMontosAutorizacion != null)
                            {
                                if (dtMontosAutorizacion.Rows[0][0].ToString() != "")
                                {
                                    double montoOCMasIVA = 0.0;
                                    montoOCMasIVA = Double.Parse(dgvOrdenesCompraPorAutorizar.Rows[dgvOrdenesCompraPorAutorizar.CurrentCell.RowIndex].Cells["Total"].Value.ToString());
                                    // When Conimptos is true, the total is multiplied by the row's
                                    // factor. For example, Total 1000 with factor 1.16 gives 1160.
                                    // A range of 0 to 1000 would then set montoOK to false, and
                                    // the order opens only if usVisto is granted.
                                    if (Convert.ToBoolean(dgvOrdenesCompraPorAutorizar.Rows[dgvOrdenesCompraPorAutorizar.CurrentCell.RowIndex].Cells["Conimptos"].Value))
                                    {
                                        montoOCMasIVA = montoOCMasIVA * Double.Parse(dgvOrdenesCompraPorAutorizar.Rows[dgvOrdenesCompraPorAutorizar.CurrentCell.RowIndex].Cells["factor"].Value.ToString());
                                    }

                                    // Both bounds are inclusive, so a total exactly equal to the
                                    // minimum or the maximum is accepted.
                                    if ((montoOCMasIVA >= Double.Parse(dtMontosAutorizacion.Rows[0][0].ToString())) &&
                                        (montoOCMasIVA <= Double.Parse(dtMontosAutorizacion.Rows[0][1].ToString())))
                                    {
                                        montoOK = true;
                                    }
                                    else
                                    {
                                        montoOK = false;
                                    }
                                }
                            }
                        }
                        else
                        {
                            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                        }

                        // usVisto overrides both the amount check here and the COTIZAR field 3
                        // check below.
                        if (montoOK || boolVisto)
                        {
                            string[] sIdUsuario = idUsuarioCotizar.Split('|');

                            if (sIdUsuario[3] == "true" || boolVisto)
                            {
                                if (dgvOrdenesCompraPorAutorizar.RowCount > 0)
                                {
                                    int currentRow = dgvOrdenesCompraPorAutorizar.CurrentCell.RowIndex;
                                    string idCoti = dgvOrdenesCompraPorAutorizar.Rows[currentRow].Cells["IdCotizacion"].Value.ToString();
                                    string idPro = dgvOrdenesCompraPorAutorizar.Rows[currentRow].Cells["idProveedor"].Value.ToString();
                                    string empresaGASFECOM = dgvOrdenesCompraPorAutorizar.Rows[currentRow].Cells["EmpresaGASFECOM"].Value.ToString();
                                    string digitoVerificador = dgvOrdenesCompraPorAutorizar.Rows[currentRow].Cells["DigitoVerificador"].Value.ToString();

                                    // The order is opened by its No_OC number. montoOk is passed
                                    // to the form, and the quote button is hidden before showing
                                    // it.
                                    frmOrdenCompra frm = new frmOrdenCompra(Convert.ToInt32(dgvOrdenesCompraPorAutorizar.Rows[currentRow].Cells["No_OC"].Value), empresa, formatoFecha, periodoPresupuesto, idUsuario);
                                    frm.modoInicio = "Solo Uno";
                                    frm.montoOk = montoOK;
                                    frm.tsbCotizar.Visible = false;
                                    frm.ShowDialog();

                                    // Refreshes the order list using the dialog's modified and
                                    // rejected flags.
                                    actualizarOC(frm.modDoc, frm.rechDoc);

                                    frm.Dispose();
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
