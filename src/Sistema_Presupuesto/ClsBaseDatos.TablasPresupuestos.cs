/*
 * Builds T-SQL scripts as strings for the budgeting database. Each method appends one statement
 * line at a time to a StringBuilder and returns the text without running it, so the caller chooses
 * when and on which connection to execute it. The table scripts define requests, exchange rates,
 * users, approval states, budgets, budget movements, departments, rejected documents and extra
 * labels, each with a clustered primary key; only some guard CREATE TABLE with an OBJECT_ID check.
 * The procedure scripts build two paged searches that return a total, then one page of twenty
 * rows. The empty paginacionProducto procedure must exist before its ALTER script can replace the
 * body.
 */
using System;
using System.Linq;
using System.Text;

namespace Sistema_Presupuesto
{
    partial class ClsBaseDatos
    {

        /// <summary>
        /// Creamos la tabla Solicitud DORRIMEX
        /// </summary>
        /// <returns></returns>
        internal static String CREATE_Tabla_SolicitudesDORRIMEX()
        {
            // Create a StringBuilder instance.
            StringBuilder strBuilder = new StringBuilder();

            // The table is created without an existence check, so this script raises an error on a
            // database that already has solicitudes_dorrimex; it must run only when the table is
            // missing. IDENTITY(1,1) numbers requests from 1 upward, and that number is the
            // clustered key declared at the end of the script.
            strBuilder.AppendLine("CREATE TABLE [dbo].[solicitudes_dorrimex](");
            strBuilder.AppendLine("    [id_solicitud] [int] IDENTITY(1,1) NOT NULL,");
            // nvarchar(4000) is the largest bounded length SQL Server allows for nvarchar. Both
            // quotation path columns are NOT NULL here, so a request row cannot be inserted
            // without them, unlike dorrimex_presupuestos, where the same columns allow NULL.
            strBuilder.AppendLine("    [url_archivo_cotizacion] [nvarchar](4000) NOT NULL,"); //Directorio del archivo generado en ese momento
            strBuilder.AppendLine("    [url_archivo_cotizacion_digital] [nvarchar](4000) NOT NULL,"); //Directorio del archivo generado en ese momento
            strBuilder.AppendLine("    [ultima_modificacion_archivo] [datetime] NULL,"); //Fecha en la que se realizo el ultimo cambio al archivo de la cotizacion (para cuando se reemplaza el archivo)
            strBuilder.AppendLine("    [aplica_iva] [bit] NOT NULL,"); //Si es 1 se aplica el IVA, sino no
            strBuilder.AppendLine("    [asunto_solicitud] [nvarchar](50) NOT NULL,");
            strBuilder.AppendLine("    [codigo_contrato] [nvarchar](30) NULL,"); //IN#-0014275
            strBuilder.AppendLine("    [codigo_presupuesto] [nvarchar](30) NULL,");
            strBuilder.AppendLine("    [descripcion_presupuesto] [nvarchar](100) NULL,");
            strBuilder.AppendLine("    [banco] [int] NULL,");
            strBuilder.AppendLine("    [diario] [int] NULL,");
            strBuilder.AppendLine("    [fecha] [datetime] NOT NULL,");
            strBuilder.AppendLine("    [fecha_contable_factura] [datetime] NOT NULL,"); //En caso que se modifique esta fecha se debe de modificar el id_tipo_cambio y el periodo_contable que sale en el reporte segun esta fecha
            strBuilder.AppendLine("    [codigo_proveedor] [nvarchar](50) NOT NULL,");
            strBuilder.AppendLine("    [descripcion_proveedor] [nvarchar](100) NOT NULL,");
            strBuilder.AppendLine("    [facturar_a] [nvarchar](50) NOT NULL,");
            strBuilder.AppendLine("    [moneda_id] [nvarchar](2) NOT NULL,");
            strBuilder.AppendLine("    [moneda_descripcion] [nvarchar](20) NOT NULL,");
            strBuilder.AppendLine("    [periodo_contable] [nvarchar](100) NOT NULL,");
            strBuilder.AppendLine("    [fecha_tipo_cambio] [datetime] NOT NULL,");
            strBuilder.AppendLine("    [id_tipo_cambio] [int] NOT NULL,");
            // valor_tipo_cambio keeps four decimals, while tipo_cambioDORRIMEX.tipo_cambio keeps
            // five, so a rate copied from there is rounded when stored; for example 540.12345
            // becomes 540.1235.
            strBuilder.AppendLine("    [valor_tipo_cambio] [decimal](18, 4) NOT NULL,");
            // decimal(6, 2) leaves four integer digits, so ext_factura_doble and ext_factura range
            // from -9999.99 to 9999.99 and a larger value makes the insert fail with an arithmetic
            // overflow. The sum and total columns below use decimal(18, 2), which allows sixteen
            // integer digits.
            strBuilder.AppendLine("    [ext_factura_doble] [decimal](6, 2) NOT NULL,");
            strBuilder.AppendLine("    [ext_factura] [decimal](6, 2) NOT NULL,");
            strBuilder.AppendLine("    [sum_factura_doble] [decimal](18, 2) NOT NULL,");
            strBuilder.AppendLine("    [sum_factura] [decimal](18, 2) NOT NULL,");
            strBuilder.AppendLine("    [tot_factura_doble] [decimal](18, 2) NOT NULL,");
            strBuilder.AppendLine("    [tot_factura] [decimal](18, 2) NOT NULL,");
            // The creator and creation date are NOT NULL while the modification pair allows NULL,
            // so every insert must record who created the request, and the modification columns
            // stay empty until the first change.
            strBuilder.AppendLine("    [usuario_crea] [nvarchar](30) NOT NULL,");
            strBuilder.AppendLine("    [fecha_creacion] [datetime] NOT NULL,");
            strBuilder.AppendLine("    [usuario_modifica] [nvarchar](30) NULL,");
            strBuilder.AppendLine("    [fecha_modificacion] [datetime] NULL,");

            // The clustered primary key orders the rows by id_solicitud. FILLFACTOR = 90 leaves
            // about ten percent free space on each leaf page when the index is built or rebuilt.
            // IGNORE_DUP_KEY = OFF makes a duplicate key fail the statement instead of being
            // skipped. The same options repeat on every table in this file.
            strBuilder.AppendLine("     CONSTRAINT [PK_solicitudes_dorrimex] PRIMARY KEY CLUSTERED ");
            strBuilder.AppendLine("    (");
            strBuilder.AppendLine("    [id_solicitud] ASC");
            strBuilder.AppendLine("    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 90, OPTIMIZE_FOR_SEQUENTIAL_KEY = OFF) ON [PRIMARY]");
            strBuilder.AppendLine(") ON [PRIMARY]");

            return strBuilder.ToString();
        }

