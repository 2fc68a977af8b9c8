-- Esquema de la base de datos de una empresa del Sistema de Presupuesto (SQL Server).
-- Lo ejecuta la instalación una vez en la base de datos de la empresa, después de las tablas adm* del sistema contable;
-- al entrar, el programa crea o actualiza encima lo que le toca (ClsBaseDatos).

-- ==== Núcleo: empresa, usuarios, permisos, parámetros y licencia (acceso al sistema) [nucleo] ====

-- ==== fin [nucleo] ====

-- ==== Menú principal [menu] ====

-- ==== fin [menu] ====

-- ==== Solicitudes [solicitudes] ====
IF OBJECT_ID('Global') IS NULL CREATE TABLE Global (ID int IDENTITY(1,1) PRIMARY KEY, RFCEmpresa1 varchar(20))
IF NOT EXISTS (SELECT * FROM Global) INSERT INTO Global (RFCEmpresa1) VALUES ('EPR010101AAA')
IF OBJECT_ID('SPS_Licencia') IS NULL CREATE TABLE SPS_Licencia (ID int IDENTITY(1,1) PRIMARY KEY, Invoice varchar(500), NumeroRegistros int)
IF OBJECT_ID('GralPermisoUsuarioSolicitud') IS NULL CREATE TABLE GralPermisoUsuarioSolicitud (ID int IDENTITY(1,1) PRIMARY KEY, IdUsuario int, PermisoLun int, PermisoMar int, PermisoMie int, PermisoJue int, PermisoVie int, PermisoSab int, PermisoDom int)
IF NOT EXISTS (SELECT * FROM GralPermisoUsuarioSolicitud WHERE IdUsuario = 1) INSERT INTO GralPermisoUsuarioSolicitud (IdUsuario, PermisoLun, PermisoMar, PermisoMie, PermisoJue, PermisoVie, PermisoSab, PermisoDom) VALUES (1, 1, 1, 1, 1, 1, 1, 1)
IF OBJECT_ID('CB_Usuario') IS NULL CREATE TABLE CB_Usuario (Cb_id int IDENTITY(1,1) PRIMARY KEY, CB_Nombre varchar(100), CB_IdDepartamento int, CB_Correo varchar(100), VerOCSinImporte int DEFAULT 0)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'EliminarComp' AND object_id = OBJECT_ID('CB_Usuario')) ALTER TABLE CB_Usuario ADD EliminarComp int DEFAULT 0
IF OBJECT_ID('RutaDocumentoSolicitud') IS NULL CREATE TABLE RutaDocumentoSolicitud (ID int IDENTITY(1,1) PRIMARY KEY, SolicitudCompraC varchar(500), CodigoGenerado int, EditadoFechaSol int)
IF NOT EXISTS (SELECT * FROM RutaDocumentoSolicitud) INSERT INTO RutaDocumentoSolicitud (SolicitudCompraC, CodigoGenerado, EditadoFechaSol) VALUES ('', 0, 1)
IF OBJECT_ID('VAL_CUENTAS_EGRESOS') IS NULL CREATE TABLE VAL_CUENTAS_EGRESOS (CUENTA int IDENTITY(1,1) PRIMARY KEY, CLAVE varchar(30), NOMBRE varchar(100), NO_SOL_COMP int)
IF OBJECT_ID('VAL_RELAC_PROY_OBJ') IS NULL CREATE TABLE VAL_RELAC_PROY_OBJ (ID int IDENTITY(1,1) PRIMARY KEY, ID_OBJ int, CLASIFICACION_1 int, CLASIF_1_NOM varchar(60), CLASIFICACION_2 int, CLASIF_2_NOM varchar(60), REQ_CLAS_PROY_IDCLAS1 int, REQ_CLAS_PROY_IDCLAS2 int)
IF OBJECT_ID('RELACION_PROYS_OBJ') IS NULL CREATE TABLE RELACION_PROYS_OBJ (ID int IDENTITY(1,1) PRIMARY KEY, IDOBJ int, ACTIVO int)
IF OBJECT_ID('OBJETOS_VALORACION') IS NULL CREATE TABLE OBJETOS_VALORACION (ID int IDENTITY(1,1) PRIMARY KEY, ID_RELAC int, IDUSUARIO int, IDTIPO int, IDSUBTIPO int, ACTIVO int)
IF OBJECT_ID('LIBERA_OBJ_USUARIOS') IS NULL CREATE TABLE LIBERA_OBJ_USUARIOS (ID int IDENTITY(1,1) PRIMARY KEY, IDUSER int, IDUSUARIO int, IDSUBTIPO int)
IF OBJECT_ID('VAL_CLASIFICA_SOL') IS NULL CREATE TABLE VAL_CLASIFICA_SOL (IDCLAS int IDENTITY(1,1) PRIMARY KEY, DESCRIPCION varchar(100), COLUMNA int, ACTIVO int, COL_UTILIZADA int)
IF OBJECT_ID('VAL_USUARIOS_CLAS') IS NULL CREATE TABLE VAL_USUARIOS_CLAS (ID int IDENTITY(1,1) PRIMARY KEY, IDUSUARIO int, ID_CLASIFICA int, ID_CLAS1 int, ID_CLAS2 int)
IF OBJECT_ID('TIPOS_PRODUCTO') IS NULL CREATE TABLE TIPOS_PRODUCTO (CLAVE varchar(5) PRIMARY KEY, NOMBRE varchar(60), ESTATUS varchar(1))
IF NOT EXISTS (SELECT * FROM TIPOS_PRODUCTO WHERE CLAVE = '1') INSERT INTO TIPOS_PRODUCTO (CLAVE, NOMBRE, ESTATUS) VALUES ('1', 'Productos', 'A')
IF NOT EXISTS (SELECT * FROM TIPOS_PRODUCTO WHERE CLAVE = 'B') INSERT INTO TIPOS_PRODUCTO (CLAVE, NOMBRE, ESTATUS) VALUES ('B', 'Servicios', 'A')
IF OBJECT_ID('Parametros') IS NULL CREATE TABLE Parametros (ID int IDENTITY(1,1) PRIMARY KEY)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDManejaPresupuestoSolicitudProyecto' AND object_id = OBJECT_ID('Parametros')) ALTER TABLE Parametros ADD IDManejaPresupuestoSolicitudProyecto int DEFAULT 0
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'PresupuestoActivo' AND object_id = OBJECT_ID('Parametros')) ALTER TABLE Parametros ADD PresupuestoActivo int DEFAULT 1
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDCaracteristicaProducto' AND object_id = OBJECT_ID('Parametros')) ALTER TABLE Parametros ADD IDCaracteristicaProducto int DEFAULT 1
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDTipoPresupuesto' AND object_id = OBJECT_ID('Parametros')) ALTER TABLE Parametros ADD IDTipoPresupuesto int DEFAULT 1
IF NOT EXISTS (SELECT * FROM Parametros) INSERT INTO Parametros (IDManejaPresupuestoSolicitudProyecto) VALUES (0)
IF OBJECT_ID('Usuarios') IS NULL CREATE TABLE Usuarios (IDUsuario int IDENTITY(1,1) PRIMARY KEY)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'nombre' AND object_id = OBJECT_ID('Usuarios')) ALTER TABLE Usuarios ADD nombre varchar(100)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDSupAdmin' AND object_id = OBJECT_ID('Usuarios')) ALTER TABLE Usuarios ADD IDSupAdmin int DEFAULT 0
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Lic_Grupo' AND object_id = OBJECT_ID('Usuarios')) ALTER TABLE Usuarios ADD Lic_Grupo int DEFAULT 1
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Eliminado' AND object_id = OBJECT_ID('Usuarios')) ALTER TABLE Usuarios ADD Eliminado int DEFAULT 0
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Activo' AND object_id = OBJECT_ID('Usuarios')) ALTER TABLE Usuarios ADD Activo int DEFAULT 1
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Correo' AND object_id = OBJECT_ID('Usuarios')) ALTER TABLE Usuarios ADD Correo varchar(100)
IF OBJECT_ID('Departamentos') IS NULL CREATE TABLE Departamentos (idDepartamento int IDENTITY(1,1) PRIMARY KEY)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'nomDepartamento' AND object_id = OBJECT_ID('Departamentos')) ALTER TABLE Departamentos ADD nomDepartamento varchar(100)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Eliminado' AND object_id = OBJECT_ID('Departamentos')) ALTER TABLE Departamentos ADD Eliminado int DEFAULT 0
IF OBJECT_ID('Lic_AsignarPermisoUsuario') IS NULL CREATE TABLE Lic_AsignarPermisoUsuario (ID int IDENTITY(1,1) PRIMARY KEY, IDUsuario int, IDVariableFiltro int)
IF OBJECT_ID('Lic_fdm_PermisosUsuario') IS NULL CREATE TABLE Lic_fdm_PermisosUsuario (ID int IDENTITY(1,1) PRIMARY KEY, IDUsuario int, IDVariableFiltro int)
IF OBJECT_ID('nomDepsXUs') IS NULL CREATE TABLE nomDepsXUs (ID int IDENTITY(1,1) PRIMARY KEY, idUsuario int, nomDepartamento varchar(100))
IF OBJECT_ID('TBL_CAMPOS_EXTRAS') IS NULL CREATE TABLE TBL_CAMPOS_EXTRAS (id_camposextras int IDENTITY(1,1) PRIMARY KEY, c_te_campo1 varchar(50), t_te_campo1 varchar(20), c_te_campo2 varchar(50), t_te_campo2 varchar(20), c_te_campo3 varchar(50), t_te_campo3 varchar(20), c_ie_campo1 varchar(50), t_ie_campo1 varchar(20), c_ie_campo2 varchar(50), t_ie_campo2 varchar(20), c_ie_campo3 varchar(50), t_ie_campo3 varchar(20), c_ie_campo4 varchar(50), t_ie_campo4 varchar(20), c_fe_campo1 varchar(50), t_fe_campo1 varchar(20))
-- ==== fin [solicitudes] ====

-- ==== Cotizaciones [cotizaciones] ====

-- ==== fin [cotizaciones] ====

-- ==== Órdenes de compra [ordenes] ====

-- ==== fin [ordenes] ====

-- ==== Consultas e impresión masiva [consultas] ====

-- ==== fin [consultas] ====

-- ==== Presupuesto [presupuesto] ====

-- ==== fin [presupuesto] ====

-- ==== Administración y configuración [administracion] ====

-- ==== fin [administracion] ====

-- ==== CONTPAQi [contpaqi] ====

-- ==== fin [contpaqi] ====
