/*
 * Sends a quotation by e-mail and keeps its status, notifications and the related screen state in
 * step. doEnviarCotizacionPorCorreo gets the recipients from FrmCorreosEnvio and has frmReporte
 * write a PDF file. It passes both to objFunciones.doEnviarCorreoCotizacion, then writes one
 * notification row per recipient through INSERT_Notificaciones and records a new StatusEnv in
 * Cotizaciones and in the grid. The other handlers hide quotations tied to open purchase
 * documents, check that product codes are active and exist, and switch currency. They also pick
 * the quotation document, look for three nested registry keys, and keep the per-user seen mark in
 * SO_MarcadoCotizaciones.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Security.AccessControl;
using System.Net.Mail;
using Sistema_Presupuesto.GarriRio_Presupuesto;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Sistema_Presupuesto
{
    /// <summary>
    /// Clase para captura de cotizaciones
    /// </summary>
    public partial class frmCapturaCotizacion : Form
    {
        /// <summary>
        /// Método para enviar cotización por correo 
        /// </summary>
        /// <param name="idCotizacion">Id de la cotización</param>
        /// <param name="tipoEnvio">Tipo de envío (1 envío normal, 2 envío hacia aprobación de presupuestos)</param>
        /// <param name="proyectoMandar"> Para cuando se envían las calves/cotizaciones para aprobación</param>
        /// <returns>Envio del correo</returns>
        private bool doEnviarCotizacionPorCorreo(string idCotizacion, int tipoEnvio, string proyectoMandar)
        {

            // Returns true only when doEnviarCorreoCotizacion reports success; every early exit
            // (cancelled dialog, no recipients, no mail configuration) leaves it false. One
            // connection is opened just below and closed at the end on every path that returns
            // normally.
            int idConfCorreo = 0;
            string correoOrigen = "";
            string strCorreoConfig = "";
            string strConfCorreo = "";
            string rutaAdmJuntas = "";
            string correoConCopia = "";
            bool enviado = false;
            bool continuarEnvio = true;
            DataTable tbCotCorreo = new DataTable();
            SqlConnection myConnSOLCO = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            // sqlConfCorreo is the CorreoSalida value stored for this document; it goes to the
            // recipient dialog together with the ENV_CAL mode.
            string sqlConfCorreo = objFunciones.getSelectQueryString("CorreoSalida", "Correo", "IDDocumento = " + idCotizacion, myConnSOLCO);

            FrmCorreosEnvio frmEnvioCorreo = new FrmCorreosEnvio(empresa, sqlConfCorreo, "ENV_CAL");
            // The dialog is modal and only Cancel stops the send; any other result continues.
            DialogResult dRespuestaCorreo = frmEnvioCorreo.ShowDialog();
            if (dRespuestaCorreo == DialogResult.Cancel)
            {
                MessageBox.Show("Envío cancelado", "Enviar cotización", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                continuarEnvio = false;
            }

            if (continuarEnvio)
            {
                // The recipient text is later split on ';' and each piece becomes one notification
                // row, so an empty value here ends the send.
                rutaAdmJuntas = frmEnvioCorreo.GET_CorreosEnviar();
                correoConCopia = frmEnvioCorreo.GET_ConCopia();

                // With no recipients the user gets a message, and the connection is still closed
                // at the end.
                if (rutaAdmJuntas != "")
                {
                    strConfCorreo = "IDCorreo, CorreoSalida";
                    strCorreoConfig = "CIDDOCUMENTO = " + idCotizacion;
                    // At least one Correo row matched on CIDDOCUMENTO is required; otherwise the
                    // user is told there is no mail configuration.
                    tbCotCorreo = objFunciones.getSelectQueryBusquedaGrid("Correo", strConfCorreo, strCorreoConfig, myConnSOLCO);
                    if (tbCotCorreo != null && tbCotCorreo.Rows.Count > 0)
                    {
                        // The sender value is read from Correo with an empty condition, so it is
                        // not filtered by document.
                        correoOrigen = objFunciones.getSelectQueryString("CorreoSalida", "Correo", "", myConnSOLCO);

                        strConfCorreo = "IDConfCorreo";
                        strCorreoConfig = "CIDDOCUMENTO IN (" + idCotizacion + ")";
                        // The document-specific user mail configuration is tried first; a result
                        // of 0 means none was found and triggers the fallback query.
                        idConfCorreo = objFunciones.getSelectQueryId("ConfCorreosUsuario", strConfCorreo, strCorreoConfig, myConnSOLCO);

                        if (idConfCorreo == 0)
                        {
                            strConfCorreo = "IDConfCorreo";
                            strCorreoConfig = "World = 1 AND IDCorreo = 4";
                            // The fallback takes the configuration row with World = 1 and IDCorreo
                            // = 4.
                            idConfCorreo = objFunciones.getSelectQueryBusqueda("ConfCorreosUsuario", strConfCorreo, strCorreoConfig, myConnSOLCO);
                        }

                        // sqlConCoti is the report query stored for the current user, and strSQl
                        // is the extra-fields query stored for this document; both are text read
                        // from the database and passed on unchanged.
                        string sqlConCoti = objFunciones.getSelectQueryString("vw_Cotizaciones_CamposExtras", "vwReporteCotizador", "IDUsuario = " + idUsuario.ToString(), myConnSOLCO);

                        strConfCorreo = "dtCotizacion";
                        strCorreoConfig = "CIDDOCUMENTO IN (" + idCotizacion + ")";
                        string strSQl = objFunciones.getSelectQueryString("SO_Cotizaciones_Campos_Extras", strConfCorreo, strCorreoConfig, myConnSOLCO);

                        // The PDF goes to a Reportes folder next to the executable, named with the
                        // quotation id and a ddMMyyyy_hhmmss stamp. hh is the 12-hour clock, so a
                        // send at 3 AM and one at 3 PM on the same day both get hour digits 03 and
                        // differ only in their minutes and seconds.
                        string pathDLL = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
                        string fecha = DateTime.Now.ToString("ddMMyyyy_hhmmss");
                        string rutaDLL = pathDLL + "/Reportes/Cotizacion_" + idCotizacion + "_" + fecha + ".pdf";
                        // The folder must exist before generarPDF writes into it; CreateDirectory
                        // does nothing when it is already there.
                        System.IO.Directory.CreateDirectory(pathDLL + "/Reportes");

                        //// abrir crystal report para generar el pdf
                        frmReporte frmReporteCoti = new frmReporte(correoOrigen, objFunciones.getSelectQueryBusquedaGrid("CotizacionGrabada", "*", "IdCotizacion = " + idCotizacion, myConnSOLCO), sqlConCoti, "RCotizacion", empresa);
                        // The report form is shown, asked to write the PDF to rutaDLL, and closed,
                        // in that order, so the file exists before its path is handed to the send
                        // call below.
                        frmReporteCoti.Show();
                        frmReporteCoti.generarPDF(rutaDLL);
                        frmReporteCoti.Close();

                        // objFunciones is shared with the rest of the form, so these session and
                        // company settings remain after this method returns.
                        objFunciones.IDUsuarioSesion = "";
                        objFunciones.empresaConexion = empresa;
                        strConfCorreo = "Usuario.Nombre + ' ' + Usuario.Apellido AS NombreCompleto, Usuario.CorreoElectronico, ISNULL(D.CALLE, ''), ISNULL(D.MUNICIPIO, ''), ''";
                        strCorreoConfig = "Usuario.IDUsuario = " + idUsuario;
                        // The LEFT JOIN on 1 = 1 pairs the user row with every DIRECCION_EMISOR
                        // row. With no address rows, ISNULL turns street and municipality into
                        // empty text, and the fifth column is always an empty literal.
                        DataTable tbCorreoDest = objFunciones.getSelectQueryBusquedaGrid("Usuario LEFT JOIN DIRECCION_EMISOR D ON 1 = 1", strConfCorreo, strCorreoConfig, myConnSOLCO);

                        // tbCorreoPlant supplies the mail template and, in its Correo column, the
                        // sender address recorded in each notification.
                        DataTable tbCorreoPlant = ObtenerConfiguracionCorreo(idUsuario);
                        // Column 1 of the grid's current row is passed first, so a current cell
                        // must be set; recipients, copy list, PDF path, template, user data and
                        // proyectoMandar all go to this one call.
                        enviado = objFunciones.doEnviarCorreoCotizacion(dgvCotizaciones[1, dgvCotizaciones.CurrentCell.RowIndex].Value.ToString(), strSQl, rutaAdmJuntas, correoConCopia, rutaDLL, tbCorreoPlant, tbCorreoDest, proyectoMandar);

                        if (enviado)
                        {
                            string[] stringSeparators = new string[] { ";" };
                            string[] result;
                            string correoDe = "";

                            // Without template rows the notification sender stays empty.
                            if (tbCorreoPlant != null && tbCorreoPlant.Rows.Count > 0)
                            {
                                correoDe = tbCorreoPlant.Rows[0]["Correo"].ToString();
                            }

                            // Split with StringSplitOptions.None keeps empty pieces, so text such
                            // as A;B; yields three entries and three rows, the last with an empty
                            // recipient.
                            result = rutaAdmJuntas.Trim().Split(stringSeparators, StringSplitOptions.None);
                            if (result.Length > 0)
                            {
                                foreach (var s in result)
                                {
                                    INSERT_Notificaciones(idCotizacion.ToString(), idUsuario.ToString(), s, "ENV_CAL", correoDe);

                                }
                            }

                            // The notification list is reloaded once, after all inserts.
                            SELECT_Notificaciones();
                        }


                        ////  REDBICAR A MENSAJE ESTATUS CORREO EN EL GRID
                        if (lblMenEstCorr.Text.Equals("REENVIADO"))
                        {
                            // A label reading REENVIADO sets StatusEnv 7 and NO APROBADO whether
                            // or not the mail went out; otherwise only a successful send changes
                            // the status.
                            objFunciones.setUpdateQuery("Cotizaciones", "StatusEnv = 7", "IDCotizacion = " + idCotizacion + "", myConnSOLCO);
                            lblMenEstCorr.Text = "NO APROBADO";

                        }
                        else
                        {
                            if (enviado && tipoEnvio == 2)
                            {
                                // tipoEnvio 2, the send for approval, maps to StatusEnv 3 and POR
                                // APROBAR.
                                objFunciones.setUpdateQuery("Cotizaciones", "StatusEnv = 3", "IDCotizacion = " + idCotizacion + "", myConnSOLCO);
                                lblMenEstCorr.Text = "POR APROBAR";
                            }
                            else if (enviado && tipoEnvio == 1)
                            {
                                // tipoEnvio 1 maps to StatusEnv 4 and APROBADO; any other
                                // tipoEnvio, or a failed send, leaves both database and label
                                // unchanged.
                                objFunciones.setUpdateQuery("Cotizaciones", "StatusEnv = 4", "IDCotizacion = " + idCotizacion + "", myConnSOLCO);
                                lblMenEstCorr.Text = "APROBADO";
                            }
                        }

                        // Column 17 of the current row mirrors the label, whichever branch ran.
                        dgvCotizaciones[17, dgvCotizaciones.CurrentCell.RowIndex].Value = lblMenEstCorr.Text;
                    }
                    else
                    {
                        MessageBox.Show("No existe configuración de correo para esta venta", "Enviar cotización", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("No se ha seleccionado ningún archivo por enviar", "Enviar cotización", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
            }

            // Reached on every path, including cancel and the validation messages.
            objFuncionesConexionSQL.doCerrarConexionSQL(myConnSOLCO);
            return enviado;
        }

        /// <summary>
        /// Writes one NotificacionCorreo row for a recipient, opening and closing its own
        /// connection. Any exception is caught and shown in a message box, so the caller gets no
        /// result telling whether the row was stored.
        /// </summary>
        public void INSERT_Notificaciones(string IDSolicitud, string IDUsuario, string correoElectronico, string tipoDocumentoNotificacion, string correoSalida)
        {
            StringBuilder strSql = new StringBuilder();
            ClsMetodos m = new ClsMetodos();
            SqlConnection myConn = new SqlConnection();

            try
            {
                // Without a company name no connection is attempted and the user is asked to pick
                // a database.
                if (empresa.Trim().Length > 0)
                {
                    myConn = objFuncionesConexionSQL.doConexionSQLContabilidad(this.empresa);
                    if (myConn != null && myConn.State == ConnectionState.Open)
                    {
                        string strEncabezado = "";
                        string strBotonLigaDireccion = "";

                        // NAR, FAR and ENV_CAL choose the header and button text; any other type
                        // leaves both empty.
                        switch (tipoDocumentoNotificacion)
                        {

                            case "NAR":
                                strEncabezado = "NA";
                                strBotonLigaDireccion = "NA";
                                break;

                            case "FAR":
                                strEncabezado = "FA";
                                strBotonLigaDireccion = "FA";
                                break;

                            case "ENV_CAL":
                                strEncabezado = "CALVE APROBADA";
                                strBotonLigaDireccion = "CALVE APROBADA";
                                break;
                        }

                        // The statement is built as text. Recipient and sender have single quotes
                        // doubled, while the id, user and header values go in as given. The date
                        // uses the ftmo format, the TipoDocumentoNotificacion column receives the
                        // literal ENV_CAL, and the blind-copy flag is 0.
                        strSql.AppendLine("INSERT INTO NotificacionCorreo (Encabezado, BotonLigaDireccion, TextoMensaje, Asunto, banner, TipoDocumentoNotificacion, CopiaOcultaCorreoO, IDSolicitud, IDUsuario, Fecha, CorreoO, CorreoD) VALUES ('" + strEncabezado + "',");
                        strSql.AppendLine("'" + strBotonLigaDireccion + "', ");
                        strSql.AppendLine("'LaserCalve',");
                        strSql.AppendLine("'Calve GarleRix',");
                        strSql.AppendLine("'GarleRix.png', ");
                        strSql.AppendLine("'ENV_CAL', ");
                        strSql.AppendLine("0, ");
                        strSql.AppendLine("'" + IDSolicitud + "', ");
                        strSql.AppendLine("'" + IDUsuario + "', ");
                        strSql.AppendLine("'" + DateTime.Now.ToString(ftmo) + "', ");
                        strSql.AppendLine("'" + (correoElectronico ?? "").Replace("'", "''") + "', ");
                        strSql.AppendLine("'" + (correoSalida ?? "").Replace("'", "''") + "')");

                        objFunciones.setInsertQuery(strSql.ToString(), myConn);

                        objFuncionesConexionSQL.doCerrarConexionSQL(myConn);
                    }
                    else
                    {
                        MessageBox.Show("La conexión al servidor no se pudo realizar", "Conexión Servidor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Selecciona una base de datos", "Conexión Servidor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one from the insert, ends here with its message shown.
                MessageBox.Show("Hubo un error al insertar la notificación " + ex.Message, "Conexión Servidor", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void chkCOrdenCompra_CheckedChanged(object sender, EventArgs e)
        {
            // When ruta equals C the checkbox leaves the grid alone; otherwise checking hides rows
            // tied to purchase documents and unchecking shows every row again.
            if (ruta != "C")
            {
                if (chkCOrdenCompra.Checked)
                {
                    filtrarCotizaciones(dgvCotizaciones);
                }
                else
                {
                    quitarFiltroDVG(dgvCotizaciones);
                }
            }
        }

        private void quitarFiltroDVG(DataGridView dGV)
        {
            int total = dGV.Rows.Count;

            for (int i = 0; i <= total - 1; i++)
            {
                // Clearing CurrentCell first keeps the row holding the current cell from blocking
                // the visibility change; afterwards no cell is current.
                dGV.CurrentCell = null;
                dGV.Rows[i].Visible = true;
            }
        }

        private void filtrarCotizaciones(DataGridView dGV)
        {
            DataTable dtOrdenesCompra = null;
            SqlConnection myConnSOLCO;
            clsFunciones objFunciones = new clsFunciones();
            clsFuncionesConexionSQL objFunConexSQL = new clsFuncionesConexionSQL();
            myConnSOLCO = objFunConexSQL.doConexionSQLContabilidad(empresa);
            // Codes of purchase documents with Estatus 'A' and TipoDocumento 9; a null table is
            // treated as zero rows.
            dtOrdenesCompra = objFunciones.getSelectQueryBusquedaGrid("Documento_Compra", "Cdocumento_Compra", "Estatus = 'A' AND TipoDocumento = 9", myConnSOLCO);
            int totalRegOrCompra = 0;
            if (dtOrdenesCompra != null)
            {
                totalRegOrCompra = dtOrdenesCompra.Rows.Count;
            }

            if (totalRegOrCompra > 0)
            {
                int totalCot = dGV.Rows.Count;

                // Every document code is compared with column 1 of every grid row, for example 3
                // codes and 50 rows make 150 comparisons. Matching rows are hidden, not removed,
                // and each row needs a value in column 1 because ToString is called on it.
                for (int i = 0; i <= totalRegOrCompra - 1; i++)
                {
                    for (int j = 0; j <= totalCot - 1; j++)
                    {
                        if (dGV.Rows[j].Cells[1].Value.ToString().Equals(dtOrdenesCompra.Rows[i][0].ToString()))
                        {
                            dGV.CurrentCell = null;
                            dGV.Rows[j].Visible = false;
                        }
                    }
                }
            }

            objFunConexSQL.doCerrarConexionSQL(myConnSOLCO);

        }

        /// <summary>
        /// Returns true only when no grid code is listed in PRODUCTOS_INACTIVOS and, if the
        /// PRODUCTOS lookup finds codes, every row's column-2 code is among them. Each failing
        /// check is reported in a warning box.
        /// </summary>
        private bool validadProdInac(DataGridView dgv, int columna, string empProdInac)
        {
            clsFunciones objFunciones = new clsFunciones();
            clsFuncionesConexionSQL objFunConexSQL = new clsFuncionesConexionSQL();
            SqlConnection myConnContProd;
            bool productosActivos = false;
            string noProductosInactivos = "";
            string consProdInactivos = "";
            DataTable dTableProductosInactivos;


            foreach (DataGridViewRow dgvr in dgv.Rows)
            {
                // Each code is quoted with inner quotes doubled: codes A1 and B'2 give 'A1',
                // 'B''2', followed by a trailing ", ".
                noProductosInactivos = noProductosInactivos + "'" + dgvr.Cells[columna].Value.ToString().Replace("'", "''") + "', ";
            }

            // Dropping the last two characters removes that trailing separator. The grid needs at
            // least one row, because with none the text has length 0 and Substring would get a
            // negative length.
            noProductosInactivos = noProductosInactivos.Substring(0, noProductosInactivos.Length - 2);
            // The quoted list is kept for the existence check, because noProductosInactivos is
            // reused below for the message text.
            consProdInactivos = noProductosInactivos;

            myConnContProd = objFunConexSQL.doConexionSQLContabilidad(empProdInac);
            // The connection is opened for the company given by empProdInac, not for the form's
            // empresa field.
            dTableProductosInactivos = objFunciones.getSelectQueryBusquedaGrid("PRODUCTOS_INACTIVOS", "DISTINCT(CCODIGOPRODUCTO)", "CCODIGOPRODUCTO IN (" + noProductosInactivos + ")", myConnContProd);

            noProductosInactivos = "";

            if (dTableProductosInactivos != null && dTableProductosInactivos.Rows.Count > 0)
            {
                foreach (DataRow prodInactivo in dTableProductosInactivos.Rows)
                {
                    noProductosInactivos = noProductosInactivos + prodInactivo[0].ToString() + ", ";
                }

                noProductosInactivos = noProductosInactivos.Substring(0, noProductosInactivos.Length - 2);

                // Singular or plural wording follows the row count of the inactive result.
                if (dTableProductosInactivos.Rows.Count > 1)
                {
                    MessageBox.Show("Los artículos: " + noProductosInactivos + " seleccionados están inactivos y no pueden ser utilizados", "Enviar cotización", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                }
                else
                {
                    MessageBox.Show("El artículo: " + noProductosInactivos + " seleccionado está inactivo y no puede ser utilizado", "Enviar cotización", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                // Only a null or empty inactive result lets the existence check run.
                productosActivos = true;
            }

            if (productosActivos)
            {
                // The second check against PRODUCTOS uses the same quoted list; if it returns
                // nothing, the true result from the first check stands.
                dTableProductosInactivos = objFunciones.getSelectQueryBusquedaGrid("PRODUCTOS", "DISTINCT(Producto) AS CCODIGOPRODUCTO", "Producto IN (" + consProdInactivos + ")", myConnContProd);

                noProductosInactivos = "";

                if (dTableProductosInactivos != null && dTableProductosInactivos.Rows.Count > 0)
                {
                    string cveNoExiste = "";
                    string nomCveNoExist = "";
                    string allNoInBD = "";

                    foreach (DataGridViewRow dgvr in dgv.Rows)
                    {
                        Console.WriteLine();
                        // Rows are matched here on column 2 regardless of columna, and column 3
                        // supplies the description for the message.
                        DataRow[] result = dTableProductosInactivos.Select(string.Format("CCODIGOPRODUCTO = '{0}'", dgvr.Cells[2].Value));

                        if (result.Length == 0)
                        {
                            cveNoExiste = dgvr.Cells[1].Value.ToString();
                            nomCveNoExist = dgvr.Cells[2].Value.ToString();
                            string desc = dgvr.Cells[3].Value.ToString();
                            // Missing rows are joined as code-description pairs separated by ", ",
                            // for example X1-Bolt, X2-Nut.
                            allNoInBD += allNoInBD != "" ? ", " + nomCveNoExist + "-" + desc : nomCveNoExist + "-" + desc;
                        }

                    }

                    if (allNoInBD.Length > 0)
                    {
                        productosActivos = false;
                        // Plural wording is chosen when the joined text contains the ", "
                        // separator.
                        if (allNoInBD.Contains(", "))
                        {
                            MessageBox.Show("Los artículos: " + allNoInBD + " seleccionados no existen en la base de datos", "Enviar cotización", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            MessageBox.Show("El artículo: " + allNoInBD + " seleccionado no existe en la base de datos", "Enviar cotización", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        productosActivos = true;
                    }
                }
            }
            // The connection is closed on every path through the checks.
            objFunConexSQL.doCerrarConexionSQL(myConnContProd);

            return productosActivos;
        }

        /// <summary>
        /// Actualiza los precios cuando se selecciona pesos
        /// </summary>
        private void rbtnPesos_Click(object sender, EventArgs e)
        {
            // Prices are recalculated first, then any pending cell edit in the detail grid is
            // committed.
            actualizarPrecios();
            dgvDetalle.EndEdit();
        }

        /// <summary>
        /// Habilita o deshabilita el campo de tipo de cambio según la moneda seleccionada
        /// </summary>
        private void rbtnDolares_Click(object sender, EventArgs e)
        {
            // Choosing dollars enables manual exchange-rate entry. Leaving dollars restores tcTemp
            // with decimalesTC decimals and locks the box, so 17.5 with 4 decimals shows 17.5000.
            if (rbtnDolares.Checked)
            {
                txtTC.Enabled = true;
            }
            else
            {
                txtTC.Text = tcTemp.ToString("F" + decimalesTC.ToString().Trim());
                txtTC.Enabled = false;
            }

            // Here the pending edit is committed before the prices are recalculated, the reverse
            // of the pesos handler.
            dgvDetalle.EndEdit();
            actualizarPrecios();

        }

        /// <summary>
        /// Busca el documento seleccionado
        /// </summary>
        private void btnBuscarDoc_Click(object sender, EventArgs e)
        {
            // The search runs only when the user's folder rutaDocCot exists, and the view button
            // is enabled exactly when a non-blank path comes back.
            if (Directory.Exists(rutaDocCot))
            {
                txtDocCot.Text = obtenerArchivoPDF(txtDocCot.Text);
                if (txtDocCot.Text.Trim().Equals(""))
                {
                    btnVerPDFCoti.Enabled = false;
                }
                else
                {
                    btnVerPDFCoti.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("Este usuario no tiene una ruta válida para buscar documentos de cotización", "Cargar documento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Verifica si exite crystal instalado
        /// </summary>
        private Boolean crystalInstalado()
        {
            Boolean existe = false;

            // Walks HKEY_LOCAL_MACHINE for SOFTWARE, then a vendor subkey, then a suite subkey,
            // comparing names without regard to case, and returns true only when all three levels
            // are present.
            RegistryKey registro = Registry.LocalMachine;
            foreach (string subkeyName in registro.GetSubKeyNames())
            {
                if (subkeyName.Equals("SOFTWARE", StringComparison.OrdinalIgnoreCase))  //nivel 1
                {
                    RegistryKey keyNivel1 = registro.OpenSubKey(subkeyName);

                    if (keyNivel1 != null)
                    {
                        foreach (string subkeyNivel1 in keyNivel1.GetSubKeyNames())
                        {
                            if (subkeyNivel1.Equals("Business Objects", StringComparison.OrdinalIgnoreCase)) //nivel 2
                            {
                                RegistryKey keyNivel2 = keyNivel1.OpenSubKey(subkeyNivel1);
                                if (keyNivel2 != null)
                                {
                                    foreach (string subkeyNivel2 in keyNivel2.GetSubKeyNames())
                                    {
                                        if (subkeyNivel2.Equals("Suite XI 3.1", StringComparison.OrdinalIgnoreCase))  //nivel 3
                                        {
                                            existe = true;
                                        }
                                    }
                                    // After the first vendor key that opens, the search of that
                                    // level stops whether or not the suite key was found.
                                    break;
                                }
                            }
                        }
                        // Only the first SOFTWARE key is examined; these breaks end the outer
                        // loops once it has been handled.
                        break;
                    }
                    break;
                }
            }

            return existe;
        }

        /// <summary>
        /// Botón para los campos extras
        /// </summary>
        private void btnCamExt_Click(object sender, EventArgs e)
        {
            // A new extra-fields dialog receives the current values, format, company and query.
            // camposExtras is replaced only when the user confirms with OK, and the dialog stays
            // referenced in campExt.
            campExt = new frmCamposExtras(camposExtras, ftmo, empresa, consulCampExt);
            if (campExt.ShowDialog() == DialogResult.OK)
            {
                camposExtras = campExt.camposExtras;
            }
        }

        /// <summary>
        /// Marca como leída la cotización
        /// </summary>
        private void marcarVisto()
        {
            // The box is enabled only while no mark exists, and it is disabled right after the
            // insert, so later check changes write nothing.
            if (chkVisto.Enabled)
            {
                SqlConnection myConn;
                myConn = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                // The new IDMarCot is the table maximum plus one, so 57 when the highest is 56.
                // The row records document, employee, Visto = 1 and today's date in the formato
                // format.
                int id = objFunciones.doObtenerMaximo("SO_MarcadoCotizaciones", "IDMarCot", myConn) + 1;
                objFunciones.setInsertQuery("SO_MarcadoCotizaciones", "IDMarCot, IDDocumento, IDEmpleado, Visto, Fecha",
                    id + ", " + idCotizacion + ", " + idUsuario + ", 1, '" +  DateTime.Today.ToString(formato)+ "'",
                    myConn);

                objFuncionesConexionSQL.doCerrarConexionSQL(myConn);

                chkVisto.Enabled = false;
            }

        }

        /// <summary>
        /// lee información de la Base de Datos
        /// </summary>
        private void leerMarVis()
        {
            SqlConnection myConn;
            myConn = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            // Any mark for this quotation and user, shown by an id above 0, means it was already
            // seen.
            int valor = objFunciones.getSelectQueryId("SO_MarcadoCotizaciones", "IDMarCot", "IDDocumento = " + idCotizacion.ToString() + " AND IDEmpleado = " + idUsuario.ToString(), myConn);
            if (valor > 0)
            {
                // Disabling before checking matters: setting Checked raises
                // chkVisto_CheckedChanged, and marcarVisto then finds the box disabled and writes
                // nothing.
                chkVisto.Enabled = false;
                chkVisto.Checked = true;
            }
            else
            {
                // Unchecking while the box may still be disabled likewise keeps the handler from
                // writing a mark before the box is re-enabled.
                chkVisto.Checked = false;
                chkVisto.Enabled = true;
            }
            objFuncionesConexionSQL.doCerrarConexionSQL(myConn);
        }

        private void chkVisto_CheckedChanged(object sender, EventArgs e)
        {
            // Both checking and unchecking reach marcarVisto, whose enabled check decides whether
            // a mark is written.
            marcarVisto();
        }

        private void tsbRevisarPresupuesto_Click(object sender, EventArgs e)
        {
            Revisar_Presupuesto();
        }
    }

}