        /// <summary>
        /// Creamos la tabla TipoCambioDORRIMEX
        /// </summary>
        /// <returns></returns>
        internal static String CREATE_Tabla_TipoCambioDORRIMEX()
        {
            // Create a StringBuilder instance.
            StringBuilder strBuilder = new StringBuilder();

            // Like solicitudes_dorrimex, this table is created unconditionally, so the script
            // fails if tipo_cambioDORRIMEX already exists.
            strBuilder.AppendLine("CREATE TABLE [dbo].[tipo_cambioDORRIMEX](");
            strBuilder.AppendLine("    [fecha] [datetime] NOT NULL,");
            // decimal(15, 5) stores the rate with five decimal places and ten integer digits.
            strBuilder.AppendLine("    [tipo_cambio] [decimal](15, 5) NOT NULL,");
            strBuilder.AppendLine("    [id_tipo_cambio] [int] NOT NULL,");
            // The key is fecha alone, so only one rate row can exist for each exact datetime
            // value, and a second insert for the same fecha fails. Two datetimes on the same day
            // with different times are different keys. id_tipo_cambio is not part of the key, so
            // this table does not stop two dates from sharing one id_tipo_cambio.
            strBuilder.AppendLine("     CONSTRAINT [PK_tipo_cambioDORRIMEX_1] PRIMARY KEY CLUSTERED ");
            strBuilder.AppendLine("    (");
            strBuilder.AppendLine("    [fecha] ASC");
            strBuilder.AppendLine("    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 90, OPTIMIZE_FOR_SEQUENTIAL_KEY = OFF) ON [PRIMARY]");
            strBuilder.AppendLine(") ON [PRIMARY]");

            return strBuilder.ToString();
        }

        /// <summary>
        /// Creamos la tabla UsuariosSP
        /// </summary>
        /// <returns></returns>
        internal static String CREATE_Tabla_UsuariosSP_DORRIMEX()
        {
            // Create a StringBuilder instance.
            StringBuilder strBuilder = new StringBuilder();

            // Created without an existence check, so it must run only when usuarios_sp_dorrimex is
            // absent. usuario_codigo is the clustered primary key, so each user code can appear
            // only once.
            strBuilder.AppendLine("CREATE TABLE [dbo].[usuarios_sp_dorrimex](");
            strBuilder.AppendLine("    [usuario_codigo] [nvarchar](30) NOT NULL,");
            strBuilder.AppendLine("    [nombre] [nvarchar](100) NULL,");
            strBuilder.AppendLine("    [activo] [bit] NOT NULL,");
            // password is NOT NULL, so every user row must supply a value. As nvarchar(max), it
            // has no length limit in the table.
            strBuilder.AppendLine("    [password] [nvarchar](max) NOT NULL,");
            strBuilder.AppendLine("    [usuario_crea] [nvarchar](30) NOT NULL,");
            strBuilder.AppendLine("    [fecha_creacion] [datetime] NOT NULL,");
            strBuilder.AppendLine("    [usuario_modifica] [nvarchar](30) NULL,");
            strBuilder.AppendLine("    [fecha_modificacion] [datetime] NULL,");
            strBuilder.AppendLine("    [usuario_creacion_paso_autorizacion] [nvarchar](30) NULL,");
            strBuilder.AppendLine("    [fecha_creacion_paso_autorizacion] [datetime] NULL,");
            strBuilder.AppendLine("    [admin_global_sp] [bit] NULL,");
            strBuilder.AppendLine("    [admin_departamento] [bit] NULL,");
            strBuilder.AppendLine("    [puede_revisar] [bit] NULL,");
            // monto_maximo_revisa allows sixteen integer digits and two decimals. Its default is
            // added by one of the ALTER statements after the table definition.
            strBuilder.AppendLine("    [monto_maximo_revisa] [decimal](18, 2) NULL,");
            strBuilder.AppendLine("    [puede_aprobar] [bit] NULL,");            
            strBuilder.AppendLine("    [intendencia_disponible] [bit] NULL,");
            strBuilder.AppendLine("     CONSTRAINT [PK_usuarios_sp_dorrimex] PRIMARY KEY CLUSTERED ");
            strBuilder.AppendLine("    (");
            strBuilder.AppendLine("    [usuario_codigo] ASC");
            strBuilder.AppendLine("    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 90, OPTIMIZE_FOR_SEQUENTIAL_KEY = OFF) ON [PRIMARY]");
            strBuilder.AppendLine(") ON [PRIMARY]");
            // The defaults are separate ALTER TABLE statements appended after CREATE TABLE,
            // because they refer to the table and need it to exist first. They run in the same
            // script, in this order. A default fills a column only when an INSERT leaves that
            // column out. These bit and decimal columns are nullable, so an INSERT that passes
            // NULL explicitly still stores NULL. The five bit flags default to 0.
            strBuilder.AppendLine("ALTER TABLE[dbo].[usuarios_sp_dorrimex] ADD CONSTRAINT[DF_usuarios_sp_dorrimex_admin_global_sp]  DEFAULT((0)) FOR[admin_global_sp]");
            strBuilder.AppendLine("ALTER TABLE[dbo].[usuarios_sp_dorrimex] ADD CONSTRAINT[DF_usuarios_sp_dorrimex_admin_departamento]  DEFAULT((0)) FOR[admin_departamento]");
            strBuilder.AppendLine("ALTER TABLE[dbo].[usuarios_sp_dorrimex] ADD CONSTRAINT[DF_usuarios_sp_dorrimex_puede_revisar]  DEFAULT((0)) FOR[puede_revisar]");
            // The fifteen-digit default fits within the sixteen integer digits that decimal(18, 2)
            // allows for monto_maximo_revisa.
            strBuilder.AppendLine("ALTER TABLE[dbo].[usuarios_sp_dorrimex] ADD CONSTRAINT[DF_usuarios_sp_dorrimex_monto_maximo_revisa]  DEFAULT((999999999999999)) FOR[monto_maximo_revisa]");
            strBuilder.AppendLine("ALTER TABLE[dbo].[usuarios_sp_dorrimex] ADD CONSTRAINT[DF_usuarios_sp_dorrimex_puede_aprobar]  DEFAULT((0)) FOR[puede_aprobar]");
            strBuilder.AppendLine("ALTER TABLE[dbo].[usuarios_sp_dorrimex] ADD CONSTRAINT[DF_usuarios_sp_dorrimex_intendencia_disponible]  DEFAULT((0)) FOR[intendencia_disponible]");

            return strBuilder.ToString();
        }

