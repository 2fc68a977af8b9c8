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
