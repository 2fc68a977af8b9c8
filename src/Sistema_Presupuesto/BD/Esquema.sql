-- Esquema de la base de datos de una empresa del Sistema de Presupuesto (SQL Server).
-- Lo ejecuta la instalación una vez en la base de datos de la empresa, después de las tablas adm* del sistema contable;
-- al entrar, el programa crea o actualiza encima lo que le toca (ClsBaseDatos).

-- ==== Núcleo: empresa, usuarios, permisos, parámetros y licencia (acceso al sistema) [nucleo] ====

-- ==== fin [nucleo] ====

-- ==== Menú principal [menu] ====

-- ==== fin [menu] ====

-- ==== Solicitudes [solicitudes] ====

-- ==== fin [solicitudes] ====

-- ==== Cotizaciones [cotizaciones] ====

-- ==== fin [cotizaciones] ====

-- ==== Órdenes de compra [ordenes] ====

-- ==== fin [ordenes] ====

-- ==== Consultas e impresión masiva [consultas] ====

-- ==== fin [consultas] ====

-- ==== Presupuesto [presupuesto] ====
-- Lo que lee el menú principal al abrirse (también de otras áreas): RFC de la empresa y la tabla de licencias (sin filas).
IF OBJECT_ID('Global') IS NULL CREATE TABLE Global (RFCEmpresa1 varchar(20))
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'RFCEmpresa1' AND object_id = OBJECT_ID('Global')) ALTER TABLE Global ADD RFCEmpresa1 varchar(20)
IF OBJECT_ID('SPS_Licencia') IS NULL CREATE TABLE SPS_Licencia (ID int IDENTITY(1,1) PRIMARY KEY, Invoice varchar(max))
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Invoice' AND object_id = OBJECT_ID('SPS_Licencia')) ALTER TABLE SPS_Licencia ADD Invoice varchar(max)
-- Presupuesto anual (frmPresupuestos): partidas (centros de costo) y subpartidas; las altas van a tt_budget y los cambios
-- de montos a tt_updbudget (detail = mes 1..12); budget y v_budget los leen con los cambios aplicados.
IF OBJECT_ID('costo_centros') IS NULL CREATE TABLE costo_centros (id_cumple varchar(50) NOT NULL PRIMARY KEY, descripcion varchar(150))
IF OBJECT_ID('subpartidas') IS NULL CREATE TABLE subpartidas (id_subpartida varchar(50) NOT NULL PRIMARY KEY, descripcion varchar(150), idflag int DEFAULT 1)
IF OBJECT_ID('tt_budget') IS NULL CREATE TABLE tt_budget (tt_id int NOT NULL PRIMARY KEY, Cost varchar(50), Budget varchar(50), amount0 decimal(18,2) DEFAULT 0, amount1 decimal(18,2) DEFAULT 0, amount2 decimal(18,2) DEFAULT 0, amount3 decimal(18,2) DEFAULT 0, amount4 decimal(18,2) DEFAULT 0, amount5 decimal(18,2) DEFAULT 0, amount6 decimal(18,2) DEFAULT 0, amount7 decimal(18,2) DEFAULT 0, amount8 decimal(18,2) DEFAULT 0, amount9 decimal(18,2) DEFAULT 0, amount10 decimal(18,2) DEFAULT 0, amount11 decimal(18,2) DEFAULT 0, amount12 decimal(18,2) DEFAULT 0, yr int, idusr int, datec datetime)
IF OBJECT_ID('tt_updbudget') IS NULL CREATE TABLE tt_updbudget (id int IDENTITY(1,1) PRIMARY KEY, upd_id int, detail int, amount decimal(18,2), idusr int, datec datetime)
GO
IF OBJECT_ID('v_budget') IS NULL EXEC('CREATE VIEW v_budget AS SELECT b.tt_id AS idbudget, b.Cost, b.Budget, '
 + 'b.amount0 + ISNULL((SELECT SUM(u.amount) FROM tt_updbudget u WHERE u.upd_id = b.tt_id AND u.detail = 1), 0) AS amount0, '
 + 'b.amount1 + ISNULL((SELECT SUM(u.amount) FROM tt_updbudget u WHERE u.upd_id = b.tt_id AND u.detail = 2), 0) AS amount1, '
 + 'b.amount2 + ISNULL((SELECT SUM(u.amount) FROM tt_updbudget u WHERE u.upd_id = b.tt_id AND u.detail = 3), 0) AS amount2, '
 + 'b.amount3 + ISNULL((SELECT SUM(u.amount) FROM tt_updbudget u WHERE u.upd_id = b.tt_id AND u.detail = 4), 0) AS amount3, '
 + 'b.amount4 + ISNULL((SELECT SUM(u.amount) FROM tt_updbudget u WHERE u.upd_id = b.tt_id AND u.detail = 5), 0) AS amount4, '
 + 'b.amount5 + ISNULL((SELECT SUM(u.amount) FROM tt_updbudget u WHERE u.upd_id = b.tt_id AND u.detail = 6), 0) AS amount5, '
 + 'b.amount6 + ISNULL((SELECT SUM(u.amount) FROM tt_updbudget u WHERE u.upd_id = b.tt_id AND u.detail = 7), 0) AS amount6, '
 + 'b.amount7 + ISNULL((SELECT SUM(u.amount) FROM tt_updbudget u WHERE u.upd_id = b.tt_id AND u.detail = 8), 0) AS amount7, '
 + 'b.amount8 + ISNULL((SELECT SUM(u.amount) FROM tt_updbudget u WHERE u.upd_id = b.tt_id AND u.detail = 9), 0) AS amount8, '
 + 'b.amount9 + ISNULL((SELECT SUM(u.amount) FROM tt_updbudget u WHERE u.upd_id = b.tt_id AND u.detail = 10), 0) AS amount9, '
 + 'b.amount10 + ISNULL((SELECT SUM(u.amount) FROM tt_updbudget u WHERE u.upd_id = b.tt_id AND u.detail = 11), 0) AS amount10, '
 + 'b.amount11 + ISNULL((SELECT SUM(u.amount) FROM tt_updbudget u WHERE u.upd_id = b.tt_id AND u.detail = 12), 0) AS amount11, '
 + 'CAST(0 AS float) AS Total, b.yr FROM tt_budget b')
