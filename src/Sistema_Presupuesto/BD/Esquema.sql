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

-- Solicitudes autorizadas (pestaña Solicitudes autorizadas)
IF OBJECT_ID('tbConfiguracionSistema') IS NULL CREATE TABLE tbConfiguracionSistema (Id int IDENTITY(1,1) PRIMARY KEY, FiltrosDepTodasSolAut bit DEFAULT 0, FiltroDepMisSolAut bit DEFAULT 0)
IF NOT EXISTS (SELECT * FROM tbConfiguracionSistema) INSERT INTO tbConfiguracionSistema (FiltrosDepTodasSolAut, FiltroDepMisSolAut) VALUES (0, 0)
IF OBJECT_ID('tbUsuario') IS NULL CREATE TABLE tbUsuario (IdUsuario int PRIMARY KEY, MasterId int, departmentId int, nombre varchar(150))
IF OBJECT_ID('MSP_USR_DPTO') IS NULL CREATE TABLE MSP_USR_DPTO (Id int IDENTITY(1,1) PRIMARY KEY, idUsuario int, idDepartamento int)
IF OBJECT_ID('MSP_DEPARTMENT') IS NULL CREATE TABLE MSP_DEPARTMENT (depart_id int PRIMARY KEY, departament varchar(100))
IF OBJECT_ID('MSP_PROYECTO') IS NULL CREATE TABLE MSP_PROYECTO (pry_id int PRIMARY KEY, Descripcion varchar(150))
IF OBJECT_ID('MSP_USUARIO') IS NULL CREATE TABLE MSP_USUARIO (usr_id int PRIMARY KEY, Nombre_Usuario varchar(150), MasterId int, C_EMAIL varchar(150) DEFAULT '', ID_USUARIO int)
IF OBJECT_ID('MSP_PRESUPUESTO_EJERCIDO') IS NULL CREATE TABLE MSP_PRESUPUESTO_EJERCIDO (con_consecuti int IDENTITY(1,1) PRIMARY KEY, usr_id int, pry_id int, mst_id int, Departamento varchar(100) DEFAULT '', EMPRESA varchar(50) DEFAULT '', PresupuestoPeriodo varchar(20) DEFAULT '', Ppto_Disponible money DEFAULT 0, Monto_XAutorizar money, FechaEmision datetime DEFAULT GETDATE(), ppto_comentario varchar(300) DEFAULT '', estatus varchar(20) DEFAULT 'PENDIENTE', Cadena varchar(50) DEFAULT '')
IF OBJECT_ID('cpclssol') IS NULL CREATE TABLE cpclssol (cpclsidcla int PRIMARY KEY, COTIZAR varchar(100))
IF OBJECT_ID('usVisto') IS NULL CREATE TABLE usVisto (Id int IDENTITY(1,1) PRIMARY KEY, usuario int, idPantalla int, Permisos1 bit DEFAULT 0)
-- Cotizaciones capturadas (pestaña Órdenes de compra)
IF OBJECT_ID('PVTAAcomodoPerfilesRelCampos') IS NULL CREATE TABLE PVTAAcomodoPerfilesRelCampos (CPPVIdPerf int PRIMARY KEY, ACPFe_Con001 varchar(10) DEFAULT '0', ACPFv_Con001 varchar(100) DEFAULT '')
IF NOT EXISTS (SELECT * FROM PVTAAcomodoPerfilesRelCampos WHERE CPPVIdPerf = 113) INSERT INTO PVTAAcomodoPerfilesRelCampos (CPPVIdPerf, ACPFe_Con001, ACPFv_Con001) VALUES (113, '0', '')
IF NOT EXISTS (SELECT * FROM PVTAAcomodoPerfilesRelCampos WHERE CPPVIdPerf = 114) INSERT INTO PVTAAcomodoPerfilesRelCampos (CPPVIdPerf, ACPFe_Con001, ACPFv_Con001) VALUES (114, '0', '')
IF NOT EXISTS (SELECT * FROM PVTAAcomodoPerfilesRelCampos WHERE CPPVIdPerf = 115) INSERT INTO PVTAAcomodoPerfilesRelCampos (CPPVIdPerf, ACPFe_Con001, ACPFv_Con001) VALUES (115, '0', '')
IF OBJECT_ID('cpprov') IS NULL CREATE TABLE cpprov (ccidprov int PRIMARY KEY, ccnomprov varchar(150))
IF OBJECT_ID('cpusua') IS NULL CREATE TABLE cpusua (idup int PRIMARY KEY, nOMup varchar(150))
IF OBJECT_ID('cssoli') IS NULL CREATE TABLE cssoli (CSSOIdSoli int PRIMARY KEY, CSSODescrip varchar(200), CSSOIdProyecto int DEFAULT 0)
IF OBJECT_ID('cpcoti') IS NULL CREATE TABLE cpcoti (Cpvidcoti int IDENTITY(1,1) PRIMARY KEY, ccidprov int, idsolicitud int, Cpcreaop int, Ccote1reng varchar(50) DEFAULT '', Cpcopotliber bit DEFAULT 1, CPCOVigPres datetime, CSCVDTexCom varchar(300) DEFAULT '', LternaXProv bit DEFAULT 0, Cpcotope datetime DEFAULT GETDATE())
IF OBJECT_ID('CPCOTCONCEP') IS NULL CREATE TABLE CPCOTCONCEP (Id int IDENTITY(1,1) PRIMARY KEY, cpvidcoti int, CPCOVConsPre int, CPCODiasLibera int DEFAULT 0, CPCODiasEntrega datetime)
IF OBJECT_ID('CPPARCIAL') IS NULL CREATE TABLE CPPARCIAL (Id int IDENTITY(1,1) PRIMARY KEY, CPCOVidCoti int, CPCOVConsPre int, CSCVFPartida int, CSCVFEntrega datetime, Capturada_Parcial varchar(1) DEFAULT '0')
-- Órdenes de compra por autorizar
IF OBJECT_ID('Sis_Parametros') IS NULL CREATE TABLE Sis_Parametros (Id int IDENTITY(1,1) PRIMARY KEY, ACTIVAR_RANGO_DIAS bit DEFAULT 0, ACTIVAR_MONTO bit DEFAULT 0, MAXIMO_DIAS_ORDENES_COMPRA int DEFAULT 30)
IF NOT EXISTS (SELECT * FROM Sis_Parametros) INSERT INTO Sis_Parametros (ACTIVAR_RANGO_DIAS, ACTIVAR_MONTO, MAXIMO_DIAS_ORDENES_COMPRA) VALUES (0, 0, 30)
IF OBJECT_ID('Sis_Usuarios') IS NULL CREATE TABLE Sis_Usuarios (ID_Usuario int PRIMARY KEY, nombre varchar(50), apellido1 varchar(50) DEFAULT '', apellido2 varchar(50) DEFAULT '')
IF OBJECT_ID('Sis_Categorias') IS NULL CREATE TABLE Sis_Categorias (Codigo_C varchar(20), Descripcion_C varchar(100), Tipo_Categoria varchar(50), Codigo_Prioridad int)
IF NOT EXISTS (SELECT * FROM Sis_Categorias WHERE Tipo_Categoria = 'Prioridades') INSERT INTO Sis_Categorias (Codigo_C, Descripcion_C, Tipo_Categoria, Codigo_Prioridad) VALUES ('ALTA', 'Alta', 'Prioridades', 1)
IF NOT EXISTS (SELECT * FROM Sis_Categorias WHERE Codigo_C = 'MEDIA') INSERT INTO Sis_Categorias (Codigo_C, Descripcion_C, Tipo_Categoria, Codigo_Prioridad) VALUES ('MEDIA', 'Media', 'Prioridades', 2)
IF OBJECT_ID('To_Usuarios_Autorizados') IS NULL CREATE TABLE To_Usuarios_Autorizados (Id int IDENTITY(1,1) PRIMARY KEY, ID_UsuarioAutorizado int, ID_UsuarioAutoriza int, Montos money DEFAULT 0)
IF OBJECT_ID('To_Autorizacion_OrdenCompra') IS NULL CREATE TABLE To_Autorizacion_OrdenCompra (CodigoAutorizarOC int IDENTITY(1,1) PRIMARY KEY, Estatus_OC varchar(50), Monto_Base_Total money DEFAULT 0, Monto_Total_Total money DEFAULT 0, Fecha_OC datetime DEFAULT GETDATE(), Fecha_Autorizacion datetime DEFAULT GETDATE(), ID_Usuario int, ID_UsuarioAutorizado int, ID_Proyecto int DEFAULT 0, IdCotizacion int DEFAULT 0, Codigo_Proveedor varchar(30) DEFAULT '', Nombre_Proveedor varchar(150) DEFAULT '', Codigo_Proveedor_Pago varchar(30), Nombre_Proveedor_Pago varchar(150), Comentario_OC varchar(300) DEFAULT '', Codigo_Prioridad varchar(20) DEFAULT '', Observaciones varchar(300) DEFAULT '', Conimptos bit DEFAULT 0, factor float DEFAULT 1, EmpresaGASFECOM varchar(50) DEFAULT '', DigitoVerificador varchar(5) DEFAULT '', DatosRealizadosDesdeServidor bit DEFAULT 1, DatosRealizadosDesdeServidorDeLicencia varchar(50) DEFAULT '', DatosCorrectosDesdeServidor bit DEFAULT 1)
IF OBJECT_ID('cXcmontoAut') IS NULL CREATE TABLE cXcmontoAut (Id int IDENTITY(1,1) PRIMARY KEY, cpclsidcla int, ccmtomin money, ccmtomax money, ccact bit DEFAULT 1)
-- Órdenes de compra autorizadas
IF OBJECT_ID('MFN_OrdenCompra_Captura') IS NULL CREATE TABLE MFN_OrdenCompra_Captura (IdOrdenCompraCaptura int IDENTITY(1,1) PRIMARY KEY, OC_Autorizado int, OC_NumOrdenCompra varchar(30), OC_FechaCreacion datetime DEFAULT GETDATE(), OC_HoraCreacion datetime DEFAULT GETDATE(), OC_Fecha datetime DEFAULT GETDATE(), OC_Hora datetime DEFAULT GETDATE(), OC_NotasInternas varchar(300) DEFAULT '', OC_Proveedor varchar(30), OC_NombreProveedorAbierto varchar(150) DEFAULT '', OC_Tipo int, OC_Importancia int, OdImporteFijo money DEFAULT 0, OC_ComprasMultiusuario bit DEFAULT 0, OC_ImportadoXml bit DEFAULT 0, OC_ImportadoCsv bit DEFAULT 0, OC_ImportadoViaPDF bit DEFAULT 0, OC_ImportadoCorreo bit DEFAULT 0, OC_Numero varchar(30), OC_S_Status int DEFAULT 8, OC_MotivoRechazo varchar(300), CC_Condiciones int, CC_Cuentas int, OC_Proyecto varchar(30), IdTipoCambioOC int DEFAULT 1, IdMotivoImportanteOC int, SUCURSAL varchar(50), Direccion1 varchar(100), Direccion2 varchar(100), Direccion3 varchar(100), Direccion4 varchar(100), Direccion5 varchar(100), Direccion6 varchar(100), CodPostal varchar(10), EXPORTADO_API varchar(10), EvidenciaEvaluacionProveedores varchar(200), EvidenciaEvaluacionProveedoresNombre varchar(200), NumOCProvCaptu varchar(30), FechaOCProvCaptu datetime, HoraOCProvCaptu varchar(10), OC_usr_mod int, OC_fecha_mod datetime, Stado_oc varchar(30) DEFAULT 'AUTORIZADA')
IF OBJECT_ID('MFN_ORDENCOMPRA_DETALLE_CAPTURA') IS NULL CREATE TABLE MFN_ORDENCOMPRA_DETALLE_CAPTURA (Id int IDENTITY(1,1) PRIMARY KEY, IdOrdenCompraCaptura int, OdImporteSinImpuestos money DEFAULT 0, CampoLibreOrdenCompra_1 varchar(100), CampoLibreOrdenCompra_2 varchar(100), CampoLibreOrdenCompra_3 varchar(100), CampoLibreOCI_CC varchar(100))
IF OBJECT_ID('MFN_ORDENCOMPRA_DESTINOS') IS NULL CREATE TABLE MFN_ORDENCOMPRA_DESTINOS (Id int IDENTITY(1,1) PRIMARY KEY, OD_IdOrdenCompraCaptura int, OD_IdUsuarioOrdenesCompraAutorizadas int, OD_CampoLibre_1 varchar(100), OD_CampoLibre_2 varchar(100), OD_CampoLibre_3 varchar(100))
IF OBJECT_ID('MF_Proveedor') IS NULL CREATE TABLE MF_Proveedor (PROVEEDOR varchar(30) PRIMARY KEY, NOMBRE varchar(150))
IF OBJECT_ID('MFN_ORDENCOMPRA_TIPOS') IS NULL CREATE TABLE MFN_ORDENCOMPRA_TIPOS (IdCatTipoOrdenCompra int PRIMARY KEY, CatTipoOrdenCompraDesc varchar(100))
IF OBJECT_ID('MFN_ORDENCOMPRA_IMPORTANTE') IS NULL CREATE TABLE MFN_ORDENCOMPRA_IMPORTANTE (CatImportanteId int PRIMARY KEY, CatImportanteDesc varchar(100))
IF OBJECT_ID('CatUsuario') IS NULL CREATE TABLE CatUsuario (idUsuario int PRIMARY KEY, NOMBRE varchar(150))
IF OBJECT_ID('MFN_ORDENCOMPRA_CONDICIONES') IS NULL CREATE TABLE MFN_ORDENCOMPRA_CONDICIONES (CatCondicionesId int PRIMARY KEY, CatCondicionesDesc varchar(100))
IF OBJECT_ID('MFN_ORDENCOMPRA_CUENTAS') IS NULL CREATE TABLE MFN_ORDENCOMPRA_CUENTAS (CatCuentasId int PRIMARY KEY, CatCuentasDesc varchar(100))
IF OBJECT_ID('MF_PROYECTO') IS NULL CREATE TABLE MF_PROYECTO (NUMERO varchar(30) PRIMARY KEY, NOMBRE varchar(150))
IF OBJECT_ID('MF_SAT_c_Moneda') IS NULL CREATE TABLE MF_SAT_c_Moneda (IdTipoMoneda int PRIMARY KEY, Clave varchar(5), Descripcion varchar(50), c_Moneda varchar(5), t_TipoCambio varchar(20))
IF NOT EXISTS (SELECT * FROM MF_SAT_c_Moneda WHERE IdTipoMoneda = 1) INSERT INTO MF_SAT_c_Moneda (IdTipoMoneda, Clave, Descripcion, c_Moneda, t_TipoCambio) VALUES (1, 'MXN', 'Peso mexicano', 'MXN', '1')
IF OBJECT_ID('Usuarios_Roles_MF') IS NULL CREATE TABLE Usuarios_Roles_MF (Id_Usr int PRIMARY KEY, Rol varchar(50))
IF OBJECT_ID('To_Verificar_Permiso') IS NULL CREATE TABLE To_Verificar_Permiso (Usuario int PRIMARY KEY, Numero_Solicitante varchar(200))
-- Filtro por proyecto (frmConsultaPaginado) y búsqueda de solicitudes (FrmBuscarSolicitud)
IF OBJECT_ID('PROYECTOS') IS NULL CREATE TABLE PROYECTOS (IDPROYECTO int IDENTITY(1,1) PRIMARY KEY, CODIGO varchar(30), NOMBRE varchar(150), VALIDAR bit DEFAULT 0, tienePresupuesto bit DEFAULT 0, CERRADO bit DEFAULT 0)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'VALIDAR' AND object_id = OBJECT_ID('PROYECTOS')) ALTER TABLE PROYECTOS ADD VALIDAR bit DEFAULT 0
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'tienePresupuesto' AND object_id = OBJECT_ID('PROYECTOS')) ALTER TABLE PROYECTOS ADD tienePresupuesto bit DEFAULT 0
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CERRADO' AND object_id = OBJECT_ID('PROYECTOS')) ALTER TABLE PROYECTOS ADD CERRADO bit DEFAULT 0
IF OBJECT_ID('Documento') IS NULL CREATE TABLE Documento (IDDocumento int IDENTITY(1,1) PRIMARY KEY, IDTipoDoc int, Fecha datetime DEFAULT GETDATE(), IDUsuario int, Comentario varchar(300) DEFAULT '', Total money DEFAULT 0)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDTipoDoc' AND object_id = OBJECT_ID('Documento')) ALTER TABLE Documento ADD IDTipoDoc int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Comentario' AND object_id = OBJECT_ID('Documento')) ALTER TABLE Documento ADD Comentario varchar(300) DEFAULT ''
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Total' AND object_id = OBJECT_ID('Documento')) ALTER TABLE Documento ADD Total money DEFAULT 0
-- Opciones del menú: permisos de las ventanas y configuraciones avanzadas
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IdPermiso' AND object_id = OBJECT_ID('GralPermisoUsuario')) ALTER TABLE GralPermisoUsuario ADD IdPermiso int
IF OBJECT_ID('CON_SP_ConfigAvanzados') IS NULL CREATE TABLE CON_SP_ConfigAvanzados (Con_usuario int PRIMARY KEY, resultado varchar(100) DEFAULT 'S|S|S|S|S|S|S|S|S')
-- ==== fin [menu] ====

