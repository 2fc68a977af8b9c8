/*
 * Builds the SQL Server CREATE TABLE statements for thirteen tables, with one static method per
 * table that returns the statement as a string. Each method fills a new StringBuilder one fragment
 * per line, so the returned text spans several lines, which SQL reads as ordinary whitespace.
 * Nothing is executed or cached here: every call builds a fresh string, the methods share no state
 * and can be called in any order, and running the result is up to the caller. None of the
 * statements checks whether the table already exists, so executing one against a database that
 * already holds that table raises an error.
 */
using System.Text;

namespace Sistema_Presupuesto
{
    internal partial class ClsBaseDatos
    {
        // Tablas.-

        internal static string CREATE_Tabla_DORRIMEXAutorizaOC()
        {
            // AppendLine adds Environment.NewLine after each fragment, so the finished text also
            // ends with a line break after the closing parenthesis and semicolon.
            StringBuilder sqlt = new StringBuilder();
            sqlt.AppendLine("CREATE TABLE DORRIMEXAutorizaOC");
            sqlt.AppendLine("(");
            // IDENTITY(1,1) makes SQL Server number the rows itself, starting at 1 and adding 1
            // per insert (first row 1, second 2), so inserts must leave ID out of their column
            // list unless IDENTITY_INSERT is switched on for the table.
            sqlt.AppendLine("ID INT IDENTITY(1,1) PRIMARY KEY,");
            // VARCHAR(20) caps nrc at 20 characters; under SQL Server's default settings an insert
            // with a longer value fails instead of storing a shortened one.
            sqlt.AppendLine("nrc VARCHAR(20),");
            sqlt.AppendLine("CLAVE_EMPRESA INTEGER,");
            sqlt.AppendLine("CLAVE_CC INTEGER,");
            sqlt.AppendLine("getAllAmounts INTEGER,");
            sqlt.AppendLine("staffMain INTEGER,");
            sqlt.AppendLine("allowRefund INTEGER,");
            sqlt.AppendLine("workName TEXT,");
            sqlt.AppendLine("legalNameClie TEXT,");
            // The last column carries no trailing comma; if another column is added after it, a
            // comma has to be added here or the statement will not parse.
            sqlt.AppendLine("OBSERVACION TEXT");
            sqlt.AppendLine(");");
            return sqlt.ToString();
        }

        internal static string CREATE_Tabla_DORRIMEXAutorizaS()
        {
            // Same layout as the previous statement except that a commitment integer column takes
            // the place of workName; the two tables keep separate ID sequences, so equal IDs in
            // them are unrelated.
            StringBuilder sqlt = new StringBuilder();
            sqlt.AppendLine("CREATE TABLE DORRIMEXAutorizaS");
            sqlt.AppendLine("(");
            sqlt.AppendLine("ID INT IDENTITY(1,1) PRIMARY KEY,");
            sqlt.AppendLine("nrc VARCHAR(20),");
            sqlt.AppendLine("CLAVE_EMPRESA INTEGER,");
            sqlt.AppendLine("CLAVE_CC INTEGER,");
            sqlt.AppendLine("getAllAmounts INTEGER,");
            sqlt.AppendLine("staffMain INTEGER,");
            sqlt.AppendLine("allowRefund INTEGER,");
            sqlt.AppendLine("commitment INTEGER,");
            sqlt.AppendLine("legalNameClie TEXT,");
            sqlt.AppendLine("OBSERVACION TEXT");
            sqlt.AppendLine(");");
            return sqlt.ToString();
        }