        /// <summary>
        /// Creamos la tabla DORRIMEXVoBo
        /// </summary>
        /// <returns></returns>
        internal static String CREATE_Tabla_DORRIMEXVoBo()
        {
            // Create a StringBuilder instance.
            StringBuilder strBuilder = new StringBuilder();

            // OBJECT_ID returns NULL when no object with that name exists. The IF governs only the
            // next statement, which is the whole CREATE TABLE. Running this script again on a
            // database that already has dorrimex_vo_bo does nothing instead of failing.
            strBuilder.AppendLine("IF OBJECT_ID('dorrimex_vo_bo') IS NULL");
            strBuilder.AppendLine("CREATE TABLE [dbo].[dorrimex_vo_bo](");
            // nombre and estado are both nullable, so a row can exist with only its generated
            // id_vobo.
            strBuilder.AppendLine("    [id_vobo] [int] IDENTITY(1,1) NOT NULL,");
            strBuilder.AppendLine("    [nombre] [nvarchar](50) NULL,");
            strBuilder.AppendLine("    [estado] [nvarchar](50) NULL,");
            strBuilder.AppendLine("     CONSTRAINT [PK_dorrimex_vo_bo] PRIMARY KEY CLUSTERED ");
            strBuilder.AppendLine("    (");
            strBuilder.AppendLine("    [id_vobo] ASC");
            strBuilder.AppendLine("    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 90, OPTIMIZE_FOR_SEQUENTIAL_KEY = OFF) ON [PRIMARY]");
            strBuilder.AppendLine(") ON [PRIMARY]");

            return strBuilder.ToString();
        }
        /// <summary>
        /// Creamos la tabla DORRIMEXPresupuestos
        /// </summary>
        /// <returns></returns>
        internal static String CREATE_Tabla_DORRIMEXPresupuestos()
        {
            // Create a StringBuilder instance.
            StringBuilder strBuilder = new StringBuilder();

            // Same OBJECT_ID guard as dorrimex_vo_bo, so the script can be rerun. Because of that
            // guard, columns later added to this script will not reach a database where the table
            // already exists.
            strBuilder.AppendLine("IF OBJECT_ID('dorrimex_presupuestos') IS NULL");
            strBuilder.AppendLine("CREATE TABLE[dbo].[dorrimex_presupuestos](");
            // The identity value is generated only when the row is inserted. A numero_presupuesto
            // that includes the primary key can therefore be written only after the insert, which
            // is possible because numero_presupuesto allows NULL.
            strBuilder.AppendLine("    [id_presupuesto] [int] IDENTITY(1, 1) NOT NULL,");
            strBuilder.AppendLine("    [numero_presupuesto] [nvarchar](30) NULL,"); //Este se asigna cuando se crea el presupuesto en ese momento genera un numero que es igual a año-mes-primary_key por ejemplo: 201805-119
            strBuilder.AppendLine("    [id_departamento] [int] NOT NULL,"); //Este se asigna cuando se crea el presupuesto dependiendo del usuario
            // id_solicitud and id_departamento are NOT NULL, but no foreign key is declared for
            // them, so this script does not check that the referenced request or department row
            // exists.
            strBuilder.AppendLine("    [id_solicitud] [int] NOT NULL,");
            // Unlike solicitudes_dorrimex, these path columns are varchar rather than nvarchar and
            // allow NULL. A budget may therefore have no quotation file, and the stored path uses
            // the database's non-Unicode code page.
            strBuilder.AppendLine("    [url_archivo_cotizacion] [varchar](4000) NULL,"); //Directorio del archivo generado en ese momento
            strBuilder.AppendLine("    [url_archivo_cotizacion_digital] [varchar](4000) NULL,"); //Directorio del archivo generado en ese momento
            strBuilder.AppendLine("    [ultima_modificacion_archivo] [datetime] NULL,"); //Fecha en la que se realizo el ultimo cambio al archivo de la cotizacion (para cuando se reemplaza el archivo)
            strBuilder.AppendLine("    [versionpresupuesto] [int] NULL,"); //Este campo se asigna cada vez que se asigna una cotizacion en un documento DORRIMEX, si es la primera vez el campo queda en nulo si ya existe la aumenta en 1
            strBuilder.AppendLine("    [codigo_contrato] [nvarchar](30) NULL,"); //IN#-0014275
            strBuilder.AppendLine("    [codigo_presupuesto] [nvarchar](30) NULL,");
            strBuilder.AppendLine("    [descripcion_presupuesto] [nvarchar](100) NULL,");
            // año_mes is stored as text, not as a date, and is NOT NULL, so every insert must
            // supply it in the form the existing comment shows.
            strBuilder.AppendLine("    [año_mes] [nvarchar](30) NOT NULL,"); //Este campo se ingresa cada vez que se crea un presupuesto con la siguiente estructura por ejemplo: 201805
            strBuilder.AppendLine("    [dejar_notificacion_pendiente] [bit] NULL,");
            strBuilder.AppendLine("    [fecha_ingreso] [datetime] NOT NULL,");
            strBuilder.AppendLine("    [fecha_tentativa_cierre] [datetime] NULL,");
            strBuilder.AppendLine("    [codigo_proveedor] [nvarchar](50) NOT NULL,");
            strBuilder.AppendLine("    [descripcion_proveedor] [nvarchar](100) NOT NULL,");
            strBuilder.AppendLine("    [nombre_cliente_final] [nvarchar](100) NULL,");
            strBuilder.AppendLine("    [moneda_id] [nvarchar](2) NOT NULL,");
            strBuilder.AppendLine("    [moneda_descripcion] [nvarchar](20) NOT NULL,");
            strBuilder.AppendLine("    [periodo_contable] [nvarchar](100) NOT NULL,");
            strBuilder.AppendLine("    [fecha_tipo_cambio] [datetime] NOT NULL,");
            strBuilder.AppendLine("    [id_tipo_cambio] [int] NOT NULL,");
            strBuilder.AppendLine("    [valor_tipo_cambio] [decimal](18, 4) NOT NULL,");
            // Both budget totals are nullable, so a budget can be saved before its amounts are
            // known. The matching totals on solicitudes_dorrimex are NOT NULL.
            strBuilder.AppendLine("    [tot_presupuesto_doble] [decimal](18, 2) NULL,");
            strBuilder.AppendLine("    [tot_presupuesto] [decimal](18, 2) NULL,");
            strBuilder.AppendLine("    [aplica_iva] [bit] NOT NULL,"); //Si es 1 se aplica el IVA, sino no
            strBuilder.AppendLine("    [usuario_crea] [nvarchar](30) NULL,");
            strBuilder.AppendLine("    [fecha_creacion] [datetime] NULL,");
            strBuilder.AppendLine("    [usuario_modifica] [nvarchar](30) NULL,");
            strBuilder.AppendLine("    [fecha_modificacion] [datetime] NULL,");
            strBuilder.AppendLine("    [usuario_cierra_id] [nvarchar](30) NULL,");
            strBuilder.AppendLine("    [usuario_cierra_fecha] [datetime] NULL,");
            strBuilder.AppendLine("    [aprobado_revisado_usuario] [nvarchar](30) NULL,");
            strBuilder.AppendLine("    [aprobado_revisado_fecha] [datetime] NULL,");
            strBuilder.AppendLine("    [aprobado_revisado] [bit] NULL,"); //True es aprobación Falso es revisión
            strBuilder.AppendLine("    [autorizado_final_usuario] [nvarchar](30) NULL,");
            strBuilder.AppendLine("    [autorizado_final_fecha] [datetime] NULL,");
            strBuilder.AppendLine("    [vio_modal_mayor_autorizado] [bit] NULL,");
            strBuilder.AppendLine("    [id_vobo] [int] NULL,");
            strBuilder.AppendLine("    [version_del_presupuesto_asignado] [int] NULL,");
            strBuilder.AppendLine("    [numero_presupuesto_asignado] [nvarchar](30) NULL,"); //ESTE CAMPO CARGA CUANDO SE LLENA EL DEBITACREDITA POR PRIMERA VEZ. CARGA CON EL NÚMERO DEL PRESUPUESTO
            strBuilder.AppendLine("    [descripcion_asignado] [nvarchar](100) NULL,"); //ESTE CAMPO CARGA CUANDO SE LLENA EL DEBITACREDITA POR PRIMERA VEZ. CARGA CON EL NÚMERO DEL PRESUPUESTO
            strBuilder.AppendLine("    [fecha_asignado] [datetime] NULL,"); //ESTE CAMPO CARGA CUANDO SE LLENA EL DEBITACREDITA POR PRIMERA VEZ. CARGA CON EL NÚMERO DEL PRESUPUESTO
            strBuilder.AppendLine("    [jefatura_responsable_asignado] [nvarchar](200) NULL,"); //ESTE CAMPO CARGA CUANDO SE LLENA EL DEBITACREDITA POR PRIMERA VEZ. CARGA CON EL NÚMERO DEL PRESUPUESTO
            strBuilder.AppendLine("    [numero_solicitud_asignado] [nvarchar](30) NULL,"); //ESTE CAMPO CARGA CUANDO SE LLENA EL DEBITACREDITA POR PRIMERA VEZ. CARGA CON EL NÚMERO DEL PRESUPUESTO
            strBuilder.AppendLine("    [tiene_maquinaria_equipo] [bit] NULL,");  //ESTE CAMPO SE LLENA AUTOMATICO CUANDO SE AGREGA LA ETIQUETA SEGÚN EL DEPARTAMENTO
            // estado is free text of up to 50 characters with no check constraint, so the table
            // itself accepts any state name.
            strBuilder.AppendLine("    [estado] [nvarchar](50) NULL,");
            // dorrimex_movimientos_presupuesto and dorrimex_docs_rechazados both carry an
            // id_presupuesto column, but no foreign key in this file ties them to this primary
            // key.
            strBuilder.AppendLine("     CONSTRAINT [PK_dorrimex_presupuestos] PRIMARY KEY CLUSTERED ");
            strBuilder.AppendLine("    (");
            strBuilder.AppendLine("    [id_presupuesto] ASC");
            strBuilder.AppendLine("    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 90, OPTIMIZE_FOR_SEQUENTIAL_KEY = OFF) ON [PRIMARY]");
            strBuilder.AppendLine(") ON [PRIMARY]");

            return strBuilder.ToString();
        }

