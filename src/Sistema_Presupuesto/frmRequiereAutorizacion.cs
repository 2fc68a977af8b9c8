/*
 * A dialog that gets a document authorized, either by checking a user name and signature typed
 * into it or by emailing a notice through Outlook. On Load the window shrinks so the credential
 * group stays hidden until btnAutorizar expands it. button1_Click then checks the credentials
 * against the database. For the first document type, one valid user is enough. For other types,
 * the signatures required by the amount's range are compared with the authorization records stored
 * for the order. The autorizada and enviada flags are shared with FormClosing, which may send a
 * final notice and write a status; callers read the outcome through the two getters after the
 * dialog closes.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using Microsoft.Office.Interop.Outlook;

using Application = Microsoft.Office.Interop.Outlook.Application;

namespace Sistema_Presupuesto
{
    public partial class frmRequiereAutorizacion : Form
    {
        /// <summary>
        /// Set only by the request constructor; stays 0 when the form is built with the amount and
        /// order constructor.
        /// </summary>
        int solicitud;
        int categoria;
        string empresa;
        string prioridad;
        string tipoDocumento;
        /// <summary>
        /// The two flags that FormClosing reads to decide whether to send a last notice and whether
        /// to write the fallback status; both start false.
        /// </summary>
        bool autorizada;
        bool enviada;

        /// <summary>
        /// Every database method opens its own connection through objFuncionesConexionSQL and
        /// closes it before returning, so no connection outlives a single method.
        /// </summary>
        clsFuncionesConexionSQL objFuncionesConexionSQL;
        clsFunciones objFunciones;
        /// <summary>
        /// monto and idOrdenCompra are set only by the second constructor; under the first they
        /// stay 0.
        /// </summary>
        double monto;
        int idOrdenCompra;
        /// <summary>
        /// Count of authorization records for the order, refreshed in button1_Click and returned by
        /// getCantidadFirmasAutorizadas.
        /// </summary>
        int firmasAutorizadas;
        /// <summary>
        /// idDepartamento is set only by the first constructor and feeds the non-order recipient
        /// query; idDepartamentoCorreo is set only through setIdDepartamento and feeds the order
        /// recipient query.
        /// </summary>
        int idDepartamento;
        int idDepartamentoCorreo;

        /// <summary>
        /// Constructor for request-based documents; label1 keeps its designer caption.
        /// </summary>
        public frmRequiereAutorizacion(string empresa, int idSolicitud, string tipoDocumento, string prioridad, int idDepartamento)
        {

            autorizada = false;
            enviada = false;

            objFuncionesConexionSQL = new clsFuncionesConexionSQL();
            objFunciones = new clsFunciones();
            firmasAutorizadas = 0;
            this.idDepartamento = 0;
            this.idDepartamentoCorreo = 0;

            InitializeComponent();
            this.empresa = empresa;
            this.solicitud = idSolicitud;
            this.prioridad = prioridad;
            this.tipoDocumento = tipoDocumento;
            this.idDepartamento = idDepartamento;

            // Turns the document type into the category number used by getAutorizado's query; a
            // type that matches none of the three texts leaves categoria at 0.
            if (tipoDocumento == CadenasOcultas.Obtener(107268))
                categoria = 1;
            else if (tipoDocumento == CadenasOcultas.Obtener(275376))
                categoria = 2;
            else if (tipoDocumento == CadenasOcultas.Obtener(208002))
                categoria = 3;
        }

        /// <summary>
        /// Constructor for amount-based documents: it carries an amount and an order id but no
        /// request id or department.
        /// </summary>
        public frmRequiereAutorizacion(string empresa, string tipoDocumento, string prioridad, double monto, int idOrdenCompra)
        {

            autorizada = false;
            enviada = false;

            objFuncionesConexionSQL = new clsFuncionesConexionSQL();
            objFunciones = new clsFunciones();
            firmasAutorizadas = 0;
            idDepartamento = 0;
            idDepartamentoCorreo = 0;

            autorizada = false;
            InitializeComponent();
            this.empresa = empresa;
            this.prioridad = prioridad;
            this.tipoDocumento = tipoDocumento;
            this.monto = monto;
            this.idOrdenCompra = idOrdenCompra;

            // Replaces the designer caption, so it must come after InitializeComponent has created
            // label1.
            label1.Text = CadenasOcultas.Obtener(601506);

            // Same type-to-category mapping as the first constructor.
            if (tipoDocumento == CadenasOcultas.Obtener(107268))
                categoria = 1;
            else if (tipoDocumento == CadenasOcultas.Obtener(275376))
                categoria = 2;
            else if (tipoDocumento == CadenasOcultas.Obtener(208002))
                categoria = 3;
        }

        /// <summary>
        /// Despite its parameter name, this sets only idDepartamentoCorreo; it must be called
        /// before a notice is sent, including the one FormClosing may send, for the order recipient
        /// query to use it.
        /// </summary>
        public void setIdDepartamento(int idDepartamento)
        {
            this.idDepartamentoCorreo = idDepartamento;
        }

        /// <summary>
        /// doEnviarCorreo returns true whenever recipient addresses were found, even if Outlook
        /// failed, so the first message means addresses existed. enviada is set before Close
        /// because FormClosing runs inside Close and reads it.
        /// </summary>
        private void btnNotificar_Click(object sender, EventArgs e)
        {
            if (doEnviarCorreo(prioridad))
            {
                enviada = true;
                MessageBox.Show(CadenasOcultas.Obtener(601628), CadenasOcultas.Obtener(111886), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
            }
            else
            {
                enviada = false;
                MessageBox.Show(CadenasOcultas.Obtener(601700), CadenasOcultas.Obtener(111886), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
            }
        }

        /// <summary>
        /// The height of 165 set in Load cuts off groupBox1, which starts 130 pixels down; a height
        /// of 327 shows the group whole. Disabling the button prevents a second expansion while the
        /// group is open.
        /// </summary>
        private void btnAutorizar_Click(object sender, EventArgs e)
        {
            this.Size = new Size(347, 327);
            btnAutorizar.Enabled = false;
        }

        /// <summary>
        /// Reverses btnAutorizar_Click: re-enables the button and hides the credential group again.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            btnAutorizar.Enabled = true;
            this.Size = new Size(347, 165);
        }

        /// <summary>
        /// Handles the OK button of the credential group; what it checks depends on the document
        /// type.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            // Single quotes are doubled because the user name is concatenated into SQL text later.
            // The signature is compared in encrypted form, never as typed.
            string usuario = txtUsuario.Text.Replace("'", "''");
            string firma = objFunciones.Encriptar(txtFirma.Text);

            if (tipoDocumento == CadenasOcultas.Obtener(107268))
            {
                // getAutorizado returns the matching user's id, or 0 when no row matches or the
                // query fails.
                int idUsrAutorizado = getAutorizado(usuario, firma);
                if (idUsrAutorizado != 0)
                {
                    // Stores the authorizing user on the request before the second update on the
                    // same row at 320.
                    doUpdate(idUsrAutorizado);
                    autorizada = true;

                    MessageBox.Show(CadenasOcultas.Obtener(601866), CadenasOcultas.Obtener(111886), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    objFunciones.setUpdateQuery(CadenasOcultas.Obtener(124018), CadenasOcultas.Obtener(601912), CadenasOcultas.Obtener(105122) + solicitud.ToString(), conexion);
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                    Close();
                }
                else
                {
                    autorizada = false;
                    MessageBox.Show(CadenasOcultas.Obtener(601992), CadenasOcultas.Obtener(111886), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtUsuario.Text = "";
                    txtFirma.Text = "";
                }
            }
            else
            {
                // Order path. The required signature count comes from the amount ranges. The
                // recorded count is read before the credentials are checked, so the getter holds a
                // current value even when they fail.
                int firmasNecesarias = getCantidadFirmas(monto);

                SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                firmasAutorizadas = objFunciones.getSelectQueryId(CadenasOcultas.Obtener(190482), CadenasOcultas.Obtener(602040), CadenasOcultas.Obtener(602086) + idOrdenCompra.ToString(), conexion);
                objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

                // Must pass before anything is inserted; a false result leaves the order's records
                // untouched.
                bool isAutorizado = getAutorizacionOrden(usuario, firma, monto);

                if (isAutorizado)
                {
                    conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    // The user id is looked up by the same name and encrypted signature. The
                    // record is inserted before the recount at 348, so the new signature counts in
                    // the comparison below.
                    int idUsuario = objFunciones.getSelectQueryId(CadenasOcultas.Obtener(12214), CadenasOcultas.Obtener(156390), CadenasOcultas.Obtener(602132) + usuario + CadenasOcultas.Obtener(602166) + firma + CadenasOcultas.Obtener(4694), conexion);
                    agregarRegistroAutorizacion(conexion, idUsuario);

                    firmasAutorizadas = objFunciones.getSelectQueryId(CadenasOcultas.Obtener(190482), CadenasOcultas.Obtener(602040), CadenasOcultas.Obtener(602196) + idOrdenCompra.ToString(), conexion);
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

                    // Example: an amount whose range requires 2 signatures. After the first signer
                    // the count is 1 and 2 > 1, so the user is asked whether to continue. Yes
                    // clears the fields and collapses the window for another signer. No closes
                    // with autorizada false, so FormClosing may notify. After the second signer
                    // the count is 2, which is not greater, so the order is authorized.
                    if (firmasNecesarias > firmasAutorizadas)
                    {
                        autorizada = false;
                        DialogResult seguir = MessageBox.Show(CadenasOcultas.Obtener(602242), CadenasOcultas.Obtener(111886), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (seguir == DialogResult.Yes)
                        {
                            txtUsuario.Text = "";
                            txtFirma.Text = "";
                            btnAutorizar.Enabled = true;
                            this.Size = new Size(347, 165);
                        }
                        else
                            Close();
                    }
                    else
                    {
                        autorizada = true;
                        MessageBox.Show(CadenasOcultas.Obtener(602440), CadenasOcultas.Obtener(111886), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        Close();
                    }

                }
                else
                {
                    autorizada = false;
                    MessageBox.Show(CadenasOcultas.Obtener(602498), CadenasOcultas.Obtener(111886), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtUsuario.Text = "";
                    txtFirma.Text = "";
                }
            }
        }

        /// <summary>
        /// The new record id is the table's current maximum plus one. The id, order id and user id
        /// are then joined with a separator text into one value list for the insert.
        /// </summary>
        private void agregarRegistroAutorizacion(SqlConnection conexion, int idUsuario)
        {
            int idMaximo = objFunciones.doObtenerMaximo(CadenasOcultas.Obtener(190482), CadenasOcultas.Obtener(209904), conexion) + 1;
            objFunciones.setInsertQuery(CadenasOcultas.Obtener(190482), CadenasOcultas.Obtener(458034), idMaximo.ToString() + CadenasOcultas.Obtener(176216) + idOrdenCompra.ToString() + CadenasOcultas.Obtener(176216) + idUsuario.ToString(), conexion);
        }

        /// <summary>
        /// Reads every range row and keeps column 3 of each row whose bounds contain monto, both
        /// ends inclusive. If several rows match, the last one read wins. With no match, or an
        /// empty table, it returns 1. Example: ranges 0–1000 → 1 and 1000.01–5000 → 2; an amount of
        /// 1500 gives 2, and 6000 gives 1.
        /// </summary>
        private int getCantidadFirmas(double monto)
        {
            bool result = false;
            bool rangoEncontrado = false;
            int requiereFirmas = 1;
            double limiteInferior = 0;
            double limiteSuperior = 0;
            bool requiereAutorizacion = false;
            bool encontrado = false;

            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            string query = CadenasOcultas.Obtener(462296);
            SqlCommand cmd = new SqlCommand(query, conexion);
            // Expected columns: 0 lower bound, 1 upper bound, 2 flag, 3 signature count. GetDouble
            // and GetBoolean do not convert, so these columns must be SQL float and bit.
            SqlDataReader dr = cmd.ExecuteReader();

            while (dr.Read())
            {
                rangoEncontrado = true;
                limiteInferior = dr.GetDouble(0);
                limiteSuperior = dr.GetDouble(1);
                requiereAutorizacion = dr.GetBoolean(2);

                if (monto >= limiteInferior && monto <= limiteSuperior)
                {
                    encontrado = true;
                    requiereFirmas = dr.GetInt32(3);

                    if (requiereAutorizacion)
                        result = false;
                    else
                        result = true;
                }
            }

            dr.Close();
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

            if (!encontrado)
                result = false;

            if (!rangoEncontrado)
                result = true;

            return requiereFirmas;
        }

        /// <summary>
        /// Read by the caller after the dialog closes; true only after a successful authorization
        /// in button1_Click.
        /// </summary>
        public bool getEstatusAutorizacion()
        {
            return autorizada;
        }

        public int getCantidadFirmasAutorizadas()
        {
            return firmasAutorizadas;
        }

        /// <summary>
        /// Writes the authorizing user's id into the row whose key equals solicitud.
        /// </summary>
        private void doUpdate(int usrAutorizado)
        {
            string tabla = CadenasOcultas.Obtener(3630);
            string update = CadenasOcultas.Obtener(602544) + usrAutorizado.ToString();
            string where = CadenasOcultas.Obtener(500042) + solicitud.ToString();

            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            objFunciones.setUpdateQuery(tabla, update, where, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

        /// <summary>
        /// Three lookups in order. A nonzero id on the first, which ties this order to the same
        /// user and signature, makes the method return false at once. Otherwise a match on user and
        /// signature alone returns true. Failing that, a third query that also puts the amount into
        /// its condition twice decides.
        /// </summary>
        private bool getAutorizacionOrden(string usuario, string firma, double monto)
        {
            bool result = false;
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            string tabla = CadenasOcultas.Obtener(602626);
            string where = CadenasOcultas.Obtener(184608) + idOrdenCompra.ToString() + CadenasOcultas.Obtener(602876) + usuario + CadenasOcultas.Obtener(602938) + firma + CadenasOcultas.Obtener(4694);
            int resultado = objFunciones.getSelectQueryId(tabla, CadenasOcultas.Obtener(209904), where, conexion);

            if (resultado == 0)
            {
                tabla = CadenasOcultas.Obtener(603000);
                string campo = CadenasOcultas.Obtener(603252);
                where = CadenasOcultas.Obtener(603332) + usuario + CadenasOcultas.Obtener(603432) + firma + CadenasOcultas.Obtener(4694);
                int resultado1 = objFunciones.getSelectQueryId(tabla, campo, where, conexion);

                if (resultado1 != 0)
                    result = true;
                else
                {
                    tabla = CadenasOcultas.Obtener(603466);
                    campo = CadenasOcultas.Obtener(603252);
                    where = CadenasOcultas.Obtener(603924) + usuario + CadenasOcultas.Obtener(603432) + firma + CadenasOcultas.Obtener(603992) + monto.ToString() + CadenasOcultas.Obtener(604086) + monto.ToString();
                    int resultado2 = objFunciones.getSelectQueryId(tabla, campo, where, conexion);

                    if (resultado2 != 0)
                        result = true;
                }
            }

            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

            return result;
        }

        /// <summary>
        /// Filters by categoria, encrypted signature and user name, and returns the first column of
        /// the first row. It returns 0 if there is no row or if any exception occurs; the
        /// connection is closed on both paths.
        /// </summary>
        private int getAutorizado(string usuario, string firma)
        {
            int r = 0;
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            string query = CadenasOcultas.Obtener(604174) + categoria.ToString() + CadenasOcultas.Obtener(604546) + firma + CadenasOcultas.Obtener(604604) + usuario + CadenasOcultas.Obtener(4694);
            try
            {
                SqlCommand cmd = new SqlCommand(query, conexion);
                SqlDataReader dr = cmd.ExecuteReader();

                if (dr.Read())
                    r = dr.GetInt32(0);
            }
            catch (System.Exception ex)
            {
                Debug.WriteLine(ex);
                objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                return r;
            }

            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            return r;
        }

        /// <summary>
        /// Starts collapsed so only the caption and the two action buttons show.
        /// </summary>
        private void frmRequiereAutorizacion_Load(object sender, EventArgs e)
        {
            this.Size = new Size(347, 165);
        }

        /// <summary>
        /// The subject is the document type plus the priority. The body is a fixed opening, then
        /// either the request id or the order's required count and signer names, then a fixed
        /// closing. With no recipients it returns false without sending or writing any status.
        /// Otherwise it returns true whatever the send result was.
        /// </summary>
        private bool doEnviarCorreo(string prioridad)
        {

            string correos = getCorreos();
            string asunto = tipoDocumento + CadenasOcultas.Obtener(604668) + prioridad;
            bool result = false;

            string mensaje = CadenasOcultas.Obtener(604724);

            if (tipoDocumento == CadenasOcultas.Obtener(107268))
                mensaje += CadenasOcultas.Obtener(604856) + tipoDocumento + CadenasOcultas.Obtener(604910) + solicitud.ToString() + CadenasOcultas.Obtener(604940);
            else
            {
                SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                // Reads the order's required signature count and the names of users already on
                // record, for the order body.
                int cantFirmasRequeridas = objFunciones.getSelectQueryId(CadenasOcultas.Obtener(5780), CadenasOcultas.Obtener(103780), CadenasOcultas.Obtener(247292) + idOrdenCompra.ToString(), conexion);
                string firmasAutorizadasNombres = objFunciones.getSelectQueryString(CadenasOcultas.Obtener(605000), CadenasOcultas.Obtener(605194), CadenasOcultas.Obtener(605230) + idOrdenCompra.ToString(), conexion);
                mensaje += CadenasOcultas.Obtener(605286) + tipoDocumento + CadenasOcultas.Obtener(605348) + cantFirmasRequeridas.ToString() + CadenasOcultas.Obtener(605402) + firmasAutorizadasNombres + CadenasOcultas.Obtener(604940);
            }

            mensaje += CadenasOcultas.Obtener(605436);

            if (correos != "")
            {
                result = SendEmailWithOutlook(correos, asunto, mensaje, prioridad);
                // Only the first and third document types get a status write after sending, with
                // one value for success and another for failure; other types get none.
                if (tipoDocumento == CadenasOcultas.Obtener(107268) && result)
                {
                    SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    objFunciones.setUpdateQuery(CadenasOcultas.Obtener(124018), CadenasOcultas.Obtener(211634), CadenasOcultas.Obtener(105122) + solicitud.ToString(), conexion);
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                }

                if (tipoDocumento == CadenasOcultas.Obtener(107268) && !result)
                {
                    SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    objFunciones.setUpdateQuery(CadenasOcultas.Obtener(124018), CadenasOcultas.Obtener(211718), CadenasOcultas.Obtener(105122) + solicitud.ToString(), conexion);
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                }

                if (tipoDocumento == CadenasOcultas.Obtener(208002) && result)
                {
                    SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    objFunciones.setUpdateQuery(CadenasOcultas.Obtener(5780), CadenasOcultas.Obtener(211634), CadenasOcultas.Obtener(6254) + idOrdenCompra.ToString(), conexion);
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                }

                if (tipoDocumento == CadenasOcultas.Obtener(208002) && !result)
                {
                    SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    objFunciones.setUpdateQuery(CadenasOcultas.Obtener(5780), CadenasOcultas.Obtener(605546), CadenasOcultas.Obtener(6254) + idOrdenCompra.ToString(), conexion);
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                }

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Two department ids are looked up by fixed conditions. The order query combines them with
        /// the order id, idDepartamentoCorreo and the amount; any other type uses idDepartamento
        /// alone. Non-null first-column values are joined with a separator: rows A, NULL, B give A,
        /// separator, B. On an exception, whatever was collected so far is returned.
        /// </summary>
        private string getCorreos()
        {
            string correos = "";

            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            int idContabilidad = objFunciones.getSelectQueryId(CadenasOcultas.Obtener(26036), CadenasOcultas.Obtener(169056), CadenasOcultas.Obtener(534310), conexion);
            int idMantenimiento = objFunciones.getSelectQueryId(CadenasOcultas.Obtener(26036), CadenasOcultas.Obtener(169056), CadenasOcultas.Obtener(534390), conexion);

            string selectQuery = "";
            if (tipoDocumento == CadenasOcultas.Obtener(208002))
                selectQuery = CadenasOcultas.Obtener(605638) + idOrdenCompra.ToString() + CadenasOcultas.Obtener(606304) + idDepartamentoCorreo.ToString() + CadenasOcultas.Obtener(535784) + idContabilidad.ToString() + CadenasOcultas.Obtener(606962) + idMantenimiento.ToString() + CadenasOcultas.Obtener(607040) + monto.ToString() + CadenasOcultas.Obtener(458614) + monto.ToString() + CadenasOcultas.Obtener(607090) + idOrdenCompra.ToString() + CadenasOcultas.Obtener(536196);
            else
                selectQuery = CadenasOcultas.Obtener(607386) + idDepartamento.ToString();

            try
            {
                SqlCommand cmd = new SqlCommand(selectQuery, conexion);
                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    if (!(dr[0] == DBNull.Value))
                    {
                        if (correos == "")
                            correos = dr.GetString(0);
                        else
                            correos = correos + CadenasOcultas.Obtener(536204) + dr.GetString(0);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Debug.WriteLine(ex);
                objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                return correos;
            }

            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            return correos;
        }

        /// <summary>
        /// Static, so it can be used without a form instance. It drives a local Outlook instance
        /// through COM interop and returns false on any exception. Importance is set only for three
        /// priority texts; any other priority leaves Outlook's default.
        /// </summary>
        public static bool SendEmailWithOutlook(string mailDirection, string mailSubject, string mailContent, string prioridad)
        {
            try
            {
                Application outlookApp = new Application();
                NameSpace outlookNs = outlookApp.GetNamespace(CadenasOcultas.Obtener(194994));
                var outlookMapFolder = outlookNs.GetDefaultFolder(OlDefaultFolders.olFolderInbox);
                MailItem outlookMailItem = (MailItem)outlookApp.CreateItem(OlItemType.olMailItem);
                outlookMailItem.Subject = mailSubject;
                outlookMailItem.HTMLBody = mailContent;
                outlookMailItem.To = mailDirection;

                if (prioridad == CadenasOcultas.Obtener(194624))
                    outlookMailItem.Importance = OlImportance.olImportanceHigh;
                else if (prioridad == CadenasOcultas.Obtener(194636))
                    outlookMailItem.Importance = OlImportance.olImportanceNormal;
                else if (prioridad == CadenasOcultas.Obtener(110734))
                    outlookMailItem.Importance = OlImportance.olImportanceLow;

                outlookMailItem.Send();
            }
            catch (System.Exception)
            {
                return false;
            }
            finally
            {
            }

            return true;
        }

        /// <summary>
        /// Runs on every close: the window's close box and each Close() in the handlers. Only the
        /// priority that SendEmailWithOutlook maps to high importance triggers an automatic notice,
        /// and only if nothing was authorized or sent yet. enviada then takes doEnviarCorreo's
        /// result, which is true whenever recipients were found.
        /// </summary>
        private void frmRequiereAutorizacion_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!autorizada)
                if (prioridad == CadenasOcultas.Obtener(194624))
                    if (!enviada)
                        enviada = doEnviarCorreo(prioridad);

            // For the first and third document types, a document that was neither sent nor
            // authorized gets a fallback status on its request or order row; for example, closing
            // without authorizing at normal priority, or at high priority when no recipients are
            // found.
            if (tipoDocumento == CadenasOcultas.Obtener(107268))
            {
                if (!enviada && !autorizada)
                {
                    SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    objFunciones.setUpdateQuery(CadenasOcultas.Obtener(124018), CadenasOcultas.Obtener(607598), CadenasOcultas.Obtener(105122) + solicitud.ToString(), conexion);
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                }
            }

            if (tipoDocumento == CadenasOcultas.Obtener(208002))
            {
                if (!enviada && !autorizada)
                {
                    SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    objFunciones.setUpdateQuery(CadenasOcultas.Obtener(5780), CadenasOcultas.Obtener(607672), CadenasOcultas.Obtener(6254) + idOrdenCompra.ToString(), conexion);
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                }
            }
        }
    }
}
