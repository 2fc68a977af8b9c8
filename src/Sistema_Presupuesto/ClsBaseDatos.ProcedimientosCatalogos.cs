/*
 * Builds T-SQL scripts as plain strings: a paged, filtered and sorted provider search procedure,
 * two versions of a procedure that deletes request detail rows, and seed inserts for the
 * departments, permissions, positions and users catalogs. Each method makes its own StringBuilder,
 * appends the script one line at a time and returns the text; none of them opens a connection or
 * runs anything, and they share no state. Order only matters once the scripts reach the server: an
 * ALTER PROCEDURE script fails unless the procedure already exists, so the matching CREATE must
 * have run first.
 */
using System.Data.SqlClient;
using System.Text;

namespace Sistema_Presupuesto
{
    internal partial class ClsBaseDatos
    {
        /// <summary>
        /// Returns the ALTER script for paginacionProveedores, which takes a page number, a page
        /// size, two text filters, a sort field (0 Id, 1 identification, 2 name) and a direction
        /// bit (1 ascending, 0 descending), and hands back one page of provider rows plus the
        /// filtered total.
        /// </summary>
        internal static string ALTER_PROCEDURE_paginacionProveedores()
        {
            StringBuilder sql = new StringBuilder();

            // Modificacion a paginacion
            sql.AppendLine("");
            sql.AppendLine("ALTER PROCEDURE  dbo.[paginacionProveedores]");
            sql.AppendLine("@NumeroPagina INT,");
            sql.AppendLine("@CantidadRegistros INT,");
            sql.AppendLine("@strFiltroIdentificacion VARCHAR(20),");
            sql.AppendLine("@strFiltroNombre VARCHAR(100),");
            sql.AppendLine("@intFiltroCampoOrden INT,");
            sql.AppendLine("@bolFiltroAscendenteDescendente BIT,");
            // The OUTPUT parameter gets the count of all rows that pass the filters, taken before
            // the page window is applied, so the caller can work out how many pages exist.
            sql.AppendLine("@intTotalRegistros INT OUTPUT");
            sql.AppendLine("");
            sql.AppendLine("AS");
            sql.AppendLine("BEGIN");
            // Turns off the "rows affected" messages that the INSERT and SELECT steps would
            // otherwise send back to the client.
            sql.AppendLine("	SET NOCOUNT ON");
            sql.AppendLine("");
            sql.AppendLine("	DECLARE @inicio INT;");
            sql.AppendLine("	DECLARE @primerId INT;");
            sql.AppendLine("	DECLARE @ultimoId INT;");
            sql.AppendLine("");
            // First position of the requested page; for page 3 with 20 rows per page this is ((3 -
            // 1) * 20) + 1 = 41, and page 1 always gives 1.
            sql.AppendLine("	SET @inicio = ((@NumeroPagina - 1) * @CantidadRegistros) + 1;");
            sql.AppendLine("");
            sql.AppendLine("/* Identificadores para la paginacion */");
            // The IDENTITY column numbers rows 1, 2, 3… in the order they are inserted, which
            // gives each filtered provider a position; the provider Id itself goes into Columna1.
            sql.AppendLine("	CREATE TABLE #paginacion");
            sql.AppendLine("(");
            sql.AppendLine("ID INT IDENTITY(1, 1) PRIMARY KEY,");
            sql.AppendLine("Columna1 INT");
            sql.AppendLine(")");
            sql.AppendLine("");
            sql.AppendLine("/* Busqueda de registros filtrada */");
            sql.AppendLine("-------------------------------------------");
            // The INSERT has no column list, so the IDENTITY column is skipped and the single
            // selected Id fills Columna1.
            sql.AppendLine("INSERT INTO #paginacion");
            sql.AppendLine("SELECT Id");
            sql.AppendLine("FROM(");
            sql.AppendLine("SELECT ");
            sql.AppendLine("	Id = t1.Id,");
            sql.AppendLine("	strIdentificacion = t1.strIdentificacion,");
            sql.AppendLine("	strNombre = t1.strNombre,");
            // Related rows are joined with LEFT JOIN so a provider with no type, location,
            // account, purchase condition or nationality still appears, and ISNULL shows 'NO
            // DEFINIDO' in its place.
            sql.AppendLine("	strIdTipoProveedor = ISNULL(t2.strDescripcion, 'NO DEFINIDO'),");
            sql.AppendLine("	strTelefono1 = t1.strTelefono1,");
            sql.AppendLine("	strTelefono2 = t1.strTelefono2,");
            sql.AppendLine("	strTelefonoMovil = t1.strTelefonoMovil,");
            sql.AppendLine("	strEmailContacto = t1.strEmailContacto,");
            sql.AppendLine("	strProvincia = ISNULL(t3.strProvincia, 'NO DEFINIDO'),");
            sql.AppendLine("	strNombreCanton = ISNULL(t4.strNombreCanton, 'NO DEFINIDO'),");
            sql.AppendLine("	strNombreDistrito = ISNULL(t5.strNombreDistrito, 'NO DEFINIDO'),");
            sql.AppendLine("	strNombreBarrio = ISNULL(t6.strNombreBarrio, 'NO DEFINIDO'),");
            sql.AppendLine("	strDomicilio = t1.strDomicilio,");
            sql.AppendLine("	strObservacion = t1.strObservacion,");
            // With the server's default null concatenation, a NULL in any of the three account
            // parts makes the whole joined text NULL, so the row shows 'NO DEFINIDO' rather than a
            // partial description.
            sql.AppendLine("	strDescripcionCuentaContable = ISNULL(t7.strCodigoCuentaContable + ' - ' + t7.strNombreCuenta + ' - ' + t7.strDescripcionCuenta, 'NO DEFINIDO'),");
            sql.AppendLine("	strDescripcionCondicionCompra = ISNULL(t8.strDescripcionCondicion, 'NO DEFINIDO'),");
            sql.AppendLine("	strNacionalidad = ISNULL(t9.strDescripcionNacionalidad, 'NO DEFINIDO'),");
            // These ids come from the joined canton, district and neighbourhood rows, not from the
            // provider's own columns, so each becomes 0 when its join finds no row.
            sql.AppendLine("	intIdProvincia = ISNULL(t4.intIdProvincia, 0),");
            sql.AppendLine("	intIdCanton = ISNULL(t5.intIdCanton, 0),");
            sql.AppendLine("	intIdDistrito = ISNULL(t6.intIdDistrito, 0),");
            sql.AppendLine("	intIdBarrio = ISNULL(t6.intIdBarrio, 0)");
            sql.AppendLine("");
            sql.AppendLine("FROM tblProveedores AS t1");
            sql.AppendLine("");
            sql.AppendLine("LEFT JOIN tblTipoProveedor AS t2");
            sql.AppendLine("ON t1.intIdTipoProveedor = t2.Id");
            sql.AppendLine("");
            sql.AppendLine("LEFT JOIN tblProvincias AS t3");
            sql.AppendLine("ON t1.intIdProvincia = t3.IdProvincia");
            sql.AppendLine("");
            sql.AppendLine("LEFT JOIN tblCantones AS t4");
            sql.AppendLine("ON t1.intIdCanton = t4.intIdCanton");
            sql.AppendLine("");
            sql.AppendLine("LEFT JOIN tblDistritos AS t5");
            sql.AppendLine("ON t1.intIdDistrito = t5.intIdDistrito");
            sql.AppendLine("");
            sql.AppendLine("LEFT JOIN tblBarrios AS t6");
            sql.AppendLine("ON t1.intIdBarrio = t6.intIdBarrio");
            sql.AppendLine("");
            sql.AppendLine("LEFT JOIN tblCuentasContables AS t7");
            sql.AppendLine("ON t1.intIdCuentaContable = t7.IdCuentaContable");
            sql.AppendLine("");
            sql.AppendLine("LEFT JOIN tblCondicionVenta AS t8");
            sql.AppendLine("ON t1.intIdCondicionCompra = t8.intIdCondicionVenta");
            sql.AppendLine("");
            sql.AppendLine("LEFT JOIN tblNacionalidades AS t9");
            sql.AppendLine("ON t1.intIdNacionalidad = t9.intIdNacionalidad");
            sql.AppendLine("");
            // An empty filter (LEN below 1, and LEN ignores trailing spaces, so a blank-only
            // string also counts) disables that condition; otherwise the value must appear
            // anywhere in the column. A NULL filter makes both sides of the OR unknown and matches
            // no rows.
            sql.AppendLine("WHERE ((t1.strIdentificacion LIKE '%' + @strFiltroIdentificacion + '%') OR (LEN(@strFiltroIdentificacion) < 1))");
            sql.AppendLine("AND ((t1.strNombre LIKE '%' + @strFiltroNombre + '%') OR (LEN(@strFiltroNombre) < 1))");
            sql.AppendLine("");
            sql.AppendLine("--------------------------------------------");
            sql.AppendLine("-- Ordenamiento por ID");
            sql.AppendLine("--------------------------------------------");
            // Each CASE yields a value only when both the field and direction match, and NULL
            // otherwise, so exactly one key does the sorting; for example field 1 with direction 0
            // sorts by identification descending. A field outside 0 to 2 leaves every key NULL and
            // gives no defined order.
            sql.AppendLine("ORDER BY");
            sql.AppendLine("CASE WHEN  @intFiltroCampoOrden = 0 AND @bolFiltroAscendenteDescendente = 1 THEN t1.Id END ASC,");
            sql.AppendLine("CASE WHEN  @intFiltroCampoOrden = 0 AND @bolFiltroAscendenteDescendente = 0 THEN t1.Id END DESC,");
            sql.AppendLine("");
            sql.AppendLine("--------------------------------------------");
            sql.AppendLine("-- Ordenamiento por Identificación");
            sql.AppendLine("--------------------------------------------");
            sql.AppendLine("CASE WHEN  @intFiltroCampoOrden = 1 AND @bolFiltroAscendenteDescendente = 1 THEN t1.strIdentificacion END ASC,");
            sql.AppendLine("CASE WHEN  @intFiltroCampoOrden = 1 AND @bolFiltroAscendenteDescendente = 0 THEN t1.strIdentificacion END DESC,");
            sql.AppendLine("");
            sql.AppendLine("--------------------------------------------");
            sql.AppendLine("-- Ordenamiento por Descripcion de lote");
            sql.AppendLine("--------------------------------------------");
            sql.AppendLine("CASE WHEN  @intFiltroCampoOrden = 2 AND @bolFiltroAscendenteDescendente = 1 THEN t1.strNombre END ASC,");
            sql.AppendLine("CASE WHEN  @intFiltroCampoOrden = 2 AND @bolFiltroAscendenteDescendente = 0 THEN t1.strNombre END DESC");
            sql.AppendLine("");
            // The filtered and sorted set is wrapped as a derived table so that only its Id column
            // is copied into the temporary table.
            sql.AppendLine(") Temp");
            sql.AppendLine("");
            sql.AppendLine("");
            sql.AppendLine("/* Definición de la paginación */");
            sql.AppendLine("-------------------------------------------");
            sql.AppendLine("-- Id primer registro");
            // The window starts at the first position computed above; with page 3 and 20 rows this
            // is 41.
            sql.AppendLine("SET @primerId = @inicio;");
            sql.AppendLine("");
            sql.AppendLine("-- Id ultimo registro");
            // Inclusive last position of the window: 41 + 20 - 1 = 60, so the page spans exactly
            // @CantidadRegistros positions.
            sql.AppendLine("SET @ultimoId = @inicio + @CantidadRegistros - 1;");
            sql.AppendLine("");
            sql.AppendLine("-------------------------------------------");
            sql.AppendLine(" /* Numero total de registros */");
            // Counts everything inserted, which is the full filtered result, not just the current
            // page.
            sql.AppendLine("SELECT @intTotalRegistros = COUNT(ID) FROM #paginacion;");
            sql.AppendLine("-------------------------------------------");
            sql.AppendLine("");
            sql.AppendLine(" /* Resultado de datos */");
            sql.AppendLine("-------------------------------------------");
            // The final result returns display columns and location ids; the provider Id is used
            // for joining but is not among the returned columns.
            sql.AppendLine("SELECT");
            sql.AppendLine("	strIdentificacion,");
            sql.AppendLine("	strNombre,");
            sql.AppendLine("	strIdTipoProveedor,");
            sql.AppendLine("	strTelefono1,");
            sql.AppendLine("	strTelefono2,");
            sql.AppendLine("	strTelefonoMovil,");
            sql.AppendLine("	strEmailContacto,");
            sql.AppendLine("	strProvincia,");
            sql.AppendLine("	strNombreCanton,");
            sql.AppendLine("	strNombreDistrito,");
            sql.AppendLine("	strNombreBarrio,");
            sql.AppendLine("	strDomicilio,");
            sql.AppendLine("	strObservacion,");
            sql.AppendLine("	strDescripcionCuentaContable,");
            sql.AppendLine("	strDescripcionCondicionCompra,");
            sql.AppendLine("	strNacionalidad,");
            sql.AppendLine("	intIdProvincia,");
            sql.AppendLine("	intIdCanton,");
            sql.AppendLine("	intIdDistrito,");
            sql.AppendLine("	intIdBarrio");
            sql.AppendLine("FROM(");
            sql.AppendLine("");
            sql.AppendLine("	SELECT");
            sql.AppendLine("");
            // nreg_aux numbers the joined rows from 1 upward and is used only by the last filter
            // of the script.
            sql.AppendLine("	ROW_NUMBER() OVER(ORDER BY identificador) AS nreg_aux,");
            sql.AppendLine("");
            sql.AppendLine("	t2.Id,");
            sql.AppendLine("	strIdentificacion = t2.strIdentificacion,");
            sql.AppendLine("	strNombre = t2.strNombre,");
            sql.AppendLine("	strIdTipoProveedor = t2.strIdTipoProveedor,");
            sql.AppendLine("	strTelefono1 = t2.strTelefono1,");
            sql.AppendLine("	strTelefono2 = t2.strTelefono2,");
            sql.AppendLine("	strTelefonoMovil = t2.strTelefonoMovil,");
            sql.AppendLine("	strEmailContacto = t2.strEmailContacto,");
            sql.AppendLine("	strProvincia = t2.strProvincia,");
            sql.AppendLine("	strNombreCanton = t2.strNombreCanton,");
            sql.AppendLine("	strNombreDistrito = t2.strNombreDistrito,");
            sql.AppendLine("	strNombreBarrio = t2.strNombreBarrio,");
            sql.AppendLine("	strDomicilio = t2.strDomicilio,");
            sql.AppendLine("	strObservacion = t2.strObservacion,");
            sql.AppendLine("	strDescripcionCuentaContable = t2.strDescripcionCuentaContable,");
            sql.AppendLine("	strDescripcionCondicionCompra = t2.strDescripcionCondicionCompra,");
            sql.AppendLine("	strNacionalidad = t2.strNacionalidad,");
            sql.AppendLine("	intIdProvincia = t2.intIdProvincia,");
            sql.AppendLine("	intIdCanton = t2.intIdCanton,");
            sql.AppendLine("	intIdDistrito = t2.intIdDistrito,");
            sql.AppendLine("	intIdBarrio = t2.intIdBarrio");
            sql.AppendLine("");
            sql.AppendLine("	FROM #paginacion as t1WITH(NOLOCK)");
            sql.AppendLine("");
            // The provider projection from the search step is built again here and joined to the
            // temporary table by Id to bring back the display fields for the kept ids.
            sql.AppendLine("	INNER JOIN( SELECT");
            sql.AppendLine("Id = t1.Id,");
            sql.AppendLine("strIdentificacion = t1.strIdentificacion,");
            sql.AppendLine("strNombre = t1.strNombre,");
            sql.AppendLine("strIdTipoProveedor = ISNULL(t2.strDescripcion, 'NO DEFINIDO'),");
            sql.AppendLine("strTelefono1 = t1.strTelefono1,");
            sql.AppendLine("strTelefono2 = t1.strTelefono2,");
            sql.AppendLine("strTelefonoMovil = t1.strTelefonoMovil,");
            sql.AppendLine("strEmailContacto = t1.strEmailContacto,");
            sql.AppendLine("strProvincia = ISNULL(t3.strProvincia, 'NO DEFINIDO'),");
            sql.AppendLine("strNombreCanton = ISNULL(t4.strNombreCanton, 'NO DEFINIDO'),");
            sql.AppendLine("strNombreDistrito = ISNULL(t5.strNombreDistrito, 'NO DEFINIDO'),");
            sql.AppendLine("strNombreBarrio = ISNULL(t6.strNombreBarrio, 'NO DEFINIDO'),");
            sql.AppendLine("strDomicilio = t1.strDomicilio,");
            sql.AppendLine("strObservacion = t1.strObservacion,");
            sql.AppendLine("strDescripcionCuentaContable = ISNULL(t7.strCodigoCuentaContable + ' - ' + t7.strNombreCuenta + ' - ' + t7.strDescripcionCuenta, 'NO DEFINIDO'),");
            sql.AppendLine("strDescripcionCondicionCompra = ISNULL(t8.strDescripcionCondicion, 'NO DEFINIDO'),");
            sql.AppendLine("strNacionalidad = ISNULL(t9.strDescripcionNacionalidad, 'NO DEFINIDO'),");
            sql.AppendLine("intIdProvincia = ISNULL(t4.intIdProvincia, 0),");
            sql.AppendLine("intIdCanton = ISNULL(t5.intIdCanton, 0),");
            sql.AppendLine("intIdDistrito = ISNULL(t6.intIdDistrito, 0),");
            sql.AppendLine("intIdBarrio = ISNULL(t6.intIdBarrio, 0)");
            sql.AppendLine("");
            sql.AppendLine("FROM tblProveedores AS t1");
            sql.AppendLine("");
            sql.AppendLine("LEFT JOIN tblTipoProveedor AS t2");
            sql.AppendLine("ON t1.intIdTipoProveedor = t2.Id");
            sql.AppendLine("");
            sql.AppendLine("LEFT JOIN tblProvincias AS t3");
            sql.AppendLine("ON t1.intIdProvincia = t3.IdProvincia");
            sql.AppendLine("");
            sql.AppendLine("LEFT JOIN tblCantones AS t4");
            sql.AppendLine("ON t1.intIdCanton = t4.intIdCanton");
            sql.AppendLine("");
            sql.AppendLine("LEFT JOIN tblDistritos AS t5");
            sql.AppendLine("ON t1.intIdDistrito = t5.intIdDistrito");
            sql.AppendLine("");
            sql.AppendLine("LEFT JOIN tblBarrios AS t6");
            sql.AppendLine("ON t1.intIdBarrio = t6.intIdBarrio");
            sql.AppendLine("");
            sql.AppendLine("LEFT JOIN tblCuentasContables AS t7");
            sql.AppendLine("ON t1.intIdCuentaContable = t7.IdCuentaContable");
            sql.AppendLine("");
            sql.AppendLine("LEFT JOIN tblCondicionVenta AS t8");
            sql.AppendLine("ON t1.intIdCondicionCompra = t8.intIdCondicionVenta");
            sql.AppendLine("");
            sql.AppendLine("LEFT JOIN tblNacionalidades AS t9");
            sql.AppendLine("ON t1.intIdNacionalidad = t9.intIdNacionalidad ) as t2");
            sql.AppendLine("");
            sql.AppendLine("	ON t2.Id = t1.Id");
            sql.AppendLine("");
            // BETWEEN is inclusive on both ends, so positions 41 through 60 are kept for page 3
            // with 20 rows per page.
            sql.AppendLine("	WHERE identificador BETWEEN @primerId AND @ultimoId");
            sql.AppendLine("");
            sql.AppendLine(")AS tbl");
            sql.AppendLine("");
            sql.AppendLine("-- Condición para omitir la primer fila anterior al número de página - 1 * @CantidadRegistros");
            // Drops row numbers from 0 up to (page - 1) * size; for page 1 the range is 0 to 0,
            // which removes nothing because numbering starts at 1, and for page 3 with 20 rows it
            // removes 1 through 40.
            sql.AppendLine("WHERE nreg_aux NOT BETWEEN 0 AND((@NumeroPagina - 1) * @CantidadRegistros)");

            // Only the text is returned; the caller decides where and when to run it.
            return sql.ToString();
        }

