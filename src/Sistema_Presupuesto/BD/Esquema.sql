-- Esquema de la base de datos de una empresa del Sistema de Presupuesto (SQL Server).
-- Lo ejecuta la instalación una vez en la base de datos de la empresa, después de las tablas adm* del sistema contable;
-- al entrar, el programa crea o actualiza encima lo que le toca (ClsBaseDatos).

-- ==== Núcleo: empresa, usuarios, permisos, parámetros y licencia (acceso al sistema) [nucleo] ====

-- ==== fin [nucleo] ====

-- ==== Menú principal [menu] ====
IF OBJECT_ID('CB_Usuario') IS NULL CREATE TABLE CB_Usuario (Cb_id int IDENTITY(1,1) PRIMARY KEY, CB_Nombre varchar(100), CB_IdDepartamento int DEFAULT 0, CB_Correo varchar(150) DEFAULT '', VerOCSinImporte bit DEFAULT 1, EliminarComp bit DEFAULT 0)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CB_Nombre' AND object_id = OBJECT_ID('CB_Usuario')) ALTER TABLE CB_Usuario ADD CB_Nombre varchar(100)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CB_IdDepartamento' AND object_id = OBJECT_ID('CB_Usuario')) ALTER TABLE CB_Usuario ADD CB_IdDepartamento int DEFAULT 0
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CB_Correo' AND object_id = OBJECT_ID('CB_Usuario')) ALTER TABLE CB_Usuario ADD CB_Correo varchar(150) DEFAULT ''
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'VerOCSinImporte' AND object_id = OBJECT_ID('CB_Usuario')) ALTER TABLE CB_Usuario ADD VerOCSinImporte bit DEFAULT 1
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'EliminarComp' AND object_id = OBJECT_ID('CB_Usuario')) ALTER TABLE CB_Usuario ADD EliminarComp bit DEFAULT 0
IF OBJECT_ID('GralParametros') IS NULL CREATE TABLE GralParametros (Cb_id int PRIMARY KEY, Cb_UsuarioSolicitudPrin int DEFAULT 1, Refrescar varchar(50) DEFAULT '300000/0/0')
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Cb_UsuarioSolicitudPrin' AND object_id = OBJECT_ID('GralParametros')) ALTER TABLE GralParametros ADD Cb_UsuarioSolicitudPrin int DEFAULT 1
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Refrescar' AND object_id = OBJECT_ID('GralParametros')) ALTER TABLE GralParametros ADD Refrescar varchar(50) DEFAULT '300000/0/0'
IF NOT EXISTS (SELECT * FROM GralParametros WHERE Cb_id = 1) INSERT INTO GralParametros (Cb_id, Cb_UsuarioSolicitudPrin, Refrescar) VALUES (1, 1, '300000/0/0')
IF OBJECT_ID('Empresas') IS NULL CREATE TABLE Empresas (IdEmpresa int IDENTITY(1,1) PRIMARY KEY, Empresa varchar(150))
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Empresa' AND object_id = OBJECT_ID('Empresas')) ALTER TABLE Empresas ADD Empresa varchar(150)
IF NOT EXISTS (SELECT * FROM Empresas) INSERT INTO Empresas (Empresa) VALUES ('Empresa')
IF OBJECT_ID('Global') IS NULL CREATE TABLE Global (RFCEmpresa1 varchar(20))
IF OBJECT_ID('SPS_Licencia') IS NULL CREATE TABLE SPS_Licencia (ID int IDENTITY(1,1) PRIMARY KEY, Invoice varchar(500))
IF OBJECT_ID('GralPermisos') IS NULL CREATE TABLE GralPermisos (IdPermiso int IDENTITY(1,1) PRIMARY KEY, Descripcion varchar(100))
IF OBJECT_ID('GralPermisoUsuario') IS NULL CREATE TABLE GralPermisoUsuario (IdPermisoUsuario int IDENTITY(1,1) PRIMARY KEY, IdUsuario int, IdPermiso int, NuevoActivo bit DEFAULT 1, BorrarActivo bit DEFAULT 1, CambiosActivo bit DEFAULT 1, ImprimirActivo bit DEFAULT 1)
IF OBJECT_ID('GralPermisoUsuarioSolicitud') IS NULL CREATE TABLE GralPermisoUsuarioSolicitud (IdUsuario int PRIMARY KEY, PermisoLun bit DEFAULT 1, PermisoMar bit DEFAULT 1, PermisoMie bit DEFAULT 1, PermisoJue bit DEFAULT 1, PermisoVie bit DEFAULT 1, PermisoSab bit DEFAULT 1, PermisoDom bit DEFAULT 1)
-- Solicitudes en autorización (pestaña Solicitudes)
IF OBJECT_ID('tblAlta_usuario') IS NULL CREATE TABLE tblAlta_usuario (Con_usuario int PRIMARY KEY, Con_nombreCompleto varchar(150), Con_departamento int, Cod_departamento int, Cod_AdmConstPerfiles varchar(10) DEFAULT 'NO', Con_usuarios varchar(500) DEFAULT '', Con_activo bit DEFAULT 1, Con_estatus varchar(5) DEFAULT 'A')
IF OBJECT_ID('M_CON_PreRequisitosCapSol_Detalle') IS NULL CREATE TABLE M_CON_PreRequisitosCapSol_Detalle (Id int IDENTITY(1,1) PRIMARY KEY, Con_descripcion varchar(200), Con_estatus varchar(5) DEFAULT 'A')
IF OBJECT_ID('tblAdministracion_Sistemas') IS NULL CREATE TABLE tblAdministracion_Sistemas (Id int IDENTITY(1,1) PRIMARY KEY, Con_estadoPrivilegiosSolPers bit DEFAULT 0)
IF NOT EXISTS (SELECT * FROM tblAdministracion_Sistemas) INSERT INTO tblAdministracion_Sistemas (Con_estadoPrivilegiosSolPers) VALUES (0)
IF OBJECT_ID('tblCompras_solicitudesPrioridadPersonalizadas') IS NULL CREATE TABLE tblCompras_solicitudesPrioridadPersonalizadas (Id int IDENTITY(1,1) PRIMARY KEY, Con_departamento int, Con_activo bit DEFAULT 1)
IF OBJECT_ID('M_ADQ_SOLICITUDC') IS NULL CREATE TABLE M_ADQ_SOLICITUDC (Id_solicitud int IDENTITY(1,1) PRIMARY KEY, FechaHora_sol datetime DEFAULT GETDATE(), FolioPresupuesto varchar(30) DEFAULT '', Con_transfAlmacen varchar(10) DEFAULT '', Id_solicitante int, Id_proyecto int, Id_paquete int, Con_estpreciosol varchar(5) DEFAULT '', Cod_departamento int, Con_tiposol varchar(10), Con_ordenpresupuesto varchar(10) DEFAULT '', Con_diasSolData int DEFAULT 0, Con_etiquetaSol varchar(50) DEFAULT '', Con_subAlmacen varchar(10) DEFAULT '', Con_estado varchar(5) DEFAULT 'A', Con_tipoestimacion varchar(10) DEFAULT '', Con_preciosol varchar(5) DEFAULT '', Con_sistemaOrigen varchar(10) DEFAULT '')
IF OBJECT_ID('M_ADQ_SOLICITUDD') IS NULL CREATE TABLE M_ADQ_SOLICITUDD (Id int IDENTITY(1,1) PRIMARY KEY, Id_solicitud int, Obs_precio varchar(200) DEFAULT '', Id_conprioridad int DEFAULT 1, Con_consumoProg varchar(50) DEFAULT '', Con_estpreciosol varchar(5) DEFAULT '')
IF OBJECT_ID('tblCONT_tipoSolicitud') IS NULL CREATE TABLE tblCONT_tipoSolicitud (Pp_tipoSol varchar(10) PRIMARY KEY, Pp_solicitud varchar(100), Pp_ocultarSol bit DEFAULT 0, TA_folioactividad varchar(20))
IF OBJECT_ID('tblProyecto') IS NULL CREATE TABLE tblProyecto (Id_proyecto int PRIMARY KEY, Pro_descripcion varchar(150), Pre_asignado varchar(30) DEFAULT '', Pro_folioPresupuesto varchar(30) DEFAULT '', Cod_Moza varchar(20) DEFAULT '', Pp_clavePrioridad int DEFAULT 1)
IF OBJECT_ID('M_CON_PresupuestosMaestro') IS NULL CREATE TABLE M_CON_PresupuestosMaestro (Con_folioPresupuesto varchar(30) PRIMARY KEY)
IF OBJECT_ID('tblCONT_CentroCosto') IS NULL CREATE TABLE tblCONT_CentroCosto (Con_folioPre varchar(30) PRIMARY KEY, Con_estatus varchar(5) DEFAULT 'A')
IF OBJECT_ID('tblPaquete_adq') IS NULL CREATE TABLE tblPaquete_adq (Id_paquete int PRIMARY KEY, Cod_proyectopla varchar(20))
IF OBJECT_ID('tblProyecto_Planeación') IS NULL CREATE TABLE [tblProyecto_Planeación] (Cod_proyectopla varchar(20) PRIMARY KEY, Cod_actividad varchar(20))
IF OBJECT_ID('tblPlan_Actividades') IS NULL CREATE TABLE tblPlan_Actividades (Cod_actividad varchar(20) PRIMARY KEY, Descripcion varchar(100) DEFAULT '')
IF OBJECT_ID('tblCONT_preciosolicitado') IS NULL CREATE TABLE tblCONT_preciosolicitado (Con_estadopresol varchar(5) PRIMARY KEY, Descripcion varchar(100) DEFAULT '')
IF OBJECT_ID('tblAdmin_listaPioridad') IS NULL CREATE TABLE tblAdmin_listaPioridad (Pp_clavePrioridad int PRIMARY KEY, Descripcion varchar(50) DEFAULT '')
IF OBJECT_ID('tblCONT_Almacenes') IS NULL CREATE TABLE tblCONT_Almacenes (Con_codigoAlmacen varchar(10) PRIMARY KEY, Con_codigoAlmacenPrin varchar(10))
IF OBJECT_ID('tblCONT_AlmacenesPrincipales') IS NULL CREATE TABLE tblCONT_AlmacenesPrincipales (Con_codigoAlmacenPrin varchar(10) PRIMARY KEY, Con_nombreAlmacen varchar(100))
IF OBJECT_ID('tblCONT_EspecificacionImpresionPDF') IS NULL CREATE TABLE tblCONT_EspecificacionImpresionPDF (Con_codigoAlmacen varchar(10) PRIMARY KEY, Con_descripcion varchar(100))
IF OBJECT_ID('tblCONT_estadosProv') IS NULL CREATE TABLE tblCONT_estadosProv (Con_estado varchar(10) PRIMARY KEY, Con_descEstado varchar(100))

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