        internal static string CREATE_Tabla_DORRIMEXConfiguracionCorreo()
        {
            StringBuilder sqlt = new StringBuilder();
            sqlt.AppendLine("CREATE TABLE DORRIMEXConfiguracionCorreo");
            sqlt.AppendLine("(");
            // The key is a string of up to 40 characters supplied by the caller rather than
            // generated, so it must be given on every insert, cannot be null, and a second row
            // with the same NUM_CONFIGURACION is rejected.
            sqlt.AppendLine("NUM_CONFIGURACION VARCHAR(40) PRIMARY KEY,");
            sqlt.AppendLine("QUAIL_EMAIL VARCHAR(100),");
            sqlt.AppendLine("QUAIL_CONTRASENIA VARCHAR(50),");
            sqlt.AppendLine("QUAIL_SMTP VARCHAR(50),");
            // The port is stored as text, so a reader that needs it as a number has to convert it,
            // and a non-numeric value is accepted by the table.
            sqlt.AppendLine("QUAIL_PUERTO VARCHAR(20),");
            sqlt.AppendLine("QUAIL_NOMBRE VARCHAR(80),");
            // TEXT has no length limit, but SQL Server will not compare a TEXT column with = or
            // sort or group by it, so filters on it need LIKE or a cast to VARCHAR(MAX).
            sqlt.AppendLine("QUAIL_CC TEXT,");
            sqlt.AppendLine("");
            sqlt.AppendLine("");
            sqlt.AppendLine("allowRefund INTEGER,");
            sqlt.AppendLine("");
            sqlt.AppendLine("legalNameClie TEXT,");
            sqlt.AppendLine("OBSERVACION TEXT");
            sqlt.AppendLine(");");
            return sqlt.ToString();
        }

        internal static string CREATE_Tabla_DORRIMEXConfiguracionFirmasOC()
        {
            StringBuilder sqlt = new StringBuilder();
            sqlt.AppendLine("CREATE TABLE DORRIMEXConfiguracionFirmasOC");
            sqlt.AppendLine("(");
            sqlt.AppendLine("NUM_CONFIGURACION VARCHAR(40) PRIMARY KEY,");
            // DATOS is TEXT like the other long-text columns here, so the same restrictions on
            // comparing, sorting and grouping apply.
            sqlt.AppendLine("DATOS TEXT,");
            sqlt.AppendLine("CLAVE_EMPRESA INTEGER,");
            sqlt.AppendLine("");
            sqlt.AppendLine("allowRefund INTEGER,");
            sqlt.AppendLine("");
            sqlt.AppendLine("legalNameClie TEXT,");
            sqlt.AppendLine("OBSERVACION TEXT");
            sqlt.AppendLine(");");
            return sqlt.ToString();
        }

        /// <summary>
        /// Built with exactly the same columns as the previous statement, so the two tables hold
        /// rows of the same shape under different table names.
        /// </summary>
        internal static string CREATE_Tabla_DORRIMEXConfiguracionFirmasS()
        {
            StringBuilder sqlt = new StringBuilder();
            sqlt.AppendLine("CREATE TABLE DORRIMEXConfiguracionFirmasS");
            sqlt.AppendLine("(");
            sqlt.AppendLine("NUM_CONFIGURACION VARCHAR(40) PRIMARY KEY,");
            sqlt.AppendLine("DATOS TEXT,");
            sqlt.AppendLine("CLAVE_EMPRESA INTEGER,");
            sqlt.AppendLine("");
            sqlt.AppendLine("allowRefund INTEGER,");
            sqlt.AppendLine("");
            sqlt.AppendLine("legalNameClie TEXT,");
            sqlt.AppendLine("OBSERVACION TEXT");
            sqlt.AppendLine(");");
            return sqlt.ToString();
        }

