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

-- ==== fin [presupuesto] ====

-- ==== Administración y configuración [administracion] ====

-- Lo que lee el menú principal al abrirse (título de la ventana): datos de la empresa y licencias registradas
IF OBJECT_ID('Global') IS NULL CREATE TABLE Global (RFCEmpresa1 varchar(20) NULL)
IF OBJECT_ID('SPS_Licencia') IS NULL CREATE TABLE SPS_Licencia (ID int NOT NULL PRIMARY KEY, Invoice varchar(max) NULL)

-- Catálogos: departamentos, puestos, unidades, productos, proveedores, roles, tipo de cambio
IF OBJECT_ID('Presupuesto_Depto') IS NULL CREATE TABLE Presupuesto_Depto (idDepartamento int NOT NULL PRIMARY KEY, Nombre_Departamento varchar(100) NULL, Activo bit NULL DEFAULT 1)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Activo' AND object_id = OBJECT_ID('Presupuesto_Depto')) ALTER TABLE Presupuesto_Depto ADD Activo bit NULL DEFAULT 1
IF OBJECT_ID('Presupuesto_Puestos') IS NULL CREATE TABLE Presupuesto_Puestos (ID_PUESTO int NOT NULL PRIMARY KEY, NOMBRE_PUESTO varchar(100) NULL, ACTIVO bit NULL DEFAULT 1)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ACTIVO' AND object_id = OBJECT_ID('Presupuesto_Puestos')) ALTER TABLE Presupuesto_Puestos ADD ACTIVO bit NULL DEFAULT 1
IF OBJECT_ID('UNIDADES') IS NULL CREATE TABLE UNIDADES (IDUNIDAD int NOT NULL PRIMARY KEY, NOMBRE varchar(60) NULL, ABREVIATURA varchar(10) NULL, IDUNIDADPAQ int NULL, Activo bit NULL DEFAULT 1)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Activo' AND object_id = OBJECT_ID('UNIDADES')) ALTER TABLE UNIDADES ADD Activo bit NULL DEFAULT 1
IF OBJECT_ID('Productos') IS NULL CREATE TABLE Productos (Id int NOT NULL PRIMARY KEY, Codigo varchar(30) NULL, Nombre varchar(200) NULL, Tipo varchar(30) NULL, PorcentajeIva decimal(9,2) NULL, Activo bit NULL DEFAULT 1)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Id' AND object_id = OBJECT_ID('Productos')) ALTER TABLE Productos ADD Id int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Codigo' AND object_id = OBJECT_ID('Productos')) ALTER TABLE Productos ADD Codigo varchar(30) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Nombre' AND object_id = OBJECT_ID('Productos')) ALTER TABLE Productos ADD Nombre varchar(200) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Tipo' AND object_id = OBJECT_ID('Productos')) ALTER TABLE Productos ADD Tipo varchar(30) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'PorcentajeIva' AND object_id = OBJECT_ID('Productos')) ALTER TABLE Productos ADD PorcentajeIva decimal(9,2) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Activo' AND object_id = OBJECT_ID('Productos')) ALTER TABLE Productos ADD Activo bit NULL DEFAULT 1
IF OBJECT_ID('Proveedores') IS NULL CREATE TABLE Proveedores (Id int NOT NULL PRIMARY KEY, Codigo varchar(30) NULL, Nombre varchar(200) NULL, Nit varchar(20) NULL, Direccion varchar(250) NULL, Telefono varchar(30) NULL, Correo varchar(150) NULL, Activo bit NULL DEFAULT 1, Ciudad varchar(100) NULL, Estado varchar(100) NULL, Pais varchar(100) NULL, CodigoPostal varchar(10) NULL, Contacto varchar(150) NULL)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Id' AND object_id = OBJECT_ID('Proveedores')) ALTER TABLE Proveedores ADD Id int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Codigo' AND object_id = OBJECT_ID('Proveedores')) ALTER TABLE Proveedores ADD Codigo varchar(30) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Nombre' AND object_id = OBJECT_ID('Proveedores')) ALTER TABLE Proveedores ADD Nombre varchar(200) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Nit' AND object_id = OBJECT_ID('Proveedores')) ALTER TABLE Proveedores ADD Nit varchar(20) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Direccion' AND object_id = OBJECT_ID('Proveedores')) ALTER TABLE Proveedores ADD Direccion varchar(250) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Telefono' AND object_id = OBJECT_ID('Proveedores')) ALTER TABLE Proveedores ADD Telefono varchar(30) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Correo' AND object_id = OBJECT_ID('Proveedores')) ALTER TABLE Proveedores ADD Correo varchar(150) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Activo' AND object_id = OBJECT_ID('Proveedores')) ALTER TABLE Proveedores ADD Activo bit NULL DEFAULT 1
IF OBJECT_ID('Presupuesto_Roles') IS NULL CREATE TABLE Presupuesto_Roles (idRol int NOT NULL PRIMARY KEY, roles varchar(50) NULL, descripcion varchar(200) NULL, activo bit NULL DEFAULT 1)
IF OBJECT_ID('tipo_cambioDORRIMEX') IS NULL CREATE TABLE tipo_cambioDORRIMEX (id_tipo_cambio int NOT NULL PRIMARY KEY, fecha datetime NULL, tipo_cambio decimal(18,4) NULL)

