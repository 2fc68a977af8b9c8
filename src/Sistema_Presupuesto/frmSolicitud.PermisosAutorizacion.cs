/*
 * Checks, records and guards the authorization of budget requests by the session user, all through
 * SQL text run on the accounting connection opened for the company code in empresa. Each database
 * method opens its own connection, builds its query with values quoted by TextoSQL, runs it
 * through clsFunciones and closes the connection. Any exception is shown in a message box rather
 * than thrown to the caller. AUTHORIZE_Solicitud chains the other two: VALIDATE_PermisosRepetidosS
 * looks for an existing row for the user and request, and InsertarAutorizacionS adds one only when
 * none is found.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmSolicitud : Form
    {

        #region Seguridad de autorizaciones para los usuarios
        /// <summary>
        /// Returns true when the session user may authorize the request. It returns false when
        /// empresa is blank, the connection is not open, no row comes back or an exception occurs.
        /// The user qualifies if flagged Autorizar_Solicitudes_S = 1, or if Admin = 1 and at least
        /// one of the ten Permiso columns equals its matching Nivel_Aprueba column.
        /// </summary>
        private Boolean SELECT_PermisoAutorizarCotizacionSinAutorizar(string IDUsuarioSesion, string solicitud)
        {
            string msj = "";
            string valor = "";
            bool retorno = false;
            try
            {
                /*******Instancias *****/
                clsFuncionesConexionSQL conSQL = new clsFuncionesConexionSQL();
                clsFunciones Fun = new clsFunciones();
                SqlConnection conexion = new SqlConnection();
                StringBuilder queryString = new StringBuilder();
                System.Data.DataTable Dt = new System.Data.DataTable();
                queryString.Clear();
                // Without a company code no connection is attempted, and the method falls through
                // to return false.
                if (empresa.Trim().Length > 0)
                {
                    conexion = conSQL.doConexionSQLContabilidad(empresa);
                    if (conexion != null)
                    {
                        if (conexion.State == ConnectionState.Open)
                        {
                            // The quoted user ID appears three times. Each member of the IN list
                            // is a subquery that yields that same ID only when its condition
                            // holds, so the outer SELECT returns a row only if either branch
                            // matches.
                            queryString.AppendLine("SELECT IDUsuario FROM [Sis_Presupuesto].[dbo].[tbl_usuarios] WHERE [IDUsuario] = " + TextoSQL(IDUsuarioSesion) + " and");
                            queryString.AppendLine("IDUsuario IN ((Select [IDUsuario] from [Sis_Presupuesto].[dbo].[tbl_usuarios] where Autorizar_Solicitudes_S = 1 and [IDUsuario] = " + TextoSQL(IDUsuarioSesion) + "),");
                            queryString.AppendLine("(Select [IDUsuario] from [Sis_Presupuesto].[dbo].[tbl_usuarios] where Admin = 1 and [IDUsuario] = " + TextoSQL(IDUsuarioSesion) + " and");
                            queryString.AppendLine("([Permiso1]=[Nivel_Aprueba1] or [Permiso2]=[Nivel_Aprueba2] or");
                            queryString.AppendLine("[Permiso3]=[Nivel_Aprueba3] or");
                            queryString.AppendLine("[Permiso4]=[Nivel_Aprueba4] or [Permiso5]=[Nivel_Aprueba5] or");
                            queryString.AppendLine("[Permiso6]=[Nivel_Aprueba6] or");
                            queryString.AppendLine("[Permiso7]=[Nivel_Aprueba7] or [Permiso8]=[Nivel_Aprueba8] or");
                            queryString.AppendLine("[Permiso9]=[Nivel_Aprueba9] or");
                            queryString.AppendLine("[Permiso10]=[Nivel_Aprueba10])))");

                            // A null table or zero rows leaves retorno false and shows no message.
                            Dt = Fun.getSelectQueryBusquedaGrid(queryString.ToString(), conexion);
                            if (Dt != null)
                            {
                                if (Dt.Rows.Count > 0)
                                {
                                    msj = "";
                                    valor = "";
                                    // Only the first column of the first row is read.
                                    valor = Dt.Rows[0][0].ToString();
                                    // The values "-1", "-2" and "-3" each set a message and keep
                                    // false. "0", or any value not listed, leaves msj empty.
                                    switch (valor)
                                    {
                                        case "0":
                                            retorno = true;
                                            break;
                                        case "-1":
                                            msj = "No existen niveles en el proyecto o es un proyecto con inhabilitados";
                                            retorno = false;
                                            break;
                                        case "-2":
                                            msj = "No tiene permisos con los niveles de aprobación del proyecto.";
                                            retorno = false;
                                            break;
                                        case "-3":
                                            msj = "No tiene niveles asignados o no tiene los permisos correspondientes";
                                            retorno = false;
                                            break;
                                    }
                                    // A non-empty msj is shown and retorno stays false. Otherwise
                                    // retorno is forced to true and the user is told they may
                                    // authorize; with solicitud "125" the text begins
                                    // "Solicitud:125,".
                                    if (msj.Trim().Length > 0)
                                    {
                                        MessageBox.Show(msj, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    else
                                    {
                                        retorno = true;
                                        MessageBox.Show("Solicitud:" + solicitud + ",Es una solicitud que está por autorizar o ya fue autorizada, usted tiene el privilegio de autorizar.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                    }
                                }

                            }
                            // The connection is closed here, on the path where it was found open
                            // and the query has run.
                            conSQL.doCerrarConexionSQL(conexion);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // After an exception the method returns whatever retorno already held, which is
                // false unless it had been set earlier.
                MessageBox.Show("Detalle del error: " + ex.Message, "Sistema de Presupuestos", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            return retorno;
        }

        /// <summary>
        /// Builds a T-SQL string literal: null becomes '' and each single quote is doubled, so a'b
        /// becomes 'a''b'. Every value placed in a query in this file goes through this helper.
        /// </summary>
        private static string TextoSQL(string valor)
        {
            return "'" + (valor ?? "").Replace("'", "''") + "'";
        }


        #endregion

        #region CRUD Autorizacion

        //Autorizar
        private void AUTHORIZE_Solicitud(string IDUsuarioAutoriza, string IDSolicitudAutorizar)
        {
            // The duplicate check runs first, so this path adds at most one row per user and
            // request. The check also returns false when it cannot connect or throws, and in that
            // case the insert is still attempted.
            if (VALIDATE_PermisosRepetidosS(IDUsuarioAutoriza, IDSolicitudAutorizar) == false)
            {
                InsertarAutorizacionS(IDUsuarioAutoriza, IDSolicitudAutorizar);
            }
            else
            {
                // When a row already exists nothing is written and only this notice is shown.
                MessageBox.Show("El usuario ya posee un permiso de autorización. Por favor realizar otro ingreso", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        //Validaciones de permisos ingresados
        private Boolean VALIDATE_PermisosRepetidosS(string IDUsuarioAutoriza, string IDSolicitudAutorizar)
        {
            // True means a row for this user and request already exists. Every failure path leaves
            // it false.
            bool retorno = false;
            try
            {
                /*******Instancias *****/
                clsFuncionesConexionSQL conSQL = new clsFuncionesConexionSQL();
                clsFunciones Fun = new clsFunciones();
                SqlConnection conexion = new SqlConnection();
                StringBuilder queryString = new StringBuilder();
                System.Data.DataTable Dt = new System.Data.DataTable();
                queryString.Clear();
                if (empresa.Trim().Length > 0)
                {
                    conexion = conSQL.doConexionSQLContabilidad(empresa);
                    if (conexion != null)
                    {
                        if (conexion.State == ConnectionState.Open)
                        {
                            queryString.Clear();
                            queryString.AppendLine("SELECT [IDUsuario] ");
                            queryString.AppendLine("      ,[IDSolicitud] ");
                            queryString.AppendLine("      ,[Fecha_Autorizado] ");
                            queryString.AppendLine("FROM [dbo].[tbl_solicitudes_autorizadas]");
                            queryString.AppendLine("where [IDUsuario] IS NOT NULL");
                            queryString.AppendLine("and [IDSolicitud] IS NOT NULL");
                            // Both IDs are compared as quoted strings.
                            queryString.AppendLine("and [IDUsuario] = " + TextoSQL(IDUsuarioAutoriza) + " ");
                            queryString.AppendLine("and IDSolicitud = " + TextoSQL(IDSolicitudAutorizar));



                            Dt = Fun.getSelectQueryBusquedaGrid(queryString.ToString(), conexion);
                            // Any matching row counts, whatever its Fecha_Autorizado holds.
                            if (Dt != null && Dt.Rows.Count > 0)
                            {
                                retorno = true;
                            }
                            conSQL.doCerrarConexionSQL(conexion);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Detalle del error: " + ex.Message, "Sistema de Presupuestos", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return retorno;
        }

        /// <summary>
        /// Writes one authorization row whose date comes from the server's GETDATE(), not from the
        /// client clock. It returns nothing, so the caller cannot tell success from failure; errors
        /// surface only as a message box.
        /// </summary>
        private void InsertarAutorizacionS(string IDUsuarioAutoriza, string IDSolicitudAutorizar)
        {
            try
            {
                /*******Instancias *****/
                clsFuncionesConexionSQL conSQL = new clsFuncionesConexionSQL();
                clsFunciones Fun = new clsFunciones();
                SqlConnection conexion = new SqlConnection();
                StringBuilder queryString = new StringBuilder();
                System.Data.DataTable Dt = new System.Data.DataTable();
                queryString.Clear();
                if (empresa.Trim().Length > 0)
                {
                    conexion = conSQL.doConexionSQLContabilidad(empresa);
                    if (conexion != null)
                    {
                        if (conexion.State == ConnectionState.Open)
                        {
                            queryString.Clear();
                            queryString.AppendLine("INSERT INTO  [dbo].[tbl_solicitudes_autorizadas]");
                            queryString.AppendLine("           ([IDUsuario],[IDSolicitud]");
                            queryString.AppendLine("           ,[Fecha_Autorizado])");
                            queryString.AppendLine("     VALUES");

                            queryString.AppendLine("           (" + TextoSQL(IDUsuarioAutoriza) + ",");
                            queryString.AppendLine("            " + TextoSQL(IDSolicitudAutorizar) + ",");
                            queryString.AppendLine("           GETDATE())");


                            // The connection is closed only after this call returns; if it throws,
                            // control jumps to the catch.
                            Fun.setInsertQuery(queryString.ToString(), conexion);
                            conSQL.doCerrarConexionSQL(conexion);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Detalle del error: " + ex.Message, "Sistema de Presupuestos", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        #region Definiciones

        /// <summary>
        /// When called through Dispose() (disposing true), the form first disposes its designer
        /// components container and then lets Form release its own resources. On the finalizer path
        /// (disposing false) only the base call runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
