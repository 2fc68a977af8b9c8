/*
 * Handles delegated signatures, purchase-order authorization and commercial order creation, plus
 * some menu and filter handlers of the main form. agregarFirmaDelegada and cancelarFirmaDelegada
 * read rows from the SELECT_UsuarioUnico_U1U2_UsuarioPrincipal procedure and then add or remove
 * rows in PS_LicOperacionDepartamento and PS_LicOperacionUsuario. crearOrdenCompraComercial and
 * autorizacionOrdenesCompra go through the checked rows of dgvOrdenesCompraPorAutorizar. They call
 * CompAutRepOC to skip orders this user has already authorized, call InsertarAutorizacionOC to
 * record the authorization, and then reload the grid. The outer methods open a connection, pass it
 * to the helpers and close it at the end of their normal path. The status checkbox handlers keep
 * chk1–chk4 matched to the visible filter so that tsmiOcultar_Click can restore the filter after a
 * reload.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using AxAcroPDFLib;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Microsoft.Win32;
using Sistema_Presupuesto.Properties;
namespace Sistema_Presupuesto
{
    public partial class frmMenuPrincipal : Form
    {
        /// <summary>
        /// Each row from the procedure gives a department id in column 0, a user id in column 1 and
        /// a third value in column 2. Department and user license rows are inserted only when the
        /// lookup finds none for that department.
        /// </summary>
        private void agregarFirmaDelegada()
        {
            try
            {
                // The connection is kept in the shared field conexion so that the catch block can
                // close the same connection.
                conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                DataTable dtSourceDepto, dtSourceDeptoU;
                Int32 id = 0;
                string query = "SELECT_UsuarioUnico_U1U2_UsuarioPrincipal";
                string spname = "@ID_USUARIO";
                string paramValue = "''";
                string valores = "";
                dtSourceDepto = objFunciones.getSelectQueryBusquedaGrid(query, spname, paramValue, conexion);
                if (dtSourceDepto != null)
                {
                    foreach (DataRow rowDepartamento in dtSourceDepto.Rows)
                    {
                        // A result of 0 is treated as "no license row for this department yet".
                        // Only in that case is the user-department query run and its rows
                        // inserted.
                        id = objFunciones.getSelectQueryId("PS_LicOperacionDepartamento", "IDPSLICOPERACIONDEPARTAMENTO", "ID_DEPARTAMENTO = " + rowDepartamento[0].ToString(), conexion);
                        if (id == 0)
                        {
                            query = "PS_LicOperacionDepartamento";
                            spname = "1, @ID_DEPARTAMENTO, @ID_USUARIO";
                            paramValue = "'" + rowDepartamento[1].ToString();
                            dtSourceDeptoU = objFunciones.getSelectQueryBusquedaGrid(query, spname, paramValue, conexion);
                            if (dtSourceDeptoU != null)
                            {
                                foreach (DataRow rowDepartamentoU in dtSourceDeptoU.Rows)
                                {
                                    // The key is the table's current maximum plus one, read again
                                    // on every pass. For example, with a maximum of 40, successive
                                    // inserts get 41, then 42.
                                    id = objFunciones.doObtenerMaximo("PS_LicOperacionDepartamento", "IDPSLICOPERACIONDEPARTAMENTO", conexion) + 1;
                                    // Positional template: {0} is the new id, {1} is column 0 of
                                    // the inner row, {2} is column 2 of the outer row and {3} is
                                    // the department id. The constant and GETDATE() are fixed.
                                    spname = "{0}, {1}, '{2}', '{3}', 2, GETDATE()";
                                    valores = id.ToString() + ", " + rowDepartamentoU[0].ToString() + ", " + rowDepartamento[2].ToString() + ", " + rowDepartamento[0].ToString();
                                    objFunciones.setInsertQuery(query, spname, valores, conexion);
                                }
                            }
                        }
                        //APARTADO PS_LicOperacionUsuario
                        id = objFunciones.getSelectQueryId("PS_LicOperacionUsuario", "IDPSLICOPERACIONUSUARIO", "ID_DEPARTAMENTO = " + rowDepartamento[0].ToString(), conexion);
                        // id is overwritten here, so whatever the department inserts left in it
                        // does not affect this check.
                        if (id == 0)
                        {
                            query = "PS_LicOperacionUsuario";
                            spname = "@ID_USUARIO";
                            paramValue = "'" + rowDepartamento[1].ToString();
                            dtSourceDeptoU = objFunciones.getSelectQueryBusquedaGrid(query, spname, paramValue, conexion);
                            if (dtSourceDeptoU != null)
                            {
                                foreach (DataRow rowDepartamentoU in dtSourceDeptoU.Rows)
                                {
                                    // Uses the same maximum-plus-one key scheme as the department
                                    // table, this time on IDPSLICOPERACIONUSUARIO.
                                    id = objFunciones.doObtenerMaximo("PS_LicOperacionUsuario", "IDPSLICOPERACIONUSUARIO", conexion) + 1;
                                    spname = "{0}, '{1}', '{2}', 2, GETDATE()";
                                    valores = id.ToString() + ", " + rowDepartamentoU[0].ToString() + ", " + rowDepartamento[2].ToString() + ", " + rowDepartamento[0].ToString();
                                    objFunciones.setInsertQuery(query, spname, valores, conexion);
                                }
                            }
                        }
                    }
                }
                // On the normal path the connection closes after all departments are processed. If
                // an exception occurs, the loop stops, the connection is closed and no message is
                // shown.
                objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            }
            catch (Exception)
            {
                objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            }
        }
        /// <summary>
        /// Reverses agregarFirmaDelegada: for each department returned by the same procedure, it
        /// deletes that department's license rows.
        /// </summary>
        private void cancelarFirmaDelegada()
        {
            DataTable dtSourceDepto, dtSourceDeptoU;
            try
            {
                conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                Int32 id = 0;
                string query = "SELECT_UsuarioUnico_U1U2_UsuarioPrincipal";
                string spname = "@ID_USUARIO";
                string paramValue = "''";
                string valores = "";
                
                dtSourceDepto = objFunciones.getSelectQueryBusquedaGrid(query, spname, paramValue,conexion);
                if (dtSourceDepto != null)
                {
                    foreach (DataRow rowDepartamento in dtSourceDepto.Rows)
                    {
                        // One WHERE condition, keyed on the department id from column 0, is built
                        // once per row and reused for every delete in this iteration.
                        spname = "ID_DEPARTAMENTO = " + rowDepartamento[0].ToString();
                        objFunciones.setDeleteQuery("PS_LicOperacionDepartamento", spname, conexion);
                        query = "PS_LicOperacionDepartamento";
                        objFunciones.setDeleteQuery(query, spname, conexion);
                        query = "PS_LicOperacionUsuario";
                        objFunciones.setDeleteQuery(query, spname, conexion);
                    }
                }
                objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            }
            catch (Exception)
            {
                objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            }
        }
        /// <summary>
        /// Validates the exchange rates of the checked orders first. It then starts the commercial
        /// SDK once, creates a commercial document per checked order, updates the order status,
        /// records the authorization and reloads the pending grid.
        /// </summary>
        private void crearOrdenCompraComercial()
        {
            if (dgvOrdenesCompraPorAutorizar.Rows.Count > 0)
            {
                String MsgError = "";
                String estatusOC = "";
                ventanaEspera(true,true, "Generando la Orden de Compra comercial");
                SqlConnection conexionEmpresa = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                // The same connection is shared by the helper object and by the status and
                // authorization helpers. It is closed only after the SDK is shut down.
                ClsCrearOCComercial objCrearOCComercial = new ClsCrearOCComercial(formatoFecha, conexionEmpresa);
                //Checar que los productos seleccionados tengan tipo de cambio distinto de 0
                foreach (DataGridViewRow row in dgvOrdenesCompraPorAutorizar.Rows)
                {
                    if (Convert.ToBoolean(row.Cells["cSeleccionarOCPA"].Value))
                    {
                        // Builds a comma-separated list of checked order numbers, for example "12,
                        // 15, ".
                        estatusOC += row.Cells["No_OC"].Value.ToString() + ", ";
                    }
                }
                // Requires at least one checked row. It removes the trailing two characters, so
                // "12, 15, " becomes "12, 15".
                estatusOC = estatusOC.Substring(0, estatusOC.Length - 2);
                // An empty result means every listed order passed the rate check. Otherwise the
                // text names the product and is shown in the else branch.
                MsgError = objCrearOCComercial.validarTipoCambioNoCero(estatusOC);

                if (MsgError.Equals(""))
                {
                    // The SDK is started once before the loop, and cerrarSDK closes it once after
                    // the loop, so every order in the batch uses it.
                    objCrearOCComercial.iniciarSDK();

                    foreach (DataGridViewRow row in dgvOrdenesCompraPorAutorizar.Rows)
                    {
                        if (Convert.ToBoolean(row.Cells["cSeleccionarOCPA"].Value))
                        {
                            // A nonzero id means the document was created. When the result is 0,
                            // MsgError, passed by reference, holds the failure text.
                            idDocComercial = objCrearOCComercial.crearOCComercial(Convert.ToInt32(row.Cells["No_OC"].Value), ref MsgError);
                            
                            if (idDocComercial != 0)
                            {
                                // The status and commercial id are written before the
                                // authorization row. The authorization is inserted only if
                                // CompAutRepOC finds none for this user and order.
                                modificarEstatusOC(Convert.ToString(row.Cells["cSolicitudOCPA"].Value), row.Cells["No_OC"].Value.ToString(), idDocComercial, conexionEmpresa);
                                if (CompAutRepOC(idUsuario.ToString(), row.Cells["No_OC"].Value.ToString(), conexionEmpresa))
                                {
                                    InsertarAutorizacionOC(idUsuario.ToString(), row.Cells["No_OC"].Value.ToString(), conexionEmpresa);
                                }
                            }
                            else
                            {
                                // A failed order shows its message and the loop carries on with
                                // the next checked row.
                                MessageBox.Show(MsgError);
                            }
                        }
                    }
                    objCrearOCComercial.cerrarSDK();
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexionEmpresa);
                    ventanaEspera(false,false, "");
                    // The pending grid is reloaded after the connection is closed, so it reflects
                    // the updated statuses.
                    SELECT_OrdenesCompraPorAutorizar(empresa, idUsuario); 
                    MessageBox.Show("Se generó la Orden de Compra Sactisfactoriamente", "AVISO", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    ventanaEspera(false,false, "");
                    MessageBox.Show("No se puede generar la Orden de Compra porque el siguiente producto tiene tipo de cambio 0\n"+MsgError, "AVISO", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        /// <summary>
        /// Records this user's authorization for each checked order without creating a commercial
        /// document or changing status.
        /// </summary>
        private void autorizacionOrdenesCompra()
        {
            if (dgvOrdenesCompraPorAutorizar.Rows.Count > 0)
            {
                SqlConnection conOCsA = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                foreach (DataGridViewRow row in dgvOrdenesCompraPorAutorizar.Rows)
                {
                    // DBNull cells are skipped first, because Convert.ToInt32 throws on DBNull.
                    // The value is then converted through Int32 before being read as a boolean.
                    if (!Convert.IsDBNull(row.Cells["cSeleccionarOCPA"].Value))
                    {
                        if (Convert.ToBoolean(Convert.ToInt32(row.Cells["cSeleccionarOCPA"].Value)))
                        {
                            if (CompAutRepOC(idUsuario.ToString(), row.Cells["No_OC"].Value.ToString(), conOCsA))
                            {
                                InsertarAutorizacionOC(idUsuario.ToString(), row.Cells["No_OC"].Value.ToString(), conOCsA);                                
                            }
                        }
                    }
                }
                objFuncionesConexionSQL.doCerrarConexionSQL(conOCsA);
                SELECT_OrdenesCompraPorAutorizar(empresa, idUsuario); 
                MessageBox.Show("Se generó la Orden de Compra Sactisfactoriamente", "AVISO", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Returns true when no authorizer row exists for this user and order, meaning the user has
        /// not authorized it yet. Callers use it to avoid a second insert.
        /// </summary>
        private Boolean CompAutRepOC(String idUsua, String idOC, SqlConnection conCAROC)
        {
            Int32 idAreopag = objFunciones.getSelectQueryInt("PS_LicOperacionComprasAutorizador","IDPSLICOPERACIONCOMPRASAUTORIZADOR","ID_USUARIO = "+idUsua+" AND ID_OPERACION = "+idOC, conCAROC);
            if (idAreopag == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Makes two updates on the given connection. The second links the operation to the
        /// commercial document id, sets N_ESTATUS and stamps the modification date using
        /// formatoFecha.
        /// </summary>
        private void modificarEstatusOC(String idSolicitud, String idOC, Int32 idOCComercial, SqlConnection conMEOC)
        {
            //Actualizar la Solicitud para finalizar la OC. 
            objFunciones.setUpdateQuery("PS_ProAdmMatSolicitudEncabezado", "IDPSPROADMMATSOLICITUDENCABEZADO between 18 and 21", "IDPSPROADMMATSOLICITUDENCABEZADO = "+idSolicitud, conMEOC);
            //Actualizar la orden de compras
            objFunciones.setUpdateQuery("PS_ProAdmMatOperacionEncabezado", "ID_OPERACION_COMERCIAL = " + idOCComercial.ToString() + ", N_ESTATUS = 19, F_FECHA_MODIFICACION = '"+ DateTime.Now.ToString(formatoFecha) + "'", "IDPSPROADMMATOPERACIONEncabezado = " + idOC, conMEOC);
        }
        /// <summary>
        /// Inserts the user id, the order id, area 1 and the server's current date. The values are
        /// concatenated in column order.
        /// </summary>
        private void InsertarAutorizacionOC(String idUsua, String idOC, SqlConnection conCAROC)
        {
            objFunciones.setInsertQuery("PS_LicOperacionComprasAutorizador", "ID_USUARIO, ID_OPERACION, ID_AREA, F_FECHA", idUsua + ", " + idOC + ", 1, GETDATE()", conCAROC);
        }
        /// <summary>
        /// Builds a semicolon-separated list of e-mails for users linked to the given order, on a
        /// connection it opens itself.
        /// </summary>
        private String getCorreosAutorizaciones(int ordenCompra, float monto)
        {
            String strCorreos = "";
            SqlConnection conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            // The two area ids are looked up by their area names and are then used as alternatives
            // in the query's area condition.
            Int32 idAutorizadorOrdenCompra = objFunciones.getSelectQueryId("PS_LicArea", "IDPSLICAREA", "'AUTORIZADOR ORDEN COMPRA'", conexionSQL);
            Int32 idAutorizadorOrdenCompraCoordinador = objFunciones.getSelectQueryId("PS_LicArea", "IDPSLICAREA", "'AUTORIZADOR ORDEN COMPRA COORDINADOR'", conexionSQL);            
            String q = "";
            // A row qualifies when its user differs from idDepartamentoUsuario or its area is one
            // of the two authorizer areas. The department link must also have N_ESTATUS = 1.
            q = "SELECT U.C_EMAIL FROM PS_LicOperacionComprasAutorizador OCA INNER JOIN PS_LICOPERACIONDEPARTAMENTO TD ON OCA.ID_USUARIO = TD.ID_USUARIO INNER JOIN MSP_USUARIO U ON TD.ID_USUARIO = U.ID_USUARIO WHERE OCA.ID_OPERACION = " + ordenCompra.ToString() + " AND (OCA.ID_USUARIO <> " + idDepartamentoUsuario.ToString() + " OR OCA.ID_AREA = " + idAutorizadorOrdenCompra.ToString() + " OR OCA.ID_AREA = " + idAutorizadorOrdenCompraCoordinador.ToString() + ") AND TD.N_ESTATUS = 1 AND " + monto.ToString() + " >= 0 AND " + monto.ToString() + " IS NOT NULL AND OCA.ID_OPERACION = " + ordenCompra.ToString() + " ";
            try
            {
                SqlCommand cmd = new SqlCommand(q, conexionSQL);
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    if (reader[0] != DBNull.Value)
                    {
                        // The first address is stored alone and later ones are appended after ";",
                        // so two results give "x;y".
                        if (strCorreos == "")
                        {
                            strCorreos = reader.GetString(0);
                        }
                        else
                        {
                            strCorreos = strCorreos + ";" + reader.GetString(0);
                        }
                    }
                }
            }
            catch (Exception) { return strCorreos; }
            objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
            return strCorreos;
        }
        /// <summary>
        /// Reads the input as slash-separated parts a/b/c. When the machine's short date pattern is
        /// day-first, it reorders them to b/a/c before converting with the current culture. Any
        /// other pattern converts the text as given.
        /// </summary>
        private DateTime formatoFechaPC(String fechaVenceLicencia)
        {
            //parche para licencia y pueda contrastar la infomacion de la licencia y la del pc
            String fmDT = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            DateTime fhvl = new DateTime();
            // Only these four day-first patterns trigger the swap. Any other culture pattern goes
            // straight to Convert.ToDateTime.
            if (fmDT.Equals("dd/MM/yyyy") || fmDT.Equals("d/M/yyyy") || fmDT.Equals("d/MM/yyyy") || fmDT.Equals("dd/M/yyyy"))
            {
                string[] fechaVL = fechaVenceLicencia.Split('/');
                String fecNPC = fechaVL[1] + "/" + fechaVL[0] + "/" + fechaVL[2];
                fhvl = Convert.ToDateTime(fecNPC);
            }
            else
            {
                fhvl = Convert.ToDateTime(fechaVenceLicencia);
            }
            return fhvl;
        }
        /// <summary>
        /// Only the name is stored. The IdUsuario argument is not assigned here.
        /// </summary>
        public void setDatosUsuario(String recibeNombreUsuario, Int32 IdUsuario)
        {
            nombreUsuario = recibeNombreUsuario;
        }
        /// <summary>
        /// Hiding stops the Refrescar timer. Showing reloads every grid, reapplies the saved status
        /// filter, resets column sizing and then restarts the timer.
        /// </summary>
        private void tsmiOcultar_Click(object sender, EventArgs e)
        {
            if (lblCantidadSA.Visible)
            {
                tsmiOcultar.Text = "Mostrar Totales al iniciar";
                tsmiOcultar.Image = Resources.desocultar;
                lblCantidadSA.Visible = false;
                Refrescar.Stop();
            }
            else
            {
                // refresh stays true for the whole reload and is set back to false just before the
                // timer restarts.
                refresh = true;
                tsmiOcultar.Text = "Ocultar Totales al iniciar";
                tsmiOcultar.Image = Resources.ocultar;
                //Recargar datatables
                SELECT_CotizacionesCapturadas(empresa, idUsuario);
                if (rbSinOrdenCompraCC.Enabled && rbSinOrdenCompraCC.Checked)
                {
                    // The quotation grid is filtered again only when the "without purchase order"
                    // option is both enabled and selected.
                    filtrarCotizaciones(dgvCotizacionesCapturadas);
                }
                SELECT_Solicitudes(empresa, idUsuario);
                SELECT_SolicitudesAutorizadas(empresa, idUsuario);
                SELECT_OrdenesCompraAutorizadas(empresa, idUsuario, false, false);
                SELECT_OrdenesCompraPorAutorizar(empresa, idUsuario);
                // The saved filter is restored when any of chk1–chk3 or chk4 is true. Setting
                // Checked also fires each box's CheckedChanged handler.
                if (!(chk1 == false && chk2 == false && chk3 == false) || chk4 == true)
                {
                    chkFSurtidos.Checked = chk1;
                    chkFParciales.Checked = chk2;
                    chkFNoSurtidos.Checked = chk3;
                    chkConformidad.Checked = chk4;
                    FILTER_OrdenesAutorizadas();
                }
                lblCantidadSA.Visible = true;
                // DisplayedCells sizes every grid to its freshly loaded contents before the widths
                // are captured.
                dgvSolicitudes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                dgvSolicitudesAutorizadas.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                dgvCotizacionesCapturadas.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                dgvOrdenesCompraPorAutorizar.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                dgvOrdenesAutorizadas.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                // The inicio flags are cleared and only inicio0 is set true, matching the first
                // tab, which is selected just after.
                inicio1 = false;
                inicio2 = false;
                inicio3 = false;
                inicio4 = false;
                lblCantidadSA.SelectedTab = lblCantidadSA.TabPages[0];
                // dgvSolicitudes widths are read while auto-sizing is on, then auto-sizing is
                // turned off and the same widths are applied, which fixes them in place.
                tomarMedidasColumnasDgv(dgvSolicitudes);
                dgvSolicitudes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                asignarMedidasColumnasDgv(dgvSolicitudes);
                inicio0 = true;
                refresh = false;
                Refrescar.Start();
            }
        }
        /// <summary>
        /// Toggles the dock between Right and Fill and updates the menu text and icon. Any other
        /// Dock value is left unchanged.
        /// </summary>
        private void tsmiMaxMin_Click(object sender, EventArgs e)
        {
            if (lblCantidadSA.Dock == DockStyle.Right)
            {
                tsmiMaxMin.Text = "Minimizar panel del lado derecho";
                tsmiMaxMin.Image = Resources.minimizar;
                lblCantidadSA.Dock = DockStyle.Fill;
            }
            else if (lblCantidadSA.Dock == DockStyle.Fill)
            {
                tsmiMaxMin.Text = "Maximizar panel del lado derecho";
                tsmiMaxMin.Image = Resources.maximizar;
                lblCantidadSA.Dock = DockStyle.Right;
            }
        }
        private void tsmiOtrosReportes_Click(object sender, EventArgs e)
        {
            String path1 = "",path2="";
            //Buscamos la ruta de la carpeta de reportes de contabilidad
            RegistryKey reg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Presupuesto\ReportesContabilidad");
            if (reg != null)
            {
                path1 = reg.GetValue("Path Reportes Contabilidad").ToString();
                reg.Close();
                //Abrimos cuadro de diálogo para seleccionar el reporte
                OpenFileDialog fdlg = new OpenFileDialog();
                fdlg.InitialDirectory = path1;
                fdlg.Title = "Buscar Reporte Cristal";
                fdlg.Filter = "Reportes de Cristal(*.rpt)|*.rpt";
                fdlg.FileName = string.Empty;
                if (fdlg.ShowDialog() == DialogResult.OK)
                {
                    path2 = fdlg.FileName;
                    // The chosen path is wrapped in quotes so that a path containing spaces stays
                    // a single argument in the command line built by generarReporte.
                    path2 = "\"" + path2 + "\"";                    
                    generarReporte(empresa, path2);                  
                }
            }
            else
            {
                MessageBox.Show("El programa de reportes (Crystal Reports PRO y Crystal Reports Developer) en la versión 13.01.00 no fue instalado, por favor de ponerse en contacto con el administrador para su instalación");
            }

        }
        /// <summary>
        /// Reads the installation folder from the registry, opens the licence file if needed, then
        /// launches CRPE32.DLL from that folder with the report path and /PARAM arguments.
        /// </summary>
        private void generarReporte(string bdEmpresa, string pathRep)
        {  
            try
            {
                RegistryKey reg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Presupuesto\Crystal Reports PRO");
                if (reg != null)
                {                    
                    String pathArchivoZEN = reg.GetValue("Path Crystal Reports PRO").ToString();
                    reg.Close();
                    string[] valoresConexion = objFuncionesConexionSQL.getArchivoAccesoArreglo();
                    // The licence file is opened only when it exists and no process named
                    // crystalrptapp is running, so repeated reports do not open it again.
                    if (File.Exists(pathArchivoZEN + "Server Licences.dat"))
                    {
                       if (Process.GetProcessesByName("crystalrptapp").Length == 0)
                       {
                           Process.Start(pathArchivoZEN + "Server Licences.dat");
                       }
                    }
                    // Requires the first access value to contain a backslash. For "SRV\INST",
                    // BaseDatos gets "SRV/" plus the company database and Servidor gets "INST".
                    string[] nombreServidor = valoresConexion[0].Split('\\');
                    pathArchivoZEN = pathArchivoZEN + "CRPE32.DLL";

                    // The SQL user and password come from positions 1 and 2 of the access array.
                    // /PRINT 2 1 is appended after every parameter.
                    pathRep = pathRep + " /PARAM BaseDatos=" + nombreServidor[0] + "/" + bdEmpresa + " /PARAM Servidor=" + nombreServidor[1] + " /PARAM UsuarioSQL=" + valoresConexion[1] + " /PARAM ContraseniaSQL=" + valoresConexion[2] + " /PARAM IDEMPRESA=" + idUsuario.ToString() + " /PRINT 2 1";
                    System.Diagnostics.Process.Start(pathArchivoZEN, pathRep);
                }
                else 
                {
                    MessageBox.Show("Programa no instalado correctamente");
                }
            }
            catch (Exception x)
            {
                // Any exception in the block, including a missing registry value or a failed
                // launch, is reported here with its full text.
                MessageBox.Show("Error al leer del registro \n" + x.ToString());
            }
        }
        /// <summary>
        /// Checking "all" clears the four status filters and refilters. Unchecking it is undone
        /// when no status box is checked, so at least one box always stays checked.
        /// </summary>
        private void chkFTodos_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFTodos.Checked)
            {
                chkFSurtidos.Checked = false;
                chkFParciales.Checked = false;
                chkFNoSurtidos.Checked = false;
                chkConformidad.Checked = false;
                FILTER_OrdenesAutorizadas();
            }
            else
            {
                if (chkFSurtidos.Checked == false &&
                    chkFParciales.Checked == false &&
                    chkFNoSurtidos.Checked == false &&
                    chkConformidad.Checked == false)
                {
                    // Setting Checked back to true re-enters this handler, which clears the others
                    // and refilters.
                    chkFTodos.Checked = true;
                }
            }
        }
        /// <summary>
        /// Checking saves the state in chk1, refilters, then unchecks "all". Unchecking either
        /// falls back to "all" or refilters with the boxes still checked.
        /// </summary>
        private void chkFSurtidos_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFSurtidos.Checked)
            {
                bloquearFiltroProy(false);
                chk1 = true;
                FILTER_OrdenesAutorizadas();
                // Unchecking "all" runs its handler's else branch. Because this box is now
                // checked, "all" stays off.
                chkFTodos.Checked = false;
            }
            else
            {
                bloquearFiltroProy(true);
                chk1 = false;
                if (chkFSurtidos.Checked == false &&
                    chkFParciales.Checked == false &&
                    chkFNoSurtidos.Checked == false &&
                    chkConformidad.Checked == false)
                {
                    // When the last status box is cleared, checking "all" runs its handler, which
                    // clears everything and refilters.
                    chkFTodos.Checked = true;
                }
                else
                {
                    // Refilters only while "all" is off, since the "all" handler already filters
                    // when it is checked.
                    if (!chkFTodos.Checked)
                    {
                        FILTER_OrdenesAutorizadas();
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern as chkFSurtidos, but the state is stored in chk2.
        /// </summary>
        private void chkFParciales_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFParciales.Checked)
            {
                bloquearFiltroProy(false);
                chk2 = true;
                FILTER_OrdenesAutorizadas();
                chkFTodos.Checked = false;
            }
            else
            {
                bloquearFiltroProy(true);
                chk2 = false;
                if (chkFSurtidos.Checked == false &&
                    chkFParciales.Checked == false &&
                    chkFNoSurtidos.Checked == false &&
                    chkConformidad.Checked == false)
                {
                    chkFTodos.Checked = true;
                }
                else
                {
                    if (!chkFTodos.Checked)
                    {
                        FILTER_OrdenesAutorizadas();
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern as chkFSurtidos, but the state is stored in chk3.
        /// </summary>
        private void chkFNoSurtidos_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFNoSurtidos.Checked)
            {
                bloquearFiltroProy(false);
                chk3 = true;
                FILTER_OrdenesAutorizadas();
                chkFTodos.Checked = false;
            }
            else
            {
                bloquearFiltroProy(true);
                chk3 = false;
                if (chkFSurtidos.Checked == false &&
                    chkFParciales.Checked == false &&
                    chkFNoSurtidos.Checked == false &&
                    chkConformidad.Checked == false)
                {
                    chkFTodos.Checked = true;
                }
                else
                {
                    if (!chkFTodos.Checked)
                    {
                        FILTER_OrdenesAutorizadas();
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern as chkFSurtidos, but the state is stored in chk4. tsmiOcultar_Click
        /// restores the conformity filter from chk4.
        /// </summary>
        private void chkConformidad_CheckedChanged(object sender, EventArgs e)
        {
            if (chkConformidad.Checked)
            {
                bloquearFiltroProy(false);
                chk4 = true;
                FILTER_OrdenesAutorizadas();
                chkFTodos.Checked = false;
            }
            else
            {
                bloquearFiltroProy(true);
                chk4 = false;
                if (chkFSurtidos.Checked == false &&
                    chkFParciales.Checked == false &&
                    chkFNoSurtidos.Checked == false &&
                    chkConformidad.Checked == false)
                {
                    chkFTodos.Checked = true;
                }
                else
                {
                    if (!chkFTodos.Checked)
                    {
                        FILTER_OrdenesAutorizadas();
                    }
                }
            }
        }
        private void chkPedCot_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