-- Correo: servidor de envío y textos de las notificaciones
IF OBJECT_ID('tConfiguracionCorreos') IS NULL CREATE TABLE tConfiguracionCorreos (SMTPHost varchar(100) NULL, SMTPPort int NULL, userGmail varchar(150) NULL, passGmail varchar(100) NULL, mailEnvio varchar(150) NULL, passEnvio varchar(100) NULL, imgCorreo varchar(260) NULL)
IF OBJECT_ID('tb_ConfiguracionNotificacion') IS NULL CREATE TABLE tb_ConfiguracionNotificacion (Asunto1 varchar(200) NULL, Texto1 varchar(1000) NULL, Asunto2 varchar(200) NULL, Texto2 varchar(1000) NULL, Asunto3 varchar(200) NULL, Texto3 varchar(1000) NULL, ColorHeader varchar(20) NULL, LogoTitulo varchar(260) NULL)

-- Firmas por categoría (1 solicitudes, 2 incrementos, 3 traspasos, 4 disminuciones): personal administrativo y quién firma
IF OBJECT_ID('Administrativo') IS NULL CREATE TABLE Administrativo (Codigo varchar(20) NOT NULL PRIMARY KEY, descripci varchar(150) NULL)
IF OBJECT_ID('Sistema_Administracion_Usuario_Firmas') IS NULL CREATE TABLE Sistema_Administracion_Usuario_Firmas (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, Administrativo varchar(20) NULL, categoria int NULL)
IF OBJECT_ID('Sistema_Administracion_Configuracion_Firmas') IS NULL CREATE TABLE Sistema_Administracion_Configuracion_Firmas (id int NOT NULL PRIMARY KEY, Administrativo varchar(20) NULL, Administrativo_usuario_firma int NULL, Categoria int NULL)