        /// <summary>
        /// Returns the CREATE script for borradoSolicitudes without parameters: it deletes every
        /// row of tblDetalleSolicitudes, then DBCC CHECKIDENT RESEED 0 resets the identity so the
        /// next insert into a table that has held rows gets 1. NO_INFOMSGS silences the
        /// informational output, and CREATE fails if the procedure already exists.
        /// </summary>
        internal static string CREATE_PROCEDURE_borradoSolicitudes()
        {
            StringBuilder sql = new StringBuilder();

            // Creación del procedimiento de borrado de solicitudes
            sql.AppendLine("CREATE PROCEDURE dbo.[borradoSolicitudes]");
            sql.AppendLine("AS");
            sql.AppendLine("DELETE FROM tblDetalleSolicitudes");
            sql.AppendLine("DBCC CHECKIDENT('[tblDetalleSolicitudes]', RESEED, 0) WITH NO_INFOMSGS");
            sql.AppendLine(" ");

            return sql.ToString();
        }

        internal static string ALTER_PROCEDURE_borradoSolicitudes()
        {
            StringBuilder sql = new StringBuilder();

            // Modificación del procedimiento de borrado de solicitudes
            sql.AppendLine("ALTER PROCEDURE dbo.[borradoSolicitudes]");
            sql.AppendLine("@intNumeroSolicitud INT");
            sql.AppendLine("AS");
            sql.AppendLine("BEGIN");
            sql.AppendLine("	DELETE FROM tblDetalleSolicitudes");
            sql.AppendLine("	WHERE intIdSolicitud = @intNumeroSolicitud");
            sql.AppendLine("END");

            return sql.ToString();
        }

