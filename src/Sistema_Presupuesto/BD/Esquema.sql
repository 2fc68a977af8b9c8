-- Esquema de la base de datos de una empresa del Sistema de Presupuesto (SQL Server).
-- Lo ejecuta la instalación una vez en la base de datos de la empresa, después de las tablas adm* del sistema contable;
-- al entrar, el programa crea o actualiza encima lo que le toca (ClsBaseDatos).

-- ==== Núcleo: empresa, usuarios, permisos, parámetros y licencia (acceso al sistema) [nucleo] ====
-- Acceso: la empresa, sus usuarios (los que da de alta frmUsuarios, en Administración), permisos del menú y formato de fecha.
IF OBJECT_ID('usuarios') IS NULL CREATE TABLE usuarios (ID int IDENTITY(1,1) PRIMARY KEY, Nombre nvarchar(100) NULL, IDUsuario int)
IF OBJECT_ID('Empresas') IS NULL CREATE TABLE Empresas (nombre nvarchar(150) NULL, Empresa nvarchar(150) NULL, IdEmpresa int IDENTITY(1,1) PRIMARY KEY)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'nombre' AND object_id = OBJECT_ID('Empresas')) ALTER TABLE Empresas ADD nombre nvarchar(150) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Empresa' AND object_id = OBJECT_ID('Empresas')) ALTER TABLE Empresas ADD Empresa nvarchar(150) NULL
IF NOT EXISTS (SELECT * FROM Empresas) INSERT INTO Empresas (nombre, Empresa) VALUES ('EMPRESA DEMO', 'Empresa Demo')
IF OBJECT_ID('Global') IS NULL CREATE TABLE Global (RFCEmpresa1 nvarchar(20) NULL, ID int IDENTITY(1,1) PRIMARY KEY)
IF NOT EXISTS (SELECT * FROM Global) INSERT INTO Global (RFCEmpresa1) VALUES ('XAXX010101000')
IF OBJECT_ID('Licencias') IS NULL CREATE TABLE Licencias (id int IDENTITY(1,1) PRIMARY KEY, nombre nvarchar(150) NULL, licencia nvarchar(max) NULL)
IF OBJECT_ID('SPS_Licencia') IS NULL CREATE TABLE SPS_Licencia (ID int IDENTITY(1,1) PRIMARY KEY, Invoice varchar(max) NULL, NumeroRegistros int)
IF OBJECT_ID('ModuleVersionHistory') IS NULL CREATE TABLE ModuleVersionHistory (Id int IDENTITY(1,1) PRIMARY KEY, Version nvarchar(20) NULL)
IF OBJECT_ID('ConfiguracionFechaAlmacenes') IS NULL CREATE TABLE ConfiguracionFechaAlmacenes (IdDatosEmpresa int, Campo1 nvarchar(10) NULL)
IF NOT EXISTS (SELECT * FROM ConfiguracionFechaAlmacenes WHERE IdDatosEmpresa = 1) INSERT INTO ConfiguracionFechaAlmacenes (IdDatosEmpresa, Campo1) VALUES (1, '2')
-- Contraseñas de seguridad de cada usuario (frmModPass): pwdF, la del acceso, va cifrada por el programa.
IF OBJECT_ID('UsuarioSeguridad') IS NULL CREATE TABLE UsuarioSeguridad (IDUsuario int NOT NULL, pwdSis nvarchar(100) NULL, pwdF nvarchar(200) NULL, pwdC nvarchar(100) NULL)
IF NOT EXISTS (SELECT * FROM UsuarioSeguridad WHERE IDUsuario = 1) INSERT INTO UsuarioSeguridad (IDUsuario, pwdSis, pwdF, pwdC) VALUES (1, 'admin', 'djPnw17oF4U=', 'admin')
-- Lo que el menú lee al abrir: parámetros generales (Refrescar = "ms/1 o 0/días"); los datos del usuario (CB_Usuario) son una vista al final.
IF OBJECT_ID('GralParametros') IS NULL CREATE TABLE GralParametros (Cb_id int, Cb_UsuarioSolicitudPrin int NULL, Refrescar nvarchar(50) NULL)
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
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Cb_UsuarioSolicitudPrin' AND object_id = OBJECT_ID('GralParametros')) ALTER TABLE GralParametros ADD Cb_UsuarioSolicitudPrin int DEFAULT 1
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Refrescar' AND object_id = OBJECT_ID('GralParametros')) ALTER TABLE GralParametros ADD Refrescar varchar(50) DEFAULT '300000/0/0'
IF NOT EXISTS (SELECT * FROM GralParametros WHERE Cb_id = 1) INSERT INTO GralParametros (Cb_id, Cb_UsuarioSolicitudPrin, Refrescar) VALUES (1, 1, '300000/0/0')
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Empresa' AND object_id = OBJECT_ID('Empresas')) ALTER TABLE Empresas ADD Empresa varchar(150)
IF NOT EXISTS (SELECT * FROM Empresas) INSERT INTO Empresas (Empresa) VALUES ('Empresa')
IF OBJECT_ID('GralPermisos') IS NULL CREATE TABLE GralPermisos (IdPermiso int IDENTITY(1,1) PRIMARY KEY, Descripcion varchar(100))
IF OBJECT_ID('GralPermisoUsuario') IS NULL CREATE TABLE GralPermisoUsuario (IdPermisoUsuario int IDENTITY(1,1) PRIMARY KEY, IdUsuario int, IdPermiso int, NuevoActivo bit DEFAULT 1, BorrarActivo bit DEFAULT 1, CambiosActivo bit DEFAULT 1, ImprimirActivo bit DEFAULT 1)
-- Solicitudes en autorización (pestaña Solicitudes)
IF OBJECT_ID('M_CON_PreRequisitosCapSol_Detalle') IS NULL CREATE TABLE M_CON_PreRequisitosCapSol_Detalle (Id int IDENTITY(1,1) PRIMARY KEY, Con_descripcion varchar(200), Con_estatus varchar(5) DEFAULT 'A', Con_departamento int, Con_usuario int, Con_activo bit)
-- con un requisito de captura registrado el usuario ve las solicitudes de todos los departamentos (sin él, la pestaña las filtra por un conteo)
IF NOT EXISTS (SELECT * FROM M_CON_PreRequisitosCapSol_Detalle) INSERT INTO M_CON_PreRequisitosCapSol_Detalle (Con_descripcion, Con_estatus) VALUES ('Solicitud de compra', 'A')
IF OBJECT_ID('tblAdministracion_Sistemas') IS NULL CREATE TABLE tblAdministracion_Sistemas (Id int IDENTITY(1,1) PRIMARY KEY, Con_estadoPrivilegiosSolPers bit DEFAULT 0)
IF NOT EXISTS (SELECT * FROM tblAdministracion_Sistemas) INSERT INTO tblAdministracion_Sistemas (Con_estadoPrivilegiosSolPers) VALUES (0)
IF OBJECT_ID('tblCompras_solicitudesPrioridadPersonalizadas') IS NULL CREATE TABLE tblCompras_solicitudesPrioridadPersonalizadas (Id int IDENTITY(1,1) PRIMARY KEY, Con_departamento int, Con_activo bit DEFAULT 1)
IF OBJECT_ID('tblCONT_tipoSolicitud') IS NULL CREATE TABLE tblCONT_tipoSolicitud (Pp_tipoSol varchar(10) PRIMARY KEY, Pp_solicitud varchar(100), Pp_ocultarSol bit DEFAULT 0, TA_folioactividad varchar(20))
-- el tipo de las solicitudes que guarda frmSolicitud, y el paquete, la planeación y la actividad de las que no traen paquete (0)
IF NOT EXISTS (SELECT * FROM tblCONT_tipoSolicitud WHERE Pp_tipoSol = 'SOLICITUD') INSERT INTO tblCONT_tipoSolicitud (Pp_tipoSol, Pp_solicitud, Pp_ocultarSol, TA_folioactividad) VALUES ('SOLICITUD', 'Solicitud de compra', 0, '0')
IF OBJECT_ID('M_CON_PresupuestosMaestro') IS NULL CREATE TABLE M_CON_PresupuestosMaestro (Con_folioPresupuesto varchar(30) PRIMARY KEY)
IF OBJECT_ID('tblCONT_CentroCosto') IS NULL CREATE TABLE tblCONT_CentroCosto (Con_folioPre varchar(30) PRIMARY KEY, Con_estatus varchar(5) DEFAULT 'A')
IF OBJECT_ID('tblPaquete_adq') IS NULL CREATE TABLE tblPaquete_adq (Id_paquete int PRIMARY KEY, Cod_proyectopla varchar(20))
IF OBJECT_ID('tblProyecto_Planeación') IS NULL CREATE TABLE [tblProyecto_Planeación] (Cod_proyectopla varchar(20) PRIMARY KEY, Cod_actividad varchar(20))
IF OBJECT_ID('tblPlan_Actividades') IS NULL CREATE TABLE tblPlan_Actividades (Cod_actividad varchar(20) PRIMARY KEY, Descripcion varchar(100) DEFAULT '')
IF NOT EXISTS (SELECT * FROM tblPaquete_adq WHERE Id_paquete = 0) INSERT INTO tblPaquete_adq (Id_paquete, Cod_proyectopla) VALUES (0, '0')
IF NOT EXISTS (SELECT * FROM [tblProyecto_Planeación] WHERE Cod_proyectopla = '0') INSERT INTO [tblProyecto_Planeación] (Cod_proyectopla, Cod_actividad) VALUES ('0', '0')
IF NOT EXISTS (SELECT * FROM tblPlan_Actividades WHERE Cod_actividad = '0') INSERT INTO tblPlan_Actividades (Cod_actividad) VALUES ('0')
IF OBJECT_ID('tblCONT_preciosolicitado') IS NULL CREATE TABLE tblCONT_preciosolicitado (Con_estadopresol varchar(5) PRIMARY KEY, Descripcion varchar(100) DEFAULT '')
IF OBJECT_ID('tblAdmin_listaPioridad') IS NULL CREATE TABLE tblAdmin_listaPioridad (Pp_clavePrioridad int PRIMARY KEY, Descripcion varchar(50) DEFAULT '')
IF OBJECT_ID('tblCONT_Almacenes') IS NULL CREATE TABLE tblCONT_Almacenes (Con_codigoAlmacen varchar(10) PRIMARY KEY, Con_codigoAlmacenPrin varchar(10))
IF OBJECT_ID('tblCONT_AlmacenesPrincipales') IS NULL CREATE TABLE tblCONT_AlmacenesPrincipales (Con_codigoAlmacenPrin varchar(10) PRIMARY KEY, Con_nombreAlmacen varchar(100))
IF OBJECT_ID('tblCONT_EspecificacionImpresionPDF') IS NULL CREATE TABLE tblCONT_EspecificacionImpresionPDF (Con_codigoAlmacen varchar(10) PRIMARY KEY, Con_descripcion varchar(100))
IF OBJECT_ID('tblCONT_estadosProv') IS NULL CREATE TABLE tblCONT_estadosProv (Con_estado varchar(10) PRIMARY KEY, Con_descEstado varchar(100))

-- Solicitudes autorizadas (pestaña Solicitudes autorizadas)
IF OBJECT_ID('tbConfiguracionSistema') IS NULL CREATE TABLE tbConfiguracionSistema (Id int IDENTITY(1,1) PRIMARY KEY, FiltrosDepTodasSolAut bit DEFAULT 0, FiltroDepMisSolAut bit DEFAULT 0)
IF NOT EXISTS (SELECT * FROM tbConfiguracionSistema) INSERT INTO tbConfiguracionSistema (FiltrosDepTodasSolAut, FiltroDepMisSolAut) VALUES (0, 0)
-- Cotizaciones capturadas (pestaña Órdenes de compra)
IF OBJECT_ID('PVTAAcomodoPerfilesRelCampos') IS NULL CREATE TABLE PVTAAcomodoPerfilesRelCampos (CPPVIdPerf int PRIMARY KEY, ACPFe_Con001 varchar(10) DEFAULT '0', ACPFv_Con001 varchar(100) DEFAULT '')
IF NOT EXISTS (SELECT * FROM PVTAAcomodoPerfilesRelCampos WHERE CPPVIdPerf = 113) INSERT INTO PVTAAcomodoPerfilesRelCampos (CPPVIdPerf, ACPFe_Con001, ACPFv_Con001) VALUES (113, '0', '')
IF NOT EXISTS (SELECT * FROM PVTAAcomodoPerfilesRelCampos WHERE CPPVIdPerf = 114) INSERT INTO PVTAAcomodoPerfilesRelCampos (CPPVIdPerf, ACPFe_Con001, ACPFv_Con001) VALUES (114, '0', '')
IF NOT EXISTS (SELECT * FROM PVTAAcomodoPerfilesRelCampos WHERE CPPVIdPerf = 115) INSERT INTO PVTAAcomodoPerfilesRelCampos (CPPVIdPerf, ACPFe_Con001, ACPFv_Con001) VALUES (115, '0', '')
IF OBJECT_ID('CPCOTCONCEP') IS NULL CREATE TABLE CPCOTCONCEP (Id int IDENTITY(1,1) PRIMARY KEY, cpvidcoti int, CPCOVConsPre int, CPCODiasLibera int DEFAULT 0, CPCODiasEntrega datetime)
-- Órdenes de compra por autorizar
IF OBJECT_ID('Sis_Parametros') IS NULL CREATE TABLE Sis_Parametros (Id int IDENTITY(1,1) PRIMARY KEY, ACTIVAR_RANGO_DIAS bit DEFAULT 0, ACTIVAR_MONTO bit DEFAULT 0, MAXIMO_DIAS_ORDENES_COMPRA int DEFAULT 30)
IF NOT EXISTS (SELECT * FROM Sis_Parametros) INSERT INTO Sis_Parametros (ACTIVAR_RANGO_DIAS, ACTIVAR_MONTO, MAXIMO_DIAS_ORDENES_COMPRA) VALUES (0, 0, 30)
IF OBJECT_ID('Sis_Categorias') IS NULL CREATE TABLE Sis_Categorias (Codigo_C varchar(20), Descripcion_C varchar(100), Tipo_Categoria varchar(50), Codigo_Prioridad int)
IF NOT EXISTS (SELECT * FROM Sis_Categorias WHERE Tipo_Categoria = 'Prioridades') INSERT INTO Sis_Categorias (Codigo_C, Descripcion_C, Tipo_Categoria, Codigo_Prioridad) VALUES ('ALTA', 'Alta', 'Prioridades', 1)
IF NOT EXISTS (SELECT * FROM Sis_Categorias WHERE Codigo_C = 'MEDIA') INSERT INTO Sis_Categorias (Codigo_C, Descripcion_C, Tipo_Categoria, Codigo_Prioridad) VALUES ('MEDIA', 'Media', 'Prioridades', 2)
IF NOT EXISTS (SELECT * FROM Sis_Categorias WHERE Codigo_C = 'BAJA') INSERT INTO Sis_Categorias (Codigo_C, Descripcion_C, Tipo_Categoria, Codigo_Prioridad) VALUES ('BAJA', 'Baja', 'Prioridades', 3)
-- Órdenes de compra autorizadas
IF OBJECT_ID('MFN_ORDENCOMPRA_DESTINOS') IS NULL CREATE TABLE MFN_ORDENCOMPRA_DESTINOS (Id int IDENTITY(1,1) PRIMARY KEY, OD_IdOrdenCompraCaptura int, OD_IdUsuarioOrdenesCompraAutorizadas int, OD_CampoLibre_1 varchar(100), OD_CampoLibre_2 varchar(100), OD_CampoLibre_3 varchar(100))
IF OBJECT_ID('MF_Proveedor') IS NULL CREATE TABLE MF_Proveedor (PROVEEDOR varchar(30) PRIMARY KEY, NOMBRE varchar(150))
IF OBJECT_ID('MFN_ORDENCOMPRA_TIPOS') IS NULL CREATE TABLE MFN_ORDENCOMPRA_TIPOS (IdCatTipoOrdenCompra int PRIMARY KEY, CatTipoOrdenCompraDesc varchar(100))
IF OBJECT_ID('MFN_ORDENCOMPRA_IMPORTANTE') IS NULL CREATE TABLE MFN_ORDENCOMPRA_IMPORTANTE (CatImportanteId int PRIMARY KEY, CatImportanteDesc varchar(100))
IF OBJECT_ID('MFN_ORDENCOMPRA_CONDICIONES') IS NULL CREATE TABLE MFN_ORDENCOMPRA_CONDICIONES (CatCondicionesId int PRIMARY KEY, CatCondicionesDesc varchar(100))
IF OBJECT_ID('MFN_ORDENCOMPRA_CUENTAS') IS NULL CREATE TABLE MFN_ORDENCOMPRA_CUENTAS (CatCuentasId int PRIMARY KEY, CatCuentasDesc varchar(100))
IF OBJECT_ID('MF_SAT_c_Moneda') IS NULL CREATE TABLE MF_SAT_c_Moneda (IdTipoMoneda int PRIMARY KEY, Clave varchar(5), Descripcion varchar(50), c_Moneda varchar(5), t_TipoCambio varchar(20))
IF NOT EXISTS (SELECT * FROM MF_SAT_c_Moneda WHERE IdTipoMoneda = 1) INSERT INTO MF_SAT_c_Moneda (IdTipoMoneda, Clave, Descripcion, c_Moneda, t_TipoCambio) VALUES (1, 'MXN', 'Peso mexicano', 'MXN', '1')
IF OBJECT_ID('Usuarios_Roles_MF') IS NULL CREATE TABLE Usuarios_Roles_MF (Id_Usr int PRIMARY KEY, Rol varchar(50))
IF OBJECT_ID('To_Verificar_Permiso') IS NULL CREATE TABLE To_Verificar_Permiso (Usuario int PRIMARY KEY, Numero_Solicitante varchar(200))
-- Filtro por proyecto (frmConsultaPaginado) y búsqueda de solicitudes (FrmBuscarSolicitud)
IF OBJECT_ID('PROYECTOS') IS NULL CREATE TABLE PROYECTOS (IDPROYECTO int IDENTITY(1,1) PRIMARY KEY, CODIGO varchar(30), NOMBRE varchar(150), VALIDAR bit DEFAULT 0, tienePresupuesto bit DEFAULT 0, CERRADO bit DEFAULT 0)
IF OBJECT_ID('MF_PROYECTO') IS NULL EXEC('CREATE VIEW MF_PROYECTO AS SELECT CONVERT(varchar(30), IDPROYECTO) AS NUMERO, NOMBRE FROM PROYECTOS')
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'VALIDAR' AND object_id = OBJECT_ID('PROYECTOS')) ALTER TABLE PROYECTOS ADD VALIDAR bit DEFAULT 0
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'tienePresupuesto' AND object_id = OBJECT_ID('PROYECTOS')) ALTER TABLE PROYECTOS ADD tienePresupuesto bit DEFAULT 0
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CERRADO' AND object_id = OBJECT_ID('PROYECTOS')) ALTER TABLE PROYECTOS ADD CERRADO bit DEFAULT 0
IF OBJECT_ID('Documento') IS NULL CREATE TABLE Documento (IDDocumento int IDENTITY(1,1) PRIMARY KEY, IDTipoDoc int, Fecha datetime DEFAULT GETDATE(), IDUsuario int, Comentario varchar(300) DEFAULT '', Total money DEFAULT 0, IDBeneficiario varchar(30))
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDTipoDoc' AND object_id = OBJECT_ID('Documento')) ALTER TABLE Documento ADD IDTipoDoc int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Comentario' AND object_id = OBJECT_ID('Documento')) ALTER TABLE Documento ADD Comentario varchar(300) DEFAULT ''
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Total' AND object_id = OBJECT_ID('Documento')) ALTER TABLE Documento ADD Total money DEFAULT 0
-- Opciones del menú: permisos de las ventanas y configuraciones avanzadas
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IdPermiso' AND object_id = OBJECT_ID('GralPermisoUsuario')) ALTER TABLE GralPermisoUsuario ADD IdPermiso int
IF OBJECT_ID('CatalogoEmpresas') IS NULL CREATE TABLE CatalogoEmpresas (PeriodoBase varchar(4))
IF NOT EXISTS (SELECT * FROM CatalogoEmpresas) INSERT INTO CatalogoEmpresas (PeriodoBase) VALUES (CONVERT(VARCHAR(4), YEAR(GETDATE())))
-- Mis montos (casilla del menú): solicitudes con precio confirmado y órdenes de compra en trámite de los usuarios del departamento
IF OBJECT_ID('tblVista_solicitantes') IS NULL CREATE TABLE tblVista_solicitantes (Con_usuario int PRIMARY KEY, Con_nombreCompleto varchar(150))
IF OBJECT_ID('tblMaestro_obra') IS NULL CREATE TABLE tblMaestro_obra (cod_Obra varchar(20) PRIMARY KEY, Descripcion varchar(150) DEFAULT '')
IF OBJECT_ID('tblPlan_Sistema') IS NULL CREATE TABLE tblPlan_Sistema (Cod_sistema varchar(10) PRIMARY KEY, Descripcion varchar(100) DEFAULT '')
IF OBJECT_ID('M_ADQ_StockAlmC') IS NULL CREATE TABLE M_ADQ_StockAlmC (Id int IDENTITY(1,1) PRIMARY KEY, Con_Obra varchar(20) DEFAULT '', Con_responsable varchar(10))
IF OBJECT_ID('M_ADQ_OrdenCompraC') IS NULL CREATE TABLE M_ADQ_OrdenCompraC (Con_folioOC varchar(20) PRIMARY KEY, Pro_IdProveedor varchar(20), Id_monedas int DEFAULT 1, Id_proyecto int, Id_tipoPago varchar(10), Con_sistemaOrigen varchar(10) DEFAULT '', Con_usuario int, Con_usuarioSC int, Con_estadoPago varchar(10), Con_estado varchar(10) DEFAULT 'TRAM', Con_infoRequerida varchar(5) DEFAULT 'NO', Con_aplicadaEnvioAut bit DEFAULT 0)
IF OBJECT_ID('M_ADQ_OrdenCompraD') IS NULL CREATE TABLE M_ADQ_OrdenCompraD (Id int IDENTITY(1,1) PRIMARY KEY, Con_folioOC varchar(20), Con_surtirOC decimal(18,4) DEFAULT 0)
IF OBJECT_ID('M_ADQ_Requisicion') IS NULL CREATE TABLE M_ADQ_Requisicion (Id int IDENTITY(1,1) PRIMARY KEY, Con_folioOC varchar(20), Con_estado varchar(5) DEFAULT 'A')
IF OBJECT_ID('tblProveedor') IS NULL CREATE TABLE tblProveedor (Pro_IdProveedor varchar(20) PRIMARY KEY, Pro_nombre varchar(150))
IF OBJECT_ID('tblProveedor_detalle') IS NULL CREATE TABLE tblProveedor_detalle (Id int IDENTITY(1,1) PRIMARY KEY, Pro_IdProveedor varchar(20))
IF OBJECT_ID('View_DatosFac') IS NULL CREATE TABLE View_DatosFac (Con_folioOc varchar(20), Pro_idPersona int)
IF OBJECT_ID('tblAdmin_nombreCompletoEmpleado') IS NULL CREATE TABLE tblAdmin_nombreCompletoEmpleado (Id_empleado int PRIMARY KEY, Nombre varchar(150))
IF OBJECT_ID('tblCONT_TipoMoneda') IS NULL CREATE TABLE tblCONT_TipoMoneda (Id_monedas int PRIMARY KEY, Descripcion varchar(50))
IF OBJECT_ID('tblCONT_TipoPagoEstatus') IS NULL CREATE TABLE tblCONT_TipoPagoEstatus (Con_estadoPago varchar(10) PRIMARY KEY, Descripcion varchar(100))
GO
IF OBJECT_ID('dbo.Split') IS NULL EXEC('CREATE FUNCTION dbo.Split(@lista varchar(max), @separador char(1)) RETURNS TABLE AS RETURN (SELECT value FROM STRING_SPLIT(@lista, @separador))')
GO
-- ==== fin [menu] ====

-- ==== Solicitudes [solicitudes] ====
IF NOT EXISTS (SELECT * FROM Global) INSERT INTO Global (RFCEmpresa1) VALUES ('EPR010101AAA')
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
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'nombre' AND object_id = OBJECT_ID('Usuarios')) ALTER TABLE Usuarios ADD nombre varchar(100)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDSupAdmin' AND object_id = OBJECT_ID('Usuarios')) ALTER TABLE Usuarios ADD IDSupAdmin int DEFAULT 0
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Lic_Grupo' AND object_id = OBJECT_ID('Usuarios')) ALTER TABLE Usuarios ADD Lic_Grupo bit DEFAULT 1
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Eliminado' AND object_id = OBJECT_ID('Usuarios')) ALTER TABLE Usuarios ADD Eliminado int DEFAULT 0
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Activo' AND object_id = OBJECT_ID('Usuarios')) ALTER TABLE Usuarios ADD Activo int DEFAULT 1
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Correo' AND object_id = OBJECT_ID('Usuarios')) ALTER TABLE Usuarios ADD Correo varchar(100)
-- Departamentos: los del catálogo (frmDepartamentos), el dado de baja como eliminado; y, por usuario de frmUsuarios, si en la captura
-- de cotizaciones (apartado 46) consulta todos los departamentos (leer) y si consulta (consultar).
IF OBJECT_ID('Departamentos') IS NULL EXEC('CREATE VIEW Departamentos AS SELECT NULL AS idDepartamento, NULL AS nomDepartamento, NULL AS Eliminado, NULL AS Descripcion, NULL AS Encargado, NULL AS Activo, 46 AS IDApartado, idUsuario AS IDUsuario, TodosDepartamentos AS leer, Consulta AS consultar FROM Presupuesto_Usuario '
 + 'UNION ALL SELECT idDepartamento, Nombre_Departamento, CASE WHEN Activo = 0 THEN 1 ELSE 0 END, Nombre_Departamento, NULL, CASE WHEN Activo = 0 THEN 0 ELSE 1 END, NULL, NULL, NULL, NULL FROM Presupuesto_Depto')
