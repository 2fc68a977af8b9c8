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
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Lic_Grupo' AND object_id = OBJECT_ID('Usuarios')) ALTER TABLE Usuarios ADD Lic_Grupo bit DEFAULT 1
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
IF NOT EXISTS (SELECT * FROM TIPOS_PRODUCTO WHERE CLAVE = 'D') INSERT INTO TIPOS_PRODUCTO (CLAVE, NOMBRE, ESTATUS) VALUES ('D', 'Descripción libre', 'A')
IF OBJECT_ID('itdepartamentoPvI') IS NULL CREATE TABLE itdepartamentoPvI ([no.] varchar(100), nombre varchar(100), idperfil int, CC varchar(30))
IF OBJECT_ID('SolM') IS NULL CREATE TABLE SolM (idSolicitud int IDENTITY(1,1) PRIMARY KEY, idDepartamento varchar(100), ITAutorizRequPres varchar(30), FechaSolicitud datetime, idUsuario int, Prioridad varchar(20), ITEstatus varchar(20), CentroCostos varchar(30), ITUsuarioIDAutoriza int, observ1 varchar(max), ITDOC varchar(500), ReqPresupuesto int, idDocCom int, idProyecto int, ClasePresup1 int, ClasePresup2 int, campoi1 varchar(100), campoi2 varchar(100), campoi3 varchar(100), campodatetime datetime, campoext1 float, campoext2 float, campoext3 float, campoext4 float, idCompr int, FechaAutorizacion datetime)
IF OBJECT_ID('Solicitudes') IS NULL CREATE TABLE Solicitudes (idSolicitudDetalle int IDENTITY(1,1) PRIMARY KEY, idSolicitud int, idArticulo varchar(50), Descripcion varchar(500), Item varchar(100), cantidad float, Unidad varchar(30), CentroCostos varchar(30), nota1 varchar(500), idMov varchar(50), codFamilia varchar(50), Estatus int, Usuario int, referencia int, referencia2 int, observaciones varchar(max))
IF OBJECT_ID('FirmaAutorizacion') IS NULL CREATE TABLE FirmaAutorizacion (ID int IDENTITY(1,1) PRIMARY KEY, IDDocumento int, IDUsuario int, Firmado int DEFAULT 0)
IF OBJECT_ID('tb_USUARIO') IS NULL CREATE TABLE tb_USUARIO (IDUsuario int PRIMARY KEY, NOMBRE varchar(60), APELLIDO varchar(60), USUARIO varchar(30), Firma varchar(100), Email varchar(100), IDDepartamento int)
IF OBJECT_ID('tb_SolicitudTemporalEstado') IS NULL CREATE TABLE tb_SolicitudTemporalEstado (ID int IDENTITY(1,1) PRIMARY KEY, IDUsuario int, IDSolicitudTemporal int, Estado int)
IF OBJECT_ID('PRODUCTOS') IS NULL CREATE TABLE PRODUCTOS (CLAVE varchar(30))
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CLAVE' AND object_id = OBJECT_ID('PRODUCTOS')) ALTER TABLE PRODUCTOS ADD CLAVE varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'NOMBRE' AND object_id = OBJECT_ID('PRODUCTOS')) ALTER TABLE PRODUCTOS ADD NOMBRE varchar(200)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CLAVE_TIPO_PROD' AND object_id = OBJECT_ID('PRODUCTOS')) ALTER TABLE PRODUCTOS ADD CLAVE_TIPO_PROD varchar(5)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ACTIVO' AND object_id = OBJECT_ID('PRODUCTOS')) ALTER TABLE PRODUCTOS ADD ACTIVO int DEFAULT 1
IF OBJECT_ID('Autorizacion_Departamentos') IS NULL CREATE TABLE Autorizacion_Departamentos (ID int IDENTITY(1,1) PRIMARY KEY, IdUsuario int, IdDepartamento int, Seq int)
IF OBJECT_ID('SolicitudesNotificacion') IS NULL CREATE TABLE SolicitudesNotificacion (IDNotificacion int IDENTITY(1,1) PRIMARY KEY, IDSolicitud int, idUsuario int, CorreoElectronicoUsuario varchar(100), Fecha datetime, CorreoElectronico varchar(100), Eliminado int DEFAULT 0)
IF OBJECT_ID('hflujoSolicitud') IS NULL CREATE TABLE hflujoSolicitud (ID int IDENTITY(1,1) PRIMARY KEY, ACEwsDoto int, ACEwsEmail int)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CLAVE_UNI_MED' AND object_id = OBJECT_ID('PRODUCTOS')) ALTER TABLE PRODUCTOS ADD CLAVE_UNI_MED varchar(10)
IF OBJECT_ID('UNIDAD_MEDIDA') IS NULL CREATE TABLE UNIDAD_MEDIDA (CLAVE varchar(10) PRIMARY KEY, DESCRIPCION varchar(60))
IF OBJECT_ID('UNIDADES_MEDIDA_ADIC') IS NULL CREATE TABLE UNIDADES_MEDIDA_ADIC (ID int IDENTITY(1,1) PRIMARY KEY, CLAVE varchar(30), CLAVE_UNI_ADIC varchar(10))
IF OBJECT_ID('ConfiguracionFechaAlmacenes') IS NULL CREATE TABLE ConfiguracionFechaAlmacenes (IdDatosEmpresa int PRIMARY KEY, Campo1 varchar(5))
IF NOT EXISTS (SELECT * FROM ConfiguracionFechaAlmacenes WHERE IdDatosEmpresa = 1) INSERT INTO ConfiguracionFechaAlmacenes (IdDatosEmpresa, Campo1) VALUES (1, '0')
IF OBJECT_ID('Usuario') IS NULL CREATE TABLE Usuario (ID int IDENTITY(1,1) PRIMARY KEY, Nombre varchar(200))
IF OBJECT_ID('DocumentoNum') IS NULL CREATE TABLE DocumentoNum (IDDocumentoNum int IDENTITY(1,1) PRIMARY KEY, Clave int)
IF OBJECT_ID('DocumentoDescripcion') IS NULL CREATE TABLE DocumentoDescripcion (IDDocumentoDescripcion int IDENTITY(1,1) PRIMARY KEY, Descripcion varchar(500))
IF OBJECT_ID('tblEmpresas') IS NULL CREATE TABLE tblEmpresas (ID int IDENTITY(1,1) PRIMARY KEY, NombreEmpresa varchar(200))
IF OBJECT_ID('DatosEmpresas') IS NULL CREATE TABLE DatosEmpresas (ID int IDENTITY(1,1) PRIMARY KEY, RFC varchar(20))
IF OBJECT_ID('DireccionesEmpresa') IS NULL CREATE TABLE DireccionesEmpresa (ID int IDENTITY(1,1) PRIMARY KEY, Calle varchar(100), NumExterior varchar(20), Colonia varchar(100), Ciudad varchar(100), Estado varchar(100), CP varchar(10))
IF OBJECT_ID('Documento') IS NULL CREATE TABLE Documento (IDDocumento int IDENTITY(1,1) PRIMARY KEY, IDTipoDoc int, IDUsuario int, Fecha datetime, IDBeneficiario int, Comentario varchar(500), Total float)
IF OBJECT_ID('DocumentoREQ') IS NULL CREATE TABLE DocumentoREQ (ID int IDENTITY(1,1) PRIMARY KEY, IDDocumento int, EsolicitudREF varchar(50))
IF OBJECT_ID('JournalD') IS NULL CREATE TABLE JournalD (ID int IDENTITY(1,1) PRIMARY KEY, IDDocumento int)
IF OBJECT_ID('DocumentoOCA') IS NULL CREATE TABLE DocumentoOCA (IDDocumento int IDENTITY(1,1) PRIMARY KEY, IDSolicitudCompraServicio int)
IF OBJECT_ID('Historial') IS NULL CREATE TABLE Historial (IdHistorial int IDENTITY(1,1) PRIMARY KEY, Idusuario int, IdTipoDocumento int, IdDocumento int, Motivo varchar(max), IdTipoMovimiento int, FechaSistema datetime)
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