        /// <summary>
        /// Creamos la tabla DORRIMEXMovimientosPresupuesto
        /// </summary>
        /// <returns></returns>
        internal static String CREATE_Tabla_DORRIMEXMovimientosPresupuesto()
        {
            // Create a StringBuilder instance.
            StringBuilder strBuilder = new StringBuilder();

            // Guarded by OBJECT_ID, so rerunning leaves an existing movements table, and its
            // current columns, untouched.
            strBuilder.AppendLine("IF OBJECT_ID('dorrimex_movimientos_presupuesto') IS NULL");
            strBuilder.AppendLine("CREATE TABLE [dbo].[dorrimex_movimientos_presupuesto](");
            strBuilder.AppendLine(" [id_movimiento_presupuesto] [int] IDENTITY(1, 1) NOT NULL,");
            // Apart from the identity, id_presupuesto is the only required column. Each movement
            // must name a budget, while state, date, user, comment and rejection data may all be
            // NULL.
            strBuilder.AppendLine(" [id_presupuesto] [int] NOT NULL,");
            strBuilder.AppendLine(" [id_estado] [int] NULL,");
            strBuilder.AppendLine(" [nombre_estado] [nvarchar](300) NULL,"); //Se agrega este campo al tratarse de un cambio de fase, guarda el nombre del cambio de estado en el que se encontraba el presupuesto.
            strBuilder.AppendLine(" [fecha_modificacion] [datetime] NULL,");
            strBuilder.AppendLine(" [usuario_modifica] [nvarchar](30) NULL,");
            // comentario is nvarchar(max), so comments have no length limit in the table.
            // adjunto_rechazo, just below, is capped at 4000 characters.
            strBuilder.AppendLine(" [comentario] [nvarchar](max) NULL,");
            strBuilder.AppendLine("[id_motivo_rechazo] [int] NULL,");
            strBuilder.AppendLine("[adjunto_rechazo] [nvarchar](4000) NULL,");
            strBuilder.AppendLine("     CONSTRAINT [PK_dorrimex_movimientos_presupuesto] PRIMARY KEY CLUSTERED ");
            strBuilder.AppendLine("    (");
            strBuilder.AppendLine("    [id_movimiento_presupuesto] ASC");
            strBuilder.AppendLine("    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 90, OPTIMIZE_FOR_SEQUENTIAL_KEY = OFF) ON [PRIMARY]");
            strBuilder.AppendLine(") ON [PRIMARY]");

            return strBuilder.ToString();
        }

        /// <summary>
        /// Creamos la tabla DORRIMEXDepartamentosUsuario
        /// </summary>
        /// <returns></returns>
        internal static String CREATE_Tabla_DORRIMEXDepartamentosUsuario()
        {
            // Create a StringBuilder instance.
            StringBuilder strBuilder = new StringBuilder();

            // Same OBJECT_ID guard as the other dorrimex tables, so rerunning is harmless once the
            // table exists.
            strBuilder.AppendLine("IF OBJECT_ID('dorrimex_departamentos_usuario') IS NULL");
            strBuilder.AppendLine("CREATE TABLE [dbo].[dorrimex_departamentos_usuario](");
            // identity without a seed or increment uses SQL Server's defaults of 1 and 1, so
            // department ids are numbered the same way as the IDENTITY(1,1) columns elsewhere in
            // this file.
            strBuilder.AppendLine("    [id_departamento] [int] identity NOT NULL,");
            strBuilder.AppendLine("    [nombre] [nvarchar](50) NULL,");
            strBuilder.AppendLine("    [activo] [bit] NULL,");
            strBuilder.AppendLine("    [usuario_crea] [nvarchar](30) NULL,");
            strBuilder.AppendLine("    [fecha_creacion] [datetime] NULL,");
            strBuilder.AppendLine("    [usuario_modifica] [nvarchar](30) NULL,");
            strBuilder.AppendLine("    [fecha_modificacion] [datetime] NULL,");
            strBuilder.AppendLine("     CONSTRAINT [PK_dorrimex_departamentos_usuario_2] PRIMARY KEY CLUSTERED ");
            strBuilder.AppendLine("    (");
            strBuilder.AppendLine("    [id_departamento] ASC");
            strBuilder.AppendLine("    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 90, OPTIMIZE_FOR_SEQUENTIAL_KEY = OFF) ON [PRIMARY]");
            strBuilder.AppendLine(") ON [PRIMARY]");

            return strBuilder.ToString();
        }

        /// <summary>
        /// Creamos la tabla DORRIMEXDocsRechazados
        /// </summary>
        /// <returns></returns>
        internal static String CREATE_Tabla_DORRIMEXDocsRechazados()
        {
            // Create a StringBuilder instance.
            StringBuilder strBuilder = new StringBuilder();

            // Every column except id_doc is nullable, and no foreign keys are declared. A row can
            // therefore refer to a movement, a budget, a request, any mix of them, or none.
            strBuilder.AppendLine("IF OBJECT_ID('dorrimex_docs_rechazados') IS NULL");
            strBuilder.AppendLine("CREATE TABLE [dbo].[dorrimex_docs_rechazados](");
            strBuilder.AppendLine("    [id_doc] [int] IDENTITY(1,1) NOT NULL,");
            strBuilder.AppendLine("    [id_movimiento_presupuesto] [int] NULL,");
            strBuilder.AppendLine("    [id_presupuesto] [int] NULL,");
            strBuilder.AppendLine("    [id_solicitud] [int] NULL,");
            strBuilder.AppendLine("    [url_archivo] [nvarchar](4000) NULL,");
            strBuilder.AppendLine("    [url_archivo_digital] [nvarchar](4000) NULL,");
            strBuilder.AppendLine("    [fecha_ingreso] [datetime] NULL,");
            strBuilder.AppendLine("     CONSTRAINT [PK_dorrimex_docs_rechazados] PRIMARY KEY CLUSTERED ");
            strBuilder.AppendLine("    (");
            strBuilder.AppendLine("    [id_doc] ASC");
            strBuilder.AppendLine("    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 90, OPTIMIZE_FOR_SEQUENTIAL_KEY = OFF) ON [PRIMARY]");
            strBuilder.AppendLine(") ON [PRIMARY]");

            return strBuilder.ToString();
        }

