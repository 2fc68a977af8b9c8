using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Sistema_Presupuesto.Origen;

namespace Sistema_Presupuesto
{
    public partial class FrmFirmaAutoriza : Form
    {

        /// <summary>
        /// Picks the sender and status texts that INSERT_Notificaciones passes to the stored
        /// procedure; any value other than its three cases passes two empty strings.
        /// </summary>
        public string tipoDocumentoNotificacion = "";
        /// <summary>
        /// Any nonzero value makes the Solicitud email include the extra fields configured in
        /// tb_SolicitudCampoExtra.
        /// </summary>
        public int camposExtasActiv = 0;
        /// <summary>
        /// Set to true both by the close button and by FormClosing, so it is true however the
        /// window was closed; it is public so the opener can test it.
        /// </summary>
        public bool banderaCerroV = false;
        /// <summary>
        /// Set to true at the end of CargarUsuariosAutorizacionS.
        /// </summary>
        public bool banderaS = true;
        /// <summary>
        /// Set to true when CargarUsuariosAutorizacionS finds no candidates in the sender's
        /// department and falls back to the document's department.
        /// </summary>
        public bool banderaNF = false;
        /// <summary>
        /// When true, the title, messages and email heading change to rejection wording, and the
        /// signature button calls rechazarOC whatever tipoDocumento holds.
        /// </summary>
        public bool rechazar = false;
        /// <summary>
        /// Context filled by the opener. IDOrdenCompraAutorizar is the purchase order id or the
        /// request id, depending on tipoDocumento, and IDUsuarioFirma is the user sending the
        /// notices. Ids are concatenated unquoted into SQL conditions, so they must hold numeric
        /// text. monto is passed to double.Parse when the purchase order grid is loaded.
        /// </summary>
        public string empresa = "", nombreUsuSol = "", fechaSol = "", departamento = "", observaciones = "", importe = "", moneda = "", idSolTemp = "", proveedor = "", idDepartamentoDoc = "", IDOrdenCompraAutorizar = "", prioridad = "", tipoDocumento = "", solicitud = "", monto = "", idUsuarioAuto = "", IDUsuarioFirma = "", clasif1T="", clasif2T="", clasif1E="", clasif2E="", clasificacion1="", clasificacion2="", codProyecto = "", nombreProyecto = "";
        /// <summary>
        /// IDUsuarioAutorizar holds column 1 of the chosen grid row. departamentoUsuario comes from
        /// SeleccionarDepartamento. correo and CCcorreo are semicolon-separated lists filled by
        /// getCorreos. formatoFecha comes from SELECT_FormatoFecha and formats the timestamp in
        /// INSERT_Notificaciones.
        /// </summary>
        private string IDUsuarioAutorizar = "", departamentoUsuario = "", correo="", CCcorreo = "",
        formatoFecha="";
        
        /// <summary>
        /// Eight extra-field values; entry k is shown with label CampoDefinicion(k+1) when
        /// CampoActiv(k+1) is "1", and entry 7 is treated as a date.
        /// </summary>
        public string[] arrCampExt = new string[]{ "", "", "", "", "", "", "", ""};
        /// <summary>
        /// Lines printed as an HTML table in the email; the body reads the first five columns by
        /// index, so a table with rows must have at least five columns.
        /// </summary>
        public DataTable dtMovimientos = new DataTable();

        clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();
        clsFunciones objFunciones = new clsFunciones();
        /// <summary>
        /// Address picker used only by "notify all"; its result fills correo and CCcorreo.
        /// </summary>
        FrmCorreosEnvio frmVentCorEnv;
        /// <summary>
        /// Result of the last address-picker dialog.
        /// </summary>
        DialogResult dr;

        double a = 0, b = 0;
        /// <summary>
        /// monto defaults to "", but the purchase order path in Load passes it to double.Parse, so
        /// that path needs numeric text here.
        /// </summary>
        public FrmFirmaAutoriza(string monto = "", bool rechazar = false)
        {
        // InitializeComponent runs first so that configVentana's Size replaces the designer's
        // ClientSize; the resulting 296-pixel height leaves the signature group (placed at y 261)
        // mostly out of view until a handler enlarges the form.
        InitializeComponent();
            configVentana();
            this.rechazar = rechazar;
            this.monto = monto;
        }
        
        /// <summary>
        /// The public fields must already be set. SeleccionarDepartamento runs before the grid is
        /// loaded because CargarUsuariosAutorizacionS reads departamentoUsuario. Any tipoDocumento
        /// other than the two handled values leaves the grid empty.
        /// </summary>
        private void FrmFirmaAutoriza_Load(object sender, EventArgs e)
        {      
            configDGV();
            SeleccionarDepartamento();
            if(tipoDocumento.Equals("Orden de Compra"))
            {
                // Rejection is only offered for purchase orders; a request always shows the
                // authorize wording.
                if(rechazar)
                {
                    toolStripLabel1.Text = "Rechazar Orden de Compra";
                    this.Text = "Rechazar Orden de Compra";
                }
                CargarUsuariosAutorizacion(IDOrdenCompraAutorizar);
            }else if (tipoDocumento.Equals("Solicitud"))
            {
                // Requests hide the instruction label and expose the "send me a copy" box that
                // EnviarNotificacion reads through chkEnviarMe.Checked.
                label1.Visible = false;
                chkEnviarMe.Visible = true;
                chkEnviarMe.Enabled = true;
                CargarUsuariosAutorizacionS(IDOrdenCompraAutorizar);
            }
            // formatoFecha must be loaded before any notification is logged, since
            // INSERT_Notificaciones formats the current time with it.
            SELECT_FormatoFecha();
        }