        /// <summary>
        /// Returns eleven separate INSERT statements, one department name each; nothing checks for
        /// existing rows, so running the script again inserts the same names again.
        /// </summary>
        internal static string INSERT_TABLE_DepartamentosDORRIMEX()
        {
            StringBuilder sql = new StringBuilder();

            sql.AppendLine("-- Inserta los departamentos básicos en la tabla de departamentos de DORRIMEX");
			sql.AppendLine("INSERT INTO [dbo].[DepartamentosDORRIMEX]( [departmentName] )");
            sql.AppendLine("		VALUES( 'Presupuesto')");

			sql.AppendLine("INSERT INTO [dbo].[DepartamentosDORRIMEX]( [departmentName] )");
            sql.AppendLine("		VALUES( 'Contabilidad' )");

			sql.AppendLine("INSERT INTO [dbo].[DepartamentosDORRIMEX]( [departmentName] )");
            sql.AppendLine("		VALUES( 'Informática' )");

			sql.AppendLine("INSERT INTO [dbo].[DepartamentosDORRIMEX]( [departmentName] )");
            sql.AppendLine("		VALUES( 'Tesorería' )");

			sql.AppendLine("INSERT INTO [dbo].[DepartamentosDORRIMEX]( [departmentName] )");
            sql.AppendLine("		VALUES( 'Presidencia' )");

			sql.AppendLine("INSERT INTO [dbo].[DepartamentosDORRIMEX]( [departmentName] )");
            sql.AppendLine("		VALUES( 'Gerencia' )");

			sql.AppendLine("INSERT INTO [dbo].[DepartamentosDORRIMEX]( [departmentName] )");
            sql.AppendLine("		VALUES( 'Recursos Humanos' )");

			sql.AppendLine("INSERT INTO [dbo].[DepartamentosDORRIMEX]( [departmentName] )");
            sql.AppendLine("		VALUES( 'Servicio al Cliente' )");

			sql.AppendLine("INSERT INTO [dbo].[DepartamentosDORRIMEX]( [departmentName] )");
            sql.AppendLine("		VALUES( 'Auditoría Interna' )");

			sql.AppendLine("INSERT INTO [dbo].[DepartamentosDORRIMEX]( [departmentName] )");
            sql.AppendLine("		VALUES( 'Control de Calidad' )");

			sql.AppendLine("INSERT INTO [dbo].[DepartamentosDORRIMEX]( [departmentName] )");
			sql.AppendLine("		VALUES( 'Servicios Generales' )");
            sql.AppendLine("");

			return sql.ToString();
        }