        /// <summary>
        /// Creamos la tabla DORRIMEX_EtiquetasExtras
        /// </summary>
        /// <returns></returns>
        internal static String CREATE_Tabla_DORRIMEXEtiquetasExtras()
        {
            // Create a StringBuilder instance.
            StringBuilder strBuilder = new StringBuilder();

            strBuilder.AppendLine("IF OBJECT_ID('dorrimex_etiquetas_extras') IS NULL");
            strBuilder.AppendLine("CREATE TABLE [dbo].[dorrimex_etiquetas_extras](");
            // id_etiqueta_extra has no IDENTITY, so every insert must supply the id, and reusing
            // an existing id fails on the primary key.
            strBuilder.AppendLine("    [id_etiqueta_extra] [int] NOT NULL,");
            strBuilder.AppendLine("    [nombre_etiqueta] [nvarchar](150) NULL,");
            strBuilder.AppendLine("    [id_contabilidad] [nvarchar](50) NULL,");
            strBuilder.AppendLine("    [codigo_iglobe] [nvarchar](50) NULL,");
            strBuilder.AppendLine("    [posicion_presupuestaria] [nvarchar](50) NULL,");
            strBuilder.AppendLine("    [es_maquinaria] [bit] NULL,");
            strBuilder.AppendLine("    [fecha_creacion] [datetime] NULL,");
            strBuilder.AppendLine("    [usuario_creacion] [nvarchar](30) NULL,");
            strBuilder.AppendLine("    [fecha_modificacion] [datetime] NULL,");
            strBuilder.AppendLine("    [usuario_modificacion] [nvarchar](30) NULL,");
            strBuilder.AppendLine("     CONSTRAINT [PK_dorrimex_etiquetas_extras] PRIMARY KEY CLUSTERED ");
            strBuilder.AppendLine("    (");
            strBuilder.AppendLine("    [id_etiqueta_extra] ASC");
            strBuilder.AppendLine("    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 90, OPTIMIZE_FOR_SEQUENTIAL_KEY = OFF) ON [PRIMARY]");
            strBuilder.AppendLine(") ON [PRIMARY]");

            return strBuilder.ToString();
        }


        /// <summary>
        /// Creamos el procedimiento almacenado paginacionProducto
        /// </summary>
        /// <returns></returns>
        internal static String CREATE_PROCEDURE_paginacionProducto()
        {
            // Create a StringBuilder instance.
            StringBuilder strBuilder = new StringBuilder();
            // The script starts with an empty line. Whitespace before CREATE PROCEDURE is allowed,
            // but CREATE PROCEDURE must be the first statement of its batch, so this text has to
            // be executed on its own and not joined with the table scripts.
            strBuilder.AppendLine(@"");
            // The procedure has no parameters and an empty body. It only makes paginacionProducto
            // exist so that ALTER_PROCEDURE_paginacionProducto can replace it. Running this when
            // the procedure already exists fails, and running the ALTER before this also fails
            // because there is nothing to alter.
            strBuilder.AppendLine(@"CREATE PROCEDURE [dbo].[paginacionProducto]");
            strBuilder.AppendLine(@"AS");
            strBuilder.AppendLine(@"BEGIN");
            strBuilder.AppendLine(@"	SET NOCOUNT ON;");
            strBuilder.AppendLine(@"");
            strBuilder.AppendLine(@"END");

            return strBuilder.ToString();
        }

