/*
 * Reads and writes the settings file miconexion.sys, kept in the executable's folder, and builds
 * SQL Server connection strings from it. Each line has the form Key={value}. Most values go
 * through ClsStringCipher on write and read, while Refresh and Aviso hold a plain 0 or 1.
 * setParametrosConexionSistema writes the whole eleven-line file, and setParametrosRefresh,
 * setParametrosAviso and setParametrosConexionEmpresa then overwrite lines at fixed positions, so
 * they depend on that layout. Every reader reopens and rescans the whole file on each call, and on
 * failure it shows a message box and returns an empty string, null array slots, false or a null
 * connection.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace Sistema_Presupuesto
{
    /// <summary>
    /// Stateless apart from the conn field; every path is rebuilt from Application.ExecutablePath
    /// on each call, so callers can use any instance interchangeably.
    /// </summary>
    class clsFuncionesConexionSQL
    {
        /// <summary>
        /// Written only by VerificarAccesoConexion; doConexionArchivoAcceso and
        /// doConexionSQLContabilidad declare their own local conn, and doCerrarConexionSQL uses its
        /// parameter, so this field does not carry connections between methods.
        /// </summary>
        SqlConnection conn;
        // verifica si hay acceso a una conexion nueva de SQL
        public bool  VerificarAccesoConexion()
        {
            // Any exception, from reading the settings or from Open, is caught and turned into
            // false, so callers get only a yes or no and no message box.
            try
            {

                // The string from getArchivoAcceso has no Initial Catalog, so this test opens the
                // server with the login's default database and checks only that server, user and
                // password work.
                string conectionString = getArchivoAcceso();
                conn = new SqlConnection(conectionString);
                conn.Open();
                if (conn.State == ConnectionState.Open)
                {
                    // The test connection is closed right after a successful open so it is not
                    // left holding a pooled connection; the field still refers to the closed
                    // object afterwards.
                    conn.Close();
                    return true;
                }
                else
                    return false;

            }
            catch
            {
                return false;
            }
        }
        // metodo generico para cerrar una conexion tipo SQL ya abierta
        public void doCerrarConexionSQL(SqlConnection conn)
        {
            // Expects a connection returned by doConexionArchivoAcceso or
            // doConexionSQLContabilidad; a null from those methods has to be checked by the caller
            // before passing it here.
            conn.Close();
        }
        
        // metodo generico para crear una conexion tipo SQL
        public SqlConnection doConexionArchivoAcceso(string  bd)
        {
            // Returns an already open connection that the caller owns and must close, or null
            // after showing an error box when Open throws.
            SqlConnection conn = new SqlConnection();
            string BDConn = getArchivoAcceso();
            // Appends the catalog to the server-level string, e.g. "Data Source=S;Persist Security
            // Info=True;User ID=U;Password=P" plus bd "Ventas" gives "...;Password=P;Initial
            // Catalog=Ventas".
            BDConn = BDConn + ";Initial Catalog=" + bd;
            if (BDConn.CompareTo("") != 0)
            {
                try
                {
                    conn.ConnectionString = BDConn;
                    conn.Open();
                    return conn;
                }
                catch (Exception)
                {
                    // This message omits the exception text, unlike the Contabilidad variant
                    // below, so the cause of the failure is not shown to the user.
                    MessageBox.Show("ERROR AL ABRIR LA CONEXION, INTENTE OTRA VEZ.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return null;
                }
            }
            else
                return null;
        
        }
        // metodo generico para crear una conexion tipo SQL para los archivos de Contabilidad
        public SqlConnection doConexionSQLContabilidad(string recibeBD)
        {
            SqlConnection conn = new SqlConnection();

                // getParamentrosConexionContabilidad returns an empty string when the settings
                // file cannot be read as an IOException, and that empty string is what sends this
                // method to its null branch without trying to connect.
                string BDConn = getParamentrosConexionContabilidad(recibeBD);
 
            if (BDConn.CompareTo("") != 0)
            {
                try
                {
                    conn.ConnectionString = BDConn;
                    conn.Open();
                    return conn;
                }
                catch (Exception e)
                {
                    // The exception message is appended directly to the fixed text, so the user
                    // sees which driver or login error occurred; the caller still receives null.
                    MessageBox.Show("ERROR AL ABRIR LA CONEXION, INTENTE OTRA VEZ." + e.Message, "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return null;
                }
             
            }
            else
                return null;

        }
        /// <summary>
        /// Builds a full connection string for the given database from the Servidor, Usuario and
        /// Contrasena entries, the same keys getArchivoAcceso uses; the Conta and Comerc
        /// credentials are not read here.
        /// </summary>
        public string getParamentrosConexionContabilidad(string recibeBD)
        {
            string param = "";
            // Only IOException is caught below, so a malformed line that makes Substring throw, or
            // an error raised by the decryption, passes straight to the caller instead of
            // producing an empty result.
            try
            {
                string linea;
                string rutaEjecutable = Path.GetDirectoryName(Application.ExecutablePath);
                StreamReader objReader = new StreamReader(@rutaEjecutable + "/miconexion.sys", Encoding.Default);
                int pos, ini, fin;
                string retorno = "";
                string retornoPass = "";
                string usuario = "";
                string passw = "";
                string BDContabilidad = "";
                string servidorContabilidad = "";
                // Each line is split at its first '=', so the key is everything before it; a line
                // without '=' gives IndexOf -1 and Substring(0, -1) throws.
                while (objReader.EndOfStream != true)
                {
                    linea = objReader.ReadLine();
                    pos = linea.IndexOf("=");
                    retorno = linea.Substring(0, pos);
                    if (retorno.CompareTo("Contrasena") == 0)
                    {
                        // The value is the text between the first '{' and the first '}', e.g.
                        // "Servidor={abc}" gives pos 8, ini 9, fin 13 and Substring(10, 3) =
                        // "abc", which is then decrypted.
                        ini = linea.IndexOf("{");
                        fin = linea.IndexOf("}");
                       
                        retornoPass = ClsStringCipher.Decrypt(linea.Substring(ini + 1, fin - ini - 1), "CLAVE_CIFRADO_PLACEHOLDER");
                       
                        // If a key appears more than once, each later line overwrites the earlier
                        // value, so the last occurrence wins.
                        passw = retornoPass;
                    }
                    if (retorno.CompareTo("Usuario") == 0)
                    {
                        ini = linea.IndexOf("{");
                        fin = linea.IndexOf("}");
                        retornoPass = ClsStringCipher.Decrypt(linea.Substring(ini + 1, fin - ini - 1), "CLAVE_CIFRADO_PLACEHOLDER");    
                        usuario = retornoPass;
                    }
                    if (retorno.CompareTo("Servidor") == 0)
                    {
                        ini = linea.IndexOf("{");
                        fin = linea.IndexOf("}");

                        retornoPass = ClsStringCipher.Decrypt(linea.Substring(ini + 1, fin - ini - 1), "CLAVE_CIFRADO_PLACEHOLDER");

                        servidorContabilidad = retornoPass;
                    }
                }

                objReader.Close();
                // Initial Catalog receives recibeBD as given in both branches, including the
                // literal "Externo".
                if (recibeBD.Equals("Externo"))
                    BDContabilidad = "Externo";
                else
                    BDContabilidad = recibeBD;
                // Keys missing from the file leave their variables empty, so the string is still
                // built, with blank parts that only fail later when the connection is opened.
                param = "Data Source=" + servidorContabilidad + ";Persist Security Info=True;User ID=" + usuario + ";Initial Catalog=" + BDContabilidad + ";Password=" + passw;
            }
            catch (IOException)
            {
                // param is still "" here, which is the value doConexionSQLContabilidad checks to
                // decide not to connect.
                if (recibeBD.Equals("Externo"))
                    MessageBox.Show("ERROR. NO SE UBICO EL ARCHIVO QUE CONTIENE LOS PARAMETROS DE CONEXION O LA RUTA", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else
                    MessageBox.Show("ERROR. NO SE UBICO EL ARCHIVO QUE CONTIENE LOS PARAMETROS DE CONEXION O LA RUTA", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            
            return param;
        }
        /// <summary>
        /// Produces a server-level connection string with no Initial Catalog;
        /// doConexionArchivoAcceso adds the catalog, and VerificarAccesoConexion uses it as is.
        /// </summary>
        public string getArchivoAcceso()
        {
            string param = "";
            try
            {
                string linea;
                string rutaEjecutable = Path.GetDirectoryName(Application.ExecutablePath);
                // The path is the executable's directory plus "/miconexion.sys", so the settings
                // follow the program's install folder, not the working directory.
                StreamReader objReader = new StreamReader(@rutaEjecutable+"/miconexion.sys", Encoding.Default);
                int pos, ini, fin;
                string retorno = "";
                string retornoPass = "";
                string usuario = "";
                string passw = "";
                string dataSource = "";
                while (objReader.EndOfStream != true)
                {
                    linea = objReader.ReadLine();
                    pos = linea.IndexOf("=");
                    retorno= linea.Substring(0,pos);

                    if (retorno.CompareTo("Usuario") == 0)
                    {
                        ini = linea.IndexOf("{");
                        fin = linea.IndexOf("}");
                        retornoPass = ClsStringCipher.Decrypt(linea.Substring(ini + 1, fin - ini - 1), "CLAVE_CIFRADO_PLACEHOLDER");
                        usuario = retornoPass;
                    }
                    if (retorno.CompareTo("Contrasena") == 0)
                    {
                        ini = linea.IndexOf("{");
                        fin = linea.IndexOf("}");
                        retornoPass = ClsStringCipher.Decrypt(linea.Substring(ini + 1, fin - ini - 1), "CLAVE_CIFRADO_PLACEHOLDER");
                        passw = retornoPass;
                    }
                    if (retorno.CompareTo("Servidor") == 0)
                    {
                        ini = linea.IndexOf("{");
                        fin = linea.IndexOf("}");
                        retornoPass = ClsStringCipher.Decrypt(linea.Substring(ini + 1, fin - ini - 1), "CLAVE_CIFRADO_PLACEHOLDER");
                        dataSource = retornoPass;
                    }
                }
               
                objReader.Close();
                // Key order in the result is fixed; missing entries become empty values such as
                // "User ID=;" rather than being left out.
                param = "Data Source=" + dataSource + ";Persist Security Info=True;User ID=" + usuario + ";Password=" + passw;
            }
            catch (Exception e)
            {
                // Any failure, including a missing file or a line without '=', shows the raw
                // exception text and returns "", which makes doConexionArchivoAcceso build
                // ";Initial Catalog=..." alone.
                MessageBox.Show(e.Message);
            }


            return param;
        }
        // abre y lee el archivo de acceso
        public string[] getArchivoAccesoArreglo()
        {
            string linea;
            // Four slots, but only indexes 0 to 2 (server, user, password) are filled; index 3
            // stays null, and on any exception all four stay null.
            string[] retorno = new string[4];
            try
            {
                string rutaEjecutable = Path.GetDirectoryName(Application.ExecutablePath);
                StreamReader objReader = new StreamReader(@rutaEjecutable + "/miconexion.sys", Encoding.Default);
                int pos, ini, fin;
                string retornoPos = "";
                string retornoPass = "";
                string usuario = "";
                string passw = "";
                string dataSource = "";
                while (objReader.EndOfStream != true)
                {
                    linea = objReader.ReadLine();
                    pos = linea.IndexOf("=");
                    retornoPos = linea.Substring(0, pos);

                    if (retornoPos.CompareTo("Usuario") == 0)
                    {
                        ini = linea.IndexOf("{");
                        fin = linea.IndexOf("}");
                        retornoPass = ClsStringCipher.Decrypt(linea.Substring(ini + 1, fin - ini - 1), "CLAVE_CIFRADO_PLACEHOLDER");
                        usuario = retornoPass;
                    }
                    if (retornoPos.CompareTo("Contrasena") == 0)
                    {
                        ini = linea.IndexOf("{");
                        fin = linea.IndexOf("}");
                        retornoPass = ClsStringCipher.Decrypt(linea.Substring(ini + 1, fin - ini - 1), "CLAVE_CIFRADO_PLACEHOLDER");
                        passw = retornoPass;
                    }
                    if (retornoPos.CompareTo("Servidor") == 0)
                    {
                        ini = linea.IndexOf("{");
                        fin = linea.IndexOf("}");
                        retornoPass = ClsStringCipher.Decrypt(linea.Substring(ini + 1, fin - ini - 1), "CLAVE_CIFRADO_PLACEHOLDER");
                        dataSource = retornoPass;
                    }
                }

                objReader.Close();
                // Slot order is server, user, password, unlike getEmpresaUserPass and
                // getParametrosComercialContabilidad, which start with the user.
                retorno[0] = dataSource ;
                retorno[1] = usuario ;
                retorno[2] = passw ;
       
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }


            return retorno;
        }
        /// <summary>
        /// Returns the decrypted BaseDatosContabilidad value, which setParametrosConexionEmpresa
        /// writes; if the key is absent the result is "", and on error a message is shown and "" is
        /// returned.
        /// </summary>
        public string getBaseDatos()
        {
            string param = "";
            try
            {
                string linea;
                string rutaEjecutable = Path.GetDirectoryName(Application.ExecutablePath);
                StreamReader objReader = new StreamReader(@rutaEjecutable + "/miconexion.sys", Encoding.Default);
                int pos, ini, fin;
                string retorno = "";
                string Database = "";
                while (objReader.EndOfStream != true)
                {
                    linea = objReader.ReadLine();
                    pos = linea.IndexOf("=");
                    retorno = linea.Substring(0, pos);
                    // Only this key is decrypted, so the encrypted credential lines in the same
                    // file are skipped without being touched.
                    if (retorno.CompareTo("BaseDatosContabilidad") == 0)
                    {
                        ini = linea.IndexOf("{");
                        fin = linea.IndexOf("}");

                        Database = ClsStringCipher.Decrypt(linea.Substring(ini + 1, fin - ini - 1), "CLAVE_CIFRADO_PLACEHOLDER");

                    }
                  
                }

                objReader.Close();
                param = Database;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }


            return param;
        }
        /// <summary>
        /// Same scan as getBaseDatos, but for the Empresa key, which setParametrosConexionEmpresa
        /// stores at the fifth line.
        /// </summary>
        public string getEmpresa()
        {
            string param = "";
            try
            {
                string linea;
                string rutaEjecutable = Path.GetDirectoryName(Application.ExecutablePath);
                StreamReader objReader = new StreamReader(@rutaEjecutable + "/miconexion.sys", Encoding.Default);
                int pos, ini, fin;
                string retorno = "";
                string empresa="";
                while (objReader.EndOfStream != true)
                {
                    linea = objReader.ReadLine();
                    pos = linea.IndexOf("=");
                    retorno = linea.Substring(0, pos);

                    if (retorno.CompareTo("Empresa") == 0)
                    {
                        ini = linea.IndexOf("{");
                        fin = linea.IndexOf("}");

                        empresa = ClsStringCipher.Decrypt(linea.Substring(ini + 1, fin - ini - 1), "CLAVE_CIFRADO_PLACEHOLDER");

                    }
                 
                }

                objReader.Close();
                param = empresa;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }


            return param;
        }
        /// <summary>
        /// Brings an older settings file up to date by appending Refresh={1} and Aviso={1} when
        /// those keys are missing, leaving existing lines untouched; returns true even when nothing
        /// had to be added.
        /// </summary>
        public bool actualizarAcceso()
        {
            try
            {
                int pos;
                bool refr, aviso;
                refr = false;
                aviso = false;
                string lineaR;
                string retorno = "";
                // Unlike the readers, this path already includes the file name, because it is
                // reused for File.ReadAllLines and File.WriteAllLines below.
                string rutaEjecutable = Path.GetDirectoryName(Application.ExecutablePath)+  "/miconexion.sys";
                StreamReader objReader = new StreamReader(@rutaEjecutable, Encoding.Default);

                // This pass only records which keys exist; their values are not read, so an
                // existing Refresh={0} is kept.
                while (objReader.EndOfStream != true)
                {
                    lineaR = objReader.ReadLine();
                    pos = lineaR.IndexOf("=");
                    retorno = lineaR.Substring(0,pos);
                    if (retorno.CompareTo("Refresh") == 0)
                    {
                        refr = true;
                    }
                    if (retorno.CompareTo("Aviso") == 0)
                    {
                        aviso = true;
                    }
                }

                // The reader is closed before File.WriteAllLines rewrites the same file, because
                // an open StreamReader would block the write.
                objReader.Close();
                if (!refr)
                {
                        // Copying into an array one element longer appends one line; e.g. a
                        // nine-line file without both keys gets Refresh at index 9 and then Aviso
                        // at index 10, the positions setParametrosRefresh and setParametrosAviso
                        // overwrite.
                        string[] lineas = File.ReadAllLines(@rutaEjecutable);
                        int totalLinea = lineas.Length;
                        string[] nuevoArchivo = new string[totalLinea + 1];

                        // copio el contenido actual del arreglo

                        for (int i = 0; i < totalLinea; i++)
                        {
                            nuevoArchivo[i] = lineas[i];
                        }

                        // agrego el ultimo parametro Refresh de verificacion de Actualizar Datos
                        nuevoArchivo[totalLinea] = "Refresh={1}";

                        File.WriteAllLines(@rutaEjecutable, nuevoArchivo);
                }
                // This block runs after the Refresh block and rereads the file, so it keeps the
                // Refresh line that may just have been appended.
                if (!aviso)
                {
                    string[] lineasA = File.ReadAllLines(@rutaEjecutable);
                    int totalLineaA = lineasA.Length;
                    string[] nuevoArchivoAviso = new string[totalLineaA + 1];

                    // copio el contenido actual del arreglo
                    for (int i = 0; i < totalLineaA; i++)
                    {
                        nuevoArchivoAviso[i] = lineasA[i];
                    }

                    // agrego el ultimo parametro  para verificar el aviso
                    nuevoArchivoAviso[totalLineaA] = "Aviso={1}";

                    File.WriteAllLines(@rutaEjecutable, nuevoArchivoAviso);
                }
                
                
                
                return true;
            }
            catch (Exception error) 
            {
                // A missing file or a line without '=' lands here; the file may already have
                // received the Refresh line if the failure happened in the Aviso block.
                MessageBox.Show(error.Message);
                return false;
            }
         }

        /// <summary>
        /// Returns the Refresh flag, which is stored in plain text and not decrypted; only an exact
        /// "0" gives false, so a missing key or any other value gives true, while a read error
        /// gives false.
        /// </summary>
        public bool getRefresh()
        {
            try
            {
                int pos, ini,fin;
                string lineaR="";
                string retorno = "";
                string retRefresh = "";
                string rutaEjecutable = Path.GetDirectoryName(Application.ExecutablePath);
                StreamReader objReader = new StreamReader(@rutaEjecutable + "/miconexion.sys", Encoding.Default);

                while (objReader.EndOfStream != true)
                {
                    lineaR = objReader.ReadLine();
                    pos = lineaR.IndexOf("=");
                    retorno = lineaR.Substring(0, pos);
                    if (retorno.CompareTo("Refresh") == 0)
	                {
		                    ini=lineaR.IndexOf("{");
                            fin=lineaR.IndexOf("}");
                            // E.g. "Refresh={1}" gives ini 8, fin 10 and Substring(9, 1) = "1".
                            retRefresh = lineaR.Substring(ini+1, fin-ini-1);
	                }
                }

                objReader.Close();

                if (retRefresh.Equals("0"))
	            {
                    return false;
	            }
                else
	            {
                    return true;
	            }
                
            }
            catch (Exception e)
             {
                 MessageBox.Show(e.Message);
                 return false;
             }


        }

        /// <summary>
        /// Same rule as getRefresh, for the Aviso flag: "0" means false, an absent key or any other
        /// value means true, and an exception means false after a message box.
        /// </summary>
        public bool getAviso()
        {
            try
            {
                int pos, ini, fin;
                string lineaR = "";
                string retorno = "";
                string retAviso = "";
                string rutaEjecutable = Path.GetDirectoryName(Application.ExecutablePath);
                StreamReader objReader = new StreamReader(@rutaEjecutable + "/miconexion.sys", Encoding.Default);

                while (objReader.EndOfStream != true)
                {
                    lineaR = objReader.ReadLine();
                    pos = lineaR.IndexOf("=");
                    retorno = lineaR.Substring(0, pos);
                    if (retorno.CompareTo("Aviso") == 0)
                    {
                        ini = lineaR.IndexOf("{");
                        fin = lineaR.IndexOf("}");
                        retAviso = lineaR.Substring(ini + 1, fin - ini - 1);
                    }
                }

                objReader.Close();

                // If several Aviso lines exist, the last one read decides the result.
                if (retAviso.Equals("0"))
                {
                    return false;
                }
                else
                {
                    return true;
                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }


        }
        /// <summary>
        /// Reads the UsuarioConta and ContrasenaConta entries into slots 0 and 1; slot 2 is
        /// allocated but never filled and stays null, and all slots stay null if reading fails.
        /// </summary>
        public string[] getEmpresaUserPass()
        {
            string linea;
            string[] retorno= new string[3];
            try
            {
                string rutaEjecutable = Path.GetDirectoryName(Application.ExecutablePath);
                StreamReader objReader = new StreamReader(@rutaEjecutable + "/miconexion.sys", Encoding.Default);
                int pos, ini, fin;
                string  retornoPos = "";
                string retornoPass = "";
                string usuario = "";
                string passw = "";
                while (objReader.EndOfStream != true)
                {
                    linea = objReader.ReadLine();
                    pos = linea.IndexOf("=");
                    retornoPos = linea.Substring(0, pos);

                    if (retornoPos.CompareTo("UsuarioConta") == 0)
                    {
                        ini = linea.IndexOf("{");
                        fin = linea.IndexOf("}");
                        retornoPass = ClsStringCipher.Decrypt(linea.Substring(ini + 1, fin - ini - 1), "CLAVE_CIFRADO_PLACEHOLDER");
                        usuario = retornoPass;
                    }
                     if (retornoPos.CompareTo("ContrasenaConta") == 0)
                    {
                        ini = linea.IndexOf("{");
                        fin = linea.IndexOf("}");
                        retornoPass = ClsStringCipher.Decrypt(linea.Substring(ini + 1, fin - ini - 1), "CLAVE_CIFRADO_PLACEHOLDER");
                        passw = retornoPass;
                    }
                   
                }

                objReader.Close();
                retorno[0] = usuario;
                retorno[1] = passw;

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }


            return retorno;
        }
        /// <summary>
        /// Returns the two credential pairs in the fixed order UsuarioConta, ContrasenaConta,
        /// UsuarioComerc, ContrasenaComerc; a missing key leaves "" in its slot, and an exception
        /// leaves all four null.
        /// </summary>
        public string[] getParametrosComercialContabilidad()
        {
            string linea;
            string[] retorno = new string[4];
            try
            {
                string rutaEjecutable = Path.GetDirectoryName(Application.ExecutablePath);
                StreamReader objReader = new StreamReader(@rutaEjecutable + "/miconexion.sys", Encoding.Default);
                int pos, ini, fin;
                string retornoPos = "";
                string retornoPass = "";
                string usuarioConta = "";
                string passwConta = "";
                string usuarioComerc = "";
                string passwComerc = "";
                while (objReader.EndOfStream != true)
                {
                    linea = objReader.ReadLine();
                    pos = linea.IndexOf("=");
                    retornoPos = linea.Substring(0, pos);

                    if (retornoPos.CompareTo("UsuarioConta") == 0)
                    {
                        ini = linea.IndexOf("{");
                        fin = linea.IndexOf("}");
                        retornoPass = ClsStringCipher.Decrypt(linea.Substring(ini + 1, fin - ini - 1), "CLAVE_CIFRADO_PLACEHOLDER");
                        usuarioConta = retornoPass;
                    }
                    if (retornoPos.CompareTo("ContrasenaConta") == 0)
                    {
                        ini = linea.IndexOf("{");
                        fin = linea.IndexOf("}");
                        retornoPass = ClsStringCipher.Decrypt(linea.Substring(ini + 1, fin - ini - 1), "CLAVE_CIFRADO_PLACEHOLDER");
                        passwConta = retornoPass;
                    }
                    if (retornoPos.CompareTo("UsuarioComerc") == 0)
                    {
                        ini = linea.IndexOf("{");
                        fin = linea.IndexOf("}");
                        retornoPass = ClsStringCipher.Decrypt(linea.Substring(ini + 1, fin - ini - 1), "CLAVE_CIFRADO_PLACEHOLDER");
                        usuarioComerc = retornoPass;
                    }
                    if (retornoPos.CompareTo("ContrasenaComerc") == 0)
                    {
                        ini = linea.IndexOf("{");
                        fin = linea.IndexOf("}");
                        retornoPass = ClsStringCipher.Decrypt(linea.Substring(ini + 1, fin - ini - 1), "CLAVE_CIFRADO_PLACEHOLDER");
                        passwComerc = retornoPass;
                    }
                }

                objReader.Close();
                retorno[0] =  usuarioConta;
                retorno[1] =  passwConta;
                retorno[2] = usuarioComerc;
                retorno[3] = passwComerc;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }


            return retorno;
        }
        // Configura los parametros de conexion del sistema
        public void setParametrosConexionSistema (string servidor, string usuario, string passW, string usuarioComerc, string passWComerc, string usuarioConta, string passWConta, Boolean refresh,Boolean visor)
        {
            // Replaces the whole settings file with a new one; the database and company lines are
            // written empty and must be set afterwards through setParametrosConexionEmpresa.
            try 
            { 
                string rutaEjecutable = Path.GetDirectoryName(Application.ExecutablePath) + "/miconexion.sys";
                if (File.Exists(@rutaEjecutable))
                {
                        // The old file is deleted first, so the File.Exists check further down
                        // passes and the file is always created fresh; if the delete throws, the
                        // catch shows the error and nothing is written.
                        File.Delete(@rutaEjecutable);
                }
                string servidorEncrip=ClsStringCipher.Encrypt(servidor, "CLAVE_CIFRADO_PLACEHOLDER");
                string usuarioEncrip = ClsStringCipher.Encrypt(usuario, "CLAVE_CIFRADO_PLACEHOLDER");
                string passWEncrip=ClsStringCipher.Encrypt(passW, "CLAVE_CIFRADO_PLACEHOLDER");
                string usuarioComercEncrip=ClsStringCipher.Encrypt(usuarioComerc, "CLAVE_CIFRADO_PLACEHOLDER");
                string passWComercEncrip = ClsStringCipher.Encrypt(passWComerc, "CLAVE_CIFRADO_PLACEHOLDER");
                string usuarioContaEncrip = ClsStringCipher.Encrypt(usuarioConta, "CLAVE_CIFRADO_PLACEHOLDER");
                string passWContaEncrip=ClsStringCipher.Encrypt(passWConta, "CLAVE_CIFRADO_PLACEHOLDER");
                // Refresh and Aviso are written as plain "0" or "1", matching getRefresh and
                // getAviso, which read them without decrypting.
                string refr="0";
                string visorR = "0";
                if (refresh)
                {
                    refr = "1";
                }
                if (visor)
                {
                    visorR = "1";
                }


                if (!File.Exists (@rutaEjecutable))
	            {


                        using (StreamWriter sw = File.CreateText(@rutaEjecutable))
                        {
                            // Line order here is the layout the positional setters rely on: index
                            // 0 Servidor, 1 Usuario, 2 Contrasena, 3 BaseDatosContabilidad, 4
                            // Empresa, 5 and 6 Comerc, 7 and 8 Conta, 9 Refresh, 10 Aviso.
                            sw.WriteLine("Servidor={" + servidorEncrip + "}");
                            sw.WriteLine("Usuario={" + usuarioEncrip + "}");
                            sw.WriteLine("Contrasena={" + passWEncrip + "}");
                            sw.WriteLine("BaseDatosContabilidad={}");
                            sw.WriteLine("Empresa={}");
                            sw.WriteLine("UsuarioComerc={" + usuarioComercEncrip + "}");
                            sw.WriteLine("ContrasenaComerc={" + passWComercEncrip + "}");
                            sw.WriteLine("UsuarioConta={" + usuarioContaEncrip + "}");
                            sw.WriteLine("ContrasenaConta={" + passWContaEncrip + "}");
                            sw.WriteLine("Refresh={" + refr + "}");
                            sw.WriteLine("Aviso={" + visorR + "}");
                            
                            
                            sw.Close();
                        }

	            }

            
            }
             catch (Exception e)
             {
                 // The message is shown with an Asterisk icon, and nothing is returned to the
                 // caller, so the caller cannot tell whether the write succeeded.
                 MessageBox.Show("ERROR. NO SE PUDO CAMBIAR LOS PARAMETROS DE CONEXION DEL SISTEMA." +e.Message, "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
             }
        }

        /// <summary>
        /// Overwrites index 9, the Refresh line in the layout written by
        /// setParametrosConexionSistema, without checking which key is really there; a missing file
        /// is silently skipped.
        /// </summary>
        public void setParametrosRefresh(bool activo)
        {
            try
            {
                string rutaEjecutable = Path.GetDirectoryName(Application.ExecutablePath) + "/miconexion.sys";
                if (File.Exists(@rutaEjecutable))
                {
                    string[] lineas = File.ReadAllLines(@rutaEjecutable);
                    // A file with fewer than ten lines makes this assignment throw
                    // IndexOutOfRangeException, which ends in the error box with the file
                    // unchanged.
                    if (activo)
                    {
                        lineas[9] = ("Refresh={1}");
                    }
                    else
                    {
                        lineas[9] = ("Refresh={0}");    
                    }


                    File.WriteAllLines(@rutaEjecutable, lineas);


                }


            }
            catch (Exception e)
            {
                MessageBox.Show("ERROR. NO SE PUDO CAMBIAR LOS PARAMETROS DE CONEXION DEL SISTEMA." + e.Message, "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Same as setParametrosRefresh but for index 10, the Aviso line; a file with eleven lines
        /// or more is needed, or the catch reports the error.
        /// </summary>
        public void setParametrosAviso(bool activo)
        {
            try
            {
                string rutaEjecutable = Path.GetDirectoryName(Application.ExecutablePath) + "/miconexion.sys";
                if (File.Exists(@rutaEjecutable))
                {
                    string[] lineas = File.ReadAllLines(@rutaEjecutable);
                    if (activo)
                    {
                        lineas[10] = ("Aviso={1}");
                    }
                    else
                    {
                        lineas[10] = ("Aviso={0}");
                    }


                    File.WriteAllLines(@rutaEjecutable, lineas);


                }


            }
            catch (Exception e)
            {
                MessageBox.Show("ERROR. NO SE PUDO CAMBIAR LOS PARAMETROS DE CONEXION DEL SISTEMA." + e.Message, "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Stores the encrypted database name and company at indexes 3 and 4, the fourth and fifth
        /// lines, which getBaseDatos and getEmpresa later decrypt.
        /// </summary>
        public void setParametrosConexionEmpresa (string bd, string empresa)
        {
            try
            {
                string rutaEjecutable = Path.GetDirectoryName(Application.ExecutablePath) + "/miconexion.sys";
            
                // Both values are encrypted before the file check, so an encryption failure is
                // reported by the catch even when the file does not exist.
                string bdEncrip = ClsStringCipher.Encrypt(bd, "CLAVE_CIFRADO_PLACEHOLDER");
                string empresaEncrip = ClsStringCipher.Encrypt(empresa, "CLAVE_CIFRADO_PLACEHOLDER");

                // When the file is missing nothing is written and no message appears, so
                // setParametrosConexionSistema has to run first.
                if (File.Exists(@rutaEjecutable))
	            {
                    // escribe las lineas 4 y 5

                    string[] lineas= File.ReadAllLines(@rutaEjecutable);
                     // Whatever was at these positions is replaced, so a file in a different
                     // layout would lose the lines that were at indexes 3 and 4.
                     lineas[3]="BaseDatosContabilidad={"+ bdEncrip + "}";
                     lineas[4]="Empresa={"+ empresaEncrip + "}";
                     File.WriteAllLines(@rutaEjecutable ,lineas);
	            }
                 
            }
            catch (Exception e)
            {
                MessageBox.Show("ERROR. NO SE PUDO CAMBIAR LOS PARAMETROS DE CONEXION DEL SISTEMA." + e.Message, "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

    }  
}