IF OBJECT_ID('budget') IS NULL EXEC('CREATE VIEW budget AS SELECT DISTINCT yr FROM tt_budget')
GO

-- Catálogos de clasificaciones del presupuesto (frmCatalogos): las clasificaciones vienen dadas, sólo se renombran;
-- sus elementos se agregan, renombran y borran.
IF OBJECT_ID('clasificador') IS NULL CREATE TABLE clasificador (id int IDENTITY(1,1) PRIMARY KEY, folio_clasificador int NOT NULL, nombre_clasificador varchar(100))
IF OBJECT_ID('elementos_clasificador') IS NULL CREATE TABLE elementos_clasificador (folio int NOT NULL PRIMARY KEY, folio_clasificador int NOT NULL, nombre_elemento_clasificador varchar(100))
IF NOT EXISTS (SELECT * FROM clasificador WHERE folio_clasificador = 1) INSERT INTO clasificador (folio_clasificador, nombre_clasificador) VALUES (1, 'CLASIFICACION 1')
IF NOT EXISTS (SELECT * FROM clasificador WHERE folio_clasificador = 2) INSERT INTO clasificador (folio_clasificador, nombre_clasificador) VALUES (2, 'CLASIFICACION 2')
IF NOT EXISTS (SELECT * FROM clasificador WHERE folio_clasificador = 3) INSERT INTO clasificador (folio_clasificador, nombre_clasificador) VALUES (3, 'CLASIFICACION 3')
IF NOT EXISTS (SELECT * FROM clasificador WHERE folio_clasificador = 4) INSERT INTO clasificador (folio_clasificador, nombre_clasificador) VALUES (4, 'CLASIFICACION 4')
IF NOT EXISTS (SELECT * FROM clasificador WHERE folio_clasificador = 5) INSERT INTO clasificador (folio_clasificador, nombre_clasificador) VALUES (5, 'CLASIFICACION 5')
IF NOT EXISTS (SELECT * FROM clasificador WHERE folio_clasificador = 6) INSERT INTO clasificador (folio_clasificador, nombre_clasificador) VALUES (6, 'CLASIFICACION 6')

