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
-- Tablas que el menú principal lee al abrirse
IF OBJECT_ID('Global') IS NULL CREATE TABLE Global (RFCEmpresa1 varchar(20))
IF OBJECT_ID('SPS_Licencia') IS NULL CREATE TABLE SPS_Licencia (ID int IDENTITY(1,1) PRIMARY KEY, Invoice varchar(max))
IF OBJECT_ID('M_CON_PreRequisitosCapSol_Detalle') IS NULL CREATE TABLE M_CON_PreRequisitosCapSol_Detalle (Id int IDENTITY(1,1) PRIMARY KEY, Con_departamento int, Con_usuario int, Con_activo bit, Con_estatus varchar(1))
IF OBJECT_ID('tblAdministracion_Sistemas') IS NULL CREATE TABLE tblAdministracion_Sistemas (Con_estadoPrivilegiosSolPers bit)
IF OBJECT_ID('tblCompras_solicitudesPrioridadPersonalizadas') IS NULL CREATE TABLE tblCompras_solicitudesPrioridadPersonalizadas (Id int IDENTITY(1,1) PRIMARY KEY, Con_departamento int, Con_activo bit)
IF OBJECT_ID('tblAlta_usuario') IS NULL CREATE TABLE tblAlta_usuario (Con_usuario int, Con_departamento int, Con_nombreCompleto varchar(100), Cod_AdmConstPerfiles int)

-- Envío de cotizaciones (frmCotizar)
IF OBJECT_ID('Parametros3') IS NULL CREATE TABLE Parametros3 (IdParametros3 int IDENTITY(1,1) PRIMARY KEY)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'actManejoPresProy' AND object_id = OBJECT_ID('Parametros3')) ALTER TABLE Parametros3 ADD actManejoPresProy int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'RutaDocSI' AND object_id = OBJECT_ID('Parametros3')) ALTER TABLE Parametros3 ADD RutaDocSI varchar(250)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'RutaDocSICotizar' AND object_id = OBJECT_ID('Parametros3')) ALTER TABLE Parametros3 ADD RutaDocSICotizar varchar(250)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'NumeroProv' AND object_id = OBJECT_ID('Parametros3')) ALTER TABLE Parametros3 ADD NumeroProv int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CotizarConProv' AND object_id = OBJECT_ID('Parametros3')) ALTER TABLE Parametros3 ADD CotizarConProv bit
IF NOT EXISTS (SELECT * FROM Parametros3) INSERT INTO Parametros3 (actManejoPresProy, RutaDocSI, RutaDocSICotizar, NumeroProv, CotizarConProv) VALUES (0, '', '', 5, 0)
IF OBJECT_ID('Usuario') IS NULL CREATE TABLE Usuario (IdUsuario int PRIMARY KEY)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Destino' AND object_id = OBJECT_ID('Usuario')) ALTER TABLE Usuario ADD Destino varchar(10)
IF OBJECT_ID('proyecto') IS NULL CREATE TABLE proyecto (Id int IDENTITY(1,1) PRIMARY KEY)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Activo' AND object_id = OBJECT_ID('proyecto')) ALTER TABLE proyecto ADD Activo int
IF OBJECT_ID('Parametros') IS NULL CREATE TABLE Parametros (Id int IDENTITY(1,1) PRIMARY KEY)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'NumeroDecimales' AND object_id = OBJECT_ID('Parametros')) ALTER TABLE Parametros ADD NumeroDecimales int
IF OBJECT_ID('CuentasUsuario') IS NULL CREATE TABLE CuentasUsuario (CIDUSUARIO int PRIMARY KEY, CESTADOUSUARIO bit, CCOTIZAR bit)
IF OBJECT_ID('tblTableConceptoCompra') IS NULL CREATE TABLE tblTableConceptoCompra (idConcepto int PRIMARY KEY, activo bit)
IF NOT EXISTS (SELECT * FROM tblTableConceptoCompra WHERE idConcepto = 13) INSERT INTO tblTableConceptoCompra (idConcepto, activo) VALUES (13, 1)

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