        internal static String ALTER_PROCEDURE_paginacionProducto()
        {
            // Create a StringBuilder instance.
            StringBuilder strBuilder = new StringBuilder();
            // Text after -- on this line is a T-SQL comment. It is stored with the procedure
            // definition and has no effect on the parameters.
            strBuilder.AppendLine(@"ALTER PROCEDURE [dbo].[paginacionProducto] --1400,'')");
            strBuilder.AppendLine(@"@pagina int,");
            strBuilder.AppendLine(@"@cadena nvarchar(50)");
            strBuilder.AppendLine(@"AS");
            strBuilder.AppendLine(@"BEGIN");
            strBuilder.AppendLine(@"	SET NOCOUNT ON;");
            // @TABLA holds only the current page. Fila is an identity in the table variable, and
            // because the INSERT selects with ORDER BY, SQL Server assigns Fila in that order, so
            // Fila = 1 is the lowest Producto.ID on the page. NOT NULL columns such as id, Marca,
            // Referencia and Familia make the insert fail if a source row has NULL there.
            strBuilder.AppendLine(@"DECLARE @TABLA TABLE (Fila INT IDENTITY(1,1), id nvarchar(30) not null, Codigo nvarchar(30), Producto nvarchar(100) NULL, Presentacion nvarchar(100) NULL, Caracteristica nvarchar(max) NULL, Marca nvarchar(100) not null, Referencia nvarchar(2) NOT NULL, Codificacion_Comercial nvarchar(10) Null, Peso nvarchar(8) Null, Anulado bit NULL, Estado nvarchar(3) NULL, Trazabilidad bit NULL, Codificacion_Contable nvarchar(20) NULL, Clasificacion_Lote nvarchar(3) NULL, Codigo_Alterno nvarchar(30) Null, Subfamilia nvarchar(30) Null, Impuesto nvarchar(30) Null, Familia nvarchar(30) NOT NULL, Empresa nvarchar(30) null)");
            strBuilder.AppendLine(@" ");
            strBuilder.AppendLine(@"Declare @idCodigo nvarchar(30) = '';");
            strBuilder.AppendLine(@"Declare @idProducto nvarchar(100) = '';");
            strBuilder.AppendLine(@"Declare @idPresentacion nvarchar(100) = '';");
            strBuilder.AppendLine(@"Declare @idCaracteristica nvarchar(max) = '';");
            strBuilder.AppendLine(@"Declare @idMarca nvarchar(100) = '';");
            strBuilder.AppendLine(@"Declare @idReferencia nvarchar(2) = '';");
            strBuilder.AppendLine(@"declare @idCCom nvarchar(10) = '';");
            strBuilder.AppendLine(@"Declare @idpeso nvarchar(8) = '';");
            strBuilder.AppendLine(@"Declare @idAnulado int = 0;");
            strBuilder.AppendLine(@"Declare @idEstado nvarchar(3) = '';");
            strBuilder.AppendLine(@"declare @idTrazabilidad int = 0;");
            strBuilder.AppendLine(@"declare @idCContable nvarchar(20) = '';");
            strBuilder.AppendLine(@"declare @idClote nvarchar(3) = '';");
            strBuilder.AppendLine(@"declare @idCodAlterno nvarchar(30) = '';");
            strBuilder.AppendLine(@"declare @idSubfamilia nvarchar(30) = '';");
            strBuilder.AppendLine(@"declare @idimpuesto nvarchar(30) = '';");
            strBuilder.AppendLine(@"declare @idFamilia nvarchar(30) = '';");
            strBuilder.AppendLine(@"declare @idEmpresa nvarchar(30) ='RM'");
            // @BUSQUEDA is two characters wider than @cadena so it can hold the search text plus
            // the leading and trailing % added below. A 50-character search becomes 52 characters.
            strBuilder.AppendLine(@"declare @BUSQUEDA NVARCHAR(52)=@cadena");
            // Page 0 is treated as page 1, so pages are numbered from 1. A negative page still
            // produces a negative OFFSET, which SQL Server rejects.
            strBuilder.AppendLine(@"IF @pagina = 0");
            strBuilder.AppendLine(@"    SET @pagina= 1");
            strBuilder.AppendLine(@"declare @total int = 0;");
            // The page size is fixed at 20 rows, so the page count follows from the returned
            // total: 45 matches give pages 1, 2 and 3, with 5 rows on the last page.
            strBuilder.AppendLine(@"declare @limit int = 20;");
            // An empty @cadena skips filtering and pages over every joined product. Any other
            // value switches to the LIKE search. A NULL @cadena makes the comparison unknown, so
            // it also takes the ELSE branch.
            strBuilder.AppendLine(@"IF @BUSQUEDA <> '' ");
            strBuilder.AppendLine(@"BEGIN");
            // For example, 'tor' becomes '%TOR%', which matches any value containing TOR. % and _
            // typed in the search keep their LIKE wildcard meaning. Columns wrapped in UPPER match
            // regardless of case. Producto.Referencia and the three DESCRIPCION columns are
            // compared as stored, so whether they match mixed-case text depends on the collation.
            strBuilder.AppendLine(@"	SET  @BUSQUEDA=CONCAT('%',UPPER(@BUSQUEDA),'%')");
            strBuilder.AppendLine(@"	");
            // The count repeats the joins and WHERE of the insert below, so total describes the
            // same set the page is cut from. A change to the filter or the joins must be made in
            // both queries, and in the ELSE branch as well. The inner joins drop products with no
            // matching Datos_Referencia, marca, subfamilia, impuesto or familia row from both the
            // count and the pages.
            strBuilder.AppendLine(@"	select @total = count(*)");
            strBuilder.AppendLine(@"		from Producto inner join Datos_Referencia on");
            strBuilder.AppendLine(@"			(Datos_Referencia.Codigo = Producto.Codigo and Datos_Referencia.marca = Producto.marca and Datos_Referencia.Empresa = Producto.Empresa) inner join");
            strBuilder.AppendLine(@"			marca on (marca.id=Producto.Marca) inner join");
            strBuilder.AppendLine(@"			subfamilia on (subfamilia.id=Producto.Subfamilia) inner join");
            strBuilder.AppendLine(@"			impuesto on (impuesto.id=Producto.Impuesto) inner join");
            strBuilder.AppendLine(@"			familia on (familia.id=Producto.Familia)");
            strBuilder.AppendLine(@"		WHERE UPPER(Producto.Codigo) like @BUSQUEDA OR UPPER(Producto.Producto) like @BUSQUEDA OR UPPER(Producto.PRESENTACION) LIKE @BUSQUEDA OR UPPER(Producto.Caracteristica) LIKE @BUSQUEDA OR Producto.Referencia LIKE @BUSQUEDA OR UPPER(Codigo_Comercial) LIKE @BUSQUEDA");
            strBuilder.AppendLine(@"			OR UPPER(Codigo_Contable) LIKE @BUSQUEDA OR UPPER(Codigo_Alterno) LIKE @BUSQUEDA OR Subfamilia.DESCRIPCION LIKE @BUSQUEDA OR Impuesto.DESCRIPCION LIKE @BUSQUEDA OR Familia.DESCRIPCION LIKE @BUSQUEDA");
            strBuilder.AppendLine(@"	Insert into @TABLA select  Producto.id,Producto.Codigo,Producto.Producto,Producto.Presentacion,Producto.Caracteristica,Producto.Marca,Producto.Referencia,Producto.Codigo_Comercial,Producto.Peso,Producto.anulado,Producto.Estado,producto.Trazabilidad,Producto.Codigo_Contable,Producto.Clasificacion_Lote,Producto.Codigo_Alterno,Subfamilia.DESCRIPCION, Impuesto.DESCRIPCION,familia.DESCRIPCION, Producto.Empresa");
            strBuilder.AppendLine(@"		from Producto inner join Datos_Referencia on");
            strBuilder.AppendLine(@"			(Datos_Referencia.Codigo = Producto.Codigo and Datos_Referencia.marca = Producto.marca and Datos_Referencia.Empresa = Producto.Empresa) inner join");
            strBuilder.AppendLine(@"			marca on (marca.id=Producto.Marca) inner join");
            strBuilder.AppendLine(@"			subfamilia on (subfamilia.id=Producto.Subfamilia) inner join");
            strBuilder.AppendLine(@"			impuesto on (impuesto.id=Producto.Impuesto) inner join");
            strBuilder.AppendLine(@"			familia on (familia.id=Producto.Familia)");
            strBuilder.AppendLine(@"		WHERE UPPER(Producto.Codigo) like @BUSQUEDA OR UPPER(Producto.Producto) like @BUSQUEDA OR UPPER(Producto.PRESENTACION) LIKE @BUSQUEDA OR UPPER(Producto.Caracteristica) LIKE @BUSQUEDA OR Producto.Referencia LIKE @BUSQUEDA OR UPPER(Codigo_Comercial) LIKE @BUSQUEDA");
            strBuilder.AppendLine(@"			OR UPPER(Codigo_Contable) LIKE @BUSQUEDA OR UPPER(Codigo_Alterno) LIKE @BUSQUEDA OR Subfamilia.DESCRIPCION LIKE @BUSQUEDA OR Impuesto.DESCRIPCION LIKE @BUSQUEDA OR Familia.DESCRIPCION LIKE @BUSQUEDA");
            // OFFSET skips @limit*(@pagina-1) rows in Producto.ID order, so page 3 skips 40 rows
            // and returns rows 41 to 60. A page past the end returns no rows, while total still
            // reports every match.
            strBuilder.AppendLine(@"		order by Producto.ID OFFSET @limit*(@pagina-1) ROWS FETCH NEXT @limit ROWS ONLY;");
            strBuilder.AppendLine(@"		select @idCodigo = Codigo, @idProducto = Producto, @idPresentacion = Presentacion, @idCaracteristica = Caracteristica, @idMarca = Marca, @idReferencia = Referencia, @idCCom = Codificacion_Comercial, @idpeso = Peso, @idAnulado = Anulado, @idEstado = Estado, @idTrazabilidad = Trazabilidad, @idCContable = Codificacion_Contable, @idClote = Clasificacion_Lote, @idCodAlterno = Codigo_Alterno From @TABLA WHERE Fila =1");
            strBuilder.AppendLine(@"END");
            strBuilder.AppendLine(@"ELSE");
            strBuilder.AppendLine(@"BEGIN");
            // The unfiltered branch uses the same joins with no WHERE, so total counts every
            // product that has all of the joined rows.
            strBuilder.AppendLine(@"	SELECT @total = count(*)");
            strBuilder.AppendLine(@"	from Producto inner join Datos_Referencia on");
            strBuilder.AppendLine(@"	(Datos_Referencia.Codigo = Producto.Codigo and Datos_Referencia.marca = Producto.marca and Datos_Referencia.Empresa = Producto.Empresa) inner join");
            strBuilder.AppendLine(@"	marca on (marca.id=Producto.Marca) inner join");
            strBuilder.AppendLine(@"	subfamilia on (subfamilia.id=Producto.Subfamilia) inner join");
            strBuilder.AppendLine(@"	impuesto on (impuesto.id=Producto.Impuesto) inner join");
            strBuilder.AppendLine(@"	familia on (familia.id=Producto.Familia)");
            strBuilder.AppendLine(@"	Insert into @TABLA select  Producto.id,Producto.Codigo,Producto.Producto,Producto.Presentacion,Producto.Caracteristica,Producto.Marca,Producto.Referencia,Producto.Codigo_Comercial,Producto.Peso,Producto.anulado,Producto.Estado,producto.Trazabilidad,Producto.Codigo_Contable,Producto.Clasificacion_Lote,Producto.Codigo_Alterno,Subfamilia.DESCRIPCION, Impuesto.DESCRIPCION,familia.DESCRIPCION, Producto.Empresa");
            strBuilder.AppendLine(@"	from Producto inner join Datos_Referencia on");
            strBuilder.AppendLine(@"	(Datos_Referencia.Codigo = Producto.Codigo and Datos_Referencia.marca = Producto.marca and Datos_Referencia.Empresa = Producto.Empresa) inner join");
            strBuilder.AppendLine(@"	marca on (marca.id=Producto.Marca) inner join");
            strBuilder.AppendLine(@"	subfamilia on (subfamilia.id=Producto.Subfamilia) inner join");
            strBuilder.AppendLine(@"	impuesto on (impuesto.id=Producto.Impuesto) inner join");
            strBuilder.AppendLine(@"	familia on (familia.id=Producto.Familia)");
            // Same paging arithmetic as the search branch: page 1 starts at offset 0, page 2 at
            // offset 20.
            strBuilder.AppendLine(@"	order by Producto.ID OFFSET @limit*(@pagina-1) ROWS FETCH NEXT @limit ROWS ONLY;");
            strBuilder.AppendLine(@"	select @idCodigo = Codigo, @idProducto = Producto, @idPresentacion = Presentacion, @idCaracteristica = Caracteristica, @idMarca = Marca, @idReferencia = Referencia, @idCCom = Codificacion_Comercial, @idpeso = Peso, @idAnulado = Anulado, @idEstado = Estado, @idTrazabilidad = Trazabilidad, @idCContable = Codificacion_Contable, @idClote = Clasificacion_Lote, @idCodAlterno = Codigo_Alterno From @TABLA WHERE Fila =1");
            strBuilder.AppendLine(@"END");
            // The result sets leave the procedure in this order, total first and then the page, so
            // a reader must consume the single total row before moving on to the product rows.
            strBuilder.AppendLine(@"Select @total as total;");
            // The aliases give the page columns the names used by Producto; for example,
            // Codificacion_Comercial is returned as Codigo_Comercial and Codificacion_Contable as
            // Codigo_Contable. Callers read these names, not the @TABLA names.
            strBuilder.AppendLine(@"SELECT id as ID, ");
            strBuilder.AppendLine(@"	Codigo as Codigo, --MODIFICADO");
            strBuilder.AppendLine(@"	Producto as Producto, --MODIFICADO");
            strBuilder.AppendLine(@"	Presentacion as Presentacion, --MODIFICADO");
            strBuilder.AppendLine(@"	Caracteristica as Caracteristica, --MODIFICADO");
            strBuilder.AppendLine(@"	Marca as Marca, --MODIFICADO");
            strBuilder.AppendLine(@"	Referencia as Referencia, --MODIFICADO");
            strBuilder.AppendLine(@"	Codificacion_Comercial as Codigo_Comercial, --MODIFICADO");
            strBuilder.AppendLine(@"	Peso as Peso, --MODIFICADO");
            strBuilder.AppendLine(@"	Anulado as anulado, --MODIFICADO");
            strBuilder.AppendLine(@"	Estado as Estado, --MODIFICADO");
            strBuilder.AppendLine(@"	Trazabilidad as Trazabilidad, --MODIFICADO");
            strBuilder.AppendLine(@"	Codificacion_Contable as Codigo_Contable, --MODIFICADO");
            strBuilder.AppendLine(@"	Clasificacion_Lote as Clasificacion_Lote, --MODIFICADO");
            strBuilder.AppendLine(@"	Codigo_Alterno as Codigo_Alterno, --MODIFICADO");
            strBuilder.AppendLine(@"	Subfamilia,");
            strBuilder.AppendLine(@"	Impuesto,");
            strBuilder.AppendLine(@"	Familia,");
            strBuilder.AppendLine(@"    Empresa");
            strBuilder.AppendLine(@"	 FROM @TABLA;");
            strBuilder.AppendLine(@"END");

            return strBuilder.ToString();
        }