-- Presupuesto de un proyecto por producto o por clasificación (FrmPresProy): cabecera PRESUPUESTOPROY y renglones DETALLEMOV
-- (IDPRODUCTO guarda el producto, o el elemento de LISTACARACTERISTICAS en el presupuesto por clasificación).
IF OBJECT_ID('DATOSEMPRESA') IS NULL CREATE TABLE DATOSEMPRESA (DECIMALCANTIDAD int)
IF NOT EXISTS (SELECT * FROM DATOSEMPRESA) INSERT INTO DATOSEMPRESA (DECIMALCANTIDAD) VALUES (2)
IF OBJECT_ID('USUARIOS') IS NULL CREATE TABLE USUARIOS (IDUsuario int NOT NULL PRIMARY KEY)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDUsuario' AND object_id = OBJECT_ID('USUARIOS')) ALTER TABLE USUARIOS ADD IDUsuario int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'PERMISOS' AND object_id = OBJECT_ID('USUARIOS')) ALTER TABLE USUARIOS ADD PERMISOS varchar(100)
IF OBJECT_ID('ALMACEN') IS NULL CREATE TABLE ALMACEN (IDALMACEN int NOT NULL PRIMARY KEY, INFORMACION varchar(100))
IF OBJECT_ID('UNIDAD') IS NULL CREATE TABLE UNIDAD (IDUNIDAD int NOT NULL PRIMARY KEY, CODIGO varchar(20), INFORMACION varchar(100))
IF OBJECT_ID('PRODUCTOS_MATERIALES') IS NULL CREATE TABLE PRODUCTOS_MATERIALES (IDPRODUCTOMATERIAL int NOT NULL PRIMARY KEY, CODIGO varchar(30), NOMBRE varchar(150))
IF OBJECT_ID('CARACTERISTICASPROD') IS NULL CREATE TABLE CARACTERISTICASPROD (IDCARPROD int NOT NULL PRIMARY KEY, INFORMACION varchar(100))
IF OBJECT_ID('LISTACARACTERISTICAS') IS NULL CREATE TABLE LISTACARACTERISTICAS (IDLISTACARACT int NOT NULL PRIMARY KEY, IDCARPROD int, INFORMACION varchar(150))
IF OBJECT_ID('CAROASPECTOSCONC') IS NULL CREATE TABLE CAROASPECTOSCONC (IDCARACTCONCLISTA int NOT NULL PRIMARY KEY, DATO varchar(50))
IF OBJECT_ID('PROYECTOS') IS NULL CREATE TABLE PROYECTOS (IDPROYECTO int NOT NULL PRIMARY KEY)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CODIGO' AND object_id = OBJECT_ID('PROYECTOS')) ALTER TABLE PROYECTOS ADD CODIGO varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'NOMBRE' AND object_id = OBJECT_ID('PROYECTOS')) ALTER TABLE PROYECTOS ADD NOMBRE varchar(150)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'FECHAINICIO' AND object_id = OBJECT_ID('PROYECTOS')) ALTER TABLE PROYECTOS ADD FECHAINICIO datetime
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'FECHAFIN' AND object_id = OBJECT_ID('PROYECTOS')) ALTER TABLE PROYECTOS ADD FECHAFIN datetime
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CERRADO' AND object_id = OBJECT_ID('PROYECTOS')) ALTER TABLE PROYECTOS ADD CERRADO bit DEFAULT 0
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'tienePresupuesto' AND object_id = OBJECT_ID('PROYECTOS')) ALTER TABLE PROYECTOS ADD tienePresupuesto bit DEFAULT 0
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDALMACEN' AND object_id = OBJECT_ID('PROYECTOS')) ALTER TABLE PROYECTOS ADD IDALMACEN int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'VALIDAR' AND object_id = OBJECT_ID('PROYECTOS')) ALTER TABLE PROYECTOS ADD VALIDAR bit DEFAULT 0
IF OBJECT_ID('PRESUPUESTOPROY') IS NULL CREATE TABLE PRESUPUESTOPROY (IDPRESUPUESTOPROY int NOT NULL PRIMARY KEY, IDPROYECTO int, USUARIO int, FECHA datetime, ESTATUS int, IDALMACEN int, tipoPresupuesto int, VALIDAR bit)
IF OBJECT_ID('DETALLEMOV') IS NULL CREATE TABLE DETALLEMOV (IDDET int NOT NULL PRIMARY KEY, IDMOV int, IDPRODUCTO int, IDUNIDAD int, IDCARACTCONCLISTA int, CANTIDAD decimal(18,4), CANTIDAD_TOTAL_PEND decimal(18,4), GASTADO_PEND decimal(18,4), MONTO_TOTAL_PEND decimal(18,2), MONTO_TOTAL decimal(18,2), USUARIO int, FECHA datetime)