        internal static string CREATE_Tabla_DORRIMEXLicenciaCliente()
        {
            StringBuilder sqlt = new StringBuilder();
            sqlt.AppendLine("CREATE TABLE DORRIMEXLicenciaCliente");
            sqlt.AppendLine("(");
            // NUM_LICENCIA is the caller-supplied primary key, so each license value can be
            // inserted only once and must not be null.
            sqlt.AppendLine("NUM_LICENCIA VARCHAR(40) PRIMARY KEY,");
            sqlt.AppendLine("CLIENTE VARCHAR(40),");
            sqlt.AppendLine("NOMBRE VARCHAR(60),");
            sqlt.AppendLine("PERIODO VARCHAR(30),");
            sqlt.AppendLine("allowRefund INTEGER,");
            // CADUCIDAD is a 10-character string, not a date type, so comparisons and ORDER BY on
            // it are alphabetic; they only match chronological order when every value uses one
            // fixed-width layout.
            sqlt.AppendLine("CADUCIDAD VARCHAR(10),");
            sqlt.AppendLine("legalNameClie TEXT,");
            sqlt.AppendLine("OBSERVACION TEXT");
            sqlt.AppendLine(");");
            return sqlt.ToString();
        }

        internal static string CREATE_Tabla_DORRIMEXUsuariosComercial()
        {
            StringBuilder sqlt = new StringBuilder();
            sqlt.AppendLine("CREATE TABLE DORRIMEXUsuariosComercial");
            sqlt.AppendLine("(");
            sqlt.AppendLine("ID INT IDENTITY(1,1) PRIMARY KEY,");
            sqlt.AppendLine("CLAVE_EMPRESA INTEGER,");
            // Only the generated ID is unique here; Num_Usuario has no constraint, so two rows can
            // carry the same user number.
            sqlt.AppendLine("Num_Usuario VARCHAR(20),");
            sqlt.AppendLine("Usuario TEXT,");
            sqlt.AppendLine("Nombre VARCHAR(60),");
            sqlt.AppendLine("allowRefund INTEGER,");
            sqlt.AppendLine("Compras VARCHAR(5),");
            sqlt.AppendLine("legalNameClie TEXT,");
            sqlt.AppendLine("OBSERVACION TEXT");
            sqlt.AppendLine(");");
            return sqlt.ToString();
        }

        internal static string CREATE_Tabla_configuracionFirmasDORRIMEX()
        {
            StringBuilder sqlt = new StringBuilder();
            sqlt.AppendLine("CREATE TABLE configuracionFirmasDORRIMEX");
            sqlt.AppendLine("(");
            // This statement declares no primary key, so numConfiguracion may repeat and several
            // rows can share one configuration number; rows are told apart only by their column
            // values.
            sqlt.AppendLine("numConfiguracion VARCHAR(40),");
            // VARCHAR(3) admits at most three characters: "999" fits, while "1000" is too long and
            // the insert fails.
            sqlt.AppendLine("numFirmareq VARCHAR(3),");
            sqlt.AppendLine("numFirmaeq TEXT,");
            sqlt.AppendLine("numFirmaeqSig VARCHAR(2),");
            sqlt.AppendLine("code TEXT,");
            sqlt.AppendLine("OBSERVACION TEXT");
            sqlt.AppendLine(");");
            return sqlt.ToString();
        }

        internal static string CREATE_Tabla_ConfiguracionMontosDORRIMEX()
        {
            StringBuilder sqlt = new StringBuilder();
            sqlt.AppendLine("CREATE TABLE ConfiguracionMontosDORRIMEX");
            sqlt.AppendLine("(");
            // As in the other configuration tables, the caller must supply a unique, non-null
            // NUM_CONFIGURACION for every row.
            sqlt.AppendLine("NUM_CONFIGURACION VARCHAR(40) PRIMARY KEY,");
            sqlt.AppendLine("Datos TEXT,");
            sqlt.AppendLine("");
            sqlt.AppendLine("");
            sqlt.AppendLine("");
            sqlt.AppendLine("");
            sqlt.AppendLine("OBSERVACION TEXT");
            sqlt.AppendLine(");");
            return sqlt.ToString();
        }