        /// <summary>
        /// Creates paginacionProveedores with its full body in one step, with no empty placeholder
        /// first, so this script fails if the procedure already exists and must be executed as its
        /// own batch. It follows the same scheme as paginacionProducto: page 0 becomes 1, 20 rows
        /// per page, an optional search text, and a total result set followed by the page.
        /// </summary>
        internal static String CREATE_PROCEDURE_paginacionProveedores()
        {
            // Create a StringBuilder instance.
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.AppendLine(@"CREATE PROCEDURE [dbo].[paginacionProveedores] --1400,''");
            strBuilder.AppendLine(@"@pagina int,");
            strBuilder.AppendLine(@"@cadena nvarchar(50)");
            strBuilder.AppendLine(@"AS");
            strBuilder.AppendLine(@"BEGIN");
            strBuilder.AppendLine(@"	SET NOCOUNT ON;");
            // id, Cedula, Codigo, Nombre, Direccion, Telefono and Estado are NOT NULL here, so a
            // supplier with NULL in any of them makes the insert fail. Limite_Credito,
            // Saldo_Actual and the three descriptions accept NULL.
            strBuilder.AppendLine(@"DECLARE @TABLA TABLE (Fila INT IDENTITY(1,1), id nvarchar(20) NOT NULL, Cedula nvarchar(30) not null, Codigo nvarchar(30) not null, Nombre nvarchar(120) not null, Direccion nvarchar(120) not null, Telefono nvarchar(20) not null, Estado bit not null, Limite_Credito decimal(18,4) null, Saldo_Actual decimal(18,4) null, Descripcion_Pais nvarchar(1000) null, Descripcion_Idioma nvarchar(30) null, Descripcion_Moneda nvarchar(30) null)");
            strBuilder.AppendLine(@"Declare @idid nvarchar(20) = '';");
            strBuilder.AppendLine(@"Declare @idCedula nvarchar(30) = '';");
            strBuilder.AppendLine(@"Declare @idCodigo nvarchar(30) = '';");
            strBuilder.AppendLine(@"Declare @idNombre nvarchar(120) = '';");
            strBuilder.AppendLine(@"Declare @idDireccion nvarchar(120) = '';");
            strBuilder.AppendLine(@"declare @idTelefono nvarchar(20) = '';");
            strBuilder.AppendLine(@"Declare @idEstado bit = 0;");
            strBuilder.AppendLine(@"Declare @idLimiteC decimal(18,4) = 0;");
            strBuilder.AppendLine(@"Declare @idSaldo decimal(18,4) = 0;");
            strBuilder.AppendLine(@"Declare @idPais nvarchar(1000) = '';");
            strBuilder.AppendLine(@"Declare @idDidioma nvarchar(30) = '';");
            strBuilder.AppendLine(@"Declare @idDMoneda nvarchar(30) = '';");
            // As in paginacionProducto, 52 characters leave room for the two % wildcards around a
            // 50-character search.
            strBuilder.AppendLine(@"declare @BUSQUEDA NVARCHAR(52)=@cadena");
            strBuilder.AppendLine(@"declare @total int = 0;");
            strBuilder.AppendLine(@"declare @limit int = 20;");
            // Page 0 becomes page 1 before OFFSET is computed, so page 1 starts at offset 0.
            strBuilder.AppendLine(@" IF @pagina = 0");
            strBuilder.AppendLine(@"    SET @pagina= 1");
            strBuilder.AppendLine(@"IF @BUSQUEDA <> '' ");
            strBuilder.AppendLine(@"BEGIN");
            // For example, 'ana' becomes '%ANA%' and is matched against the supplier's id, cedula,
            // code, name, address and phone, and against the joined country, language and currency
            // descriptions. pais.descripcion is compared without UPPER, so its match depends on
            // the collation.
            strBuilder.AppendLine(@"	SET  @BUSQUEDA=CONCAT('%',UPPER(@BUSQUEDA),'%')");
            strBuilder.AppendLine(@"	");
            // The count repeats the joins and WHERE of the insert below so that total matches the
            // rows being paged; both queries must change together. The inner joins leave out
            // suppliers whose country, language or currency code has no row in pais, Idioma or
            // monedas.
            strBuilder.AppendLine(@"	SELECT @total = COUNT(*)");
            strBuilder.AppendLine(@"		from Proveedor inner join pais on Proveedor.Codigo_Pais=pais.codigo");
            strBuilder.AppendLine(@"			inner join Idioma on (Proveedor.Codigo_Idioma = Idioma.codigo)");
            strBuilder.AppendLine(@"			inner join monedas on (Proveedor.Codigo_Moneda= monedas.codigo) WHERE UPPER(Proveedor.ID) like @BUSQUEDA or UPPER(Proveedor.Cedula) like @BUSQUEDA OR UPPER(Proveedor.Codigo) like @BUSQUEDA OR UPPER(Proveedor.Nombre) LIKE @BUSQUEDA");
            strBuilder.AppendLine(@"			OR UPPER(Proveedor.Direccion) LIKE @BUSQUEDA OR UPPER(Proveedor.Telefono) LIKE @BUSQUEDA OR pais.descripcion LIKE @BUSQUEDA OR UPPER(Idioma.descripcion) LIKE @BUSQUEDA OR UPPER(monedas.descripcion) LIKE @BUSQUEDA");
            strBuilder.AppendLine(@"	Insert into @TABLA select Proveedor.ID,Proveedor.Cedula,Proveedor.Codigo,Proveedor.Nombre,Proveedor.Direccion,Proveedor.Telefono,Proveedor.Estado,Proveedor.Limite_Credito,Proveedor.Saldo_Actual,pais.descripcion, Idioma.descripcion, monedas.descripcion");
            strBuilder.AppendLine(@"		from Proveedor inner join pais on Proveedor.Codigo_Pais=pais.codigo");
            strBuilder.AppendLine(@"			inner join Idioma on (Proveedor.Codigo_Idioma = Idioma.codigo)");
            strBuilder.AppendLine(@"			inner join monedas on (Proveedor.Codigo_Moneda= monedas.codigo)");
            strBuilder.AppendLine(@"		WHERE UPPER(Proveedor.ID) like @BUSQUEDA or UPPER(Proveedor.Cedula) like @BUSQUEDA OR UPPER(Proveedor.Codigo) like @BUSQUEDA OR UPPER(Proveedor.Nombre) LIKE @BUSQUEDA");
            strBuilder.AppendLine(@"			OR UPPER(Proveedor.Direccion) LIKE @BUSQUEDA OR UPPER(Proveedor.Telefono) LIKE @BUSQUEDA OR pais.descripcion LIKE @BUSQUEDA OR UPPER(Idioma.descripcion) LIKE @BUSQUEDA OR UPPER(monedas.descripcion) LIKE @BUSQUEDA");
            // Pages are cut in Proveedor.ID order. Page 2 skips 20 suppliers and returns the next
            // 20, and a page past the end returns no rows.
            strBuilder.AppendLine(@"		order by Proveedor.ID OFFSET @limit*(@pagina-1) ROWS FETCH NEXT @limit ROWS ONLY;");
            strBuilder.AppendLine(@"		select @idid = id,@idCedula = Cedula, @idCodigo = Codigo, @idNombre = Nombre, @idDireccion = Direccion, @idTelefono = Telefono,");
            strBuilder.AppendLine(@"			@idEstado = Estado,@idLimiteC = Limite_Credito, @idSaldo = Saldo_Actual, @idPais = Descripcion_Pais, @idDidioma = Descripcion_Idioma, @idDMoneda = Descripcion_Moneda From @TABLA WHERE Fila =1");
            strBuilder.AppendLine(@"END");
            strBuilder.AppendLine(@"ELSE");
            strBuilder.AppendLine(@"BEGIN");
            // The unfiltered branch has the same joins and no WHERE, so total counts every
            // supplier that has all three lookup rows.
            strBuilder.AppendLine(@"	SELECT @total = count(*)");
            strBuilder.AppendLine(@"	from Proveedor inner join pais on Proveedor.Codigo_Pais=pais.codigo");
            strBuilder.AppendLine(@"			inner join Idioma on (Proveedor.Codigo_Idioma = Idioma.codigo)");
            strBuilder.AppendLine(@"			inner join monedas on (Proveedor.Codigo_Moneda= monedas.codigo);");
            strBuilder.AppendLine(@"	Insert into @TABLA select Proveedor.ID,Proveedor.Cedula,Proveedor.Codigo,Proveedor.Nombre,Proveedor.Direccion,Proveedor.Telefono,Proveedor.Estado,Proveedor.Limite_Credito,Proveedor.Saldo_Actual,pais.descripcion, Idioma.descripcion, monedas.descripcion");
            strBuilder.AppendLine(@"		from Proveedor inner join pais on Proveedor.Codigo_Pais=pais.codigo");
            strBuilder.AppendLine(@"			inner join Idioma on (Proveedor.Codigo_Idioma = Idioma.codigo)");
            strBuilder.AppendLine(@"			inner join monedas on (Proveedor.Codigo_Moneda= monedas.codigo)");
            strBuilder.AppendLine(@"		order by Proveedor.ID OFFSET @limit*(@pagina-1) ROWS FETCH NEXT @limit ROWS ONLY;");
            strBuilder.AppendLine(@"		select @idid = id,@idCedula = Cedula, @idCodigo = Codigo, @idNombre = Nombre, @idDireccion = Direccion, @idTelefono = Telefono,");
            strBuilder.AppendLine(@"			@idEstado = Estado,@idLimiteC = Limite_Credito, @idSaldo = Saldo_Actual, @idPais = Descripcion_Pais, @idDidioma = Descripcion_Idioma, @idDMoneda = Descripcion_Moneda From @TABLA WHERE Fila =1");
            strBuilder.AppendLine(@"END");
            // The total is returned first as a one-row result set, then the page rows with the
            // same column names as @TABLA, so callers must read the two result sets in that order.
            strBuilder.AppendLine(@"Select @total as total;");
            strBuilder.AppendLine(@"Select id as ID,");
            strBuilder.AppendLine(@"	Cedula as Cedula, --MODIFICADO");
            strBuilder.AppendLine(@"	Codigo as Codigo, --MODIFICADO");
            strBuilder.AppendLine(@"	Nombre as Nombre, --MODIFICADO");
            strBuilder.AppendLine(@"	Direccion as Direccion, --MODIFICADO");
            strBuilder.AppendLine(@"	Telefono as Telefono, --MODIFICADO");
            strBuilder.AppendLine(@"	Estado as Estado, --MODIFICADO");
            strBuilder.AppendLine(@"	Limite_Credito as Limite_Credito, --MODIFICADO");
            strBuilder.AppendLine(@"	Saldo_Actual as Saldo_Actual, --MODIFICADO");
            strBuilder.AppendLine(@"	Descripcion_Pais as Descripcion_Pais, --MODIFICADO");
            strBuilder.AppendLine(@"	Descripcion_Idioma as Descripcion_Idioma, --MODIFICADO");
            strBuilder.AppendLine(@"	Descripcion_Moneda as Descripcion_Moneda --MODIFICADO");
            strBuilder.AppendLine(@" from @TABLA");
            strBuilder.AppendLine(@"END");

            return strBuilder.ToString();
        }
    }
}