-- Traspasos entre cuentas (frmTraspaso) y su catálogo de cuentas (frmCuentas): movimientos de presupuesto por cuenta y
-- periodo; Tipo 1 asignado, 2 traspaso recibido, 3 traspaso enviado, 4 reserva, 5 reserva ejercida, 6 ejercido, 7 modificado.
IF OBJECT_ID('Cuentas') IS NULL CREATE TABLE Cuentas (Id int NOT NULL PRIMARY KEY, Codigo varchar(30), Nombre varchar(150), Afectable bit DEFAULT 1, EsBaja bit DEFAULT 0)
IF OBJECT_ID('SegmentosNegocio') IS NULL CREATE TABLE SegmentosNegocio (Id int NOT NULL PRIMARY KEY, Codigo varchar(30), Nombre varchar(150))
IF OBJECT_ID('PresupuestoConfiguracion') IS NULL CREATE TABLE PresupuestoConfiguracion (PeriodoInicial int, PeriodoFinal int, UsarSegmento int)
IF NOT EXISTS (SELECT * FROM PresupuestoConfiguracion) INSERT INTO PresupuestoConfiguracion (PeriodoInicial, PeriodoFinal, UsarSegmento) VALUES (1, 12, 0)
IF OBJECT_ID('PresupuestoMovimientosCuentas') IS NULL CREATE TABLE PresupuestoMovimientosCuentas (id int NOT NULL PRIMARY KEY, IdCuenta int, PeriodoDesde int, PeriodoHasta int, Importe float, ImporteOriginal float, Usuario varchar(50), Tipo int, Fecha datetime, IdSegmento int DEFAULT 0)
IF OBJECT_ID('ConfiguracionFechaAlmacenes') IS NULL CREATE TABLE ConfiguracionFechaAlmacenes (IdDatosEmpresa int, Campo1 varchar(10))
IF NOT EXISTS (SELECT * FROM ConfiguracionFechaAlmacenes WHERE IdDatosEmpresa = 1) INSERT INTO ConfiguracionFechaAlmacenes (IdDatosEmpresa, Campo1) VALUES (1, '1')
IF OBJECT_ID('Tbl_Usuarios') IS NULL CREATE TABLE Tbl_Usuarios (Id int IDENTITY(1,1) PRIMARY KEY, Usuario varchar(50))
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Usuario' AND object_id = OBJECT_ID('Tbl_Usuarios')) ALTER TABLE Tbl_Usuarios ADD Usuario varchar(50)