        internal static string CREATE_Tabla_ConfiguracionMontosFirmasDORRIMEX()
        {
            StringBuilder sqlt = new StringBuilder();
            sqlt.AppendLine("CREATE TABLE ConfiguracionMontosFirmasDORRIMEX");
            sqlt.AppendLine("(");
            // The key column follows the same rule: caller-supplied, unique and non-null, up to 40
            // characters.
            sqlt.AppendLine("NUM_CONFIGURACION VARCHAR(40) PRIMARY KEY,");
            sqlt.AppendLine("Datos TEXT,");
            sqlt.AppendLine("");
            sqlt.AppendLine("");
            sqlt.AppendLine("code TEXT,");
            sqlt.AppendLine("OBSERVACION TEXT");
            sqlt.AppendLine(");");
            return sqlt.ToString();
        }

        internal static string CREATE_Tabla_CotizacionesDORRIMEX()
        {
            StringBuilder sqlt = new StringBuilder();
            sqlt.AppendLine("CREATE TABLE CotizacionesDORRIMEX");
            sqlt.AppendLine("(");
            // This quotation table has no OBSERVACION column, unlike most of the other tables
            // built here.
            sqlt.AppendLine("ID INT IDENTITY(1,1) PRIMARY KEY,");
            sqlt.AppendLine("workName TEXT,");
            sqlt.AppendLine("legalName TEXT,");
            sqlt.AppendLine("sucursal VARCHAR(20),");
            // date is not a reserved word in T-SQL, so it works as a column name without brackets
            // even though it is also a type name.
            sqlt.AppendLine("date VARCHAR(20),");
            sqlt.AppendLine("date2 VARCHAR(20),");
            sqlt.AppendLine("refNumber VARCHAR(50),");
            sqlt.AppendLine("salesman VARCHAR(60),");
            sqlt.AppendLine("company VARCHAR(10),");
            sqlt.AppendLine("workplaceName TEXT,");
            sqlt.AppendLine("Department VARCHAR(50),");
            sqlt.AppendLine("PONumber VARCHAR(50),");
            sqlt.AppendLine("toRequire VARCHAR(50),");
            sqlt.AppendLine("enterBy VARCHAR(50),");
            sqlt.AppendLine("addressFact TEXT,");
            sqlt.AppendLine("extraInfo TEXT,");
            sqlt.AppendLine("gNote TEXT,");
            sqlt.AppendLine("email VARCHAR(50),");
            sqlt.AppendLine("fax VARCHAR(50),");
            sqlt.AppendLine("phone VARCHAR(50),");
            sqlt.AppendLine("areaStreet TEXT,");
            sqlt.AppendLine("areaCt VARCHAR(60),");
            sqlt.AppendLine("areaState VARCHAR(50),");
            sqlt.AppendLine("areaCountry VARCHAR(50),");
            sqlt.AppendLine("areaZCode VARCHAR(10),");
            sqlt.AppendLine("PTNote VARCHAR(40),");
            // Price, salary, setupFee and positionsToFill are all stored as strings, so ORDER BY
            // sorts them as text, putting "10" before "9", and arithmetic needs a conversion
            // first.
            sqlt.AppendLine("Price VARCHAR(10),");
            sqlt.AppendLine("salary VARCHAR(20),");
            sqlt.AppendLine("hrsReport VARCHAR(20),");
            sqlt.AppendLine("estimatedTime VARCHAR(10),");
            sqlt.AppendLine("Per VARCHAR(20),");
            sqlt.AppendLine("setupFee VARCHAR(20),");
            sqlt.AppendLine("positionsToFill VARCHAR(10)");
            sqlt.AppendLine(");");
            return sqlt.ToString();
        }

