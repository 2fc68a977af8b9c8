/*
 * Checks a budget-system license and tests mail settings, working on a SQL database chosen by the
 * connection helper. A license is an encrypted "Invoice" value in SPS_Licencia that is decrypted
 * with a fixed key and split on '|'. DesglosarLicenciaDesencriptada fills the shared parts array
 * and AsignarValores copies it into the fields, so the two must run in that order before any field
 * is read. SELECTLicencia gives a yes/no answer, SELECTFechaVenceLicencia returns the expiry text,
 * and SELECTSinLicenciaLicenciaVencida returns one of three status words. ValidarComillas doubles
 * quotes for text placed in SQL literals.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.IO;
using System.Net.Mail;
using System.Net.Mime;
using System.Text;
using System.Net;
using System.Globalization;


namespace Sistema_Presupuesto
{
    class ClsMetodos
    {
        private clsFuncionesConexionSQL objFuncionesConexionSQL;
        private clsFunciones objFunciones;
        /// <summary>
        /// Parts of the last decrypted license, filled by DesglosarLicenciaDesencriptada and read
        /// by AsignarValores and the SELECT methods.
        /// </summary>
        private string[] substringsLicencia;
        /// <summary>
        /// Values copied from substringsLicencia by AsignarValores; fechaVenceLicencia is what
        /// SELECTFechaVenceLicencia returns.
        /// </summary>
        private string empresa, RFCCliente, sistema, cantidadPC, tiempoLicencia, yearMes, fechaIniciaLicencia, fechaVenceLicencia;

        /// <summary>
        /// Holds the exception text when ProbarConfiguracionCorreo fails; nothing else in this
        /// class sets it.
        /// </summary>
        public string mensaje;

        public ClsMetodos()
        {
            objFuncionesConexionSQL = new clsFuncionesConexionSQL();
            objFunciones = new clsFunciones();
            empresa = "";
            RFCCliente = "";
            sistema = "";
            cantidadPC = "";
            tiempoLicencia = "";
            yearMes = "";
            fechaIniciaLicencia = "";
            fechaVenceLicencia = "";
            mensaje = "";
        }

        
        #region VALIDACIONES_GENERALES

        /// <summary>
        /// Doubles one kind of quote so the text can sit inside a SQL string literal. If any single
        /// quote is present, only single quotes are doubled and double quotes are left alone;
        /// otherwise double quotes are doubled. For example, O'Neil becomes O''Neil. A null input
        /// makes IndexOf throw, the catch swallows it, and an empty string is returned.
        /// </summary>
        public string ValidarComillas(string descripcion)
        {
            string descripcionFix = "";
            String valorC = "";
            string posicionEncuentro = "";
            try
            {
                if (descripcion.IndexOf("'") > -1) {
                    valorC = "'";
                    posicionEncuentro = "'"; 
                } else {
                    if (descripcion.IndexOf("\"") > -1) {
                        valorC= "\"";
                        posicionEncuentro = "\"";
                    }
                }

                // posicionEncuentro is still empty only when neither quote was found, so the text
                // is returned unchanged.
                if (posicionEncuentro.Trim().Length > 0)
                {
                    int finPosicion = descripcion.IndexOf(posicionEncuentro);
                    if (finPosicion > -1) {
                        descripcionFix = descripcion.Replace(valorC, valorC + valorC); 
                    }
                }
                else
                {
                    descripcionFix = descripcion.ToString();
                }


            }
            catch (Exception ex) {}

            return descripcionFix;
        }

        /// <summary>
        /// Sends a test message from the given address to that same address, so one successful send
        /// proves the server, port, credentials and SSL setting together. Returns false and stores
        /// the error text in mensaje on any failure, such as a refused login or a missing image
        /// file.
        /// </summary>
        public bool ProbarConfiguracionCorreo(string servidor, string correo, string password, int puerto, bool seguridad)
        {
            try
            {
                MailMessage message = new MailMessage();
                message.From = new MailAddress(correo);
                message.To.Add(correo);
                message.Subject = "Correo de Prueba";
                // The HTML refers to the two images by content id, and these ids must match the
                // ContentId values set on the linked resources below.
                string cuerpoMensaje = "<p><img alt=\"\" class=\"img-responsive\" src=\"cid:imglogo\" width=\"512\" /></p> <p><img alt=\"\" class=\"img-responsive\" src=\"cid:imgBaner\" width=\"512\" /></p>";
                AlternateView avHtml = AlternateView.CreateAlternateViewFromString(cuerpoMensaje, Encoding.UTF8, MediaTypeNames.Text.Html);

                string RutaImgLogo = Path.GetDirectoryName(Application.ExecutablePath) + "/Img/logo.jpg";
                string imgBaner = Path.GetDirectoryName(Application.ExecutablePath) + "/Img/baner.jpg";
                // LinkedResource opens the file here, so a missing Img/logo.jpg or Img/baner.jpg
                // next to the executable throws and lands in the catch.
                var inlineLogo = new LinkedResource(RutaImgLogo ?? "", MediaTypeNames.Image.Jpeg);
                var inlineBaner = new LinkedResource(imgBaner ?? "", MediaTypeNames.Image.Jpeg);
                inlineLogo.ContentId = "imglogo";
                inlineBaner.ContentId = "imgBaner";
                avHtml.LinkedResources.Add(inlineLogo);
                avHtml.LinkedResources.Add(inlineBaner);
                message.AlternateViews.Add(avHtml);
                message.IsBodyHtml = true;

                SmtpClient smtp = new SmtpClient(servidor, puerto);
                smtp.UseDefaultCredentials = false;
                smtp.Credentials = new NetworkCredential(correo, password);
                smtp.EnableSsl = seguridad;
                
                // ServicePointManager applies this setting to the whole process, not just this
                // client.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                smtp.Send(message);

                return true;
            }
            catch (Exception ex)
            {
                mensaje = ex.Message;
                return false;
            }
        }
       
        #endregion

        #region METODOS_LICENCIA

        /// <summary>
        /// Splits the decrypted license on '|'; a license text holds eight parts, and
        /// AsignarValores reads the first seven.
        /// </summary>
        public void DesglosarLicenciaDesencriptada(string permiso)
        {
            char caracter = '|';
            substringsLicencia = permiso.Split(caracter);
        }

        /// <summary>
        /// Copies parts 0 to 6 of substringsLicencia into the fields; it needs at least seven parts
        /// or indexing throws. The empresa field is cleared here and not refilled.
        /// </summary>
        private void AsignarValores()
        {
            RFCCliente = "";
            sistema = "";
            cantidadPC = "";
            tiempoLicencia = "";
            yearMes = "";
            fechaIniciaLicencia = "";
            fechaVenceLicencia = "";
            empresa = "";
            RFCCliente =substringsLicencia[0];
            sistema = substringsLicencia[1];
            cantidadPC = substringsLicencia[2];
            tiempoLicencia = substringsLicencia[3];
            yearMes = substringsLicencia[4];
            fechaIniciaLicencia = substringsLicencia[5];
            fechaVenceLicencia = substringsLicencia[6];
        }

        /// <summary>
        /// Returns true only when a row whose license names system "PRESUPUESTOS" and carries the
        /// company RFC from Global.RFCEmpresa1 has an expiry date of today or later. Rows are read
        /// in ID order, and the first matching row decides the result; later rows are skipped
        /// through the isa flag.
        /// </summary>
        public Boolean SELECTLicencia()
        {
            Boolean licenciaVigente = false;
            Boolean isa = true;
            string objVigenciaLicencia = "";
            string licenciaPresupuesto = "";
            string id;
            string objLicenciaEncriptada = "";

            empresa = objFuncionesConexionSQL.getBaseDatos(); 

            SqlConnection conexion = objFuncionesConexionSQL.doConexionArchivoAcceso(empresa);
            int objvalorExistente = objFunciones.getSelectQueryInt("SPS_Licencia", "NumeroRegistros", "", conexion );

            // With no license rows the result stays false without decrypting anything.
            if (objvalorExistente == 0)
            {
                objVigenciaLicencia= "";
                licenciaVigente = false;
            }
            else
            {
                string objRFCEmpresa = objFunciones.getSelectQueryString("Global", "RFCEmpresa1", "", conexion);
                string shortDatePattern = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
                objRFCEmpresa = objRFCEmpresa.Trim();
                DataTable SqlDt = objFunciones.getSelectQueryBusquedaGrid("SPS_Licencia", "ID, Invoice", "ID", conexion);
                if (SqlDt != null) {
                    foreach (DataRow dtRow in SqlDt.Rows) {
                        // isa turns false once a matching license is found, so later rows are not
                        // decoded and cannot overwrite the result.
                        if (isa)
                        {
                            id = dtRow[0].ToString();
                            licenciaPresupuesto = dtRow[1].ToString().Trim();
                            string objLicenciaDesencriptada = "";
                            try {
                                objLicenciaDesencriptada = ClsStringCipher.Decrypt(licenciaPresupuesto, "LICENSE_KEY_PLACEHOLDER");
                            }catch (Exception exception) {
                                licenciaPresupuesto = "";
                                licenciaVigente = false;
                            }
                            DesglosarLicenciaDesencriptada(objLicenciaDesencriptada);
                            AsignarValores();
                            // Only a license with exactly eight parts is checked against the
                            // system name and RFC.
                            if (substringsLicencia.Length.Equals(8))
                            {
                                string objRFCLicencia = substringsLicencia[0].Trim();
                                string objSistemaLicencia = substringsLicencia[1].Trim();
                                if (objSistemaLicencia.Equals("PRESUPUESTOS"))
                                {
                                    if (objRFCEmpresa.Equals(objRFCLicencia))
                                    {
                                        objLicenciaEncriptada = licenciaPresupuesto;
                                        isa = false;
                                        objVigenciaLicencia = substringsLicencia[6].Trim();
                                        // For cultures whose short date is not day-first, day and
                                        // month are swapped before parsing; for example
                                        // "25/12/2030" becomes "12/25/2030".
                                        if (shortDatePattern != "dd/MM/aa" && shortDatePattern != "dd/MM/yyyy") {
                                            objVigenciaLicencia = objVigenciaLicencia.Replace('/', '-');
                                            string[] fechaActual = objVigenciaLicencia.Split('-');
                                            objVigenciaLicencia = fechaActual[1] + "/" + fechaActual[0] + "/" + fechaActual[2];
                                        }
                                        DateTime objfechaVigencia = Convert.ToDateTime(objVigenciaLicencia);
                                        // Compares against today's date without time, so a license
                                        // expiring today is still valid.
                                        if (objfechaVigencia >= DateTime.Now.Date)
                                        {
                                            licenciaVigente = true;
                                        }
                                        else
                                        {
                                            licenciaVigente = false;
                                        }
                                    }
                                    else {
                                        objVigenciaLicencia = "";
                                    }
                                }
                                else
                                {
                                    objVigenciaLicencia = "";
                                }
                            }
                        }
                    }
                }
            }
            return licenciaVigente;
        }

        /// <summary>
        /// Returns the expiry text of the first row licensed for "PRESUPUESTOS" and the company
        /// RFC, reading rows in ID order. If no row matches, the value left from the last row that
        /// was decoded is returned, and with no rows it keeps whatever the fields held before.
        /// </summary>
        public string SELECTFechaVenceLicencia()
        {
            string licenciaPresupuesto = "";

            empresa = objFuncionesConexionSQL.getBaseDatos(); 

            SqlConnection conexion = objFuncionesConexionSQL.doConexionArchivoAcceso(empresa);
            string objRFCEmpresa = objFunciones.getSelectQueryString("Global", "RFCEmpresa1", "", conexion);
            string shortDatePattern = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            objRFCEmpresa = objRFCEmpresa.Trim();
            DataTable SqlDt = objFunciones.getSelectQueryBusquedaGrid("SPS_Licencia", "ID, Invoice", "ID", conexion);
            if (SqlDt != null)
            {
                foreach (DataRow dtRow in SqlDt.Rows)
                {
                    licenciaPresupuesto = dtRow[1].ToString().Trim();
                    string objLicenciaDesencriptada = "";
                    try
                    {
                        objLicenciaDesencriptada = ClsStringCipher.Decrypt(licenciaPresupuesto, "LICENSE_KEY_PLACEHOLDER");
                    }
                    catch (Exception exception)
                    {
                        licenciaPresupuesto = "";
                    }
                    DesglosarLicenciaDesencriptada(objLicenciaDesencriptada);
                    AsignarValores();
                    if (substringsLicencia.Length.Equals(8))
                    {
                        string objRFCLicencia = substringsLicencia[0].Trim();
                        string objSistemaLicencia = substringsLicencia[1].Trim();
                        if (objSistemaLicencia.Equals("PRESUPUESTOS"))
                        {
                            if (objRFCEmpresa.Equals(objRFCLicencia))
                            {
                                // Leaving the loop here keeps the fields set from this row, which
                                // is what makes fechaVenceLicencia the matching license's date.
                                break;
                            }
                        }
                    }
                }
            }
            return fechaVenceLicencia;
        }

        /// <summary>
        /// Classifies the license as "sinLicencia", "ConLicencia" or "LicenciaVencida". Only the
        /// first Invoice returned by the query is read, and any exception while reading, decrypting
        /// or parsing the date gives "sinLicencia".
        /// </summary>
        public string SELECTSinLicenciaLicenciaVencida()
        {
            string vaquadaRexno = "";
            string objQuery, Campos, Condicion, empresaSQL, valor = "";
            DateTime fechaValor;
            try
            {
                objQuery = "SPS_Licencia";
                Campos = "Invoice";
                Condicion = "";

                SqlConnection conexion;
                empresaSQL = objFuncionesConexionSQL.getBaseDatos();
                conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresaSQL);
                valor = objFunciones.getSelectQueryString(objQuery, Campos, Condicion, conexion);
                if (valor.Trim().Length > 0) {
                    valor = ClsStringCipher.Decrypt(valor, "LICENSE_KEY_PLACEHOLDER"); 
                    DesglosarLicenciaDesencriptada(valor);
                    AsignarValores();
                    string shortDatePattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
                    fechaValor = default(DateTime);
                    // For day-first short date patterns the first two parts of the stored expiry
                    // are swapped before Convert.ToDateTime; "25/12/2030" becomes "12/25/2030".
                    if (shortDatePattern.Equals("d/M/yyyy") || shortDatePattern.Equals("d/MM/yyyy") || shortDatePattern.Equals("dd/M/yyyy") || shortDatePattern.Equals("dd/MM/yyyy")) {
                        string[] fechaActual = fechaVenceLicencia.Split('/');
                        string fechaSistema = fechaActual[1] + "/" + fechaActual[0] + "/" + fechaActual[2];
                        fechaValor = Convert.ToDateTime(fechaSistema);
                    }
                    else {
                        fechaValor = Convert.ToDateTime(fechaVenceLicencia);
                    }

                    // This checks the decrypted text; an empty decryption result counts as no
                    // license.
                    if (valor.Trim().Length == 0) {
                        vaquadaRexno = "sinLicencia";
                    }else {
                        if (valor.Trim().Length > 0) {
                            // Today's date without time; an expiry equal to today falls to the
                            // else branch and counts as expired.
                            if (fechaValor > Convert.ToDateTime(DateTime.Now.ToShortDateString())) { 
                                vaquadaRexno = "ConLicencia";
                            } else { 
                                if (fechaValor <= Convert.ToDateTime(DateTime.Now.ToShortDateString())) {
                                    vaquadaRexno = "LicenciaVencida"; 
                                } 
                            }
                        }
                    }
                }
                else {
                    vaquadaRexno = "sinLicencia";
                }
            }
            catch (Exception ex)
            {
                vaquadaRexno = "sinLicencia";
            }

            return vaquadaRexno;
        }
        
        #endregion


    }
}