        /// <summary>
        /// Also called by the handlers' resize logic in reverse: 296 high is the collapsed state,
        /// and 427 or 430 high shows the signature group.
        /// </summary>
        public void configVentana()
        {
            this.MaximizeBox = false;
            this.Size = new Size(454, 296);
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Referenced by the designer's Enter wiring, so the method must stay while that wiring
        /// exists.
        /// </summary>
        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Header alignment set here replaces the MiddleLeft alignment assigned in the designer.
        /// </summary>
        public void configDGV()
        {
            dgvUsuariosFirma.BackgroundColor = Color.White;
            dgvUsuariosFirma.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        private void btnAutorizar_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A recipient must have been chosen first (by click, double click or Remitir); otherwise
        /// only an informational message appears.
        /// </summary>
        private void btnAutorizarFirma_Click(object sender, EventArgs e)
        {
            if(IDUsuarioAutorizar.Trim().Length > 0)
            {
                if(rechazar == false)
                {
                    // With rechazar off, the document type picks the request table path
                    // (AutorizarS) or the purchase order table path (AutorizarOC).
                    if (tipoDocumento.Equals("Solicitud"))
                        AutorizarS();
                    else if(tipoDocumento.Equals("Orden de Compra"))
                        AutorizarOC();
                }
                else
                    rechazarOC();
            }
            else
            {
                if (rechazar == true)
                    MessageBox.Show("Seleccione un usuario para la rechazar la orden de compra.",
                        "Rechazar Orden de Compra", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("Seleccione un usuario para autorizar la orden de compra.",
                        "Autorizar Orden de Compra", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The credentials checked are those of the selected recipient, read from tb_USUARIO by
        /// IDUsuarioAutorizar. The typed username must match USUARIO exactly (ordinal,
        /// case-sensitive comparison), and Encriptar of the typed password must equal the stored
        /// Firma text. When the lookup returns null, no message is shown and nothing is recorded.
        /// </summary>
        private void AutorizarS()
        {
            SqlConnection objConexion;
            DataTable objDatos = null;
            string camposQ = "", sWhere = "", tablaQuery = "";
            objConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);           
            sWhere = "IDUsuario = " + IDUsuarioAutorizar + "";
            camposQ = "USUARIO, Firma";
            tablaQuery = "tb_USUARIO";
            objDatos = objFunciones.getSelectQueryBusquedaGrid(tablaQuery, camposQ, sWhere, objConexion);
            if (objDatos != null)
            {
                if(txtUsuario.Text.Equals(objDatos.Rows[0][0].ToString()) && objFunciones.Encriptar(txtFirma.Text).Equals(objDatos.Rows[0][1].ToString()))
                {
                    // Stops a second row for the same user and request in
                    // tb_SolicitudTemporalEstado.
                    if (ComprobarPermisosRepetidosS() == false)
                    {
                        InsertarAutorizacionS();
                        MessageBox.Show("Se remitió la orden de compra.",
                            "Autorizar Orden de Compra", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Rebinds the grid to the request's status row from SolM just before the
                        // form closes.
                        CargarUsuariosS(IDOrdenCompraAutorizar);
                        this.Size = new Size(454, 296);
                        Close();
                    }
                    else
                        MessageBox.Show("El usuario seleccionado ya remitió la solicitud.",
                            "Autorizar Orden de Compra", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show("Contraseña incorrecta.",
                        "Autorizar Orden de Compra", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Records the remit as a row with Estado 1 in tb_SolicitudTemporalEstado. The same table
        /// later keeps that user out of CargarUsuariosAutorizacionS and makes
        /// ComprobarPermisosRepetidosS report a duplicate.
        /// </summary>
        private void InsertarAutorizacionS()
        {
            SqlConnection objConexion;
            string tablaQuery = "", columnasQ="", datosQ="";
            objConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);           

            columnasQ = "IDUsuario, IDSolicitudTemporal, Estado";
            tablaQuery = "tb_SolicitudTemporalEstado";
            
            // idUsuarioAuto receives the selected user whichever way banderaNF is set.
            if (banderaNF)
            {
                idUsuarioAuto = IDUsuarioAutorizar;
            }else
                idUsuarioAuto = IDUsuarioAutorizar;

            // For example, user "7" and request "120" give the value list "7,120, 1".
            datosQ = "" + idUsuarioAuto + "," + IDOrdenCompraAutorizar + ", 1";
            objFunciones.setInsertQuery(tablaQuery, columnasQ, datosQ, objConexion);
        }

        /// <summary>
        /// Reads the request's id and ITEstatus from SolM and binds them as '#', an empty Usuario
        /// and Estado; a null result leaves the grid as it was.
        /// </summary>
        private void CargarUsuariosS(string IDSolicitud)
        {
            SqlConnection objConexion;
            DataTable objDatos = null;
            string camposQ = "", tablaQuery = "", sWhere = "";
            objConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);           
            tablaQuery = "(SELECT idSolicitud AS IDSolicitud, ITEstatus AS EstatusSolicitud FROM SolM WHERE idSolicitud = " + IDSolicitud + ") S";
            camposQ = @"IDSolicitud AS '#', '' AS 'Usuario', EstatusSolicitud AS 'Estado'";
            sWhere = "S.IDSolicitud IS NOT NULL";
            objDatos = objFunciones.getSelectQueryBusquedaGrid(tablaQuery, camposQ, sWhere, objConexion);
            if (objDatos != null)
            {
                dgvUsuariosFirma.DataSource = objDatos;
            }
        }

        /// <summary>
        /// Same credential and duplicate checks as AutorizarS, but the form stays open so further
        /// recipients can be processed. The reloaded list leaves out the user just recorded, and
        /// the signature fields are cleared.
        /// </summary>
        private void AutorizarOC()
        {
            SqlConnection objConexion;
            DataTable objDatos = null;
            string camposQ = "", sWhere = "", tablaQuery = "";
            objConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            sWhere = "IDUsuario = " + IDUsuarioAutorizar + "";
            camposQ = @"USUARIO, Firma";
            tablaQuery = "tb_USUARIO";
            objDatos = objFunciones.getSelectQueryBusquedaGrid(tablaQuery, camposQ, sWhere, objConexion);
            if (objDatos != null)
            {
                if(txtUsuario.Text.Equals(objDatos.Rows[0][0].ToString()) && objFunciones.Encriptar(txtFirma.Text).Equals(objDatos.Rows[0][1].ToString()))
                {
                    if (ComprobarPermisosRepetidosOC() == false)
                    {
                        // Writes to tb_OrdenCompraAutorizacion, the table that
                        // CargarUsuariosAutorizacion excludes and ComprobarPermisosRepetidosOC
                        // checks.
                        agregarRegistroAutorizacion(IDOrdenCompraAutorizar, IDUsuarioAutorizar);
                        MessageBox.Show("Se remitió la orden de compra.",
                            "Autorizar Orden de Compra", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        CargarUsuariosAutorizacion(IDOrdenCompraAutorizar);
                        txtUsuario.Text = "";
                        txtFirma.Text = "";
                        this.Size = new Size(454, 296);
                    }
                    else
                        MessageBox.Show("El usuario seleccionado ya remitió la orden de compra.",
                            "Autorizar Orden de Compra", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show("Contraseña incorrecta.",
                        "Autorizar Orden de Compra", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// A rejection is stored with agregarRegistroAutorizacion, in the same table and with the
        /// same columns as an authorization, and the form then closes.
        /// </summary>
        private void rechazarOC()
        {
            SqlConnection objConexion;
            DataTable objDatos = null;
            string camposQ = "", sWhere = "", tablaQuery = "";
            objConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            sWhere = "IDUsuario = " + IDUsuarioAutorizar + "";
            camposQ = @"USUARIO, Firma";
            tablaQuery = "tb_USUARIO";
            objDatos = objFunciones.getSelectQueryBusquedaGrid(tablaQuery, camposQ, sWhere, objConexion);
            if (objDatos != null)
            {
                if (txtUsuario.Text.Equals(objDatos.Rows[0][0].ToString()) && objFunciones.Encriptar(txtFirma.Text).Equals(objDatos.Rows[0][1].ToString()))
                {
                    if (ComprobarPermisosRepetidosOC() == false)
                    {
                        MessageBox.Show("Se remitió la orden de compra.",
                            "Rechazar Orden de Compra", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        CargarUsuariosAutorizacion(IDOrdenCompraAutorizar);
                        agregarRegistroAutorizacion(IDOrdenCompraAutorizar, IDUsuarioAutorizar);
                        this.Size = new Size(454, 296);
                        Close();
                    }
                    else
                        MessageBox.Show("El usuario seleccionado ya ha rechazado la orden de compra.",
                            "Rechazar Orden de Compra", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show("Contraseña incorrecta.",
                        "Rechazar Orden de Compra", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The new key is the current maximum of IDOrdenCompraAutorizacion plus one; for example, a
        /// maximum of 41 gives 42. This method closes its connection after the insert.
        /// </summary>
        private void agregarRegistroAutorizacion(string idOrdenCompra, string idUsuario)
        {
            SqlConnection objConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            int idi = objFunciones.doObtenerMaximo("tb_OrdenCompraAutorizacion", "IDOrdenCompraAutorizacion", objConexion) + 1;

            objFunciones.setInsertQuery("tb_OrdenCompraAutorizacion", "IDOrdenCompraAutorizacion, IDOrdenCompra, IDUsuario",
                    idi + "," + idOrdenCompra + "," + idUsuario, objConexion);

            objFuncionesConexionSQL.doCerrarConexionSQL(objConexion);
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
        }

        private void CargarUsuariosAutorizanDOC()
        {
        }

        /// <summary>
        /// Column 1 is the IDUSUARIO column, bound to IDUsuario. The row is taken from the first
        /// selected cell, and the form grows to 427 high to show the signature group.
        /// </summary>
        private void btnHabilitarAutorizacion_Click(object sender, EventArgs e)
        {
            if(dgvUsuariosFirma.Rows.Count > 0)
            {
                IDUsuarioAutorizar = "";
                IDUsuarioAutorizar = dgvUsuariosFirma.Rows[dgvUsuariosFirma.SelectedCells[0].RowIndex].Cells[1].Value.ToString();
                Size = new Size(454, 427);
            }
            else
            {
                // Both branches only inform; IDUsuarioAutorizar keeps its earlier value when the
                // grid is empty.
                if(rechazar)
                    MessageBox.Show("Seleccione un usuario para remitir la orden de compra.",
                        "Remitir Orden de Compra", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("Selecciona un usuario.",
                        "Remitir Orden de Compra", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Column 3 is the Estado column, bound to the ESTADO alias. A row already marked
        /// AUTORIZADA is not notified, and an empty grid does nothing.
        /// </summary>
        public void btnEnviarNotificacion_Click(object sender, EventArgs e)
        {
            if (dgvUsuariosFirma.Rows.Count > 0)
            {
                if (!dgvUsuariosFirma[3, dgvUsuariosFirma.CurrentCell.RowIndex].Value.ToString().Equals("AUTORIZADA"))
                {
                    EnviarNotificacion(false, chkEnviarMe.Checked);
                }
                else
                    MessageBox.Show("Esta orden de compra no necesitan tu autorización.",
                            "Autorizar Orden de Compra", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnNotiTodos_Click(object sender, EventArgs e)
        {
            if (dgvUsuariosFirma.Rows.Count > 0)
            {
                EnviarNotificacion(true, chkEnviarMe.Checked);
            }
        }

        /// <summary>
        /// Addresses are resolved first, so a cancelled picker leaves correo empty and nothing is
        /// sent. The subject actually used comes from SELECT_ConfiguracionNotificacion in sQuery;
        /// mailSubject only becomes the heading inside the body. The body is built for either a
        /// request or a purchase order. If there is an address, the mail is sent and the document's
        /// NotitificadoConCorreo flag is updated.
        /// </summary>
        private void EnviarNotificacion(bool todos, bool aMi)
        {
            string idSolicitudTemporal = "";
            SqlConnection ObjConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            getCorreos(todos, aMi);
            bool correoEnviado = false;
            string sQuery = "";
            string mailSubject = "";
            string mailContent = "";
            sQuery = SELECT_ConfiguracionNotificacion();

            if(rechazar)
                mailSubject = "Rechazo de Orden de Compra";
            else
                mailSubject = "Solicitud de Autorización de Orden de Comra";
            mailContent = "<center><h1 style='color:#003580'>" + mailSubject + "</h1>Revisión de Envio de " + tipoDocumento + ".</center>";
            // For a request the displayed number and the logged id are IDOrdenCompraAutorizar; for
            // a purchase order they are the solicitud field.
            if (tipoDocumento == "Solicitud")
            {
                idSolicitudTemporal = IDOrdenCompraAutorizar;
                // Project and the two classification lines appear only when their value texts are
                // non-empty.
                mailContent += "<h4><center>Número: " + IDOrdenCompraAutorizar + "<br>Fecha: " + fechaSol + "<br>Prioridad: " + prioridad
                        + "<br>Usuario solicitante: " + nombreUsuSol + "<br>Departamento: " + departamento
                        + (codProyecto.Equals("") ? "" : "<br>Proyecto: " + codProyecto)
                        + (clasif1E.Equals("") ? "" : "<br>" + clasif1T + ": " + clasif1E)
                        + (clasif2E.Equals("") ? "" : "<br>" + clasif2T + ": " + clasif2E);
                        // Reads the first row of tb_SolicitudCampoExtra with no filter. Even
                        // columns hold labels and odd columns hold "1" when active, so
                        // arrCampExt[k] pairs with label column 2k and flag column 2k+1.
                        if (camposExtasActiv != 0)
                        {
                            DataTable myTabla2 = objFunciones.getSelectQueryBusquedaGrid("tb_SolicitudCampoExtra", "CampoDefinicion1, CampoActiv1, CampoDefinicion2, CampoActiv2, CampoDefinicion3, CampoActiv3, CampoDefinicion4, CampoActiv4, "
                                    + "CampoDefinicion5, CampoActiv5, CampoDefinicion6, CampoActiv6, CampoDefinicion7, CampoActiv7, CampoDefinicion8, CampoActiv8", "", ObjConexion);
                            if (myTabla2 != null && myTabla2.Rows.Count > 0)
                            {
                                if ((myTabla2.Rows[0][1].ToString().Equals("1") || myTabla2.Rows[0][3].ToString().Equals("1")
                                        || myTabla2.Rows[0][5].ToString().Equals("1") || myTabla2.Rows[0][7].ToString().Equals("1")
                                        || myTabla2.Rows[0][9].ToString().Equals("1") || myTabla2.Rows[0][11].ToString().Equals("1")
                                        || myTabla2.Rows[0][13].ToString().Equals("1")) || myTabla2.Rows[0][15].ToString().Equals("1"))
                                {
                                    // Adds one separating break before the extra-field lines when
                                    // at least one field is active and this value test succeeds.
                                    if (!(arrCampExt[0].Trim().Equals("") && arrCampExt[1].Trim().Equals("") && arrCampExt[2].Trim().Equals("") 
                                        && arrCampExt[3].Trim().Equals(" ") && arrCampExt[4].Trim().Equals(" ") && arrCampExt[5].Trim().Equals(" ") 
                                        && arrCampExt[6].Trim().Equals(" ")) || !(arrCampExt[7].Trim().Contains("1/1/1753")))
                                    {
                                        mailContent += "<br>";
                                    }
                                }
                                // Worked case: if flag column 5 is "1" and arrCampExt[2] is
                                // "Norte", the body gains "<br>" plus the label from column 4,
                                // then ": Norte".
                                if (myTabla2.Rows[0][1].ToString().Equals("1") && !arrCampExt[0].Trim().Equals(""))
                                {
                                    mailContent += "<br>" + myTabla2.Rows[0][0].ToString() + ": " + arrCampExt[0];
                                }
                                if (myTabla2.Rows[0][3].ToString().Equals("1") && !arrCampExt[1].Trim().Equals(""))
                                {
                                    mailContent += "<br>" + myTabla2.Rows[0][2].ToString() + ": " + arrCampExt[1];
                                }
                                if (myTabla2.Rows[0][5].ToString().Equals("1") && !arrCampExt[2].Trim().Equals(""))
                                {
                                    mailContent += "<br>" + myTabla2.Rows[0][4].ToString() + ": " + arrCampExt[2];
                                }
                                if (myTabla2.Rows[0][7].ToString().Equals("1") && !arrCampExt[3].Trim().Equals(" "))
                                {
                                    mailContent += "<br>" + myTabla2.Rows[0][6].ToString() + ": " + arrCampExt[3];
                                }
                                if (myTabla2.Rows[0][9].ToString().Equals("1") && !arrCampExt[4].Trim().Equals(" "))
                                {
                                    mailContent += "<br>" + myTabla2.Rows[0][8].ToString() + ": " + arrCampExt[4];
                                }
                                if (myTabla2.Rows[0][11].ToString().Equals("1") && !arrCampExt[5].Trim().Equals(" "))
                                {
                                    mailContent += "<br>" + myTabla2.Rows[0][10].ToString() + ": " + arrCampExt[5];
                                }
                                if (myTabla2.Rows[0][13].ToString().Equals("1") && !arrCampExt[6].Trim().Equals(" "))
                                {
                                    mailContent += "<br>" + myTabla2.Rows[0][12].ToString() + ": " + arrCampExt[6];
                                }
                                // The date field is left out whenever its text contains 1/1/1753.
                                if (myTabla2.Rows[0][15].ToString().Equals("1") && !arrCampExt[7].Trim().Contains("1/1/1753"))
                                {
                                    mailContent += "<br>" + myTabla2.Rows[0][14].ToString() + ": " + arrCampExt[7];
                                }
                            }
                        }
                    if (!observaciones.Equals(""))
                        mailContent += "<br>Observaciones: " + observaciones;
                        
                        // Header cells come from the first five column names and are written with
                        // row 0. Every row adds five cells, and only the last row closes the
                        // table. With three rows: i=0 writes header and row, i=1 writes a row, and
                        // i=2 writes a row plus </table>.
                        if (dtMovimientos != null && dtMovimientos.Rows.Count > 0)
                        {
                            int numCantColDt = dtMovimientos.Rows.Count;
                            for (int i = 0; i < numCantColDt; i++)
                            {
                                if (i == 0)
                                {
                                    mailContent += "<table style='width:100%; border: 1px solid #B2C0C8; font-size:12.5px; font-family:arial; border-collapse:collapse;' required><tr>"
                                        + "<th style='background-color:#3c7fb1; border: 1px solid #ffffff; color:#ffffff'>" + dtMovimientos.Columns[0].ColumnName + "</th>"
                                        + "<th style='background-color:#3c7fb1; border: 1px solid #ffffff; color:#ffffff'>" + dtMovimientos.Columns[1].ColumnName + "</th>"
                                        + "<th style='background-color:#3c7fb1; border: 1px solid #ffffff; color:#ffffff'>" + dtMovimientos.Columns[2].ColumnName + "</th>"
                                        + "<th style='background-color:#3c7fb1; border: 1px solid #ffffff; color:#ffffff'>" + dtMovimientos.Columns[3].ColumnName + "</th>"
                                        + "<th style='background-color:#3c7fb1; border: 1px solid #ffffff; color:#ffffff'>" + dtMovimientos.Columns[4].ColumnName + "</th>"
                                        + "</tr>";
                                }
                                if (i != numCantColDt - 1)
                                {
                                    mailContent += "<tr align='center' ><td style='background-color:#F9F9F9; border: 1px solid #B2C0C8; height: 25; padding: 5px;  text-align: center'>"
                            + dtMovimientos.Rows[i][0].ToString() + "</td><td style='background-color:#F9F9F9; border: 1px solid #B2C0C8; height: 25; padding: 5px;  text-align: center'>"
                            + dtMovimientos.Rows[i][1].ToString() + "</td><td style='background-color:#F9F9F9; border: 1px solid #B2C0C8; height: 25; padding: 5px;  text-align: center'>"
                            + dtMovimientos.Rows[i][2].ToString() + "</td><td style='background-color:#F9F9F9; border: 1px solid #B2C0C8; height: 25; padding: 5px;  text-align: center'>"
                            + dtMovimientos.Rows[i][3].ToString() + "</td></td></td><td style='background-color:#F9F9F9; border: 1px solid #B2C0C8; height: 25; padding: 5px;  text-align: left'>"
                            + dtMovimientos.Rows[i][4].ToString() + "</td></tr>";
                                }
                                else
                                {
                                    mailContent += "<tr align='center' ><td style='background-color:#F9F9F9; border: 1px solid #B2C0C8; height: 25; padding: 5px;  text-align: center'>"
                            + dtMovimientos.Rows[i][0].ToString() + "</td><td style='background-color:#F9F9F9; border: 1px solid #B2C0C8; height: 25; padding: 5px;  text-align: center'>"
                            + dtMovimientos.Rows[i][1].ToString() + "</td><td style='background-color:#F9F9F9; border: 1px solid #B2C0C8; height: 25; padding: 5px;  text-align: center'>"
                            + dtMovimientos.Rows[i][2].ToString() + "</td><td style='background-color:#F9F9F9; border: 1px solid #B2C0C8; height: 25; padding: 5px;  text-align: center'>"
                            + dtMovimientos.Rows[i][3].ToString() + "</td></td></td><td style='background-color:#F9F9F9; border: 1px solid #B2C0C8; height: 25; padding: 5px;  text-align: left'>"
                            + dtMovimientos.Rows[i][4].ToString() + "</td></tr></table>";
                                }
                            }
                        }
            }
            else
            {
                // The purchase order body always lists observations, supplier, currency and
                // amount, even when they are empty.
                idSolicitudTemporal = solicitud;
                mailContent += "<h4><center>Número: " + solicitud + "<br>Fecha: " + fechaSol + "<br>Prioridad: " + prioridad
                        + "<br>Usuario solicitante: " + nombreUsuSol + "<br>Departamento: " + departamento
                         + "<br>Observaciones: " + observaciones
                         + "<br>Proveedor: " + proveedor + "<br>Moneda: " + moneda + "<br>Importe: " + importe;
                        // Same five-column table layout as the request branch.
                        if (dtMovimientos != null && dtMovimientos.Rows.Count > 0)
                        {
                            int numCantColDt = dtMovimientos.Rows.Count;
                            for (int i = 0; i < numCantColDt; i++)
                            {
                                if (i == 0)
                                {
                                    mailContent += "<table style='width:100%; border: 1px solid #B2C0C8; font-size:12.5px; font-family:arial; border-collapse:collapse;' required><tr>"
                                        + "<th style='background-color:#3c7fb1; border: 1px solid #ffffff; color:#ffffff'>" + dtMovimientos.Columns[0].ColumnName + "</th>"
                                        + "<th style='background-color:#3c7fb1; border: 1px solid #ffffff; color:#ffffff'>" + dtMovimientos.Columns[1].ColumnName + "</th>"
                                        + "<th style='background-color:#3c7fb1; border: 1px solid #ffffff; color:#ffffff'>" + dtMovimientos.Columns[2].ColumnName + "</th>"
                                        + "<th style='background-color:#3c7fb1; border: 1px solid #ffffff; color:#ffffff'>" + dtMovimientos.Columns[3].ColumnName + "</th>"
                                        + "<th style='background-color:#3c7fb1; border: 1px solid #ffffff; color:#ffffff'>" + dtMovimientos.Columns[4].ColumnName + "</th>"
                                        + "</tr>";
                                }
                                if (i != numCantColDt - 1)
                                {
                                    mailContent += "<tr align='center' ><td style='background-color:#F9F9F9; border: 1px solid #B2C0C8; height: 25; padding: 5px;  text-align: center'>"
                            + dtMovimientos.Rows[i][0].ToString() + "</td><td style='background-color:#F9F9F9; border: 1px solid #B2C0C8; height: 25; padding: 5px;  text-align: center'>"
                            + dtMovimientos.Rows[i][1].ToString() + "</td><td style='background-color:#F9F9F9; border: 1px solid #B2C0C8; height: 25; padding: 5px;  text-align: center'>"
                            + dtMovimientos.Rows[i][2].ToString() + "</td><td style='background-color:#F9F9F9; border: 1px solid #B2C0C8; height: 25; padding: 5px;  text-align: center'>"
                            + dtMovimientos.Rows[i][3].ToString() + "</td></td></td><td style='background-color:#F9F9F9; border: 1px solid #B2C0C8; height: 25; padding: 5px;  text-align: left'>"
                            + dtMovimientos.Rows[i][4].ToString() + "</td></tr>";
                                }
                                else
                                {
                                    mailContent += "<tr align='center' ><td style='background-color:#F9F9F9; border: 1px solid #B2C0C8; height: 25; padding: 5px;  text-align: center'>"
                            + dtMovimientos.Rows[i][0].ToString() + "</td><td style='background-color:#F9F9F9; border: 1px solid #B2C0C8; height: 25; padding: 5px;  text-align: center'>"
                            + dtMovimientos.Rows[i][1].ToString() + "</td><td style='background-color:#F9F9F9; border: 1px solid #B2C0C8; height: 25; padding: 5px;  text-align: center'>"
                            + dtMovimientos.Rows[i][2].ToString() + "</td><td style='background-color:#F9F9F9; border: 1px solid #B2C0C8; height: 25; padding: 5px;  text-align: center'>"
                            + dtMovimientos.Rows[i][3].ToString() + "</td></td></td><td style='background-color:#F9F9F9; border: 1px solid #B2C0C8; height: 25; padding: 5px;  text-align: left'>"
                            + dtMovimientos.Rows[i][4].ToString() + "</td></tr></table>";
                                }
                            }
                        }
            }               
            // Closes the h4 and center elements opened by either branch.
            mailContent += "</center></h4>";

            // An empty address list, whether from a cancelled picker or a user without Email,
            // skips both the send and the flag update.
            if (correo != "")
            {
                correoEnviado = EnviarCorreo(correo, CCcorreo, sQuery, mailContent, prioridad,
                    idSolicitudTemporal);
                // Requests are flagged in tb_Solicitud and purchase orders in
                // tb_SolicitudTemporal, both matched on IDSolicitud = IDOrdenCompraAutorizar; 'SI'
                // or 'NO' follows EnviarCorreo's return value.
                if (tipoDocumento == "Solicitud" && correoEnviado)
                    objFunciones.setUpdateQuery("tb_Solicitud", "NotitificadoConCorreo = 'SI'", "IDSolicitud = " + IDOrdenCompraAutorizar, ObjConexion);
                if (tipoDocumento == "Solicitud" && !correoEnviado)
                    objFunciones.setUpdateQuery("tb_Solicitud", "NotitificadoConCorreo = 'NO'", "IDSolicitud = " + IDOrdenCompraAutorizar, ObjConexion);
                if (tipoDocumento == "Orden de Compra" && correoEnviado)
                    objFunciones.setUpdateQuery("tb_SolicitudTemporal", "NotitificadoConCorreo = 'SI'", "IDSolicitud = " + IDOrdenCompraAutorizar, ObjConexion);
                if (tipoDocumento == "Orden de Compra" && !correoEnviado)
                    objFunciones.setUpdateQuery("tb_SolicitudTemporal", "NotitificadoConCorreo = 'NO'", "IDSolicitud = " + IDOrdenCompraAutorizar, ObjConexion);
            }
            objFuncionesConexionSQL.doCerrarConexionSQL(ObjConexion);
        }

        private void getCorreos(bool todos, bool aMi)
        {
            string usuariosSeleccionados = "";

            usuariosSeleccionados = dgvUsuariosFirma[1, dgvUsuariosFirma.CurrentCell.RowIndex].Value.ToString();        
            if (todos)
            {
                usuariosSeleccionados = "";
                foreach(DataGridViewRow dr in dgvUsuariosFirma.Rows)
                {
                    if(dr.Cells[3].Value.ToString().Equals("PENDIENTE"))
                        usuariosSeleccionados += dr.Cells[1].Value.ToString() + "; ";
                }
                if (usuariosSeleccionados.Length >= 2)
                    usuariosSeleccionados = usuariosSeleccionados.Substring(0, usuariosSeleccionados.Length - 2);
            }
            // The sender's own id is added to the picker's list only in "all" mode; single mode
            // appends the sender's address instead.
            if (aMi && todos)
                usuariosSeleccionados += "; " + IDUsuarioFirma;
            if (todos)
            {
                frmVentCorEnv = new FrmCorreosEnvio(empresa, "", usuariosSeleccionados);
                dr = frmVentCorEnv.ShowDialog();
                // Cancelling clears both lists, so EnviarNotificacion skips sending.
                if (dr == DialogResult.Cancel)
                {
                    correo = "";
                    CCcorreo = "";
                    MessageBox.Show("No se envió la notificación.", "No hay Correo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    correo = frmVentCorEnv.GET_CorreosEnviar();
                    CCcorreo = frmVentCorEnv.GET_ConCopia();
                }
            }
            else
            {
                // Single mode resolves the row's address and, when aMi is set, adds ";" and the
                // sender's address; CC stays empty.
                correo = obtenerCorreo(usuariosSeleccionados) + (aMi ? ";" + obtenerCorreo(IDUsuarioFirma) : "");
                CCcorreo = "";
            }           
        }

        private string obtenerCorreo(string IDUsuarioCorreo)
        {
            SqlConnection objConexion;
            string camposQ = "";
            string tablaQuery = "";
            string sWhere = "";
            string correo = "";
            objConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            tablaQuery = "tb_USUARIO";
            camposQ = "Email";
            sWhere = "IDUsuario = (SELECT IDUsuario FROM tb_USUARIO WHERE IDUsuario = " + IDUsuarioCorreo + ")";
            correo = objFunciones.getSelectQueryString(tablaQuery, camposQ, sWhere, objConexion);
            correo = correo.TrimEnd(';');
            return correo;
        }

        /// <summary>
        /// Candidates belong to the document's department and have no row yet in
        /// tb_OrdenCompraAutorizacion for this order. They must also either have some
        /// tb_FlujoUsuario amount below monto, or have no flow rows in that department. Example
        /// with monto 5000: amounts 1000 and 10000 give a MIN below 5000 of 1000, so the user is
        /// listed. With only 10000, MIN is NULL and the user is listed only without flow rows. The
        /// grid changes only when rows are found.
        /// </summary>
        private void CargarUsuariosAutorizacion(string IDOrdenC)
        {         
            SqlConnection objConexion;
            DataTable objDatos = null;
            string camposQ = "", tablaQuery = "", sWhere = "";
            objConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);            
            sWhere = @"(" + double.Parse(monto).ToString() + " >= (SELECT MIN(cast(f.Monto as float)) FROM tb_FlujoUsuario f WHERE u.IDUsuario = f.IDUsuario" +
            " and " + double.Parse(monto).ToString() + " > cast(f.Monto as float)) or (SELECT COUNT(IDUsuario) FROM tb_FlujoUsuario fu " +
            "WHERE fu.IDDepartamento = " + idDepartamentoDoc + " and u.IDUsuario = fu.IDUsuario) <=0) and u.IDDepartamento = " + idDepartamentoDoc +"";

            // The designer columns bind IDUsuario to column 1 (IDUSUARIO), which the selection
            // handlers read.
            camposQ = @"IDUsuario, NOMBRE + ' ' + APELLIDO AS Nombre, USUARIO";
            tablaQuery = "(SELECT * FROM tb_USUARIO WHERE IDUsuario NOT IN(SELECT IDUsuario FROM [tb_OrdenCompraAutorizacion] WHERE [IDOrdenCompra] = " + IDOrdenC + ")) u";
            objDatos = objFunciones.getSelectQueryBusquedaGrid(tablaQuery, camposQ, sWhere, objConexion);

            if (objDatos != null && objDatos.Rows.Count > 0)
            {
                dgvUsuariosFirma.DataSource = objDatos;
                dgvUsuariosFirma.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        /// <summary>
        /// First lists users of the sender's own department who have no row in
        /// tb_SolicitudTemporalEstado for this request, each with a constant PENDIENTE state. When
        /// the sender's department id is 0 or that search returns nothing, it falls back to the
        /// document's department minus the sender's department and tells the user to go to
        /// management.
        /// </summary>
        private void CargarUsuariosAutorizacionS(string IDOrdenC)
        {
            SqlConnection objConexion;
            DataTable objDatos = null;
            int idDeptEncontrar = 0;
            string camposQ = "", tablaQuery = "", camposTypeQ="";
            objConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            idDeptEncontrar = objFunciones.getSelectQueryId("tb_USUARIO", "IDDepartamento", "IDUsuario = " + IDUsuarioFirma, objConexion);
            if (idDeptEncontrar != 0)
            {
                tablaQuery = "(SELECT * FROM tb_USUARIO WHERE IDUsuario NOT IN(SELECT IDUsuario FROM [tb_SolicitudTemporalEstado] WHERE [IDSolicitudTemporal] = " + IDOrdenC + ")) u";
                camposQ = @"IDUsuario,NOMBRE + ' ' + APELLIDO AS Nombre,USUARIO,'PENDIENTE' AS ESTADO";
                camposTypeQ = "IDDepartamento = " + departamentoUsuario + "";
                objDatos = objFunciones.getSelectQueryBusquedaGrid(tablaQuery, camposQ, camposTypeQ, objConexion);
            }
            if (objDatos == null || objDatos.Rows.Count == 0)
            {
                banderaNF = true;
                string condicionQ = @"u.IDUsuario IS NOT NULL";
                int IDUsuarioEncontrado = objFunciones.getSelectQueryInt("tb_USUARIO", "IDUsuario", "IDUsuario = " + IDUsuarioFirma, objConexion);
                // The fallback is empty when the document's department equals the sender's,
                // because both conditions must hold.
                condicionQ += " AND u.IDDepartamento = " + idDepartamentoDoc + "";
                condicionQ += " AND u.IDDepartamento <> " + departamentoUsuario + "";
                objDatos = objFunciones.getSelectQueryBusquedaGrid("(SELECT * FROM tb_USUARIO WHERE IDUsuario NOT IN(SELECT IDUsuario FROM [tb_SolicitudTemporalEstado] WHERE [IDSolicitudTemporal] = " + IDOrdenC + ")) u",
                    @"IDUsuario,NOMBRE + ' ' + APELLIDO AS Nombre,USUARIO,'PENDIENTE' AS ESTADO",
                    condicionQ, objConexion);
                MessageBox.Show("Pase a dirección para notificar o autorizar esta solicitud.", "No hay Usuario en tu Departamento", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Bound even when null, which clears the grid; the designer columns remain, so
            // Columns[2] still exists.
            dgvUsuariosFirma.DataSource = objDatos;
            banderaS = true;
            dgvUsuariosFirma.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Inserts only IDUsuario and IDOrdenCompra, leaving the key column to the database, unlike
        /// agregarRegistroAutorizacion.
        /// </summary>
        private void InsertarAutorizacionOC()
        {
            SqlConnection objConexion;
            string tablaQuery = "", columnasQ="", datosQ="";
            objConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);           

            columnasQ = "IDUsuario, IDOrdenCompra";
            tablaQuery = "tb_OrdenCompraAutorizacion";
            datosQ = IDUsuarioAutorizar + "," + IDOrdenCompraAutorizar;
            objFunciones.setInsertQuery(tablaQuery, columnasQ, datosQ, objConexion);
        }

        /// <summary>
        /// Any non-null result counts as an earlier record for this user and order; only a null
        /// result from the helper means none exists.
        /// </summary>
        private bool ComprobarPermisosRepetidosOC()
        {
            SqlConnection objConexion;
            string camposQ = "";
            string tablaQuery = "";
            string sWhere = "";
            objConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            tablaQuery = "tb_OrdenCompraAutorizacion";
            camposQ = "*";
            sWhere = "IDUsuario = " + IDUsuarioAutorizar + " AND IDOrdenCompra = " + IDOrdenCompraAutorizar + "";
            DataTable objDatos = objFunciones.getSelectQueryBusquedaGrid(tablaQuery, camposQ, sWhere, objConexion);
            if (objDatos == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Same rule as ComprobarPermisosRepetidosOC, applied to tb_SolicitudTemporalEstado and
        /// IDSolicitudTemporal.
        /// </summary>
        private bool ComprobarPermisosRepetidosS()
        {
            SqlConnection objConexion;
            string camposQ = "";
            string tablaQuery = "";
            string sWhere = "";
            objConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            tablaQuery = "tb_SolicitudTemporalEstado";
            camposQ = "*";
            sWhere = "IDUsuario = " + IDUsuarioAutorizar + " AND IDSolicitudTemporal = " + IDOrdenCompraAutorizar + "";
            DataTable objDatos = objFunciones.getSelectQueryBusquedaGrid(tablaQuery, camposQ, sWhere, objConexion);
            if (objDatos == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Close raises FormClosing, which already sets the flag; the assignment after it sets it
        /// again.
        /// </summary>
        private void tsbCerrarConfiguraciones_Click(object sender, EventArgs e)
        {
            Close();
            banderaCerroV = true;
        }

        /// <summary>
        /// SMTP settings come from the first row of vw_EmpresaCorreos: column 1 host, 2 port, 3 SSL
        /// flag, 4 account and From address, 5 password, 6 logo path. Host, port, account and
        /// password must be non-empty. The result is false only when Send throws; it stays true
        /// when settings are missing and nothing is sent.
        /// </summary>
        private bool EnviarCorreo(string mailDirection, string cCMailDirection, string mailSubject,
           string mailContent, string prioridad, string IDSolicitudNotificacionCorreo)
        {
            string senderFullName = "";
            string queryQ = "", camposQ = "", sWhere = "";
            string logopath = "";
            bool envioCorreo = false;
            bool envioFinalCorreo = true;
            SqlConnection objConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            DataTable objDatos = objFunciones.getSelectQueryBusquedaGrid("vw_EmpresaUsuarioTPV", "*", "IDUsuario = " + IDUsuarioFirma, objConexion);
            // Builds the sender's display name from the first two columns of vw_EmpresaUsuarioTPV,
            // with a fixed placeholder when the user is not found.
            if (objDatos != null && objDatos.Rows.Count > 0 && !objDatos.Rows[0][0].ToString().Equals(""))
            {
                senderFullName = objDatos.Rows[0][0].ToString() + "  " + objDatos.Rows[0][1].ToString() + " ";
            }
            else
            {
                senderFullName = "Usuario No Encontrado";
            }
            sWhere = "";
            queryQ = "vw_EmpresaCorreos";
            camposQ = "*";
            objDatos = objFunciones.getSelectQueryBusquedaGrid(queryQ, camposQ, sWhere, objConexion);
            if (objDatos != null && objDatos.Rows.Count > 0)
            {
                if (!objDatos.Rows[0][1].ToString().Equals("") && !objDatos.Rows[0][2].ToString().Equals("") &&
                    !objDatos.Rows[0][4].ToString().Equals("") && !objDatos.Rows[0][5].ToString().Equals(""))
                {
                     // The SMTP account is also the address logged as the sender for each
                     // notification.
                     string remitente = objDatos.Rows[0][4].ToString();
                     envioCorreo = true;
                    MailMessage objMail = new MailMessage();

                    // Both lists are split on ';' and blank pieces are skipped, so a trailing
                    // separator adds no recipient.
                    string[] arregloCorreoPara = mailDirection.Trim().Split(';');
                    foreach (string correo in arregloCorreoPara)
                    {
                        if (correo.Trim().Length > 0)
                            objMail.To.Add(new System.Net.Mail.MailAddress(correo));
                    }
                    string[] arregloCorreoCP = cCMailDirection.Trim().Split(';');
                    foreach (string correoCP in arregloCorreoCP)
                    {
                        if (correoCP.Trim().Length > 0)
                            objMail.CC.Add(new System.Net.Mail.MailAddress(correoCP));
                    }
                    objMail.From = new System.Net.Mail.MailAddress(objDatos.Rows[0][4].ToString());
                    objMail.Subject = mailSubject;
                    // With an existing logo file, the HTML plus an inline image referenced by
                    // cid:imgLogo goes into an AlternateView and Body stays unset; otherwise the
                    // HTML is the plain Body.
                    if ((objDatos.Rows[0][6].ToString().Trim().Length > 0) && (File.Exists(objDatos.Rows[0][6].ToString())))
                    {
                        logopath = mailContent + @"<p align='center'><img src='cid:imgLogo'</p>";
                        AlternateView objLogoAV = AlternateView.CreateAlternateViewFromString(logopath, Encoding.UTF8, @"text/html");
                        LinkedResource objLogoLinkedResource = new LinkedResource(objDatos.Rows[0][6].ToString(), @"image/png");
                        objLogoLinkedResource.ContentId = "imgLogo";
                        objLogoAV.LinkedResources.Add(objLogoLinkedResource);
                        objMail.AlternateViews.Add(objLogoAV);
                    }
                    else
                    {
                        objMail.Body = mailContent;
                    }
                    objMail.IsBodyHtml = true;

                    /*
                     * Importancia del mensaje de correo
                     */
                    if (prioridad.Equals("Alta"))
                    {
                        objMail.Priority = MailPriority.High;
                    }
                    else if (prioridad.Equals("Media"))
                    {
                        objMail.Priority = MailPriority.Normal;
                    }
                    else if (prioridad.Equals("Baja"))
                    {
                        objMail.Priority = MailPriority.Low;
                    }
                    else
                    {
                        objMail.Priority = MailPriority.Normal;
                    }

                    SmtpClient smtp = new SmtpClient();
                    smtp.Host = objDatos.Rows[0][1].ToString();
                    // Convert.ToInt32 throws for non-numeric port text, and this happens before
                    // the try block around Send.
                    smtp.Port = Convert.ToInt32(objDatos.Rows[0][2].ToString());

                    // "1" or "True" turns SSL on and "" or "False" turns it off; any other text
                    // keeps SmtpClient's default.
                    if (objDatos.Rows[0][3].ToString().Equals(("1")) || objDatos.Rows[0][3].ToString().Equals("True"))
                    {
                        smtp.EnableSsl = true;
                    }
                    else if (objDatos.Rows[0][3].ToString().Equals("") || objDatos.Rows[0][3].ToString().Equals("False"))
                    {
                        smtp.EnableSsl = false;
                    }

                    smtp.UseDefaultCredentials = false;
                    smtp.Credentials = new NetworkCredential(objDatos.Rows[0][4].ToString(), objDatos.Rows[0][5].ToString());
                    // ServicePointManager is process-wide, so this TLS 1.2 setting also applies to
                    // later connections made anywhere in the application.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    try
                    {
                        smtp.Send(objMail);
                        // The message is disposed only after a successful send.
                        objMail.Dispose();
                        MessageBox.Show("Correo enviado correctamente.",
                            "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        envioFinalCorreo = true;
                        // Only To addresses are logged, not CC addresses, each with the sending
                        // user and the SMTP account.
                        string[] arregloM = mailDirection.Trim().Split(';');                    
                        foreach (string emailRemitente in arregloM)
                        {
                            if (emailRemitente.Trim().Length > 0)
                            {
                                INSERT_Notificaciones(IDSolicitudNotificacionCorreo,IDUsuarioFirma, emailRemitente, remitente);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Reports the exception message and returns false, which makes
                        // EnviarNotificacion set the flag to 'NO'.
                        envioFinalCorreo = false;
                        MessageBox.Show("Ups se ha producido un error: " + ex.Message, "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    envioCorreo = false;
                }
            }
            else
            {
                envioCorreo = false;
            }
            // Shown when settings are incomplete; the method still returns true in that case.
            if (!envioCorreo)
            {
                MessageBox.Show("No se ha encontrado un correo para poder enviar el correo a las personas.", "Mensaje del Sistema",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return envioFinalCorreo;
        }

        /// <summary>
        /// Clears the typed credentials whenever the selection changes, so text typed for one user
        /// is not checked against another user.
        /// </summary>
        private void dgvUsuariosFirma_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if(dgvUsuariosFirma.Rows.Count > 0)
            {
                txtUsuario.Text = "";
                txtFirma.Text = "";
                IDUsuarioAutorizar = "";
                IDUsuarioAutorizar = dgvUsuariosFirma.Rows[dgvUsuariosFirma.SelectedCells[0].RowIndex].Cells[1].Value.ToString();
            }
        }

        /// <summary>
        /// IDUsuarioFirma must match a tb_USUARIO row, since row 0 of the result is indexed
        /// directly during Load.
        /// </summary>
        private void SeleccionarDepartamento()
        {
            SqlConnection objConexion;
            DataTable objDatos;
            string camposQ = "", tablaQuery = "", sWhere = "";
            objConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            tablaQuery = "tb_USUARIO";
            camposQ = "IDDepartamento";
            sWhere = "IDUsuario = " + IDUsuarioFirma + "";
            objDatos = objFunciones.getSelectQueryBusquedaGrid(tablaQuery, camposQ, sWhere, objConexion);
            departamentoUsuario = objDatos.Rows[0][0].ToString();
        }

        /// <summary>
        /// Behaves like a click followed by Remitir, enlarging the form to 430 high when the row
        /// has a user id.
        /// </summary>
        private void dgvUsuariosFirma_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvUsuariosFirma.Rows.Count > 0)
            {
                txtUsuario.Text = "";
                txtFirma.Text = "";
                IDUsuarioAutorizar = "";
                IDUsuarioAutorizar = dgvUsuariosFirma.Rows[dgvUsuariosFirma.SelectedCells[0].RowIndex].Cells[1].Value.ToString();
                if (IDUsuarioAutorizar.Trim().Length > 0)
                {
                    Size = new Size(454, 430);
                }
                else
                {
                    MessageBox.Show("Selecciona un usuario.", "Remitir Orden de Compra", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Covers every way of closing, including the title bar button and Close calls from the
        /// authorize paths.
        /// </summary>
        private void FrmFirmaAutoriza_FormClosing(object sender, FormClosingEventArgs e)
        {
            banderaCerroV = true;
        }

        /// <summary>
        /// Funcion que retorna el asunto del correo armado segun la configuracion de notificaciones
        /// </summary>
        private string SELECT_ConfiguracionNotificacion()
        {
            // Reads the first row of tb_ConfiguracionNotificacion and feeds its pairs
            // (Asunto1,Texto1), (Asunto2,Texto2), (Asunto3,Texto3) and (ColorHeader,LogoTitulo) to
            // SELECT_OrdenAsuntoNotificacion. A ";" is added before every part after the first
            // non-empty one. Example: Asunto1 "Solicitud" with solicitud "55", Asunto2 "Prioridad"
            // with "Alta", and Asunto3 empty give "Solicitud: 55;Alta;", and the fourth empty pair
            // adds one more ";".
            SqlConnection ObjConexion = null;
            StringBuilder sbMsg = new StringBuilder();
            DataTable dtTabla = new DataTable();
            string asunto1 = "";
            string texto1 = "";
            string asunto2 = "";
            string texto2 = "";
            string asunto3 = "";
            string texto3 = "";
            string colorHeader = "";
            string logoTitulo = "";
            string asuntoMail = "";
            sbMsg.Clear();
            try
            {
                sbMsg.AppendLine("SELECT");
                sbMsg.AppendLine("Asunto1");
                sbMsg.AppendLine(",Asunto2");
                sbMsg.AppendLine(",Asunto3");
                sbMsg.AppendLine(",ColorHeader");
                sbMsg.AppendLine(",Texto1");
                sbMsg.AppendLine(",Texto2");
                sbMsg.AppendLine(",Texto3");
                sbMsg.AppendLine(",LogoTitulo");
                sbMsg.AppendLine("FROM");
                sbMsg.AppendLine("tb_ConfiguracionNotificacion");

                ObjConexion = new SqlConnection();
                ObjConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                // The query runs only on an open connection; otherwise the subject stays empty.
                if (ObjConexion != null && ObjConexion.State == System.Data.ConnectionState.Open)
                {
                    dtTabla = objFunciones.getSelectQueryBusquedaGrid(sbMsg.ToString(), ObjConexion);

                    if (dtTabla != null && dtTabla.Rows.Count > 0)
                    {
                        // Indexes follow the SELECT order, so Texto1 is column 4 and not column 1.
                        asunto1 = dtTabla.Rows[0][0].ToString();
                        asunto2 = dtTabla.Rows[0][1].ToString();
                        asunto3 = dtTabla.Rows[0][2].ToString();
                        colorHeader = dtTabla.Rows[0][3].ToString();
                        texto1 = dtTabla.Rows[0][4].ToString();
                        texto2 = dtTabla.Rows[0][5].ToString();
                        texto3 = dtTabla.Rows[0][6].ToString();
                        logoTitulo = dtTabla.Rows[0][7].ToString();

                        asuntoMail = SELECT_OrdenAsuntoNotificacion(asunto1, texto1);
                        asuntoMail += asuntoMail != "" ? ";" + SELECT_OrdenAsuntoNotificacion(asunto2, texto2) : SELECT_OrdenAsuntoNotificacion(asunto2, texto2);
                        asuntoMail += asuntoMail != "" ? ";" + SELECT_OrdenAsuntoNotificacion(asunto3, texto3) : SELECT_OrdenAsuntoNotificacion(asunto3, texto3);
                        asuntoMail += asuntoMail != "" ? ";" + SELECT_OrdenAsuntoNotificacion(colorHeader, logoTitulo) : SELECT_OrdenAsuntoNotificacion(colorHeader, logoTitulo);
                    }
                }
            }
            catch (Exception ex)
            {
                // The whole exception text is shown, and whatever subject was built so far,
                // usually empty, is returned.
                MessageBox.Show(string.Format("Error al cargar la Configuracion {0}", ex), "Configuracion de Notificacion", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the connection on success and on failure.
                if (ObjConexion != null && ObjConexion.State == System.Data.ConnectionState.Open)
                {
                    ObjConexion.Close();
                }
            }
            return asuntoMail;
        }

        /// <summary>
        /// Metodo que selecciona el valor a agregar en el asunto del correo enviado
        /// </summary>
        /// <param name="opcion">Opcion seleccionada para adjuntar en el Asunto del mensaje</param>
        private string SELECT_OrdenAsuntoNotificacion(string opcion, string texto)
        {
            // Maps a configured option name to subject text: "IDSolicitud" returns texto itself,
            // "Prioridad" returns the priority, "Solicitud" returns "Solicitud: " plus the number,
            // and "Proyecto" gives for example "ProyectoP01 : ". An unknown or empty name, or an
            // empty source value, returns "".
            string textoDevuelto = "";
            try
            {
                switch (opcion)
                {
                    case "":
                        break;
                    case "IDSolicitud":
                        if (texto.Trim().Length > 0)
                        {
                            textoDevuelto = texto;
                        }
                        break;
                    case "Prioridad":
                        if (prioridad.Trim().Length > 0)
                        {
                            textoDevuelto = prioridad;
                        }
                        break;
                    case "Solicitud":
                        if (solicitud.Trim().Length > 0)
                        {
                            textoDevuelto = "Solicitud: " + solicitud;
                        }
                        break;
                    case "Proyecto":
                        if (codProyecto.Trim().Length > 0)
                        {
                            textoDevuelto = "Proyecto" + codProyecto + " : ";
                        }
                        break;
                }
            }
            catch(Exception)
            {

            }           
            return textoDevuelto;
        }

        /// <summary>
        /// Metodo que ingresa los registros del correo enviado para poder ser vistos en la bandeja de submenu notificaciones
        /// </summary>
        /// <param name="IDSolicitud">Variable del ID de la solicitud para ver en la bandeja</param>
        /// <param name="IDUsuario">Variable del ID de usuario que envia la solicitud y se veran las notificaciones</param>
        public void INSERT_Notificaciones(string IDSolicitud, string IDUsuario, string correoElectronico, string correoElectronicoSalida)
        {
            // Builds an EXEC of SP_InsertarNotificaciones with twelve arguments: the two texts
            // chosen from tipoDocumentoNotificacion, five NULLs, then the request id, user id,
            // current time, recipient and sender address. Single quotes in the last four string
            // arguments are doubled.
            StringBuilder sbMsg = new StringBuilder();
            ClsMetodos objMetodos = new ClsMetodos();
            SqlConnection ObjConexion = new SqlConnection();
            DataTable dtTabla = new DataTable();

            try
            {
                if (empresa.Trim().Length > 0)
                {
                    ObjConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    if (ObjConexion != null && ObjConexion.State == System.Data.ConnectionState.Open)
                    {
                        string enviadoPor = "";
                        string tipoSolicitud = "";
                        switch (tipoDocumentoNotificacion)
                        {
                            case "Orden de Compra":
                                enviadoPor = "usuarios de Compra";
                                tipoSolicitud = "enviada a usuarios de Compra.";
                                break;
                            case "Orden de Compra Notificada":
                                enviadoPor = "usuarios de Compra";
                                tipoSolicitud = "notificada a usuarios de Compra.";
                                break;
                            case "Solicitud":
                                enviadoPor = "usuarios de Gestión de Compra";
                                tipoSolicitud = "enviada a usuarios de Gestión de Compra.";
                                break;
                        }
                        sbMsg.AppendLine("EXEC [SP_InsertarNotificaciones] '" + enviadoPor + "'");
                        sbMsg.AppendLine(",'" + tipoSolicitud + "'");
                        sbMsg.AppendLine(",NULL");
                        sbMsg.AppendLine(",NULL");
                        sbMsg.AppendLine(",NULL");
                        sbMsg.AppendLine(",NULL");
                        sbMsg.AppendLine(",NULL");
                        sbMsg.AppendLine(",'" + (IDSolicitud ?? "").Replace("'", "''") + "'");
                        sbMsg.AppendLine(",'" + (IDUsuario ?? "").Replace("'", "''") + "'");
                        // An empty formatoFecha makes DateTime.ToString use the general "G"
                        // pattern of the current culture.
                        sbMsg.AppendLine(",'" + DateTime.Now.ToString(formatoFecha) + "'");
                        sbMsg.AppendLine(",'" + (correoElectronico ?? "").Replace("'", "''") + "'");
                        sbMsg.AppendLine(",'" + (correoElectronicoSalida ?? "").Replace("'", "''") + "'");

                        // The connection is closed only after a successful call; exceptions are
                        // reported by the catch below.
                        objFunciones.setInsertQuery(sbMsg.ToString(), ObjConexion);
                        objFuncionesConexionSQL.doCerrarConexionSQL(ObjConexion);
                    }
                    else
                    {
                        MessageBox.Show("Falta la Conexion a SQL contacte con el Administrador." + empresa, "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                else
                {
                    MessageBox.Show("Error no tiene seleccionada la empresa.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo iniciar la llamada a base de datos " + ex.Message, "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Funcion que selecciona el formato de fecha a mostrar
        /// </summary>
        public void SELECT_FormatoFecha()
        {
            // Leaves formatoFecha unchanged when empresa is blank, the connection is not open, or
            // the lookup throws, and reports each case in a message box.
            SqlConnection ObjConexion = new SqlConnection();
            try
            {
                if (empresa.Trim().Length > 0)
                {
                    ObjConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    if (ObjConexion != null && ObjConexion.State == System.Data.ConnectionState.Open)
                    {
                        formatoFecha = objFunciones.doObtenerFormatoFecha(ObjConexion);
                    }
                    else
                    {
                        MessageBox.Show("Falta la Conexion a SQL contacte con el Administrador.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                else
                {
                    MessageBox.Show("Error no tiene seleccionada la empresa.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo iniciar la llamada a base de datos " + ex.Message, "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