-- Departamentos de cada usuario: el suyo y los que le asigna frmUsuarios (UsuariosDeptos); primero el suyo (Seq).
IF OBJECT_ID('Autorizacion_Departamentos') IS NULL EXEC('CREATE VIEW Autorizacion_Departamentos AS SELECT idUsuario AS IdUsuario, idDepartamento AS IdDepartamento, 1 AS Seq FROM Presupuesto_Usuario WHERE idDepartamento IS NOT NULL UNION SELECT Id_Usuario, Id_Departamento, 2 FROM UsuariosDeptos')
IF OBJECT_ID('Lic_AsignarPermisoUsuario') IS NULL EXEC('CREATE VIEW Lic_AsignarPermisoUsuario AS SELECT DISTINCT IdUsuario AS IDUsuario, IdDepartamento AS IDVariableFiltro FROM Autorizacion_Departamentos')
IF OBJECT_ID('Lic_fdm_PermisosUsuario') IS NULL CREATE TABLE Lic_fdm_PermisosUsuario (ID int IDENTITY(1,1) PRIMARY KEY, IDUsuario int, IDVariableFiltro int)
IF OBJECT_ID('nomDepsXUs') IS NULL CREATE TABLE nomDepsXUs (ID int IDENTITY(1,1) PRIMARY KEY, idUsuario int, nomDepartamento varchar(100))
IF NOT EXISTS (SELECT * FROM TIPOS_PRODUCTO WHERE CLAVE = 'D') INSERT INTO TIPOS_PRODUCTO (CLAVE, NOMBRE, ESTATUS) VALUES ('D', 'Descripción libre', 'A')
-- Lo que guarda una solicitud de su departamento (por nombre): su clave, que pide presupuesto y su centro de costos.
IF OBJECT_ID('itdepartamentoPvI') IS NULL EXEC('CREATE VIEW itdepartamentoPvI AS SELECT Nombre_Departamento AS [no.], CONVERT(varchar(100), idDepartamento) AS nombre, 1 AS idperfil, '''' AS CC FROM Presupuesto_Depto')
IF OBJECT_ID('SolM') IS NULL CREATE TABLE SolM (idSolicitud int IDENTITY(1,1) PRIMARY KEY, idDepartamento varchar(100), ITAutorizRequPres varchar(30), FechaSolicitud datetime, idUsuario int, Prioridad varchar(20), ITEstatus varchar(20), CentroCostos varchar(30), ITUsuarioIDAutoriza int, observ1 varchar(max), ITDOC varchar(500), ReqPresupuesto int, idDocCom int, idProyecto int, ClasePresup1 int, ClasePresup2 int, campoi1 varchar(100), campoi2 varchar(100), campoi3 varchar(100), campodatetime datetime, campoext1 float, campoext2 float, campoext3 float, campoext4 float, idCompr int, FechaAutorizacion datetime)
IF OBJECT_ID('Solicitudes') IS NULL CREATE TABLE Solicitudes (idSolicitudDetalle int IDENTITY(1,1) PRIMARY KEY, IDSolicitud int, idArticulo varchar(50), Descripcion varchar(500), Item varchar(100), cantidad float, Unidad varchar(30), CentroCostos varchar(30), nota1 varchar(500), idMov varchar(50), codFamilia varchar(50), Estatus int, Usuario int, referencia int, referencia2 int, observaciones varchar(max), AUTORIZADA bit DEFAULT 0)
-- Quién firma las solicitudes (FrmConfiguracionFirmas) y los usuarios de frmUsuarios con su firma, como los lee FrmFirmaAutoriza.
IF OBJECT_ID('FirmaAutorizacion') IS NULL EXEC('CREATE VIEW FirmaAutorizacion AS SELECT id AS ID, 0 AS IDDocumento, usuarioId AS IDUsuario, 0 AS Firmado FROM sp_DeleteFirmaUsuarioS')
IF OBJECT_ID('tb_USUARIO') IS NULL EXEC('CREATE VIEW tb_USUARIO AS SELECT idUsuario AS IDUsuario, Nombre AS NOMBRE, '''' AS APELLIDO, Usuario AS USUARIO, Firma, Correo AS Email, idDepartamento AS IDDepartamento FROM Presupuesto_Usuario WHERE Activo = 1')
IF OBJECT_ID('tb_SolicitudTemporalEstado') IS NULL CREATE TABLE tb_SolicitudTemporalEstado (ID int IDENTITY(1,1) PRIMARY KEY, IDUsuario int, IDSolicitudTemporal int, Estado int)
IF OBJECT_ID('PRODUCTOS') IS NULL CREATE TABLE PRODUCTOS (CLAVE varchar(30), Producto varchar(30) NULL, Id int NULL, Codigo varchar(30) NULL, Nombre varchar(200) NULL, Tipo varchar(30) NULL, PorcentajeIva decimal(9,2) NULL, Activo bit NULL DEFAULT 1)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CLAVE' AND object_id = OBJECT_ID('PRODUCTOS')) ALTER TABLE PRODUCTOS ADD CLAVE varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'NOMBRE' AND object_id = OBJECT_ID('PRODUCTOS')) ALTER TABLE PRODUCTOS ADD NOMBRE varchar(200)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CLAVE_TIPO_PROD' AND object_id = OBJECT_ID('PRODUCTOS')) ALTER TABLE PRODUCTOS ADD CLAVE_TIPO_PROD varchar(5)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ACTIVO' AND object_id = OBJECT_ID('PRODUCTOS')) ALTER TABLE PRODUCTOS ADD ACTIVO int DEFAULT 1
IF OBJECT_ID('SolicitudesNotificacion') IS NULL CREATE TABLE SolicitudesNotificacion (IDNotificacion int IDENTITY(1,1) PRIMARY KEY, IDSolicitud int, idUsuario int, CorreoElectronicoUsuario varchar(100), Fecha datetime, CorreoElectronico varchar(100), Eliminado int DEFAULT 0)
IF OBJECT_ID('hflujoSolicitud') IS NULL CREATE TABLE hflujoSolicitud (ID int IDENTITY(1,1) PRIMARY KEY, ACEwsDoto int, ACEwsEmail int)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CLAVE_UNI_MED' AND object_id = OBJECT_ID('PRODUCTOS')) ALTER TABLE PRODUCTOS ADD CLAVE_UNI_MED varchar(10)
-- Unidades: las del catálogo (frmAdministracionUM), por su abreviatura.
IF OBJECT_ID('UNIDAD_MEDIDA') IS NULL EXEC('CREATE VIEW UNIDAD_MEDIDA AS SELECT ABREVIATURA AS CLAVE, NOMBRE AS DESCRIPCION FROM UNIDADES WHERE ISNULL(Activo, 1) = 1')
IF OBJECT_ID('UNIDADES_MEDIDA_ADIC') IS NULL CREATE TABLE UNIDADES_MEDIDA_ADIC (ID int IDENTITY(1,1) PRIMARY KEY, CLAVE varchar(30), CLAVE_UNI_ADIC varchar(10))
IF NOT EXISTS (SELECT * FROM ConfiguracionFechaAlmacenes WHERE IdDatosEmpresa = 1) INSERT INTO ConfiguracionFechaAlmacenes (IdDatosEmpresa, Campo1) VALUES (1, '0')
IF OBJECT_ID('Usuario') IS NULL CREATE TABLE Usuario (ID int IDENTITY(1,1) PRIMARY KEY, Nombre varchar(200), IdUsuario int)
IF OBJECT_ID('DocumentoNum') IS NULL CREATE TABLE DocumentoNum (IDDocumentoNum int IDENTITY(1,1) PRIMARY KEY, Clave int)
IF OBJECT_ID('DocumentoDescripcion') IS NULL CREATE TABLE DocumentoDescripcion (IDDocumentoDescripcion int IDENTITY(1,1) PRIMARY KEY, Descripcion varchar(500))
IF OBJECT_ID('tblEmpresas') IS NULL CREATE TABLE tblEmpresas (ID int IDENTITY(1,1) PRIMARY KEY, NombreEmpresa varchar(200))
IF OBJECT_ID('DatosEmpresas') IS NULL CREATE TABLE DatosEmpresas (ID int IDENTITY(1,1) PRIMARY KEY, RFC varchar(20), NombreImpuesto1 varchar(30), NombreImpuesto2 varchar(30), NombreImpuesto3 varchar(30), NombreRetencion1 varchar(30), NombreRetencion2 varchar(30), NombreDescuento1 varchar(30), NombreDescuento2 varchar(30), NombreDescuento3 varchar(30), NombreDescuento4 varchar(30), NombreDescuento5 varchar(30))
IF OBJECT_ID('DireccionesEmpresa') IS NULL CREATE TABLE DireccionesEmpresa (ID int IDENTITY(1,1) PRIMARY KEY, Calle varchar(100), NumExterior varchar(20), Colonia varchar(100), Ciudad varchar(100), Estado varchar(100), CP varchar(10))
IF OBJECT_ID('DocumentoREQ') IS NULL CREATE TABLE DocumentoREQ (ID int IDENTITY(1,1) PRIMARY KEY, IDDocumento int, EsolicitudREF varchar(50))
IF OBJECT_ID('JournalD') IS NULL CREATE TABLE JournalD (ID int IDENTITY(1,1) PRIMARY KEY, IDDocumento int)
IF OBJECT_ID('DocumentoOCA') IS NULL CREATE TABLE DocumentoOCA (IDDocumento int IDENTITY(1,1) PRIMARY KEY, IDSolicitudCompraServicio int)
IF OBJECT_ID('Historial') IS NULL CREATE TABLE Historial (IdHistorial int IDENTITY(1,1) PRIMARY KEY, Idusuario int, IdTipoDocumento int, IdDocumento int, Motivo varchar(max), IdTipoMovimiento int, FechaSistema datetime)
-- Avisos por correo de la firma de solicitudes: servidor de envío, remitente y registro de avisos
IF OBJECT_ID('tConfiguracionCorreos') IS NULL CREATE TABLE tConfiguracionCorreos (SMTPHost varchar(100) NULL, SMTPPort int NULL, userGmail varchar(150) NULL, passGmail varchar(100) NULL, mailEnvio varchar(150) NULL, passEnvio varchar(100) NULL, imgCorreo varchar(260) NULL)
IF OBJECT_ID('vw_EmpresaCorreos') IS NULL EXEC('CREATE VIEW vw_EmpresaCorreos AS SELECT userGmail AS Usuario, SMTPHost, SMTPPort, ''False'' AS SSL, mailEnvio, passEnvio, imgCorreo FROM tConfiguracionCorreos')
IF OBJECT_ID('vw_EmpresaUsuarioTPV') IS NULL EXEC('CREATE VIEW vw_EmpresaUsuarioTPV AS SELECT NOMBRE, APELLIDO, IDUsuario FROM tb_USUARIO')
IF OBJECT_ID('tb_Solicitud') IS NULL CREATE TABLE tb_Solicitud (IDSolicitud int PRIMARY KEY, NotitificadoConCorreo varchar(2))
IF OBJECT_ID('tb_SolicitudTemporal') IS NULL CREATE TABLE tb_SolicitudTemporal (IDSolicitud int PRIMARY KEY, NotitificadoConCorreo varchar(2))
IF OBJECT_ID('tb_SolicitudCampoExtra') IS NULL CREATE TABLE tb_SolicitudCampoExtra (ID int IDENTITY(1,1) PRIMARY KEY, CampoDefinicion1 varchar(50), CampoActiv1 int DEFAULT 0, CampoDefinicion2 varchar(50), CampoActiv2 int DEFAULT 0, CampoDefinicion3 varchar(50), CampoActiv3 int DEFAULT 0, CampoDefinicion4 varchar(50), CampoActiv4 int DEFAULT 0, CampoDefinicion5 varchar(50), CampoActiv5 int DEFAULT 0, CampoDefinicion6 varchar(50), CampoActiv6 int DEFAULT 0, CampoDefinicion7 varchar(50), CampoActiv7 int DEFAULT 0, CampoDefinicion8 varchar(50), CampoActiv8 int DEFAULT 0)
IF OBJECT_ID('SP_InsertarNotificaciones') IS NULL EXEC('CREATE PROCEDURE SP_InsertarNotificaciones @EnviadoPor varchar(100), @TipoSolicitud varchar(200), @p3 varchar(50), @p4 varchar(50), @p5 varchar(50), @p6 varchar(50), @p7 varchar(50), @IDSolicitud varchar(20), @IDUsuario varchar(20), @Fecha varchar(30), @Correo varchar(150), @CorreoSalida varchar(150) AS INSERT INTO SolicitudesNotificacion (IDSolicitud, idUsuario, CorreoElectronicoUsuario, Fecha, CorreoElectronico, Eliminado) VALUES (@IDSolicitud, @IDUsuario, @CorreoSalida, @Fecha, @Correo, 0)')
-- Orden de compra generada directamente de una solicitud
IF OBJECT_ID('MovOrdenCompra') IS NULL CREATE TABLE MovOrdenCompra (ID int PRIMARY KEY, Proveedor varchar(30), Nombre varchar(200), ImporteTotalPesos decimal(18,2), ImporteTotalDolares decimal(18,2), TipoCambio decimal(18,4), IDSolicitudCompra int, Total decimal(18,2), Estatus varchar(20), Fecha datetime, FechaEntrega datetime, Prioridad varchar(20), FechaCancelacion datetime)
IF OBJECT_ID('MovOrdenCompraD') IS NULL CREATE TABLE MovOrdenCompraD (ID int PRIMARY KEY, IDProducto varchar(30), IDUniMed varchar(30), Cantidad float, CostoDolares decimal(18,4), Iva decimal(18,4), PrecioUnitario decimal(18,4), IvaRetPor decimal(18,4), Imp3DBD decimal(18,4), Imp3Por decimal(18,4), IvaRet decimal(18,4), FleteIUnitario decimal(18,4), PrecioNeto decimal(18,4), CostoPesos decimal(18,4), Cancelado int DEFAULT 0, IDOrdenCompra int, Producto varchar(500), IDAlmacen varchar(30), Fecha datetime)
IF OBJECT_ID('Prov') IS NULL EXEC('CREATE VIEW Prov AS SELECT CCODIGOCLIENTE AS ID, CRAZONSOCIAL AS Nombre FROM admClientes')
IF OBJECT_ID('sisArtUni') IS NULL CREATE TABLE sisArtUni (IDArticulo varchar(30) PRIMARY KEY, Unidad varchar(30))
IF OBJECT_ID('PRODUCTO') IS NULL CREATE TABLE PRODUCTO (IdProducto varchar(30), Categoria varchar(30))
IF OBJECT_ID('SOLICITUD_COMPRA_MAST') IS NULL CREATE TABLE SOLICITUD_COMPRA_MAST (IdSolicitudPresupuesto int PRIMARY KEY, Documento varchar(30), AutorizadaPor varchar(30), IdMAFORM int, IDSOLPRES int)
IF OBJECT_ID('CotizacionProveedor') IS NULL CREATE TABLE CotizacionProveedor (idCompra int IDENTITY(1,1) PRIMARY KEY, IdSolicitudPresupuesto int, Documento varchar(30), FechaPedido datetime, CodigoProveedor varchar(30), IdUsuario int, FechaAlta datetime, Observaciones varchar(max), Prioridad varchar(20), FechaEntrega datetime, ImporteMN decimal(18,2), ImporteDLR decimal(18,2), tipomoneda int, tipocambio decimal(18,4))
IF OBJECT_ID('CotizacionProveedor_Det') IS NULL CREATE TABLE CotizacionProveedor_Det (ID int IDENTITY(1,1) PRIMARY KEY, idCompra int, IdProducto varchar(30), Cantidad float, Descripcion varchar(500), CostoPondPeso decimal(18,4), Partida varchar(30), FechaEntrega datetime, Almacen varchar(30), DescuentoPorcentaje1 decimal(18,4), DescuentoPorcentaje2 decimal(18,4), DescuentoPorcentaje3 decimal(18,4), Impuesto1Porcentaje decimal(18,4), Impuesto2Porcentaje decimal(18,4), Impuesto1Importe decimal(18,4), Impuesto2Importe decimal(18,4), DescuentoImporte decimal(18,4), CostoPondDolar decimal(18,4), Categoria varchar(30))
-- Revisión de la solicitud contra el presupuesto del departamento por familia de artículos
IF OBJECT_ID('tr_bancos_presupuesto') IS NULL CREATE TABLE tr_bancos_presupuesto (presupuesto_id int IDENTITY(1,1) PRIMARY KEY, presupuesto_anio int)
IF OBJECT_ID('PRESCTASAUX') IS NULL CREATE TABLE PRESCTASAUX (ID int IDENTITY(1,1) PRIMARY KEY, anio varchar(4), depto int, divi int, idchequeo int, crd_mes_01 float DEFAULT 0, crd_mes_02 float DEFAULT 0, crd_mes_03 float DEFAULT 0, crd_mes_04 float DEFAULT 0, crd_mes_05 float DEFAULT 0, crd_mes_06 float DEFAULT 0, crd_mes_07 float DEFAULT 0, crd_mes_08 float DEFAULT 0, crd_mes_09 float DEFAULT 0, crd_mes_10 float DEFAULT 0, crd_mes_11 float DEFAULT 0, crd_mes_12 float DEFAULT 0)
IF OBJECT_ID('harticuloart') IS NULL CREATE TABLE harticuloart (clave varchar(30) PRIMARY KEY, articulo varchar(30), class varchar(30), idPresupuesto varchar(30), costo float DEFAULT 0, bloqueado int DEFAULT 0)
IF OBJECT_ID('hfamiliaart') IS NULL CREATE TABLE hfamiliaart (cfam varchar(30) PRIMARY KEY, descripcion varchar(100))
IF OBJECT_ID('htratamientopresup') IS NULL CREATE TABLE htratamientopresup (ID int IDENTITY(1,1) PRIMARY KEY, saldospresxfam float, bloqueado int DEFAULT 0, familiaarticulo varchar(30))
IF OBJECT_ID('harticulo') IS NULL CREATE TABLE harticulo (clave varchar(30) PRIMARY KEY, necesidadAnual float DEFAULT 0, veces int DEFAULT 1, articulo varchar(30))
IF OBJECT_ID('getPresupuestoUsado') IS NULL CREATE TABLE getPresupuestoUsado (ID_Mov int IDENTITY(1,1) PRIMARY KEY, id varchar(30), necesaria1 float DEFAULT 0, actual1 float DEFAULT 0, necesaria2 float DEFAULT 0, actual2 float DEFAULT 0, necesaria3 float DEFAULT 0, actual3 float DEFAULT 0, necesaria4 float DEFAULT 0, actual4 float DEFAULT 0, necesaria5 float DEFAULT 0, actual5 float DEFAULT 0, necesaria6 float DEFAULT 0, actual6 float DEFAULT 0, cfam varchar(30), necAnu float DEFAULT 0, anio int, codEstatus varchar(5), idFamilia varchar(30), idDepartamento int)
IF OBJECT_ID('getAprobacionartSolicitudes') IS NULL CREATE TABLE getAprobacionartSolicitudes (aprobado float DEFAULT 0, id varchar(30), idEstatus int, idDepartamento int, anio varchar(10), clasificacion varchar(10), tipo varchar(10), idFamilia varchar(30), Presupuestoart float DEFAULT 0)
IF OBJECT_ID('PresupuestoDepFalPen') IS NULL CREATE TABLE PresupuestoDepFalPen (ID int IDENTITY(1,1) PRIMARY KEY, faltante float, cfg_departamentos_id int, anio int, periodo varchar(10))
IF OBJECT_ID('getPresupuestoDepPARAFaltante') IS NULL CREATE TABLE getPresupuestoDepPARAFaltante (ID int IDENTITY(1,1) PRIMARY KEY, faltante float, codEstatus varchar(5), idFamilia varchar(30), clasificacion varchar(10), presupuesto float, idDepartamento int, anio varchar(4), periodo varchar(10))
-- Partidas importadas de un documento de CONTPAQi Comercial: conceptos de documento con sus columnas de importes
IF OBJECT_ID('CO_ConCom') IS NULL CREATE TABLE CO_ConCom (codigoConcepto varchar(30) PRIMARY KEY, cveDoc varchar(10), aportacion varchar(10) DEFAULT 'NA', razon varchar(10) DEFAULT 'NA', pension varchar(10) DEFAULT 'NA', neto varchar(10) DEFAULT 'NA', descuento varchar(10) DEFAULT 'NA', descuentoA varchar(10) DEFAULT 'NA', descuentoB varchar(10) DEFAULT 'NA', descuentoC varchar(10) DEFAULT 'NA', descuentoD varchar(10) DEFAULT 'NA', noAplica varchar(10) DEFAULT 'NA')
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'nombreCorto' AND object_id = OBJECT_ID('admClientes')) ALTER TABLE admClientes ADD nombreCorto varchar(60)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'nombreUM10' AND object_id = OBJECT_ID('admUnidadesMedidaPeso')) ALTER TABLE admUnidadesMedidaPeso ADD nombreUM10 varchar(60)
-- ==== fin [solicitudes] ====

-- ==== Cotizaciones [cotizaciones] ====
-- Tablas que el menú principal lee al abrirse

