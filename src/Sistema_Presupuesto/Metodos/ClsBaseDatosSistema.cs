/*
 * Builds T-SQL scripts as strings and runs them against a company's database to set up
 * notification, role and user-role tables. CREATE_EntornoSistema is the entry point: it gets an
 * open connection for the given company, passes each script in a fixed order to the shared
 * helper's CREATE_Entorno, then closes the connection. The script builders are static and
 * stateless, each returning a new string. Only CREATE_EntornoSistema uses the instance fields, and
 * it replaces them on every call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace Sistema_Presupuesto.Metodos
{
    internal class ClsBaseDatosSistema
    {

        #region "Objetos"

        /// <summary>
        /// These helpers and the connection are recreated at the start of each
        /// CREATE_EntornoSistema call, so nothing but the last references carries over between
        /// calls.
        /// </summary>
        clsFuncionesConexionSQL objFuncionesConexionSQL;
        clsFunciones objFunciones;
        SqlConnection conexion;
        #endregion

        #region "Sentencias SQL"
        /// <summary>
        /// Runs the setup for the company named by empresa. Nothing is executed unless the helper
        /// returns a non-null connection already in the Open state; a null or closed result makes
        /// the method return without doing anything.
        /// </summary>
        public void CREATE_EntornoSistema(string empresa)
        {
            try
            {
                // This empty connection is replaced as soon as doConexionArchivoAcceso returns,
                // and that returned connection is the one actually used.
                conexion = new SqlConnection();
                objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                objFunciones = new clsFunciones();

                conexion = objFuncionesConexionSQL.doConexionArchivoAcceso(empresa);

                if (conexion != null && conexion.State == ConnectionState.Open)
                {
                    // The three notification tables are created before the ALTER steps below,
                    // because each ALTER adds CopiaOculta to one of them and needs that table to
                    // exist.
                    objFunciones.CREATE_Entorno(CREATE_Tabla_DORRIMEXNotificacionCorreoSolicitud(), conexion);
                    objFunciones.CREATE_Entorno(CREATE_Tabla_DORRIMEXNotificacionCorreoCotizacion(), conexion);
                    objFunciones.CREATE_Entorno(CREATE_Tabla_DORRIMEXNotificacionCorreoOrdenCompra(), conexion);

                    objFunciones.CREATE_Entorno(ALTER_Tabla_DORRIMEXNotificacionCorreoSolicitud(), conexion);
                    objFunciones.CREATE_Entorno(ALTER_Tabla_DORRIMEXNotificacionCorreoCotizacion(), conexion);
                    objFunciones.CREATE_Entorno(ALTER_Tabla_DORRIMEXNotificacionCorreoOrdenCompra(), conexion);

                    // The role tables do not depend on the notification tables;
                    // DORRIMEXRelacionRolClasificacion holds the role as text, with no foreign key
                    // declared to DORRIMEXRol.
                    objFunciones.CREATE_Entorno(CREATE_Tabla_DORRIMEXRol(), conexion);
                    objFunciones.CREATE_Entorno(CREATE_Tabla_DORRIMEXRelacionRolClasificacion(), conexion);

                    // Adds the role column to dbo.UsuariosSP, a table that none of these scripts
                    // create, so it must already exist in the company database.
                    objFunciones.CREATE_Entorno(ALTER_Tabla_UsuariosSP_DORRIMEX(), conexion);
                    // The connection is closed only on this path, after every script has been
                    // passed to CREATE_Entorno.
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Returns a script that creates a database and switches to it. The name goes inside square
        /// brackets, and every ']' is doubled so it cannot end the bracket early: for example a]b
        /// becomes CREATE DATABASE [a]]b]. A null name is treated as an empty string.
        /// </summary>
        internal static string CREATE_DataBase_dbNotificacionCorreo(string nombreBaseDatos)
        {
            string nombreSeguro = (nombreBaseDatos ?? string.Empty).Replace("]", "]]");
            StringBuilder sqlCreateDBootstrap = new StringBuilder();
            sqlCreateDBootstrap.AppendLine
                ("CREATE DATABASE [" + nombreSeguro + "]");
            sqlCreateDBootstrap.AppendLine("/* User Data */");
            // Both USE statements are joined on one line with no separator, the second one
            // selecting the new database.
            sqlCreateDBootstrap.AppendLine("USE [master]" + "USE [" + nombreSeguro + "]");
                
            sqlCreateDBootstrap.AppendLine("/* User Data And Company */");
            return sqlCreateDBootstrap.ToString();
        }

        /// <summary>
        /// Returns the CREATE TABLE script for solicitation notifications. The three notification
        /// tables share the same columns; ID is an identity that starts at 1 and rises by 1, and it
        /// is the clustered primary key, built with a fill factor of 90.
        /// </summary>
        internal static string CREATE_Tabla_DORRIMEXNotificacionCorreoSolicitud()
        {
            StringBuilder sqlCreateDBootstrap = new StringBuilder();
            sqlCreateDBootstrap.AppendLine("");
            sqlCreateDBootstrap.AppendLine
                ("CREATE TABLE [dbo].[DORRIMEXNotificacionCorreoSolicitud] (");
            sqlCreateDBootstrap.AppendLine("/* User Data */");
            sqlCreateDBootstrap.AppendLine("[ID] [int] IDENTITY(1,1)NOT NULL,");
            // Recipient and subject are limited to 50 characters, while the body is unbounded
            // nvarchar(max).
            sqlCreateDBootstrap.AppendLine("[EmailDestino] [nvarchar](50) NULL,");
            sqlCreateDBootstrap.AppendLine("[AsuntoNotificacion] [nvarchar](50) NULL,");
            sqlCreateDBootstrap.AppendLine("[CuerpoNotificacion] [nvarchar](max) NULL,");
            sqlCreateDBootstrap.AppendLine("[Estatus] [nvarchar](50) NULL,");
            sqlCreateDBootstrap.AppendLine("[Usuario] [nvarchar](50) NULL,");
            // The creation date is stored as nvarchar(50) text, so SQL compares and sorts it as a
            // string, not as a date.
            sqlCreateDBootstrap.AppendLine("[FechaCreacion] [nvarchar](50) NULL,");
            sqlCreateDBootstrap.AppendLine("CONSTRAINT [PK_DORRIMEXNotificacionCorreoSolicitud] PRIMARY KEY CLUSTERED");
            sqlCreateDBootstrap.AppendLine("(");
            sqlCreateDBootstrap.AppendLine("[ID] ASC");
            sqlCreateDBootstrap.AppendLine(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 90) ON [PRIMARY]");
            sqlCreateDBootstrap.AppendLine(") ON [PRIMARY]");
            sqlCreateDBootstrap.AppendLine("/* User Data And Company */");
            return sqlCreateDBootstrap.ToString();
        }

        /// <summary>
        /// Same layout as the solicitation table, for quotation notifications, with its own primary
        /// key constraint name.
        /// </summary>
        internal static string CREATE_Tabla_DORRIMEXNotificacionCorreoCotizacion()
        {
            StringBuilder sqlCreateDBootstrap = new StringBuilder();
            sqlCreateDBootstrap.AppendLine("");
            sqlCreateDBootstrap.AppendLine
                ("CREATE TABLE [dbo].[DORRIMEXNotificacionCorreoCotizacion] (");
            sqlCreateDBootstrap.AppendLine("/* User Data */");
            sqlCreateDBootstrap.AppendLine("[ID] [int] IDENTITY(1,1)NOT NULL,");
            sqlCreateDBootstrap.AppendLine("[EmailDestino] [nvarchar](50) NULL,");
            sqlCreateDBootstrap.AppendLine("[AsuntoNotificacion] [nvarchar](50) NULL,");
            sqlCreateDBootstrap.AppendLine("[CuerpoNotificacion] [nvarchar](max) NULL,");
            sqlCreateDBootstrap.AppendLine("[Estatus] [nvarchar](50) NULL,");
            sqlCreateDBootstrap.AppendLine("[Usuario] [nvarchar](50) NULL,");
            sqlCreateDBootstrap.AppendLine("[FechaCreacion] [nvarchar](50) NULL,");
            sqlCreateDBootstrap.AppendLine("CONSTRAINT [PK_DORRIMEXNotificacionCorreoCotizacion] PRIMARY KEY CLUSTERED");
            sqlCreateDBootstrap.AppendLine("(");
            sqlCreateDBootstrap.AppendLine("[ID] ASC");
            sqlCreateDBootstrap.AppendLine(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 90) ON [PRIMARY]");
            sqlCreateDBootstrap.AppendLine(") ON [PRIMARY]");
            sqlCreateDBootstrap.AppendLine("/* User Data And Company */");
            return sqlCreateDBootstrap.ToString();
        }

        /// <summary>
        /// Same layout again, for purchase-order notifications; each table gets a distinct
        /// constraint name because SQL Server requires constraint names to be unique within a
        /// schema.
        /// </summary>
        internal static string CREATE_Tabla_DORRIMEXNotificacionCorreoOrdenCompra()
        {
            StringBuilder sqlCreateDBootstrap = new StringBuilder();
            sqlCreateDBootstrap.AppendLine("");
            sqlCreateDBootstrap.AppendLine
                ("CREATE TABLE [dbo].[DORRIMEXNotificacionCorreoOrdenCompra] (");
            sqlCreateDBootstrap.AppendLine("/* User Data */");
            sqlCreateDBootstrap.AppendLine("[ID] [int] IDENTITY(1,1)NOT NULL,");
            sqlCreateDBootstrap.AppendLine("[EmailDestino] [nvarchar](50) NULL,");
            sqlCreateDBootstrap.AppendLine("[AsuntoNotificacion] [nvarchar](50) NULL,");
            sqlCreateDBootstrap.AppendLine("[CuerpoNotificacion] [nvarchar](max) NULL,");
            sqlCreateDBootstrap.AppendLine("[Estatus] [nvarchar](50) NULL,");
            sqlCreateDBootstrap.AppendLine("[Usuario] [nvarchar](50) NULL,");
            sqlCreateDBootstrap.AppendLine("[FechaCreacion] [nvarchar](50) NULL,");
            sqlCreateDBootstrap.AppendLine("CONSTRAINT [PK_DORRIMEXNotificacionCorreoOrdenCompra] PRIMARY KEY CLUSTERED");
            sqlCreateDBootstrap.AppendLine("(");
            sqlCreateDBootstrap.AppendLine("[ID] ASC");
            sqlCreateDBootstrap.AppendLine(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 90) ON [PRIMARY]");
            sqlCreateDBootstrap.AppendLine(") ON [PRIMARY]");
            sqlCreateDBootstrap.AppendLine("/* User Data And Company */");
            return sqlCreateDBootstrap.ToString();
        }


        /// <summary>
        /// Returns the script for the role table: an identity ID plus a role name and a department,
        /// both optional text of up to 50 characters.
        /// </summary>
        internal static string CREATE_Tabla_DORRIMEXRol()
        {
            StringBuilder sqlCreateDBootstrap = new StringBuilder();
            sqlCreateDBootstrap.AppendLine("");
            sqlCreateDBootstrap.AppendLine
                ("CREATE TABLE [dbo].[DORRIMEXRol] (");
            sqlCreateDBootstrap.AppendLine("/* User Data */");
            sqlCreateDBootstrap.AppendLine("[ID] [int] IDENTITY(1,1)NOT NULL,");
            sqlCreateDBootstrap.AppendLine("[NombreRol] [nvarchar](50) NULL,");
            sqlCreateDBootstrap.AppendLine("[DepartamentoRol] [nvarchar](50) NULL,");
            sqlCreateDBootstrap.AppendLine("CONSTRAINT [PK_DORRIMEXRol] PRIMARY KEY CLUSTERED");
            sqlCreateDBootstrap.AppendLine("(");
            sqlCreateDBootstrap.AppendLine("[ID] ASC");
            sqlCreateDBootstrap.AppendLine(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 90) ON [PRIMARY]");
            sqlCreateDBootstrap.AppendLine(") ON [PRIMARY]");
            sqlCreateDBootstrap.AppendLine("/* User Data And Company */");
            return sqlCreateDBootstrap.ToString();
        }

        /// <summary>
        /// Returns the script for the table that links a role to a classification with a status;
        /// both sides are stored as text values, not IDs.
        /// </summary>
        internal static string CREATE_Tabla_DORRIMEXRelacionRolClasificacion()
        {
            StringBuilder sqlCreateDBootstrap = new StringBuilder();
            sqlCreateDBootstrap.AppendLine("");
            sqlCreateDBootstrap.AppendLine
                ("CREATE TABLE [dbo].[DORRIMEXRelacionRolClasificacion] (");
            sqlCreateDBootstrap.AppendLine("/* User Data */");
            sqlCreateDBootstrap.AppendLine("[ID] [int] IDENTITY(1,1)NOT NULL,");
            sqlCreateDBootstrap.AppendLine("[Rol] [nvarchar](50) NULL,");
            sqlCreateDBootstrap.AppendLine("[Clasificacion] [nvarchar](50) NULL,");
            sqlCreateDBootstrap.AppendLine("[Estatus] [nvarchar](50) NULL,");
            sqlCreateDBootstrap.AppendLine("CONSTRAINT [PK_DORRIMEXRelacionRolClasificacion] PRIMARY KEY CLUSTERED");
            sqlCreateDBootstrap.AppendLine("(");
            sqlCreateDBootstrap.AppendLine("[ID] ASC");
            sqlCreateDBootstrap.AppendLine(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 90) ON [PRIMARY]");
            sqlCreateDBootstrap.AppendLine(") ON [PRIMARY]");
            sqlCreateDBootstrap.AppendLine("/* User Data And Company */");
            return sqlCreateDBootstrap.ToString();
        }

        /// <summary>
        /// Returns an ALTER that adds DORRIMEX_Rol to dbo.UsuariosSP. The script makes no existence
        /// check, so the column must not already be there or SQL Server rejects the statement.
        /// </summary>
        internal static string ALTER_Tabla_UsuariosSP_DORRIMEX()
        {
            StringBuilder sqlCreateDBootstrap = new StringBuilder();
            sqlCreateDBootstrap.AppendLine("ALTER TABLE [dbo].UsuariosSP");
            sqlCreateDBootstrap.AppendLine("/* User Data */");
            sqlCreateDBootstrap.AppendLine("ADD DORRIMEX_Rol nvarchar(50)");
            sqlCreateDBootstrap.AppendLine("/* User Data And Company */");
            return sqlCreateDBootstrap.ToString();
        }

        /// <summary>
        /// Adds a nullable, unbounded CopiaOculta column. Unlike the dbo-qualified CREATE scripts,
        /// this table name has no schema, so it resolves through the connecting user's default
        /// schema.
        /// </summary>
        internal static string ALTER_Tabla_DORRIMEXNotificacionCorreoSolicitud()
        {
            StringBuilder sqlCreateDBootstrap = new StringBuilder();
            sqlCreateDBootstrap.AppendLine("ALTER TABLE DORRIMEXNotificacionCorreoSolicitud");
            sqlCreateDBootstrap.AppendLine("/* User Data */");
            sqlCreateDBootstrap.AppendLine("ADD [CopiaOculta] [nvarchar](max) NULL");
            sqlCreateDBootstrap.AppendLine("/* User Data And Company */");
            return sqlCreateDBootstrap.ToString();
        }

        /// <summary>
        /// Same column addition for the quotation table; it has to run after
        /// CREATE_Tabla_DORRIMEXNotificacionCorreoCotizacion.
        /// </summary>
        internal static string ALTER_Tabla_DORRIMEXNotificacionCorreoCotizacion()
        {
            StringBuilder sqlCreateDBootstrap = new StringBuilder();
            sqlCreateDBootstrap.AppendLine("ALTER TABLE DORRIMEXNotificacionCorreoCotizacion");
            sqlCreateDBootstrap.AppendLine("/* User Data */");
            sqlCreateDBootstrap.AppendLine("ADD [CopiaOculta] [nvarchar](max) NULL");
            sqlCreateDBootstrap.AppendLine("/* User Data And Company */");
            return sqlCreateDBootstrap.ToString();
        }

        /// <summary>
        /// Same column addition for the purchase-order table, which must already have been created
        /// by its CREATE script.
        /// </summary>
        internal static string ALTER_Tabla_DORRIMEXNotificacionCorreoOrdenCompra()
        {
            StringBuilder sqlCreateDBootstrap = new StringBuilder();
            sqlCreateDBootstrap.AppendLine("ALTER TABLE DORRIMEXNotificacionCorreoOrdenCompra");
            sqlCreateDBootstrap.AppendLine("/* User Data */");
            sqlCreateDBootstrap.AppendLine("ADD [CopiaOculta] [nvarchar](max) NULL");
            sqlCreateDBootstrap.AppendLine("/* User Data And Company */");
            return sqlCreateDBootstrap.ToString();
        }

        #endregion
    }
}
