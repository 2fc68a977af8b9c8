/*
 * Gathers helpers for a Windows Forms program. Most methods build SQL text from table, column and
 * condition strings, with the condition passing through Where. They run it on a connection the
 * caller supplies and reduce the result to a string, number, date, flag or DataTable, often
 * reporting errors in a message box. Encriptar and Desencriptar use a TripleDES key derived from
 * myKey, and doObtenerUsuario uses Encriptar to compare passwords with stored values. The mail
 * methods build a subject and HTML body and hand them to EnviarCorreoCliente, which first asks
 * ValidarCorreoSalida for the session user's own sending account (this needs IDUsuarioSesion and
 * empresaConexion set beforehand) and otherwise falls back to the account in the supplied mail
 * settings table. The remaining helpers join signature images, write a PDF through the SDKC class,
 * check registry entries of an installed external program and map month numbers to names.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using Sistema_Presupuesto.Comercial;
using SDK2;

namespace Sistema_Presupuesto
{
    /// <summary>
    /// Each instance keeps its own cipher objects and session mail fields, so code that sends mail
    /// must set IDUsuarioSesion and empresaConexion on the same instance it calls; Where is the
    /// only static member.
    /// </summary>
    class clsFunciones
    {
        /// <summary>
        /// TripleDES cipher shared by Encriptar and Desencriptar; each call sets its Key and Mode
        /// again before creating a transform, so both directions always use the same settings.
        /// </summary>
        private System.Security.Cryptography.TripleDESCryptoServiceProvider des;
        /// <summary>
        /// Hashes myKey into the 16-byte key given to the TripleDES cipher in Encriptar and
        /// Desencriptar.
        /// </summary>
        private System.Security.Cryptography.MD5CryptoServiceProvider hashmd5;
        /// <summary>
        /// Secret text whose MD5 hash, taken over its UTF-16 bytes, becomes the cipher key;
        /// changing it makes every earlier Encriptar output, including the passwords compared in
        /// doObtenerUsuario, impossible to decrypt or match.
        /// </summary>
        private string myKey;
        /// <summary>
        /// Id of the logged-in user, kept as text; ValidarCorreoSalida splices it into a condition
        /// and looks up that user's sending account only when it is not empty.
        /// </summary>
        public string IDUsuarioSesion;
        /// <summary>
        /// Passed by ValidarCorreoSalida to clsFuncionesConexionSQL.doConexionSQLContabilidad to
        /// get the connection used for the user lookup.
        /// </summary>
        public string empresaConexion;
        /// <summary>
        /// Result of the latest ValidarCorreoSalida call, with the user's sender address in column
        /// 0 and the password in column 1; it is reset to null at the start of every call.
        /// </summary>
        private System.Data.DataTable datosCorreoUsuario;

        /// <summary>
        /// Starts with empty session fields, so until a caller assigns IDUsuarioSesion the mail
        /// code skips the per-user account and uses the settings table instead.
        /// </summary>
        public clsFunciones()
        {
            des = new System.Security.Cryptography.TripleDESCryptoServiceProvider();
            hashmd5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            myKey = "CLAVE_CIFRADO_PLACEHOLDER";
            IDUsuarioSesion = "";
            empresaConexion = "";
            datosCorreoUsuario = null;
        }

        // Arma la condición de las consultas: agrega WHERE solo cuando la condición no lo trae, y nada cuando viene
        // vacía o empieza con ORDER BY, GROUP BY o un JOIN.
        private static string Where(string condicion)
        {
            // A null condition is handled like an empty one and gives no clause at all. Examples:
            // null or "  " yields "", "Id=5" yields " WHERE Id=5", and "order by Nombre" keeps its
            // text with just a leading space.
            string c = (condicion ?? "").Trim();
            if (c.Length == 0)
                return "";
            // The \b after the keyword stops words that only begin with a keyword from matching:
            // "WHEREVER=1" has no boundary after WHERE and so gets a WHERE prefix. JOIN counts
            // with an optional INNER, LEFT or RIGHT and an optional OUTER in front.
            if (Regex.IsMatch(c, @"^(WHERE|ORDER\s+BY|GROUP\s+BY|(INNER\s+|LEFT\s+|RIGHT\s+)?(OUTER\s+)?JOIN)\b", RegexOptions.IgnoreCase))
                return " " + c;
            // Anything else gets WHERE in front, including a condition followed by a sort such as
            // "Estatus=1 ORDER BY Id", which yields " WHERE Estatus=1 ORDER BY Id".
            return " WHERE " + c;
        }

        //BASE DE DATOS
        public bool CREATE_Entorno(string query, System.Data.SqlClient.SqlConnection recibeConexion)
        {
            // Runs any statement and reports only success: true when it executes, false on any
            // exception, which is swallowed without a message. ExecuteReader is used even for
            // statements that return no rows, and the reader is closed at once so the connection
            // is free for the next command.
            bool regreso = true;

            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            try
            {
                System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
                lector.Close();
            }
            catch (Exception ex)
            {
              
                regreso = false;
            }
            return regreso;
        }

        //BASE DE DATOS
        public bool CrearBaseD(string query, System.Data.SqlClient.SqlConnection recibeConexion)
        {
            // Works like CREATE_Entorno, but on failure it first shows the exception and then the
            // failing SQL in two message boxes before returning false.
            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            try
            {
                System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
                lector.Close();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error en la función ::clsFunciones" + ex, "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
                System.Windows.Forms.MessageBox.Show(query);
                return false;
            }

            return true;
        }

        //BASE DE DATOS
        public bool existeTabla(string tabla, System.Data.SqlClient.SqlConnection recibeConexion)
        {
            // Checks INFORMATION_SCHEMA for a base table with the given name in the connection's
            // current database; views are excluded by TABLE_TYPE. The name is sent as a parameter,
            // and a null name becomes an empty one, which no table has.
            bool regreso = false;

            string query = "SELECT CASE WHEN EXISTS(SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE='BASE TABLE' AND TABLE_NAME=@tabla) THEN 1 ELSE 0 END";

            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            comando.Parameters.AddWithValue("@tabla", tabla ?? "");
            try
            {
                System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
                if (lector.Read())
                {
                    if (lector[0] != DBNull.Value)
                    {
                        // The CASE always produces one int row holding 0 or 1, so the no-row and
                        // NULL branches only act as guards.
                        if (lector.GetInt32(0) == 1)
                        {
                            regreso = true;
                        }
                        else
                        {
                            regreso = false;
                        }
                    }
                    else
                    {
                        regreso = false;
                    }

                }
                else
                    regreso = false;
                lector.Close();
            }
            catch (Exception ex)
            {
                // Any error, including a closed connection, shows the exception with the query and
                // counts as the table being absent.
                System.Windows.Forms.MessageBox.Show("Error en la función ::clsFunciones" + ex + "--->" + query, "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
                regreso = false;
            }

            return regreso;
        }

        //BASE DE DATOS
        public System.Data.DataTable QueryConsultasBD(string password, string usuario, string instancia)
        {
            // Opens a private connection to the master database of the given instance with SQL
            // authentication and reads the company catalog through a three-part name, so the
            // caller's connection is not needed. Returns an empty table when any argument is
            // blank, null when the catalog has no matching row or an error occurs, and the filled
            // table otherwise.
            System.Data.SqlClient.SqlDataAdapter adaptador;
            System.Data.SqlClient.SqlCommand comando = null;
            System.Data.SqlClient.SqlDataReader lector = null;

            System.Data.SqlClient.SqlConnection conexion = new System.Data.SqlClient.SqlConnection();
            System.Data.DataTable dataReturn = null;
            dataReturn = new System.Data.DataTable();

            // A blank password, user or instance skips the query entirely, while a null argument
            // throws at Trim. Unlike QueryProbarConexion, the values go into the connection string
            // untrimmed.
            if (password.Trim().Length > 0 && usuario.Trim().Length > 0 && instancia.Trim() != "")
            {
                String query = "SELECT Nombre,BaseDatos,NombreSucio,ArchivosEmpresa FROM [Sistema_Presupuesto].[dbo].[PM_Catalogo_Empresas] WHERE BaseDatos LIKE '%_ADMIN'";

                System.Data.SqlClient.SqlConnectionStringBuilder datosConexion = new System.Data.SqlClient.SqlConnectionStringBuilder();
                datosConexion.DataSource = instancia;
                datosConexion.InitialCatalog = "master";
                datosConexion.UserID = usuario;
                datosConexion.Password = password;
                String strConn = datosConexion.ConnectionString;

                conexion.ConnectionString = strConn;
                comando = null;
                lector = null;
                try
                {
                    conexion.Open();
                    comando = new System.Data.SqlClient.SqlCommand(query, conexion);
                    lector = comando.ExecuteReader();

                    // The reader only probes for a first row. It must be closed before the adapter
                    // runs the same command again on this connection, because a connection allows
                    // only one open reader at a time unless multiple active result sets are
                    // enabled.
                    if (lector.Read())
                    {
                        lector.Close();

                        adaptador = new System.Data.SqlClient.SqlDataAdapter(comando);
                        adaptador.Fill(dataReturn);
                    }
                    else
                    {
                        dataReturn = null;
                        lector.Close();
                    }


                }
                catch (Exception ex)
                {
                    dataReturn = null;
                }
                finally
                {
                    // Closing in finally releases the private connection whether the query
                    // returned rows, returned nothing or failed.
                    conexion.Close();
                }
            }
            return dataReturn;
        }

        //BASE DE DATOS
        public bool QueryProbarConexion(string password, string usuario, string instancia)
        {
            // Trims all three values and treats a successful Open on master as proof that the
            // instance, user and password work. Any failure, or a blank value, gives false.
            bool regreso = false;
            System.Data.SqlClient.SqlConnection conexion = new System.Data.SqlClient.SqlConnection();
            if (password.Trim().Length > 0 && usuario.Trim().Length > 0 && instancia.Trim() != "")
            {
                try
                {
                    System.Data.SqlClient.SqlConnectionStringBuilder datosConexion = new System.Data.SqlClient.SqlConnectionStringBuilder();
                    datosConexion.DataSource = instancia.Trim();
                    datosConexion.InitialCatalog = "master";
                    datosConexion.UserID = usuario.Trim();
                    datosConexion.Password = password.Trim();
                    conexion.ConnectionString = datosConexion.ConnectionString;
                    conexion.Open();
                    regreso = true;
                    conexion.Close();
                }
                catch (Exception ex)
                {
                    regreso = false;
                }
            }
            return regreso;
        }

        //BASE DE DATOS
        public int doObtenerMaximo(string tabla, string campoID, System.Data.SqlClient.SqlConnection conexion)
        {
            // Column and table names are spliced in as given. MAX over an empty table is NULL,
            // which becomes 0, so an empty table and a table whose largest id is 0 look the same.
            // GetInt32 needs an int column; a bigint or decimal column throws, and nothing here
            // catches it. The connection must already be open.
            string query = "SELECT MAX(" + campoID + ") FROM " + tabla;
            int regreso = 0;
            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, conexion);
            System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
            if (lector.Read()) { if (!(lector[0] == DBNull.Value)) regreso = lector.GetInt32(0); else regreso = 0; } else regreso = 0;

            lector.Close();

            return regreso;
        }

        //BASE DE DATOS
        public int doObtenerUsuario(string usuario, string password, System.Data.SqlClient.SqlConnection conexion)
        {
            // Only active users (Estatus = 1) match, and the password is run through Encriptar
            // first, so Contrasenia must hold Encriptar output made with the same myKey. Both
            // values are sent as parameters. Returns the first matching Id, with 0 standing for no
            // match.
            string query = "SELECT Id FROM Tbl_Usuarios WHERE Estatus = 1 AND Usuario=@usuario AND Contrasenia=@password";
            int regreso = 0;
            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, conexion);
            comando.Parameters.AddWithValue("@usuario", usuario ?? "");
            comando.Parameters.AddWithValue("@password", Encriptar(password ?? ""));
            System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
            if (lector.Read())
                regreso = lector.GetInt32(0);
            else
                regreso = 0;

            lector.Close();

            return regreso;
        }

        public string doObtenerPermisos(int idUsuario, System.Data.SqlClient.SqlConnection conexion)
        {
            // Returns the first column of the first row as a string, or "" when no row comes back.
            // The id is an int, so only a number enters the query text, and GetString needs a
            // character column.
            string query = "FROM Tbl_Usuarios WHERE Id=" + idUsuario.ToString();
            string regreso = "";
            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, conexion);
            System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
            if (lector.Read())
                regreso = lector.GetString(0);
            else
                regreso = "";

            lector.Close();

            return regreso;
        }

        //BASE DE DATOS
        public bool setInsertQuery(string recibeTabla, string recibeCampos, string recibeContenido, System.Data.SqlClient.SqlConnection recibeConexion)
        {
            bool regreso = false;
            // Table, column list and values text go into the SQL verbatim, so string values in
            // recibeContenido must carry their own quotes and doubled inner quotes. Example: ("T",
            // "A,B", "1,'x'") gives INSERT INTO T (A,B) VALUES(1,'x').
            string query = "INSERT INTO " + recibeTabla + " (" + recibeCampos + ") VALUES(" + recibeContenido + ")";

            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            try
            {
                System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
                lector.Close();
            }
            catch (Exception ex)
            {
                // The flag means failure: true is returned only after the error and the query have
                // been shown, and false means the insert ran.
                regreso = true;
                System.Windows.Forms.MessageBox.Show("Error en la función ::clsFunciones" + ex, "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
                System.Windows.Forms.MessageBox.Show(query);
               
            }

            return regreso;
        }

        //BASE DE DATOS
        public bool setInsertQuery(string query, System.Data.SqlClient.SqlConnection recibeConexion)
        {
            // Runs a complete statement from the caller with the same return rule as the other
            // overload: false on success, true after showing the error and the query.
            bool regreso = false;


            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            try
            {
                System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
                lector.Close();
            }
            catch (Exception ex)
            {
                regreso = true;
                System.Windows.Forms.MessageBox.Show(string.Format("Error en la función ::clsFunciones {0}", ex), "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
                System.Windows.Forms.MessageBox.Show("Recuerde que este error es por la consulta: " + query);
            }
            finally
            {
            }
            return regreso;
        }

        //BASE DE DATOS
        public void setDeleteQuery(string recibeTabla, string recibeWhere, System.Data.SqlClient.SqlConnection recibeConexion)
        {
            // There is no try here, so errors reach the caller. An empty or null condition makes
            // Where return nothing, and the statement then deletes every row of the table.
            string query = "DELETE FROM " + recibeTabla + Where(recibeWhere);
            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
            lector.Close();
        }

        //BASE DE DATOS
        public void setDeleteQuery(string query, System.Data.SqlClient.SqlConnection recibeConexion)
        {
            // Executes the caller's full statement unchanged and, like the other overload, lets
            // errors reach the caller.
            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
            lector.Close();
        }

        //BASE DE DATOS
        public void setUpdateQuery(string recibeTabla, string recibeCampos, string recibeWhere, System.Data.SqlClient.SqlConnection recibeConexion)
        {
            // Builds UPDATE table SET assignments followed by the condition, and an empty
            // condition updates every row. Failures are shown in two message boxes, and the method
            // returns nothing in either case.
            string query = "UPDATE " + recibeTabla + " SET " + recibeCampos + Where(recibeWhere);
            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            try
            {
                System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
                lector.Close();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error en la función ::clsFunciones" + ex.ToString(), "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
                System.Windows.Forms.MessageBox.Show(query);
            }
        }

        //BASE DE DATOS
        public bool setUpdateQuery(string query, System.Data.SqlClient.SqlConnection recibeConexion)
        {
            // Returns true only when the statement threw, after showing the exception and the
            // query; false means it ran.
            bool regreso = false;

            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            try
            {
                System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
                lector.Close();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error en la función ::clsFunciones" + ex.ToString(), "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
                System.Windows.Forms.MessageBox.Show(query);
                regreso = true;
            }

            return regreso;
        }

        //BASE DE DATOS
        public int getSelectQueryBusqueda(string recibeTabla, string recibeCampos, string recibeWhere, System.Data.SqlClient.SqlConnection recibeConexion)
        {
            // Shows the matching rows in a modal frmResultadoConsulta and returns the id that form
            // reports through getIdBusqueda. When no row matches it shows a notice and returns 0.
            // The query runs twice: once in the reader to test for a row, then again in the
            // adapter to fill the grid.
            string query = "SELECT " + recibeCampos + " FROM " + recibeTabla + Where(recibeWhere);
          
            int regreso = 0;

            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
            if (lector.Read())
            {
                lector.Close();

                System.Data.SqlClient.SqlDataAdapter adaptador = new System.Data.SqlClient.SqlDataAdapter(comando);
                DataTable dataReturn = new DataTable();
                adaptador.Fill(dataReturn);

                frmResultadoConsulta busqueda = new frmResultadoConsulta();
                // The grid receives a label instead of the real table name: rows from
                // Tbl_Proyectos_OC_Cotizacion are labelled Tbl_Proyectos, and every other table
                // keeps its own name.
                if (recibeTabla == "Tbl_Proyectos_OC_Cotizacion")
                    recibeTabla = "Tbl_Proyectos";

                busqueda.setActualziarGrid(dataReturn, recibeTabla);
                busqueda.ShowDialog();
                regreso = busqueda.getIdBusqueda();

            }
            else
                System.Windows.Forms.MessageBox.Show("No se encuentra ningún registro que pueda coincidir con el que ha indicado.", "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);

            lector.Close();

            return regreso;
        }

        //BASE DE DATOS
        public int getSelectQueryBusqueda(string query, System.Data.SqlClient.SqlConnection recibeConexion, string etiqueta)
        {
            // Follows the same flow as the table-based overload but with a ready-made query and an
            // explicit label; the label "Datos" is turned into "Tbl_Proyectos" before it reaches
            // the grid.
            int regreso = 0;

            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
            if (lector.Read())
            {
                lector.Close();

                System.Data.SqlClient.SqlDataAdapter adaptador = new System.Data.SqlClient.SqlDataAdapter(comando);
                DataTable dataReturn = new DataTable();
                adaptador.Fill(dataReturn);

                frmResultadoConsulta busqueda = new frmResultadoConsulta();
                if (etiqueta == "Datos")
                    etiqueta = "Tbl_Proyectos";

                busqueda.setActualziarGrid(dataReturn, etiqueta);

                busqueda.ShowDialog();
                regreso = busqueda.getIdBusqueda();

            }
            else
                System.Windows.Forms.MessageBox.Show("No se encuentra ningún registro que pueda coincidir con el que ha indicado.", "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);

            lector.Close();

            return regreso;
        }

        //BASE DE DATOS
        public DataTable getSelectQueryBusquedaGrid(string recibeTabla, string recibeCampos, string recibeWhere, System.Data.SqlClient.SqlConnection recibeConexion)
        {
            // Returns null when the query yields no rows and the filled table when it does. After
            // an error while reading or filling, it returns the table as it stood. ExecuteReader
            // sits outside the try, so a malformed query or a closed connection throws to the
            // caller instead.
            string query = "SELECT " + recibeCampos + " FROM " + recibeTabla + Where(recibeWhere);
            DataTable dataReturn = new DataTable();

            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
            try
            {
                if (lector.Read())
                {
                    lector.Close();

                    System.Data.SqlClient.SqlDataAdapter adaptador = new System.Data.SqlClient.SqlDataAdapter(comando);

                    adaptador.Fill(dataReturn);
                }
                else
                {
                    dataReturn = null;
                    lector.Close();
                }
                return dataReturn;
            }
            catch (Exception ex)
            {
                lector.Close();

                return dataReturn;
            }
        }

        //BASE DE DATOS
        public DataTable getSelectQueryBusquedaGrid(string query, System.Data.SqlClient.SqlConnection recibeConexion)
        {
            // Same contract as the table-based overload: null for no rows, the filled table for
            // rows, and a possibly empty table after a failure inside the try.
            DataTable dataReturn = new DataTable();

            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
            try
            {
                if (lector.Read())
                {
                    lector.Close();

                    System.Data.SqlClient.SqlDataAdapter adaptador = new System.Data.SqlClient.SqlDataAdapter(comando);

                    adaptador.Fill(dataReturn);
                }
                else
                {
                    dataReturn = null;
                    lector.Close();
                }
                return dataReturn;
            }
            catch (Exception ex)
            {
                lector.Close();

                return dataReturn;
            }
        }

        //BASE DE DATOS
        public DataTable GET_DataTableQuery(string query, System.Data.SqlClient.SqlConnection recibeConexion)
        {
            // Fills directly without probing, so an empty result gives an empty table, never null.
            // Any exception is swallowed, and an error and an empty result both come back as an
            // empty or partly filled table. SqlDataAdapter.Fill opens a closed connection itself
            // and closes it again, so this method also works with a closed connection.
            DataTable dataReturn = new DataTable();

            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            try
            {
                System.Data.SqlClient.SqlDataAdapter adaptador = new System.Data.SqlClient.SqlDataAdapter(comando);
                adaptador.Fill(dataReturn);

                return dataReturn;
            }
            catch (Exception ex)
            {
                return dataReturn;
            }
        }

        //BASE DE DATOS
        public DataTable SELECT_DataTable(string query, System.Data.SqlClient.SqlConnection recibeConexion)
        {
            // Behaves exactly like GET_DataTableQuery: direct fill, no null result, and errors
            // swallowed.
            DataTable dataReturn = new DataTable();

            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            try
            {
                System.Data.SqlClient.SqlDataAdapter adaptador = new System.Data.SqlClient.SqlDataAdapter(comando);
                adaptador.Fill(dataReturn);

                return dataReturn;
            }
            catch (Exception ex)
            {
                return dataReturn;
            }
        }

        //BASE DE DATOS
        public string getSelectQueryString(string recibeTabla, string recibeCampos, string recibeWhere, System.Data.SqlClient.SqlConnection recibeConexion)
        {
            // Returns the first column of the first row as text through ToString, so numbers and
            // dates come back in the current culture's format. No row or a NULL value gives "".
            // The reader is created before the try, so only errors raised while reading are shown
            // in a message box.
            string query = "SELECT " + recibeCampos + " FROM " + recibeTabla + Where(recibeWhere);
            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
            string regreso = "";
            try
            {
                if (lector.Read())
                {
                    if (!(lector[0] == DBNull.Value))
                        regreso = regreso + lector[0].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            lector.Close();

            return regreso;
        }

        //BASE DE DATOS
        public string getSelectQueryString(string query, System.Data.SqlClient.SqlConnection recibeConexion)
        {
            // Full-query form of the method above, with the same empty-string results and the same
            // error handling.
            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
            string regreso = "";
            try
            {
                if (lector.Read())
                {
                    if (!(lector[0] == DBNull.Value))
                        regreso = regreso + lector[0].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            lector.Close();

            return regreso;
        }

        //BASE DE DATOS
        public int getSelectQueryId(string recibeTabla, string recibeCampos, string recibeWhere, System.Data.SqlClient.SqlConnection recibeConexion)
        {
            // Convert.ToInt32 accepts any numeric column type, so a decimal or bigint id works as
            // long as it fits in an int. For example, decimal 42 gives 42 and 2.5 rounds to 2
            // (rounding to even). No row or NULL gives 0, and errors reach the caller.
            string query = "SELECT " + recibeCampos + " FROM " + recibeTabla + Where(recibeWhere);
            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
            int regreso = 0;
            if (lector.Read())
                if (!(lector[0] == DBNull.Value))
                    regreso = Convert.ToInt32(lector[0]);

            lector.Close();

            return regreso;
        }

        //BASE DE DATOS
        public int getSelectQueryId(string query, System.Data.SqlClient.SqlConnection recibeConexion)
        {
            // Full-query counterpart of the method above, returning 0 for no row or NULL.
            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
            int regreso = 0;
            if (lector.Read())
                if (!(lector[0] == DBNull.Value))
                    regreso = Convert.ToInt32(lector[0]);

            lector.Close();

            return regreso;
        }

        //BASE DE DATOS
        public string getCodigoAlmacen(int idAlmacen, System.Data.SqlClient.SqlConnection recibeConexion)
        {
            // Returns SINASIGNAR when the warehouse id has no row or a NULL code, so callers get a
            // marker instead of a blank. The id is an int and enters the text only as a number.
            string regreso = "SINASIGNAR";
            string query = "SELECT Codigo FROM PM_Catalogo_Almacenes WHERE IdAlmacen=" + idAlmacen.ToString();
            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
            if (lector.Read())
                if (!(lector[0] == DBNull.Value))
                    regreso = lector.GetString(0);

            lector.Close();

            return regreso;
        }

        //BASE DE DATOS
        public int getSelectQueryUnidad(string recibeTabla, string recibeCampos, string recibeWhere, System.Data.SqlClient.SqlConnection recibeConexion)
        {
            string query = "SELECT " + recibeCampos + " FROM " + recibeTabla + Where(recibeWhere);
            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
            // Starts at -1 rather than 0, so a missing row or NULL can be told apart from a stored
            // 0. GetInt32 requires an int column.
            int regreso = -1;
            if (lector.Read())
                if (!(lector[0] == DBNull.Value))
                    regreso = lector.GetInt32(0);

            lector.Close();

            return regreso;
        }

        //BASE DE DATOS
        public double getSelectQueryDouble(string recibeTabla, string recibeCampos, string recibeWhere, System.Data.SqlClient.SqlConnection recibeConexion)
        {

            string query = "SELECT " + recibeCampos + " FROM " + recibeTabla + Where(recibeWhere);
            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
            // GetDouble requires a float column, so a decimal or real column throws; no row or
            // NULL gives 0.0.
            double regreso = 0.0;
            if (lector.Read())
                if (!(lector[0] == DBNull.Value))
                    regreso = lector.GetDouble(0);

            lector.Close();

            return regreso;
        }

        //BASE DE DATOS
        public double getSelectQueryDouble(string query, System.Data.SqlClient.SqlConnection recibeConexion)
        {

            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
            double regreso = 0.0;
            if (lector.Read())
            {
                // Unlike the other double overload, this reads any column type as text and
                // converts it, so a decimal column also works. The text is parsed in the current
                // culture, and NULL or blank text gives 0. Example: decimal 12.50 gives "12.50",
                // which becomes 12.5 under a culture that uses a dot.
                string vacio = lector[0].ToString();
                if (vacio.Trim().Length > 0)
                {
                    regreso = Convert.ToDouble(vacio);
                }
            }

            lector.Close();

            return regreso;
        }

        //BASE DE DATOS
        public decimal getSelectQueryDecimal(string recibeTabla, string recibeCampos, string recibeWhere, System.Data.SqlClient.SqlConnection recibeConexion)
        {
            String query = "SELECT " + recibeCampos + " FROM " + recibeTabla + Where(recibeWhere);
            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
            // GetDecimal requires a decimal or money column; no row or NULL gives 0.
            decimal regreso = 0;
            if (lector.Read())
                if (!(lector[0] == DBNull.Value))
                    regreso = lector.GetDecimal(0);

            lector.Close();

            return regreso;
        }

        //BASE DE DATOS
        public int getSelectQueryIdentity(System.Data.SqlClient.SqlConnection recibeConexion)
        {
            // @@IDENTITY is the last identity value made in this session on any table, including
            // identities made by triggers, so this must run on the same connection right after the
            // insert. Its type is numeric, hence GetDecimal before the conversion. When no
            // identity has been made, it is NULL and the result is 0.
            string query = "SELECT @@IDENTITY";
            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
            int regreso = 0;
            if (lector.Read())
                if (!(lector[0] == DBNull.Value))
                    regreso = Convert.ToInt32(lector.GetDecimal(0));

            lector.Close();

            return regreso;
        }

        //BASE DE DATOS
        public float getSelectQueryFloat(string recibeTabla, string recibeCampos, string recibeWhere, System.Data.SqlClient.SqlConnection recibeConexion)
        {

            string query = "SELECT " + recibeCampos + " FROM " + recibeTabla + Where(recibeWhere);
            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
            float regreso = 0;
            if (lector.Read())
            {
                // Parses the text of the first column, so a NULL becomes "" and float.Parse
                // throws, and nothing here catches it. No row gives 0.
                regreso = float.Parse(lector[0].ToString());
            }
            lector.Close();

            return regreso;
        }

        //BASE DE DATOS
        public float getSelectQueryTotal(string recibeTabla, string recibeCampos, string recibeWhere, System.Data.SqlClient.SqlConnection recibeConexion)
        {

            // Multiplies column 0 by column 1 in every row and sums the products, skipping rows
            // where either value is NULL. Column 0 must be a float column and column 1 a character
            // column holding a number. Example: rows (2.5, "4") and (1.0, "3") give 10 + 3 = 13.
            string query = "SELECT " + recibeCampos + " FROM " + recibeTabla + Where(recibeWhere);
            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
            float regreso = 0;
            float valUno = 0, valDos = 0;
            while (lector.Read())
            {
                if (lector[0] != DBNull.Value && lector[1] != DBNull.Value)
                {
                    // The double passes through text before it becomes a float, so it is parsed
                    // back in the current culture.
                    valUno = float.Parse(lector.GetDouble(0).ToString());
                    valDos = float.Parse(lector.GetString(1));
                    regreso += valUno * valDos;
                }
                else
                    continue;


            }
            lector.Close();

            return regreso;
        }

        //BASE DE DATOS
        public bool getSelectQueryReporte(string recibeTabla, string recibeCampos, string recibeWhere, System.Data.SqlClient.SqlConnection recibeConexion)
        {
            bool regreso = false;

            string query = "SELECT " + recibeCampos + " FROM " + recibeTabla + Where(recibeWhere);
            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();

            // True only when there is at least one row and the first column is non-NULL in every
            // row; the first NULL ends the loop with false. Examples: values 5 and 7 give true, 5,
            // NULL, 7 gives false, and no rows give false.
            while (lector.Read())
            {
                if (!(lector[0] == DBNull.Value))
                    regreso = true;
                else
                {
                    regreso = false;
                    break;
                }
            }
            lector.Close();
            return regreso;
        }

        //BASE DE DATOS
        public bool getSelectQueryBoolean(string recibeTabla, string recibeCampos, string recibeWhere, System.Data.SqlClient.SqlConnection recibeConexion)
        {
            // GetBoolean requires a bit column; no row or NULL gives false.
            bool regreso = false;

            string query = "SELECT " + recibeCampos + " FROM " + recibeTabla + Where(recibeWhere);
            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
            if (lector.Read())
            {
                if (!(lector[0] == DBNull.Value))
                {
                    regreso = lector.GetBoolean(0);
                }
            }
            lector.Close();

            return regreso;
        }

        //BASE DE DATOS
        public bool getSelectQueryBoolean(string query, System.Data.SqlClient.SqlConnection recibeConexion)
        {
            // Full-query form of the method above, with the same false default.
            bool regreso = false;

            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
            if (lector.Read())
            {
                if (!(lector[0] == DBNull.Value))
                {
                    regreso = lector.GetBoolean(0);
                }
            }
            lector.Close();

            return regreso;
        }

        //BASE DE DATOS
        public bool getSelectQueryPermiso(string recibeTabla, string recibeCampos, string recibeWhere, System.Data.SqlClient.SqlConnection recibeConexion)
        {
            // True as soon as the first column of any row reads as true. A bit column's text is
            // "True" or "False", and Convert.ToBoolean accepts those words in any letter case. Any
            // other text, such as "1", throws FormatException, which is shown and leaves the
            // result false. The reader is created inside the try, so a bad query is also shown
            // instead of thrown.
            bool regreso = false;

            string query = "SELECT " + recibeCampos + " FROM " + recibeTabla + Where(recibeWhere);
            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            System.Data.SqlClient.SqlDataReader lector = null;

            try
            {
                lector = comando.ExecuteReader();

                while (lector.Read())
                {
                    if (!(lector[0] == DBNull.Value))
                    {
                        if (Convert.ToBoolean(lector[0].ToString()))
                        {
                            regreso = true;
                            break;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error en la función ::clsFunciones" + ex, "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (lector != null)
                lector.Close();
            return regreso;
        }

        //BASE DE DATOS
        public bool getSelectQueryPermiso2(string recibeTabla, string recibeCampos, string recibeWhere, System.Data.SqlClient.SqlConnection recibeConexion)
        {
            // Same loop as getSelectQueryPermiso, but a row matches only on the exact,
            // case-sensitive text "B"; "b" or " B" do not count.
            bool regreso = false;

            string query = "SELECT " + recibeCampos + " FROM " + recibeTabla + Where(recibeWhere);
            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            System.Data.SqlClient.SqlDataReader lector = null;

            try
            {
                lector = comando.ExecuteReader();

                while (lector.Read())
                {
                    if (!(lector[0] == DBNull.Value))
                    {
                        if (lector[0].ToString().Equals("B"))
                        {
                            regreso = true;
                            break;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error en la función ::clsFunciones" + ex, "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (lector != null)
                lector.Close();
            return regreso;
        }

        //BASE DE DATOS
        public void setTruncateQuery(string recibeTabla, System.Data.SqlClient.SqlConnection recibeConexion)
        {
            // Empties the whole table with no condition, and errors reach the caller.
            string query = "TRUNCATE TABLE " + recibeTabla;
            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
            lector.Close();
        }

        /// <summary>
        /// Empty or whitespace-only text gives "", while null throws at Trim. The key is the MD5 of
        /// myKey's UTF-16 bytes and the mode is ECB, so equal plaintexts always give equal output;
        /// this is what lets doObtenerUsuario compare encrypted passwords. Padding is the
        /// provider's default, PKCS7.
        /// </summary>
        public string Encriptar(string texto)
        {

            string textoEncriptado = null;
            if (string.IsNullOrEmpty(texto.Trim()))
            {
                textoEncriptado = "";
            }
            else
            {
                des.Key = hashmd5.ComputeHash((new System.Text.UnicodeEncoding()).GetBytes(myKey));
                des.Mode = System.Security.Cryptography.CipherMode.ECB;

                System.Security.Cryptography.ICryptoTransform desencriptar = des.CreateEncryptor();
                // ASCII encoding turns every non-ASCII character, such as an accented letter, into
                // '?', so texts that differ only there encrypt the same. Length example: 5
                // characters make 5 bytes, padded to one 8-byte block, which is 12 Base64
                // characters; 8 characters pad to 16 bytes, which is 24 Base64 characters.
                byte[] buffer = System.Text.Encoding.ASCII.GetBytes(texto);
                textoEncriptado = Convert.ToBase64String(desencriptar.TransformFinalBlock(buffer, 0, buffer.Length));
            }


            return textoEncriptado;


        }
        /// <summary>
        /// Reverses Encriptar, so the input must be Base64 produced by Encriptar with the same
        /// myKey. Bad Base64 throws FormatException, and a wrong key or altered data usually fails
        /// the padding check with CryptographicException; neither is caught. Blank input gives "".
        /// </summary>
        public string Desencriptar(string texto)
        {

            string textoDesencriptado = null;
            if (string.IsNullOrEmpty(texto.Trim()))
            {
                textoDesencriptado = "";
            }
            else
            {
                des.Key = hashmd5.ComputeHash((new System.Text.UnicodeEncoding()).GetBytes(myKey));
                des.Mode = System.Security.Cryptography.CipherMode.ECB;

                System.Security.Cryptography.ICryptoTransform desencriptar = des.CreateDecryptor();
                byte[] buffer = Convert.FromBase64String(texto);
                // Decoded as ASCII, so any character that became '?' during encryption stays '?'.
                textoDesencriptado = System.Text.Encoding.ASCII.GetString(desencriptar.TransformFinalBlock(buffer, 0, buffer.Length));
            }

            return textoDesencriptado;

        }

        /// <summary>
        /// Adds column 0 of every row. The column must be float and non-NULL in every row, because
        /// GetDouble throws on NULL. No rows give 0. Example: 1.5 and 2.25 sum to 3.75.
        /// </summary>
        public float getSelectQueryFloat2(string recibeTabla, string recibeCampos, string recibeWhere, System.Data.SqlClient.SqlConnection recibeConexion)
        {

            string query = "SELECT " + recibeCampos + " FROM " + recibeTabla + Where(recibeWhere);
            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
            float regreso = 0;
            while (lector.Read())
            {
                regreso += float.Parse(lector.GetDouble(0).ToString());
            }
            lector.Close();

            return regreso;
        }

        public void setInsertImageQuery(string recibeTabla, string recibeCampos, Byte[] pic, System.Data.SqlClient.SqlConnection recibeConexion)
        {
            // The image bytes are bound as a VarBinary parameter, so they never pass through the
            // SQL text. Only one column can be filled, since the VALUES list holds the single
            // @Img. The command uses ExecuteNonQuery and lets errors reach the caller.
            string query = "INSERT INTO " + recibeTabla + " (" + recibeCampos + ") VALUES(@Img)";
            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            comando.Parameters.Add("@Img", System.Data.SqlDbType.VarBinary).Value = pic;
            comando.ExecuteNonQuery();
        }

        public DateTime getSelectQueryDate(string recibeTabla, string recibeCampos, string recibeWhere, System.Data.SqlClient.SqlConnection recibeConexion)
        {

            string query = "SELECT " + recibeCampos + " FROM " + recibeTabla + Where(recibeWhere);
            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
            DateTime regreso = new DateTime();
            try
            {
                // No row leaves the default DateTime, year 1. A NULL or non-date column makes
                // GetDateTime throw; the error is shown in a message box and the default is
                // returned too.
                if (lector.Read())
                {
                    regreso = lector.GetDateTime(0);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error en la función ::clsFunciones" + ex.ToString(), "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            lector.Close();

            return regreso;
        }

        public DateTime getSelectQueryDateA(string recibeTabla, string recibeCampos, string recibeWhere, System.Data.SqlClient.SqlConnection recibeConexion)
        {

            String query = "SELECT " + recibeCampos + " FROM " + recibeTabla + Where(recibeWhere);
            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
            DateTime regreso = new DateTime();
            try
            {
                if (lector.Read())
                {
                    // GetOrdinal looks up recibeCampos as a result column name, so the field list
                    // must be one plain column name, not an expression or a list; otherwise it
                    // throws and the error box is shown. A NULL date gives the current local time,
                    // while no row gives the default DateTime.
                    if (!lector.IsDBNull(lector.GetOrdinal(recibeCampos)))
                    {
                        regreso = lector.GetDateTime(0);
                    }
                    else
                    {
                        regreso = DateTime.Now;
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error en la función ::clsFunciones" + ex.ToString(), "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            lector.Close();

            return regreso;
        }

        public string doObtenerFormatoFecha(System.Data.SqlClient.SqlConnection conexion)
        {

            // Reads Campo1 of ConfiguracionFechaAlmacenes for IdDatosEmpresa 1 and maps the stored
            // code to a .NET date format: "0" gives yyyy/MM/dd, "1" gives MM/dd/yyyy and "2" gives
            // dd/MM/yyyy. Any other value, or no row, gives an empty format string.
            string numeracion = "";
            string query = "ConfiguracionFechaAlmacenes";
            string recibeCampos = "Campo1";
            string recibeWhere = "IdDatosEmpresa=1";
            string recibeEmpresa = getSelectQueryString(query, recibeCampos, recibeWhere, conexion);

            if (recibeEmpresa == "0") numeracion = "yyyy/MM/dd";

            if (recibeEmpresa == "1") numeracion = "MM/dd/yyyy";

            if (recibeEmpresa == "2") numeracion = "dd/MM/yyyy";

            return numeracion;

        }

        /// <summary>
        /// Builds a quotation notice from the company data and the project name and sends it, with
        /// an optional CC and attachment, through EnviarCorreoCliente using the server settings in
        /// datosCorreo.
        /// </summary>
        public bool doEnviarCorreoCotizacion(string idSolicitud, string prioridad, string correo, string CCcorreo, string archivo, DataTable datosCorreo, DataTable dbDatosEmpresa, string proyectoMandar)
        {
            string direcion = correo;
            string direccionCC = CCcorreo;
            string dato_01 = "", dato_02 = "", dato_03 = "", dato_04 = "", dato_05 = "";

            // Example subject: prioridad "Alta" and idSolicitud "15" give "Cotización - Alta,
            // solicitud interna - 15".
            string asunto = "Cotización - " + prioridad + ", solicitud interna - " + idSolicitud;

            bool respuesta = false;
            // Only the first row of dbDatosEmpresa is used, and it must have at least five
            // columns; they go into the body in column order, with column 4 after "Tel:". Without
            // a row, the body keeps empty lines in their places.
            if (dbDatosEmpresa != null && dbDatosEmpresa.Rows.Count > 0)
            {
                dato_01 = dbDatosEmpresa.Rows[0][0].ToString();
                dato_02 = dbDatosEmpresa.Rows[0][1].ToString();
                dato_03 = dbDatosEmpresa.Rows[0][2].ToString();
                dato_04 = dbDatosEmpresa.Rows[0][3].ToString();
                dato_05 = dbDatosEmpresa.Rows[0][4].ToString();
            }

            string cuerpo = "Por este medio se le esta informando de la realización de una cotización por parte de:";
            cuerpo += "<b>";
            cuerpo += " Atn.</b>";
            cuerpo += "<br>";
            cuerpo += "<br>" + dato_01;
            cuerpo += "<br>" + dato_02;
            cuerpo += "<br>";
            cuerpo += "<br>" + dato_03;
            cuerpo += "<br>" + dato_04;
            cuerpo += ", Tel: " + dato_05;
            cuerpo += "<br>Proyecto: " + proyectoMandar;
            cuerpo += "<br>";
            cuerpo += "<br></br> <br> Atentamente: </ br> ";


            // An empty recipient sends nothing and returns false. Otherwise the result is whatever
            // EnviarCorreoCliente returns, and that method shows its own messages on failure and
            // also sets the message priority from prioridad.
            if (direcion != "")
            {

                respuesta = EnviarCorreoCliente(direcion,direccionCC, asunto, cuerpo, prioridad, archivo, datosCorreo);
                if (respuesta == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Sends to correo with no CC, a fixed body and the given attachment path; datosCorreo
        /// supplies the server settings as in the other mail methods.
        /// </summary>
        public bool doEnviarCorreoOrdenCompra(string prioridad, string correo, string archivo, DataTable datosCorreo)
        {
           
            string direcion = correo;
            string direccionCC = "";
            string asunto = "Orden de Compra, prioridad - " + prioridad;

            bool respuesta = false;


            string cuerpo = "<b>";
            cuerpo += "Por este medio se le informa que le hemos mandado un archivo PDF en donde se encuentra la orden de compra.</b>";
            cuerpo += "<br></br> <br> Atentamente: </ br> ";


            if (direcion != "")
            {

                respuesta = EnviarCorreoCliente(direcion, direccionCC, asunto, cuerpo, prioridad,archivo, datosCorreo);
                if (respuesta == true)
                    return true;
                else
                    return false;

            }
            else
            {
                return false;
            }

        }
        public bool doEnviarCorreoOrdenCompra1(string prioridad, string correo, string CCcorreo, string archivo, DataTable datosCorreo, string[] arraySol, string proyecto="", string[] arrayClas = null, string[] arrayCE = null)
        {
           
            bool respuesta = false;
            string direcion = correo;
            string direccionCC = CCcorreo;
            string asunto;
            // arraySol needs at least seven entries: index 6 is the purchase-order number, indexes
            // 1 to 5 fill the body, and index 0 is not read. Example: arraySol[6] = "120" with
            // prioridad "Alta" gives the subject "Requisión de Compra No. 120 prioridad - Alta".
            if (arraySol[6] != null && !arraySol[6].Trim().Equals(""))
            {
                asunto = "Requisión de Compra No. " + arraySol[6];
            }
            else
            {
                asunto = "Requisión de Compra ";
            }

            asunto += " prioridad - " + prioridad;

            string cuerpo;

            cuerpo = "<b>Por este medio se le informa que ha aprobado lo siguiente.<br>";

            if (arraySol[6] != null && !arraySol[6].Trim().Equals(""))
            {
                cuerpo += "P.O. [" + arraySol[6];
            } else
            {
                cuerpo += "P.O. [SIN ORDEN DE COMPRA ASIGNADA] ,";
            }

            
            cuerpo += "Solicituda por " + arraySol[1] + ", Compra #" + arraySol[2] + ", Folio " + arraySol[3] + ", a " + arraySol[4] + " de " + arraySol[5];
            if (!proyecto.Trim().Equals(""))
            {
                cuerpo += ", Proyecto " + proyecto;
            }
            
            // Each optional array adds its non-blank items, one per line, with a blank line before
            // the first item of each group; a null or all-blank array adds nothing. Example:
            // arrayClas {"A", "", "B"} appends <br><br>A<br>B.
            bool hayArray = false;
            if(arrayClas != null)
            {
                foreach (string item in arrayClas)
                {
                    if (item != null && !item.Trim().Equals(""))
                    {
                        if (!hayArray)
                        {
                            hayArray = true;
                            cuerpo += "<br>";
                        }
                        cuerpo += "<br>" + item;
                    }
                }
            }

            // The flag is reset so that the second group also gets its own leading blank line.
            hayArray = false;
            if (arrayCE != null)
            {
                foreach (string item in arrayCE)
                {
                    if (item != null && !item.Trim().Equals(""))
                    {
                        if (!hayArray)
                        {
                            hayArray = true;
                            cuerpo += "<br>";
                        }
                        cuerpo += "<br>" + item;
                    }
                }
            }


            cuerpo += "<br> Atentamente: </ br> ";


            if (direcion != "")
            {

                respuesta = EnviarCorreoCliente(direcion, direccionCC, asunto, cuerpo, prioridad, archivo, datosCorreo);
                if (respuesta == true)
                    return true;
                else
                    return false;

            }
            else
            {
                return false;
            }

        }

            /// <summary>
            /// Sends an HTML mail over SMTP and returns true only when Send succeeds. The
            /// credentials come from the session user's account when ValidarCorreoSalida finds one,
            /// and otherwise from columns 4 and 5 of datosCorreo. The server settings always come
            /// from datosCorreo, which must have a row even when the user's account is used.
            /// Without usable credentials or settings, it shows the missing-account notice and
            /// returns false.
            /// </summary>
            private bool EnviarCorreoCliente(string mailDirection, string CCmailDirection, string mailSubject, string mailContent, string prioridad, string archivo, DataTable datosCorreo)
        {
            bool sendMailResult = false;
            bool retorno = false;
            string line = "";
            string usuariosCorreo = "";
            string contrasCorreo = "";
            string lineA = "";
            if (ValidarCorreoSalida() == true)
            {
                // ValidarCorreoSalida has just confirmed that datosCorreoUsuario has a row whose
                // two values are non-empty, so these reads rely on that check.
                usuariosCorreo = datosCorreoUsuario.Rows[0][0].ToString();
                contrasCorreo = datosCorreoUsuario.Rows[0][1].ToString();
            }
            else if (datosCorreo != null && datosCorreo.Rows.Count > 0)
            {
                usuariosCorreo = datosCorreo.Rows[0][4].ToString();
                contrasCorreo = datosCorreo.Rows[0][5].ToString();
            }
            if (usuariosCorreo.Trim().Length > 0 && contrasCorreo.Trim().Length > 0)
            {
                if (datosCorreo != null)
                {
                    if (datosCorreo.Rows.Count > 0)
                    {
                        sendMailResult = true;
                        System.Net.Mail.MailMessage msg = new System.Net.Mail.MailMessage();

                        string[] resultMailDirection = mailDirection.Trim().Split(';');
                        foreach (string item in resultMailDirection)
                        {
                            if (item.Trim().Length > 0)
                            {
                                msg.To.Add(new System.Net.Mail.MailAddress(item));
                            }
                        }

                        // CC addresses are split the same way; a null CC string throws here,
                        // because Equals is called on it.
                        if (!CCmailDirection.Equals(""))
                        {
                            resultMailDirection = CCmailDirection.Trim().Split(';');
                            foreach (string item in resultMailDirection)
                            {
                                if (item.Trim().Length > 0)
                                {
                                    msg.CC.Add(new System.Net.Mail.MailAddress(item));
                                }
                            }
                        }
                        // The sender is the same account whose credentials log in to the server,
                        // so From and the login always match.
                        msg.From = new System.Net.Mail.MailAddress(usuariosCorreo);
                        msg.Subject = mailSubject;

                        // Column 6 holds a logo file path. When it is present, the body goes into
                        // an HTML alternate view that embeds the file as a linked resource, and
                        // the added img tag points to it by the content id companylogo. Otherwise
                        // the plain Body carries the HTML. IsBodyHtml is set in both cases.
                        if (datosCorreo.Rows[0][6].ToString().Trim().Length > 0)
                        {
                            line = mailContent + "<br></br> <img src=\"cid:companylogo\" alt=\"Logo empresa\" >";

                            System.Net.Mail.AlternateView avHtml = System.Net.Mail.AlternateView.CreateAlternateViewFromString(line, System.Text.Encoding.UTF8, System.Net.Mime.MediaTypeNames.Text.Html);
                            System.Net.Mail.LinkedResource logo = new System.Net.Mail.LinkedResource(datosCorreo.Rows[0][6].ToString(), "image/jpg");
                            logo.ContentId = "companylogo";
                            avHtml.LinkedResources.Add(logo);
                            msg.AlternateViews.Add(avHtml);

                        }
                        else
                        {
                            if (datosCorreo.Rows[0][6].ToString().Trim().Length == 0)
                            {
                                msg.Body = mailContent;
                            }

                        }

                        msg.IsBodyHtml = true;

                        // "Alta" maps to High and "Baja" to Low, matched case-sensitively;
                        // "Normal" and any other text give Normal.
                        if (prioridad.Equals("Alta"))
                        {
                            msg.Priority = MailPriority.High;
                        }
                        else
                        {
                            if (prioridad.Equals("Normal"))
                            {
                                msg.Priority = MailPriority.Normal;
                            }
                            else
                            {
                                if (prioridad.Equals("Baja"))
                                {
                                    msg.Priority = MailPriority.Low;
                                }
                                else
                                {
                                    msg.Priority = MailPriority.Normal;
                                }
                            }
                        }
                    
                        System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient();
                        // Column 1 holds the host and column 2 the port as text; Convert.ToInt32
                        // throws on non-numeric text. Column 3 holds the SSL flag as text, which
                        // Convert.ToBoolean must read as True or False.
                        smtp.Host = datosCorreo.Rows[0][1].ToString();
                        smtp.Port = Convert.ToInt32(datosCorreo.Rows[0][2].ToString());
                        if (Convert.ToBoolean(datosCorreo.Rows[0][3].ToString()) == true)
                        {
                            smtp.EnableSsl = true;
                        }
                        else
                        {
                            if (Convert.ToBoolean(datosCorreo.Rows[0][3].ToString()) == false)
                            {
                                smtp.EnableSsl = false;
                            }
                        }

                        // Default Windows credentials are turned off so that the server receives
                        // the account's address and password.
                        smtp.UseDefaultCredentials = false;
                        smtp.Credentials = new System.Net.NetworkCredential(usuariosCorreo, contrasCorreo);
                        // archivo must be non-null. A non-blank value is attached as a file path,
                        // and the file must exist, or the Attachment constructor throws before the
                        // send.
                        if (archivo.Trim().Length > 0)
                        {
                            System.Net.Mail.Attachment data = new System.Net.Mail.Attachment(archivo);
                            msg.Attachments.Add(data);
                        }
                        try
                        {
                            // Sets TLS 1.2 for the whole process through ServicePointManager
                            // before sending, so later network calls are affected as well.
                            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                            smtp.Send(msg);
                            msg.Dispose();
                            retorno = true;

                        }
                        catch (Exception ex)
                        {
                            // A send failure shows its own error message. sendMailResult stays
                            // true, so the missing-account notice below is not shown as well.
                            retorno = false;
                            System.Windows.Forms.MessageBox.Show("Error al enviar el correo, favor de revisar los datos del correo.\n Error:" + ex.Message, "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        sendMailResult = false;
                    }
                }
                else
                {
                    sendMailResult = false;
                }
            }
            else
            {
                sendMailResult = false;
            }
            if (!sendMailResult)
            {
                System.Windows.Forms.MessageBox.Show("El correo que esta tratando de enviar no cuenta con una cuenta de envió o una cuenta de salida, favor de validar con el encargado del área para poderle indicar las cuentas que estáa asignadas.", "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return retorno;
        }


        private bool ValidarCorreoSalida()
        {
            // Clears the previous result first, so a blank IDUsuarioSesion or an empty lookup
            // always leaves it null or without rows and makes the method return false.
            datosCorreoUsuario = null;
            bool regreso = false;
            if (!IDUsuarioSesion.Equals(""))
            {
                System.Data.SqlClient.SqlConnection conexion;
                clsFuncionesConexionSQL conexionSQL = new clsFuncionesConexionSQL();
                // The connection comes from clsFuncionesConexionSQL for empresaConexion, and the
                // user id is spliced into the condition as text.
                conexion = conexionSQL.doConexionSQLContabilidad(empresaConexion);
                datosCorreoUsuario = getSelectQueryBusquedaGrid("Tbl_Usuarios", "CorreoUsuarioEnvia, ContrasenaCorreoEnvia", "Id = " + IDUsuarioSesion, conexion);
            }

            if (datosCorreoUsuario != null)
            {
                if (datosCorreoUsuario.Rows.Count > 0)
                {
                    if (datosCorreoUsuario.Rows[0][0] != null && datosCorreoUsuario.Rows[0][1] != null)
                    {
                        // A NULL column is read as DBNull, whose ToString is empty, so a missing
                        // address or password fails this test just like an empty one.
                        if (!datosCorreoUsuario.Rows[0][0].ToString().Equals("") && !datosCorreoUsuario.Rows[0][1].ToString().Equals(""))
                        {
                            regreso = true;
                        }
                    }
                }
            }

            return regreso;
        }
        /// <summary>
        /// Sends through a locally installed Outlook by automation instead of SMTP, returning false
        /// on any exception and true otherwise. The whole mailDirection string is assigned to To as
        /// it is, and a priority other than Alta, Normal or Baja leaves the item's importance
        /// unchanged. An attachment path is always added, so a missing file ends in the catch and
        /// false.
        /// </summary>
        public static bool SendEmailWithOutlook(string mailDirection, string mailSubject, string mailContent, string prioridad, string archivo)
        {


            try
            {
                Microsoft.Office.Interop.Outlook.Application outlookApp = new Microsoft.Office.Interop.Outlook.Application();
                
                    Microsoft.Office.Interop.Outlook.NameSpace nameSpace = outlookApp.GetNamespace("MAPI");
                Microsoft.Office.Interop.Outlook.MAPIFolder folder = nameSpace.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderInbox);
                System.Threading.Thread.Sleep(1000);

                Microsoft.Office.Interop.Outlook.MailItem oMsg = outlookApp.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
                oMsg.Subject = mailSubject;
                oMsg.HTMLBody = mailContent;

                Microsoft.Office.Interop.Outlook.Attachment oAttach = oMsg.Attachments.Add(archivo, Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue, Type.Missing, Type.Missing);

                oMsg.To = mailDirection;
                switch (prioridad)
                {
                    case "Alta":
                        oMsg.Importance = Microsoft.Office.Interop.Outlook.OlImportance.olImportanceHigh;
                        break;
                    case "Normal":
                        oMsg.Importance = Microsoft.Office.Interop.Outlook.OlImportance.olImportanceNormal;
                        break;
                    case "Baja":
                        oMsg.Importance = Microsoft.Office.Interop.Outlook.OlImportance.olImportanceLow;
                        break;
                    default:
                        break;
                }
                oMsg.Send();


            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {

            }

            return true;
        }

        /// <summary>
        /// Joins column 0 of all rows with '|'; for example, rows "A", "B", "C" give "A|B|C". A
        /// separator is added only once the result is non-empty, so a leading empty value produces
        /// none: "", "B" gives "B". A NULL or non-string value throws in GetString; the error is
        /// shown and the text built so far is returned.
        /// </summary>
        public string getSelectQueryStringFirma(string recibeTabla, string recibeCampos, string recibeWhere, System.Data.SqlClient.SqlConnection recibeConexion)
        {

            string regreso = "";
            string query = "SELECT " + recibeCampos + " FROM " + recibeTabla + Where(recibeWhere);
            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
            System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
            try
            {
                while (lector.Read())
                {
                    if (regreso != "")
                        regreso += "|";

                    regreso += lector.GetString(0);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error en la función ::clsFunciones" + ex.ToString(), "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            lector.Close();

            return regreso;
        }

        /// <summary>
        /// Maps 1 to 12 to three-letter Spanish month abbreviations, such as 1 to "Ene" and 8 to
        /// "Ago"; 0, 13 or a negative number give "".
        /// </summary>
        public string getMes(int mes)
        {
            string resultado = "";

            switch (mes)
            {
                case 1:
                    resultado = "Ene";
                    break;
                case 2:
                    resultado = "Feb";
                    break;
                case 3:
                    resultado = "Mar";
                    break;
                case 4:
                    resultado = "Abr";
                    break;
                case 5:
                    resultado = "May";
                    break;
                case 6:
                    resultado = "Jun";
                    break;
                case 7:
                    resultado = "Jul";
                    break;
                case 8:
                    resultado = "Ago";
                    break;
                case 9:
                    resultado = "Sep";
                    break;
                case 10:
                    resultado = "Oct";
                    break;
                case 11:
                    resultado = "Nov";
                    break;
                case 12:
                    resultado = "Dic";
                    break;
                default:
                    break;
            }
            return resultado;
        }
        public int getSelectQueryInt(string recibeTabla, string recibeCampos, string recibeWhere, System.Data.SqlClient.SqlConnection recibeConexion)
        {

            // Unlike getSelectQueryId, GetInt32 demands an int column, so a bigint or decimal
            // value throws. Here the whole call sits in the try, so every error, including a bad
            // query, is shown and 0 is returned. No row or NULL also gives 0.
            int regreso = 0;
            string query = "SELECT " + recibeCampos + " FROM " + recibeTabla + Where(recibeWhere);
            try
            {
                System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
                System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
                if (lector.Read())
                {
                    if (!(lector[0] == DBNull.Value))
                    {
                        regreso = lector.GetInt32(0);
                    }
                }
                lector.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return regreso;
        }
        public int getSelectQueryInt(string query, System.Data.SqlClient.SqlConnection recibeConexion)
        {

            // Full-query form of the method above, with the same 0 default and the same shown
            // errors.
            int regreso = 0;

            try
            {
                System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
                System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
                if (lector.Read())
                {
                    if (!(lector[0] == DBNull.Value))
                    {
                        regreso = lector.GetInt32(0);
                    }
                }
                lector.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return regreso;
        }
        public string getSelectQueryStringA(string query, System.Data.SqlClient.SqlConnection recibeConexion)
        {
            // Same as getSelectQueryString for a full query, but it resets the result to "" when
            // reading fails. The reader is created outside the try, so query errors still reach
            // the caller.
            string querys = query;
            System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(querys, recibeConexion);
            System.Data.SqlClient.SqlDataReader lector = comando.ExecuteReader();
            string regreso = "";
            try
            {
                if (lector.Read())
                {
                    if (!(lector[0] == DBNull.Value))
                        regreso = regreso + lector[0].ToString();
                }
            }
            catch (Exception ex)
            {
                regreso = "";
                MessageBox.Show(ex.Message);
            }
            lector.Close();

            return regreso;
        }

        /// <summary>
        /// Fills arr0 with one string per column only when the result has exactly one row; zero or
        /// several rows return false and leave arr0 as it was. NULL columns become "". Example: a
        /// row (7, NULL, "abc") gives {"7", "", "abc"}. Any error also returns false.
        /// </summary>
        public bool getSelectQueryStringArray(string tabla, string campos, string where, System.Data.SqlClient.SqlConnection recibeConexion, ref string[] arr0)
        {
            try
            {
                DataTable dtDatos = new DataTable();
                string query = "SELECT " + campos + " FROM " + tabla + Where(where);
                System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand(query, recibeConexion);
                try
                {
                    System.Data.SqlClient.SqlDataAdapter adaptador = new System.Data.SqlClient.SqlDataAdapter(comando);
                    adaptador.Fill(dtDatos);
                    if (dtDatos != null && dtDatos.Rows.Count == 1)
                    {
                        int counCol = dtDatos.Columns.Count;
                        string[] arrTemp = new string[counCol];
                        for (int i = 0; i < counCol; i++)
                        {
                            arrTemp[i] = dtDatos.Rows[0][i].ToString();
                        }
                        arr0 = arrTemp;
                    }
                    else
                        return false;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true whenever no exception occurs, even when no row or a NULL value was found.
        /// In that case imgCod is left untouched, so an unchanged imgCod is the only sign that no
        /// image was read. The first column must be binary for the cast to byte[] to work.
        /// </summary>
        public bool getImagenSQL(string tabla, string campos, string where, System.Data.SqlClient.SqlConnection con, ref byte[] imgCod)
        {
            try
            {
                System.Data.SqlClient.SqlCommand comandoW = new System.Data.SqlClient.SqlCommand("SELECT " + campos + " FROM " + tabla + Where(where), con);
                System.Data.SqlClient.SqlDataReader lectorW = comandoW.ExecuteReader();
                if (lectorW.Read())
                {
                    if (lectorW[0] != DBNull.Value)
                    {
                        imgCod = (byte[])lectorW.GetValue(0);
                    }
                    lectorW.Close();
                }
                else
                {
                    lectorW.Close();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error en la función ::clsFunciones" + ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fill appends to the table the caller passes, so that table must be non-null, and rows
        /// already in it count toward the check. False means the table has no rows at all or an
        /// error occurred; a null table makes Fill throw and ends here.
        /// </summary>
        public bool getImagenDTSQL(string tabla, string campos, string where, System.Data.SqlClient.SqlConnection con, ref System.Data.DataTable dt)
        {
            try
            {
                System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand("SELECT " + campos + " FROM " + tabla + Where(where), con);
                System.Data.SqlClient.SqlDataAdapter adaptador = new System.Data.SqlClient.SqlDataAdapter(comando);
                adaptador.Fill(dt);
                if (dt == null || dt.Rows.Count == 0)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }

            return true;

        }

        public bool updateImagenSQL(string tabla, string campo, string where, byte[] imgArray, System.Data.SqlClient.SqlConnection con)
        {
            try
            {
                // Only the image is sent as a parameter, and its type is inferred from the byte
                // array as binary. The condition passes through Where, so an empty one updates
                // every row.
                System.Data.SqlClient.SqlCommand comandoW = new System.Data.SqlClient.SqlCommand("UPDATE " + tabla + " SET " + campo + " = @imageM" + Where(where), con);
                comandoW.Parameters.Add(new System.Data.SqlClient.SqlParameter("@imageM", imgArray));
                comandoW.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Joins the images in column 0 of every row side by side into one JPEG and returns its
        /// bytes, or null for a null or empty table. The first pass finds the canvas size: total
        /// width and tallest height. The second pass draws each image at the running x offset.
        /// Example: 200×80 and 150×100 give a 350×100 canvas, with the second image at x 200 and
        /// black fill under the first.
        /// </summary>
        public byte[] armadoImagenFirmas(System.Data.DataTable dtFirmas)
        {
            byte[] regreso = null;
            if (dtFirmas != null)
            {
                if (dtFirmas.Rows.Count > 0)
                {
                    int totalAncho = 0;
                    int maxAlto = 0;

                    foreach (DataRow row in dtFirmas.Rows)
                    {
                        // Each cell must hold the bytes of an image that GDI+ can decode. A NULL
                        // cell makes the cast fail and bad data makes FromStream throw, and
                        // neither is caught here.
                        var imgf = System.Drawing.Image.FromStream(new MemoryStream((byte[])row[0]));
                        totalAncho += imgf.Width;
                        maxAlto = Math.Max(maxAlto, imgf.Height);
                    }

                    Bitmap finalImage = new System.Drawing.Bitmap(totalAncho, maxAlto);
                    Graphics g = System.Drawing.Graphics.FromImage(finalImage);
                    g.Clear(Color.Black);

                    totalAncho = 0;

                    foreach (DataRow row in dtFirmas.Rows)
                    {
                        var imgf = System.Drawing.Image.FromStream(new MemoryStream((byte[])row[0]));
                        g.DrawImage(imgf, new Point(totalAncho, 0));
                        totalAncho += imgf.Width;
                    }
                    MemoryStream ms = new MemoryStream();
                    // Any transparent areas of the source images end up black, since they are
                    // drawn over the black fill.
                    finalImage.Save(ms, ImageFormat.Jpeg);
                    regreso = ms.ToArray();
                    g.Dispose();
                    ms.Dispose();
                    finalImage.Dispose();
                }

            }

            return regreso;
        }

        public bool generarDocumentoPDF(string concepto, string serie, string folio, System.Data.SqlClient.SqlConnection recibeConexion)
        {
            int intError = 0;
            string direccion = "";
            direccion = getSelectQueryString("Tbl_Compras_RutasPDF", "TOP 1 Ruta", "Descripcion='" + (concepto ?? "").Replace("'", "''") + "' ORDER BY Principal DESC", recibeConexion);
            if (!direccion.Trim().Equals(""))
            {
                // A non-zero code from SDKC.fEntregEnDiscoXML is passed to SDKC.rError and the
                // method returns false; zero counts as success.
                intError = SDKC.fEntregEnDiscoXML(concepto, serie, Convert.ToDouble(folio), 1, direccion);
                if (intError != 0)
                {
                    SDKC.rError(intError);
                    return false;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("No existe ninguna ruta guardada para generar el archivo pdf, favor de registrar alguna en el catálago respectivo.", "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks two registry entries of an external application. The 32-bit key under Wow6432Node
        /// must point, through DirApp, to a folder holding Interfase.exe. The SDK key, opened at
        /// the plain SOFTWARE path, must point to a folder holding SDK.dll. Each failed step shows
        /// its own message when mensaje is true, and every failure returns false. A missing DirApp
        /// value is null, which turns the path into "/Interfase.exe" and fails the check.
        /// </summary>
        public bool validarCONTPAQi(bool mensaje = true)
        {
            RegistryKey RegistroSistema = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node\\Computación en Acción, SA CV\\CONTPAQ I COMERCIAL");
            if (RegistroSistema != null)
            {
                var ruta = RegistroSistema.GetValue("DirApp");
                if (System.IO.File.Exists(ruta + "/Interfase.exe"))
                {
                    RegistroSistema = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Computación en Acción, SA CV\CONTPAQ I COMERCIAL\SDK");
                    if (RegistroSistema != null)
                    {
                        ruta = RegistroSistema.GetValue("DirApp");
                        if (System.IO.File.Exists(ruta + "/SDK.dll"))
                        {
                            return true;
                        }
                        else
                        {
                            if (mensaje)
                            {
                                MessageBox.Show("La ruta desde el registro de instalación del CONTPAQi, no fue encontrado el archivo de SDK en la versión indicada, favor de reinstalar.");

                            }
                        }
                    }
                    else
                    {
                        if (mensaje)
                        {
                            MessageBox.Show("Falta en el registro de windows; el acceso a contpaqi en la versión indicada, favor de reinstalar.");
                        }
                    }
                }
                else
                {
                    if (mensaje)
                    {
                        MessageBox.Show("La ruta desde el registro de instalación del CONTPAQi SDK, no fue encontrado el archivo de Interfase en la versión indicada, favor de reinstalar.");
                    }
                }
            }
            else
            {
                if (mensaje)
                {
                    MessageBox.Show("Falta en el registro de windows; el acceso a contpaqi, favor de reinstalar.");
                }
            }

            return false;
        }
    }
}