-- Envío de cotizaciones (frmCotizar)
IF OBJECT_ID('Parametros3') IS NULL CREATE TABLE Parametros3 (IdParametros3 int IDENTITY(1,1) PRIMARY KEY)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'actManejoPresProy' AND object_id = OBJECT_ID('Parametros3')) ALTER TABLE Parametros3 ADD actManejoPresProy int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'RutaDocSI' AND object_id = OBJECT_ID('Parametros3')) ALTER TABLE Parametros3 ADD RutaDocSI varchar(250)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'RutaDocSICotizar' AND object_id = OBJECT_ID('Parametros3')) ALTER TABLE Parametros3 ADD RutaDocSICotizar varchar(250)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'NumeroProv' AND object_id = OBJECT_ID('Parametros3')) ALTER TABLE Parametros3 ADD NumeroProv int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CotizarConProv' AND object_id = OBJECT_ID('Parametros3')) ALTER TABLE Parametros3 ADD CotizarConProv bit
IF NOT EXISTS (SELECT * FROM Parametros3) INSERT INTO Parametros3 (actManejoPresProy, RutaDocSI, RutaDocSICotizar, NumeroProv, CotizarConProv) VALUES (0, '', '', 5, 1)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Destino' AND object_id = OBJECT_ID('Usuario')) ALTER TABLE Usuario ADD Destino varchar(10)
IF OBJECT_ID('proyecto') IS NULL CREATE TABLE proyecto (IDProyecto int IDENTITY(1,1) PRIMARY KEY, tNumProy varchar(30), Descripcion varchar(150), tFecAlta datetime DEFAULT GETDATE(), tFecFin datetime, Activo int DEFAULT 1)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Activo' AND object_id = OBJECT_ID('proyecto')) ALTER TABLE proyecto ADD Activo int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'NumeroDecimales' AND object_id = OBJECT_ID('Parametros')) ALTER TABLE Parametros ADD NumeroDecimales int
IF OBJECT_ID('tblTableConceptoCompra') IS NULL CREATE TABLE tblTableConceptoCompra (idConcepto int PRIMARY KEY, activo bit)
IF NOT EXISTS (SELECT * FROM tblTableConceptoCompra WHERE idConcepto = 13) INSERT INTO tblTableConceptoCompra (idConcepto, activo) VALUES (13, 1)
-- la solicitud guardada en frmSolicitud (SolM, sus partidas en Solicitudes) tal como la lee el envío: partidas, motivo y campos extras
IF OBJECT_ID('movimientoParcialitardalnenor') IS NULL EXEC('CREATE VIEW movimientoParcialitardalnenor AS SELECT S.idSolicitudDetalle AS iID, S.idSolicitud AS iRequisicion, S.idArticulo AS iArticulo, S.Descripcion AS mDescripcion, S.cantidad AS iCantidad, S.Unidad AS sUnidad, 0 AS iExistencia, '''' AS sHistorial, '''' AS sProveedor, 0 AS iIDUnidad, ISNULL(S.nota1, '''') AS mObservaciones, S.Estatus AS iEstatus, 0 AS iColor, ISNULL(M.ITDOC, '''') AS STPDFRUTAARCHIVO, ISNULL((SELECT MAX(P.Id) FROM PRODUCTOS P WHERE P.Producto = S.idArticulo), 0) AS iIDProducto FROM Solicitudes S INNER JOIN SolM M ON M.idSolicitud = S.idSolicitud')
IF OBJECT_ID('frmCotizar') IS NULL EXEC('CREATE VIEW frmCotizar AS SELECT idSolicitud AS iRequisicion, 0 AS iProveedor, 0 AS iCondicionPago, observ1 AS STMOTIVOCOMPRA, '''' AS STLUGARENTREGA FROM SolM')
IF OBJECT_ID('frmCotizarExtra') IS NULL EXEC('CREATE VIEW frmCotizarExtra AS SELECT campoi1 AS sCampo1, campoi2 AS sCampo2, campoi3 AS sCampo3, campoext1 AS sCampo4, campoext2 AS sCampo5, campoext3 AS sCampo6, campoext4 AS sCampo7, ISNULL(campodatetime, FechaSolicitud) AS sFechaEntrega, idSolicitud AS iID FROM SolM')
IF OBJECT_ID('frmCotizarCamposExtra') IS NULL CREATE TABLE frmCotizarCamposExtra (STitulo varchar(100))
IF OBJECT_ID('ADAMTables') IS NULL EXEC('CREATE VIEW ADAMTables AS SELECT M.idSolicitud AS IDSolicitud, D.nomDepartamento AS Estatus FROM SolM M LEFT JOIN Departamentos D ON D.idDepartamento = M.idDepartamento')
IF OBJECT_ID('tblDatosGenerales') IS NULL CREATE TABLE tblDatosGenerales (configSdk varchar(5))
IF NOT EXISTS (SELECT * FROM tblDatosGenerales) INSERT INTO tblDatosGenerales (configSdk) VALUES ('0')
IF OBJECT_ID('SolicitudesMat') IS NULL CREATE TABLE SolicitudesMat (IDSolicitud int, Estatus varchar(30))
IF OBJECT_ID('tblTableSolicitudes') IS NULL CREATE TABLE tblTableSolicitudes (idSolicitud int PRIMARY KEY, activo int)
IF OBJECT_ID('tblTableCompra') IS NULL CREATE TABLE tblTableCompra (idCompra int IDENTITY(1,1) PRIMARY KEY, idSolicitud int)
IF OBJECT_ID('tblTableSolicitudComentarios') IS NULL CREATE TABLE tblTableSolicitudComentarios (id int IDENTITY(1,1) PRIMARY KEY, idSolicitud int, comentario varchar(max))
IF OBJECT_ID('Cotizaciones') IS NULL CREATE TABLE Cotizaciones (IDCotizacion int, IDSolicitudCot int, Departamento varchar(30), Fecha datetime, CodigoProveedor varchar(30), CodigoUsuario varchar(30), Prioridad varchar(100), Observaciones varchar(max), Estado int, FechaAutorizacion datetime, RutaArchivoSolicitud varchar(250), RutaArchivoCotizado varchar(250), CodigoUnimed varchar(30), Proveedor varchar(100), CodigoUnimed2 varchar(30), Proveedor2 varchar(100), ObsCotizacion1 varchar(250), ObsCotizacion2 varchar(250), ObsCotizacion3 varchar(250), MantenimientoOfertaHasta varchar(100), PlazoEntrega varchar(100), CondicionesPago varchar(100), FechaEntrega datetime, IDProyecto int, Estatus varchar(30))
IF OBJECT_ID('Cotizaciones_det') IS NULL CREATE TABLE Cotizaciones_det (ID_COT_C_DET int IDENTITY(1,1) PRIMARY KEY, IDCotizacion int, CodigoProveedor varchar(30), IDDetSolicitudCot varchar(30), Precio varchar(30), Descripcion varchar(250), IDVersion varchar(30), Unidad varchar(30), Cantidad varchar(30), MonedaCotizacion varchar(30), MonedaCompra varchar(30), TipoCambio varchar(30))
IF OBJECT_ID('Proveedores') IS NULL CREATE TABLE Proveedores (Id int NULL, Codigo varchar(30) NULL, Nombre varchar(200) NULL, Nit varchar(20) NULL, Direccion varchar(250) NULL, Telefono varchar(30) NULL, Correo varchar(150) NULL, Activo bit NULL DEFAULT 1, Ciudad varchar(100) NULL, Estado varchar(100) NULL, Pais varchar(100) NULL, CodigoPostal varchar(10) NULL, Contacto varchar(150) NULL, id_proveedor int IDENTITY(1,1) PRIMARY KEY, IDPROVEED varchar(30), PLAZOPAGO int DEFAULT 0, CodProveedor varchar(30))
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Departamento' AND object_id = OBJECT_ID('Proveedores')) ALTER TABLE Proveedores ADD Departamento varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CodigoUnimed' AND object_id = OBJECT_ID('Proveedores')) ALTER TABLE Proveedores ADD CodigoUnimed varchar(30)
IF OBJECT_ID('Observaciones') IS NULL CREATE TABLE Observaciones (Id int IDENTITY(1,1) PRIMARY KEY, Tabla varchar(30), Observaciones varchar(max), FechaLocal datetime, IDDoc int)
IF OBJECT_ID('Unidades') IS NULL CREATE TABLE Unidades (UnidadCodigo varchar(30), UnidadMedida varchar(60), IDUNIDAD int NOT NULL PRIMARY KEY, NOMBRE varchar(60) NULL, ABREVIATURA varchar(10) NULL, IDUNIDADPAQ int NULL, Activo bit NULL DEFAULT 1)
-- la cuenta de correo de cada usuario con que el envío manda la cotización al proveedor y el logo de su PDF: la configuración de correo de la empresa
IF OBJECT_ID('UsuariosArchivos') IS NULL EXEC('CREATE VIEW UsuariosArchivos AS SELECT U.IDUsuario AS CodigoUsuario, T.SMTPHost AS Servidor, T.SMTPPort AS Puerto, ''False'' AS SSL, T.mailEnvio AS Correo, T.passEnvio AS Contrasena, ISNULL(T.imgCorreo, '''') AS Ruta, 1 AS ConfiguracionCorreo FROM tConfiguracionCorreos T CROSS JOIN Usuarios U')
-- la solicitud como la imprimen el envío y el surtido desde almacén (por su número), y el correo de quien la pidió, que el correo
-- al proveedor lee por el número de la cotización
IF OBJECT_ID('SolicitudCot') IS NULL EXEC('CREATE VIEW SolicitudCot AS SELECT K.Id AS IDSolicitudCot, 0 AS IDEncabezado, (SELECT MAX(U.Correo) FROM Cotizaciones C INNER JOIN SolM S ON S.idSolicitud = C.IDSolicitudCot INNER JOIN Usuarios U ON U.IDUsuario = S.idUsuario WHERE C.IDCotizacion = K.Id) AS CorreoUsuario, M.FechaSolicitud AS Fecha, M.observ1 AS Observaciones, M.idUsuario AS CodigoUsuario, M.Prioridad, M.observ1 AS MotivoCompra, M.idProyecto AS IDProyecto, M.idUsuario AS UsuarioGenero FROM (SELECT idSolicitud AS Id FROM SolM UNION SELECT IDCotizacion FROM Cotizaciones) K LEFT JOIN SolM M ON M.idSolicitud = K.Id')
IF OBJECT_ID('Vendedores') IS NULL EXEC('CREATE VIEW Vendedores AS SELECT IDUsuario AS IDVendedor, nombre AS MostrarNombre, '''' AS RutaFoto FROM Usuarios')
IF OBJECT_ID('Sys_GlobalConfigFormatos') IS NULL CREATE TABLE Sys_GlobalConfigFormatos (IDEncabezado int, IDFormatoReporte int)
IF OBJECT_ID('ReporteEncabezado') IS NULL CREATE TABLE ReporteEncabezado (IDEncabezado int, CodigoUsuario int, Descripcion varchar(250))
IF OBJECT_ID('UsuariosArchivosNotifiaciones') IS NULL CREATE TABLE UsuariosArchivosNotifiaciones (CorreoElectronico varchar(100))
IF OBJECT_ID('Notificaciones') IS NULL CREATE TABLE Notificaciones (Id int IDENTITY(1,1) PRIMARY KEY, TipoDocumento int, Cuerpo varchar(max), IDDocumento int, IDUsuario int, FechaRegistro datetime, CorreoElectronico varchar(100), CorreoElectronicoSalida varchar(100), IDNotificacion int, titulo varchar(100), descripcion varchar(500), IDTipoDocumentoNotificacion int, statusEnviado varchar(5), statusRecibido varchar(5), statusLeido varchar(5), estatusProceso varchar(5), IDSolicitudNotificacion varchar(20), IDUsuarioNotificacion varchar(20), FechaAlta datetime, emailDestino varchar(200), copiaCorreo varchar(200))
-- Existencias y surtido desde almacén (FrmExistencias)
IF OBJECT_ID('FAC_Productos') IS NULL CREATE TABLE FAC_Productos (Codigo varchar(30) PRIMARY KEY, Nombre varchar(100), Descripcion varchar(250), IdTipo int, CantidadInicial float, Gramaje float, PesoPergamino float)
IF OBJECT_ID('FAC_ProductosGrupo') IS NULL CREATE TABLE FAC_ProductosGrupo (IdProductoGrupo int PRIMARY KEY, Nombre varchar(100))
IF OBJECT_ID('FAC_CotProductoKardex') IS NULL CREATE TABLE FAC_CotProductoKardex (Id int IDENTITY(1,1) PRIMARY KEY, CodigoProducto varchar(30), Cantidad float, TipoMovimiento int)
IF OBJECT_ID('FAC_Ventas') IS NULL CREATE TABLE FAC_Ventas (Id int IDENTITY(1,1) PRIMARY KEY, CodigoProducto varchar(30), RealCantidad float, AnioVenta int, Control int)
IF OBJECT_ID('FAC_CotSolicitudCot') IS NULL CREATE TABLE FAC_CotSolicitudCot (IdCotSolicitudCot int PRIMARY KEY, CotTipo varchar(30))
IF OBJECT_ID('FAC_CotOrdenRetiroAlmacen') IS NULL CREATE TABLE FAC_CotOrdenRetiroAlmacen (IdCotOrdenRetiroAlmacen int IDENTITY(1,1) PRIMARY KEY, IdCotSolicitudCot int)
IF OBJECT_ID('FAC_CotOrdenRetiroAlmaceDetalle') IS NULL CREATE TABLE FAC_CotOrdenRetiroAlmaceDetalle (Id int IDENTITY(1,1) PRIMARY KEY, IdCotOrdenRetiroAlmacen int, Codigo varchar(30), CodigoProducto varchar(30), RetDetCodigoInterno varchar(30), Nombre varchar(100), Descripcion varchar(250), CantidadFinal float, RetDetCantidadConsumoInterno float, Gramaje float, PesoPergamino float)
-- Eliminar cotizaciones (frmEliminarSolicitudes)
IF NOT EXISTS (SELECT * FROM ConfiguracionFechaAlmacenes WHERE IdDatosEmpresa = 1) INSERT INTO ConfiguracionFechaAlmacenes (IdDatosEmpresa, Campo1) VALUES (1, '0')
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDTipoDoc' AND object_id = OBJECT_ID('Documento')) ALTER TABLE Documento ADD IDTipoDoc int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDUsuario' AND object_id = OBJECT_ID('Documento')) ALTER TABLE Documento ADD IDUsuario int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Fecha' AND object_id = OBJECT_ID('Documento')) ALTER TABLE Documento ADD Fecha datetime
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDBeneficiario' AND object_id = OBJECT_ID('Documento')) ALTER TABLE Documento ADD IDBeneficiario varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Comentario' AND object_id = OBJECT_ID('Documento')) ALTER TABLE Documento ADD Comentario varchar(250)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Total' AND object_id = OBJECT_ID('Documento')) ALTER TABLE Documento ADD Total float
IF OBJECT_ID('DocumentoCOT') IS NULL CREATE TABLE DocumentoCOT (IDDocumento int)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'EsCotizREF' AND object_id = OBJECT_ID('DocumentoCOT')) ALTER TABLE DocumentoCOT ADD EsCotizREF int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'EsEntregado' AND object_id = OBJECT_ID('DocumentoCOT')) ALTER TABLE DocumentoCOT ADD EsEntregado int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDCotizacion' AND object_id = OBJECT_ID('DocumentoCOT')) ALTER TABLE DocumentoCOT ADD IDCotizacion int
-- la cotización asociada a la orden de compra que se generó de ella
IF OBJECT_ID('AsociacionRec') IS NULL EXEC('CREATE VIEW AsociacionRec AS SELECT IDCotizacion AS DocOrigen, IDOrdenCompra AS DocDestino FROM OrdenesCompra')
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDSolicitudCompraServicio' AND object_id = OBJECT_ID('DocumentoOCA')) ALTER TABLE DocumentoOCA ADD IDSolicitudCompraServicio int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'EsSolicitudOrden' AND object_id = OBJECT_ID('DocumentoOCA')) ALTER TABLE DocumentoOCA ADD EsSolicitudOrden varchar(1)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ReferenciaOC' AND object_id = OBJECT_ID('DocumentoOCA')) ALTER TABLE DocumentoOCA ADD ReferenciaOC varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'RefSolicitud' AND object_id = OBJECT_ID('DocumentoOCA')) ALTER TABLE DocumentoOCA ADD RefSolicitud varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'NumRecepcionBien' AND object_id = OBJECT_ID('DocumentoOCA')) ALTER TABLE DocumentoOCA ADD NumRecepcionBien varchar(30)
-- las cotizaciones enviadas (Cotizaciones y sus partidas) por solicitud y proveedor, y los proveedores que ya cotizaron cada artículo
IF OBJECT_ID('tblTableCotizacion') IS NULL EXEC('CREATE VIEW tblTableCotizacion AS SELECT IDCotizacion AS idCotizacion, IDSolicitudCot AS idSolicitud, CodigoProveedor AS idProveedor FROM Cotizaciones')
IF OBJECT_ID('vwImportCatProv') IS NULL EXEC('CREATE VIEW vwImportCatProv AS SELECT DISTINCT P.iCodigoProveedor AS idProveedor, d.CodigoProveedor AS Código, P.STRAZONSOCIAL01 AS Proveedor, CONVERT(varchar(30), d.IDCotizacion) AS Documentos, d.IDVersion AS Solicitudes FROM Cotizaciones_det d LEFT JOIN admCatalogoProveedores P ON P.STCODIGO01 = d.CodigoProveedor')
-- Captura de cotizaciones (frmCapturaCotizacion)
IF OBJECT_ID('CONCEPTOS') IS NULL CREATE TABLE CONCEPTOS (CIDCONCEPTO varchar(10) PRIMARY KEY, CCODIGOCONCEPTO varchar(30), CNOMBRECONCEPTO varchar(100), CIDCONCEPTODOCUMENTO int)
IF NOT EXISTS (SELECT * FROM CONCEPTOS WHERE CIDCONCEPTO = '13') INSERT INTO CONCEPTOS VALUES ('13', '13', 'Orden de compra', 13)
IF OBJECT_ID('PRES_CONFCONCEPTOS_COTIZACIONES') IS NULL CREATE TABLE PRES_CONFCONCEPTOS_COTIZACIONES (ID int PRIMARY KEY, CONCEPTO int)
IF NOT EXISTS (SELECT * FROM PRES_CONFCONCEPTOS_COTIZACIONES) INSERT INTO PRES_CONFCONCEPTOS_COTIZACIONES VALUES (1, 13)
IF OBJECT_ID('PRES_CONFIGURACION') IS NULL CREATE TABLE PRES_CONFIGURACION (Activo int, ManejaPresupProy int, CaracProdInt int, PermitirIgnorarPresProy int, PTipoPres varchar(10))
IF NOT EXISTS (SELECT * FROM PRES_CONFIGURACION) INSERT INTO PRES_CONFIGURACION VALUES (0, 0, 1, 1, '1')
IF OBJECT_ID('SISTEMA_CONFIGURACION_GENERAL') IS NULL CREATE TABLE SISTEMA_CONFIGURACION_GENERAL (DecimalesTC int)
IF NOT EXISTS (SELECT * FROM SISTEMA_CONFIGURACION_GENERAL) INSERT INTO SISTEMA_CONFIGURACION_GENERAL VALUES (2)
IF OBJECT_ID('PRES_CAMPOSCONSULTAS') IS NULL CREATE TABLE PRES_CAMPOSCONSULTAS (CUR_ObjID varchar(100), CS_Nombre varchar(100), IDModulo int)
IF OBJECT_ID('RETENCIONES_DESCUENTOS') IS NULL CREATE TABLE RETENCIONES_DESCUENTOS (ID int PRIMARY KEY, NombreIR_D varchar(30))
IF NOT EXISTS (SELECT * FROM RETENCIONES_DESCUENTOS) INSERT INTO RETENCIONES_DESCUENTOS VALUES (1, 'IVA'), (2, 'IEPS'), (3, 'Impuesto 3'), (4, 'Ret. ISR'), (5, 'Ret. IVA'), (6, 'Descuento 1'), (7, 'Descuento 2'), (8, 'Descuento 3'), (9, 'Descuento 4'), (10, 'Descuento 5')
IF OBJECT_ID('USUARIOS_DEPTOS') IS NULL CREATE TABLE USUARIOS_DEPTOS (IDUsuario int, IDDepartamento int, Principal int, Active int)
IF OBJECT_ID('Cat_Notificaciones') IS NULL CREATE TABLE Cat_Notificaciones (IDApartado int, IDUsuario int, permitirVisto bit)
IF OBJECT_ID('cotizacion_configuracion') IS NULL CREATE TABLE cotizacion_configuracion (rutaDocSolicitud varchar(250), rutaDocCotizacion varchar(250), idTipoRequisicion int, empresa varchar(100))
IF NOT EXISTS (SELECT * FROM cotizacion_configuracion) INSERT INTO cotizacion_configuracion (rutaDocSolicitud, rutaDocCotizacion) VALUES ('', '')
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'idUsuario' AND object_id = OBJECT_ID('Usuario')) ALTER TABLE Usuario ADD idUsuario int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'idTipoUsuario' AND object_id = OBJECT_ID('Usuario')) ALTER TABLE Usuario ADD idTipoUsuario int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CaptCompras' AND object_id = OBJECT_ID('Usuario')) ALTER TABLE Usuario ADD CaptCompras int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'usuarioPadre' AND object_id = OBJECT_ID('Usuario')) ALTER TABLE Usuario ADD usuarioPadre int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDCLIENTE' AND object_id = OBJECT_ID('Usuario')) ALTER TABLE Usuario ADD IDCLIENTE int
IF OBJECT_ID('Departamento') IS NULL CREATE TABLE Departamento (IDDepartamento int NOT NULL PRIMARY KEY)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Nombre' AND object_id = OBJECT_ID('Departamento')) ALTER TABLE Departamento ADD Nombre varchar(100)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'idUsuario' AND object_id = OBJECT_ID('Departamento')) ALTER TABLE Departamento ADD idUsuario int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDCLIENTE' AND object_id = OBJECT_ID('Departamento')) ALTER TABLE Departamento ADD IDCLIENTE int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDORDENCOMPRA' AND object_id = OBJECT_ID('Departamento')) ALTER TABLE Departamento ADD IDORDENCOMPRA int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'TIPOORDENCOMPRA' AND object_id = OBJECT_ID('Departamento')) ALTER TABLE Departamento ADD TIPOORDENCOMPRA int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDTIPOORDEN' AND object_id = OBJECT_ID('Departamento')) ALTER TABLE Departamento ADD IDTIPOORDEN int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ESTATUS' AND object_id = OBJECT_ID('Departamento')) ALTER TABLE Departamento ADD ESTATUS varchar(10)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDRESPONSABLE' AND object_id = OBJECT_ID('Departamento')) ALTER TABLE Departamento ADD IDRESPONSABLE int
IF OBJECT_ID('PROVEEDOR') IS NULL CREATE TABLE PROVEEDOR (ID_PROVEEDOR int IDENTITY(1,1) PRIMARY KEY, idProveedor int, Nombre varchar(150), IDCLIENTE int, IDORDENCOMPRA int, TIPOORDENCOMPRA int, IDTIPOORDEN int, CREDITO varchar(100))
IF OBJECT_ID('CREDITOS') IS NULL CREATE TABLE CREDITOS (DESCRIPCION varchar(100), CREDITO_CXP varchar(30))
IF OBJECT_ID('PARAM_GRAL') IS NULL CREATE TABLE PARAM_GRAL (TEXTO_DE_PARAMETRO varchar(100))
IF OBJECT_ID('PARAM_CONTAB') IS NULL CREATE TABLE PARAM_CONTAB (MANEJO_PRES_PROY int)
IF OBJECT_ID('ALMACEN') IS NULL CREATE TABLE ALMACEN (IDALMACEN int IDENTITY(1,1) NOT NULL PRIMARY KEY, INFORMACION varchar(100))
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CLAVE' AND object_id = OBJECT_ID('ALMACEN')) ALTER TABLE ALMACEN ADD CLAVE varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'NOMBRE' AND object_id = OBJECT_ID('ALMACEN')) ALTER TABLE ALMACEN ADD NOMBRE varchar(100)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ESTATUS' AND object_id = OBJECT_ID('ALMACEN')) ALTER TABLE ALMACEN ADD ESTATUS int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Status' AND object_id = OBJECT_ID('ALMACEN')) ALTER TABLE ALMACEN ADD Status int
IF NOT EXISTS (SELECT * FROM ALMACEN WHERE CLAVE = 'ALM1') INSERT INTO ALMACEN (INFORMACION, CLAVE, NOMBRE, ESTATUS, Status) VALUES ('Almacén general', 'ALM1', 'Almacén general', 1, 1)
IF OBJECT_ID('Configuracion') IS NULL CREATE TABLE Configuracion (PresupuestoActivo int, CAMPO1_TAB_ENT varchar(50) NULL)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'valorInt' AND object_id = OBJECT_ID('Configuracion')) ALTER TABLE Configuracion ADD valorInt bit
IF OBJECT_ID('Documento_Compra') IS NULL CREATE TABLE Documento_Compra (Cdocumento_Compra varchar(30), Estatus varchar(5), TipoDocumento int)
-- artículos inactivos: los que la ventana de productos desactiva
IF OBJECT_ID('PRODUCTOS_INACTIVOS') IS NULL EXEC('CREATE VIEW PRODUCTOS_INACTIVOS AS SELECT COALESCE(CLAVE, Producto) AS CCODIGOPRODUCTO FROM PRODUCTOS WHERE Activo = 0')
-- precios con que ya se compró: las partidas de las cotizaciones de las que se generó orden de compra, por proveedor y moneda
IF OBJECT_ID('ordencomprapartidas') IS NULL EXEC('CREATE VIEW ordencomprapartidas AS SELECT D.IDVersion AS codigoProducto, CASE WHEN ISNULL(C.ID_MONEDA, 0) <> 0 THEN D.IMPORTE ELSE D.COSTO_UNITARIO END AS ValorUnitario, O.CodProveedor AS cveProv, CASE WHEN ISNULL(C.ID_MONEDA, 0) <> 0 THEN ''D'' ELSE ''P'' END AS TipoMoneda FROM OrdenesCompra O INNER JOIN Cotizaciones C ON C.IDCotizacion = O.IDCotizacion AND C.CodigoProveedor = O.CodProveedor INNER JOIN Cotizaciones_det D ON D.IDCotizacion = C.IDCotizacion AND D.CodigoProveedor = C.CodigoProveedor')
IF OBJECT_ID('TC') IS NULL CREATE TABLE TC (Fecha datetime, TC float)
-- lo que guarda la captura de la cotización, en la cotización enviada y sus partidas
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ID_MONEDA' AND object_id = OBJECT_ID('Cotizaciones')) ALTER TABLE Cotizaciones ADD ID_MONEDA bit
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'TIPO_CAMBIO' AND object_id = OBJECT_ID('Cotizaciones')) ALTER TABLE Cotizaciones ADD TIPO_CAMBIO float
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'StatusEnv' AND object_id = OBJECT_ID('Cotizaciones')) ALTER TABLE Cotizaciones ADD StatusEnv int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CANTIDAD_OFERTADA' AND object_id = OBJECT_ID('Cotizaciones_det')) ALTER TABLE Cotizaciones_det ADD CANTIDAD_OFERTADA float
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'COSTO_UNITARIO' AND object_id = OBJECT_ID('Cotizaciones_det')) ALTER TABLE Cotizaciones_det ADD COSTO_UNITARIO float
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IVA' AND object_id = OBJECT_ID('Cotizaciones_det')) ALTER TABLE Cotizaciones_det ADD IVA float
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IMPORTE' AND object_id = OBJECT_ID('Cotizaciones')) ALTER TABLE Cotizaciones ADD IMPORTE float
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IM_MO' AND object_id = OBJECT_ID('Cotizaciones')) ALTER TABLE Cotizaciones ADD IM_MO float
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CONCEPTO' AND object_id = OBJECT_ID('Cotizaciones')) ALTER TABLE Cotizaciones ADD CONCEPTO varchar(10)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'FECHA' AND object_id = OBJECT_ID('Cotizaciones')) ALTER TABLE Cotizaciones ADD FECHA datetime
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ARCH_DIRECT' AND object_id = OBJECT_ID('Cotizaciones')) ALTER TABLE Cotizaciones ADD ARCH_DIRECT varchar(250)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'REFFACTOR' AND object_id = OBJECT_ID('Cotizaciones')) ALTER TABLE Cotizaciones ADD REFFACTOR varchar(100)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'NOTAS' AND object_id = OBJECT_ID('Cotizaciones')) ALTER TABLE Cotizaciones ADD NOTAS varchar(max)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'STATUS' AND object_id = OBJECT_ID('Cotizaciones')) ALTER TABLE Cotizaciones ADD STATUS varchar(5)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'BITACOR' AND object_id = OBJECT_ID('Cotizaciones')) ALTER TABLE Cotizaciones ADD BITACOR int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'EXTRA1' AND object_id = OBJECT_ID('Cotizaciones')) ALTER TABLE Cotizaciones ADD EXTRA1 varchar(100)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'EXTRA2' AND object_id = OBJECT_ID('Cotizaciones')) ALTER TABLE Cotizaciones ADD EXTRA2 varchar(100)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'EXTRA3' AND object_id = OBJECT_ID('Cotizaciones')) ALTER TABLE Cotizaciones ADD EXTRA3 varchar(100)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'EXTRA4' AND object_id = OBJECT_ID('Cotizaciones')) ALTER TABLE Cotizaciones ADD EXTRA4 varchar(100)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'EXTRA5' AND object_id = OBJECT_ID('Cotizaciones')) ALTER TABLE Cotizaciones ADD EXTRA5 varchar(100)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'EXTRA6' AND object_id = OBJECT_ID('Cotizaciones')) ALTER TABLE Cotizaciones ADD EXTRA6 varchar(100)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'EXTRA7' AND object_id = OBJECT_ID('Cotizaciones')) ALTER TABLE Cotizaciones ADD EXTRA7 varchar(100)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'EXTRA8' AND object_id = OBJECT_ID('Cotizaciones')) ALTER TABLE Cotizaciones ADD EXTRA8 datetime
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'FEC_ENT' AND object_id = OBJECT_ID('Cotizaciones')) ALTER TABLE Cotizaciones ADD FEC_ENT datetime
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'AFE_CONTA' AND object_id = OBJECT_ID('Cotizaciones')) ALTER TABLE Cotizaciones ADD AFE_CONTA int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IMPORTE' AND object_id = OBJECT_ID('Cotizaciones_det')) ALTER TABLE Cotizaciones_det ADD IMPORTE float
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'FEC_ENT' AND object_id = OBJECT_ID('Cotizaciones_det')) ALTER TABLE Cotizaciones_det ADD FEC_ENT datetime
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CVE' AND object_id = OBJECT_ID('Cotizaciones_det')) ALTER TABLE Cotizaciones_det ADD CVE varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'NOTAS' AND object_id = OBJECT_ID('Cotizaciones_det')) ALTER TABLE Cotizaciones_det ADD NOTAS varchar(max)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IEPS' AND object_id = OBJECT_ID('Cotizaciones_det')) ALTER TABLE Cotizaciones_det ADD IEPS float
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IVARET' AND object_id = OBJECT_ID('Cotizaciones_det')) ALTER TABLE Cotizaciones_det ADD IVARET float
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IVARET_M' AND object_id = OBJECT_ID('Cotizaciones_det')) ALTER TABLE Cotizaciones_det ADD IVARET_M float
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IVA_M' AND object_id = OBJECT_ID('Cotizaciones_det')) ALTER TABLE Cotizaciones_det ADD IVA_M float
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IEPS_M' AND object_id = OBJECT_ID('Cotizaciones_det')) ALTER TABLE Cotizaciones_det ADD IEPS_M float
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'RETEN' AND object_id = OBJECT_ID('Cotizaciones_det')) ALTER TABLE Cotizaciones_det ADD RETEN float
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'RETEN_M' AND object_id = OBJECT_ID('Cotizaciones_det')) ALTER TABLE Cotizaciones_det ADD RETEN_M float
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ISR' AND object_id = OBJECT_ID('Cotizaciones_det')) ALTER TABLE Cotizaciones_det ADD ISR float
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ISR_M' AND object_id = OBJECT_ID('Cotizaciones_det')) ALTER TABLE Cotizaciones_det ADD ISR_M float
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IVA_FLETE' AND object_id = OBJECT_ID('Cotizaciones_det')) ALTER TABLE Cotizaciones_det ADD IVA_FLETE float
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IVA_FLETE_M' AND object_id = OBJECT_ID('Cotizaciones_det')) ALTER TABLE Cotizaciones_det ADD IVA_FLETE_M float
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'DF' AND object_id = OBJECT_ID('Cotizaciones_det')) ALTER TABLE Cotizaciones_det ADD DF float
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'DF_M' AND object_id = OBJECT_ID('Cotizaciones_det')) ALTER TABLE Cotizaciones_det ADD DF_M float
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'FL' AND object_id = OBJECT_ID('Cotizaciones_det')) ALTER TABLE Cotizaciones_det ADD FL float
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'FL_M' AND object_id = OBJECT_ID('Cotizaciones_det')) ALTER TABLE Cotizaciones_det ADD FL_M float
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'OT' AND object_id = OBJECT_ID('Cotizaciones_det')) ALTER TABLE Cotizaciones_det ADD OT float
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'OT_M' AND object_id = OBJECT_ID('Cotizaciones_det')) ALTER TABLE Cotizaciones_det ADD OT_M float
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'X' AND object_id = OBJECT_ID('Cotizaciones_det')) ALTER TABLE Cotizaciones_det ADD X float
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'X_M' AND object_id = OBJECT_ID('Cotizaciones_det')) ALTER TABLE Cotizaciones_det ADD X_M float
-- la captura lee la cotización enviada (con la solicitud, su departamento y quién la pidió; sus notas o, sin ellas, la observación
-- de la solicitud) y sus partidas bajo sus nombres
IF OBJECT_ID('ORDENCOMPRA_Cliente') IS NULL EXEC('CREATE VIEW ORDENCOMPRA_Cliente AS SELECT C.IDCotizacion AS IDORDEN, C.IDSolicitudCot AS NUMERO, 1 AS IDCLIENTE, C.Fecha AS FECHA, ISNULL(C.REFFACTOR, '''') AS REFERENCIA, COALESCE(NULLIF(C.NOTAS, ''''), M.observ1, '''') AS CONCEPTOORDEN, M.FechaSolicitud AS FECHASOLICITUD, ISNULL(C.IMPORTE, 0) AS IMPORTE, CASE WHEN ISNULL(C.ID_MONEDA, 0) <> 0 THEN ''dolares'' ELSE ''pesos'' END AS MONEDA, ISNULL(C.RutaArchivoSolicitud, '''') AS DOCSOLICITUD, ISNULL(C.RutaArchivoCotizado, '''') AS DOCCOTIZACION, ISNULL(C.IDProyecto, 0) AS IDPROYECTO, '''' AS CODPROYECTO, CASE C.StatusEnv WHEN 3 THEN ''POR APROBAR'' WHEN 4 THEN ''APROBADO'' WHEN 7 THEN ''NO APROBADO'' ELSE '''' END AS MENSAJE, '''' AS NOMPROYECTO, ''False'' AS PRESCANCELADO, C.IDCotizacion AS IDORDENCOMPRA, 1 AS TIPOORDENCOMPRA, 1 AS IDTIPOORDEN, M.idDepartamento AS IDDEPARTAMENTO, C.CodigoProveedor AS IDPROVEEDOR, M.idUsuario AS solicitante, ''OC'' AS Estatus, NULL AS idPresupuesto, NULL AS idLista FROM Cotizaciones C INNER JOIN SolM M ON M.idSolicitud = C.IDSolicitudCot')
IF OBJECT_ID('ORDENCOMPRA_Requisicion') IS NULL EXEC('CREATE VIEW ORDENCOMPRA_Requisicion AS SELECT 1 AS IDCLIENTE, IDCotizacion AS IDORDENCOMPRA, 1 AS TIPOORDENCOMPRA, 1 AS IDTIPOORDEN, IDSolicitudCot AS IDREQUISICION FROM Cotizaciones')
IF OBJECT_ID('REQUISICION_Cliente') IS NULL EXEC('CREATE VIEW REQUISICION_Cliente AS SELECT 1 AS IDCLIENTE, idSolicitud AS IDREQUISICION FROM SolM')
IF OBJECT_ID('COTIZACION_C') IS NULL EXEC('CREATE VIEW COTIZACION_C AS SELECT C.IDCotizacion AS ID_COT_C, ISNULL((SELECT MAX(O.IDOrdenCompra) FROM OrdenesCompra O WHERE O.IDCotizacion = C.IDCotizacion), 0) AS ID_OC_CREADA, 0 AS ID_CLASIFICACION_PRES, M.idDepartamento AS ID_DEPARTAMENTO, C.REFFACTOR AS REFERENCIA, ISNULL(C.EXTRA1, C.Proveedor2) AS CAMPO_EXT_1, ISNULL(C.EXTRA2, C.ObsCotizacion1) AS CAMPO_EXT_2, ISNULL(C.EXTRA3, C.ObsCotizacion2) AS CAMPO_EXT_3, ISNULL(C.EXTRA4, C.ObsCotizacion3) AS CAMPO_EXT_4, ISNULL(C.EXTRA5, C.MantenimientoOfertaHasta) AS CAMPO_EXT_5, ISNULL(C.EXTRA6, C.PlazoEntrega) AS CAMPO_EXT_6, CAST(NULL AS datetime) AS CAMPO_EXT_7, ISNULL(C.EXTRA8, C.FechaEntrega) AS CAMPO_EXT_8, ISNULL(C.FEC_ENT, C.FechaEntrega) AS FECHA_ENTREGA, C.ID_MONEDA, C.TIPO_CAMBIO, C.IMPORTE, C.IM_MO, C.CONCEPTO, C.NOTAS FROM Cotizaciones C LEFT JOIN SolM M ON M.idSolicitud = C.IDSolicitudCot')
IF OBJECT_ID('COTIZACION_C_DET') IS NULL EXEC('CREATE VIEW COTIZACION_C_DET AS SELECT D.ID_COT_C_DET, D.IDCotizacion AS ID_COT_C, D.IDDetSolicitudCot AS SOL_COMP_NO, D.IDVersion AS ID_PRODUCTO, D.Cantidad AS CANTIDAD_SOLICITADA, ISNULL(D.FEC_ENT, C.FechaEntrega) AS FECHA_ENTREGA_SOLICITADA, ISNULL(D.CANTIDAD_OFERTADA, D.Cantidad) AS CANTIDAD_OFERTADA, '''' AS CONDICION, '''' AS CLAVE_SAT, ISNULL(D.COSTO_UNITARIO, 0) AS COSTO_UNITARIO, D.IMPORTE, ISNULL(D.IVA, 0) AS ID_IVA, ISNULL(D.IEPS, 0) AS IVA, D.CVE AS ID_ALMACEN, ISNULL(D.NOTAS, '''') AS OBSERVACIONES, 0 AS VISTO, D.FEC_ENT FROM Cotizaciones_det D INNER JOIN Cotizaciones C ON C.IDCotizacion = D.IDCotizacion AND C.CodigoProveedor = D.CodigoProveedor')
IF OBJECT_ID('SO_MarcadoCotizaciones') IS NULL CREATE TABLE SO_MarcadoCotizaciones (IDMarCot int PRIMARY KEY, IDDocumento int, IDEmpleado int, Visto int, Fecha datetime)
IF OBJECT_ID('clsCotizacion') IS NULL CREATE TABLE clsCotizacion (NCotizacionID int, NTipoPartidaID int, IdCliente int, IdOperacion int, Fecha datetime, UsuarioID int, FechaAlta datetime, Hora varchar(10))
IF OBJECT_ID('mtoTipoPartida') IS NULL CREATE TABLE mtoTipoPartida (NTipoPartidaID int, Descripcion varchar(100))
IF OBJECT_ID('mtoClientes') IS NULL CREATE TABLE mtoClientes (IdCliente int, NombreClienteID varchar(100))
IF OBJECT_ID('clsCotizacionRemisionOrden') IS NULL CREATE TABLE clsCotizacionRemisionOrden (IdOperacion int, TipoFolio varchar(5), clave varchar(30), secuencia varchar(30))
IF OBJECT_ID('cotizacion') IS NULL CREATE TABLE cotizacion (IDCOTIZA int IDENTITY(1,1) PRIMARY KEY, DOCUMENTO varchar(30), SERIE varchar(10) DEFAULT '', FEC_COT datetime DEFAULT GETDATE(), IDPROVEED varchar(30) DEFAULT '', REFCOMPRA int DEFAULT 0, IDSOLIC int, CODFAM_G2 varchar(30) DEFAULT '', CODFAM_O varchar(30) DEFAULT '', NOMBRE varchar(150) DEFAULT '', CANTIDAD float DEFAULT 0, UNIDAD varchar(10) DEFAULT '', TOTAL money DEFAULT 0, PRECUNIT money DEFAULT 0, IDPROYECTO varchar(30) DEFAULT '', CANTREC float DEFAULT 0)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IdCotizacion' AND object_id = OBJECT_ID('cotizacion')) ALTER TABLE cotizacion ADD IdCotizacion int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'PCProveedoresIdPCProveedor' AND object_id = OBJECT_ID('cotizacion')) ALTER TABLE cotizacion ADD PCProveedoresIdPCProveedor int
-- la cotización grabada en la captura, con sus partidas, como la imprime la plantilla de la cotización
IF OBJECT_ID('CotizacionGrabada') IS NULL EXEC('CREATE VIEW CotizacionGrabada AS SELECT D.IDCotizacion AS IdCotizacion, 0 AS FirmaParticular, ISNULL(C.BITACOR, 0) AS EstatusCotizacion, P.STRAZONSOCIAL01 AS Proveedor, D.IDVersion AS Producto, D.Descripcion, ISNULL(D.CANTIDAD_OFERTADA, D.Cantidad) AS Cantidad, D.Unidad, ISNULL(D.COSTO_UNITARIO, 0) AS Precio, ISNULL(D.CANTIDAD_OFERTADA, D.Cantidad) * ISNULL(D.COSTO_UNITARIO, 0) AS Importe FROM Cotizaciones_det D INNER JOIN Cotizaciones C ON C.IDCotizacion = D.IDCotizacion AND C.CodigoProveedor = D.CodigoProveedor LEFT JOIN admCatalogoProveedores P ON P.STCODIGO01 = C.CodigoProveedor')
IF OBJECT_ID('CotizacionPartidasView') IS NULL CREATE TABLE CotizacionPartidasView (Logo varchar(250))
IF OBJECT_ID('PartidasBase') IS NULL CREATE TABLE PartidasBase (IdB int IDENTITY(1,1) PRIMARY KEY, IdPartidaBase int, idTabla int, BD_stringtext varchar(50), idPartida int)
IF OBJECT_ID('pcproveedores') IS NULL CREATE TABLE pcproveedores (IdProveedor int, cveProv varchar(30))
-- Comparativo de cotizaciones (frmCompCot)
-- las cotizaciones de una solicitud (Cotizaciones, con su proveedor y quién pidió) y sus partidas con los precios capturados
IF OBJECT_ID('cotizacion_solicitud') IS NULL EXEC('CREATE VIEW cotizacion_solicitud AS SELECT C.IDCotizacion AS idcotizacion_solicitud, C.IDSolicitudCot AS idSolicitud_Compra, U.nombre AS solicitante, P.STRAZONSOCIAL01 AS prov_sugerido, P.STRAZONSOCIAL01 AS prov_comprado, 0 AS prov_comprado_contacto, ISNULL(C.IMPORTE, 0) AS tot_costo_final, 0 AS estatusSol, C.Fecha AS fechaCotizacion, C.CodigoProveedor AS cve_generada, ISNULL((SELECT MAX(D.IVA) FROM Cotizaciones_det D WHERE D.IDCotizacion = C.IDCotizacion AND D.CodigoProveedor = C.CodigoProveedor), 0) AS impuesto, 0 AS retencion FROM Cotizaciones C LEFT JOIN SolM M ON M.idSolicitud = C.IDSolicitudCot LEFT JOIN Usuarios U ON U.IDUsuario = M.idUsuario LEFT JOIN admCatalogoProveedores P ON P.STCODIGO01 = C.CodigoProveedor')
IF OBJECT_ID('OrdenCompraTexto') IS NULL CREATE TABLE OrdenCompraTexto (idOrdenCompraTexto int PRIMARY KEY, orden_compra_texto varchar(250))
IF OBJECT_ID('solicitud_compra') IS NULL EXEC('CREATE VIEW solicitud_compra AS SELECT idSolicitud AS idSolicitud_Compra, 0 AS estatus FROM SolM')
IF OBJECT_ID('movimientossolicitudcompra') IS NULL EXEC('CREATE VIEW movimientossolicitudcompra AS SELECT C.IDSolicitudCot AS idSolicitud_Compra, D.IDCotizacion AS cveCotSol, ISNULL(D.CANTIDAD_OFERTADA, D.Cantidad) AS cantidad, 0 AS cantidadExtra, D.Unidad AS unidad, D.Descripcion AS descripcion, ISNULL(D.COSTO_UNITARIO, 0) AS precioUnitario, 0 AS descuento, 1 AS estatus FROM Cotizaciones_det D INNER JOIN Cotizaciones C ON C.IDCotizacion = D.IDCotizacion AND C.CodigoProveedor = D.CodigoProveedor')
IF OBJECT_ID('camposempresa') IS NULL CREATE TABLE camposempresa (NombreEmpresa varchar(150))
IF NOT EXISTS (SELECT * FROM camposempresa) INSERT INTO camposempresa VALUES ('Empresa de prueba')
-- Editar una partida de la cotización (frmEditarProducto): productos y sus costos ponderados
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'pro_id' AND object_id = OBJECT_ID('Productos')) ALTER TABLE Productos ADD pro_id int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'pro_codigo' AND object_id = OBJECT_ID('Productos')) ALTER TABLE Productos ADD pro_codigo varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'pro_nombre' AND object_id = OBJECT_ID('Productos')) ALTER TABLE Productos ADD pro_nombre varchar(150)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'pro_codUnidadMedida' AND object_id = OBJECT_ID('Productos')) ALTER TABLE Productos ADD pro_codUnidadMedida varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'pro_costoPonderado' AND object_id = OBJECT_ID('Productos')) ALTER TABLE Productos ADD pro_costoPonderado float
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'pro_costoM2Ponderado' AND object_id = OBJECT_ID('Productos')) ALTER TABLE Productos ADD pro_costoM2Ponderado float
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'pro_costoM3Ponderado' AND object_id = OBJECT_ID('Productos')) ALTER TABLE Productos ADD pro_costoM3Ponderado float
-- Envío de la cotización capturada por correo (doEnviarCotizacionPorCorreo)
-- a quien se propone enviarla: quien hizo la solicitud de la cotización
IF OBJECT_ID('CorreoSalida') IS NULL EXEC('CREATE VIEW CorreoSalida AS SELECT C.IDCotizacion AS IDDocumento, U.Correo FROM Cotizaciones C INNER JOIN SolM M ON M.idSolicitud = C.IDSolicitudCot INNER JOIN Presupuesto_Usuario U ON U.idUsuario = M.idUsuario')
-- la cuenta de salida de las cotizaciones y de cada usuario: la configuración de correo que guarda la empresa
IF OBJECT_ID('Correo') IS NULL EXEC('CREATE VIEW Correo AS SELECT 1 AS IDCorreo, T.mailEnvio AS CorreoSalida, C.IDCotizacion AS CIDDOCUMENTO FROM tConfiguracionCorreos T CROSS JOIN Cotizaciones C')
IF OBJECT_ID('ConfCorreosUsuario') IS NULL CREATE TABLE ConfCorreosUsuario (IDConfCorreo int, CIDDOCUMENTO int, World int, IDCorreo int)
IF OBJECT_ID('vw_Cotizaciones_CamposExtras') IS NULL CREATE TABLE vw_Cotizaciones_CamposExtras (IDUsuario int, vwReporteCotizador varchar(250))
IF OBJECT_ID('SO_Cotizaciones_Campos_Extras') IS NULL CREATE TABLE SO_Cotizaciones_Campos_Extras (CIDDOCUMENTO int, dtCotizacion varchar(250))
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Apellido' AND object_id = OBJECT_ID('Usuario')) ALTER TABLE Usuario ADD Apellido varchar(200)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CorreoElectronico' AND object_id = OBJECT_ID('Usuario')) ALTER TABLE Usuario ADD CorreoElectronico varchar(250)
IF OBJECT_ID('tbUsuarioConfigECorreo') IS NULL EXEC('CREATE VIEW tbUsuarioConfigECorreo AS SELECT U.IDUsuario AS idUsuario, T.SMTPHost AS Servidor, T.SMTPPort AS Puerto, ''False'' AS SSL, T.mailEnvio AS Correo, T.passEnvio AS Contrasena, ISNULL(T.imgCorreo, '''') AS Logo FROM tConfiguracionCorreos T CROSS JOIN Usuarios U')
-- todo usuario de la ventana de usuarios envía las cotizaciones capturadas (categoría OCA) con la cuenta de la empresa
IF OBJECT_ID('tbDetConfigECorreoRepArchivos') IS NULL EXEC('CREATE VIEW tbDetConfigECorreoRepArchivos AS SELECT idUsuario, ''OCA'' AS Categoria FROM Presupuesto_Usuario')
IF OBJECT_ID('NotificacionCorreo') IS NULL CREATE TABLE NotificacionCorreo (ID int IDENTITY(1,1) PRIMARY KEY, Encabezado varchar(100), BotonLigaDireccion varchar(100), TextoMensaje varchar(250), Asunto varchar(250), banner varchar(100), TipoDocumentoNotificacion varchar(20), CopiaOcultaCorreoO int, IDSolicitud varchar(30), IDUsuario varchar(30), Fecha datetime, CorreoO varchar(250), CorreoD varchar(250))

-- ==== fin [cotizaciones] ====

-- ==== Órdenes de compra [ordenes] ====
-- Orden de compra que lee y marca la asignación de cuentas (el reporte de órdenes de compra lee OrdenesCompra)
IF OBJECT_ID('ORDENCOMPRA') IS NULL CREATE TABLE ORDENCOMPRA (ID int IDENTITY(1,1) PRIMARY KEY, FECHA datetime, IDSOLICITUD int, Referencia varchar(100), Moneda varchar(20), TipoCambio float, SubTotal float, IVA float, ImporteTotal float, ESTATUS varchar(40), Observaciones varchar(500))
-- Encabezados de solicitud y de orden de compra, autorizaciones por usuario
IF OBJECT_ID('PS_ProAdmMatSolicitudEncabezado') IS NULL CREATE TABLE PS_ProAdmMatSolicitudEncabezado (IDPSPROADMMATSOLICITUDENCABEZADO int IDENTITY(1,1) PRIMARY KEY, N_ESTATUS int)
IF OBJECT_ID('PS_LicOperacionComprasAutorizador') IS NULL CREATE TABLE PS_LicOperacionComprasAutorizador (IDPSLICOPERACIONCOMPRASAUTORIZADOR int IDENTITY(1,1) PRIMARY KEY, ID_USUARIO int, ID_OPERACION int, ID_AREA int, F_FECHA datetime)

-- Parámetros, permisos por usuario y catálogos que lee la ventana de órdenes de compra
IF OBJECT_ID('consultas') IS NULL CREATE TABLE consultas (nombreParametro varchar(60), valorParametro varchar(500))
IF NOT EXISTS (SELECT * FROM consultas WHERE nombreParametro = 'pathEvidenciasCompras') INSERT INTO consultas (nombreParametro, valorParametro) VALUES ('pathEvidenciasCompras', '')
IF NOT EXISTS (SELECT * FROM consultas WHERE nombreParametro = 'pathCotizaciones') INSERT INTO consultas (nombreParametro, valorParametro) VALUES ('pathCotizaciones', '')
-- el departamento de cada usuario y su visto bueno, como los guarda la ventana de usuarios
IF OBJECT_ID('formulario26') IS NULL EXEC('CREATE VIEW formulario26 AS SELECT idUsuario AS cUsuario, CONVERT(varchar(20), idDepartamento) AS Departamento, CASE WHEN VistoBueno = 1 THEN ''True'' ELSE ''False'' END AS cMenu, ''55'' AS cveMenu, CASE WHEN Consulta = 1 THEN ''True'' ELSE ''False'' END AS cveSubMenu FROM Presupuesto_Usuario')
IF OBJECT_ID('formulario33') IS NULL CREATE TABLE formulario33 (cveFormulario int, activa int)
IF OBJECT_ID('mae_parametros') IS NULL CREATE TABLE mae_parametros (idParametro varchar(10), valParametro int)
IF NOT EXISTS (SELECT * FROM mae_parametros WHERE idParametro = '1') INSERT INTO mae_parametros (idParametro, valParametro) VALUES ('1', 0)
IF NOT EXISTS (SELECT * FROM mae_parametros WHERE idParametro = '3') INSERT INTO mae_parametros (idParametro, valParametro) VALUES ('3', 0)
IF NOT EXISTS (SELECT * FROM mae_parametros WHERE idParametro = '62') INSERT INTO mae_parametros (idParametro, valParametro) VALUES ('62', 0)
IF NOT EXISTS (SELECT * FROM mae_parametros WHERE idParametro = '64') INSERT INTO mae_parametros (idParametro, valParametro) VALUES ('64', 0)
IF NOT EXISTS (SELECT * FROM mae_parametros WHERE idParametro = '80') INSERT INTO mae_parametros (idParametro, valParametro) VALUES ('80', 0)
IF OBJECT_ID('mae_configuracion_impuestos') IS NULL CREATE TABLE mae_configuracion_impuestos (Imp1 varchar(20), Imp2 varchar(20), Imp3 varchar(20), ISR varchar(20), IVAR varchar(20), Des1 varchar(20), Des2 varchar(20), Des3 varchar(20), Des4 varchar(20), Des5 varchar(20))
IF NOT EXISTS (SELECT * FROM mae_configuracion_impuestos) INSERT INTO mae_configuracion_impuestos (Imp1, Imp2, Imp3, ISR, IVAR, Des1) VALUES ('IVA', 'IEPS', NULL, 'Ret. ISR', 'Ret. IVA', 'Descuento')
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'UsUsuarios' AND object_id = OBJECT_ID('usuarios')) ALTER TABLE usuarios ADD UsUsuarios int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Permisos' AND object_id = OBJECT_ID('usuarios')) ALTER TABLE usuarios ADD Permisos varchar(50)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Activo' AND object_id = OBJECT_ID('usuarios')) ALTER TABLE usuarios ADD Activo int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'user_name' AND object_id = OBJECT_ID('usuarios')) ALTER TABLE usuarios ADD user_name int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'NOMBRE' AND object_id = OBJECT_ID('usuarios')) ALTER TABLE usuarios ADD NOMBRE varchar(100)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'id_proveedor' AND object_id = OBJECT_ID('proveedores')) ALTER TABLE proveedores ADD id_proveedor int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'nombre' AND object_id = OBJECT_ID('proveedores')) ALTER TABLE proveedores ADD nombre varchar(150)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'activo' AND object_id = OBJECT_ID('proveedores')) ALTER TABLE proveedores ADD activo int
IF OBJECT_ID('permisos_users') IS NULL CREATE TABLE permisos_users (user_name int, tipo int)
IF OBJECT_ID('BPARAMETROS') IS NULL CREATE TABLE BPARAMETROS (BPAR_IDENTIFICADOR int, BPAR_INT_ACT int)
IF OBJECT_ID('BDEPARTAMENTOS') IS NULL CREATE TABLE BDEPARTAMENTOS (DEPA_ID int IDENTITY(1,1) PRIMARY KEY, DEPA_NOMBRE varchar(100))
IF OBJECT_ID('BUSUARIOS') IS NULL CREATE TABLE BUSUARIOS (BUSU_IDUSUARIO int IDENTITY(1,1) PRIMARY KEY, BUSU_PRIMER_NOMBRE varchar(100), DEPA_ID int, CUN int, Cliente_ID int)
-- Límites de monto por usuario para revisar órdenes de compra, permisos de visto y de cotizar
IF OBJECT_ID('Permisos1') IS NULL CREATE TABLE Permisos1 (usuario int, idPantalla int, usVisto bit)
-- Cancelación de líneas de órdenes de compra: órdenes, solicitudes, usuarios, departamentos y parámetros que consulta
IF OBJECT_ID('ParametrosCompras') IS NULL CREATE TABLE ParametrosCompras (RutaDocSolicitud varchar(500), RutaDocCotizacion varchar(500))
IF OBJECT_ID('CamposExtras') IS NULL CREATE TABLE CamposExtras (IDCampoExtra int IDENTITY(1,1) PRIMARY KEY, Nombre varchar(100))
IF NOT EXISTS (SELECT * FROM DatosEmpresas) INSERT INTO DatosEmpresas (NombreImpuesto1, NombreImpuesto2, NombreImpuesto3, NombreRetencion1, NombreRetencion2, NombreDescuento1) VALUES ('IVA', 'IEPS', 'Impuesto 3', 'Ret. ISR', 'Ret. IVA', 'Descuento')
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'PresupuestoActivo' AND object_id = OBJECT_ID('Configuracion')) ALTER TABLE Configuracion ADD PresupuestoActivo int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDCaractProd' AND object_id = OBJECT_ID('Configuracion')) ALTER TABLE Configuracion ADD IDCaractProd int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDTipoPresupuesto' AND object_id = OBJECT_ID('Configuracion')) ALTER TABLE Configuracion ADD IDTipoPresupuesto int
IF NOT EXISTS (SELECT * FROM Configuracion) INSERT INTO Configuracion (PresupuestoActivo, IDCaractProd, IDTipoPresupuesto) VALUES (0, 0, 0)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDUsuario' AND object_id = OBJECT_ID('usuarios')) ALTER TABLE usuarios ADD IDUsuario int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'NivelUsuario' AND object_id = OBJECT_ID('usuarios')) ALTER TABLE usuarios ADD NivelUsuario int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDDepartamento' AND object_id = OBJECT_ID('usuarios')) ALTER TABLE usuarios ADD IDDepartamento int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'DeptoGlobal' AND object_id = OBJECT_ID('usuarios')) ALTER TABLE usuarios ADD DeptoGlobal int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ConsultaTodos' AND object_id = OBJECT_ID('usuarios')) ALTER TABLE usuarios ADD ConsultaTodos int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'VistoBuenoCompras' AND object_id = OBJECT_ID('usuarios')) ALTER TABLE usuarios ADD VistoBuenoCompras int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'NombreCompleto' AND object_id = OBJECT_ID('usuarios')) ALTER TABLE usuarios ADD NombreCompleto varchar(150)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Cotizador' AND object_id = OBJECT_ID('usuarios')) ALTER TABLE usuarios ADD Cotizador int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDProv' AND object_id = OBJECT_ID('proveedores')) ALTER TABLE proveedores ADD IDProv int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Nombre' AND object_id = OBJECT_ID('proveedores')) ALTER TABLE proveedores ADD Nombre varchar(150)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Activo' AND object_id = OBJECT_ID('proveedores')) ALTER TABLE proveedores ADD Activo int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Eliminado' AND object_id = OBJECT_ID('proveedores')) ALTER TABLE proveedores ADD Eliminado int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CodProveedor' AND object_id = OBJECT_ID('proveedores')) ALTER TABLE proveedores ADD CodProveedor varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDSolicitud' AND object_id = OBJECT_ID('Solicitudes')) ALTER TABLE Solicitudes ADD IDSolicitud int
IF OBJECT_ID('OrdenesCompra') IS NULL CREATE TABLE OrdenesCompra (IDOrdenCompra int IDENTITY(1,1) PRIMARY KEY, IDSolicitud int, IDCotizacion int, IDProveedor int, CodProveedor varchar(30), FechaGeneracion datetime, Estatus varchar(30), IDComercial varchar(30), DocumentoCotizacion varchar(500), IDDocumentoComercial int, CodigoConcepto varchar(30), Cancelada int DEFAULT 0, IDUsuarioCotizo int)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IdDatosEmpresa' AND object_id = OBJECT_ID('DatosEmpresas')) ALTER TABLE DatosEmpresas ADD IdDatosEmpresa int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ConfiguracionFechaAlmacenes' AND object_id = OBJECT_ID('DatosEmpresas')) ALTER TABLE DatosEmpresas ADD ConfiguracionFechaAlmacenes varchar(2)
UPDATE DatosEmpresas SET IdDatosEmpresa = 1, ConfiguracionFechaAlmacenes = '0' WHERE IdDatosEmpresa IS NULL
-- Ventana de una orden de compra: marcas de visto, notificaciones, departamento y movimientos del documento, cotizaciones de la solicitud, autorizadores por monto, conceptos habilitados
IF OBJECT_ID('OrdenCompra_Ctrl') IS NULL CREATE TABLE OrdenCompra_Ctrl (Id01 int, IdOrdenCompra int, IdTipoDocumento int, IdUsuario int, FechaHora datetime)
IF OBJECT_ID('tipoDocumentoNotificacion') IS NULL CREATE TABLE tipoDocumentoNotificacion (IDTipoDocumentoNotificacion int IDENTITY(1,1) PRIMARY KEY, tipoDocumentoNotificacion varchar(50))
IF NOT EXISTS (SELECT * FROM tipoDocumentoNotificacion WHERE tipoDocumentoNotificacion = 'ORDEN COMPRA') INSERT INTO tipoDocumentoNotificacion (tipoDocumentoNotificacion) VALUES ('ORDEN COMPRA')
GO
IF OBJECT_ID('SELECT_Notificaciones') IS NULL EXEC('CREATE PROCEDURE SELECT_Notificaciones @p1 varchar(50) = '''', @p2 varchar(50) = '''', @p3 varchar(50) = '''', @p4 varchar(50) = '''', @p5 varchar(50) = '''', @p6 varchar(50) = '''', @p7 varchar(50) = '''', @p8 varchar(50) = '''', @p9 varchar(50) = '''', @p10 varchar(50) = '''', @IDDocumento varchar(50) = '''' AS SELECT IDNotificacion, IDSolicitudNotificacion, IDUsuarioNotificacion, emailDestino, FechaAlta, copiaCorreo FROM notificaciones WHERE IDSolicitudNotificacion = @IDDocumento')
GO
IF OBJECT_ID('EST_DOCUMENTOS') IS NULL EXEC('CREATE VIEW EST_DOCUMENTOS AS SELECT O.IDOrdenCompra AS idDocumento, S.idDepartamento FROM OrdenesCompra O INNER JOIN SolM S ON S.idSolicitud = O.IDSolicitud')
-- las partidas de la orden: las de la cotización capturada de que se hizo (OT_CONCEPTO_ORIGEN, por solicitud) con su precio en la orden (OT_CONCEPTO_MOV)
IF OBJECT_ID('OT_CONCEPTO_ORIGEN') IS NULL EXEC('CREATE VIEW OT_CONCEPTO_ORIGEN AS SELECT D.ID_COT_C_DET AS idOrigen, Q.IDSolicitudCot AS idSolicitud, D.CANTIDAD_OFERTADA AS cantidad, D.ID_PRODUCTO AS codProdServ, 0 AS impGastoPESOS, 0 AS impGastoDolares, C.REFERENCIA AS referencia, D.OBSERVACIONES AS observaciones, C.CAMPO_EXT_1 AS campoExtra1, C.CAMPO_EXT_2 AS campoExtra2, C.CAMPO_EXT_3 AS campoExtra3, C.CAMPO_EXT_4 AS campoExtra4, C.CAMPO_EXT_5 AS campoExtra5, C.CAMPO_EXT_6 AS campoExtra6, C.CAMPO_EXT_7 AS campoExtra7, C.CAMPO_EXT_8 AS campoExtra8, D.FECHA_ENTREGA_SOLICITADA AS fechaCreacion FROM COTIZACION_C_DET D INNER JOIN Cotizaciones Q ON Q.IDCotizacion = D.ID_COT_C LEFT JOIN COTIZACION_C C ON C.ID_COT_C = D.ID_COT_C')
IF OBJECT_ID('OT_CONCEPTO_MOV') IS NULL EXEC('CREATE VIEW OT_CONCEPTO_MOV AS SELECT D.ID_COT_C_DET AS idMovimiento, O.IDOrdenCompra AS idDocumento, D.ID_COT_C_DET AS idOrigen, O.IDSolicitud AS idSolicitud, O.CodProveedor AS codigoProveedor, D.COSTO_UNITARIO AS impPrecioUnitario, 0.0 AS impImporte, 1.0 AS impTipoCambio, 1 AS impMoneda, D.ID_IVA AS impTasaIVA, 0 AS impDescuento, 0 AS impDescuento2, 0 AS impDescuento3, 0 AS impDescuento4, 0 AS impDescuento5, 0 AS impIVA2PESOS, 0 AS impIVA2Dolares, 0 AS impIVA3PESOS, 0 AS impIVA3Dolares, 0 AS impRetencionIVAPESOS, 0 AS impRetencionIVADolares, 0 AS impRetencionISRPESOS, 0 AS impRetencionISRDolares, 0 AS impDescuentoPESOS, 0 AS impDescuentoDolares, 0 AS impDescuento2PESOS, 0 AS impDescuento2Dolares, 0 AS impDescuento3PESOS, 0 AS impDescuento3Dolares, 0 AS impDescuento4PESOS, 0 AS impDescuento4Dolares, 0 AS impDescuento5PESOS, 0 AS impDescuento5Dolares, '''' AS codigoEstatusCorrecto, C.REFERENCIA AS referencia, D.OBSERVACIONES AS observaciones, C.CAMPO_EXT_1 AS campoExtra1, C.CAMPO_EXT_2 AS campoExtra2, C.CAMPO_EXT_3 AS campoExtra3, C.CAMPO_EXT_4 AS campoExtra4, C.CAMPO_EXT_5 AS campoExtra5, C.CAMPO_EXT_6 AS campoExtra6, C.CAMPO_EXT_7 AS campoExtra7, C.CAMPO_EXT_8 AS campoExtra8, D.FECHA_ENTREGA_SOLICITADA AS fechaCreacion, O.FechaAutorizacion AS fechaAutorizacion FROM OrdenesCompra O INNER JOIN COTIZACION_C_DET D ON D.ID_COT_C = O.IDCotizacion LEFT JOIN COTIZACION_C C ON C.ID_COT_C = O.IDCotizacion')
-- las cotizaciones de cada solicitud, que la ventana compara cuando hay más de una
IF OBJECT_ID('CXP_COTIZACION') IS NULL EXEC('CREATE VIEW CXP_COTIZACION AS SELECT IDCotizacion AS idCotizacion, IDSolicitudCot AS idSolicitud FROM Cotizaciones')
IF OBJECT_ID('CXP_SOLICITUD') IS NULL CREATE TABLE CXP_SOLICITUD (idSolicitud int, idLinea int, idOrdenCompra int, idProyecto int, estatus varchar(30), xEliminar int DEFAULT 0)
IF OBJECT_ID('V_USUARIOS_AUTORIZACION_REQ') IS NULL CREATE TABLE V_USUARIOS_AUTORIZACION_REQ (idDocumento int, Usuario varchar(100))
IF OBJECT_ID('AUTORIZACION_DET') IS NULL CREATE TABLE AUTORIZACION_DET (IDUSUARIO int, ESTADO int, IDTIPODOC int, IDDEPARTAMENTO int, MONTO_MAX float)
-- el concepto de compra activo (el que revisan la cotización y su captura) habilita autorizar órdenes
IF OBJECT_ID('ENCOCNA') IS NULL EXEC('CREATE VIEW ENCOCNA AS SELECT 0 AS IdOCNA, 0 AS IdProy, 0 AS IdClasificacion, CASE WHEN activo = 1 THEN 1 ELSE 0 END AS HabilitarOCNA, activo AS ConceptoActivo FROM tblTableConceptoCompra WHERE idConcepto = 13')
-- Firmas de la orden de compra: firmas requeridas por rango de monto, autorizaciones registradas por orden, historial de rechazos
IF OBJECT_ID('SISPRESUPUESTOS_FIRMAS') IS NULL CREATE TABLE SISPRESUPUESTOS_FIRMAS (ID int IDENTITY(1,1) PRIMARY KEY, TIPO_DOCUMENTO varchar(10), MONTO_INICIAL float, MONTO_FINAL float, FIRMAS int)
IF OBJECT_ID('OCR_Autorizacion') IS NULL CREATE TABLE OCR_Autorizacion (OCR_ID int IDENTITY(1,1) PRIMARY KEY, OCR_IDOrdenCompra int, OCR_Monto float, OCR_NoAutorizadores int, OCR_IDEstatus varchar(10))
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'FechaAutorizacion' AND object_id = OBJECT_ID('OrdenesCompra')) ALTER TABLE OrdenesCompra ADD FechaAutorizacion datetime
-- Orden de compra preparada para el sistema contable (Enviar a CONTPAQi en la pestaña de órdenes por autorizar): las órdenes de
-- OrdenesCompra no rechazadas que aún no están en CONTPAQi, con la cotización capturada y sus partidas del proveedor de la orden
-- (encabezado, movimientos con su almacén, y los datos del documento, que se buscan por el almacén del encabezado: la orden misma,
-- para que cada documento lleve los de su orden); al enviarla, su encabezado de operación guarda el documento.
IF OBJECT_ID('AMP_PREP') IS NULL EXEC('CREATE VIEW AMP_PREP AS SELECT O.IDOrdenCompra AS id, O.CodigoConcepto, '''' AS Serie, O.IDSolicitud AS Folio, O.IDSolicitud AS FolioReal, 0 AS idComercialDevolucion, CONVERT(varchar(50), O.IDUsuarioCotizo) AS Usuario, ISNULL(Q.FEC_ENT, O.FechaGeneracion) AS Fecha, '''' AS FormaPago, CASE WHEN ISNULL(Q.ID_MONEDA, 0) <> 0 THEN ''CAMBIO'' ELSE ''PESOS'' END AS Moneda, ISNULL(Q.TIPO_CAMBIO, 0) AS TipoCambio, CONVERT(varchar(30), O.IDOrdenCompra) AS CodigoAlmacen, ISNULL(Q.EXTRA1, '''') AS Body, O.CodProveedor AS Proveedor, ISNULL(Q.EXTRA3, '''') AS MetodoPago, ISNULL(Q.EXTRA2, '''') AS Mensaje, ISNULL(Q.EXTRA4, '''') AS Metadata1, ISNULL(Q.EXTRA5, '''') AS Metadata2, ISNULL(Q.EXTRA6, '''') AS Metadata3, ISNULL(Q.EXTRA7, '''') AS Metadata4, '''' AS Metadata5, ISNULL(Q.REFFACTOR, '''') AS Referencia, '''' AS Utilizacion, '''' AS LugarExpedicion, '''' AS CondicionPago, '''' AS UUIDRelacionado, '''' AS TipoRelacion, ISNULL(Q.NOTAS, '''') AS Observaciones FROM OrdenesCompra O LEFT JOIN Cotizaciones Q ON Q.IDCotizacion = O.IDCotizacion AND Q.CodigoProveedor = O.CodProveedor WHERE ISNULL(O.IDDocumentoComercial, 0) = 0 AND ISNULL(O.Cancelada, 0) = 0 AND ISNULL(O.Estatus, '''') <> ''RECHAZADA''')
IF OBJECT_ID('AMP_PREMP') IS NULL EXEC('CREATE VIEW AMP_PREMP AS SELECT D.ID_COT_C_DET AS id, A.id AS IDPADRE, A.CodigoConcepto AS codigoconcepto, D.IDVersion AS Producto, ISNULL(D.CANTIDAD_OFERTADA, D.Cantidad) AS Cantidad, ISNULL(D.X, 0) AS descuentoporcentaje, ISNULL(D.COSTO_UNITARIO, 0) AS Precio, A.Proveedor, D.CVE AS CodigoAlmacen, '''' AS NO_IDENTIFICACION, '''' AS FORMA_PAGO, '''' AS METODO_PAGO, ISNULL(D.IVA, 0) AS IVA, ISNULL(D.IEPS, 0) AS IEPS, ISNULL(D.IVARET, 0) AS IVA_RETENIDO, ISNULL(D.ISR, 0) AS ISR_RETENIDO, ISNULL(D.NOTAS, D.Descripcion) AS OBSERVACIONES, '''' AS Cuenta, D.Unidad AS UNIDAD FROM AMP_PREP A INNER JOIN OrdenesCompra O ON O.IDOrdenCompra = A.id INNER JOIN Cotizaciones_det D ON D.IDCotizacion = O.IDCotizacion AND D.CodigoProveedor = O.CodProveedor')
IF OBJECT_ID('CUNLG_ALM') IS NULL EXEC('CREATE VIEW CUNLG_ALM AS SELECT id, CodigoAlmacen, Proveedor, '''' AS Cuenta, TipoCambio, Body, Observaciones, MetodoPago, Mensaje, Metadata1, Metadata2, Metadata3, Metadata4 FROM AMP_PREP')
IF OBJECT_ID('PS_ProAdmMatOperacionEncabezado') IS NULL EXEC('CREATE VIEW PS_ProAdmMatOperacionEncabezado AS SELECT IDOrdenCompra AS IDPSPROADMMATOPERACIONEncabezado, IDSolicitud AS ID_SOLICITUD, IDDocumentoComercial AS ID_OPERACION_COMERCIAL, CASE WHEN ISNULL(IDDocumentoComercial, 0) <> 0 THEN 19 ELSE 18 END AS N_ESTATUS, FechaAutorizacion AS F_FECHA_MODIFICACION FROM OrdenesCompra')
IF OBJECT_ID('trOperacionEncabezado') IS NULL EXEC('CREATE TRIGGER trOperacionEncabezado ON PS_ProAdmMatOperacionEncabezado INSTEAD OF UPDATE AS UPDATE OrdenesCompra SET IDDocumentoComercial = I.ID_OPERACION_COMERCIAL, Estatus = ''AUTORIZADA'', FechaAutorizacion = I.F_FECHA_MODIFICACION FROM inserted I WHERE OrdenesCompra.IDOrdenCompra = I.IDPSPROADMMATOPERACIONEncabezado')
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Idusuario' AND object_id = OBJECT_ID('Historial')) ALTER TABLE Historial ADD Idusuario int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IdTipoDocumento' AND object_id = OBJECT_ID('Historial')) ALTER TABLE Historial ADD IdTipoDocumento int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IdDocumento' AND object_id = OBJECT_ID('Historial')) ALTER TABLE Historial ADD IdDocumento int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Motivo' AND object_id = OBJECT_ID('Historial')) ALTER TABLE Historial ADD Motivo varchar(500)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IdTipoMovimiento' AND object_id = OBJECT_ID('Historial')) ALTER TABLE Historial ADD IdTipoMovimiento int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'FechaSistema' AND object_id = OBJECT_ID('Historial')) ALTER TABLE Historial ADD FechaSistema datetime
IF OBJECT_ID('CONFIG_CONCEPTOS') IS NULL CREATE TABLE CONFIG_CONCEPTOS (idConcepto int, configuracionString varchar(500), activo int)
-- Cancelación de líneas y autorizaciones de la orden de compra: partidas de la orden, moneda y quién autorizó, campos extras por solicitud y proveedor, formato de columnas por concepto, rutas de los PDF del sistema contable
-- Partidas de la orden (las de la cotización de la que se hizo, COTIZACION_C_DET), con su producto, unidad y movimiento en el
-- sistema contable (admProductos, admMovimientos del documento de la orden)
IF OBJECT_ID('DetalleOrdenCompra') IS NULL EXEC('CREATE VIEW DetalleOrdenCompra AS SELECT D.ID_COT_C_DET AS IDDetalleOrdenCompra, O.IDOrdenCompra AS N_cNumeroInternoOC, O.IDSolicitud AS idSolicitud, D.ID_COT_C_DET AS N_NumPartida, D.ID_PRODUCTO AS C_CveProd, P.CIDPRODUCTO, ISNULL(P.CNOMBREPRODUCTO, D.OBSERVACIONES) AS C_DescDelProducto, D.FECHA_ENTREGA_SOLICITADA AS D_FechaDeEntrega, D.CANTIDAD_OFERTADA AS N_Cantidad, D.COSTO_UNITARIO AS N_Precio, D.CANTIDAD_OFERTADA * D.COSTO_UNITARIO AS N_Importe, D.CANTIDAD_OFERTADA * D.COSTO_UNITARIO AS N_ImporteSinIVA, D.CANTIDAD_OFERTADA * D.COSTO_UNITARIO AS N_ImporteParaCom, D.ID_IVA AS N_TasaIVA, D.IVA AS N_ImpIVA, 0 AS N_ImpImp2, 0 AS N_TasaImp2, 0 AS N_ImpImp3, 0 AS N_TasaImp3, 0 AS N_RetIVA, 0 AS N_TasaRetIVA, 0 AS N_RetISR, 0 AS N_TasaRetISR, 0 AS N_Descuento, 0 AS N_TasaDesc, 0 AS N_ImpDesc2, 0 AS N_TasaDesc2, 0 AS N_ImpDesc3, 0 AS N_TasaDesc3, 0 AS N_ImpDesc4, 0 AS N_TasaDesc4, 0 AS N_ImpDesc5, 0 AS N_TasaDesc5, DP.Nombre AS C_DepartamentoSolicitante, PR.Nombre AS C_DescDelProveedor, O.CodProveedor AS C_CodProveedor, C.REFERENCIA AS C_Ref, M.CIDMOVIMIENTO AS C_Cotizacion, P.CUNIDADBASE AS C_DescUnidad, P.CIDUNIDADBASE AS N_Unidad, M.estatus AS C_Estatus, O.CodigoConcepto AS C_NumeroConcepto, '''' AS C_CodCotizador, '''' AS C_NoParte, '''' AS C_Marca, '''' AS C_Modelo, '''' AS C_Serie, '''' AS C_Descuento1, '''' AS C_Descuento2, '''' AS TextoExtra2, '''' AS CTEXTOEXTRA2 FROM OrdenesCompra O INNER JOIN COTIZACION_C_DET D ON D.ID_COT_C = O.IDCotizacion LEFT JOIN COTIZACION_C C ON C.ID_COT_C = O.IDCotizacion LEFT JOIN Departamento DP ON DP.IDDepartamento = C.ID_DEPARTAMENTO LEFT JOIN Proveedores PR ON PR.CodProveedor = O.CodProveedor LEFT JOIN admProductos P ON P.CCODIGOPRODUCTO = D.ID_PRODUCTO LEFT JOIN admMovimientos M ON M.CIDDOCUM01 = O.IDDocumentoComercial AND M.idProducto = P.CIDPRODUCTO')
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'TipoCambioPOC' AND object_id = OBJECT_ID('OrdenesCompra')) ALTER TABLE OrdenesCompra ADD TipoCambioPOC varchar(60)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'FechaAutorizo' AND object_id = OBJECT_ID('OrdenesCompra')) ALTER TABLE OrdenesCompra ADD FechaAutorizo datetime
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Autorizo' AND object_id = OBJECT_ID('OrdenesCompra')) ALTER TABLE OrdenesCompra ADD Autorizo varchar(100)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CREFERENCIA' AND object_id = OBJECT_ID('OrdenesCompra')) ALTER TABLE OrdenesCompra ADD CREFERENCIA varchar(100)
IF OBJECT_ID('COMPECUNMV_ESP') IS NULL CREATE TABLE COMPECUNMV_ESP (NUMEMP int, NSOLAD int, OBSDOCCVD varchar(500), COMEN1 varchar(200), COMEN2 varchar(200), COMEN3 varchar(200), COMEN4 varchar(200), COMEN5 varchar(200), COMEN6 varchar(200), COMEN7 varchar(200), COMEN8 varchar(200), FECDOC datetime, FECENT datetime)
IF OBJECT_ID('ESPPROV') IS NULL CREATE TABLE ESPPROV (NUMEMP int, NUMPROV varchar(30))
IF OBJECT_ID('2_CONCEPTO_DETALLE_FORMATO') IS NULL CREATE TABLE [2_CONCEPTO_DETALLE_FORMATO] (CODCPT varchar(30), NPOCTE varchar(20), NPOCTEC8 varchar(20), NPOCTEC7 varchar(20), NPOCTEC6 varchar(20), NPOCTEC5 varchar(20), NPOCTEC4 varchar(20), NPOCTEC3 varchar(20), NPOCTEC2 varchar(20), NPOCTEC1 varchar(20), NPOCSI varchar(20), NPOCNU varchar(20), IDPOC varchar(20), IDPOCDOC varchar(20), NPOCDOC varchar(20), NPOCCON varchar(20), NPOCIMP varchar(20), NPOCREF varchar(20), NPOCMDS varchar(20), NPOCCAN varchar(20), NPOCU1 varchar(20), NPOCU2 varchar(20), NPOCU3 varchar(20), NPOCUM varchar(20), NPOCPCU varchar(20))
IF OBJECT_ID('N_DOCUM_COLOCULT') IS NULL CREATE TABLE N_DOCUM_COLOCULT (COLOCUL varchar(100))
IF OBJECT_ID('Tbl_Compras_RutasPDF') IS NULL CREATE TABLE Tbl_Compras_RutasPDF (IDRuta int IDENTITY(1,1) PRIMARY KEY, Descripcion varchar(60), Ruta varchar(500), Principal int)
-- Autorización de una orden de compra en su ventana: productos inactivos, usuario autorizador por prioridad, ficha y documento de la orden en el sistema contable, folios de autorización
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ProCod' AND object_id = OBJECT_ID('Productos')) ALTER TABLE Productos ADD ProCod varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Estado' AND object_id = OBJECT_ID('Productos')) ALTER TABLE Productos ADD Estado varchar(5)
IF OBJECT_ID('tb_FlujoUsuario') IS NULL CREATE TABLE tb_FlujoUsuario (IDUsuario int, IDDepartamento int, Monto varchar(30), DPC_Prioridad int)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'DPC_Prioridad' AND object_id = OBJECT_ID('tb_FlujoUsuario')) ALTER TABLE tb_FlujoUsuario ADD DPC_Prioridad int
IF OBJECT_ID('D06_Solicitudes') IS NULL CREATE TABLE D06_Solicitudes (IDSolicitud int, cIdFicha varchar(30), cCodigoConcepto_9 int, CAS int)
IF OBJECT_ID('f_ficha_ord_com') IS NULL CREATE TABLE f_ficha_ord_com (cIdFicha int, cCodigoConcepto_9 int)
IF OBJECT_ID('f_docto_ordencompra') IS NULL CREATE TABLE f_docto_ordencompra (cIdDocumento int, cMotivoCancela varchar(200))
-- la ficha de la orden: el concepto con que la capturó la cotización
IF OBJECT_ID('SG_Ficha_Ord_Com') IS NULL EXEC('CREATE VIEW SG_Ficha_Ord_Com AS SELECT IDOrdenCompra AS cIdFicha, CodigoConcepto AS mObserva FROM OrdenesCompra')
IF OBJECT_ID('f_movtos_ord_com') IS NULL CREATE TABLE f_movtos_ord_com (cNumeroMovimiento int)
IF OBJECT_ID('tbFolioOrdenCompra') IS NULL CREATE TABLE tbFolioOrdenCompra (IDFolio int, IDOrdenCompra int, IDUsuario int, fecha datetime DEFAULT GETDATE())
-- Impresión de la orden de compra: orden por proveedor, partidas cotizadas, materiales, reparto por proyecto, orden comercial con sus firmas, ruta de archivos de la organización
-- (la orden por proveedor y sus partidas son las de OrdenesCompra y DetalleOrdenCompra; ninguna es de un proyecto de material de cliente)
IF OBJECT_ID('BposOrdenCompraProveedor') IS NULL EXEC('CREATE VIEW BposOrdenCompraProveedor AS SELECT IDOrdenCompra AS BPROVEEDOR_ID, 0 AS IdOrdenCompraProveedor, Estatus AS BPROVEEDOR_CANTIDAD_VAL FROM OrdenesCompra')
IF OBJECT_ID('BposRelacionCotizacionProveedorOrdenCompra') IS NULL EXEC('CREATE VIEW BposRelacionCotizacionProveedorOrdenCompra AS SELECT IDDetalleOrdenCompra AS RELCOT_ID, N_cNumeroInternoOC AS BPROVEEDOR_ID, 0 AS BPROD_ID, CIDPRODUCTO, NULL AS IdAlmacen, N_Cantidad AS RELCOT_CANTIDAD, N_Precio AS RELCOT_PRECIO, C_DescDelProducto AS RELCOT_DESCRIPCION, D_FechaDeEntrega AS RELCOT_FECHA_ENTREGA, N_NumPartida AS RELCOT_ITEM, 0 AS RELCOT_NOCOTIZO, 1 AS RELCOT_FACTOR, N_NumPartida AS RELCOT_PARTIDA, N_NumPartida AS RELCOT_PARTIDA_ID, C_DescDelProducto AS cord_descripcionmaterial FROM DetalleOrdenCompra')
IF OBJECT_ID('BposCatalogoMateriales') IS NULL CREATE TABLE BposCatalogoMateriales (BPROD_ID int, BPRODUCTO_MARCA_ID int)
IF OBJECT_ID('BposProyectoRepartoCotizacion') IS NULL CREATE TABLE BposProyectoRepartoCotizacion (BPROD_ID int, BPROD_MATERIAL_ID int, MATERIAL varchar(60), ID_TORRE varchar(30), DESCRIPCION varchar(200), UMEDIDA varchar(30))
IF OBJECT_ID('COCOrdenCompra') IS NULL EXEC('CREATE VIEW COCOrdenCompra AS SELECT O.IDOrdenCompra AS IdOrdenCompraProveedor, O.IDOrdenCompra AS BPROVEEDOR_ID, PR.id_proveedor AS IdProveedor, ISNULL(PR.Nombre, '''') AS CRAZONSOCIAL, ISNULL(CO.CNOMBRECONCEPTO, '''') AS CONOMBRE, ISNULL(PR.Contacto, '''') AS ContactoOC, '''' AS FirmaElaboro, '''' AS FirmaAutorizo FROM OrdenesCompra O LEFT JOIN Proveedores PR ON PR.CodProveedor = O.CodProveedor LEFT JOIN CONCEPTOS CO ON CO.CIDCONCEPTO = O.CodigoConcepto')
IF OBJECT_ID('TORGANIZACIONES') IS NULL CREATE TABLE TORGANIZACIONES (FNRUTAARCHIVO varchar(500))
-- El servidor de correo de la empresa (el de su ventana de configuración) con la cuenta de envío como la lee el envío: email
IF OBJECT_ID('smtp_host_correo') IS NULL EXEC('CREATE VIEW smtp_host_correo AS SELECT userGmail AS Usuario, SMTPHost, SMTPPort, ''False'' AS SSL, mailEnvio AS email, passEnvio, imgCorreo FROM tConfiguracionCorreos')
-- Envío de la orden por correo: la orden como la lee (su proveedor, moneda y quién la autorizó) y las marcas de enviada que
-- escribe en ella; cuentas de egreso que ofrece agregar al correo (nada las da de alta: el correo va sin ellas)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'enviado_a_autorizacion' AND object_id = OBJECT_ID('OrdenesCompra')) ALTER TABLE OrdenesCompra ADD enviado_a_autorizacion varchar(5)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'generado_correo' AND object_id = OBJECT_ID('OrdenesCompra')) ALTER TABLE OrdenesCompra ADD generado_correo varchar(5)
IF OBJECT_ID('ord_compra') IS NULL EXEC('CREATE VIEW ord_compra AS SELECT O.IDOrdenCompra AS id_orden_compra, O.CodProveedor AS user_name, CASE C.ID_MONEDA WHEN 1 THEN 1 ELSE 0 END AS id_moneda, ISNULL(PR.STRAZONSOCIAL01, '''') AS nombre, ISNULL(O.Autorizo, '''') AS user_name_autoriza, O.enviado_a_autorizacion, O.generado_correo FROM OrdenesCompra O LEFT JOIN COTIZACION_C C ON C.ID_COT_C = O.IDCotizacion LEFT JOIN admCatalogoProveedores PR ON PR.STCODIGO01 = O.CodProveedor')
IF OBJECT_ID('cuentas_eg') IS NULL CREATE TABLE cuentas_eg (id_cuentas_eg int IDENTITY(1,1) PRIMARY KEY, cuenta_activa int, id_empresa int, id_departamento int)
-- Autorizaciones de la orden de compra: las firmas que registran la ventana de firmas y la ventana de la orden (quién la autorizó)
IF OBJECT_ID('tb_OrdenCompraAutorizacion') IS NULL CREATE TABLE tb_OrdenCompraAutorizacion (IDOrdenCompraAutorizacion int, IDOrdenCompra int, IDUsuario int)
-- quienes autorizaron la orden: los firmantes en la ventana de firmas y quien la autorizó al capturar la cotización
IF OBJECT_ID('tbAutorizaOrdenCompra') IS NULL EXEC('CREATE VIEW tbAutorizaOrdenCompra AS SELECT IDOrdenCompra, IDUsuario FROM tb_OrdenCompraAutorizacion UNION SELECT ID_ORDEN_COMPRA, ID_USUARIO FROM AUTORIZACIONES')
-- Revisión de la orden de compra contra el presupuesto: presupuesto por año y tipo de compra (los doce meses primero), tipo de compra de cada orden, montos ya ejercidos
IF OBJECT_ID('Presupuesto') IS NULL CREATE TABLE Presupuesto (Mes1 float DEFAULT 0, Mes2 float DEFAULT 0, Mes3 float DEFAULT 0, Mes4 float DEFAULT 0, Mes5 float DEFAULT 0, Mes6 float DEFAULT 0, Mes7 float DEFAULT 0, Mes8 float DEFAULT 0, Mes9 float DEFAULT 0, Mes10 float DEFAULT 0, Mes11 float DEFAULT 0, Mes12 float DEFAULT 0, IdMovPre int IDENTITY(1,1) PRIMARY KEY, AnioPre int, IdTipoComOC int)
IF OBJECT_ID('TipoCompraOC') IS NULL CREATE TABLE TipoCompraOC (IdOrdenCompraP int, IdTipoCompraOC int)
IF OBJECT_ID('PresupuestoMovimiento') IS NULL CREATE TABLE PresupuestoMovimiento (IdPresupuestoMovimiento int IDENTITY(1,1) PRIMARY KEY, IdTipoComOC int, TOTAL float, Estado varchar(20), Fecha datetime)
-- Volver a cotizar desde una orden autorizada: proveedores que se eligen para la nueva cotización
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ProveedorLK' AND object_id = OBJECT_ID('proveedores')) ALTER TABLE proveedores ADD ProveedorLK int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CodigoProveedor' AND object_id = OBJECT_ID('proveedores')) ALTER TABLE proveedores ADD CodigoProveedor varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Tipo' AND object_id = OBJECT_ID('proveedores')) ALTER TABLE proveedores ADD Tipo varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Status' AND object_id = OBJECT_ID('proveedores')) ALTER TABLE proveedores ADD Status varchar(30)
-- Permisos de submódulos por usuario (el sexto: volver a cotizar desde la orden de compra)
IF OBJECT_ID('SIS_USUARIO_PERMISOS_SUB_MODULOS') IS NULL CREATE TABLE SIS_USUARIO_PERMISOS_SUB_MODULOS (IDUsuario int, Permisos varchar(200))
GO
IF OBJECT_ID('SELECT_PermisosUsuario') IS NULL EXEC('CREATE PROCEDURE SELECT_PermisosUsuario @p1 varchar(50) = '''', @p2 varchar(50) = '''', @p3 varchar(50) = '''', @Opcion varchar(100) = '''', @IDUsuario varchar(50) = '''' AS SELECT Permisos FROM SIS_USUARIO_PERMISOS_SUB_MODULOS WHERE IDUsuario = @IDUsuario')
GO
-- ==== fin [ordenes] ====