        /// <summary>
        /// Returns sixteen INSERT statements, one permission concept each, in a fixed order; like
        /// the other seed scripts it has no existence check, so repeated runs add duplicate
        /// concepts.
        /// </summary>
        internal static string INSERT_TABLE_PermisosDORRIMEX()
        {
            StringBuilder sql = new StringBuilder();

            sql.AppendLine("-- Inserta los permisos básicos en la tabla de permisos de DORRIMEX");
			sql.AppendLine("INSERT INTO [dbo].[PermisosDORRIMEX]( [Concepto] )");
            sql.AppendLine("		VALUES( 'Lectura' )");

			sql.AppendLine("INSERT INTO [dbo].[PermisosDORRIMEX]( [Concepto] )");
			sql.AppendLine("		VALUES( 'Edición' )");

			sql.AppendLine("INSERT INTO [dbo].[PermisosDORRIMEX]( [Concepto] )");
			sql.AppendLine("		VALUES( 'Eliminación' )");

			sql.AppendLine("INSERT INTO [dbo].[PermisosDORRIMEX]( [Concepto] )");
			sql.AppendLine("		VALUES( 'Listado' )");

			sql.AppendLine("INSERT INTO [dbo].[PermisosDORRIMEX]( [Concepto] )");
			sql.AppendLine("		VALUES( 'Reporte Gerencial' )");

			sql.AppendLine("INSERT INTO [dbo].[PermisosDORRIMEX]( [Concepto] )");
			sql.AppendLine("		VALUES( 'Presupuesto' )");

			sql.AppendLine("INSERT INTO [dbo].[PermisosDORRIMEX]( [Concepto] )");
			sql.AppendLine("		VALUES( 'Factura Compra' )");

			sql.AppendLine("INSERT INTO [dbo].[PermisosDORRIMEX]( [Concepto] )");
			sql.AppendLine("		VALUES( 'Pedido Compra' )");

			sql.AppendLine("INSERT INTO [dbo].[PermisosDORRIMEX]( [Concepto] )");
			sql.AppendLine("		VALUES( 'Solicitud Compra' )");

			sql.AppendLine("INSERT INTO [dbo].[PermisosDORRIMEX]( [Concepto] )");
			sql.AppendLine("		VALUES( 'Recibo de Cobro' )");

			sql.AppendLine("INSERT INTO [dbo].[PermisosDORRIMEX]( [Concepto] )");
			sql.AppendLine("		VALUES( 'Factura de Venta' )");

			sql.AppendLine("INSERT INTO [dbo].[PermisosDORRIMEX]( [Concepto] )");
			sql.AppendLine("		VALUES( 'Pedido de Venta' )");

			sql.AppendLine("INSERT INTO [dbo].[PermisosDORRIMEX]( [Concepto] )");
			sql.AppendLine("		VALUES( 'Cluster-JEFE' )");

			sql.AppendLine("INSERT INTO [dbo].[PermisosDORRIMEX]( [Concepto] )");
			sql.AppendLine("		VALUES( 'Cluster-PERSONAL' )");

			sql.AppendLine("INSERT INTO [dbo].[PermisosDORRIMEX]( [Concepto] )");
			sql.AppendLine("		VALUES( 'Login-Bloqueo' )");

			sql.AppendLine("INSERT INTO [dbo].[PermisosDORRIMEX]( [Concepto] )");
			sql.AppendLine("		VALUES( 'Login-Cambio Contraseña' )");
			sql.AppendLine("");

			return sql.ToString();
        }