-- ==== Solicitudes [solicitudes] ====

-- ==== fin [solicitudes] ====

-- ==== Cotizaciones [cotizaciones] ====

-- ==== fin [cotizaciones] ====

-- ==== Órdenes de compra [ordenes] ====

-- ==== fin [ordenes] ====

-- ==== Consultas e impresión masiva [consultas] ====
-- Consulta de documentos (frmConsultaSolicitudes): permisos del usuario, solicitudes, cotizaciones y órdenes de compra
IF OBJECT_ID('Usuarios') IS NULL CREATE TABLE Usuarios (IDUsuario int PRIMARY KEY)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDUsuario' AND object_id = OBJECT_ID('Usuarios')) ALTER TABLE Usuarios ADD IDUsuario int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Acceso_Departamentos' AND object_id = OBJECT_ID('Usuarios')) ALTER TABLE Usuarios ADD Acceso_Departamentos bit DEFAULT 1
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Acceso_RequisicionSolicituds' AND object_id = OBJECT_ID('Usuarios')) ALTER TABLE Usuarios ADD Acceso_RequisicionSolicituds bit DEFAULT 0
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Permisos_PermitirProyectosNoCorresponda' AND object_id = OBJECT_ID('Usuarios')) ALTER TABLE Usuarios ADD Permisos_PermitirProyectosNoCorresponda bit DEFAULT 0
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Permisos_UnicoSoloProy' AND object_id = OBJECT_ID('Usuarios')) ALTER TABLE Usuarios ADD Permisos_UnicoSoloProy bit DEFAULT 0
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Acceso_IdDepartamento' AND object_id = OBJECT_ID('Usuarios')) ALTER TABLE Usuarios ADD Acceso_IdDepartamento int DEFAULT 0
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Acceso_CodRequisicionSolicitud_Permiso' AND object_id = OBJECT_ID('Usuarios')) ALTER TABLE Usuarios ADD Acceso_CodRequisicionSolicitud_Permiso bit DEFAULT 1
IF OBJECT_ID('Config_Usuarios') IS NULL CREATE TABLE Config_Usuarios (IDUsuario int PRIMARY KEY, bMostrarTodasCotizaciones varchar(2) DEFAULT 'Si', bSinCapturar varchar(2) DEFAULT 'Si')
IF OBJECT_ID('Solicitud') IS NULL CREATE TABLE Solicitud (ID int IDENTITY(1,1) PRIMARY KEY, IDSOLICND int, SOLICITUD varchar(30), CONSECUT int DEFAULT 1, FECHAHORAALTA datetime DEFAULT GETDATE(), FEC_COM datetime DEFAULT GETDATE(), CC varchar(30) DEFAULT '', IDPROVEED varchar(30) DEFAULT '', CODFAM_P1 varchar(30) DEFAULT '', Codigo_Fo varchar(20) DEFAULT '', Codigo_P1 varchar(20) DEFAULT '', Codigo_P2 varchar(20), Codigo_P3 varchar(20), USUARIO varchar(30) DEFAULT '', STATUS_AUT int DEFAULT 0, STATUS_REC int DEFAULT 0, ENTREGADO int DEFAULT 0, Compra int DEFAULT 0, NOMBRE varchar(150) DEFAULT '', departa_final varchar(100) DEFAULT '')
IF OBJECT_ID('cotizacion') IS NULL CREATE TABLE cotizacion (IDCOTIZA int IDENTITY(1,1) PRIMARY KEY, DOCUMENTO varchar(30), SERIE varchar(10) DEFAULT '', FEC_COT datetime DEFAULT GETDATE(), IDPROVEED varchar(30) DEFAULT '', REFCOMPRA int DEFAULT 0, IDSOLIC int, CODFAM_G2 varchar(30) DEFAULT '', CODFAM_O varchar(30) DEFAULT '', NOMBRE varchar(150) DEFAULT '', CANTIDAD float DEFAULT 0, UNIDAD varchar(10) DEFAULT '', TOTAL money DEFAULT 0, PRECUNIT money DEFAULT 0, IDPROYECTO varchar(30) DEFAULT '', CANTREC float DEFAULT 0)
IF OBJECT_ID('COMPRAS') IS NULL CREATE TABLE COMPRAS (ID int IDENTITY(1,1) PRIMARY KEY, FOLIO varchar(20), FECHA datetime DEFAULT GETDATE(), Solicitud varchar(30) DEFAULT '', CodPart varchar(30) DEFAULT '', CONDPAGO varchar(50) DEFAULT '', CODFAM_G2 varchar(30) DEFAULT '', pagado varchar(20) DEFAULT '', IDPROVEED varchar(30), IDTIPOMONEDA int DEFAULT 1, CONSECUT int DEFAULT 1, REFSOLICITUD int DEFAULT 0, PAGOANTIC bit DEFAULT 0)
IF OBJECT_ID('compraD') IS NULL CREATE TABLE compraD (ID int IDENTITY(1,1) PRIMARY KEY, IDORDEN int, AUTORIZADO bit DEFAULT 0, CODFAMART varchar(30) DEFAULT '', NOMDOLAR varchar(150) DEFAULT '', CANT_OC float DEFAULT 0, UNIDAD varchar(10) DEFAULT '', PRECIOUNIT money DEFAULT 0, IMPARTDOL money DEFAULT 0, NUMERO int DEFAULT 1, IDPROYECTO varchar(30) DEFAULT '')
IF OBJECT_ID('codfam_p1') IS NULL CREATE TABLE codfam_p1 (CODFAM_P1 varchar(30) PRIMARY KEY, DESCRIPCIO varchar(150))
IF OBJECT_ID('proveedores') IS NULL CREATE TABLE proveedores (IDPROVEED varchar(30) PRIMARY KEY, NOMBRE varchar(150), PLAZOPAGO int DEFAULT 0)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDPROVEED' AND object_id = OBJECT_ID('proveedores')) ALTER TABLE proveedores ADD IDPROVEED varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'PLAZOPAGO' AND object_id = OBJECT_ID('proveedores')) ALTER TABLE proveedores ADD PLAZOPAGO int DEFAULT 0
IF OBJECT_ID('users') IS NULL CREATE TABLE users (IDUSUARIO varchar(30) PRIMARY KEY, NOMBRE varchar(150))
IF OBJECT_ID('mone') IS NULL CREATE TABLE mone (IDTIPOMON int PRIMARY KEY, DESCR varchar(50))
IF NOT EXISTS (SELECT * FROM mone WHERE IDTIPOMON = 1) INSERT INTO mone (IDTIPOMON, DESCR) VALUES (1, 'PESOS')
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CODIGOINTERNO' AND object_id = OBJECT_ID('PROYECTOS')) ALTER TABLE PROYECTOS ADD CODIGOINTERNO varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CODIGOPROY' AND object_id = OBJECT_ID('PROYECTOS')) ALTER TABLE PROYECTOS ADD CODIGOPROY varchar(30)