-- ==== Consultas e impresión masiva [consultas] ====
-- Consulta de documentos (frmConsultaSolicitudes): permisos del usuario, solicitudes, cotizaciones y órdenes de compra
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDUsuario' AND object_id = OBJECT_ID('Usuarios')) ALTER TABLE Usuarios ADD IDUsuario int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Acceso_Departamentos' AND object_id = OBJECT_ID('Usuarios')) ALTER TABLE Usuarios ADD Acceso_Departamentos bit DEFAULT 1
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Acceso_RequisicionSolicituds' AND object_id = OBJECT_ID('Usuarios')) ALTER TABLE Usuarios ADD Acceso_RequisicionSolicituds bit DEFAULT 0
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Permisos_PermitirProyectosNoCorresponda' AND object_id = OBJECT_ID('Usuarios')) ALTER TABLE Usuarios ADD Permisos_PermitirProyectosNoCorresponda bit DEFAULT 0
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Permisos_UnicoSoloProy' AND object_id = OBJECT_ID('Usuarios')) ALTER TABLE Usuarios ADD Permisos_UnicoSoloProy bit DEFAULT 0
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Acceso_IdDepartamento' AND object_id = OBJECT_ID('Usuarios')) ALTER TABLE Usuarios ADD Acceso_IdDepartamento int DEFAULT 0
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Acceso_CodRequisicionSolicitud_Permiso' AND object_id = OBJECT_ID('Usuarios')) ALTER TABLE Usuarios ADD Acceso_CodRequisicionSolicitud_Permiso bit DEFAULT 1
IF OBJECT_ID('Config_Usuarios') IS NULL CREATE TABLE Config_Usuarios (IDUsuario int PRIMARY KEY, bMostrarTodasCotizaciones varchar(2) DEFAULT 'Si', bSinCapturar varchar(2) DEFAULT 'Si')
IF OBJECT_ID('Solicitud') IS NULL CREATE TABLE Solicitud (ID int IDENTITY(1,1) PRIMARY KEY, IDSOLICND int, SOLICITUD varchar(30), CONSECUT int DEFAULT 1, FECHAHORAALTA datetime DEFAULT GETDATE(), FEC_COM datetime DEFAULT GETDATE(), CC varchar(30) DEFAULT '', IDPROVEED varchar(30) DEFAULT '', CODFAM_P1 varchar(30) DEFAULT '', Codigo_Fo varchar(20) DEFAULT '', Codigo_P1 varchar(20) DEFAULT '', Codigo_P2 varchar(20), Codigo_P3 varchar(20), USUARIO varchar(30) DEFAULT '', STATUS_AUT int DEFAULT 0, STATUS_REC int DEFAULT 0, ENTREGADO int DEFAULT 0, Compra int DEFAULT 0, NOMBRE varchar(150) DEFAULT '', departa_final varchar(100) DEFAULT '')
IF OBJECT_ID('COMPRAS') IS NULL CREATE TABLE COMPRAS (ID int IDENTITY(1,1) PRIMARY KEY, FOLIO varchar(20), FECHA datetime DEFAULT GETDATE(), Solicitud varchar(30) DEFAULT '', CodPart varchar(30) DEFAULT '', CONDPAGO varchar(50) DEFAULT '', CODFAM_G2 varchar(30) DEFAULT '', pagado varchar(20) DEFAULT '', IDPROVEED varchar(30), IDTIPOMONEDA int DEFAULT 1, CONSECUT int DEFAULT 1, REFSOLICITUD int DEFAULT 0, PAGOANTIC bit DEFAULT 0)
IF OBJECT_ID('codfam_p1') IS NULL CREATE TABLE codfam_p1 (CODFAM_P1 varchar(30) PRIMARY KEY, DESCRIPCIO varchar(150))
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDPROVEED' AND object_id = OBJECT_ID('proveedores')) ALTER TABLE proveedores ADD IDPROVEED varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'PLAZOPAGO' AND object_id = OBJECT_ID('proveedores')) ALTER TABLE proveedores ADD PLAZOPAGO int DEFAULT 0
IF OBJECT_ID('users') IS NULL CREATE TABLE users (IDUSUARIO varchar(30) PRIMARY KEY, NOMBRE varchar(150))
IF OBJECT_ID('mone') IS NULL CREATE TABLE mone (IDTIPOMON int PRIMARY KEY, DESCR varchar(50))
IF NOT EXISTS (SELECT * FROM mone WHERE IDTIPOMON = 1) INSERT INTO mone (IDTIPOMON, DESCR) VALUES (1, 'PESOS')
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CODIGOINTERNO' AND object_id = OBJECT_ID('PROYECTOS')) ALTER TABLE PROYECTOS ADD CODIGOINTERNO varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CODIGOPROY' AND object_id = OBJECT_ID('PROYECTOS')) ALTER TABLE PROYECTOS ADD CODIGOPROY varchar(30)