        /// <summary>
        /// Returns sixteen INSERT statements, one position name each in upper case, with no
        /// existence check, so each run adds all sixteen rows again.
        /// </summary>
        internal static string INSERT_TABLE_PuestosDORRIMEX()
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("-- Inserta los puestos básicos en la tabla de puestos de DORRIMEX");
			sql.AppendLine("INSERT INTO [dbo].[PuestosDORRIMEX]( [Puesto] )");
            sql.AppendLine("		VALUES( 'JEFE' )");

			sql.AppendLine("INSERT INTO [dbo].[PuestosDORRIMEX]( [Puesto] )");
			sql.AppendLine("		VALUES( 'GERENTE' )");

			sql.AppendLine("INSERT INTO [dbo].[PuestosDORRIMEX]( [Puesto] )");
			sql.AppendLine("		VALUES( 'ASISTENTE' )");

			sql.AppendLine("INSERT INTO [dbo].[PuestosDORRIMEX]( [Puesto] )");
			sql.AppendLine("		VALUES( 'LABORATORISTA' )");

			sql.AppendLine("INSERT INTO [dbo].[PuestosDORRIMEX]( [Puesto] )");
			sql.AppendLine("		VALUES( 'INGENIERO' )");

			sql.AppendLine("INSERT INTO [dbo].[PuestosDORRIMEX]( [Puesto] )");
			sql.AppendLine("		VALUES( 'RECEPCIONISTA' )");