        internal static string CREATE_Tabla_DepartamentosDORRIMEX()
        {
            StringBuilder sqlt = new StringBuilder();
            sqlt.AppendLine("CREATE TABLE DepartamentosDORRIMEX");
            sqlt.AppendLine("(");
            sqlt.AppendLine("ID INT IDENTITY(1,1) PRIMARY KEY,");
            // The spaces before the commas are ignored by the SQL parser and do not change the
            // resulting columns.
            sqlt.AppendLine("legalName TEXT ,");
            sqlt.AppendLine("departmentName VARCHAR(50) ,");
            sqlt.AppendLine("phoneIntern VARCHAR(30) ,");
            sqlt.AppendLine("contactName VARCHAR(60) ,");
            sqlt.AppendLine("address TEXT ,");
            sqlt.AppendLine("email VARCHAR(50) ,");
            sqlt.AppendLine("fax VARCHAR(50) ,");
            sqlt.AppendLine("OBSERVACION TEXT");
            sqlt.AppendLine(");");
            return sqlt.ToString();
        }

        internal static string CREATE_Tabla_DetalleCotizacionDORRIMEX()
        {
            StringBuilder sqlt = new StringBuilder();
            sqlt.AppendLine("CREATE TABLE DetalleCotizacionDORRIMEX");
            sqlt.AppendLine("(");
            sqlt.AppendLine("ID INT IDENTITY(1,1) PRIMARY KEY,");
            sqlt.AppendLine("Position VARCHAR(80),");
            sqlt.AppendLine("PRate VARCHAR(20),");
            sqlt.AppendLine("QTY VARCHAR(10),");
            sqlt.AppendLine("HRate VARCHAR(20),");
            sqlt.AppendLine("HRS VARCHAR(10),");
            sqlt.AppendLine("otPRate VARCHAR(20),");
            sqlt.AppendLine("otQTY VARCHAR(10),");
            sqlt.AppendLine("extraInfo TEXT,");
            sqlt.AppendLine("otHRate VARCHAR(20),");
            sqlt.AppendLine("otHRS VARCHAR(10),");
            sqlt.AppendLine("isPayrollReport VARCHAR(5),");
            sqlt.AppendLine("name VARCHAR(40),");
            sqlt.AppendLine("rol TEXT,");
            sqlt.AppendLine("tipoMoneda VARCHAR(10),");
            // Amounts in pesosMXN, pesosUSD and their O variants are VARCHAR(20) text, so sums or
            // comparisons on them require converting each value to a numeric type in the query or
            // in the caller.
            sqlt.AppendLine("pesosMXN VARCHAR(20),");
            sqlt.AppendLine("experienciaLaboral TEXT,");
            sqlt.AppendLine("seguridadSocial TEXT,");
            sqlt.AppendLine("tiempoClie TEXT,");
            sqlt.AppendLine("realizaPerfil TEXT,");
            sqlt.AppendLine("colabora TEXT,");
            sqlt.AppendLine("impacto TEXT,");
            sqlt.AppendLine("pesosUSD VARCHAR(20),");
            sqlt.AppendLine("pesosMXNO VARCHAR(20),");
            sqlt.AppendLine("pesosUSDO VARCHAR(20),");
            sqlt.AppendLine("startDate VARCHAR(20),");
            sqlt.AppendLine("endDate VARCHAR(20),");
            sqlt.AppendLine("brief TEXT,");
            // imss through prepago are each stored as 20-character strings, so a value longer than
            // 20 characters makes the insert fail rather than being shortened.
            sqlt.AppendLine("imss VARCHAR(20),");
            sqlt.AppendLine("infonavit VARCHAR(20),");
            sqlt.AppendLine("sar VARCHAR(20),");
            sqlt.AppendLine("vacaciones VARCHAR(20),");
            sqlt.AppendLine("trianual VARCHAR(20),");
            sqlt.AppendLine("pt VARCHAR(20),");
            sqlt.AppendLine("primaVacacional VARCHAR(20),");
            sqlt.AppendLine("prepago VARCHAR(20),");
            sqlt.AppendLine("OBSERVACION TEXT");
            sqlt.AppendLine(");");
            return sqlt.ToString();
        }
    }
    // clase
}
// espacio