IF OBJECT_ID('Presupuesto_Ejercido') IS NULL CREATE TABLE Presupuesto_Ejercido (IDPresupuesto_Ejercido int IDENTITY(1,1) PRIMARY KEY, IDProyecto int, IDDepartamento int, IDMovimiento varchar(50), Movimiento varchar(50), FechaRegistro datetime, IDUsuario int, Prioridad varchar(20), AlmacenClave varchar(10), SegmentoContable varchar(50), Observaciones varchar(max), ArchivoReferencia varchar(250), ArchivoDirectorioTemporal varchar(250), IDDocumentoComercial varchar(50), IDClasificacion1 varchar(50), IDClasificacion2 varchar(50), CampoExtra1 varchar(250), CampoExtra2 varchar(250), CampoExtra3 varchar(250), CampoExtra4 varchar(250), CampoExtra5 varchar(250), CampoExtra6 varchar(250), CampoExtra7 varchar(250), CampoExtra8 varchar(250), factura varchar(100), fecha varchar(30), xml varchar(max), Autorizar_Firmas int DEFAULT 0, Cancelado bit DEFAULT 0, STATUS varchar(20) DEFAULT 'ACTUAL', MODIFICADO_POR varchar(50), codigoCONCEPTO varchar(150), conceptoDescrip varchar(150), codigoPROYECTO varchar(150), proyectoDecrip varchar(150), codigoEMPRESA varchar(150), empresaDecrip varchar(150), folioCP varchar(150), codigoCLIEN_PROV varchar(150), nombreCLIEN_PROV varchar(150), folioPetraRoc varchar(150), codigoProveedorGen varchar(150), nombreProveedorGen varchar(150), facturaGen varchar(150), foliosCPGen varchar(150), ConceptoGen varchar(150), ProyectoGen varchar(150), proyectoDecripGen varchar(150), precio decimal(18,2), fechaFactura datetime, fechaRecepcion datetime, fechaVencimiento datetime, [fechaConstrucción] datetime, multiplicador decimal(18,4), anio int, mes int, IDOCGEN int, precioGen decimal(18,2), fechaRecepcionGen datetime, fechaVencimientoGen datetime, fechaConstruccionGen datetime, fechaFacturaGen datetime, multiplicadorGen decimal(18,4), mesGen int, anioGen int, CostoMN decimal(18,2), CostoUSD decimal(18,2))
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDProyecto' AND object_id = OBJECT_ID('Presupuesto_Ejercido')) ALTER TABLE Presupuesto_Ejercido ADD IDProyecto int
-- Impresión masiva (frmFiltroDocs, tipoDocumento, impresionMasiva)
IF OBJECT_ID('TBL_CON_SIS_CONTAC') IS NULL CREATE TABLE TBL_CON_SIS_CONTAC (Id int IDENTITY(1,1) PRIMARY KEY, Telefono varchar(30), Email varchar(150), DepartamentoLlamada int, Empresa varchar(50))
-- la solicitud que imprime (SolM): fecha, observaciones, departamento y la orden de compra que se hizo de ella
IF OBJECT_ID('TBL_DOCUMENTOS_SOLICITUD_OC') IS NULL EXEC('CREATE VIEW TBL_DOCUMENTOS_SOLICITUD_OC AS SELECT SM.idSolicitud AS ID_SOLICITUD_CABECERA, SM.FechaSolicitud AS fch_DestinoSolicitud, SM.observ1 AS txt_ObservacionesSolicitud, ISNULL((SELECT MAX(CAST(O.ID AS varchar(20))) FROM MovOrdenCompra O WHERE O.IDSolicitudCompra = SM.idSolicitud), '''') AS txt_IDSolicitudesOC, SM.FechaSolicitud AS Fecha, D.nomDepartamento AS DEST_SOL FROM SolM SM LEFT JOIN Departamentos D ON D.idDepartamento = SM.idDepartamento')
IF OBJECT_ID('TBL_GENERAL_OBSERVACIONES') IS NULL CREATE TABLE TBL_GENERAL_OBSERVACIONES (Id int IDENTITY(1,1) PRIMARY KEY, ID_IDENTIFICACION_SOLICITUD_CABECERA varchar(20), txt_ObservacionesGenericas varchar(300), N_OBSERVACIONES_DATE datetime DEFAULT GETDATE())
-- ==== fin [consultas] ====

-- ==== Presupuesto [presupuesto] ====
-- Lo que lee el menú principal al abrirse (también de otras áreas): RFC de la empresa y la tabla de licencias (sin filas).
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'RFCEmpresa1' AND object_id = OBJECT_ID('Global')) ALTER TABLE Global ADD RFCEmpresa1 varchar(20)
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
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDUsuario' AND object_id = OBJECT_ID('USUARIOS')) ALTER TABLE USUARIOS ADD IDUsuario int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'PERMISOS' AND object_id = OBJECT_ID('USUARIOS')) ALTER TABLE USUARIOS ADD PERMISOS varchar(100)
IF NOT EXISTS (SELECT * FROM USUARIOS WHERE IDUsuario = 1) INSERT INTO USUARIOS (IDUsuario, Nombre, NombreCompleto, Activo, PERMISOS) VALUES (1, 'Administrador', 'Administrador', 1, '1|1|1')
-- las unidades y los productos son los de sus ventanas (UNIDADES, Productos); las clasificaciones y sus elementos, los de frmCatalogos
IF OBJECT_ID('UNIDAD') IS NULL EXEC('CREATE VIEW UNIDAD AS SELECT IDUNIDAD, ABREVIATURA AS CODIGO, NOMBRE AS INFORMACION FROM UNIDADES')
IF OBJECT_ID('PRODUCTOS_MATERIALES') IS NULL EXEC('CREATE VIEW PRODUCTOS_MATERIALES AS SELECT Id AS IDPRODUCTOMATERIAL, Producto AS CODIGO, Nombre AS NOMBRE FROM Productos')
IF OBJECT_ID('CARACTERISTICASPROD') IS NULL EXEC('CREATE VIEW CARACTERISTICASPROD AS SELECT folio_clasificador AS IDCARPROD, nombre_clasificador AS INFORMACION FROM clasificador')
IF OBJECT_ID('LISTACARACTERISTICAS') IS NULL EXEC('CREATE VIEW LISTACARACTERISTICAS AS SELECT folio AS IDLISTACARACT, folio_clasificador AS IDCARPROD, nombre_elemento_clasificador AS INFORMACION FROM elementos_clasificador')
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
IF NOT EXISTS (SELECT * FROM ConfiguracionFechaAlmacenes WHERE IdDatosEmpresa = 1) INSERT INTO ConfiguracionFechaAlmacenes (IdDatosEmpresa, Campo1) VALUES (1, '1')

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
IF OBJECT_ID('Empresa') IS NULL CREATE TABLE Empresa (IDEmpresa int IDENTITY(1,1) PRIMARY KEY, ID int NULL)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDLogo' AND object_id = OBJECT_ID('Empresa')) ALTER TABLE Empresa ADD IDLogo int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'RFC' AND object_id = OBJECT_ID('Empresa')) ALTER TABLE Empresa ADD RFC varchar(20)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'NombreComercial' AND object_id = OBJECT_ID('Empresa')) ALTER TABLE Empresa ADD NombreComercial varchar(150)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Activa' AND object_id = OBJECT_ID('Empresa')) ALTER TABLE Empresa ADD Activa bit DEFAULT 1
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Nombre' AND object_id = OBJECT_ID('Departamento')) ALTER TABLE Departamento ADD Nombre varchar(100)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Descripcion' AND object_id = OBJECT_ID('Departamento')) ALTER TABLE Departamento ADD Descripcion varchar(150)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'EstadoDepartamento' AND object_id = OBJECT_ID('Departamento')) ALTER TABLE Departamento ADD EstadoDepartamento varchar(20) DEFAULT 'ACTIVO'
IF OBJECT_ID('UsuariosTipo') IS NULL CREATE TABLE UsuariosTipo (IDTipo int NOT NULL PRIMARY KEY, Nombre varchar(50))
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

-- Captura del presupuesto ejercido: productos, paquetes y servicios con sus unidades (Tipo 1..3 de APLICACIONTABLAS), conceptos
-- de proyecto, el encabezado Presupuesto_Ejercido (que lista y borra la pestaña del menú, con proyectosMeses) y sus renglones
-- Presupuesto_Ejercido_Movimientos; presupuesto del año (Produccion_Presupuestos_Resultados) y por clasificación del departamento.
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Producto' AND object_id = OBJECT_ID('Productos')) ALTER TABLE Productos ADD Producto varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Nombre' AND object_id = OBJECT_ID('Productos')) ALTER TABLE Productos ADD Nombre varchar(150)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Tipo' AND object_id = OBJECT_ID('Productos')) ALTER TABLE Productos ADD Tipo int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Status' AND object_id = OBJECT_ID('Productos')) ALTER TABLE Productos ADD Status varchar(30) DEFAULT ''
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Nivel' AND object_id = OBJECT_ID('Productos')) ALTER TABLE Productos ADD Nivel int DEFAULT 1
IF OBJECT_ID('PreProyectosConceptos') IS NULL CREATE TABLE PreProyectosConceptos (proyecto varchar(30), producto varchar(30), cantidad decimal(18,4), costo decimal(18,4))
-- las unidades son las de la ventana de unidades, y cada producto de la ventana de productos se ofrece en cualquiera de ellas
IF OBJECT_ID('Presupuestos_Catalogo_PreCatUnidadesMedidaPrecio') IS NULL EXEC('CREATE VIEW Presupuestos_Catalogo_PreCatUnidadesMedidaPrecio AS SELECT IDUNIDAD AS UnidadU, ABREVIATURA AS Nombre, CAST(NULL AS varchar(30)) AS ClaveClasificacion FROM UNIDADES WHERE ISNULL(Activo, 1) = 1')
IF OBJECT_ID('Presupuestos_Catalogo_PreCatProductosServiciosUnidades') IS NULL EXEC('CREATE VIEW Presupuestos_Catalogo_PreCatProductosServiciosUnidades AS SELECT P.Producto AS producto, U.UnidadU AS unidadu FROM Productos P CROSS JOIN Presupuestos_Catalogo_PreCatUnidadesMedidaPrecio U')
IF OBJECT_ID('PreCfgCategoriasMayor') IS NULL CREATE TABLE PreCfgCategoriasMayor (Categoria varchar(30), Nombre varchar(150))
IF OBJECT_ID('VISTA_CLASIFICACION_CONTPAQi') IS NULL CREATE TABLE VISTA_CLASIFICACION_CONTPAQi (ID varchar(30), [Clasificación] varchar(100), [Tipo (clasificación)] int)
IF OBJECT_ID('TAB_HERRAMIENTAS') IS NULL CREATE TABLE TAB_HERRAMIENTAS (IDHERRAMIENTA int)
IF OBJECT_ID('PAR_Parametros') IS NULL CREATE TABLE PAR_Parametros (IDParametro varchar(10), vValorParam1FechaHora varchar(10))
IF NOT EXISTS (SELECT * FROM PAR_Parametros WHERE IDParametro = '02') INSERT INTO PAR_Parametros (IDParametro, vValorParam1FechaHora) VALUES ('02', '0')
IF OBJECT_ID('PAR_Departamentos') IS NULL CREATE TABLE PAR_Departamentos (IDDepartamento int, Nombre varchar(100), IDPadre int, TipoDepartamento int, SegmentoContable varchar(50))
-- Tipo de departamento (de PAR_Departamentos) con que el guardado de una modificación busca el departamento padre.
IF OBJECT_ID('dbo.FN_SELEC_TipoDepartamento') IS NULL EXEC('CREATE FUNCTION dbo.FN_SELEC_TipoDepartamento(@TipoDepartamento int) RETURNS int AS BEGIN RETURN (SELECT MAX(TipoDepartamento) FROM PAR_Departamentos WHERE TipoDepartamento = @TipoDepartamento) END')
-- el año tiene presupuesto cuando frmPresupuestos lo cargó
IF OBJECT_ID('Produccion_Presupuestos_Resultados') IS NULL EXEC('CREATE VIEW Produccion_Presupuestos_Resultados AS SELECT DISTINCT yr AS IDPeriodo FROM tt_budget')
IF OBJECT_ID('MRP_ClasificacionProducto') IS NULL CREATE TABLE MRP_ClasificacionProducto (ID int, Estado int, [AñoEjercicio] varchar(4), Departmentid varchar(20))
IF OBJECT_ID('Presupuesto_Ejercido_Movimientos') IS NULL CREATE TABLE Presupuesto_Ejercido_Movimientos (IDMovimiento int IDENTITY(1,1) PRIMARY KEY, IDPresupuestoEjercido int, ArticuloID varchar(30), ArticuloClave varchar(30), ArticuloNombre varchar(250), PersonaClave varchar(30), Unidad varchar(50), Cantidad decimal(18,4), PrecioUnitario decimal(18,4), SubTotal decimal(18,2), ImporteTotal decimal(18,2), IDProyecto int, CantidadSurtida decimal(18,4), PorcentajeImpuesto decimal(18,4), Impuesto decimal(18,2), Observaciones varchar(max))
IF OBJECT_ID('proyectosMeses') IS NULL CREATE TABLE proyectosMeses (id int IDENTITY(1,1) PRIMARY KEY, IDPE int, multiplicadorMeses int)
GO
IF OBJECT_ID('VISTA_PRODUCTOS_PAQUETES_SERVICIOS') IS NULL EXEC('CREATE VIEW VISTA_PRODUCTOS_PAQUETES_SERVICIOS AS SELECT P.Producto AS ID, P.Producto AS Codigo, P.Nombre, '
 + '(SELECT MIN(PSU.unidadu) FROM Presupuestos_Catalogo_PreCatProductosServiciosUnidades PSU WHERE PSU.producto = P.Producto) AS IDUnidad, '
 + '(SELECT MIN(U.Nombre) FROM Presupuestos_Catalogo_PreCatProductosServiciosUnidades PSU INNER JOIN Presupuestos_Catalogo_PreCatUnidadesMedidaPrecio U ON U.UnidadU = PSU.unidadu WHERE PSU.producto = P.Producto) AS Unidad, '
 + 'CAST('''' AS varchar(250)) AS descripcion, CAST('''' AS varchar(250)) AS observaciones, P.Tipo AS clasificacionTipo FROM Productos P')
GO

-- Revisión del presupuesto mensual del departamento al guardar (MRP_ClasificacionProducto activa la revisión): lo autorizado
-- por clasificación (presupuesto, clasificacion_producto), lo ejercido en contabilidad (ACDOCA) y los pedidos del mes (EnciPedidos).
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Año' AND object_id = OBJECT_ID('presupuesto')) ALTER TABLE presupuesto ADD [Año] varchar(4)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ID_Departamento' AND object_id = OBJECT_ID('presupuesto')) ALTER TABLE presupuesto ADD [ID_Departamento] varchar(20)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Estado' AND object_id = OBJECT_ID('presupuesto')) ALTER TABLE presupuesto ADD [Estado] int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'id_clasificacion_producto' AND object_id = OBJECT_ID('presupuesto')) ALTER TABLE presupuesto ADD [id_clasificacion_producto] int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Mes' AND object_id = OBJECT_ID('presupuesto')) ALTER TABLE presupuesto ADD [Mes] varchar(20)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Enero' AND object_id = OBJECT_ID('presupuesto')) ALTER TABLE presupuesto ADD [Enero] decimal(18,2) DEFAULT 0
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Febrero' AND object_id = OBJECT_ID('presupuesto')) ALTER TABLE presupuesto ADD [Febrero] decimal(18,2) DEFAULT 0
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Marzo' AND object_id = OBJECT_ID('presupuesto')) ALTER TABLE presupuesto ADD [Marzo] decimal(18,2) DEFAULT 0
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Abril' AND object_id = OBJECT_ID('presupuesto')) ALTER TABLE presupuesto ADD [Abril] decimal(18,2) DEFAULT 0
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Mayo' AND object_id = OBJECT_ID('presupuesto')) ALTER TABLE presupuesto ADD [Mayo] decimal(18,2) DEFAULT 0
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Junio' AND object_id = OBJECT_ID('presupuesto')) ALTER TABLE presupuesto ADD [Junio] decimal(18,2) DEFAULT 0
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Julio' AND object_id = OBJECT_ID('presupuesto')) ALTER TABLE presupuesto ADD [Julio] decimal(18,2) DEFAULT 0
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Agosto' AND object_id = OBJECT_ID('presupuesto')) ALTER TABLE presupuesto ADD [Agosto] decimal(18,2) DEFAULT 0
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Septiembre' AND object_id = OBJECT_ID('presupuesto')) ALTER TABLE presupuesto ADD [Septiembre] decimal(18,2) DEFAULT 0
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Octubre' AND object_id = OBJECT_ID('presupuesto')) ALTER TABLE presupuesto ADD [Octubre] decimal(18,2) DEFAULT 0
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Noviembre' AND object_id = OBJECT_ID('presupuesto')) ALTER TABLE presupuesto ADD [Noviembre] decimal(18,2) DEFAULT 0
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Diciembre' AND object_id = OBJECT_ID('presupuesto')) ALTER TABLE presupuesto ADD [Diciembre] decimal(18,2) DEFAULT 0
IF OBJECT_ID('clasificacion_producto') IS NULL CREATE TABLE clasificacion_producto (id_clasificacion_producto int NOT NULL PRIMARY KEY, descripcion varchar(100), ID_MRP varchar(20))
IF OBJECT_ID('mrp_clasificacion_producto') IS NULL CREATE TABLE mrp_clasificacion_producto (id int NOT NULL PRIMARY KEY, descripcion varchar(100), departmentid varchar(20), estado int, empresa varchar(100))
IF OBJECT_ID('EnciPedidos') IS NULL CREATE TABLE EnciPedidos (ID int IDENTITY(1,1) PRIMARY KEY, Cantidad decimal(18,4), IDClasificacion int, Estado int, FecAuto datetime, ordkz varchar(10), cveusuario varchar(30), cveDepartamento varchar(20))
IF OBJECT_ID('ACDOCA') IS NULL CREATE TABLE ACDOCA (hsl0tc decimal(18,2), fecha datetime, Accou int, rlactnr varchar(30), rlcostctr varchar(30))
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ProvClave' AND object_id = OBJECT_ID('proveedores')) ALTER TABLE proveedores ADD ProvClave varchar(30)

-- Proyectos que elige el presupuesto ejercido (FrmProyectos) y cuyo código y nombre lista la pestaña del menú.
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'tNumProy' AND object_id = OBJECT_ID('Proyecto')) ALTER TABLE Proyecto ADD tNumProy varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Descripcion' AND object_id = OBJECT_ID('Proyecto')) ALTER TABLE Proyecto ADD Descripcion varchar(150)

-- ==== fin [presupuesto] ====

-- ==== Administración y configuración [administracion] ====

-- Lo que lee el menú principal al abrirse (título de la ventana): datos de la empresa y licencias registradas

-- Catálogos: departamentos, puestos, unidades, productos, proveedores, roles, tipo de cambio
IF OBJECT_ID('Presupuesto_Depto') IS NULL CREATE TABLE Presupuesto_Depto (idDepartamento int NOT NULL PRIMARY KEY, Nombre_Departamento varchar(100) NULL, Activo bit NULL DEFAULT 1)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Activo' AND object_id = OBJECT_ID('Presupuesto_Depto')) ALTER TABLE Presupuesto_Depto ADD Activo bit NULL DEFAULT 1
IF OBJECT_ID('Presupuesto_Puestos') IS NULL CREATE TABLE Presupuesto_Puestos (ID_PUESTO int NOT NULL PRIMARY KEY, NOMBRE_PUESTO varchar(100) NULL, ACTIVO bit NULL DEFAULT 1)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ACTIVO' AND object_id = OBJECT_ID('Presupuesto_Puestos')) ALTER TABLE Presupuesto_Puestos ADD ACTIVO bit NULL DEFAULT 1
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Activo' AND object_id = OBJECT_ID('UNIDADES')) ALTER TABLE UNIDADES ADD Activo bit NULL DEFAULT 1
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Id' AND object_id = OBJECT_ID('Productos')) ALTER TABLE Productos ADD Id int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Codigo' AND object_id = OBJECT_ID('Productos')) ALTER TABLE Productos ADD Codigo varchar(30) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Nombre' AND object_id = OBJECT_ID('Productos')) ALTER TABLE Productos ADD Nombre varchar(200) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Tipo' AND object_id = OBJECT_ID('Productos')) ALTER TABLE Productos ADD Tipo varchar(30) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'PorcentajeIva' AND object_id = OBJECT_ID('Productos')) ALTER TABLE Productos ADD PorcentajeIva decimal(9,2) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Activo' AND object_id = OBJECT_ID('Productos')) ALTER TABLE Productos ADD Activo bit NULL DEFAULT 1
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
IF OBJECT_ID('tb_ConfiguracionNotificacion') IS NULL CREATE TABLE tb_ConfiguracionNotificacion (Asunto1 varchar(200) NULL, Texto1 varchar(1000) NULL, Asunto2 varchar(200) NULL, Texto2 varchar(1000) NULL, Asunto3 varchar(200) NULL, Texto3 varchar(1000) NULL, ColorHeader varchar(20) NULL, LogoTitulo varchar(260) NULL)

-- Firmas por categoría (1 solicitudes, 2 incrementos, 3 traspasos, 4 disminuciones): personal administrativo y quién firma
-- (el personal administrativo y quién puede firmar en cada categoría son vistas sobre los usuarios con firma, más abajo)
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
-- usuarios sigue siendo tabla (el acceso la busca como tabla para saber si la empresa ya tiene su base): cada usuario que guarda
-- la ventana de usuarios queda en ella con su nombre, correo, departamento, si ve todos los departamentos, si consulta y su visto bueno;
-- y en UsuarioSeguridad, que frmModPass lee y cambia, con su contraseña cifrada como la de Finnac (pwdF)
IF OBJECT_ID('trUsuariosVentana') IS NULL EXEC('CREATE TRIGGER trUsuariosVentana ON Presupuesto_Usuario AFTER INSERT, UPDATE AS
INSERT INTO usuarios (IDUsuario) SELECT I.idUsuario FROM inserted I WHERE NOT EXISTS (SELECT * FROM usuarios U WHERE U.IDUsuario = I.idUsuario);
INSERT INTO UsuarioSeguridad (IDUsuario, pwdF) SELECT I.idUsuario, I.Palabra_Secreta FROM inserted I WHERE NOT EXISTS (SELECT * FROM UsuarioSeguridad S WHERE S.IDUsuario = I.idUsuario);
UPDATE UsuarioSeguridad SET pwdF = I.Palabra_Secreta FROM inserted I WHERE UsuarioSeguridad.IDUsuario = I.idUsuario AND ISNULL(UsuarioSeguridad.pwdF, '''') <> I.Palabra_Secreta;
UPDATE usuarios SET Nombre = I.Nombre, NombreCompleto = I.Nombre, Correo = I.Correo, Activo = I.Activo, IDDepartamento = I.idDepartamento, DeptoGlobal = ISNULL(I.TodosDepartamentos, 0), ConsultaTodos = ISNULL(I.Consulta, 0), VistoBuenoCompras = ISNULL(I.VistoBueno, 0) FROM inserted I WHERE usuarios.IDUsuario = I.idUsuario')
-- La contraseña de Finnac que cambia frmModPass es la del acceso del usuario (y la del acceso, su contraseña de Finnac).
IF OBJECT_ID('trUsuarioSeguridad') IS NULL EXEC('CREATE TRIGGER trUsuarioSeguridad ON UsuarioSeguridad AFTER UPDATE AS UPDATE Presupuesto_Usuario SET Palabra_Secreta = I.pwdF FROM inserted I WHERE Presupuesto_Usuario.idUsuario = I.IDUsuario AND Presupuesto_Usuario.Palabra_Secreta <> I.pwdF')
-- Los días en que cada usuario captura solicitudes, como los guarda la ventana de usuarios ("1,1,1,1,1,0,0", de lunes a domingo).
IF OBJECT_ID('GralPermisoUsuarioSolicitud') IS NULL EXEC('CREATE VIEW GralPermisoUsuarioSolicitud AS SELECT idUsuario AS IdUsuario, SUBSTRING(PermisoCapturarSolicitud, 1, 1) AS PermisoLun, SUBSTRING(PermisoCapturarSolicitud, 3, 1) AS PermisoMar, SUBSTRING(PermisoCapturarSolicitud, 5, 1) AS PermisoMie, SUBSTRING(PermisoCapturarSolicitud, 7, 1) AS PermisoJue, SUBSTRING(PermisoCapturarSolicitud, 9, 1) AS PermisoVie, SUBSTRING(PermisoCapturarSolicitud, 11, 1) AS PermisoSab, SUBSTRING(PermisoCapturarSolicitud, 13, 1) AS PermisoDom, idUsuario AS ID FROM Presupuesto_Usuario')
-- los usuarios de la ventana de usuarios como los leen las pestañas de órdenes de compra del menú
IF OBJECT_ID('Sis_Usuarios') IS NULL EXEC('CREATE VIEW Sis_Usuarios AS SELECT idUsuario AS ID_Usuario, Nombre AS nombre, '''' AS apellido1, '''' AS apellido2 FROM Presupuesto_Usuario')
IF OBJECT_ID('CatUsuario') IS NULL EXEC('CREATE VIEW CatUsuario AS SELECT idUsuario, Nombre AS NOMBRE FROM Presupuesto_Usuario')
IF OBJECT_ID('UsuariosDeptos') IS NULL CREATE TABLE UsuariosDeptos (Id_Usuario int NOT NULL, Id_Departamento int NOT NULL)
IF OBJECT_ID('UsuariosPermisosPuestos') IS NULL CREATE TABLE UsuariosPermisosPuestos (Id_Usuario int NOT NULL, Id_PermisoPuesto int NOT NULL)
IF OBJECT_ID('BAJA') IS NULL CREATE TABLE BAJA (ID_USUARIO int NOT NULL, BAJAS varchar(20) NULL DEFAULT '0')
IF OBJECT_ID('UsuariosPermisos') IS NULL CREATE TABLE UsuariosPermisos (UsuarioId int NOT NULL PRIMARY KEY, Crear varchar(50) NULL DEFAULT '0|0|0|0|0|0', Modificar varchar(50) NULL DEFAULT '0|0|0|0', Usuarios varchar(50) NULL DEFAULT '0', MovimientosPresPermisos varchar(50) NULL DEFAULT '0|0', SolicitudesPermisos varchar(50) NULL DEFAULT '0|0|0|0|0|0|0|0|0|0', Movimientos varchar(50) NULL DEFAULT '0|0|0', ActFirmas varchar(50) NULL DEFAULT '0|0|0|0|0', ActSeg varchar(50) NULL DEFAULT '0|0|0|0|0|0|0|0|0', ComprasPermisos varchar(50) NULL DEFAULT '0', CamBorrSols varchar(50) NULL DEFAULT '0', GenOC varchar(50) NULL DEFAULT '0', PresupuestosPermisos varchar(50) NULL DEFAULT '0|0|0', PresProyect varchar(50) NULL DEFAULT '0|0|0', PresProyectClas varchar(50) NULL DEFAULT '0|0|0', Ejercido int NULL DEFAULT 0, Color bit NULL DEFAULT 0)
IF NOT EXISTS (SELECT * FROM GralPermisos WHERE IdPermiso = 1) INSERT INTO GralPermisos (IdPermiso, Descripcion) VALUES (1, 'Usuarios')
-- El administrador, con el id que le da el acceso: usuario admin con su contraseña admin cifrada como la guarda frmUsuarios, su
-- departamento y puesto (sin ellos la lista de usuarios no lo muestra), sus permisos de los botones de usuarios y montos, los de la
-- ventana de permisos y el de guardarlos. El acceso lee los usuarios como Tbl_Usuarios (y el correo, la cuenta de envío propia del
-- usuario, que prefiere a la de la empresa).
IF NOT EXISTS (SELECT * FROM Presupuesto_Depto WHERE idDepartamento = 1) INSERT INTO Presupuesto_Depto (idDepartamento, Nombre_Departamento, Activo) VALUES (1, 'Administración', 1)
IF NOT EXISTS (SELECT * FROM Presupuesto_Puestos WHERE ID_PUESTO = 1) INSERT INTO Presupuesto_Puestos (ID_PUESTO, NOMBRE_PUESTO, ACTIVO) VALUES (1, 'Administrador', 1)
IF NOT EXISTS (SELECT * FROM Presupuesto_Usuario WHERE idUsuario = 1) INSERT INTO Presupuesto_Usuario (idUsuario, Usuario, Nombre, Palabra_Secreta, idDepartamento, idPuesto, Activo, TodosDepartamentos, FIRMA_AUT, PermisoCapturarSolicitud) VALUES (1, 'admin', 'Administrador', 'djPnw17oF4U=', 1, 1, 1, 1, 0, '1,1,1,1,1,1,1')
IF NOT EXISTS (SELECT * FROM GralPermisoUsuario WHERE IdUsuario = 1) INSERT INTO GralPermisoUsuario (IdUsuario, IdPermiso, NuevoActivo, BorrarActivo, CambiosActivo, ImprimirActivo) VALUES (1, 1, 1, 1, 1, 1)
IF NOT EXISTS (SELECT * FROM UsuariosPermisos WHERE UsuarioId = 1) INSERT INTO UsuariosPermisos (UsuarioId, Crear, SolicitudesPermisos, MovimientosPresPermisos, ActFirmas, ActSeg, PresupuestosPermisos, PresProyect, PresProyectClas, Ejercido, CamBorrSols) VALUES (1, '1|1|1|1|1|1', '1|1|1|1|1|1|1|1|1|1', '1|1', '1|1|1|1|1', '1|1|1|1|1|1|1|1|1', '1|1|1', '1|1|1', '1|1|1', 1, '1')
IF NOT EXISTS (SELECT * FROM BAJA WHERE ID_USUARIO = 1) INSERT INTO BAJA (ID_USUARIO, BAJAS) VALUES (1, '1')
GO
IF OBJECT_ID('Tbl_Usuarios') IS NULL EXEC('CREATE VIEW Tbl_Usuarios AS SELECT idUsuario AS Id, Usuario, Palabra_Secreta AS Contrasenia, Activo AS Estatus, Correo AS CorreoUsuarioEnvia, PasswordCorreo AS ContrasenaCorreoEnvia FROM Presupuesto_Usuario')
-- Permisos de cada usuario por apartado y módulo: los de la captura de cotizaciones (apartado 46, módulo 2; 4 envío de cotizaciones,
-- 10 captura) son los procesos que le marca la ventana de permisos.
IF OBJECT_ID('PermisosApartados') IS NULL EXEC('CREATE VIEW PermisosApartados AS SELECT UsuarioId AS IDUsuario, UsuarioId AS IDPermiso, 46 AS IDApartado, 2 AS Modulo, SolicitudesPermisos AS Permisos, 1 AS Activo, CONVERT(varchar(50), NULL) AS CadenaPermisos FROM UsuariosPermisos')
-- Los permisos del menú que lee el acceso (una lista "-1|-2|…" por grupo, -2 visible) son los que guarda la ventana de permisos
-- ("0|1|…", 1 permitido), casilla por casilla en el mismo orden (los Movimientos del menú son los Presupuestos de la ventana);
-- cada fila lleva además los permisos por apartado del usuario.
IF OBJECT_ID('Permisos') IS NULL EXEC('CREATE VIEW Permisos AS SELECT U.UsuarioId AS IDUsuario, '
 + 'REPLACE(REPLACE(U.Crear, ''1'', ''-2''), ''0'', ''-1'') AS Usuario, '
 + 'REPLACE(REPLACE(U.SolicitudesPermisos, ''1'', ''-2''), ''0'', ''-1'') AS Procesos, '
 + 'REPLACE(REPLACE(U.MovimientosPresPermisos, ''1'', ''-2''), ''0'', ''-1'') AS Otros, '
 + 'REPLACE(REPLACE(U.ActFirmas, ''1'', ''-2''), ''0'', ''-1'') AS Configuraciones, '
 + 'REPLACE(REPLACE(U.PresupuestosPermisos, ''1'', ''-2''), ''0'', ''-1'') AS Movimientos, '
 + 'REPLACE(REPLACE(U.PresProyect, ''1'', ''-2''), ''0'', ''-1'') AS MenuPresyProy, '
 + 'REPLACE(REPLACE(U.PresProyectClas, ''1'', ''-2''), ''0'', ''-1'') AS presyproyClas, '
 + 'CASE U.Ejercido WHEN 1 THEN ''-2'' ELSE ''-1'' END AS presEjercido, '
 + 'A.IDPermiso, A.IDApartado, A.Modulo, A.Permisos, A.Activo, A.CadenaPermisos FROM UsuariosPermisos U LEFT JOIN PermisosApartados A ON A.IDUsuario = U.UsuarioId')
GO
-- Los permisos de procesos que leen las pestañas del menú al abrir un documento ("…|true|…": 2 envío de cotizaciones,
-- 3 órdenes de compra, 5 captura de cotizaciones) son los que guarda la ventana de permisos para el usuario.
IF OBJECT_ID('COTIZAR') IS NULL EXEC('CREATE VIEW COTIZAR AS SELECT UsuarioId AS cpclsidcla, REPLACE(REPLACE(SolicitudesPermisos, ''1'', ''true''), ''0'', ''false'') AS cpclssol FROM UsuariosPermisos')
-- El envío de cotizaciones lista las solicitudes autorizadas de todos a quien está activo en la ventana de usuarios y tiene el permiso de
-- envío de cotizaciones de la ventana de permisos; sin ese permiso (CCOTIZAR), sólo las suyas.
IF OBJECT_ID('CuentasUsuario') IS NULL EXEC('CREATE VIEW CuentasUsuario AS SELECT U.idUsuario AS CIDUSUARIO, CASE WHEN U.Activo = 1 THEN ''True'' ELSE ''False'' END AS CESTADOUSUARIO, CASE WHEN SUBSTRING(P.SolicitudesPermisos, 5, 1) = ''1'' THEN ''False'' ELSE ''True'' END AS CCOTIZAR FROM Presupuesto_Usuario U LEFT JOIN UsuariosPermisos P ON P.UsuarioId = U.idUsuario')
GO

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
-- la secuencia que consulta el guardado de las firmas de cada rango
IF OBJECT_ID('tbl_ag_montos_autorizados') IS NULL CREATE TABLE tbl_ag_montos_autorizados (id_secuencia int NULL)
-- el rango de montos de cada usuario (el que revisa el doble clic en una orden por autorizar y el filtro "mis montos"): los rangos
-- en que firma; el usuario principal revisa las órdenes que autorizan los usuarios desde el menor monto de los rangos
IF OBJECT_ID('cXcmontoAut') IS NULL EXEC('CREATE VIEW cXcmontoAut AS SELECT G.CodJefe AS cpclsidcla, M.MontoInicio AS ccmtomin, M.MontoLimite AS ccmtomax, 1 AS ccact FROM Montos_Grupo G INNER JOIN Montos M ON M.NumMonto = G.NumMonto')
IF OBJECT_ID('To_Usuarios_Autorizados') IS NULL EXEC('CREATE VIEW To_Usuarios_Autorizados AS SELECT U.idUsuario AS ID_UsuarioAutorizado, P.Cb_UsuarioSolicitudPrin AS ID_UsuarioAutoriza, ISNULL((SELECT MIN(MontoInicio) FROM Montos), 0) AS Montos FROM Presupuesto_Usuario U INNER JOIN GralParametros P ON P.Cb_id = 1')
-- quienes firman son los usuarios con firma de la ventana de usuarios (cada uno en su grupo, su usuario); la firma principal
-- es el renglón TipoFirma 1 de Montos_Grupo
IF OBJECT_ID('Jefe') IS NULL EXEC('CREATE VIEW Jefe AS SELECT idUsuario AS CodJefe, Nombre, Usuario AS Grupo FROM Presupuesto_Usuario WHERE FIRMA_AUT = 1')
IF OBJECT_ID('FirmasMonto') IS NULL EXEC('CREATE VIEW FirmasMonto AS SELECT CodJefe AS CodigoFirma FROM Jefe')
IF OBJECT_ID('GrupoSeguridad') IS NULL EXEC('CREATE VIEW GrupoSeguridad AS SELECT Grupo, CodJefe, 1 AS GrupoFirma, 1 AS IdCategoria FROM Jefe')
-- firmas por categoría (frmFirmas): el personal administrativo son los usuarios con firma, cada uno puede firmar en las 4 categorías
IF OBJECT_ID('Administrativo') IS NULL EXEC('CREATE VIEW Administrativo AS SELECT Usuario AS Codigo, Nombre AS descripci FROM Presupuesto_Usuario WHERE FIRMA_AUT = 1')
IF OBJECT_ID('Sistema_Administracion_Usuario_Firmas') IS NULL EXEC('CREATE VIEW Sistema_Administracion_Usuario_Firmas AS SELECT U.idUsuario * 10 + C.categoria AS id, U.Usuario AS Administrativo, C.categoria FROM Presupuesto_Usuario U '
 + 'CROSS JOIN (SELECT 1 AS categoria UNION ALL SELECT 2 UNION ALL SELECT 3 UNION ALL SELECT 4) C WHERE U.FIRMA_AUT = 1')

-- Partes de las otras configuraciones que cada usuario puede cambiar (S/N separados por |): las casillas de configuraciones que le
-- marca la ventana de permisos (ActSeg; 4 guardar, 5 campos extras, 6 impuestos, 7 retenciones, 8 descuentos)
IF OBJECT_ID('CON_SP_ConfigAvanzados') IS NULL EXEC('CREATE VIEW CON_SP_ConfigAvanzados AS SELECT UsuarioId AS Con_usuario, REPLACE(REPLACE(ActSeg, ''1'', ''S''), ''0'', ''N'') AS resultado FROM UsuariosPermisos')

-- Dirección fiscal de la empresa: domicilios del sistema contable y la dirección del emisor que se guarda
IF OBJECT_ID('admDomicilios') IS NULL CREATE TABLE admDomicilios (CIDDIRECCION int NOT NULL PRIMARY KEY, CIDCATALOGO int NULL, CTIPOCATALOGO int NULL, CTIPODIRECCION int NULL, CNOMBRECALLE varchar(60) NULL, CNUMEROEXTERIOR varchar(30) NULL, CNUMEROINTERIOR varchar(30) NULL, CCOLONIA varchar(60) NULL, CCODIGOPOSTAL varchar(6) NULL, CCIUDAD varchar(60) NULL, CESTADO varchar(60) NULL, CPAIS varchar(60) NULL)
IF OBJECT_ID('DIRECCION_EMISOR') IS NULL CREATE TABLE DIRECCION_EMISOR (CONTABILIDAD_ID int NULL, CALLE varchar(250) NULL, CODIGO_POSTAL varchar(10) NULL, MUNICIPIO varchar(100) NULL, ESTADO varchar(100) NULL, PAIS varchar(100) NULL, RFC varchar(20) NULL)
-- Otras configuraciones: almacenes, familias y etiquetas de las clasificaciones (tablas en los esquemas RecursosMateriales y
-- Administracion); lo que se guarda va a EMPRESA, TIEMPO_CAJA, CONTPAQ y CONFIGURACION, y la ventana lo vuelve a leer por
-- posición de TBL_CONFIGURACION y de TBL_EMPRESA (vistas sobre las tablas que se guardan).
IF OBJECT_ID('RecursosMateriales.Almacen') IS NULL CREATE TABLE RecursosMateriales.Almacen (idAlmacen varchar(20) NOT NULL PRIMARY KEY, NombreAlmacen varchar(100) NULL, Ubicacion varchar(150) NULL)
IF NOT EXISTS (SELECT * FROM RecursosMateriales.Almacen) INSERT INTO RecursosMateriales.Almacen (idAlmacen, NombreAlmacen, Ubicacion) VALUES ('1', 'Almacén general', '')
IF OBJECT_ID('Administracion.Familias') IS NULL CREATE TABLE Administracion.Familias (Id int NOT NULL PRIMARY KEY, idFamilia varchar(100) NULL)
IF NOT EXISTS (SELECT * FROM Administracion.Familias) INSERT INTO Administracion.Familias (Id, idFamilia) VALUES (1, 'General')
IF OBJECT_ID('Administracion.HE_Descripciones') IS NULL CREATE TABLE Administracion.HE_Descripciones (Label varchar(20) NOT NULL, DVal varchar(100) NULL)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ID' AND object_id = OBJECT_ID('EMPRESA')) ALTER TABLE EMPRESA ADD ID int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'FECHA_CREACION' AND object_id = OBJECT_ID('EMPRESA')) ALTER TABLE EMPRESA ADD FECHA_CREACION datetime NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ID_EMPRESA_CXCP' AND object_id = OBJECT_ID('EMPRESA')) ALTER TABLE EMPRESA ADD ID_EMPRESA_CXCP int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'TAMANIO_PAGINA_EXPORTACION' AND object_id = OBJECT_ID('EMPRESA')) ALTER TABLE EMPRESA ADD TAMANIO_PAGINA_EXPORTACION int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'NUM_COTIZACIONES' AND object_id = OBJECT_ID('EMPRESA')) ALTER TABLE EMPRESA ADD NUM_COTIZACIONES int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'COTIZACIONES' AND object_id = OBJECT_ID('EMPRESA')) ALTER TABLE EMPRESA ADD COTIZACIONES bit NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'RUTA_DOCUMENTOS' AND object_id = OBJECT_ID('EMPRESA')) ALTER TABLE EMPRESA ADD RUTA_DOCUMENTOS varchar(250) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'RUTA_DOCUMENTOS_COTIZACION' AND object_id = OBJECT_ID('EMPRESA')) ALTER TABLE EMPRESA ADD RUTA_DOCUMENTOS_COTIZACION varchar(250) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ALMACEN_SERVICIO' AND object_id = OBJECT_ID('EMPRESA')) ALTER TABLE EMPRESA ADD ALMACEN_SERVICIO varchar(20) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ID_SERVICIO' AND object_id = OBJECT_ID('EMPRESA')) ALTER TABLE EMPRESA ADD ID_SERVICIO int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'PRESUPUESTO_ANUAL' AND object_id = OBJECT_ID('EMPRESA')) ALTER TABLE EMPRESA ADD PRESUPUESTO_ANUAL int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'PRESUPUESTO_ACTIVO' AND object_id = OBJECT_ID('EMPRESA')) ALTER TABLE EMPRESA ADD PRESUPUESTO_ACTIVO int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'PRESUPUESTO_PROYECTOS' AND object_id = OBJECT_ID('EMPRESA')) ALTER TABLE EMPRESA ADD PRESUPUESTO_PROYECTOS int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IGNORAR_PRESUPUESTO_PROYECTOS' AND object_id = OBJECT_ID('EMPRESA')) ALTER TABLE EMPRESA ADD IGNORAR_PRESUPUESTO_PROYECTOS int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'VINCULO_MOV_CLAS_PRES' AND object_id = OBJECT_ID('EMPRESA')) ALTER TABLE EMPRESA ADD VINCULO_MOV_CLAS_PRES int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'VINCULO_MOV_CLAS_PRES_DOS' AND object_id = OBJECT_ID('EMPRESA')) ALTER TABLE EMPRESA ADD VINCULO_MOV_CLAS_PRES_DOS int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'FAMILIA_ACERO' AND object_id = OBJECT_ID('EMPRESA')) ALTER TABLE EMPRESA ADD FAMILIA_ACERO int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ACTIVAR_FECHA_SOLICITUD' AND object_id = OBJECT_ID('EMPRESA')) ALTER TABLE EMPRESA ADD ACTIVAR_FECHA_SOLICITUD int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IMPUESTOS_OMITIDOS_FACTURAR' AND object_id = OBJECT_ID('EMPRESA')) ALTER TABLE EMPRESA ADD IMPUESTOS_OMITIDOS_FACTURAR varchar(20) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'VERSION_SISTEMA' AND object_id = OBJECT_ID('EMPRESA')) ALTER TABLE EMPRESA ADD VERSION_SISTEMA varchar(30) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'USAR_RANGO_DIAS_DOCS' AND object_id = OBJECT_ID('EMPRESA')) ALTER TABLE EMPRESA ADD USAR_RANGO_DIAS_DOCS int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'DIAS_RANGO_DOCS' AND object_id = OBJECT_ID('EMPRESA')) ALTER TABLE EMPRESA ADD DIAS_RANGO_DOCS int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CAPTURA_PROYECTO_OBLIGATORIO' AND object_id = OBJECT_ID('EMPRESA')) ALTER TABLE EMPRESA ADD CAPTURA_PROYECTO_OBLIGATORIO int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'USAR_CLAS_PRES' AND object_id = OBJECT_ID('EMPRESA')) ALTER TABLE EMPRESA ADD USAR_CLAS_PRES int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CLAS_PRES_SELECCIONADA' AND object_id = OBJECT_ID('EMPRESA')) ALTER TABLE EMPRESA ADD CLAS_PRES_SELECCIONADA int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ELIMINAR_REGISTRO_COTIZACION' AND object_id = OBJECT_ID('EMPRESA')) ALTER TABLE EMPRESA ADD ELIMINAR_REGISTRO_COTIZACION bit NULL
IF NOT EXISTS (SELECT * FROM EMPRESA WHERE ID = 1) INSERT INTO EMPRESA (ID, NUM_COTIZACIONES, COTIZACIONES, RUTA_DOCUMENTOS, RUTA_DOCUMENTOS_COTIZACION, ALMACEN_SERVICIO, ID_SERVICIO, PRESUPUESTO_ANUAL, PRESUPUESTO_ACTIVO, PRESUPUESTO_PROYECTOS, IGNORAR_PRESUPUESTO_PROYECTOS, VINCULO_MOV_CLAS_PRES, VINCULO_MOV_CLAS_PRES_DOS, FAMILIA_ACERO, ACTIVAR_FECHA_SOLICITUD, USAR_RANGO_DIAS_DOCS, DIAS_RANGO_DOCS, CAPTURA_PROYECTO_OBLIGATORIO, USAR_CLAS_PRES, CLAS_PRES_SELECCIONADA, ELIMINAR_REGISTRO_COTIZACION) VALUES (1, 3, 0, '', '', '1', 0, 0, 0, 0, 0, 0, 0, 1, 0, 0, 1, 0, 0, 1, 0)
IF OBJECT_ID('TIEMPO_CAJA') IS NULL CREATE TABLE TIEMPO_CAJA (TIEMPO decimal(18,0) NULL)
IF NOT EXISTS (SELECT * FROM TIEMPO_CAJA) INSERT INTO TIEMPO_CAJA (TIEMPO) VALUES (300000)
-- el tiempo de refresco y el rango de días de los documentos que el menú lee al abrir (GralParametros.Refrescar, "ms/1 o 0/días")
IF OBJECT_ID('trTiempoCaja') IS NULL EXEC('CREATE TRIGGER trTiempoCaja ON TIEMPO_CAJA AFTER UPDATE AS UPDATE GralParametros SET Refrescar = CONVERT(varchar(20), CONVERT(int, I.TIEMPO)) + ''/'' + CONVERT(varchar(10), ISNULL(E.USAR_RANGO_DIAS_DOCS, 0)) + ''/'' + CONVERT(varchar(10), ISNULL(E.DIAS_RANGO_DOCS, 0)) FROM inserted I CROSS JOIN EMPRESA E WHERE E.ID = 1')
IF OBJECT_ID('CONTPAQ') IS NULL CREATE TABLE CONTPAQ (RUTA_Contpaq varchar(250) NULL, RUTA_DOCUMENTOS varchar(250) NULL, RUTA_Compac varchar(250) NULL, EMPRESA varchar(250) NULL)
IF NOT EXISTS (SELECT * FROM CONTPAQ) INSERT INTO CONTPAQ (RUTA_Contpaq, RUTA_DOCUMENTOS, RUTA_Compac, EMPRESA) VALUES ('', '', '', '')
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CAMPO1_TAB_ENT' AND object_id = OBJECT_ID('CONFIGURACION')) ALTER TABLE CONFIGURACION ADD CAMPO1_TAB_ENT varchar(50) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CAMPO2_TAB_ENT' AND object_id = OBJECT_ID('CONFIGURACION')) ALTER TABLE CONFIGURACION ADD CAMPO2_TAB_ENT varchar(50) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CAMPO3_TAB_ENT' AND object_id = OBJECT_ID('CONFIGURACION')) ALTER TABLE CONFIGURACION ADD CAMPO3_TAB_ENT varchar(50) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CAMPO1_INFORM' AND object_id = OBJECT_ID('CONFIGURACION')) ALTER TABLE CONFIGURACION ADD CAMPO1_INFORM varchar(50) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CAMPO2_INFORM' AND object_id = OBJECT_ID('CONFIGURACION')) ALTER TABLE CONFIGURACION ADD CAMPO2_INFORM varchar(50) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CAMPO3_INFORM' AND object_id = OBJECT_ID('CONFIGURACION')) ALTER TABLE CONFIGURACION ADD CAMPO3_INFORM varchar(50) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CAMPO4_INFORM' AND object_id = OBJECT_ID('CONFIGURACION')) ALTER TABLE CONFIGURACION ADD CAMPO4_INFORM varchar(50) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CAMPO_FO' AND object_id = OBJECT_ID('CONFIGURACION')) ALTER TABLE CONFIGURACION ADD CAMPO_FO varchar(50) NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ACT_CAMPO1_TAB_ENT' AND object_id = OBJECT_ID('CONFIGURACION')) ALTER TABLE CONFIGURACION ADD ACT_CAMPO1_TAB_ENT int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ACT_CAMPO2_TAB_ENT' AND object_id = OBJECT_ID('CONFIGURACION')) ALTER TABLE CONFIGURACION ADD ACT_CAMPO2_TAB_ENT int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ACT_CAMPO3_TAB_ENT' AND object_id = OBJECT_ID('CONFIGURACION')) ALTER TABLE CONFIGURACION ADD ACT_CAMPO3_TAB_ENT int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ACT_CAMPO1_INFORM' AND object_id = OBJECT_ID('CONFIGURACION')) ALTER TABLE CONFIGURACION ADD ACT_CAMPO1_INFORM int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ACT_CAMPO2_INFORM' AND object_id = OBJECT_ID('CONFIGURACION')) ALTER TABLE CONFIGURACION ADD ACT_CAMPO2_INFORM int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ACT_CAMPO3_INFORM' AND object_id = OBJECT_ID('CONFIGURACION')) ALTER TABLE CONFIGURACION ADD ACT_CAMPO3_INFORM int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ACT_CAMPO4_INFORM' AND object_id = OBJECT_ID('CONFIGURACION')) ALTER TABLE CONFIGURACION ADD ACT_CAMPO4_INFORM int NULL
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ACT_CAMPO_FO' AND object_id = OBJECT_ID('CONFIGURACION')) ALTER TABLE CONFIGURACION ADD ACT_CAMPO_FO int NULL
IF NOT EXISTS (SELECT * FROM CONFIGURACION) INSERT INTO CONFIGURACION (ACT_CAMPO1_TAB_ENT) VALUES (0)
-- Campos extra de los documentos: los que define y activa frmOtrasConfiguraciones (CONFIGURACION), cuando hay alguno activo.
IF OBJECT_ID('TBL_CAMPOS_EXTRAS') IS NULL EXEC('CREATE VIEW TBL_CAMPOS_EXTRAS AS SELECT 1 AS id_camposextras, CAMPO1_TAB_ENT AS c_te_campo1, CASE ACT_CAMPO1_TAB_ENT WHEN 1 THEN ''Marcado'' ELSE '''' END AS t_te_campo1, CAMPO2_TAB_ENT AS c_te_campo2, CASE ACT_CAMPO2_TAB_ENT WHEN 1 THEN ''Marcado'' ELSE '''' END AS t_te_campo2, CAMPO3_TAB_ENT AS c_te_campo3, CASE ACT_CAMPO3_TAB_ENT WHEN 1 THEN ''Marcado'' ELSE '''' END AS t_te_campo3, CAMPO1_INFORM AS c_ie_campo1, CASE ACT_CAMPO1_INFORM WHEN 1 THEN ''Marcado'' ELSE '''' END AS t_ie_campo1, CAMPO2_INFORM AS c_ie_campo2, CASE ACT_CAMPO2_INFORM WHEN 1 THEN ''Marcado'' ELSE '''' END AS t_ie_campo2, CAMPO3_INFORM AS c_ie_campo3, CASE ACT_CAMPO3_INFORM WHEN 1 THEN ''Marcado'' ELSE '''' END AS t_ie_campo3, CAMPO4_INFORM AS c_ie_campo4, CASE ACT_CAMPO4_INFORM WHEN 1 THEN ''Marcado'' ELSE '''' END AS t_ie_campo4, CAMPO_FO AS c_fe_campo1, CASE ACT_CAMPO_FO WHEN 1 THEN ''Marcado'' ELSE '''' END AS t_fe_campo1 FROM CONFIGURACION WHERE 1 IN (ACT_CAMPO1_TAB_ENT, ACT_CAMPO2_TAB_ENT, ACT_CAMPO3_TAB_ENT, ACT_CAMPO1_INFORM, ACT_CAMPO2_INFORM, ACT_CAMPO3_INFORM, ACT_CAMPO4_INFORM, ACT_CAMPO_FO)')
IF OBJECT_ID('HE_Imagenes') IS NULL CREATE TABLE HE_Imagenes (Ind int NOT NULL PRIMARY KEY, Dir varchar(250) NULL)
IF NOT EXISTS (SELECT * FROM HE_Imagenes WHERE Ind = 4) INSERT INTO HE_Imagenes (Ind, Dir) VALUES (4, '')
IF OBJECT_ID('TBL_TESORERIA') IS NULL CREATE TABLE TBL_TESORERIA (id_tesoreria int IDENTITY(1,1) PRIMARY KEY, c_Tesoreria_Cuenta1_Valor varchar(50) NULL, c_Tesoreria_Cuenta2_Valor varchar(50) NULL, c_Tesoreria_Cuenta3_Valor varchar(50) NULL, c_Tesoreria_Cuenta4_Valor varchar(50) NULL, c_Tesoreria_Cuenta5_Valor varchar(50) NULL, c_Cuenta1_Valor varchar(50) NULL, c_Cuenta2_Valor varchar(50) NULL, c_Cuenta3_Valor varchar(50) NULL, c_Cuenta4_Valor varchar(50) NULL, c_Cuenta5_Valor varchar(50) NULL)
IF OBJECT_ID('TBL_CONFIG_VENTANAS') IS NULL CREATE TABLE TBL_CONFIG_VENTANAS (nom_ventana varchar(60) NOT NULL, valor varchar(250) NULL)
IF OBJECT_ID('TBL_GENERAL') IS NULL CREATE TABLE TBL_GENERAL (CodigoGeneral varchar(30) NOT NULL, NombreGeneral varchar(150) NULL)
GO
IF OBJECT_ID('TBL_CONFIGURACION') IS NULL EXEC('CREATE VIEW TBL_CONFIGURACION AS SELECT E.ID, CASE E.PRESUPUESTO_ANUAL WHEN 1 THEN ''A'' ELSE ''M'' END AS TIPO_PRESUPUESTO, '
 + 'CAST(NULL AS varchar(10)) AS C2, CAST(NULL AS varchar(10)) AS C3, CAST(NULL AS varchar(10)) AS C4, E.NUM_COTIZACIONES, CAST(NULL AS varchar(10)) AS C6, '
 + 'E.COTIZACIONES, T.TIEMPO, CAST(NULL AS varchar(10)) AS C9, CAST(NULL AS varchar(10)) AS C10, E.RUTA_DOCUMENTOS, E.ALMACEN_SERVICIO, E.ID_SERVICIO, E.PRESUPUESTO_ACTIVO, E.FAMILIA_ACERO, '
 + 'E.ACTIVAR_FECHA_SOLICITUD, E.RUTA_DOCUMENTOS_COTIZACION, CAST(NULL AS varchar(10)) AS C18, CAST(NULL AS varchar(10)) AS C19, '
 + 'E.PRESUPUESTO_PROYECTOS, E.IGNORAR_PRESUPUESTO_PROYECTOS, E.VINCULO_MOV_CLAS_PRES, E.VINCULO_MOV_CLAS_PRES_DOS, E.USAR_RANGO_DIAS_DOCS, E.DIAS_RANGO_DOCS, '
 + 'E.CAPTURA_PROYECTO_OBLIGATORIO, E.USAR_CLAS_PRES, E.CLAS_PRES_SELECCIONADA, E.ELIMINAR_REGISTRO_COTIZACION FROM EMPRESA E CROSS JOIN TIEMPO_CAJA T WHERE E.ID IS NOT NULL')
