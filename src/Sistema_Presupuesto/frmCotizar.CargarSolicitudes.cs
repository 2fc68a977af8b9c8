/*
 * Loads requests into the dgvSolicitudes grid of the quotation form and, when controlExistencias
 * is set, gathers per-warehouse stock for the products of each loaded document.
 * doCargarSolicitudes lists the authorized requests visible to the current user, while
 * doCargarSolicitudesEspecifico loads one document by id and also writes the stock figures into
 * TablaTemporalExistencias. Both read the license expiry date, convert it with formatoFechaPC and
 * use it as an upper bound on the request date, then build the same 16-column grid layout.
 * getExistenciaAlmacen and getCadenaExistenciaAlmacen open their own connections, so they can run
 * while the caller still has a reader open on its connection.
 */
using CrystalDecisions.Shared;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace Sistema_Presupuesto {
    public partial class frmCotizar : Form {
        /// <summary>
        /// The user filter depends on two permission reads from CuentasUsuario. With CESTADOUSUARIO
        /// and CCOTIZAR both granted, only the user's own requests are listed; with CESTADOUSUARIO
        /// granted but not CCOTIZAR, every authorized request is listed; without CESTADOUSUARIO,
        /// idUsuario is compared with the text read from CIDUSUARIO. A null query result clears the
        /// grid, shows a message and closes the form.
        /// </summary>
        private void doCargarSolicitudes() {
            ClsMetodos metodosZalnodor = new ClsMetodos();

            //Comparar la fecha de vencimiento de la licencia del sistema con la fecha de la PC
            validarFecha = "";
            // An empty license date leaves validarFecha empty, so no date bound is applied;
            // otherwise FechaSolicitud must be on or before the expiry date written with
            // formatoFecha.
            if ((metodosZalnodor.SELECTFechaVenceLicencia()).Trim().Length > 0) {
                fechaVenceLicencia = formatoFechaPC(metodosZalnodor.SELECTFechaVenceLicencia().Trim());
                validarFecha = " and FechaSolicitud <= '" + fechaVenceLicencia.ToString(formatoFecha) + "'";
            }

            DataTable solicitudes;
            string consulta,
                camposConsulta,
                condicionConsulta;
            bool permisoSistema = true;
            bool permisosSolicitudes = false;

            string cadenaConsulta = "";

            conexion = objConexion.doConexionSQLContabilidad(empresa);
            string empresaSDK = "";
            // empresaSDK is taken from objConexion and is used later to open the company through
            // objSDK when controlExistencias is set.
            empresaSDK = objConexion.getEmpresa();
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            // cadenaConsulta holds the user's CIDUSUARIO as text and is used only when
            // CESTADOUSUARIO is not granted.
            cadenaConsulta = objFunciones.getSelectQueryString("CuentasUsuario",
                                                                "CuentasUsuario.CIDUSUARIO",
                                                                "CuentasUsuario.CIDUSUARIO = " + idUsuario.ToString(),
                                                                conexion);
            // permisoSistema starts as true but is always overwritten here; CCOTIZAR is read only
            // when this returns true, so permisosSolicitudes otherwise stays false.
            permisoSistema = objFunciones.getSelectQueryPermiso("CuentasUsuario",
                                                                "CuentasUsuario.CESTADOUSUARIO",
                                                                "CuentasUsuario.CIDUSUARIO = " + idUsuario.ToString(),
                                                                conexion);

            if (permisoSistema) {
                permisosSolicitudes = objFunciones.getSelectQueryPermiso("CuentasUsuario",
                                                                "CuentasUsuario.CCOTIZAR",
                                                                "CuentasUsuario.CIDUSUARIO = " + idUsuario.ToString(),
                                                                conexion);
            }
            //Consulta original
            consulta = "idSolicitud, ITAutorizRequPres, FechaSolicitud, Prioridad, observ1, CentroCostos, ISNULL(idProyecto, 0), '', 0, idUsuario, ITEstatus, '', " +
                                "ISNULL((SELECT TOP 1 Observaciones FROM Observaciones WHERE Tabla = 'Comprador' AND IDDoc = idSolicitud ORDER BY Id DESC), ''), " +
                                "'False', ClasePresup1, ClasePresup2";
            // The grid query gets the table SolM, the select list and the filter. The list has 16
            // items to match the 16 grid columns: blank and zero placeholders fill positions 7, 8
            // and 11, position 12 is the newest Comprador observation or an empty string, and
            // position 13 is the text False.
            camposConsulta = "SolM";
            condicionConsulta = "ITEstatus = 'AUTORIZADA'";
            // Example: idUsuario 7 with both permissions and a license date gives ITEstatus =
            // 'AUTORIZADA' and idUsuario = 7 and FechaSolicitud <= the formatted expiry date.
            if (permisoSistema) {
                if (permisosSolicitudes) {
                    condicionConsulta = condicionConsulta + " and idUsuario = " + idUsuario.ToString() + "";
                }
            } else {
                condicionConsulta = condicionConsulta + " and idUsuario = '" + cadenaConsulta + "'";
            }
            condicionConsulta = condicionConsulta + validarFecha + "";

            solicitudes = objFunciones.getSelectQueryBusquedaGrid(camposConsulta, consulta, condicionConsulta, conexion);

            if (solicitudes == null) {
                dgvSolicitudes.Rows.Clear();
                dgvSolicitudes.Columns.Clear();
                MessageBox.Show("No se pudieron obtener las cotizaciones", "Cotizaciones", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            } else {
                chkMisSolicitudes.Enabled = true;
                chkMisSolicitudes.Checked = false;

                dgvSolicitudes.Rows.Clear();
                dgvSolicitudes.Columns.Clear();
                // Setting ColumnCount after clearing creates 16 fresh columns that are then named
                // and styled; these indices must stay in step with the select list and the row
                // arrays added below. Columns 0 and 2 get int and DateTime value types to match
                // the parsed values put in them.
                dgvSolicitudes.ColumnCount = 16;
                dgvSolicitudes.Columns[0].Name = "Id";
                dgvSolicitudes.Columns[0].ValueType = typeof(int);
                dgvSolicitudes.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                dgvSolicitudes.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvSolicitudes.Columns[0].ReadOnly = true;

                dgvSolicitudes.Columns[1].Name = "Serie";
                dgvSolicitudes.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvSolicitudes.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dgvSolicitudes.Columns[1].ReadOnly = true;

                dgvSolicitudes.Columns[2].Name = "Fecha";
                dgvSolicitudes.Columns[2].ValueType = typeof(DateTime);
                dgvSolicitudes.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvSolicitudes.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dgvSolicitudes.Columns[2].ReadOnly = true;

                dgvSolicitudes.Columns[3].Name = "Cliente";
                dgvSolicitudes.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvSolicitudes.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dgvSolicitudes.Columns[3].ReadOnly = true;

                dgvSolicitudes.Columns[4].Name = "Cliente Razon";
                dgvSolicitudes.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvSolicitudes.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                dgvSolicitudes.Columns[4].Width = 250;
                dgvSolicitudes.Columns[4].ReadOnly = true;

                dgvSolicitudes.Columns[5].Name = "Facturado";
                dgvSolicitudes.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvSolicitudes.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                dgvSolicitudes.Columns[5].Width = 250;
                dgvSolicitudes.Columns[5].ReadOnly = true;

                dgvSolicitudes.Columns[6].Name = "Status Autorizado";
                dgvSolicitudes.Columns[6].ReadOnly = true;
                dgvSolicitudes.Columns[6].Visible = false;

                dgvSolicitudes.Columns[7].Name = "Observaciones";
                dgvSolicitudes.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvSolicitudes.Columns[7].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dgvSolicitudes.Columns[7].ReadOnly = true;

                dgvSolicitudes.Columns[8].Name = "Autorizado Por";
                dgvSolicitudes.Columns[8].ReadOnly = true;
                dgvSolicitudes.Columns[8].Visible = false;

                dgvSolicitudes.Columns[9].Name = "Fecha Autorizacion";
                dgvSolicitudes.Columns[9].ReadOnly = true;
                dgvSolicitudes.Columns[9].Visible = false;

                dgvSolicitudes.Columns[10].Name = "Comentario";
                dgvSolicitudes.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvSolicitudes.Columns[10].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                dgvSolicitudes.Columns[10].Width = 250;
                dgvSolicitudes.Columns[10].ReadOnly = true;

                dgvSolicitudes.Columns[11].Name = "Observaciones";
                dgvSolicitudes.Columns[11].ReadOnly = true;
                dgvSolicitudes.Columns[11].Visible = false;

                dgvSolicitudes.Columns[12].Name = "Moneda";
                dgvSolicitudes.Columns[12].ReadOnly = true;
                dgvSolicitudes.Columns[12].Visible = false;

                dgvSolicitudes.Columns[13].Name = "Total";
                dgvSolicitudes.Columns[13].ReadOnly = true;
                dgvSolicitudes.Columns[13].Visible = false;

                dgvSolicitudes.Columns[14].Name = "Clave Almacén";
                dgvSolicitudes.Columns[14].ReadOnly = true;
                dgvSolicitudes.Columns[14].Visible = false;

                dgvSolicitudes.Columns[15].Name = "Referencia";
                dgvSolicitudes.Columns[15].ReadOnly = true;
                dgvSolicitudes.Columns[15].Visible = false;

                // The SDK company is opened once, before the loop and only when stock control is
                // on, so the stock lookups inside the loop can use it.
                if (controlExistencias) {
                    objSDK.setAbreEmpresa(empresaSDK);
                }

                //LLenar grid con datos de SQL
                foreach (DataRow row in solicitudes.Rows) {
                    // Column 0 is parsed as int and column 2 with DateTime.Parse under the current
                    // culture; a value that fails either parse throws and stops the load, leaving
                    // the rows already added in the grid.
                    dgvSolicitudes.Rows.Add(new object[] { int.Parse(row[0].ToString()),
                                                           row[1].ToString(),
                                                           DateTime.Parse(row[2].ToString()),
                                                           row[3].ToString(),
                                                           row[4].ToString(),
                                                           row[5].ToString(),
                                                           row[6].ToString(),
                                                           row[7].ToString(),
                                                           row[8].ToString(),
                                                           row[9].ToString(),
                                                           row[10].ToString(),
                                                           row[11].ToString(),
                                                           row[12].ToString(),
                                                           row[13].ToString(),
                                                           row[14].ToString(),
                                                           row[15].ToString()});

                    if (controlExistencias) {
                        // Today's date is passed to the stock lookups as separate unpadded
                        // strings, for example month 3 as 3.
                        string anioI = DateTime.Now.Year.ToString();
                        string mesI = DateTime.Now.Month.ToString();
                        string diaI = DateTime.Now.Day.ToString();
                        int existenciaActual = 0;
                        string tabla = "";

                        string queryExistencia = "select CCODIGOPRODUCTO, CUNIDADESCAPTURADAS, CUNIDADESPENDIENTES from admProductosDocumentos " +
                            "where CIDDOCUMENTO = " + row[0].ToString();
                        string codigoProducto = "";
                        // The reader runs on the method's shared connection; the stock helpers
                        // open their own connection, which is why they can be called while this
                        // reader is still open.
                        SqlCommand commandBorrar = new SqlCommand(queryExistencia, conexion);
                        SqlDataReader drR = commandBorrar.ExecuteReader();
                        List<string> cadenaInserciones = new List<string>();
                        while (drR.Read()) {
                            codigoProducto = drR.GetString(0);
                            // A product code equal to the text NULL skips both lookups, and
                            // existenciaActual and tabla then keep the previous line's values, 0
                            // and empty for the first line.
                            if (codigoProducto != "NULL") {
                                existenciaActual = getExistenciaAlmacen(codigoProducto, anioI, mesI, diaI);
                                tabla = getCadenaExistenciaAlmacen(codigoProducto, anioI, mesI, diaI);
                            }

                            // Each entry has the form code,total,list, for example P1,8,A: 5,B: 3.
                            cadenaInserciones.Add(codigoProducto + "," + existenciaActual.ToString() + "," + tabla);
                        }
                        // The reader must be closed before this connection runs another command,
                        // here the next row's product query.
                        drR.Close();
                    }
                }
                // Closes the connection after every row and its stock lookups have been processed.
                objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            }
        }

        /// <summary>
        /// Converts the license date text to DateTime. When the current culture's short date
        /// pattern is one of the four day-first patterns listed, the first two slash-separated
        /// parts are swapped before Convert.ToDateTime, so a/b/c is converted as b/a/c; any other
        /// pattern converts the text unchanged under the current culture. The day-first branch
        /// needs at least three parts, otherwise indexing throws.
        /// </summary>
        private DateTime formatoFechaPC(string fechaVenceLicencia) {
            string fFecha = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            DateTime fechaPC = new DateTime();

            if ((fFecha.Equals(@"d/M/yyyy")) ||
                (fFecha.Equals(@"dd/MM/yyyy")) ||
                (fFecha.Equals(@"dd/M/yyyy")) ||
                (fFecha.Equals(@"d/MM/yyyy"))) {
                string[] fechaTemporal = fechaVenceLicencia.Split('/');
                string fechaNueva = fechaTemporal[1] + "/" + fechaTemporal[0] + "/" + fechaTemporal[2];
                fechaPC = Convert.ToDateTime(fechaNueva);
            } else {
                fechaPC = Convert.ToDateTime(fechaVenceLicencia);
            }

            return fechaPC;
        }

        /// <summary>
        /// Loads the document whose IDDOCUMENTO equals idSolicitud, and only when it is not
        /// cancelled, is confirmed, has cTipoCom 3, is its own authorization request and has
        /// CFORMATODOCUMENTO equal to formFecPC. It restricts by user only when CESTADOUSUARIO is
        /// not granted, and the license bound applies to cfechacreacion.
        /// </summary>
        private void doCargarSolicitudesEspecifico(int idSolicitud) {
            chkMisSolicitudes.Visible = false;
            ClsMetodos metodosZalnodor = new ClsMetodos();
            //Comparar la fecha de vencimiento de la licencia del sistema con la fecha de la PC
            validarFecha = "";
            if ((metodosZalnodor.SELECTFechaVenceLicencia()).Trim().Length > 0) {
                fechaVenceLicencia = formatoFechaPC(metodosZalnodor.SELECTFechaVenceLicencia().Trim());
                // Same license logic as doCargarSolicitudes, but the bound is written against
                // cfechacreacion instead of FechaSolicitud.
                validarFecha = " and cfechacreacion <= '" + fechaVenceLicencia.ToString(formatoFecha) + "'";
            }

            DataTable solicitudes;
            string consulta,
                camposConsulta,
                condicionConsulta;

            // This local connection hides the form's conexion field, so the method opens and
            // closes its own.
            SqlConnection conexion;
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            bool permisoSistema = true;
            string cadenaConsulta = "";
            cadenaConsulta = objFunciones.getSelectQueryString("CuentasUsuario",
                                                                "CuentasUsuario.CIDUSUARIO",
                                                                "CuentasUsuario.CIDUSUARIO = " + idUsuario.ToString(),
                                                                conexion);
            permisoSistema = objFunciones.getSelectQueryPermiso("CuentasUsuario",
                                                                "CuentasUsuario.CESTADOUSUARIO",
                                                                "CuentasUsuario.CIDUSUARIO = " + idUsuario.ToString(),
                                                                conexion);
            //Consulta original
            consulta = "CFOLIOCOM, CCODIGOCLIENTE, CFECHACREACION, CSERIEDOCUMENTO, CRAZONSOCIAL, " +
                                "CSOLICITAAUTORIZACION , cConceptoCom, cAutoriza, cFechaAutorizacion, cComentarioAdmin, cIdMoneda, " +
                                "cImporte, cAlmacenClave, cObservaciones, cRefiereSolicitud";
            // The select list has 15 columns, indices 0 to 14; the grid's sixteenth column,
            // Referencia, gets an empty string in each row.
            camposConsulta = "admPAQ.admDocumentos";
            condicionConsulta = "ccancelado=0 " +
                                "and idDocumento=cSolicitaAutorizacion " +
                                "and cTipoCom=3 " +
                                "and cconfirmado<>0 " +
                                "and IDDOCUMENTO=" + idSolicitud.ToString() +
                                " and CFORMATODOCUMENTO = '" + formFecPC + "'";

            if (!permisoSistema) {
                condicionConsulta = condicionConsulta + " and idUsuario = '" + cadenaConsulta + "'";
            }
            condicionConsulta = condicionConsulta + "" + validarFecha + "";

            solicitudes = objFunciones.getSelectQueryBusquedaGrid(camposConsulta, consulta, condicionConsulta, conexion);
            dgvSolicitudes.Enabled = true;
            dgvSolicitudes.AllowUserToAddRows = false;
            dgvSolicitudes.AllowUserToDeleteRows = false;
            dgvSolicitudes.AllowUserToResizeRows = false;
            dgvSolicitudes.RowHeadersVisible = false;
            dgvSolicitudes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            if (solicitudes == null) {
                dgvSolicitudes.Rows.Clear();
                dgvSolicitudes.Columns.Clear();
                MessageBox.Show("No se pudieron obtener las cotizaciones", "Cotizaciones", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            } else {
                dgvSolicitudes.Rows.Clear();
                dgvSolicitudes.Columns.Clear();
                // Same layout as doCargarSolicitudes except that no ValueType is set and Serie is
                // centered, so column 2 holds a formatted string instead of a DateTime.
                dgvSolicitudes.ColumnCount = 16;

                dgvSolicitudes.Columns[0].Name = "Id";
                dgvSolicitudes.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                dgvSolicitudes.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvSolicitudes.Columns[0].ReadOnly = true;

                dgvSolicitudes.Columns[1].Name = "Serie";
                dgvSolicitudes.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvSolicitudes.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dgvSolicitudes.Columns[1].ReadOnly = true;

                dgvSolicitudes.Columns[2].Name = "Fecha";
                dgvSolicitudes.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvSolicitudes.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dgvSolicitudes.Columns[2].ReadOnly = true;

                dgvSolicitudes.Columns[3].Name = "Cliente";
                dgvSolicitudes.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvSolicitudes.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dgvSolicitudes.Columns[3].ReadOnly = true;

                dgvSolicitudes.Columns[4].Name = "Cliente Razon";
                dgvSolicitudes.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvSolicitudes.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                dgvSolicitudes.Columns[4].Width = 250;
                dgvSolicitudes.Columns[4].ReadOnly = true;

                dgvSolicitudes.Columns[5].Name = "Facturado";
                dgvSolicitudes.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvSolicitudes.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                dgvSolicitudes.Columns[5].Width = 250;
                dgvSolicitudes.Columns[5].ReadOnly = true;

                dgvSolicitudes.Columns[6].Name = "Status Autorizado";
                dgvSolicitudes.Columns[6].ReadOnly = true;
                dgvSolicitudes.Columns[6].Visible = false;

                dgvSolicitudes.Columns[7].Name = "Observaciones";
                dgvSolicitudes.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvSolicitudes.Columns[7].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dgvSolicitudes.Columns[7].ReadOnly = true;

                dgvSolicitudes.Columns[8].Name = "Autorizado Por";
                dgvSolicitudes.Columns[8].ReadOnly = true;
                dgvSolicitudes.Columns[8].Visible = false;

                dgvSolicitudes.Columns[9].Name = "Fecha Autorizacion";
                dgvSolicitudes.Columns[9].ReadOnly = true;
                dgvSolicitudes.Columns[9].Visible = false;

                dgvSolicitudes.Columns[10].Name = "Comentario";
                dgvSolicitudes.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvSolicitudes.Columns[10].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                dgvSolicitudes.Columns[10].Width = 250;
                dgvSolicitudes.Columns[10].ReadOnly = true;

                dgvSolicitudes.Columns[11].Name = "Observaciones";
                dgvSolicitudes.Columns[11].ReadOnly = true;
                dgvSolicitudes.Columns[11].Visible = false;

                dgvSolicitudes.Columns[12].Name = "Moneda";
                dgvSolicitudes.Columns[12].ReadOnly = true;
                dgvSolicitudes.Columns[12].Visible = false;

                dgvSolicitudes.Columns[13].Name = "Total";
                dgvSolicitudes.Columns[13].ReadOnly = true;
                dgvSolicitudes.Columns[13].Visible = false;

                dgvSolicitudes.Columns[14].Name = "Clave Almacén";
                dgvSolicitudes.Columns[14].ReadOnly = true;
                dgvSolicitudes.Columns[14].Visible = false;

                dgvSolicitudes.Columns[15].Name = "Referencia";
                dgvSolicitudes.Columns[15].ReadOnly = true;
                dgvSolicitudes.Columns[15].Visible = false;
                //LLenar grid con datos de SQL
                foreach (DataRow row in solicitudes.Rows) {
                    // The creation date must match formFecPC exactly or ParseExact throws; it is
                    // written back in that same pattern, so the grid shows text rather than a
                    // DateTime.
                    DateTime cadenaFecha = DateTime.ParseExact(row[2].ToString(), formFecPC, null);
                    dgvSolicitudes.Rows.Add(new object[] { int.Parse(row[0].ToString()),
                                                           row[1].ToString(),
                                                           cadenaFecha.ToString(formFecPC),
                                                           row[3].ToString(),
                                                           row[4].ToString(),
                                                           row[5].ToString(),
                                                           row[6].ToString(),
                                                           row[7].ToString(),
                                                           row[8].ToString(),
                                                           row[9].ToString(),
                                                           row[10].ToString(),
                                                           row[11].ToString(),
                                                           row[12].ToString(),
                                                           row[13].ToString(),
                                                           row[14].ToString(),
                                                           ""});

                    if (controlExistencias) {
                        string anioI = DateTime.Now.Year.ToString();
                        string mesI = DateTime.Now.Month.ToString();
                        string diaI = DateTime.Now.Day.ToString();
                        int existenciaActual = 0;
                        string tabla = "";

                        string queryExistencia = "select CCODIGOPRODUCTO, CUNIDADESCAPTURADAS, CUNIDADESPENDIENTES FROM ADMPAQ.admProductosDocumentos " +
                            "where CIDDOCUMENTO = " + row[0].ToString();
                        string codigoProducto = "";
                        SqlCommand commandBorrar = new SqlCommand(queryExistencia, conexion);
                        SqlDataReader drR = commandBorrar.ExecuteReader();
                        List<string> cadenaInserciones = new List<string>();
                        while (drR.Read()) {
                            codigoProducto = drR.GetString(0);
                            if (codigoProducto != "NULL") {
                                existenciaActual = getExistenciaAlmacen(codigoProducto, anioI, mesI, diaI);
                                tabla = getCadenaExistenciaAlmacen(codigoProducto, anioI, mesI, diaI);
                            }

                            cadenaInserciones.Add(codigoProducto + "," + existenciaActual.ToString() + "," + tabla);
                        }
                        // Closed before the updates below because they run on the same connection
                        // as this reader.
                        drR.Close();

                        foreach (string cadena in cadenaInserciones) {
                            // The split limit of 3 keeps the warehouse list's commas inside the
                            // third part. Example: P1,8,A: 5,B: 3 gives P1, 8 and A: 5,B: 3, which
                            // become @codigoProducto, @existencia and @existenciaAlmacenes.
                            string[] partes = cadena.Split(new char[] { ',' }, 3);
                            // Updates every TablaTemporalExistencias row with that product code
                            // and inserts nothing when none exists; the values go in as
                            // parameters, not as SQL text.
                            SqlCommand commandActualizar = new SqlCommand("UPDATE TablaTemporalExistencias " +
                                                                          "SET cExistencia = @existencia, cExistenciaAlmacenes = @existenciaAlmacenes " +
                                                                          "WHERE cCodigoProducto = @codigoProducto", conexion);
                            commandActualizar.Parameters.AddWithValue("@existencia", partes[1]);
                            commandActualizar.Parameters.AddWithValue("@existenciaAlmacenes", partes[2]);
                            commandActualizar.Parameters.AddWithValue("@codigoProducto", partes[0]);
                            commandActualizar.ExecuteNonQuery();
                        }
                    }
                }
                objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            }
        }
        /// <summary>
        /// Sums one product's stock over every warehouse key in admAlmacenes, asking getExistencia
        /// for each warehouse on the given date. Example: warehouses A with 5 and B with 3 give 8;
        /// no warehouses give 0. It opens and closes its own connection, separate from the
        /// caller's.
        /// </summary>
        int getExistenciaAlmacen(string codigoProducto, string anio, string mes, string dia) {
            int existenciaActual = 0;
            string almacen;
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            string queryAlmacenEmpresa = "select CCLAVEALMACEN from admAlmacenes";
            SqlCommand commandTEmpresa = new SqlCommand(queryAlmacenEmpresa, conexion);
            SqlDataReader drr = commandTEmpresa.ExecuteReader();
            clsFuncionesAdminPaq objAdminPaq = new clsFuncionesAdminPaq();
            while (drr.Read()) {
                almacen = drr.GetString(0);
                existenciaActual = existenciaActual + objAdminPaq.getExistencia(codigoProducto, almacen, anio, mes, dia);
            }
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            return existenciaActual;
        }
        /// <summary>
        /// Builds the same per-warehouse figures as key: quantity pairs joined by commas, for
        /// example A: 5,B: 3. The trailing comma is cut off, and no warehouses give an empty
        /// string. getExistencia is called again for each warehouse, independently of
        /// getExistenciaAlmacen.
        /// </summary>
        string getCadenaExistenciaAlmacen(string codigoProducto, string anio, string mes, string dia) {
            string cadena = "";
            string almacen;
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            string queryAlmacenEmpresa = "select CCLAVEALMACEN from admAlmacenes";
            SqlCommand commandTEmpresa = new SqlCommand(queryAlmacenEmpresa, conexion);
            SqlDataReader drr = commandTEmpresa.ExecuteReader();
            clsFuncionesAdminPaq objAdminPaq = new clsFuncionesAdminPaq();
            while (drr.Read()) {
                almacen = drr.GetString(0);
                cadena = cadena + almacen + ": " + objAdminPaq.getExistencia(codigoProducto, almacen, anio, mes, dia).ToString() + ",";
            }
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            return cadena.Length > 0 ? cadena.Substring(0, cadena.Length - 1) : "";
        }
    }
}
