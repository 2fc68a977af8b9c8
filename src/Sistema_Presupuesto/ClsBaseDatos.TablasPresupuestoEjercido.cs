/*
 * Builds T-SQL scripts, as strings, that create the PresupuestoEjercido and
 * MovimientosPresupuestoEjercido tables. Each script runs only when OBJECT_ID finds no object of
 * that name. Each method appends lines to a fresh StringBuilder and returns the text without
 * running it, so whoever calls it chooses the connection and when it runs. Running a script
 * against a database that already has the table does nothing, and it does not fail.
 */
using System.Data.Common;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Text;

namespace Sistema_Presupuesto
{
    internal partial class ClsBaseDatos
    {
        /// <summary>
        /// Returns the script for PresupuestoEjercido. Each row holds one amount breakdown for a
        /// Partida/CUENTA/CCOSTO/CNEGOCIO combination, and SERIE, FOLIO, TABLA and IDTABLAORIGEN
        /// point back to the source record.
        /// </summary>
        internal static string CREATE_Tabla_AYAPresupuestoEjercido()
        {
            StringBuilder createTabla = new StringBuilder();

            // In T-SQL an IF without BEGIN/END governs only the next statement, which here is the
            // whole CREATE TABLE. Adding another statement after it would run it unconditionally.
            createTabla.AppendLine("IF OBJECT_ID('PresupuestoEjercido') IS NULL");
            createTabla.AppendLine("CREATE TABLE [dbo].[PresupuestoEjercido](");
            // The database fills id itself, starting at 1 and stepping by 1, so inserts must leave
            // this column out.
            createTabla.AppendLine("	[id] [int] IDENTITY(1,1) NOT NULL,");
            createTabla.AppendLine("	[Partida] [varchar](30) NOT NULL,");
            createTabla.AppendLine("	[CUENTA] [varchar](30) NOT NULL,");
            createTabla.AppendLine("	[CCOSTO] [varchar](30) NOT NULL,");
            createTabla.AppendLine("	[CNEGOCIO] [varchar](30) NOT NULL,");
            // Every amount column is decimal(28,2): up to 26 integer digits and two decimals. SQL
            // Server rounds extra decimals on insert, so 10.555 is stored as 10.56.
            createTabla.AppendLine("	[CANTIDAD] [decimal](28, 2) NOT NULL,");
            createTabla.AppendLine("	[APROBADO] [decimal](28, 2) NOT NULL,");
            createTabla.AppendLine("	[RECLASIFICADO] [decimal](28, 2) NOT NULL,");
            createTabla.AppendLine("	[ORIGINADO] [decimal](28, 2) NOT NULL,");
            createTabla.AppendLine("	[COMPROMETIDO] [decimal](28, 2) NOT NULL,");
            createTabla.AppendLine("	[EJERCIDO] [decimal](28, 2) NOT NULL,");
            createTabla.AppendLine("	[FALTANTE] [decimal](28, 2) NOT NULL,");
            createTabla.AppendLine("	[ESTATUS_REV] [varchar](50) NOT NULL,");
            createTabla.AppendLine("	[USUARIO] [varchar](100) NOT NULL,");
            createTabla.AppendLine("	[FECHA] [datetime] NOT NULL,");
            createTabla.AppendLine("	[TABLA] [varchar](50) NOT NULL,");
            createTabla.AppendLine("	[ESTACION] [varchar](100) NULL,");
            createTabla.AppendLine("	[IDTABLAORIGEN] [int] NOT NULL,");
            createTabla.AppendLine("	[SERIE] [varchar](30) NOT NULL,");
            createTabla.AppendLine("	[FOLIO] [int] NOT NULL,");
            // UUID and every column after it accept NULL, so inserts may omit them. Apart from
            // ESTACION, every column before them is NOT NULL and must be supplied.
            createTabla.AppendLine("	[UUID] [varchar](80) NULL,");
            createTabla.AppendLine("	[ESTATUS_DOC] [varchar](20) NULL,");
            createTabla.AppendLine("	[TIPO_DOC] [varchar](20) NULL,");
            createTabla.AppendLine("	[CUENTA_ADM] [varchar](30) NULL,");
            createTabla.AppendLine("	[PROYECTO] [varchar](30) NULL,");
            createTabla.AppendLine("	[TIPO_PARTIDA] [varchar](50) NULL,");
            createTabla.AppendLine("	[CUENTA_MAYOR] [varchar](30) NULL,");
            createTabla.AppendLine("	[CUENTA_UNIF_MAYOR] [varchar](50) NULL,");
            createTabla.AppendLine("	[CUENTA_UNIF] [varchar](30) NULL,");
            // The last column has no trailing comma because the closing parenthesis follows. A new
            // column added after it needs a comma put here.
            createTabla.AppendLine("	[PROGRAMA_PP9R2] [varchar](30) NULL");
            createTabla.AppendLine(")");

            return createTabla.ToString();
        }
        /// <summary>
        /// Returns the same kind of guarded script for MovimientosPresupuestoEjercido. It repeats
        /// the key, user, date, station and source columns of PresupuestoEjercido, but it has a
        /// single CANTIDAD instead of the amount breakdown.
        /// </summary>
        internal static string CREATE_Tabla_AYAMovimientosPresupuestoEjercido()
        {
            StringBuilder createTabla = new StringBuilder();

            createTabla.AppendLine("IF OBJECT_ID('MovimientosPresupuestoEjercido') IS NULL");
            createTabla.AppendLine("CREATE TABLE [dbo].[MovimientosPresupuestoEjercido](");
            createTabla.AppendLine("	[id] [int] IDENTITY(1,1) NOT NULL,");
            createTabla.AppendLine("	[Partida] [varchar](30) NOT NULL,");
            createTabla.AppendLine("	[CUENTA] [varchar](30) NOT NULL,");
            createTabla.AppendLine("	[CCOSTO] [varchar](30) NOT NULL,");
            createTabla.AppendLine("	[CNEGOCIO] [varchar](30) NOT NULL,");
            createTabla.AppendLine("	[CANTIDAD] [decimal](28, 2) NOT NULL,");
            createTabla.AppendLine("	[USUARIO] [varchar](100) NOT NULL,");
            createTabla.AppendLine("	[FECHA] [datetime] NOT NULL,");
            createTabla.AppendLine("	[TABLA] [varchar](50) NOT NULL,");
            createTabla.AppendLine("	[ESTACION] [varchar](100) NULL,");
            createTabla.AppendLine("	[IDTABLAORIGEN] [int] NOT NULL,");
            createTabla.AppendLine("	[SERIE] [varchar](30) NOT NULL,");
            createTabla.AppendLine("	[FOLIO] [int] NOT NULL,");
            // IDTABLA, TABLA_2, ID_DOC, FOLIO_2, ESTATUS_DOC and MovCUENTA are all NOT NULL, so
            // every insert must fill them. In this table ESTATUS_DOC is required, while in
            // PresupuestoEjercido it is nullable.
            createTabla.AppendLine("	[IDTABLA] [int] NOT NULL,");
            createTabla.AppendLine("	[TABLA_2] [varchar](30) NOT NULL,");
            createTabla.AppendLine("	[ID_DOC] [int] NOT NULL,");
            createTabla.AppendLine("	[FOLIO_2] [int] NOT NULL,");
            createTabla.AppendLine("	[ESTATUS_DOC] [varchar](20) NOT NULL,");
            createTabla.AppendLine("	[MovCUENTA] [varchar](30) NOT NULL");
            createTabla.AppendLine(")");

            return createTabla.ToString();
        }
        internal static string CREATE_Tabla_()
        {
            StringBuilder createTabla = new StringBuilder();

            createTabla.AppendLine("");
            createTabla.AppendLine("	[id] [int] IDENTITY(1,1) NOT NULL,");
            createTabla.AppendLine(")");

            return createTabla.ToString();
        }
    }
}
