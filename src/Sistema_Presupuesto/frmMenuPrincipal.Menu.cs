/*
 * Main menu form: on load it reads the user's profile and general settings from the accounting
 * database, shows or hides menu items from them, sets the refresh timer and fills the five request
 * and purchase-order grids. Most menu handlers open a child form modally, then pass its modDoc or
 * rechDoc results to the matching grid-refresh helper before disposing it. The shared fields
 * conexion and dt are reused by several handlers, each opening and closing the connection itself.
 * The flag refresh is raised while a timer refresh runs, and F5 is handled only while it is down.
 * Authorization actions first commit grid edits and check that at least one purchase order row is
 * ticked.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
namespace Sistema_Presupuesto
{
    public partial class frmMenuPrincipal : System.Windows.Forms.Form
    {
        /// <summary>
        /// Settings are read on one connection, closed before the grids load. An exception inside
        /// the try shows "Error 100" and skips the remaining steps, but SELECT_PresupuestoEjercido
        /// still runs because it is outside the try.
        /// </summary>
        private void frmMenuPrincipal_Load(object sender, System.EventArgs e)
        {
            DisableCloseButton(this.Handle.ToInt32());
            lblCantidadSA.ShowToolTips = true;
            tpSolicitud.ToolTipText = "Solicitudes que están en autorización\u0020por parte del responsable de la solicitud";
            tpSolicitudAutorizada.ToolTipText = "Solicitudes que ya fueron autorizadas por parte del rersponsable de la solicitud y\u0020están en envío o captura de cotizaciones por parte del comprador";
            tpOrdenes.ToolTipText = "Ordenes de compra que están en autorización\u0020por parte del personal autorizado";
            tpPorAutorizar.ToolTipText = "Ordenes de compra que están en autorización, filtradas por";
            tpAutorizada.ToolTipText = "Ordenes de compra que ya fueron autorizadas";
            tsmiReportesOrdenesCompra.Visible = false;
  
            // The result is kept for the end of the try block, where a false value disables the
            // three menu items that depend on CONTPAQi.
            existeCONTPAQi = objFunciones.validarCONTPAQi(false);

            try
            {
                
                conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                // Only the exact value "1" in EliminarComp shows the delete item; "0", an empty
                // string or any other value hides it.
                if (objFunciones.getSelectQueryString("CB_Usuario", "EliminarComp", "Cb_id = " + idUsuario.ToString(), conexion) == "1")
                {
                    tsmiEliminarSolicitudes.Visible = true;
                }
                else
                {
                    tsmiEliminarSolicitudes.Visible = false;
                }
                string[] datosEmp;
                datosEmp = new string[4];
                // The four-slot array is filled in the order the columns are listed: name,
                // department id, email, VerOCSinImporte. int.Parse on slot 1 throws if the
                // department is empty or not numeric, which lands in the "Error 100" handler.
                objFunciones.getSelectQueryStringArray("CB_Usuario", "CB_Nombre,CB_IdDepartamento,CB_Correo,VerOCSinImporte", "Cb_id = " + idUsuario.ToString(), conexion, ref datosEmp);
                lblLogin.Text = lblLogin.Text + datosEmp[0];
                idDepartamentoUsuario = int.Parse(datosEmp[1]);
                correoUsuario = datosEmp[2];
                // The flag is inverted: "0" in VerOCSinImporte gives true, and "1" or any other
                // value gives false.
                boolVerImp = (datosEmp[3].Equals("0")) ? true : false;
                // The principal requesting user is read from the GralParametros row whose Cb_id is
                // 1.
                idUsuarioPrin = objFunciones.getSelectQueryId("GralParametros", "Cb_UsuarioSolicitudPrin", "Cb_id = 1", conexion);
                chkMisSol.Enabled = true;
                chkMisSolAut.Enabled = true;
                chkbMisCotizacionesCapturadas.Enabled = true;
                chkMisOCPorAut.Enabled = true;
                chkbMisMontos.Enabled = true;
                chkOCAut.Enabled = true;
              
               
                string cRef = "";
                // Refrescar is a slash-separated setting: interval, range flag, day count. For
                // example "600000/1/30" sets the interval to 600000, turns on the range, stores 30
                // days and sets fechaConRango to today minus 30 days in formatoFecha. A value with
                // only one part makes strArrTemp[1] throw, which is caught as "Error 100".
                cRef = objFunciones.getSelectQueryString("GralParametros", "Refrescar", "", conexion);
                if (!cRef.Equals(""))
                {
                    strArrTemp = cRef.Split('/');
                    Refrescar.Interval = Convert.ToInt32(strArrTemp[0]);
                    // If the flag is anything other than "1", the range fields keep their earlier
                    // values.
                    if (strArrTemp[1].Equals("1"))
                    {
                        activarRangoDiasDocumentos = true;
                        ranDiasDoc = Convert.ToInt32(strArrTemp[2]);
                        fechaConRango = DateTime.Today.AddDays(-ranDiasDoc).ToString(formatoFecha);
                    }
                }
                else
                {
                    // Used only when the Refrescar setting comes back as an empty string.
                    Refrescar.Interval = Convert.ToInt32(300000);
                }
                objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

                // When mostarAviso is false, the timer is not started and no grid is loaded. The
                // menu item switches to its "show" text, and lblCantidadSA is hidden, which also
                // makes F5 do nothing in ProcessCmdKey.
                if (mostarAviso)
                {
                    Refrescar.Start();
                    this.SELECT_Solicitudes(empresa, idUsuario);
                    this.SELECT_SolicitudesAutorizadas(empresa, idUsuario);
                    this.SELECT_CotizacionesCapturadas(empresa, idUsuario);
                    // The radio button is set before SELECT_OrdenesCompraPorAutorizar runs, and
                    // only if it is enabled.
                    if (rbSinOrdenCompraCC.Enabled)
                    {
                        rbSinOrdenCompraCC.Checked = true;
                    }
                    this.SELECT_OrdenesCompraPorAutorizar(empresa, idUsuario);
                    this.SELECT_OrdenesCompraAutorizadas(empresa, idUsuario, false, false);
                    // All five grids first size their columns to the cells on screen.
                    dgvSolicitudes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                    dgvSolicitudesAutorizadas.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                    dgvCotizacionesCapturadas.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                    dgvOrdenesCompraPorAutorizar.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                    dgvOrdenesAutorizadas.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;

                    // Only dgvSolicitudes has its widths measured, is set back to None and gets
                    // the measured widths back, so its columns stop resizing when the data
                    // changes. The other four grids keep DisplayedCells.
                    tomarMedidasColumnasDgv(dgvSolicitudes);

                    dgvSolicitudes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;


                    asignarMedidasColumnasDgv(dgvSolicitudes);
                    // inicio0 is set only in this branch, after the first full load.
                    inicio0 = true;
                }
                else
                {
                    if (rbSinOrdenCompraCC.Enabled)
                    {
                        rbSinOrdenCompraCC.Checked = true;
                    }
                    tsmiOcultar.Text = "Desocular Informaci\u00F3n";
                    tsmiOcultar.Image = Sistema_Presupuesto.Properties.Resources.desocultar;
                    lblCantidadSA.Visible = mostarAviso;
                }

                if(!existeCONTPAQi)
                {
                    tsmiCancelarLineaDeOC.Enabled = false;
                    tsmiOtrosReportes.Enabled = false;
                    tsmiEnvComercial.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error 100 - " + ex.Message, "Sistema de Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            SELECT_PresupuestoEjercido();
            
        }

        /// <summary>
        /// F5 is handled only while refresh is false, which means no timer refresh is running.
        /// During a timer refresh the key falls through to the F6 check and then to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            if (!refresh)
            {
                if (keyData == Keys.F5)
                {
                    // F5 clears ranDiasDocExtra every time, even when the refresh itself is
                    // skipped.
                    ranDiasDocExtra = 0;
                    if (lblCantidadSA.Visible)
                    {
                        // The timer is paused around the manual refresh and started again
                        // afterwards. The key is reported as handled whether or not lblCantidadSA
                        // is visible.
                        Refrescar.Stop();
                        this.accionRefresh(true);
                        Refrescar.Start();
                    }
                    return true;
                }
            }
            if (keyData == Keys.F6)
            {
                // F6 opens the request search as a dialog and gives it this form through its menu
                // field.
                FrmBuscarSolicitud frmBuscarSolicitud = new FrmBuscarSolicitud();
                frmBuscarSolicitud.menu = this;
                frmBuscarSolicitud.ShowDialog();
                return true;
            }

                return base.ProcessCmdKey(ref msg, keyData);

        }

        private void usuariosToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Se crea una nueva instancia del form frmUsuarios 
            frmUsuarios frmUsuarios = new frmUsuarios(empresa, "",idUsuario,formatoFecha);
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            // The query filters only by user, so the flags below come from the first permission
            // row returned. No try block guards this, so a user without permission rows fails at
            // Rows[0].
            dt =objFunciones.getSelectQueryBusquedaGrid("GralPermisoUsuario", "GralPermisos.Descripcion + '|' + CAST(GralPermisoUsuario.NuevoActivo as varchar(1)) + '|' + CAST(GralPermisoUsuario.BorrarActivo AS varchar(1)) + '|' + CAST(GralPermisoUsuario.CambiosActivo as varchar(1)) + '|' + CAST(GralPermisoUsuario.ImprimirActivo as varchar(1)) AS Permiso", "INNER JOIN GralPermisos ON GralPermisos.IdPermiso = GralPermisoUsuario.IdPermiso WHERE GralPermisoUsuario.IdUsuario = " + idUsuario.ToString(), conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            string[] arr;
            // The row splits on '|' into the permission description, then NuevoActivo,
            // BorrarActivo, CambiosActivo and ImprimirActivo. Each flag is a one-character cast.
            arr = dt.Rows[0][0].ToString().Split('|');

            // The query always aliases its column as Permiso, so the default branch runs only if
            // the helper returns a column under another name.
            switch (dt.Columns[0].ColumnName)
            {
                case "Permiso":                                  
                // Each flag turns one button on or off, and any value other than "0" or "1" leaves
                // that button as it is. For example "Usuarios|1|0|1|0" shows Agregar, hides
                // Eliminar, shows Aceptar and hides Permisos.
                if (arr[1] == "1") frmUsuarios.tsbAgregar.Visible = true;
                if (arr[1] == "0") frmUsuarios.tsbAgregar.Visible = false;
                if (arr[2] == "1") frmUsuarios.tsbEliminar.Visible = true;
                if (arr[2] == "0") frmUsuarios.tsbEliminar.Visible = false;
                if (arr[3] == "1") frmUsuarios.tsbAceptar.Visible = true;
                if (arr[3] == "0") frmUsuarios.tsbAceptar.Visible = false;
                if (arr[4] == "1") frmUsuarios.tsbPermisos.Visible = true;
                if (arr[4] == "0") frmUsuarios.tsbPermisos.Visible = false;
                break;
               default:
                MessageBox.Show("Error al acceder al sistema", "Proveedor", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                break;
                }
            frmUsuarios.ShowDialog();
        }

        private void departamentosToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Se crea una nueva instancia del form frmDepartamentos 
            frmDepartamentos frmDepartamentos = new frmDepartamentos(empresa);
            frmDepartamentos.ShowDialog();
        }

        private void proveedoresToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            //Se crea una nuena instancia de la forma frmAdministracionProveedores
            frmAdministracionProveedores frmAdministracionProveedores = new frmAdministracionProveedores(empresa,formatoFecha,idUsuario);
            frmAdministracionProveedores.ShowDialog();
        }

        private void productosToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            frmAdministracionProductos frmAdministracionProductos = new frmAdministracionProductos(empresa,formatoFecha,idUsuario);
            frmAdministracionProductos.ShowDialog();
        }

        private void unidadesDeMedidaToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Se crea una nueva instancia del form frmUnidadesMedida 
            frmAdministracionUM frmAdministracionUM = new frmAdministracionUM(empresa,idUsuario);
            frmAdministracionUM.ShowDialog();
            // A form shown with ShowDialog is only hidden when it closes, so it is disposed
            // explicitly here and in the other modal handlers.
            frmAdministracionUM.Dispose();
        }

        private void puestosToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Se crea una nueva instancia del form frmPuestos 
            frmPuestos frmPuestos = new frmPuestos(empresa);
            // Unlike the other catalog forms, this one opens modeless, so the menu stays usable
            // while it is open.
            frmPuestos.Show();
        }

        private void ventanaEspera(bool onOff, bool conMens = false, string mensaje = "")
        {
            // Prende o apaga la ventana de espera

            if (onOff)
            {
                // The wait window is shown with this form as owner. The caller is then blocked for
                // 1000 ms on the UI thread before it continues.
                waitForm.Show(this, conMens, mensaje);
                Thread.Sleep(1000);
            }
            else
            {
                // After the wait window closes, the menu is brought back to the front.
                waitForm.Close();
                this.BringToFront();
            }
        }

        private void tsmiCrearSolicitud_Click(System.Object sender, System.EventArgs e)
        {
            // The weekday permission is checked before the form is created, so a denied user never
            // opens it.
            bool permiso = SELECT_PermisoCapturaSolicitudes();
            if (permiso == true) {
                // Se crea una nueva instancia del form frmSolicitud 
                frmSolicitud frmSolicitud = new frmSolicitud(idUsuario, formatoFecha, empresa, ruta, false, false);
                frmSolicitud.ShowDialog();
                // modDoc is read after the dialog closes and before Dispose, to refresh the
                // requests grid.
                actualizarSolicitudes(frmSolicitud.modDoc);
                frmSolicitud.Dispose();
            }
            else
            {
                // The message adds the current time in 24-hour HH:mm format. The check itself
                // looks only at the weekday.
                MessageBox.Show("Se encuentra fuera del rango en el que se le otorgó permiso para capturar la solicitud. Por favor comuníquese con el encargado del sistema para actualizar sus permisos. Hora actual: " + DateTime.Now.ToString("HH:mm").ToUpper(), "Sistema de Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }

        }

        /// <summary>
        /// Returns true only when the user's permission for the current weekday is "1", or when the
        /// user's permission string is empty. An empty empresa, a connection that is not open, a
        /// null table, no rows or an exception all give false. Its locals hide the form's conexion,
        /// dt and helper fields, so it does not change the shared connection state.
        /// </summary>
        private bool SELECT_PermisoCapturaSolicitudes()
        {
            bool permiso = false;
            string strLun = "";
            string strMar = "";
            string strMie = "";
            string strJue = "";
            string strVie = "";
            string strSab = "";
            string strDom = "";
            try
            {
                clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                clsFunciones objFunciones = new clsFunciones();
                SqlConnection conexion = new SqlConnection();
                System.Text.StringBuilder strBQuery = new System.Text.StringBuilder();
                DataTable dt = new DataTable();

                // Se limpia el string builder 
                strBQuery.Clear();

                if (empresa.Trim().Length > 0)
                {
                    //Trae la conexion con la base de datos 
                    conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                    if ((conexion != null) && (conexion.State == ConnectionState.Open))
                    {
                        #region       Trae los permisos de captura por día del usuario 
                        strBQuery.AppendLine("SELECT CONVERT(VARCHAR, GralPermisoUsuarioSolicitud.PermisoLun) + '|' + CONVERT(VARCHAR, GralPermisoUsuarioSolicitud.PermisoMar) + '|' + CONVERT(VARCHAR, GralPermisoUsuarioSolicitud.PermisoMie) + '|' + "); //0 // 1 // 2 
                        strBQuery.AppendLine("       CONVERT(VARCHAR, GralPermisoUsuarioSolicitud.PermisoJue) + '|' + CONVERT(VARCHAR, GralPermisoUsuarioSolicitud.PermisoVie) + '|' + CONVERT(VARCHAR, GralPermisoUsuarioSolicitud.PermisoSab) + '|' + CONVERT(VARCHAR, GralPermisoUsuarioSolicitud.PermisoDom) AS Permiso "); // 3 //4 // 5 // 6
                        strBQuery.AppendLine("  FROM GralPermisoUsuarioSolicitud "); //Tabla
                        strBQuery.AppendLine(" WHERE GralPermisoUsuarioSolicitud.IdUsuario = " + String.Format("{0}", idUsuario));//El usuario
                        #endregion

                        dt = objFunciones.getSelectQueryBusquedaGrid(strBQuery.ToString(), conexion);

                        if (dt != null)
                        {
                            if (dt.Rows.Count > 0)
                            {
                                // An empty permission string means the user has no day
                                // restrictions, so permission is granted at once.
                                if (dt.Rows[0]["Permiso"].ToString().Trim().Length > 0)
                                {
                                    string[] arrDias = dt.Rows[0]["Permiso"].ToString().Split('|');
                                    // A five-part value covers Monday to Friday only, and Saturday
                                    // and Sunday are then allowed by default. A part count other
                                    // than five or seven leaves permission false.
                                    if (arrDias.Length == 5)
                                    {
                                        strLun = arrDias[0];
                                        strMar = arrDias[1];
                                        strMie = arrDias[2];
                                        strJue = arrDias[3];
                                        strVie = arrDias[4];
                                        strSab = "1";
                                        strDom = "1";
                                    }
                                    else if (arrDias.Length == 7)
                                    {
                                        strLun = arrDias[0];
                                        strMar = arrDias[1];
                                        strMie = arrDias[2];
                                        strJue = arrDias[3];
                                        strVie = arrDias[4];
                                        strSab = arrDias[5];
                                        strDom = arrDias[6];
                                    }

                                    if (arrDias.Length == 5 || arrDias.Length == 7)
                                    {
                                        string horaActual = DateTime.Now.ToString("HH:mm");
                                        // DayOfWeek runs from Sunday as 0 to Saturday as 6, and
                                        // the cases compare against the same enum cast to int. For
                                        // example "1|1|1|1|1|0|0" on a Saturday reads strSab as
                                        // "0" and returns false.
                                        int diaSemana = Convert.ToInt32(DateTime.Now.DayOfWeek);

                                        switch (diaSemana)
                                        {
                                            case (int)DayOfWeek.Monday:
                                                if (strLun.Equals("1"))
                                                {
                                                    permiso = true;
                                                }
                                                break;
                                            case (int)DayOfWeek.Tuesday:
                                                if (strMar.Equals("1"))
                                                {
                                                    permiso = true;
                                                }
                                                break;
                                            case (int)DayOfWeek.Wednesday:
                                                if (strMie.Equals("1"))
                                                {
                                                    permiso = true;
                                                }
                                                break;
                                            case (int)DayOfWeek.Thursday:
                                                if (strJue.Equals("1"))
                                                {
                                                    permiso = true;
                                                }
                                                break;
                                            case (int)DayOfWeek.Friday:
                                                if (strVie.Equals("1"))
                                                {
                                                    permiso = true;
                                                }
                                                break;
                                            case (int)DayOfWeek.Saturday:
                                                if (strSab.Equals("1"))
                                                {
                                                    permiso = true;
                                                }
                                                break;
                                            case (int)DayOfWeek.Sunday:
                                                if (strDom.Equals("1"))
                                                {
                                                    permiso = true;
                                                }
                                                break;
                                        }
                                    }

                                }
                                else
                                {
                                    permiso = true;//el usuario no tiene restricciones
                                }
                            }
                        }
                        objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is only shown; the method still returns false.
                MessageBox.Show("Error 010 - " + ex.Message, "Sistema de Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return permiso;

        }

        private void tsmiBorrarSolicitud_Click(System.Object sender, System.EventArgs e)
        {
            // Opens the delete form in mode 1, then refreshes the requests grid from its modDoc.
            frmEliminarSolicitudes frmEliminarSolicitudes = new frmEliminarSolicitudes(empresa,1);
            frmEliminarSolicitudes.ShowDialog();
            actualizarSolicitudes(frmEliminarSolicitudes.modDoc);
            frmEliminarSolicitudes.Dispose();
        }

        private void envíoDeCotizacionesToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            frmCotizar frmCotizar = new frmCotizar(formatoFecha,empresa,ruta,idUsuario, "0");
            frmCotizar.ShowDialog();
            // Both the changed documents and the rejected documents are passed back to refresh the
            // authorized requests grid.
            acutilizarSolicitudesAutorizadas(frmCotizar.modDoc,frmCotizar.rechDoc);
            frmCotizar.Dispose();
        }

        private void capturaDeCotizacionesToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            frmCapturaCotizacion frmCapturaCotizacion = new frmCapturaCotizacion(formatoFecha,empresa,ruta,idUsuario,"", false);
            frmCapturaCotizacion.ShowDialog();
            actualizarCotizaciones(frmCapturaCotizacion.modDoc);
            frmCapturaCotizacion.Dispose();
        }

        private void tsmiCrearOrdenesCompra_Click(object sender, System.EventArgs e)
        {
            frmOrdenCompra frmOrdenCompra = new frmOrdenCompra(empresa, formatoFecha, periodoPresupuesto, idUsuario);
            frmOrdenCompra.modoInicio = "Todos Nuevos";
            frmOrdenCompra.tsbCotizar.Visible = false;
            frmOrdenCompra.ShowDialog();
            frmOrdenCompra.Dispose();
        }

        private void tsmiReportesOrdenesCompra_Click(object sender, EventArgs e)
        {
            // This item is hidden at load.
            frmReporte2 frmReporte = new frmReporte2("ReporteOrdenCompra", empresa);
            frmReporte.ShowDialog();            
            frmReporte.Dispose();
        }

        private void consultaDeDocumentosToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            frmConsultaSolicitudes frmConsultaSolicitudes = new frmConsultaSolicitudes(empresa,idUsuario,formatoFecha,periodoPresupuesto);
            frmConsultaSolicitudes.ShowDialog();
            frmConsultaSolicitudes.Dispose();
        }

        private void firmasDeAutorizaciónToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            FrmConfiguracionFirmas frm = new FrmConfiguracionFirmas();
            // Here the company is passed through a field after construction, not through the
            // constructor.
            frm.empresa = empresa;
            frm.ShowDialog();
        }

        private void tsmiMontos_Click(object sender, EventArgs e)
        {
            // Runs the same user permission query as the users screen. Only the fourth part,
            // CambiosActivo, decides whether the settings accept button is shown.
            frmMontos frmConsultaSolicitudes = new frmMontos(empresa);
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            dt = objFunciones.getSelectQueryBusquedaGrid("GralPermisoUsuario", "GralPermisos.Descripcion + '|' + CAST(GralPermisoUsuario.NuevoActivo as varchar(1)) + '|' + CAST(GralPermisoUsuario.BorrarActivo AS varchar(1)) + '|' + CAST(GralPermisoUsuario.CambiosActivo as varchar(1)) + '|' + CAST(GralPermisoUsuario.ImprimirActivo as varchar(1)) AS Permiso", "INNER JOIN GralPermisos ON GralPermisos.IdPermiso = GralPermisoUsuario.IdPermiso WHERE GralPermisoUsuario.IdUsuario = " + idUsuario.ToString(), conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            string[] arr;
            arr = dt.Rows[0][0].ToString().Split('|');

            switch (dt.Columns[0].ColumnName)
            {
                case "Permiso":  
                if (arr[3] == "1") frmConsultaSolicitudes.tsbAceptarConfiguraciones.Visible = true;
                if (arr[3] == "0") frmConsultaSolicitudes.tsbAceptarConfiguraciones.Visible = false;                                
                break;
                default:
                break;
            }
            frmConsultaSolicitudes.ShowDialog();
        }

        private void avisosToolStripMenuItem_Click(System.Object sender, EventArgs e)
        {
        }
        private void acercaDeToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            frmAcerdaDe frm = new frmAcerdaDe();
            frm.Show();
        }

        private void manualDeUsuarioToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // This local ruta hides the form's ruta field and points to the executable's folder,
            // where the PDF manual is expected.
            string ruta = Path.GetDirectoryName(Application.ExecutablePath);
            Process myProcess = new Process();
            myProcess.StartInfo.FileName = ruta + "/ManualUsuarioSistemaPresupuesto.pdf";
            // On Unix and macOS the quoted path, with any inner quotes escaped, is passed to
            // xdg-open as its argument. The program is launched directly, without the shell.
            if (Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX)
            {
                // En Linux el PDF se entrega al programa del sistema que abre documentos, como en FrmVerPDF.
                myProcess.StartInfo.Arguments = "\"" + myProcess.StartInfo.FileName.Replace("\"", "\\\"") + "\"";
                myProcess.StartInfo.FileName = "xdg-open";
                myProcess.StartInfo.UseShellExecute = false;
            }
            myProcess.Start();
            // Close frees this Process object's resources and leaves the launched viewer running.
            myProcess.Close();
        }

        private void simbologiaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSimbologia frm = new frmSimbologia();
            frm.ShowDialog();
        }

        private void salirToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Shows a new login form and disposes this menu, which ends the session. The next item
            // does the same.
            frmAccesoSistema accSistema = new frmAccesoSistema();
            accSistema.Show();
            Dispose();
        }

        private void cerrarSesiónTSMI_Click(System.Object sender, System.EventArgs e)
        {
            frmAccesoSistema accSistema = new frmAccesoSistema();
            accSistema.Show();
            Dispose();
        }

        private void salirTSMI_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Ends the message loop of the current thread. If that throws, the message
                // includes the full exception text.
                Application.ExitThread();
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo salir del sistema." + ex, "Sistema de Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void tsmiAutorizarOrdenes_Click(object sender, EventArgs e)
        {
            // EndEdit commits a checkbox that is still being edited, so verificarSeleccionadas
            // sees the last tick the user made.
            dgvOrdenesCompraPorAutorizar.EndEdit();
            if (verificarSeleccionadas() != true)
            {
                MessageBox.Show("No hay ninguna orden de salida seleccionada.", "Sistema de Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                if (MessageBox.Show("¿Estás seguro de autorizar las ordenes de salida seleccionadas?", "Sistema de Presupuesto", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    autorizacionOrdenesCompra();
                }
            }
        }

        private void tsmiEnvComercial_Click(object sender, EventArgs e)
        {
            // Uses the same selection check as authorization. The item is disabled at load when
            // CONTPAQi is not found.
            dgvOrdenesCompraPorAutorizar.EndEdit();
            if (verificarSeleccionadas() != true)
            {
                MessageBox.Show("No hay ninguna orden de salida seleccionada.", "Sistema de Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                if (MessageBox.Show("¿Estás seguro de autorizar y enviar a CONTPAQi las ordenes de compra seleccionadas?", "Sistema de Presupuesto", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    crearOrdenCompraComercial();
                }
            }
        }

        private void Refrescar_Tick(object sender, EventArgs e)
        {
            // Runs only when refreshAut is set. refresh stays true during accionRefresh(false), so
            // F5 is ignored until it finishes.
            if (refreshAut)
            {
             
                refresh = true;
                this.accionRefresh(false);
                refresh = false;
                
            }

        }

        private void Autorizadas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, so double-clicking a header does nothing.
            if (e.RowIndex > -1)
            {
                if (dgvSolicitudesAutorizadas.Rows.Count > 0)
                {
                    conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    // The ComparativoPrecio setting is split on '|' and opens quoting only when
                    // its third part is "1", for example "a|b|1". A value with fewer than three
                    // parts makes arr[2] throw, and nothing here catches it.
                    string comparativoPrecio = objFunciones.getSelectQueryString("AdmMultiCampos", "Nombre", "IdEmpresa = 1 AND Activo = 1 AND  Grupo = 'ComparativoPrecio'", conexion);
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                    string[] arr;
                    arr = comparativoPrecio.Split('|');
                    if (arr[2] == "1")
                    {
                        if (dgvSolicitudesAutorizadas.RowCount > 0)
                        {
                            frmCotizar frmCotizar = new frmCotizar(formatoFecha, empresa, "", idUsuario, "0");
                            // The request id is taken from the second cell of the current row.
                            frmCotizar.idSolicitud = Convert.ToInt32(dgvSolicitudesAutorizadas.CurrentRow.Cells[1].Value.ToString());
                            frmCotizar.ShowDialog();
                            acutilizarSolicitudesAutorizadas(frmCotizar.modDoc,frmCotizar.rechDoc);
                            frmCotizar.Dispose();
                        }
                    }
                }
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The composited extended style makes Windows paint the form and all its children
                // with double buffering, which cuts flicker when the grids redraw.
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return cp;
            }
        }
                        
        /// <summary>
        /// Returns true at the first row whose cSeleccionarOCPA cell is not DBNull and converts to
        /// a non-zero integer. An empty grid, or one with no ticked rows, gives false.
        /// </summary>
        private bool verificarSeleccionadas()
        {
            for (int i = 0; i < dgvOrdenesCompraPorAutorizar.Rows.Count; i++)
            {
                if (!Convert.IsDBNull(dgvOrdenesCompraPorAutorizar.Rows[i].Cells["cSeleccionarOCPA"].Value))
                {
                    // A bool converts to 1 or 0, and a plain null converts to 0, so unset cells
                    // count as not selected.
                    if (Convert.ToBoolean(Convert.ToInt32(dgvOrdenesCompraPorAutorizar.Rows[i].Cells["cSeleccionarOCPA"].Value)))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        #region Funciones 

        /// <summary>
        /// Returns the CantidadFirmas of the last GralEmpresaMontoPago row whose inclusive range
        /// MontoMin to MontoMaximo contains monto, or 1 if none does. For example, with rows 0–1000
        /// → 2 and 1000.01–5000 → 3, a monto of 1000 gives 2 and 6000 gives 1. It uses its own
        /// connection, not the shared conexion.
        /// </summary>
        private int getCantidadFirmas(double monto)
        {
            
            bool esFalseCF = false;
            bool esFalseE = false;
            int cantidadF = 1;
            double MIN = 0;
            double MAX = 0;            
            bool siActivo = false;
            bool rango = false;
            SqlConnection conexion1 = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            string str = @"SELECT GralEmpresaMontoPago.MontoMin AS Minimo,GralEmpresaMontoPago.MontoMaximo AS Maximo,GralEmpresaMontoPago.Activo AS Activo, GralEmpresaMontoPago.CantidadFirmas FROM GralEmpresaMontoPago";
            SqlCommand comamndo = new SqlCommand(str, conexion1);
            // The typed getters below do not convert, so the columns must be float, bit and int,
            // or reading throws InvalidCastException.
            SqlDataReader reader = comamndo.ExecuteReader();

            while (reader.Read())
            {
                esFalseE = true;
                MIN = reader.GetDouble(0);
                MAX = reader.GetDouble(1);
                siActivo = reader.GetBoolean(2);                
                // No loop exit follows, so a later row that also matches replaces an earlier
                // match.
                if (monto >= MIN && monto <= MAX)
                {
                    rango = true;
                    cantidadF = reader.GetInt32(3);
                    if (siActivo == true)
                        esFalseCF = false;
                    else
                        esFalseCF = true;
                }

            }

            reader.Close();
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion1);
            if (rango == false)
                esFalseCF = false;
            if (esFalseE == false)
                esFalseCF = true;            

            return cantidadF;

        } 
        #endregion

        private void tsmiCompras_Click(object sender, EventArgs e)
        {
            frmCompra frm = new frmCompra(formatoFecha, empresa, ruta, idUsuario, periodoPresupuesto);
            frm.ShowDialog();
            frm.Dispose();
        }

        private void tsmiAsignarCuenta_Click(object sender, EventArgs e)
        {
            // Without a current row there is no order to work on, so the user is told and nothing
            // opens.
            if (dgvOrdenesAutorizadas.CurrentRow == null)
            {
                MessageBox.Show("Seleccione una orden de compra autorizada.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The ids are read by the index of the order and request columns. A DBNull in either
            // cell makes Convert.ToInt32 throw.
            int idOrdenCompra = Convert.ToInt32(dgvOrdenesAutorizadas.CurrentRow.Cells[cIDOrden.Index].Value);
            int idSolicitud = Convert.ToInt32(dgvOrdenesAutorizadas.CurrentRow.Cells[cIDSolicitud.Index].Value);
            frmAsignarCuenta frm = new frmAsignarCuenta(empresa, idUsuario, idOrdenCompra, idSolicitud, formatoFecha, periodoPresupuesto);
            frm.ShowDialog();
            frm.Dispose();
        }

        private void tsmiAumentos_Click(object sender, EventArgs e)
        {
            frmAumentos frm = new frmAumentos(empresa, ruta, idUsuario, "nuevo Aumento", periodoPresupuesto);
            frm.ShowDialog();
            frm.Dispose();
        }

        private void tsmiTraspaso_Click(object sender, EventArgs e)
        {
            frmTraspaso frm = new frmTraspaso(empresa, ruta, idUsuario, periodoPresupuesto);
            frm.ShowDialog();
            frm.Dispose();
        }

        private void tsmiSincronizar_Click(object sender, EventArgs e)
        {
            // Synchronization receives the user's name, not the user id.
            frmSincronizar frm = new frmSincronizar(empresa, nombreUsuario, periodoPresupuesto);
            frm.ShowDialog();
            frm.Dispose();
        }

        private void tsmiSaldarComprometido_Click(object sender, EventArgs e)
        {
            // Runs immediately with no confirmation, dialog or grid refresh.
            new clsSaldarComprometido(empresa).doSaldarComprometido();
        }

        private void tsmiFirmas_Click(object sender, EventArgs e)
        {
            frmFirmas frm = new frmFirmas(empresa);
            frm.ShowDialog();
            frm.Dispose();
        }
    }
}