-- Usuarios del sistema (alta, cambios, baja lógica, firma e imagen de firma), sus departamentos y permisos
IF OBJECT_ID('Presupuesto_Usuario') IS NULL CREATE TABLE Presupuesto_Usuario (idUsuario int NOT NULL PRIMARY KEY, Usuario varchar(50) NULL, Nombre varchar(150) NULL, Palabra_Secreta varchar(200) NULL, idDepartamento int NULL, idPuesto int NULL, FIRMA_AUT bit NULL, Firma varchar(200) NULL, IMAGENFIRMA varbinary(max) NULL, Correo varchar(150) NULL, Consulta bit NULL, PasswordCorreo varchar(100) NULL, VistoBueno bit NULL, TodosDepartamentos bit NULL, Telefono varchar(30) NULL, VerImportes bit NULL, RecibeConformidad bit NULL, Activo bit NULL, PermisoCapturarSolicitud varchar(20) NULL, idRol int NULL, UsuarioCreacion int NULL, IDPERMISO int NULL, FechaAlta datetime NULL)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Usuario' AND object_id = OBJECT_ID('Presupuesto_Usuario')) ALTER TABLE Presupuesto_Usuario ADD Usuario varchar(50) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Nombre' AND object_id = OBJECT_ID('Presupuesto_Usuario')) ALTER TABLE Presupuesto_Usuario ADD Nombre varchar(150) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Palabra_Secreta' AND object_id = OBJECT_ID('Presupuesto_Usuario')) ALTER TABLE Presupuesto_Usuario ADD Palabra_Secreta varchar(200) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'idDepartamento' AND object_id = OBJECT_ID('Presupuesto_Usuario')) ALTER TABLE Presupuesto_Usuario ADD idDepartamento int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'idPuesto' AND object_id = OBJECT_ID('Presupuesto_Usuario')) ALTER TABLE Presupuesto_Usuario ADD idPuesto int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'FIRMA_AUT' AND object_id = OBJECT_ID('Presupuesto_Usuario')) ALTER TABLE Presupuesto_Usuario ADD FIRMA_AUT bit NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Firma' AND object_id = OBJECT_ID('Presupuesto_Usuario')) ALTER TABLE Presupuesto_Usuario ADD Firma varchar(200) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IMAGENFIRMA' AND object_id = OBJECT_ID('Presupuesto_Usuario')) ALTER TABLE Presupuesto_Usuario ADD IMAGENFIRMA varbinary(max) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Correo' AND object_id = OBJECT_ID('Presupuesto_Usuario')) ALTER TABLE Presupuesto_Usuario ADD Correo varchar(150) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Consulta' AND object_id = OBJECT_ID('Presupuesto_Usuario')) ALTER TABLE Presupuesto_Usuario ADD Consulta bit NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'PasswordCorreo' AND object_id = OBJECT_ID('Presupuesto_Usuario')) ALTER TABLE Presupuesto_Usuario ADD PasswordCorreo varchar(100) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'VistoBueno' AND object_id = OBJECT_ID('Presupuesto_Usuario')) ALTER TABLE Presupuesto_Usuario ADD VistoBueno bit NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'TodosDepartamentos' AND object_id = OBJECT_ID('Presupuesto_Usuario')) ALTER TABLE Presupuesto_Usuario ADD TodosDepartamentos bit NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Telefono' AND object_id = OBJECT_ID('Presupuesto_Usuario')) ALTER TABLE Presupuesto_Usuario ADD Telefono varchar(30) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'VerImportes' AND object_id = OBJECT_ID('Presupuesto_Usuario')) ALTER TABLE Presupuesto_Usuario ADD VerImportes bit NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'RecibeConformidad' AND object_id = OBJECT_ID('Presupuesto_Usuario')) ALTER TABLE Presupuesto_Usuario ADD RecibeConformidad bit NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Activo' AND object_id = OBJECT_ID('Presupuesto_Usuario')) ALTER TABLE Presupuesto_Usuario ADD Activo bit NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'PermisoCapturarSolicitud' AND object_id = OBJECT_ID('Presupuesto_Usuario')) ALTER TABLE Presupuesto_Usuario ADD PermisoCapturarSolicitud varchar(20) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'idRol' AND object_id = OBJECT_ID('Presupuesto_Usuario')) ALTER TABLE Presupuesto_Usuario ADD idRol int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'UsuarioCreacion' AND object_id = OBJECT_ID('Presupuesto_Usuario')) ALTER TABLE Presupuesto_Usuario ADD UsuarioCreacion int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDPERMISO' AND object_id = OBJECT_ID('Presupuesto_Usuario')) ALTER TABLE Presupuesto_Usuario ADD IDPERMISO int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'FechaAlta' AND object_id = OBJECT_ID('Presupuesto_Usuario')) ALTER TABLE Presupuesto_Usuario ADD FechaAlta datetime NULL
IF OBJECT_ID('UsuariosDeptos') IS NULL CREATE TABLE UsuariosDeptos (Id_Usuario int NOT NULL, Id_Departamento int NOT NULL)
IF OBJECT_ID('UsuariosPermisosPuestos') IS NULL CREATE TABLE UsuariosPermisosPuestos (Id_Usuario int NOT NULL, Id_PermisoPuesto int NOT NULL)
IF OBJECT_ID('BAJA') IS NULL CREATE TABLE BAJA (ID_USUARIO int NOT NULL, BAJAS varchar(20) NULL)
IF OBJECT_ID('UsuariosPermisos') IS NULL CREATE TABLE UsuariosPermisos (UsuarioId int NOT NULL PRIMARY KEY, Crear varchar(50) NULL, Modificar varchar(50) NULL, Usuarios varchar(50) NULL, MovimientosPresPermisos varchar(50) NULL, SolicitudesPermisos varchar(50) NULL, Movimientos varchar(50) NULL, ActFirmas varchar(50) NULL, ActSeg varchar(50) NULL, ComprasPermisos varchar(50) NULL, CamBorrSols varchar(50) NULL, GenOC varchar(50) NULL, PresupuestosPermisos varchar(50) NULL, PresProyect varchar(50) NULL, PresProyectClas varchar(50) NULL, Ejercido int NULL, Color bit NULL)
IF OBJECT_ID('GralPermisos') IS NULL CREATE TABLE GralPermisos (IdPermiso int NOT NULL PRIMARY KEY, Descripcion varchar(100) NULL)
IF OBJECT_ID('GralPermisoUsuario') IS NULL CREATE TABLE GralPermisoUsuario (IdUsuario int NOT NULL, IdPermiso int NOT NULL, NuevoActivo bit NULL, BorrarActivo bit NULL, CambiosActivo bit NULL, ImprimirActivo bit NULL)
IF NOT EXISTS (SELECT * FROM GralPermisos WHERE IdPermiso = 1) INSERT INTO GralPermisos (IdPermiso, Descripcion) VALUES (1, 'Usuarios')
-- Permisos de los usuarios que se cargan desde Excel
IF OBJECT_ID('Permisos') IS NULL CREATE TABLE Permisos (IDUSUARIO int NULL)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDUSUARIO' AND object_id = OBJECT_ID('Permisos')) ALTER TABLE Permisos ADD IDUSUARIO int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDPERMISO' AND object_id = OBJECT_ID('Permisos')) ALTER TABLE Permisos ADD IDPERMISO int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CATALOGOS' AND object_id = OBJECT_ID('Permisos')) ALTER TABLE Permisos ADD CATALOGOS varchar(100) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'USUARIO' AND object_id = OBJECT_ID('Permisos')) ALTER TABLE Permisos ADD USUARIO varchar(100) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'PERMISOS' AND object_id = OBJECT_ID('Permisos')) ALTER TABLE Permisos ADD PERMISOS varchar(100) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'MODULOS' AND object_id = OBJECT_ID('Permisos')) ALTER TABLE Permisos ADD MODULOS varchar(100) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'MOVIMIENTOS' AND object_id = OBJECT_ID('Permisos')) ALTER TABLE Permisos ADD MOVIMIENTOS varchar(100) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'AVANZADAS' AND object_id = OBJECT_ID('Permisos')) ALTER TABLE Permisos ADD AVANZADAS varchar(100) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CONFIGURACION' AND object_id = OBJECT_ID('Permisos')) ALTER TABLE Permisos ADD CONFIGURACION varchar(100) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CONFIGMOD' AND object_id = OBJECT_ID('Permisos')) ALTER TABLE Permisos ADD CONFIGMOD varchar(100) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'EDICIONCOMPRA' AND object_id = OBJECT_ID('Permisos')) ALTER TABLE Permisos ADD EDICIONCOMPRA varchar(100) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'BORRARSOLICITUDES' AND object_id = OBJECT_ID('Permisos')) ALTER TABLE Permisos ADD BORRARSOLICITUDES varchar(100) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'SOLICITUDORDENCOMPRA' AND object_id = OBJECT_ID('Permisos')) ALTER TABLE Permisos ADD SOLICITUDORDENCOMPRA varchar(100) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CONFIGPRESUPUESTO' AND object_id = OBJECT_ID('Permisos')) ALTER TABLE Permisos ADD CONFIGPRESUPUESTO varchar(100) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'PRESPROY' AND object_id = OBJECT_ID('Permisos')) ALTER TABLE Permisos ADD PRESPROY varchar(100) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'PRESPROYCLAS' AND object_id = OBJECT_ID('Permisos')) ALTER TABLE Permisos ADD PRESPROYCLAS varchar(100) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'PRESEJERCIDO' AND object_id = OBJECT_ID('Permisos')) ALTER TABLE Permisos ADD PRESEJERCIDO varchar(100) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'AUTORIZARCREARCOTIZACIONSOLICITUD' AND object_id = OBJECT_ID('Permisos')) ALTER TABLE Permisos ADD AUTORIZARCREARCOTIZACIONSOLICITUD varchar(100) NULL

