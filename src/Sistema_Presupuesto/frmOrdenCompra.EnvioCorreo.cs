/*
 * Emails a purchase order as a PDF, records one notification per recipient and updates the order's
 * send flags. The same form also prints the order, opens the supplier search, validates the search
 * button and fills the supplier and user combo boxes. The email path runs in a fixed order: an
 * optional prompt to generate the order in the external system, the recipient dialog, the
 * detail-line query, the extra-content dialog, PDF creation, the send, the notification inserts
 * and then the status update. A failure or cancel at any step stops the steps after it. The email
 * and print paths read the same column list and treat a nonzero currency id as a foreign order.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

using System.IO;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using CrystalDecisions.Shared;
using System.Data.SqlClient;

namespace Sistema_Presupuesto
{
    public partial class frmOrdenCompra : Form
    {
        // Las partidas de la orden que lleva su reporte (impreso o enviado por correo)
        private const string PARTIDAS_OC = "C_CveProd AS Codigo, C_DescDelProducto AS Descripcion, N_Cantidad AS Cantidad, C_DescUnidad AS Unidad, N_Precio AS Precio, N_Importe AS Importe, N_ImpIVA AS IVA";

        /// <summary>
        /// Returns nothing; the outcome shows only as message boxes, notification rows and the two
        /// flag columns on OrdenesCompra. Only tipoEnvio values 1 and 2 change those flags; any
        /// other value sends the email but leaves them as they were.
        /// </summary>
        private void doEnviarOrdenCompraPorCorreo(int idOrdenCompra, int tipoEnvio)
        {
            string vendedor = "";
            string firmaOC = "";
            string selectQuery = "";
            string tablas = "";
            string condiciones = "";
            string departamento = "";
            string tipoOrden = "ORDEN DE COMPRA NACIONAL";
            string s_correos = "";
            string correosConCopia = "";
            bool bCorreo = false;
            bool bOrdenCompraContpaq = false;
            bool correoAceptado = true;
            DataTable dtListaOrden = new DataTable();
            SqlConnection cn;
            // Reads column 7 of the grid's current row, not the row for idOrdenCompra. Only an
            // order still marked "NO GENERADO" gets the generation prompt; any other order goes
            // straight to the local report.
            if (dgvOrdenCompra[7, dgvOrdenCompra.CurrentCell.RowIndex].Value.ToString().Trim().Equals("NO GENERADO"))
            {
                // Yes generates the order externally and uses that PDF. No keeps the local report.
                // Cancel aborts the whole send.
                DialogResult result = MessageBox.Show("¿Desea generar en CONTPAQ la orden de compra?", "EVROTEC", MessageBoxButtons.YesNoCancel);
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    bOrdenCompraContpaq = true;
                }
                else if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                    bOrdenCompraContpaq = false;
                    correoAceptado = false;
                }
            }
            if (bOrdenCompraContpaq)
            {
                // If generation was requested but the required files are absent, the send is
                // aborted rather than falling back to the local report.
                if (!this.existeCONTPAQi)
                {
                    correoAceptado = false;
                    MessageBox.Show("No se encuentra los archivos necesarios de CONTPAQ", "EVROTEC", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            if (correoAceptado)
            {
                // This single connection serves every query below. It is closed at the end of the
                // branch entered once the recipient dialog is accepted.
                cn = objConexionSQL.doConexionSQLContabilidad(empresa);
                // The order's user_name filters the recipient list in the dialog. It is reused as
                // part of the cost-account condition further down.
                string vendCodigo = objFunciones.getSelectQueryString("ord_compra", "user_name", "id_orden_compra=" + idOrdenCompra, cn);
                FrmCorreosEnvio fce = new FrmCorreosEnvio(empresa, vendCodigo, "ord_compra_correos");
                DialogResult dr = fce.ShowDialog();
                if (dr == DialogResult.Cancel)
                {
                    MessageBox.Show("No ha seleccionado ningún correo para el envío de la orden de compra", "EVROTEC", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    correoAceptado = false;
                }
                if (correoAceptado)
                {
                    // Recipients come back as one semicolon-separated string. An empty string
                    // skips everything and shows the "no solicitud" message.
                    s_correos = fce.GET_CorreosEnviar();
                    correosConCopia = fce.GET_ConCopia();
                    if (s_correos != "")
                    {
                        float cotizacion;
                        string nombreProveedor;
                        // id_moneda is read as a float and only compared with zero. For example,
                        // id_moneda 2 gives "ORDEN DE COMPRA EXTRANJERA", and 0 keeps the national
                        // title.
                        cotizacion = objFunciones.getSelectQueryFloat("ord_compra", "id_moneda", "id_orden_compra=" + idOrdenCompra, cn);

                        nombreProveedor = objFunciones.getSelectQueryString("ord_compra", "nombre", "id_orden_compra=" + idOrdenCompra, cn);
                        if (cotizacion!=0)
                        {
                            tipoOrden = "ORDEN DE COMPRA EXTRANJERA";
                        }
                        selectQuery = PARTIDAS_OC;
                        tablas = "DetalleOrdenCompra";
                        condiciones = "N_cNumeroInternoOC=" + idOrdenCompra.ToString();

                        // A null or empty result means the order has no detail lines, so no PDF is
                        // made and the "no partidas" message is shown.
                        dtListaOrden = objFunciones.getSelectQueryBusquedaGrid(tablas, selectQuery, condiciones, cn);
                        if (dtListaOrden != null && dtListaOrden.Rows.Count > 0)
                        {
                            int result = 0;
                            bool blProyecto = false;
                            bool blClas = false;
                            bool blCE = false;

                            string filePath = "";
                            string contenidoAdicional = "";
                            string fechaActual = "";
                            string contenidoCorreo = "";
                            // proArray is sized to the seven columns selected into it below. Index
                            // 6 holds O.IDOrdenCompra, which the local PDF file name uses.
                            string[] proArray = new string[7];
                            string[] arrayClas = new string[2];
                            string[] arrayCE = new string[8];
                            vendedor = objFunciones.getSelectQueryString("usuarios w", "w.Correo", "w.IDUsuario = " + idUsuario.ToString(), cn);
                            firmaOC = objFunciones.getSelectQueryStringFirma("Presupuesto_Usuario", "ISNULL(Firma, '')", "idUsuario = " + idUsuario.ToString(), cn);
                            // The department shown on the report is the same signature text, not a
                            // separate lookup.
                            departamento = firmaOC;
                            // The authorizing user's name is what the send method receives as the
                            // mail content.
                            contenidoCorreo = objFunciones.getSelectQueryString("ord_compra", "user_name_autoriza", "id_orden_compra=" + idOrdenCompra.ToString(), cn);
                            // Dashes instead of slashes keep the date usable inside the PDF file
                            // name.
                            fechaActual = System.DateTime.Now.ToString("dd-MM-yyyy");
                            // sysFormat serves here as the FORMAT pattern for the generation date.
                            // Further down it serves as the prefix of the cost-account table name.
                            objFunciones.getSelectQueryStringArray("OrdenesCompra O INNER JOIN SolM S ON S.idSolicitud = O.IDSolicitud LEFT JOIN Presupuesto_Usuario U ON U.idUsuario = S.idUsuario LEFT JOIN admCatalogoProveedores P ON P.STCODIGO01 = O.CodProveedor", "P.STRAZONSOCIAL01, U.Nombre, O.IDSolicitud, O.IDComercial, P.STRAZONSOCIAL01, FORMAT(O.FechaGeneracion, N'" + sysFormat + "'), O.IDOrdenCompra", "O.IDOrdenCompra=" + idOrdenCompra.ToString(), cn, ref proArray); // Extrae los datos del proveedor

                            // Each flag offers an option in the content dialog only when its data
                            // exists. The project flag needs a nonzero project id, the
                            // classification flag a nonzero ClasePresup1, and the cost-account
                            // flag an active account for company 1 and department 2.
                            if (idProyA != 0)
                                blProyecto = true;
                            result = objFunciones.getSelectQueryInt("SolM", "ClasePresup1", "idSolicitud=" + idSolicitud.ToString(), cn);
                            if (result != 0)
                                blClas = true;

                            result = objFunciones.getSelectQueryInt("cuentas_eg", "id_cuentas_eg", "cuenta_activa=1 AND id_empresa=1 AND id_departamento=2", cn);
                            if (result != 0)
                                blCE = true;
                            // With no option available the dialog is skipped. The extra content
                            // then stays an empty string and both arrays keep null entries.
                            if (blProyecto || blClas || blCE)
                            {
                                FrmOpcsContenidoCorreo fooc = new FrmOpcsContenidoCorreo(blProyecto, blClas, blCE);
                                fooc.ShowDialog();
                                // Only options the user left selected in the dialog are queried,
                                // so unchosen sections reach the send method empty.
                                if (fooc.getBlProyecto())
                                    contenidoAdicional = objFunciones.getSelectQueryString("proyecto_x_control", "nombre_proyecto", "id_proyecto=" + idProyA.ToString(), cn);
                                if (fooc.getBlClas())
                                    objFunciones.getSelectQueryStringArray("clas_doc", "finalidad_instalacion", "id_cotizacion=" + idSolicitud.ToString(), cn, ref arrayClas);
                                if (fooc.getBlCE())
                                    objFunciones.getSelectQueryStringArray("co_cantidad as 'CANTIDAD',cu_codigoc as 'CUENTA',ccc_codigoc+' - '+cc_descripcio as 'CENTRO_COSTOS'", sysFormat + "_cocompram", "co_folio=" + idOrdenCompra.ToString() + " and " + escaparComillasSQL(vendCodigo), cn, ref arrayCE);
                                fooc.Dispose();
                            }

                            // crearPDFComercial(true) supplies the path. An empty path from it
                            // skips the send entirely.
                            if (bOrdenCompraContpaq)
                            {
                                filePath = this.crearPDFComercial(true);
                            }
                            else
                            {
                                // The file name joins the order id, supplier name and date. For
                                // example, order 15 with supplier "ACME" yields
                                // PDF/REPORTE_OC_15_ACME_<date>.pdf beside the executable.
                                filePath = Path.GetDirectoryName(Application.ExecutablePath) + "/PDF/REPORTE_OC_" + proArray[6] + "_" + nombreProveedor + "_" + fechaActual + ".pdf";

                                // The report form is shown non-modally so it can render and export
                                // to filePath, then it is closed straight away.
                                frmReporte f = new frmReporte(vendedor, dtListaOrden, firmaOC, departamento, tipoOrden, empresa, idOrdenCompra.ToString(), camposExtras, idUsuario.ToString());
                                f.Show();
                                f.generarPDF(filePath);
                                f.Close();
                            }
                            // Without a path nothing is sent, no flags change and no confirmation
                            // appears.
                            if (!filePath.Equals(""))
                            {
                                objFunciones.IDUsuarioSesion = Convert.ToString(idUsuario);
                                objFunciones.empresaConexion = empresa;
                                // This table supplies the "email" column of its first row, which
                                // is logged as the sending account on each notification.
                                DataTable dtConfiguracionCorreo = ObtenerConfiguracionCorreo();
                                bCorreo =  objFunciones.doEnviarCorreoOrdenCompra1(contenidoCorreo, s_correos, correosConCopia, filePath, ObtenerConfiguracionCorreo(), proArray, contenidoAdicional, arrayClas, arrayCE);
                                if (bCorreo)
                                {
                                    string[] stringSeparators = {";"};
                                    // Splitting on ";" gives one entry per address. For example,
                                    // two addresses joined by ";" produce two notification rows.
                                    string[] correoSalida = s_correos.Trim().Split(stringSeparators, StringSplitOptions.None);
                                    string correoLogin = "";
                                     if (dtConfiguracionCorreo!=null && dtConfiguracionCorreo.Rows.Count > 0)
                                    {
                                        correoLogin = dtConfiguracionCorreo.Rows[0]["email"].ToString();
                                    }
                                    if (correoSalida.Length > 0)
                                    {
                                        foreach (string correo in correoSalida)
                                        {
                                            INSERT_Notificaciones(idOrdenCompra.ToString(), idUsuario.ToString(), correo, "ORDEN COMPRA",correoLogin);
                                        }
                                    }
                                    // Reloads the notification list so the new rows appear.
                                    SELECT_Notificaciones();
                                }
                                // If the send succeeded, either type sets both flags to '2'. A
                                // failed type 1 send sets '1' and '2'; a failed type 2 send sets
                                // both to '1'.
                                if (bCorreo && tipoEnvio==1)
                                {
                                    objFunciones.setUpdateQuery("OrdenesCompra", "enviado_a_autorizacion='2', generado_correo='2'", "IDOrdenCompra=" + idOrdenCompra.ToString(), cn);
                                }
                                if (!bCorreo && tipoEnvio == 1)
                                {
                                    objFunciones.setUpdateQuery("OrdenesCompra", "enviado_a_autorizacion='1', generado_correo='2'", "IDOrdenCompra=" + idOrdenCompra.ToString(), cn);
                                }
                                if (bCorreo && tipoEnvio == 2)
                                {
                                    objFunciones.setUpdateQuery("OrdenesCompra", "enviado_a_autorizacion='2', generado_correo='2'", "IDOrdenCompra=" + idOrdenCompra.ToString(), cn);
                                }
                                if (!bCorreo && tipoEnvio == 2)
                                {
                                    objFunciones.setUpdateQuery("OrdenesCompra", "enviado_a_autorizacion='1', generado_correo='1'", "IDOrdenCompra=" + idOrdenCompra.ToString(), cn);
                                }
                                // Shown whenever a PDF path existed, whether or not the send
                                // succeeded.
                                MessageBox.Show("Al pedido se le han adjuntado los pdfs cotizaciones", "EVROTEC", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        else
                        {
                            MessageBox.Show("No ha seleccionado ninguna partida para este pedido", "EVROTEC", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        MessageBox.Show(@"No ha seleccionado ninguna solicitud esta orden de compra", "EVROTEC", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    objConexionSQL.doCerrarConexionSQL(cn);
                }
            }   
        }

        /// <summary>
        /// Metodo encargado de hacer el INSERT a la tabla notificacion
        /// </summary>
        /// <param name="IDSolicitud">ID del documento notificado</param>
        /// <param name="IDUsuario">ID Usuario</param>  
        /// <param name="correoElectronico">correo Electronico</param>  
        /// <param name="tipoDocumentoNotificacion">tipo de documento Notificacion de la tabla tipoDocumentoNotificacion</param>  
        /// <param name="correoSalida">correo desde el que se envía</param>  
        public void INSERT_Notificaciones(string IDSolicitud, string IDUsuario, string correoElectronico, string tipoDocumentoNotificacion,string correoSalida)
        {
            // Each call opens its own connection and inserts one notification row, with all four
            // status columns starting at '0'. The email method calls this once per recipient.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            ClsMetodos metodos = new ClsMetodos();
            SqlConnection cn = new SqlConnection();
            try
            {
                // An empty company shows a message and inserts nothing. A null company throws on
                // Trim and ends in the catch below.
                if (empresa.Trim().Length > 0)
                {
                    cn = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    if (cn != null && cn.State == ConnectionState.Open)
                    {
                        string strTitulo = "";
                        string strDescr = "";
                        // An unlisted type falls to default, leaving the title and description as
                        // empty strings.
                        switch (tipoDocumentoNotificacion)
                        {
                            case "SOLICITUD":
                                {
                                    strTitulo = "Notificación de solicitud";
                                    strDescr = "Notificación de cambio de estatus de la solicitud de compra #";

                                }
                                break;
                            case "COTIZACION":
                                {
                                    strTitulo = "Notificación de cotización";
                                    strDescr = "Notificación de cambio de estatus de la cotización de compra #";

                                }
                                break;
                            case "ORDEN COMPRA":
                                {
                                    strTitulo = "Notificación de orden de compra";
                                    strDescr = "Notificación de cambio de estatus de la orden de compra #";

                                }
                                break;
                            default:
                                break;
                        }

                        sb.AppendLine("INSERT INTO notificaciones([titulo],[descripcion],[IDTipoDocumentoNotificacion],[statusEnviado],[statusRecibido],[statusLeido],[estatusProceso],[IDSolicitudNotificacion],[IDUsuarioNotificacion],[FechaAlta],[emailDestino],[copiaCorreo]) VALUES('" + strTitulo + "', ");
                        sb.AppendLine("'" + strDescr + "', ");
                        // The type id is looked up from the 'ORDEN COMPRA' row, whatever
                        // tipoDocumentoNotificacion holds.
                        sb.AppendLine("(select [IDTipoDocumentoNotificacion] from tipoDocumentoNotificacion where [tipoDocumentoNotificacion]='ORDEN COMPRA'), ");
                        sb.AppendLine("'0',");
                        sb.AppendLine("'0',");
                        sb.AppendLine("'0',");
                        sb.AppendLine("'0',");
                        // Values passed in go through quote doubling. The title and description
                        // are fixed literals and are inserted as they are.
                        sb.AppendLine("'" + escaparComillasSQL(IDSolicitud) + "', ");
                        sb.AppendLine("'" + escaparComillasSQL(IDUsuario) + "', ");
                        // The creation date is written as text using the form's formatoFecha
                        // pattern.
                        sb.AppendLine("'" + System.DateTime.Now.ToString(formatoFecha) + "',");
                        sb.AppendLine("'" + escaparComillasSQL(correoElectronico) + "',");
                        sb.AppendLine("'" + escaparComillasSQL(correoSalida) + "')");

                        objFunciones.setInsertQuery(sb.ToString(), cn);
                        // The connection is closed only on this path. An exception from the insert
                        // goes straight to the catch.
                        objFuncionesConexionSQL.doCerrarConexionSQL(cn);
                    }
                    else
                    {
                        MessageBox.Show("No fue posible abrir la conexión con SQL Server", "EVROTEC", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                else
                {
                    MessageBox.Show("No ha seleccionado ninguna agencia", "EVROTEC", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            catch (Exception ex)
            {
                // Any error is shown and swallowed, so the caller's recipient loop goes on to the
                // next address.
                MessageBox.Show("Se produjo un error SQL al ejecutar esta operación. " + ex.Message, "EVROTEC", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private static string escaparComillasSQL(string valor)
        {
            // Doubles single quotes so a value cannot end its SQL literal. For example, O'Hara
            // becomes O''Hara. Null stays null, and concatenation then turns it into an empty
            // literal ''.
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Reads every column of smtp_host_correo with no filter. The variable named condiciones
        /// carries the table name and columns carries the empty condition, matching the (table,
        /// columns, conditions) order of the other helper calls.
        /// </summary>
        private DataTable ObtenerConfiguracionCorreo()
        {
            SqlConnection cnBorde;
            DataTable dt = null;
            string selectQuery = "";
            String condiciones = "";
            String columns = "";
            cnBorde = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            condiciones = "smtp_host_correo";
            selectQuery = "*";
            columns = "";

            dt = objFunciones.getSelectQueryBusquedaGrid(condiciones, selectQuery, columns, cnBorde);

            return dt;
        }

        /// <summary>
        /// Opens the supplier search modally and copies whatever name it returns into the combo's
        /// text.
        /// </summary>
        private void btnBuscarProveedor_Click(object sender, EventArgs e)
        {
            frmProveedores f = new frmProveedores(empresa,"OC");
            f.ShowDialog();
            string codigo = f.getNombreProveedor();
            cmbProveedores.Text = codigo;
        }

        /// <summary>
        /// Opens a modal preview of the order typed in txtIDOrdenCompra. It uses the same detail
        /// columns and foreign-order rule as the email path but sends nothing and changes no flags.
        /// </summary>
        private void tsmiImprimir_Click(object sender, EventArgs e)
        {
            string vendedor, firmaOC, departamento, selectQuery, tablas, condiciones;
            DataTable dtListaOrden = new DataTable();
            SqlConnection cn;
            string tipoOrden = "ORDEN DE COMPRA NACIONAL";
            cn = objConexionSQL.doConexionSQLContabilidad(empresa);


            float cotizacion;
            // Convert.ToInt32 throws on non-numeric text. It normalizes padded input, so " 0015"
            // becomes 15 in the condition.
            cotizacion = objFunciones.getSelectQueryFloat("ord_compra", "id_moneda", "id_orden_compra=" + System.Convert.ToInt32(txtIDOrdenCompra.Text).ToString(), cn);
            if (cotizacion!=0)
            {
                tipoOrden = "ORDEN DE COMPRA EXTRANJERA";
            }
            selectQuery = PARTIDAS_OC;
            tablas = "DetalleOrdenCompra";
            condiciones = "N_cNumeroInternoOC=" + System.Convert.ToInt32(txtIDOrdenCompra.Text).ToString();

            dtListaOrden = objFunciones.getSelectQueryBusquedaGrid(tablas, selectQuery, condiciones, cn);

            vendedor = objFunciones.getSelectQueryString("usuarios w", "w.Correo", "w.IDUsuario = " + idUsuario.ToString(), cn);
            firmaOC = objFunciones.getSelectQueryStringFirma("Presupuesto_Usuario", "ISNULL(Firma, '')", "idUsuario = " + idUsuario.ToString(), cn);
            departamento = firmaOC;
            // The connection is closed before the report opens, because everything the report
            // needs has already been read.
            objConexionSQL.doCerrarConexionSQL(cn);



            frmReporte f = new frmReporte(vendedor, dtListaOrden, firmaOC, departamento, tipoOrden, empresa, txtIDOrdenCompra.Text);
            f.ShowDialog();
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            // The flag is reset on every click. It blocks the search only when the quotation
            // filter is checked and its text box is empty.
            this.buscarOk = true;
            if (chkCotizacion.Checked)
            {
                if (txtCotizacionB.Text.Equals(""))
                {
                    MessageBox.Show("Debe ingresar un número de cotización.", "EVROTEC", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.buscarOk = false;
                }
            }
            if (this.buscarOk)
            {
                BuscarOrdenCompra();
            }
        }

        /// <summary>
        /// Binds the active suppliers, sorted by name, to the supplier combo. It shows nothing
        /// preselected.
        /// </summary>
        private void llenarProveedores()
        {
            DataTable dt;
            string selectQuery = "";
            SqlConnection cn = objConexionSQL.doConexionSQLContabilidad(empresa);
            string vTablas = "";
            string vConditions = "";
            selectQuery = "SELECT * ";
            vTablas = "proveedores";
            // The ORDER BY travels inside the condition string, which is what sorts the list by
            // name.
            vConditions = "activo=1 ORDER BY nombre";

            dt = objFunciones.getSelectQueryBusquedaGrid(vTablas, "*", vConditions, cn);
            if (dt != null && dt.Rows.Count > 0)
            {
                // ValueMember and DisplayMember are set before DataSource so the binding uses them
                // at once. If no rows come back, the combo keeps its earlier binding.
                this.cmbProveedores.ValueMember = "id_proveedor";
                this.cmbProveedores.DisplayMember = "nombre";
                this.cmbProveedores.DataSource = dt.DefaultView;
                tamanoDropComboBox(dt, 1, this.cmbProveedores, 30);
                // -1 leaves the combo with no selection after binding, so nothing is preselected.
                this.cmbProveedores.SelectedIndex = -1;
            }
            objConexionSQL.doCerrarConexionSQL(cn);
        }

        private void llenarDepartamentos()
        {
            DataTable dt;
            string condicionesTablaPermisoUsuario = "";
            SqlConnection cn = objConexionSQL.doConexionSQLContabilidad(empresa);
            // A user whose permission type is 2 sees only users tied to quotations granted to
            // them. Any other type gets every row through the always-true condition "1 = 1".
            int tipoEmpleado = objFunciones.getSelectQueryInt("permisos_users", "tipo", "user_name=" + this.idUsuario.ToString(), cn);
            if (tipoEmpleado == 2)
            {
                condicionesTablaPermisoUsuario = "cot_pres_tx IN (SELECT DISTINCT cotizacion " +
                                                "FROM permisos_evrotec_usuarios_x_cotizacion " +
                                                "WHERE id_usuario_permiso_otorgado IN (" + this.idUsuario.ToString() + ", " + this.idUsuario.ToString() + "))";
            }
            else
            {
                condicionesTablaPermisoUsuario = "1 = 1";
            }
            dt = objFunciones.getSelectQueryBusquedaGrid("usuarios", "*", condicionesTablaPermisoUsuario, cn);
            if (dt != null && dt.Rows.Count > 0)
            {
                // Binds user_name as the value and NOMBRE as the displayed text, then clears the
                // selection the same way as the supplier combo.
                this.cmbDepartamentos.ValueMember = "user_name";
                this.cmbDepartamentos.DisplayMember = "NOMBRE";
                this.cmbDepartamentos.DataSource = dt.DefaultView;
                this.tamanoDropComboBox(dt, 1, this.cmbDepartamentos, 30);
                this.cmbDepartamentos.SelectedIndex = -1;
            }
            objConexionSQL.doCerrarConexionSQL(cn);
        }
    }
}