-- Aumentos y rebajas del presupuesto de una cuenta (frmAumentos), con los nombres de tabla que usa la forma: numero guarda el
-- presupuesto solicitado (tipidpresupuestoplantilla 1) y los movimientos (plantilla 2; IdTipTraslado 3 aumento, 4 rebaja),
-- smalldatetime el indicador de segmentos (Identificador 1: sin segmentos), CodigosPresupuestoUsuario los códigos de cada usuario.
IF OBJECT_ID('numero') IS NULL CREATE TABLE numero (IdPresTrasladoSolicitud int NOT NULL PRIMARY KEY, IdPresupuesto int, IdMonedaCuenta int, idpresupuestocuentas int, idpresupuestosegmento int DEFAULT 0, tipidpresupuestoplantilla int DEFAULT 2, estid int DEFAULT 1, IdTipTraslado int, moneID int DEFAULT 1, monto float, montolocal float, documonedaID int, documonto float, IdEstadoEjecucion int, CodigosPresupuesto nvarchar(250), fecha smalldatetime)
IF OBJECT_ID('smalldatetime') IS NULL CREATE TABLE smalldatetime (Identificador int)
IF NOT EXISTS (SELECT * FROM smalldatetime) INSERT INTO smalldatetime (Identificador) VALUES (0)
IF OBJECT_ID('CodigosPresupuestoUsuario') IS NULL CREATE TABLE CodigosPresupuestoUsuario (cus_id int, IdTipTraslado int, CodigosPresupuesto nvarchar(250))