-- Quién firma las solicitudes (S) y las órdenes de compra (OC); la forma las consulta por estos nombres
IF OBJECT_ID('sp_DeleteFirmaUsuarioOC') IS NULL CREATE TABLE sp_DeleteFirmaUsuarioOC (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, usuarioId int NOT NULL)
IF OBJECT_ID('sp_DeleteFirmaUsuarioS') IS NULL CREATE TABLE sp_DeleteFirmaUsuarioS (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, usuarioId int NOT NULL)
GO
IF OBJECT_ID('sp_SeleccionarFirmaUsuarioOC') IS NULL EXEC('CREATE VIEW sp_SeleccionarFirmaUsuarioOC AS SELECT id, usuarioId FROM sp_DeleteFirmaUsuarioOC')
GO
IF OBJECT_ID('sp_SeleccionarFirmaUsuarioS') IS NULL EXEC('CREATE VIEW sp_SeleccionarFirmaUsuarioS AS SELECT id, usuarioId FROM sp_DeleteFirmaUsuarioS')
GO
IF OBJECT_ID('sp_UsuariosDocOC') IS NULL EXEC('CREATE VIEW sp_UsuariosDocOC AS SELECT F.usuarioId AS id, U.Nombre AS nombre FROM sp_DeleteFirmaUsuarioOC F INNER JOIN Presupuesto_Usuario U ON U.idUsuario = F.usuarioId')
GO
IF OBJECT_ID('sp_UsuariosDocS') IS NULL EXEC('CREATE VIEW sp_UsuariosDocS AS SELECT F.usuarioId AS id, U.Nombre AS nombre FROM sp_DeleteFirmaUsuarioS F INNER JOIN Presupuesto_Usuario U ON U.idUsuario = F.usuarioId')
GO
IF OBJECT_ID('sp_DatosUsuario') IS NULL EXEC('CREATE VIEW sp_DatosUsuario AS SELECT idUsuario AS id, Nombre AS nombre FROM Presupuesto_Usuario WHERE Activo = 1')
GO