GO
IF OBJECT_ID('TBL_EMPRESA') IS NULL EXEC('CREATE VIEW TBL_EMPRESA AS SELECT RUTA_Compac AS ruta_empresa, EMPRESA AS ruta_servidor, RUTA_Contpaq AS c_razon_social FROM CONTPAQ')
GO
-- ==== fin [administracion] ====

-- ==== CONTPAQi [contpaqi] ====
-- Compras desde cotizaciones ganadoras (cabecera y detalle de cotización, usuario y departamento, nivel y permiso de compras)
IF OBJECT_ID('COMCOTcabecera') IS NULL CREATE TABLE COMCOTcabecera (CotNUM int IDENTITY(1,1) PRIMARY KEY, CotSOLNUM int, CotPROVEEDOR varchar(150), CotFECHA datetime, ObsAnalistaCom varchar(500), CotDESCRIPCION varchar(500), IDESTATUS int, CotSTATUS int, CodDEPARTAMENTO varchar(30))
IF OBJECT_ID('COMCOTdetalle') IS NULL CREATE TABLE COMCOTdetalle (IdDetalle int IDENTITY(1,1) PRIMARY KEY, CotNUM int, CotIMPORTE float)
IF OBJECT_ID('PARAusuario') IS NULL CREATE TABLE PARAusuario (IdUsuario int, CodDepartamento varchar(30))
IF OBJECT_ID('PARAdepartamentos') IS NULL CREATE TABLE PARAdepartamentos (ID int IDENTITY(1,1) PRIMARY KEY, CodDepartamento varchar(30))
IF OBJECT_ID('COMnivel') IS NULL CREATE TABLE COMnivel (IDUSUARIO int, CONDICIONVISIBLE varchar(2))
IF OBJECT_ID('SELECT_PERMISO_COMPRAS') IS NULL CREATE TABLE SELECT_PERMISO_COMPRAS (IDUSUARIO int, DeptoGlobal bit)
-- Saldos comprometidos contra lo pagado en el sistema contable
IF OBJECT_ID('SPS_Saldo') IS NULL CREATE TABLE SPS_Saldo (idSaldo int IDENTITY(1,1) PRIMARY KEY, Numero int, idMovimiento int, Cierre int, CUnidades float, CPrecioU float, Cuenta varchar(60), idSegmento int, idSolicitud int, CierreContpaq datetime, SFolio float, SPxSurtir float)
IF OBJECT_ID('SPS_Pedido') IS NULL CREATE TABLE SPS_Pedido (idSolicitud int, idEstatus int)
-- Cuentas de balance por segmento y sus cierres por año: lo comprometido de cada mes (Cps_*) y el gasto, de los que se descuenta lo saldado
IF OBJECT_ID('CA_CuentasBalance') IS NULL CREATE TABLE CA_CuentasBalance (IdCtaBalance int IDENTITY(1,1) PRIMARY KEY, Cuenta varchar(60), SPS_idSegmento int)
IF OBJECT_ID('CA_Cierres') IS NULL CREATE TABLE CA_Cierres (IdCtaBalance int, Año int, SPS_idSegmento int, Cps_Ene float DEFAULT 0, Cps_Feb float DEFAULT 0, Cps_Mar float DEFAULT 0, Cps_Abr float DEFAULT 0, Cps_May float DEFAULT 0, Cps_Jun float DEFAULT 0, Cps_Jul float DEFAULT 0, Cps_Ago float DEFAULT 0, Cps_Sep float DEFAULT 0, Cps_Oct float DEFAULT 0, Cps_Nov float DEFAULT 0, Cps_Dic float DEFAULT 0, Gasto float DEFAULT 0)

