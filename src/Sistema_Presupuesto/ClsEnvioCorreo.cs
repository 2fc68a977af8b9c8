/*
 * Builds and sends an HTML notification mail about a document as soon as an instance is
 * constructed. The constructor stores the caller's values and then runs the dispatcher. The
 * dispatcher picks one composer from the document kind and process code. Each composer fills the
 * shared address, copy, subject and body fields from stored procedures or from a recipient dialog,
 * and returns whether a mail is ready. Only then does the dispatcher hand those fields to the
 * sender, which reads the SMTP settings and sender account from the database, assembles the
 * message and reports the outcome with message boxes; all queries run on the connection passed in,
 * which the class never opens or closes.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.Net.Mail;
using System.IO;

namespace Sistema_Presupuesto
{
    /// <summary>
    /// All work starts in the constructor and there is no public method, so one instance serves
    /// exactly one notification.
    /// </summary>
    class ClsEnvioCorreo
    {
        private clsFuncionesConexionSQL objFunConSQL;
        private clsFunciones objFun;
        /// <summary>
        /// Caller-owned connection shared by every query in the class.
        /// </summary>
        private SqlConnection conEnvCorreo;
        FrmCorreosEnvio ventCorreosEnvio;

        private int tipoDoc, tipoProc, idUsuario, idDoc, prioridad;
        /// <summary>
        /// Shared between the composers and the sender. mailDirection and mailCC may each hold
        /// several addresses separated by semicolons. sysFormat holds the culture's short date
        /// pattern that is passed to the stored procedures.
        /// </summary>
        private String observacion, sysFormat, mailDirection, mailCC, mailSubject, mailContent, tipoDocumento, prioridadMail, archivo, empresa;
        /// <summary>
        /// The optional empresa defaults to empty and is read only by the contract-report path,
        /// both as dialog input and in the body text.
        /// </summary>
        public ClsEnvioCorreo(int tipoDoc, int tipoProc, int idUsuario, int idDoc, int prioridad, String observacion, String archivo, SqlConnection conEnvCorreo, String empresa = "")
        {
            objFunConSQL = new clsFuncionesConexionSQL();
            objFun = new clsFunciones();

            // These defaults matter for fields that are not passed in, such as mailCC, which must
            // stay non-null because the sender calls Contains on it.
            this.observacion = "";
            sysFormat = "";
            mailDirection = "";
            mailCC = "";
            mailSubject = "";
            mailContent = "";
            tipoDocumento = "";
            prioridadMail = "";
            this.archivo = "";
            this.empresa = "";

            this.tipoDoc = tipoDoc;
            this.tipoProc = tipoProc;
            this.idUsuario = idUsuario;
            this.idDoc = idDoc;
            this.prioridad = prioridad;
            this.observacion = observacion;
            this.conEnvCorreo = conEnvCorreo;
            this.archivo = archivo;
            this.empresa = empresa;

            // Maps 0 to Normal, 1 to Baja, 2 to Alta and 3 to Urgente as a label; any other value
            // leaves the label empty. The sender maps the same number to MailPriority on its own.
            if (prioridad == 0)
            {
                prioridadMail = "Normal";
            }
            else if (prioridad == 1)
            {
                prioridadMail = "Baja";
            }
            else if (prioridad == 2)
            {
                prioridadMail = "Alta";
            }
            else if (prioridad == 3)
            {
                prioridadMail = "Urgente";
            }

            // Read from the current culture, so the pattern sent to the stored procedures (for
            // example dd/MM/yyyy) follows the machine's regional settings.
            sysFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            // Runs last because the composers and the sender read the fields set above.
            // Constructing the object is therefore what sends the mail, and it may show dialogs.
            procesoEnvio();

        }

        /// <summary>
        /// Chooses the composer from tipoDoc and tipoProc. Only purchase orders with process 2, 3
        /// or 4, and document kind 4, build a mail. Every other combination, including invoices and
        /// requisitions, leaves llenoCorreo false, so nothing is sent and no message appears.
        /// </summary>
        private void procesoEnvio()
        {
            Boolean llenoCorreo = false;
            if (tipoDoc == 1)
            {
                tipoDocumento = "Facturas";

                if (tipoProc == 1) {} //ingreso
                else {} //modificación
            }
            else if (tipoDoc == 2) { 
                tipoDocumento = "Requisiciones";
                

                if (tipoProc == 1) {} //ingreso
                else {} //modificación
            }
            else if (tipoDoc == 3)
            {
                tipoDocumento = "Ordenes de compra";
                

                if (tipoProc == 1) {} //ingreso
                else if (tipoProc == 2) //rechazo
                {
                    llenoCorreo = formarCorreoConfirmarRechazoOC();
                }
                else if (tipoProc == 3) //reactivación
                {
                    // Overrides the label set above, so a reactivated purchase order is titled as
                    // a requisition in the subject.
                    tipoDocumento = "Requisiciones";
                    llenoCorreo = formarCorreoConfirmarReactivacionOC();
                }
                else if (tipoProc == 4) //seguimiento
                {
                    llenoCorreo = formarCorreoSeguimientoOC();
                }
                
            }
            else if (tipoDoc == 4)
            {

                tipoDocumento = "Informe de Contratos";
                
                // Recipients for this kind come from a dialog rather than a query, and the user
                // can cancel it.
                llenoCorreo = formarCorreoExistencia();
            }
            

            // The sender's return value is not read; its outcome reaches the user only through its
            // message boxes.
            if (llenoCorreo == true)
            {
                enviarCorreo(mailDirection, mailSubject, mailContent, prioridad, mailCC);
            }
        }

        /// <summary>
        /// Builds the rejection notice from the stored procedure's result, filled by position into
        /// eight slots. Slot 0 goes to the subject number and the user part of the body, slots 1 to
        /// 6 go into the body, and slot 7 is the recipient. Returns false, after a message, when
        /// the helper reports failure or the recipient is empty.
        /// </summary>
        private Boolean formarCorreoConfirmarRechazoOC()
        {
            String tipo = "";
            String numero = "";
            String[] datosCorreo = new String[8];

            tipo = idUsuario.ToString();
            numero = idDoc.ToString();

            // With the pattern dd/MM/yyyy, idUsuario 5 and idDoc 120, the command text is execute
            // estrConfEnvCorreos 'dd/MM/yyyy', 5, 120, '2'. The ids are integers, so they are not
            // quoted.
            if (objFun.getSelectQueryStringArray("estrConfEnvCorreos", "execute " +
                "estrConfEnvCorreos '" + sysFormat + "'" + ", " + tipo +
                ", " + numero + ", '2'", "tEditOF2OC" + numero, conEnvCorreo, ref datosCorreo))
            {
                mailDirection = datosCorreo[7];
                mailSubject = tipoDocumento + " (rechazada) No. " + datosCorreo[0];
                // The font tag is left open here; the sender closes it only when a logo is
                // embedded.
                mailContent = "<font face='calibri' color='black'>El usuario " + datosCorreo[0] + " de la empresa " +
                    datosCorreo[1] + " desea rechazar lo siguiente:<br> <b><br>" + datosCorreo[2] + "<br>"
                    + datosCorreo[3] + "</b><br>Observación: " + observacion + "<br>" + datosCorreo[4] + "<br> "
                    + datosCorreo[5] + "<br>" + datosCorreo[6];

                //si no hay correo del empleado
                if (datosCorreo[7] != null)
                {
                    // This check runs after the shared fields are filled, so they keep the built
                    // values even when false is returned.
                    if (datosCorreo[7].Equals(""))
                    {
                        MessageBox.Show("No se envio correo",
                                        "Sistema Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;

                    }
                }


            }

            //error en consulta
            else
            {
                MessageBox.Show("No se envio correo",
                                "Sistema Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            return true;

        }
        /// <summary>
        /// Uses the same query, process argument '2' and slot layout as the rejection composer;
        /// only the subject tag (activada) and the body wording differ.
        /// </summary>
        private Boolean formarCorreoConfirmarReactivacionOC()
        {
            String tipo = "";
            String numero = "";
            String[] datosCorreo = new String[8];

            tipo = idUsuario.ToString();
            numero = idDoc.ToString();

            if (objFun.getSelectQueryStringArray("estrConfEnvCorreos", "execute " +
                    "estrConfEnvCorreos '" + sysFormat + "'" + ", " + tipo +
                    ", " + numero + ", '2'", "tEditOF2OC" + numero, conEnvCorreo, ref datosCorreo))
            {
                mailDirection = datosCorreo[7];
                mailSubject = tipoDocumento + " (activada) No. " + datosCorreo[0];
                mailContent = "<font face='calibri' color='black'>El usuario " + datosCorreo[0] + " de la empresa " +
                        datosCorreo[1] + " activa lo siguiente para que sea usado en los diferentes procesos del ERP<br> <b><br>"
                        + datosCorreo[2] + "<br>" + datosCorreo[3] + "</b><br>Observación: " + observacion + "<br>" +
                        datosCorreo[4] + "<br> " + datosCorreo[5] + "<br>" + datosCorreo[6];

                //si no hay correo del empleado
                if (datosCorreo[7] != null)
                {
                    if (datosCorreo[7].Equals(""))
                    {
                        MessageBox.Show("No se envio correo",
                                        "Sistema Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;

                    }
                }
            }
            //error en consulta
            else
            {
                MessageBox.Show("No se envio correo",
                                "Sistema Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;



        }
        /// <summary>
        /// Follow-up notice. The document data comes from estrConfEnvCorreosOC3, keyed by the user
        /// id with process '3', and fills five slots that all go into the body. The recipient comes
        /// from a separate procedure rather than from the array.
        /// </summary>
        private Boolean formarCorreoSeguimientoOC()
        {
            String tipo = "";
            String numero = "";
            String[] datosCorreo = new String[5];

            tipo = idUsuario.ToString();
            numero = idDoc.ToString();

            if (objFun.getSelectQueryStringArray("estrConfEnvCorreosOC3", "execute " +
                "estrConfEnvCorreosOC3" +
                " " + tipo +
                ",'3'", "tEditOF2OC" + numero, conEnvCorreo, ref datosCorreo))
            {
                String firma = "";
                firma = "AC";
                // A second round trip on the same connection; this result alone decides whether
                // the mail can be sent.
                mailDirection = objFun.getSelectQueryString("estrConfEnvCorreosOC2", "execute " +
                "estrConfEnvCorreosOC2", "tEditOF2OC" + numero, conEnvCorreo);
                // With tipoDocumento Ordenes de compra, idDoc 120 and slot 0 equal to X, the
                // subject reads Ordenes de compra No. 120 (AC) para seguimiento X.
                mailSubject = tipoDocumento + " No. " + numero + " (" + firma + ") para seguimiento " + datosCorreo[0];
                mailContent = "<font face='calibri' color='black'>Se necesita un seguimiento para la “AC”:<br> <b>" + datosCorreo[0] + " - " +
                        datosCorreo[1] + "<br> " + datosCorreo[2] + " - " + datosCorreo[3] + "<br> " + datosCorreo[4] +
                        "</b></font>";

                //si no hay correo del empleado
                if (mailDirection != null)
                {
                    if (mailDirection.Equals(""))
                    {
                        MessageBox.Show("No se envio correo",
                                        "Sistema Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;

                    }
                }


            }

            //error en consulta
            else
            {
                MessageBox.Show("No se envio correo",
                                "Sistema Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            return true;

        }

        /// <summary>
        /// Contract report notice. The modal dialog receives the company, the literal no and the
        /// user id as text. Any result other than Cancel counts as confirmation, and the dialog's
        /// getters supply the recipient and copy lists.
        /// </summary>
        private Boolean formarCorreoExistencia()
        {
            String tipo = "";
            String numero = "";
            
            tipo = idUsuario.ToString();
            numero = idDoc.ToString();
            
            ventCorreosEnvio = new FrmCorreosEnvio(empresa, "no", tipo);

            DialogResult result = ventCorreosEnvio.ShowDialog();

            if (result == DialogResult.Cancel)
            {
                // Cleared so that no address from this attempt stays in the shared fields.
                mailDirection = "";
                mailCC = "";
                MessageBox.Show("No se enviará el correo",
                                        "Sistema Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            else
            {
                mailDirection = ventCorreosEnvio.GET_CorreosEnviar();
                mailCC = ventCorreosEnvio.GET_ConCopia();

                // The date uses the current culture's short format, the same pattern held in
                // sysFormat.
                mailSubject = tipoDocumento + " actualizado en la fecha " + DateTime.Today.ToShortDateString();
                mailContent = "<font face='calibri' color='black'>El usuario " + tipo +
                    " de la empresa " + empresa;
                return true;
            }
            
            
        }

        /// <summary>
        /// Sends the composed mail in three steps: a first query picks the sender account, a second
        /// reads the SMTP settings row, and the message is then built and sent inside a try block.
        /// Returns false only when sending throws; it returns true when the settings are missing
        /// and nothing was sent.
        /// </summary>
        private Boolean enviarCorreo(String mailDirection, String mailSubject, String mailContent, int prioridad, String mailCC = "")
        {
            String logo = "";
            String tabla = "";
            String columnas = "";
            String condicion = "";
            Boolean hayCorreo = false;
            Boolean fiEve = true;
            DataTable tablaDatos;

            // Looks for a sender account tied to the current user. idUsuario is an integer, so the
            // condition needs no quoting.
            columnas = "mailEnvio, passEnvio";
            condicion = "idUsuEdit = " + idUsuario.ToString();
            tablaDatos = objFun.getSelectQueryBusquedaGrid("tusuario", columnas, condicion, conEnvCorreo);
            if (tablaDatos != null && tablaDatos.Rows.Count > 0 && !tablaDatos.Rows[0][0].ToString().Equals(""))
            {
                // A user account takes the place of the shared one: its address and password are
                // written into the column list as string literals, with single quotes doubled so a
                // value like ab'c stays a valid literal. Either way, the second query returns
                // seven columns in the same order: host, port, the third and fourth settings
                // columns, sender, password and logo path.
                columnas = "SMTPHost, SMTPPort, userGmail, passGmail, '" + tablaDatos.Rows[0][0].ToString().Replace("'", "''") +
                    "', '" + tablaDatos.Rows[0][1].ToString().Replace("'", "''") + "', imgCorreo";
            }
            else
            {
                columnas = "SMTPHost, SMTPPort, userGmail, passGmail, mailEnvio, passEnvio, imgCorreo";
            }

            tabla = "tConfiguracionCorreos";
            condicion = "";
            tablaDatos = objFun.getSelectQueryBusquedaGrid(tabla, columnas, condicion, conEnvCorreo);
            if (tablaDatos != null && tablaDatos.Rows.Count > 0)
            {
                // Sending needs a non-empty port, third column, sender address and password; the
                // host and the fourth column are not checked here.
                if (!tablaDatos.Rows[0][1].ToString().Equals("") && !tablaDatos.Rows[0][2].ToString().Equals("") &&
                    !tablaDatos.Rows[0][4].ToString().Equals("") && !tablaDatos.Rows[0][5].ToString().Equals(""))
                {
                    hayCorreo = true;
                    MailMessage MyMailMessage = new MailMessage();

                    //Destinatarios
                    if (mailDirection.Contains(';'))
                    {
                        string[] arrListemails = mailDirection.Trim().Split(';');

                        foreach (string email in arrListemails)
                        {
                            if (email.Trim().Length > 0)
                            {
                                MyMailMessage.To.Add(new MailAddress(email));
                            }
                        }
                    }
                    else
                    {
                        if (!mailDirection.Trim().Equals(""))
                        {
                            MyMailMessage.To.Add(new MailAddress(mailDirection));
                        }
                    }
                    //CC
                    if (mailCC.Contains(';'))
                    {
                        string[] arrListemails = mailCC.Trim().Split(';');
                        foreach (string email in arrListemails)
                        {
                            if (email.Trim().Length > 0)
                            {
                                MyMailMessage.CC.Add(new MailAddress(email));
                            }
                        }
                    }
                    else
                    {
                        if (!mailCC.Trim().Equals(""))
                        {
                            MyMailMessage.CC.Add(new MailAddress(mailCC));
                        }
                    }

                    //Cuerpo del mensaje
                    MyMailMessage.From = new MailAddress(tablaDatos.Rows[0][4].ToString());
                    MyMailMessage.Subject = mailSubject;
                    // A logo is embedded only when the path is set and the file exists. The body
                    // then moves into an HTML alternate view whose img tag points to the linked
                    // resource by content id companylogo, and the open font tag is closed after
                    // the image. Without a logo, the body is set directly.
                    if (tablaDatos.Rows[0][6].ToString().Trim().Length > 0 && File.Exists(tablaDatos.Rows[0][6].ToString()))
                    {
                        logo = mailContent + "<img src='cid:companylogo'></font>";
                        AlternateView avLogo = AlternateView.CreateAlternateViewFromString(logo, Encoding.UTF8, "text/html");
                        LinkedResource lrLogo = new LinkedResource(tablaDatos.Rows[0][6].ToString(), "image/png");
                        lrLogo.ContentId = "companylogo";
                        avLogo.LinkedResources.Add(lrLogo);
                        MyMailMessage.AlternateViews.Add(avLogo);
                    }
                    else
                    {
                        MyMailMessage.Body = mailContent;
                    }
                    MyMailMessage.IsBodyHtml = true;                                //Correo HTML
                    MyMailMessage.Priority = MailPriority.Normal;                   //Prioridad 

                    //prioridad
                    if (prioridad == 3)
                    {
                        // Sending priority: 3 is High and 1 is Low, while 2, 0 and any other value
                        // stay Normal.
                        MyMailMessage.Priority = MailPriority.High;
                    }
                    else if (prioridad == 2)
                    {
                        MyMailMessage.Priority = MailPriority.Normal;
                    }
                    else if (prioridad == 1)
                    {
                        MyMailMessage.Priority = MailPriority.Low;
                    }

                    //Prepara la conexión
                    SmtpClient MySMTP = new SmtpClient();                     //Cliente de la conexión, Host y el puerto
                    MySMTP.Host = tablaDatos.Rows[0][0].ToString();
                    // The port column goes through Convert.ToInt32, so it must hold digits.
                    MySMTP.Port = Convert.ToInt32(tablaDatos.Rows[0][1].ToString());

                    // The fourth settings column acts as the SSL switch: si or 1 turns it on, no
                    // or 0 turns it off, and any other text leaves the client's default of off.
                    if (tablaDatos.Rows[0][3].ToString().Equals("si") || tablaDatos.Rows[0][3].ToString().Equals("1"))
                    {
                        MySMTP.EnableSsl = true;                                        //Conexión SSL (también llamado TLS)
                    }
                    else if (tablaDatos.Rows[0][3].ToString().Equals("no") || tablaDatos.Rows[0][3].ToString().Equals("0"))
                    {
                        MySMTP.EnableSsl = false;                                        //Conexión SSL (también llamado TLS)
                    }

                    MySMTP.UseDefaultCredentials = false;                           //No usar credenciales por defecto
                    // Authenticates with the same account placed in From.
                    MySMTP.Credentials = new System.Net.NetworkCredential(tablaDatos.Rows[0][4].ToString(),
                        tablaDatos.Rows[0][5].ToString());                              // Credenciales


                    // archivo is the path given to the constructor. Attachment opens the file by
                    // that path, so the file must exist when the message is built.
                    if (archivo.Trim().Length > 0)
                    {
                        Attachment attachment;
                        attachment = new Attachment(archivo);
                        MyMailMessage.Attachments.Add(attachment);
                    }

                    try
                    {
                        MySMTP.Send(MyMailMessage);
                        // Disposing the message also disposes its attachments and alternate views;
                        // this happens only after a successful send.
                        MyMailMessage.Dispose();
                        MessageBox.Show("Correo enviado",
                                        "Sistema Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        
                        fiEve = true;
                    }
                    catch (Exception e)
                    {
                        // The exception text is shown to the user and nothing is rethrown.
                        fiEve = false;
                        MessageBox.Show("No se enviará correo:\n" + e.Message,
                                        "Sistema Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    

                }
                else
                {
                    hayCorreo = false;
                }
            }
            else
            {
                hayCorreo = false;
            }
            // Covers both a missing settings row and a row with required values empty.
            if (!hayCorreo)
            {
                MessageBox.Show("No se enviará correo",
                                    "Sistema Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            return fiEve;
        }

        /// <summary>
        /// Returns the correoPcc column of tusuario for the given user id, as read through the
        /// shared helper.
        /// </summary>
        private String correoUsuario(int idUsuAEnv)
        {
            String correo = objFun.getSelectQueryString("tusuario", "correoPcc",
                                "idUsuEdit = " + idUsuAEnv.ToString(), conEnvCorreo);
            return correo;
        }
    }
}