-- Rangos de montos (hasta 6) y quién firma en cada uno; firmas que pueden autorizar
IF OBJECT_ID('Montos') IS NULL CREATE TABLE Montos (NumMonto int NOT NULL PRIMARY KEY, MontoInicio float NULL, MontoLimite float NULL, Autorizacion bit NULL, Firmas int NULL, TipoFirma int NULL)
IF OBJECT_ID('Montos_Grupo') IS NULL CREATE TABLE Montos_Grupo (NumMonto int NULL, Grupo varchar(20) NULL, CodJefe int NULL, TipoFirma int NULL, CodigoFirma int NULL)
IF OBJECT_ID('Jefe') IS NULL CREATE TABLE Jefe (CodJefe int NOT NULL PRIMARY KEY, Nombre varchar(150) NULL, Grupo varchar(20) NULL)
IF OBJECT_ID('FirmasMonto') IS NULL CREATE TABLE FirmasMonto (CodigoFirma int NOT NULL PRIMARY KEY)
IF OBJECT_ID('GrupoSeguridad') IS NULL CREATE TABLE GrupoSeguridad (Grupo varchar(20) NULL, CodJefe int NULL, GrupoFirma int NULL, IdCategoria int NULL)
IF OBJECT_ID('GRUPOSSEGURIDAD') IS NULL CREATE TABLE GRUPOSSEGURIDAD (IdCategoria int NULL, Descripcion varchar(100) NULL)

-- Partes de las otras configuraciones que cada usuario puede cambiar (S/N separados por |)
IF OBJECT_ID('CON_SP_ConfigAvanzados') IS NULL CREATE TABLE CON_SP_ConfigAvanzados (Con_usuario int NOT NULL, resultado varchar(100) NULL)

-- Dirección fiscal de la empresa: domicilios del sistema contable y la dirección del emisor que se guarda
IF OBJECT_ID('admDomicilios') IS NULL CREATE TABLE admDomicilios (CIDDIRECCION int NOT NULL PRIMARY KEY, CIDCATALOGO int NULL, CTIPOCATALOGO int NULL, CTIPODIRECCION int NULL, CNOMBRECALLE varchar(60) NULL, CNUMEROEXTERIOR varchar(30) NULL, CNUMEROINTERIOR varchar(30) NULL, CCOLONIA varchar(60) NULL, CCODIGOPOSTAL varchar(6) NULL, CCIUDAD varchar(60) NULL, CESTADO varchar(60) NULL, CPAIS varchar(60) NULL)
IF OBJECT_ID('DIRECCION_EMISOR') IS NULL CREATE TABLE DIRECCION_EMISOR (CONTABILIDAD_ID int NULL, CALLE varchar(250) NULL, CODIGO_POSTAL varchar(10) NULL, MUNICIPIO varchar(100) NULL, ESTADO varchar(100) NULL, PAIS varchar(100) NULL, RFC varchar(20) NULL)
-- ==== fin [administracion] ====

-- ==== CONTPAQi [contpaqi] ====

-- ==== fin [contpaqi] ====