-- Asignación de cuentas a las líneas de órdenes de compra
IF OBJECT_ID('CONFIG_PROPIEDADES_COMPRAS') IS NULL CREATE TABLE CONFIG_PROPIEDADES_COMPRAS (TABLA varchar(40), ASIGNACION int)
IF NOT EXISTS (SELECT * FROM CONFIG_PROPIEDADES_COMPRAS) INSERT INTO CONFIG_PROPIEDADES_COMPRAS (TABLA, ASIGNACION) VALUES ('OrdenCompraDetalle', 1)
IF OBJECT_ID('CONFIGPROPIEDADES') IS NULL CREATE TABLE CONFIGPROPIEDADES (NOMBRE varchar(60), VALOR varchar(100))
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'TIPOAUTORIZACION' AND object_id = OBJECT_ID('CONFIG_PROPIEDADES_COMPRAS')) ALTER TABLE CONFIG_PROPIEDADES_COMPRAS ADD TIPOAUTORIZACION varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'TIPOEXCEDENTE' AND object_id = OBJECT_ID('CONFIG_PROPIEDADES_COMPRAS')) ALTER TABLE CONFIG_PROPIEDADES_COMPRAS ADD TIPOEXCEDENTE varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'PORCENTAJE' AND object_id = OBJECT_ID('CONFIG_PROPIEDADES_COMPRAS')) ALTER TABLE CONFIG_PROPIEDADES_COMPRAS ADD PORCENTAJE float
-- Lo comprometido por cuenta (CODIGOC2) y mes al asignar la cuenta, y las líneas por surtir de la orden
IF OBJECT_ID('CONTABILIDAD_MOVEGPO') IS NULL CREATE TABLE CONTABILIDAD_MOVEGPO (ID int NOT NULL PRIMARY KEY, CODIGOC2 varchar(60), CODIGOSEG int DEFAULT 0, IDDOCUMENTO int, CIDDOCUM02 int)
IF OBJECT_ID('CONTABILIDAD_MOVEGPO_MESES') IS NULL CREATE TABLE CONTABILIDAD_MOVEGPO_MESES (ID_EGP int, DIA int, MES int, ANIO int, CODIGOC2 varchar(60), CODIGOSEGMENTO int DEFAULT 0, ENERO float DEFAULT 0, FEBRERO float DEFAULT 0, MARZO float DEFAULT 0, ABRIL float DEFAULT 0, MAYO float DEFAULT 0, JUNIO float DEFAULT 0, JULIO float DEFAULT 0, AGOSTO float DEFAULT 0, SEPTIEMBRE float DEFAULT 0, OCTUBRE float DEFAULT 0, NOVIEMBRE float DEFAULT 0, DICIEMBRE float DEFAULT 0, COMPROMETIDO float DEFAULT 0)
IF OBJECT_ID('CF_ORDENCOMPRA') IS NULL CREATE TABLE CF_ORDENCOMPRA (ID int IDENTITY(1,1) PRIMARY KEY, SUCVE int, LINEA varchar(60), ENTRANTES int, COSTO float, PRECIO float, SALIDAS float, PAQUETE float, FECHA_LIB datetime, IDORDENC int)
IF OBJECT_ID('ORDENCOMPRADETALLE') IS NULL CREATE TABLE ORDENCOMPRADETALLE (IDDETALLE int IDENTITY(1,1) PRIMARY KEY, IDORDENC int, IDGAMAIL int, IDGASTO int, IDMOV int, ID_CLASIFICACION varchar(60), SEGMENTO varchar(60), CUENTA varchar(60), CLASIFICACION_MOSTRAR varchar(100), CANTIDAD float, COSTO float, TOTAL float, IDSEGMENTO int, COTIZAICON varchar(30), ESTATUS varchar(30), FECHAASIGGASTO datetime)
-- Número legal que se pasa al programa de sincronización con el sistema contable
IF OBJECT_ID('USUNUMEROLEGAL') IS NULL CREATE TABLE USUNUMEROLEGAL (UsuNumeroLegal varchar(60))
-- Carpeta de la empresa en el sistema contable (la abre el SDK para sincronizar los catálogos)
IF OBJECT_ID('tEmpComercial') IS NULL CREATE TABLE tEmpComercial (directorioCompleto varchar(250))
-- Conceptos de documentos de CONTPAQi Comercial que se pueden importar al presupuesto ejercido, con el uso de cada columna
-- de impuestos, retenciones y descuentos ($, %, 1, 2 o NA)
-- Almacenes que la sincronización trae del sistema contable (la misma tabla ALMACEN de los presupuestos de proyecto)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IdAlmacenPaq' AND object_id = OBJECT_ID('Almacen')) ALTER TABLE Almacen ADD IdAlmacenPaq int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Codigo' AND object_id = OBJECT_ID('Almacen')) ALTER TABLE Almacen ADD Codigo varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Nombre' AND object_id = OBJECT_ID('Almacen')) ALTER TABLE Almacen ADD Nombre varchar(100)
-- Orden de compra desde una cotización capturada: partidas de compra (el siguiente número de movimiento)
IF OBJECT_ID('compraspartidas') IS NULL CREATE TABLE compraspartidas (cve_doc int)
-- La orden generada: su estado de aprobación en la orden, quién la autorizó y la fecha de autorización
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'EstatusAprobacionEPC' AND object_id = OBJECT_ID('OrdenesCompra')) ALTER TABLE OrdenesCompra ADD EstatusAprobacionEPC varchar(10)
IF OBJECT_ID('AUTORIZACIONES') IS NULL CREATE TABLE AUTORIZACIONES (ID_AUTORIZACION int PRIMARY KEY, ID_ORDEN_COMPRA int, ID_USUARIO int)
IF OBJECT_ID('tbContabilidadProveeduriaOCA') IS NULL CREATE TABLE tbContabilidadProveeduriaOCA (idOCA int, FechaAutorizacion datetime)
-- Productos que la sincronización trae de AdminPAQ: la relación de unidades por compañía (tabla RELACIONUNIDADES del sistema
-- contable), los productos con su unidad, precio, impuesto, retenciones, estatus y tipo de costeo, y las unidades
IF OBJECT_ID('RELACIONUNIDADES') IS NULL CREATE TABLE RELACIONUNIDADES (ID int NOT NULL PRIMARY KEY, Compania varchar(10), Unidad varchar(60), Codigo varchar(30))
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IdPro' AND object_id = OBJECT_ID('PRODUCTO')) ALTER TABLE PRODUCTO ADD IdPro int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Codigo' AND object_id = OBJECT_ID('PRODUCTO')) ALTER TABLE PRODUCTO ADD Codigo varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Nombre' AND object_id = OBJECT_ID('PRODUCTO')) ALTER TABLE PRODUCTO ADD Nombre varchar(60)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IdUM' AND object_id = OBJECT_ID('PRODUCTO')) ALTER TABLE PRODUCTO ADD IdUM int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Precio' AND object_id = OBJECT_ID('PRODUCTO')) ALTER TABLE PRODUCTO ADD Precio float
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Impuesto1' AND object_id = OBJECT_ID('PRODUCTO')) ALTER TABLE PRODUCTO ADD Impuesto1 float
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Retencion1' AND object_id = OBJECT_ID('PRODUCTO')) ALTER TABLE PRODUCTO ADD Retencion1 float
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Retencion2' AND object_id = OBJECT_ID('PRODUCTO')) ALTER TABLE PRODUCTO ADD Retencion2 float
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Estatus' AND object_id = OBJECT_ID('PRODUCTO')) ALTER TABLE PRODUCTO ADD Estatus int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Tipo' AND object_id = OBJECT_ID('PRODUCTO')) ALTER TABLE PRODUCTO ADD Tipo int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDUNIDADPAQ' AND object_id = OBJECT_ID('UNIDADES')) ALTER TABLE UNIDADES ADD IDUNIDADPAQ int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'NOMBRE' AND object_id = OBJECT_ID('UNIDADES')) ALTER TABLE UNIDADES ADD NOMBRE varchar(60)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ABREVIATURA' AND object_id = OBJECT_ID('UNIDADES')) ALTER TABLE UNIDADES ADD ABREVIATURA varchar(10)
-- Proveedores que la sincronización trae de AdminPAQ, con su dirección fiscal
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IdPro' AND object_id = OBJECT_ID('PROVEEDOR')) ALTER TABLE PROVEEDOR ADD IdPro int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Codigo' AND object_id = OBJECT_ID('PROVEEDOR')) ALTER TABLE PROVEEDOR ADD Codigo varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Calle' AND object_id = OBJECT_ID('PROVEEDOR')) ALTER TABLE PROVEEDOR ADD Calle varchar(60)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'NoExterior' AND object_id = OBJECT_ID('PROVEEDOR')) ALTER TABLE PROVEEDOR ADD NoExterior varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'NoInterior' AND object_id = OBJECT_ID('PROVEEDOR')) ALTER TABLE PROVEEDOR ADD NoInterior varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Colonia' AND object_id = OBJECT_ID('PROVEEDOR')) ALTER TABLE PROVEEDOR ADD Colonia varchar(60)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CP' AND object_id = OBJECT_ID('PROVEEDOR')) ALTER TABLE PROVEEDOR ADD CP varchar(10)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'RFC' AND object_id = OBJECT_ID('PROVEEDOR')) ALTER TABLE PROVEEDOR ADD RFC varchar(20)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Ciudad' AND object_id = OBJECT_ID('PROVEEDOR')) ALTER TABLE PROVEEDOR ADD Ciudad varchar(60)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Pais' AND object_id = OBJECT_ID('PROVEEDOR')) ALTER TABLE PROVEEDOR ADD Pais varchar(60)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Email' AND object_id = OBJECT_ID('PROVEEDOR')) ALTER TABLE PROVEEDOR ADD Email varchar(60)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Estatus' AND object_id = OBJECT_ID('PROVEEDOR')) ALTER TABLE PROVEEDOR ADD Estatus int
-- Presupuesto que la sincronización deja para el sistema contable: la empresa (segmento) y el formato de consulta, el presupuesto
-- capturado por usuario como lo consulta (VistaConsultaPresupuesto) y el plan que se genera
IF OBJECT_ID('IDDPTOS') IS NULL CREATE TABLE IDDPTOS (IDDPTO int, SEGMENTO int)
IF OBJECT_ID('FORMATOS') IS NULL CREATE TABLE FORMATOS (donotshow int)
IF OBJECT_ID('VistaConsultaPresupuesto') IS NULL CREATE TABLE VistaConsultaPresupuesto (idempresa int, GlobalUser varchar(60), IdProducto int, Producto varchar(100), Departamento int, Segmento int, Cantidad float, Costo float, Periodo varchar(20), NPeriodo varchar(20), Anio varchar(4), TipoPresupuesto int, Enero float, Febrero float, Marzo float, Abril float, Mayo float, Junio float, Julio float, Agosto float, Septiembre float, Octubre float, Noviembre float, Diciembre float)
IF OBJECT_ID('PLANPRESUPUESTO') IS NULL CREATE TABLE PLANPRESUPUESTO (ID int NOT NULL PRIMARY KEY, IdPro int, Descr varchar(100), Departamento int, Segmento int, Cantidad float, Costo float, Periodo varchar(20), NPeriodo varchar(20), Anio varchar(4), TipoPresupuesto int, Enero float, Febrero float, Marzo float, Abril float, Mayo float, Junio float, Julio float, Agosto float, Septiembre float, Octubre float, Noviembre float, Diciembre float)
-- ==== fin [contpaqi] ====