			sql.AppendLine("INSERT INTO [dbo].[PuestosDORRIMEX]( [Puesto] )");
			sql.AppendLine("		VALUES( 'ANALISTA' )");

			sql.AppendLine("INSERT INTO [dbo].[PuestosDORRIMEX]( [Puesto] )");
			sql.AppendLine("		VALUES( 'TECNICO' )");

			sql.AppendLine("INSERT INTO [dbo].[PuestosDORRIMEX]( [Puesto] )");
			sql.AppendLine("		VALUES( 'FISCAL' )");

			sql.AppendLine("INSERT INTO [dbo].[PuestosDORRIMEX]( [Puesto] )");
			sql.AppendLine("		VALUES( 'PAGADOR' )");

			sql.AppendLine("INSERT INTO [dbo].[PuestosDORRIMEX]( [Puesto] )");
			sql.AppendLine("		VALUES( 'PERITO' )");

			sql.AppendLine("INSERT INTO [dbo].[PuestosDORRIMEX]( [Puesto] )");
			sql.AppendLine("		VALUES( 'MENSAJERO' )");

			sql.AppendLine("INSERT INTO [dbo].[PuestosDORRIMEX]( [Puesto] )");
			sql.AppendLine("		VALUES( 'AUXILIAR' )");

			sql.AppendLine("INSERT INTO [dbo].[PuestosDORRIMEX]( [Puesto] )");
			sql.AppendLine("		VALUES( 'SUPERVISOR' )");

			sql.AppendLine("INSERT INTO [dbo].[PuestosDORRIMEX]( [Puesto] )");
			sql.AppendLine("		VALUES( 'ARCHIVISTA' )");

			sql.AppendLine("INSERT INTO [dbo].[PuestosDORRIMEX]( [Puesto] )");
			sql.AppendLine("		VALUES( 'URBANISTA' )");
            sql.AppendLine("");

			return sql.ToString();
        }

        /// <summary>
        /// Returns a single INSERT for one user row whose creation date is taken from the server
        /// clock with GETDATE() at the moment the script runs and whose active flag is set to 1.
        /// </summary>
        internal static string INSERT_TABLE_UsuariosSP_DORRIMEX()
        {
            StringBuilder sql = new StringBuilder();

            sql.AppendLine("-- Inserta el usuario predeterminado en la tabla de usuarios de DORRIMEX");
			sql.AppendLine("INSERT INTO [dbo].[usuarios_sp_dorrimex]( [usuario_codigo], [nombre], [password], [usuario_crea], [fecha_creacion], [activo] )");
            sql.AppendLine("		VALUES('', '', '', '', GETDATE(), 1 )");

			return sql.ToString();
        }
    }
}
