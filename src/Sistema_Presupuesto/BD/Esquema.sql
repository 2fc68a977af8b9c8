-- Esquema de la base de datos de una empresa del Sistema de Presupuesto (SQL Server).
-- Lo ejecuta la instalación una vez en la base de datos de la empresa, después de las tablas adm* del sistema contable;
-- al entrar, el programa crea o actualiza encima lo que le toca (ClsBaseDatos).

-- ==== Núcleo: empresa, usuarios, permisos, parámetros y licencia (acceso al sistema) [nucleo] ====
-- Acceso: la empresa, sus usuarios (contraseña tal como la compara el acceso), permisos del menú y formato de fecha.
IF OBJECT_ID('usuarios') IS NULL CREATE TABLE usuarios (ID int IDENTITY(1,1) PRIMARY KEY, Nombre nvarchar(100) NULL)
IF OBJECT_ID('Tbl_Usuarios') IS NULL CREATE TABLE Tbl_Usuarios (Id int IDENTITY(1,1) PRIMARY KEY, Usuario nvarchar(50) NOT NULL, Contrasenia nvarchar(100) NULL, Estatus int NOT NULL DEFAULT 1)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Usuario' AND object_id = OBJECT_ID('Tbl_Usuarios')) ALTER TABLE Tbl_Usuarios ADD Usuario nvarchar(50) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Contrasenia' AND object_id = OBJECT_ID('Tbl_Usuarios')) ALTER TABLE Tbl_Usuarios ADD Contrasenia nvarchar(100) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Estatus' AND object_id = OBJECT_ID('Tbl_Usuarios')) ALTER TABLE Tbl_Usuarios ADD Estatus int NULL
IF NOT EXISTS (SELECT * FROM Tbl_Usuarios WHERE Usuario = 'admin') INSERT INTO Tbl_Usuarios (Usuario, Contrasenia, Estatus) VALUES ('admin', 'admin', 1)
IF OBJECT_ID('Empresas') IS NULL CREATE TABLE Empresas (nombre nvarchar(150) NULL, Empresa nvarchar(150) NULL)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'nombre' AND object_id = OBJECT_ID('Empresas')) ALTER TABLE Empresas ADD nombre nvarchar(150) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Empresa' AND object_id = OBJECT_ID('Empresas')) ALTER TABLE Empresas ADD Empresa nvarchar(150) NULL
IF NOT EXISTS (SELECT * FROM Empresas) INSERT INTO Empresas (nombre, Empresa) VALUES ('EMPRESA DEMO', 'Empresa Demo')
IF OBJECT_ID('Global') IS NULL CREATE TABLE Global (RFCEmpresa1 nvarchar(20) NULL)
IF NOT EXISTS (SELECT * FROM Global) INSERT INTO Global (RFCEmpresa1) VALUES ('XAXX010101000')
IF OBJECT_ID('Licencias') IS NULL CREATE TABLE Licencias (id int IDENTITY(1,1) PRIMARY KEY, nombre nvarchar(150) NULL, licencia nvarchar(max) NULL)
IF OBJECT_ID('SPS_Licencia') IS NULL CREATE TABLE SPS_Licencia (ID int IDENTITY(1,1) PRIMARY KEY, Invoice varchar(max) NULL)
IF OBJECT_ID('ModuleVersionHistory') IS NULL CREATE TABLE ModuleVersionHistory (Id int IDENTITY(1,1) PRIMARY KEY, Version nvarchar(20) NULL)
IF OBJECT_ID('ConfiguracionFechaAlmacenes') IS NULL CREATE TABLE ConfiguracionFechaAlmacenes (IdDatosEmpresa int NOT NULL, Campo1 nvarchar(10) NULL)
IF NOT EXISTS (SELECT * FROM ConfiguracionFechaAlmacenes WHERE IdDatosEmpresa = 1) INSERT INTO ConfiguracionFechaAlmacenes (IdDatosEmpresa, Campo1) VALUES (1, '2')
-- Permisos del menú: una lista "-1|-2|…" por grupo (-2 visible, -1 oculto), por IDUsuario.
IF OBJECT_ID('Permisos') IS NULL CREATE TABLE Permisos (IDUsuario int NOT NULL, Usuario nvarchar(100) NULL, Procesos nvarchar(100) NULL, Otros nvarchar(100) NULL, Configuraciones nvarchar(100) NULL, Movimientos nvarchar(100) NULL, MenuPresyProy nvarchar(100) NULL, presyproyClas nvarchar(100) NULL, presEjercido nvarchar(100) NULL)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDUsuario' AND object_id = OBJECT_ID('Permisos')) ALTER TABLE Permisos ADD IDUsuario int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Usuario' AND object_id = OBJECT_ID('Permisos')) ALTER TABLE Permisos ADD Usuario nvarchar(100) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Procesos' AND object_id = OBJECT_ID('Permisos')) ALTER TABLE Permisos ADD Procesos nvarchar(100) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Otros' AND object_id = OBJECT_ID('Permisos')) ALTER TABLE Permisos ADD Otros nvarchar(100) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Configuraciones' AND object_id = OBJECT_ID('Permisos')) ALTER TABLE Permisos ADD Configuraciones nvarchar(100) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Movimientos' AND object_id = OBJECT_ID('Permisos')) ALTER TABLE Permisos ADD Movimientos nvarchar(100) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'MenuPresyProy' AND object_id = OBJECT_ID('Permisos')) ALTER TABLE Permisos ADD MenuPresyProy nvarchar(100) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'presyproyClas' AND object_id = OBJECT_ID('Permisos')) ALTER TABLE Permisos ADD presyproyClas nvarchar(100) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'presEjercido' AND object_id = OBJECT_ID('Permisos')) ALTER TABLE Permisos ADD presEjercido nvarchar(100) NULL
IF NOT EXISTS (SELECT * FROM Permisos WHERE IDUsuario = 1) INSERT INTO Permisos (IDUsuario, Usuario, Procesos, Otros, Configuraciones, Movimientos, MenuPresyProy, presyproyClas, presEjercido) VALUES (1, '-2|-2|-2|-2|-2|-2', '-2|-2|-2|-2|-2|-2|-2|-2|-2|-2', '-2|-2', '-2|-2|-2|-2|-2', '-2|-2|-2', '-2|-2|-2', '-2|-2|-2', '-2')
-- Contraseñas de seguridad de cada usuario (frmModPass): pwdF va cifrada por el programa.
IF OBJECT_ID('UsuarioSeguridad') IS NULL CREATE TABLE UsuarioSeguridad (IDUsuario int NOT NULL, pwdSis nvarchar(100) NULL, pwdF nvarchar(200) NULL, pwdC nvarchar(100) NULL)
IF NOT EXISTS (SELECT * FROM UsuarioSeguridad WHERE IDUsuario = 1) INSERT INTO UsuarioSeguridad (IDUsuario, pwdSis, pwdF, pwdC) VALUES (1, 'admin', '', 'admin')
-- Lo que el menú lee al abrir: datos del usuario y parámetros generales (Refrescar = "ms/1 o 0/días").
IF OBJECT_ID('CB_Usuario') IS NULL CREATE TABLE CB_Usuario (Cb_id int NOT NULL, CB_Nombre nvarchar(100) NULL, CB_IdDepartamento int NULL, CB_Correo nvarchar(100) NULL, VerOCSinImporte int NULL, EliminarComp int NULL)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CB_Nombre' AND object_id = OBJECT_ID('CB_Usuario')) ALTER TABLE CB_Usuario ADD CB_Nombre nvarchar(100) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CB_IdDepartamento' AND object_id = OBJECT_ID('CB_Usuario')) ALTER TABLE CB_Usuario ADD CB_IdDepartamento int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CB_Correo' AND object_id = OBJECT_ID('CB_Usuario')) ALTER TABLE CB_Usuario ADD CB_Correo nvarchar(100) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'VerOCSinImporte' AND object_id = OBJECT_ID('CB_Usuario')) ALTER TABLE CB_Usuario ADD VerOCSinImporte int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'EliminarComp' AND object_id = OBJECT_ID('CB_Usuario')) ALTER TABLE CB_Usuario ADD EliminarComp int NULL
IF NOT EXISTS (SELECT * FROM CB_Usuario WHERE Cb_id = 1) INSERT INTO CB_Usuario (Cb_id, CB_Nombre, CB_IdDepartamento, CB_Correo, VerOCSinImporte, EliminarComp) VALUES (1, 'Administrador', 1, 'admin@empresa.example', 0, 1)
IF OBJECT_ID('GralParametros') IS NULL CREATE TABLE GralParametros (Cb_id int NOT NULL, Cb_UsuarioSolicitudPrin int NULL, Refrescar nvarchar(50) NULL)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Cb_UsuarioSolicitudPrin' AND object_id = OBJECT_ID('GralParametros')) ALTER TABLE GralParametros ADD Cb_UsuarioSolicitudPrin int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Refrescar' AND object_id = OBJECT_ID('GralParametros')) ALTER TABLE GralParametros ADD Refrescar nvarchar(50) NULL
IF NOT EXISTS (SELECT * FROM GralParametros WHERE Cb_id = 1) INSERT INTO GralParametros (Cb_id, Cb_UsuarioSolicitudPrin, Refrescar) VALUES (1, 1, '300000/0/0')
-- Actualización al entrar (ClsBaseDatos.ActualizarBaseDatos2): configuración con la versión de la base y las tablas que revisa
-- o de las que copia. AVGVERSION anterior a la del sistema: la primera entrada completa la base y guarda la versión.
IF OBJECT_ID('CONFPRESUPUESTO') IS NULL CREATE TABLE CONFPRESUPUESTO (AVGVERSION nvarchar(20) NULL, AVGBASECONFIG nvarchar(20) NULL, VERSION nvarchar(10) NULL, ACTIVO nvarchar(1) NULL, ID_OFI_SOLICITA nvarchar(50) NULL, AVGDOCSRECH nvarchar(max) NULL, AVGDOCSETIQUETA nvarchar(max) NULL)
IF NOT EXISTS (SELECT * FROM CONFPRESUPUESTO) INSERT INTO CONFPRESUPUESTO (AVGVERSION, VERSION, ACTIVO) VALUES ('0.1', '2', '1')
IF OBJECT_ID('KPAVESIONES') IS NULL CREATE TABLE KPAVESIONES (VERSION int NOT NULL)
IF NOT EXISTS (SELECT * FROM KPAVESIONES) INSERT INTO KPAVESIONES (VERSION) VALUES (2)
IF OBJECT_ID('AYE_CONFIGURACION') IS NULL CREATE TABLE AYE_CONFIGURACION (ID int NOT NULL)
IF OBJECT_ID('AYA_CONFIGURACION') IS NULL CREATE TABLE AYA_CONFIGURACION (ID int NOT NULL)
IF OBJECT_ID('IMPINMUEBLES') IS NULL CREATE TABLE IMPINMUEBLES (ID_INMUEBLE int NOT NULL, ID_GRUPOINMUEBLE int NULL, CLAVE_INMUEBLE nvarchar(50) NULL, DESCRIPCION nvarchar(200) NULL, CIUDAD nvarchar(100) NULL)
IF OBJECT_ID('AYAINMUEBLES') IS NULL CREATE TABLE AYAINMUEBLES (ID_INMUEBLE int NOT NULL, CLAVE_INMUEBLE nvarchar(50) NULL, DESCRIPCION nvarchar(200) NULL, CIUDAD nvarchar(100) NULL)
IF OBJECT_ID('AYATIPOINMUEBLES') IS NULL CREATE TABLE AYATIPOINMUEBLES (ID_INMUEBLE int NOT NULL, ID_GRUPOINMUEBLE int NULL, CLAVE_TIPOINMUEBLE nvarchar(50) NULL, DESCRIPCION nvarchar(200) NULL)
IF OBJECT_ID('AWERRORESSOLICITUDCANCELAR') IS NULL CREATE TABLE AWERRORESSOLICITUDCANCELAR (ERROR nvarchar(50) NOT NULL, DESCRIPCION nvarchar(200) NULL)
IF OBJECT_ID('AYAAERRORESSOLICITUDCANCELAR') IS NULL CREATE TABLE AYAAERRORESSOLICITUDCANCELAR (ERROR nvarchar(50) NOT NULL, DESCRIPCION nvarchar(200) NULL, APLICAERRORONLINE nvarchar(1) NULL)
IF OBJECT_ID('IMPCCP') IS NULL CREATE TABLE IMPCCP (ID_CCP int NOT NULL, CLAVE_CCP nvarchar(50) NULL, DESCRIPCION nvarchar(200) NULL)
IF OBJECT_ID('KPACCP') IS NULL CREATE TABLE KPACCP (ID_CCP int NOT NULL)
IF OBJECT_ID('AYACCP') IS NULL CREATE TABLE AYACCP (ID_CCP int NOT NULL, CLAVE_CCP nvarchar(50) NULL, DESCRIPCION nvarchar(200) NULL)
IF OBJECT_ID('AYAMOVIMIENTOSPRESUPUESTOA') IS NULL CREATE TABLE AYAMOVIMIENTOSPRESUPUESTOA (ID_MOVIMIENTO int NOT NULL, ID_PRESUPUESTO int NULL, IMPORTE float NULL, ASIGNACION_PRESUPUESTO int NULL, ID_MOVIMIENTOA int NULL)
IF OBJECT_ID('AYAMOVIMIENTOSPRESUPUESTO') IS NULL CREATE TABLE AYAMOVIMIENTOSPRESUPUESTO (ID_MOVIMIENTO int NOT NULL, ID_PRESUPUESTO int NULL, IMPORTE float NULL, ASIGNACION_PRESUPUESTO int NULL, ID_MOVIMIENTOA int NULL)
IF OBJECT_ID('AYAAPROBACIONMOVIMIENTOSPRESUPUESTO') IS NULL CREATE TABLE AYAAPROBACIONMOVIMIENTOSPRESUPUESTO (ID_MOVIMIENTO int NOT NULL, ID_USUARIO int NULL, FECHA datetime NULL)
IF OBJECT_ID('AYAAPROBACIONMOVIMIENTO') IS NULL CREATE TABLE AYAAPROBACIONMOVIMIENTO (ID_MOVIMIENTO int NOT NULL, ID_USUARIO int NULL, FECHA datetime NULL)
IF OBJECT_ID('KPAREQUEST') IS NULL CREATE TABLE KPAREQUEST (ID_REQUEST int NOT NULL, OFICINA_SOLICITA nvarchar(50) NULL, ID_PRESUPUESTO numeric(38,0) NULL)
IF OBJECT_ID('KPAWORKS') IS NULL CREATE TABLE KPAWORKS (ID_WORK int NOT NULL, ID_PRESUPUESTO numeric(38,0) NULL, ID_BITAF numeric(38,0) NULL, ACUSE_DICTAMEN numeric(2,0) NULL)
IF OBJECT_ID('AYADOCSRECHAZADOS') IS NULL CREATE TABLE AYADOCSRECHAZADOS (ID_DOCSRECH numeric(38,0) NOT NULL, ID_TRAMITE numeric(38,0) NULL, ID_WORK numeric(38,0) NULL, ID_DOCUMENTO numeric(38,0) NULL, TIPO_ITEM varchar(15) NULL, MOTIVO_RECHAZO varchar(800) NULL, ID_USUARIO numeric(38,0) NULL, RESOLUCION varchar(100) NULL, ID_USUARIORESUELVE numeric(38,0) NULL, ID_ETIQUETA numeric(38,0) NULL, ETIQUETA_REQUEST numeric(38,0) NULL, DOCRESUELTO numeric(1,0) NOT NULL DEFAULT 0, MOTIVO_RESOLVER varchar(800) NULL)
IF OBJECT_ID('KPATRAMITES') IS NULL CREATE TABLE KPATRAMITES (ID_TRAMITE int NOT NULL, MES_REQID int NULL, PROCESANDO numeric(1,0) NULL DEFAULT 0, DOCUMENTO numeric(1,0) NOT NULL DEFAULT 2, TIPOREQUERIMIENTONOTIFICAR numeric(38,0) NULL)
IF OBJECT_ID('AYACVARIABLES') IS NULL CREATE TABLE AYACVARIABLES (ID_VARIABLE int NOT NULL, VALOR1 numeric(38,0) NOT NULL DEFAULT 0)
IF OBJECT_ID('KPAPRIVILEGIOS') IS NULL CREATE TABLE KPAPRIVILEGIOS (ID_USUARIO int NOT NULL, ADMONPROGRAMADOR numeric(1,0) NOT NULL DEFAULT 0)
IF OBJECT_ID('KPACONCEPTOSPERIODO') IS NULL CREATE TABLE KPACONCEPTOSPERIODO (ID_CONCEPTO int NOT NULL, ID_WORKPRESU numeric(38,0) NULL)
IF OBJECT_ID('KPAPROJECTS') IS NULL CREATE TABLE KPAPROJECTS (ID_PROJECT int NOT NULL, ID_PROYECTO numeric(38,0) NULL)
IF OBJECT_ID('KPABITAF') IS NULL CREATE TABLE KPABITAF (ID_BITAF int NOT NULL, ID_PROYECTO numeric(38,0) NULL)
IF OBJECT_ID('AYACLASIFICACIONESSP') IS NULL CREATE TABLE AYACLASIFICACIONESSP (ID_CLASIFICACION int NOT NULL, CENTROK varchar(100) NULL, OFICIO numeric(1,0) NULL DEFAULT 0)
-- Etiquetas extras: la actualización le agrega sus columnas DORRIMEXEtq1..10 y su renglón.
IF OBJECT_ID('DORRIMEXEtiquetasExtras') IS NULL CREATE TABLE DORRIMEXEtiquetasExtras (id uniqueidentifier NOT NULL DEFAULT newid() PRIMARY KEY)
IF OBJECT_ID('KPACONFIG') IS NULL CREATE TABLE KPACONFIG (ID_CONFIG int NOT NULL, ENABLEMAIL numeric(1,0) NOT NULL DEFAULT 0, MAIL_SMTP varchar(100) NULL)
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

-- ==== fin [administracion] ====

-- ==== CONTPAQi [contpaqi] ====

-- ==== fin [contpaqi] ====