-- ==== Menú principal: las pestañas sobre los documentos que guarda el programa [menu] ====
-- Solicitudes en autorización: las que guarda frmSolicitud (SolM) pendientes o en firma (Con_estado 'A'; las demás 'B'),
-- con el departamento y el proyecto que eligió, su prioridad (1 alta, 2 media, 3 baja) y su observación en el detalle.
IF OBJECT_ID('M_ADQ_SOLICITUDC') IS NULL EXEC('CREATE VIEW M_ADQ_SOLICITUDC AS SELECT M.idSolicitud AS Id_solicitud, M.FechaSolicitud AS FechaHora_sol, ISNULL(P.CODIGO, '''') AS FolioPresupuesto, '''' AS Con_transfAlmacen, M.idUsuario AS Id_solicitante, ISNULL(M.idProyecto, 0) AS Id_proyecto, 0 AS Id_paquete, '''' AS Con_estpreciosol, ISNULL(D.idDepartamento, 0) AS Cod_departamento, M.ITAutorizRequPres AS Con_tiposol, '''' AS Con_ordenpresupuesto, 0 AS Con_diasSolData, '''' AS Con_etiquetaSol, '''' AS Con_subAlmacen, CASE WHEN M.ITEstatus IN (''PENDIENTE'', ''EN FIRMA'') THEN ''A'' ELSE ''B'' END AS Con_estado, '''' AS Con_tipoestimacion, '''' AS Con_preciosol, '''' AS Con_sistemaOrigen FROM SolM M LEFT JOIN Departamentos D ON CONVERT(varchar(100), D.idDepartamento) = M.idDepartamento LEFT JOIN PROYECTOS P ON P.IDPROYECTO = M.idProyecto')
IF OBJECT_ID('M_ADQ_SOLICITUDD') IS NULL EXEC('CREATE VIEW M_ADQ_SOLICITUDD AS SELECT idSolicitud AS Id, idSolicitud AS Id_solicitud, ISNULL(CONVERT(varchar(200), observ1), '''') AS Obs_precio, CASE Prioridad WHEN ''Alta'' THEN 1 WHEN ''Baja'' THEN 3 ELSE 2 END AS Id_conprioridad, '''' AS Con_consumoProg, '''' AS Con_estpreciosol FROM SolM')
-- Solicitudes autorizadas por cotizar: las de SolM autorizadas (estatus AUTORIZADO), con su departamento y proyecto.
IF OBJECT_ID('MSP_PRESUPUESTO_EJERCIDO') IS NULL EXEC('CREATE VIEW MSP_PRESUPUESTO_EJERCIDO AS SELECT M.idSolicitud AS con_consecuti, M.idUsuario AS usr_id, ISNULL(M.idProyecto, 0) AS pry_id, ISNULL(D.idDepartamento, 0) AS mst_id, ISNULL(D.nomDepartamento, '''') AS Departamento, '''' AS EMPRESA, CONVERT(varchar(20), YEAR(M.FechaSolicitud)) AS PresupuestoPeriodo, CONVERT(money, 0) AS Ppto_Disponible, CONVERT(money, NULL) AS Monto_XAutorizar, ISNULL(M.FechaAutorizacion, M.FechaSolicitud) AS FechaEmision, ISNULL(CONVERT(varchar(300), M.observ1), '''') AS ppto_comentario, CASE M.ITEstatus WHEN ''AUTORIZADA'' THEN ''AUTORIZADO'' ELSE M.ITEstatus END AS estatus, '''' AS Cadena FROM SolM M LEFT JOIN Departamentos D ON CONVERT(varchar(100), D.idDepartamento) = M.idDepartamento')
-- Cotizaciones capturadas: las de la captura (COTIZACION_C con su encabezado ORDENCOMPRA_Cliente: proveedor, solicitud,
-- solicitante y fechas), liberadas; la solicitud de cada una como la guarda frmSolicitud y su proveedor (el catálogo del envío).
IF OBJECT_ID('cssoli') IS NULL EXEC('CREATE VIEW cssoli AS SELECT idSolicitud AS CSSOIdSoli, ISNULL(CONVERT(varchar(200), observ1), '''') AS CSSODescrip, ISNULL(idProyecto, 0) AS CSSOIdProyecto, Prioridad AS CSSOPrioridad, (SELECT MAX(D.nomDepartamento) FROM Departamentos D WHERE CONVERT(varchar(100), D.idDepartamento) = SolM.idDepartamento) AS CSSODepartamento FROM SolM')
-- quien hizo la cotización, de los usuarios de la ventana de usuarios
IF OBJECT_ID('cpusua') IS NULL EXEC('CREATE VIEW cpusua AS SELECT idUsuario AS idup, Nombre AS nOMup FROM Presupuesto_Usuario')
IF OBJECT_ID('cpprov') IS NULL EXEC('CREATE VIEW cpprov AS SELECT STCODIGO01 AS ccidprov, MAX(STRAZONSOCIAL01) AS ccnomprov FROM admCatalogoProveedores GROUP BY STCODIGO01')
-- estatus de captura de cada cotización en cada partida: '2' todas con precio, '1' algunas, '0' ninguna
IF OBJECT_ID('CPPARCIAL') IS NULL EXEC('CREATE VIEW CPPARCIAL AS SELECT D.ID_COT_C_DET AS Id, D.ID_COT_C AS CPCOVidCoti, D.ID_COT_C_DET AS CPCOVConsPre, CONVERT(int, NULL) AS CSCVFPartida, D.FEC_ENT AS CSCVFEntrega, CASE WHEN NOT EXISTS (SELECT * FROM COTIZACION_C_DET X WHERE X.ID_COT_C = D.ID_COT_C AND ISNULL(X.COSTO_UNITARIO, 0) = 0) THEN ''2'' WHEN EXISTS (SELECT * FROM COTIZACION_C_DET X WHERE X.ID_COT_C = D.ID_COT_C AND ISNULL(X.COSTO_UNITARIO, 0) <> 0) THEN ''1'' ELSE ''0'' END AS Capturada_Parcial FROM COTIZACION_C_DET D')
IF OBJECT_ID('cpcoti') IS NULL EXEC('CREATE VIEW cpcoti AS SELECT C.ID_COT_C AS Cpvidcoti, O.IDPROVEEDOR AS ccidprov, O.NUMERO AS idsolicitud, (SELECT MAX(CONVERT(int, K.CodigoUsuario)) FROM Cotizaciones K WHERE K.IDCotizacion = C.ID_COT_C) AS Cpcreaop, ISNULL(C.REFERENCIA, '''') AS Ccote1reng, CONVERT(bit, 1) AS Cpcopotliber, C.FECHA_ENTREGA AS CPCOVigPres, ISNULL(CONVERT(varchar(300), C.NOTAS), '''') AS CSCVDTexCom, CONVERT(bit, 0) AS LternaXProv, O.FECHA AS Cpcotope, O.MONEDA AS CPMoneda, O.IMPORTE AS CPImporte FROM COTIZACION_C C INNER JOIN ORDENCOMPRA_Cliente O ON O.IDORDEN = C.ID_COT_C')
-- Órdenes de compra por autorizar y autorizadas: las de OrdenesCompra (POR AUTORIZAR: pendiente en orden de compra;
-- AUTORIZADA: estatus 8), con el importe que la captura guardó en su cotización (y el de sus partidas sin impuestos),
-- quién la autorizó (AUTORIZACIONES), el
-- solicitante y el proyecto de su solicitud, y el proveedor de su cotización.
IF OBJECT_ID('To_Autorizacion_OrdenCompra') IS NULL EXEC('CREATE VIEW To_Autorizacion_OrdenCompra AS SELECT O.IDOrdenCompra AS CodigoAutorizarOC, CASE O.Estatus WHEN ''AUTORIZADA'' THEN ''Autorizada'' WHEN ''POR AUTORIZAR'' THEN ''Pendiente en Orden de Compra'' ELSE O.Estatus END AS Estatus_OC, CONVERT(money, ISNULL(T.Base, 0)) AS Monto_Base_Total, CONVERT(money, ISNULL(C.IMPORTE, 0)) AS Monto_Total_Total, O.FechaGeneracion AS Fecha_OC, ISNULL(O.FechaAutorizacion, O.FechaGeneracion) AS Fecha_Autorizacion, ISNULL(O.IDUsuarioCotizo, S.idUsuario) AS ID_Usuario, (SELECT MAX(A.IDUsuario) FROM tbAutorizaOrdenCompra A WHERE A.IDOrdenCompra = O.IDOrdenCompra) AS ID_UsuarioAutorizado, ISNULL(S.idProyecto, ISNULL(Q.IDPROYECTO, 0)) AS ID_Proyecto, O.IDCotizacion AS IdCotizacion, O.CodProveedor AS Codigo_Proveedor, ISNULL((SELECT MAX(V.STRAZONSOCIAL01) FROM admCatalogoProveedores V WHERE V.STCODIGO01 = Q.IDPROVEEDOR), '''') AS Nombre_Proveedor, CONVERT(varchar(30), NULL) AS Codigo_Proveedor_Pago, CONVERT(varchar(150), NULL) AS Nombre_Proveedor_Pago, ISNULL(Q.CONCEPTOORDEN, '''') AS Comentario_OC, ISNULL(UPPER(S.Prioridad), '''') AS Codigo_Prioridad, '''' AS Observaciones, CONVERT(bit, 0) AS Conimptos, CONVERT(float, 1) AS factor, '''' AS EmpresaGASFECOM, '''' AS DigitoVerificador, CONVERT(bit, 1) AS DatosRealizadosDesdeServidor, '''' AS DatosRealizadosDesdeServidorDeLicencia, CONVERT(bit, 1) AS DatosCorrectosDesdeServidor FROM OrdenesCompra O LEFT JOIN SolM S ON S.idSolicitud = O.IDSolicitud LEFT JOIN ORDENCOMPRA_Cliente Q ON Q.IDORDEN = O.IDCotizacion LEFT JOIN COTIZACION_C C ON C.ID_COT_C = O.IDCotizacion LEFT JOIN (SELECT ID_COT_C, SUM(CANTIDAD_OFERTADA * COSTO_UNITARIO) AS Base FROM COTIZACION_C_DET GROUP BY ID_COT_C) T ON T.ID_COT_C = O.IDCotizacion WHERE ISNULL(O.Cancelada, 0) = 0')
IF OBJECT_ID('MFN_OrdenCompra_Captura') IS NULL EXEC('CREATE VIEW MFN_OrdenCompra_Captura AS SELECT A.CodigoAutorizarOC AS IdOrdenCompraCaptura, ISNULL(A.ID_UsuarioAutorizado, A.ID_Usuario) AS OC_Autorizado, CONVERT(varchar(30), A.CodigoAutorizarOC) AS OC_NumOrdenCompra, A.Fecha_OC AS OC_FechaCreacion, A.Fecha_OC AS OC_HoraCreacion, A.Fecha_Autorizacion AS OC_Fecha, A.Fecha_Autorizacion AS OC_Hora, A.Comentario_OC AS OC_NotasInternas, A.Codigo_Proveedor AS OC_Proveedor, A.Nombre_Proveedor AS OC_NombreProveedorAbierto, CONVERT(int, NULL) AS OC_Tipo, CONVERT(int, NULL) AS OC_Importancia, A.Monto_Total_Total AS OdImporteFijo, CONVERT(bit, 0) AS OC_ComprasMultiusuario, CONVERT(bit, 0) AS OC_ImportadoXml, CONVERT(bit, 0) AS OC_ImportadoCsv, CONVERT(bit, 0) AS OC_ImportadoViaPDF, CONVERT(bit, 0) AS OC_ImportadoCorreo, CONVERT(varchar(30), O.IDDocumentoComercial) AS OC_Numero, CASE A.Estatus_OC WHEN ''Autorizada'' THEN 8 ELSE 5 END AS OC_S_Status, CONVERT(varchar(300), NULL) AS OC_MotivoRechazo, CONVERT(int, NULL) AS CC_Condiciones, CONVERT(int, NULL) AS CC_Cuentas, CONVERT(varchar(30), A.ID_Proyecto) AS OC_Proyecto, 1 AS IdTipoCambioOC, CONVERT(int, NULL) AS IdMotivoImportanteOC, CONVERT(varchar(50), NULL) AS SUCURSAL, CONVERT(varchar(100), NULL) AS Direccion1, CONVERT(varchar(100), NULL) AS Direccion2, CONVERT(varchar(100), NULL) AS Direccion3, CONVERT(varchar(100), NULL) AS Direccion4, CONVERT(varchar(100), NULL) AS Direccion5, CONVERT(varchar(100), NULL) AS Direccion6, CONVERT(varchar(10), NULL) AS CodPostal, CONVERT(varchar(10), NULL) AS EXPORTADO_API, CONVERT(varchar(200), NULL) AS EvidenciaEvaluacionProveedores, CONVERT(varchar(200), NULL) AS EvidenciaEvaluacionProveedoresNombre, CONVERT(varchar(30), NULL) AS NumOCProvCaptu, CONVERT(datetime, NULL) AS FechaOCProvCaptu, CONVERT(varchar(10), NULL) AS HoraOCProvCaptu, CONVERT(int, NULL) AS OC_usr_mod, CONVERT(datetime, NULL) AS OC_fecha_mod, UPPER(A.Estatus_OC) AS Stado_oc FROM To_Autorizacion_OrdenCompra A INNER JOIN OrdenesCompra O ON O.IDOrdenCompra = A.CodigoAutorizarOC')
IF OBJECT_ID('MFN_ORDENCOMPRA_DETALLE_CAPTURA') IS NULL EXEC('CREATE VIEW MFN_ORDENCOMPRA_DETALLE_CAPTURA AS SELECT CodigoAutorizarOC AS Id, CodigoAutorizarOC AS IdOrdenCompraCaptura, Monto_Base_Total AS OdImporteSinImpuestos, CONVERT(varchar(100), NULL) AS CampoLibreOrdenCompra_1, CONVERT(varchar(100), NULL) AS CampoLibreOrdenCompra_2, CONVERT(varchar(100), NULL) AS CampoLibreOrdenCompra_3, CONVERT(varchar(100), NULL) AS CampoLibreOCI_CC FROM To_Autorizacion_OrdenCompra')
-- Quién pidió, para qué proyecto y de qué departamento, como lo leen las dos pestañas de solicitudes: los usuarios de frmUsuarios,
-- los proyectos que elige frmSolicitud (con el 0 que las vistas dan a una solicitud sin proyecto) y sus departamentos; los
-- departamentos de cada usuario son los que le asigna Lic_AsignarPermisoUsuario, por donde frmSolicitud ofrece los suyos (la
-- pestaña une tbUsuario.departmentId con MSP_USR_DPTO.idUsuario: el usuario).
IF OBJECT_ID('MSP_USR_DPTO') IS NULL EXEC('CREATE VIEW MSP_USR_DPTO AS SELECT IDUsuario AS idUsuario, IDVariableFiltro AS idDepartamento FROM Lic_AsignarPermisoUsuario')
IF OBJECT_ID('MSP_DEPARTMENT') IS NULL EXEC('CREATE VIEW MSP_DEPARTMENT AS SELECT idDepartamento AS depart_id, nomDepartamento AS departament FROM Departamentos')
IF OBJECT_ID('tbUsuario') IS NULL EXEC('CREATE VIEW tbUsuario AS SELECT idUsuario AS IdUsuario, idUsuario AS MasterId, idUsuario AS departmentId, Nombre AS nombre FROM Presupuesto_Usuario')
IF OBJECT_ID('MSP_USUARIO') IS NULL EXEC('CREATE VIEW MSP_USUARIO AS SELECT idUsuario AS usr_id, Nombre AS Nombre_Usuario, idUsuario AS MasterId, Correo AS C_EMAIL, idUsuario AS ID_USUARIO FROM Presupuesto_Usuario')
IF OBJECT_ID('tblAlta_usuario') IS NULL EXEC('CREATE VIEW tblAlta_usuario AS SELECT U.idUsuario AS Con_usuario, U.Nombre AS Con_nombreCompleto, D.idDepartamento AS Con_departamento, D.idDepartamento AS Cod_departamento, ''NO'' AS Cod_AdmConstPerfiles, CONVERT(varchar(20), U.idUsuario) AS Con_usuarios FROM Presupuesto_Usuario U LEFT JOIN (SELECT idUsuario, MIN(idDepartamento) AS idDepartamento FROM MSP_USR_DPTO GROUP BY idUsuario) D ON D.idUsuario = U.idUsuario')
IF OBJECT_ID('MSP_PROYECTO') IS NULL EXEC('CREATE VIEW MSP_PROYECTO AS SELECT IDPROYECTO AS pry_id, NOMBRE AS Descripcion FROM PROYECTOS UNION ALL SELECT 0, ''''')
IF OBJECT_ID('tblProyecto') IS NULL EXEC('CREATE VIEW tblProyecto AS SELECT IDPROYECTO AS Id_proyecto, NOMBRE AS Pro_descripcion, CODIGO AS Pre_asignado, CODIGO AS Pro_folioPresupuesto, '''' AS Cod_Moza FROM PROYECTOS UNION ALL SELECT 0, '''', '''', '''', ''''')
-- Lo que el menú lee del usuario al abrir (frmUsuarios): nombre, departamento y correo; ver órdenes de compra sin importe es no
-- ver importes (la casilla de frmUsuarios), y eliminar solicitudes es el permiso Eliminar de las solicitudes de la ventana de permisos.
IF OBJECT_ID('CB_Usuario') IS NULL EXEC('CREATE VIEW CB_Usuario AS SELECT U.idUsuario AS Cb_id, U.Nombre AS CB_Nombre, U.idDepartamento AS CB_IdDepartamento, U.Correo AS CB_Correo, CASE WHEN U.VerImportes = 0 THEN 1 ELSE 0 END AS VerOCSinImporte, CASE WHEN P.CamBorrSols = ''1'' THEN 1 ELSE 0 END AS EliminarComp FROM Presupuesto_Usuario U LEFT JOIN UsuariosPermisos P ON P.UsuarioId = U.idUsuario')
-- ==== fin [menu] ====