IF OBJECT_ID('Cotizaciones') IS NULL CREATE TABLE Cotizaciones (IDCotizacion int PRIMARY KEY, Estatus varchar(30))
IF OBJECT_ID('Proyecto') IS NULL CREATE TABLE Proyecto (IDProyecto int IDENTITY(1,1) PRIMARY KEY, tNumProy varchar(30), Descripcion varchar(150), tFecAlta datetime DEFAULT GETDATE(), tFecFin datetime, Activo bit DEFAULT 1)
IF OBJECT_ID('Presupuesto_Ejercido') IS NULL CREATE TABLE Presupuesto_Ejercido (ID int IDENTITY(1,1) PRIMARY KEY, IDProyecto int)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDProyecto' AND object_id = OBJECT_ID('Presupuesto_Ejercido')) ALTER TABLE Presupuesto_Ejercido ADD IDProyecto int
-- Impresión masiva (frmFiltroDocs, tipoDocumento, impresionMasiva)
IF OBJECT_ID('qVistaCotizacion') IS NULL CREATE TABLE qVistaCotizacion (idCotizacion int PRIMARY KEY, idGrupo int DEFAULT 1)
IF OBJECT_ID('Solicitudes') IS NULL CREATE TABLE Solicitudes (ID_SOLICITUD int PRIMARY KEY, TIPODOCUMENTO varchar(30) DEFAULT 'SOLICITUD DP', ACTIVO bit DEFAULT 1, FECHA datetime DEFAULT GETDATE(), ESTATUS int DEFAULT 0, AUTORIZADA bit DEFAULT 0)
IF OBJECT_ID('TBL_CON_SIS_CONTAC') IS NULL CREATE TABLE TBL_CON_SIS_CONTAC (Id int IDENTITY(1,1) PRIMARY KEY, Telefono varchar(30), Email varchar(150), DepartamentoLlamada int, Empresa varchar(50))
IF OBJECT_ID('TBL_DOCUMENTOS_SOLICITUD_OC') IS NULL CREATE TABLE TBL_DOCUMENTOS_SOLICITUD_OC (ID_SOLICITUD_CABECERA int PRIMARY KEY, fch_DestinoSolicitud datetime, txt_ObservacionesSolicitud varchar(300) DEFAULT '', txt_IDSolicitudesOC varchar(100) DEFAULT '', Fecha datetime DEFAULT GETDATE(), DEST_SOL varchar(150) DEFAULT '')
IF OBJECT_ID('TBL_GENERAL_OBSERVACIONES') IS NULL CREATE TABLE TBL_GENERAL_OBSERVACIONES (Id int IDENTITY(1,1) PRIMARY KEY, ID_IDENTIFICACION_SOLICITUD_CABECERA varchar(20), txt_ObservacionesGenericas varchar(300), N_OBSERVACIONES_DATE datetime DEFAULT GETDATE())
-- ==== fin [consultas] ====

-- ==== Presupuesto [presupuesto] ====

-- ==== fin [presupuesto] ====

-- ==== Administración y configuración [administracion] ====

-- ==== fin [administracion] ====

-- ==== CONTPAQi [contpaqi] ====

-- ==== fin [contpaqi] ====