-- Presupuesto ejercido (FrmPresupuestoEjercido): lo que lee al abrirse (empresa y logo, usuario solicitante y su departamento,
-- tipos de movimiento, configuración de la unidad de negocio, clasificaciones de proyecto).
IF OBJECT_ID('Logo') IS NULL CREATE TABLE Logo (IDLogo int NOT NULL PRIMARY KEY, RutaArchivo varchar(250))
IF OBJECT_ID('Empresa') IS NULL CREATE TABLE Empresa (IDEmpresa int IDENTITY(1,1) PRIMARY KEY)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDLogo' AND object_id = OBJECT_ID('Empresa')) ALTER TABLE Empresa ADD IDLogo int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'RFC' AND object_id = OBJECT_ID('Empresa')) ALTER TABLE Empresa ADD RFC varchar(20)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'NombreComercial' AND object_id = OBJECT_ID('Empresa')) ALTER TABLE Empresa ADD NombreComercial varchar(150)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Activa' AND object_id = OBJECT_ID('Empresa')) ALTER TABLE Empresa ADD Activa bit DEFAULT 1
IF OBJECT_ID('Departamento') IS NULL CREATE TABLE Departamento (IDDepartamento int NOT NULL PRIMARY KEY)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Nombre' AND object_id = OBJECT_ID('Departamento')) ALTER TABLE Departamento ADD Nombre varchar(100)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Descripcion' AND object_id = OBJECT_ID('Departamento')) ALTER TABLE Departamento ADD Descripcion varchar(150)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'EstadoDepartamento' AND object_id = OBJECT_ID('Departamento')) ALTER TABLE Departamento ADD EstadoDepartamento varchar(20) DEFAULT 'ACTIVO'
IF OBJECT_ID('UsuariosTipo') IS NULL CREATE TABLE UsuariosTipo (IDTipo int NOT NULL PRIMARY KEY, Nombre varchar(50))
IF OBJECT_ID('Usuario') IS NULL CREATE TABLE Usuario (IDUsuario int NOT NULL PRIMARY KEY)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Nombre' AND object_id = OBJECT_ID('Usuario')) ALTER TABLE Usuario ADD Nombre varchar(100)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Apellidos' AND object_id = OBJECT_ID('Usuario')) ALTER TABLE Usuario ADD Apellidos varchar(100)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDDepartamento' AND object_id = OBJECT_ID('Usuario')) ALTER TABLE Usuario ADD IDDepartamento int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'TipoUsuario' AND object_id = OBJECT_ID('Usuario')) ALTER TABLE Usuario ADD TipoUsuario int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'EnvioEmailMovimientos' AND object_id = OBJECT_ID('Usuario')) ALTER TABLE Usuario ADD EnvioEmailMovimientos bit
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'EMail' AND object_id = OBJECT_ID('Usuario')) ALTER TABLE Usuario ADD EMail varchar(150)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'SupervisorGlobal' AND object_id = OBJECT_ID('Usuario')) ALTER TABLE Usuario ADD SupervisorGlobal varchar(2)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'AutorizaPresupuestosGastos' AND object_id = OBJECT_ID('Usuario')) ALTER TABLE Usuario ADD AutorizaPresupuestosGastos bit
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'AutorizaPresupuestosGastos_Importe' AND object_id = OBJECT_ID('Usuario')) ALTER TABLE Usuario ADD AutorizaPresupuestosGastos_Importe varchar(20)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Reportes_Impresión' AND object_id = OBJECT_ID('Usuario')) ALTER TABLE Usuario ADD Reportes_Impresión varchar(50)
IF OBJECT_ID('APLICACIONTABLAS') IS NULL CREATE TABLE APLICACIONTABLAS (TABLA varchar(100), ITEM int, Nombre varchar(100))
IF NOT EXISTS (SELECT * FROM APLICACIONTABLAS WHERE TABLA = 'AnexoTecnicoMovimientosClasificaciones' AND ITEM = 1) INSERT INTO APLICACIONTABLAS (TABLA, ITEM, Nombre) VALUES ('AnexoTecnicoMovimientosClasificaciones', 1, 'PRODUCTOS')
IF NOT EXISTS (SELECT * FROM APLICACIONTABLAS WHERE TABLA = 'AnexoTecnicoMovimientosClasificaciones' AND ITEM = 2) INSERT INTO APLICACIONTABLAS (TABLA, ITEM, Nombre) VALUES ('AnexoTecnicoMovimientosClasificaciones', 2, 'PAQUETES')
IF NOT EXISTS (SELECT * FROM APLICACIONTABLAS WHERE TABLA = 'AnexoTecnicoMovimientosClasificaciones' AND ITEM = 3) INSERT INTO APLICACIONTABLAS (TABLA, ITEM, Nombre) VALUES ('AnexoTecnicoMovimientosClasificaciones', 3, 'SERVICIOS')
IF OBJECT_ID('ConfigUnidadNegocio') IS NULL CREATE TABLE ConfigUnidadNegocio (ActivarManejoPresupuestoDeProyecto int DEFAULT 0, UsarClasificacionPresupuestos int DEFAULT 0, IDClasificacionPresupuestos int DEFAULT 0, ActivarIgnorarPresupuestos bit DEFAULT 0, CapturarProyectoObligatorio int DEFAULT 0, ActivarPresupuestoMenorSolicitudes int DEFAULT 0, IDCaracteristicasProductoClasificacion int DEFAULT 0, ActivarClasificacionDepartamento1 int DEFAULT 0, ActivarClasificacionDepartamento2 int DEFAULT 0, ActivarTipoPresupuesto int DEFAULT 0, DefaultTipoPresupuesto int DEFAULT 0, RutaDocumentosUnidadNegocio varchar(250))
IF NOT EXISTS (SELECT * FROM ConfigUnidadNegocio) INSERT INTO ConfigUnidadNegocio (ActivarManejoPresupuestoDeProyecto, UsarClasificacionPresupuestos, IDClasificacionPresupuestos, ActivarIgnorarPresupuestos, CapturarProyectoObligatorio, ActivarPresupuestoMenorSolicitudes, IDCaracteristicasProductoClasificacion, ActivarClasificacionDepartamento1, ActivarClasificacionDepartamento2, ActivarTipoPresupuesto, DefaultTipoPresupuesto, RutaDocumentosUnidadNegocio) VALUES (0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '')
IF OBJECT_ID('TipoProyectoCaracteristica') IS NULL CREATE TABLE TipoProyectoCaracteristica (IDTipoProyectoCaracteristica int NOT NULL PRIMARY KEY, Descripcion varchar(100), IDTipoProyecto int, IDCaracteristicasProductos int)
IF OBJECT_ID('DepartamentoProyecto') IS NULL CREATE TABLE DepartamentoProyecto (IDDepartamento int, IDTipoProyectoCaracteristica int)

-- ==== fin [presupuesto] ====

-- ==== Administración y configuración [administracion] ====

-- ==== fin [administracion] ====

-- ==== CONTPAQi [contpaqi] ====

-- ==== fin [contpaqi] ====
