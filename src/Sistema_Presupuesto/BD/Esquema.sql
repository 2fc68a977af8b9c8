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
-- ==== fin [administracion] ====

-- ==== CONTPAQi [contpaqi] ====

-- ==== fin [contpaqi] ====
