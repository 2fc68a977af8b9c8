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
IF OBJECT_ID('Global') IS NULL CREATE TABLE Global (RFCEmpresa1 varchar(20))
IF OBJECT_ID('SPS_Licencia') IS NULL CREATE TABLE SPS_Licencia (ID int IDENTITY(1,1) PRIMARY KEY, Invoice varchar(500))
-- Orden de compra (reporte de órdenes de compra)
IF OBJECT_ID('ORDENCOMPRA') IS NULL CREATE TABLE ORDENCOMPRA (ID int IDENTITY(1,1) PRIMARY KEY, FECHA datetime, IDSOLICITUD int, Referencia varchar(100), Moneda varchar(20), TipoCambio float, SubTotal float, IVA float, ImporteTotal float, ESTATUS varchar(40), Observaciones varchar(500))
-- Encabezados de solicitud y de orden de compra, autorizaciones por usuario
IF OBJECT_ID('PS_ProAdmMatSolicitudEncabezado') IS NULL CREATE TABLE PS_ProAdmMatSolicitudEncabezado (IDPSPROADMMATSOLICITUDENCABEZADO int IDENTITY(1,1) PRIMARY KEY, N_ESTATUS int)
IF OBJECT_ID('PS_ProAdmMatOperacionEncabezado') IS NULL CREATE TABLE PS_ProAdmMatOperacionEncabezado (IDPSPROADMMATOPERACIONEncabezado int IDENTITY(1,1) PRIMARY KEY, ID_SOLICITUD int, ID_OPERACION_COMERCIAL int, N_ESTATUS int, F_FECHA_MODIFICACION datetime)
IF OBJECT_ID('PS_LicOperacionComprasAutorizador') IS NULL CREATE TABLE PS_LicOperacionComprasAutorizador (IDPSLICOPERACIONCOMPRASAUTORIZADOR int IDENTITY(1,1) PRIMARY KEY, ID_USUARIO int, ID_OPERACION int, ID_AREA int, F_FECHA datetime)
-- Orden de compra preparada para el sistema contable: encabezado, movimientos y cuenta por almacén y proveedor
IF OBJECT_ID('AMP_PREP') IS NULL CREATE TABLE AMP_PREP (id int IDENTITY(1,1) PRIMARY KEY, CodigoConcepto varchar(30), Serie varchar(12), Folio float, FolioReal float, idComercialDevolucion int DEFAULT 0, Usuario varchar(50), Fecha datetime, FormaPago varchar(30), Moneda varchar(20), TipoCambio float, CodigoAlmacen varchar(30), Body varchar(500), Proveedor varchar(30), MetodoPago varchar(30), Mensaje varchar(500), Metadata1 varchar(100), Metadata2 varchar(100), Metadata3 varchar(100), Metadata4 varchar(100), Metadata5 varchar(100), Referencia varchar(100), Utilizacion varchar(30), LugarExpedicion varchar(30), CondicionPago varchar(60), UUIDRelacionado varchar(60), TipoRelacion varchar(10), Borrador int)
IF OBJECT_ID('AMP_PREMP') IS NULL CREATE TABLE AMP_PREMP (id int IDENTITY(1,1) PRIMARY KEY, IDPADRE int, codigoconcepto varchar(30), Producto varchar(30), Cantidad float, descuentoporcentaje float, Precio float, Proveedor varchar(30), CodigoAlmacen varchar(30), NO_IDENTIFICACION varchar(60), FORMA_PAGO varchar(30), METODO_PAGO varchar(30), IVA float, IEPS float, IVA_RETENIDO float, ISR_RETENIDO float, OBSERVACIONES varchar(500), Cuenta varchar(60), UNIDAD varchar(30))
IF OBJECT_ID('CUNLG_ALM') IS NULL CREATE TABLE CUNLG_ALM (id int IDENTITY(1,1) PRIMARY KEY, CodigoAlmacen varchar(30), Proveedor varchar(30), Cuenta varchar(60), TipoCambio float, Body varchar(500), Observaciones varchar(500), MetodoPago varchar(30), Mensaje varchar(500), Metadata1 varchar(100), Metadata2 varchar(100), Metadata3 varchar(100), Metadata4 varchar(100))

-- Parámetros, permisos por usuario y catálogos que lee la ventana de órdenes de compra
IF OBJECT_ID('consultas') IS NULL CREATE TABLE consultas (nombreParametro varchar(60), valorParametro varchar(500))
IF NOT EXISTS (SELECT * FROM consultas WHERE nombreParametro = 'pathEvidenciasCompras') INSERT INTO consultas (nombreParametro, valorParametro) VALUES ('pathEvidenciasCompras', '')
IF NOT EXISTS (SELECT * FROM consultas WHERE nombreParametro = 'pathCotizaciones') INSERT INTO consultas (nombreParametro, valorParametro) VALUES ('pathCotizaciones', '')
IF OBJECT_ID('formulario26') IS NULL CREATE TABLE formulario26 (cUsuario int, Departamento varchar(20), cMenu bit, cveMenu varchar(10), cveSubMenu bit)
IF OBJECT_ID('formulario33') IS NULL CREATE TABLE formulario33 (cveFormulario int, activa int)
IF OBJECT_ID('mae_parametros') IS NULL CREATE TABLE mae_parametros (idParametro varchar(10), valParametro int)
IF NOT EXISTS (SELECT * FROM mae_parametros WHERE idParametro = '1') INSERT INTO mae_parametros (idParametro, valParametro) VALUES ('1', 0)
IF NOT EXISTS (SELECT * FROM mae_parametros WHERE idParametro = '3') INSERT INTO mae_parametros (idParametro, valParametro) VALUES ('3', 0)
IF NOT EXISTS (SELECT * FROM mae_parametros WHERE idParametro = '62') INSERT INTO mae_parametros (idParametro, valParametro) VALUES ('62', 0)
IF NOT EXISTS (SELECT * FROM mae_parametros WHERE idParametro = '64') INSERT INTO mae_parametros (idParametro, valParametro) VALUES ('64', 0)
IF NOT EXISTS (SELECT * FROM mae_parametros WHERE idParametro = '80') INSERT INTO mae_parametros (idParametro, valParametro) VALUES ('80', 0)
IF OBJECT_ID('mae_configuracion_impuestos') IS NULL CREATE TABLE mae_configuracion_impuestos (Imp1 varchar(20), Imp2 varchar(20), Imp3 varchar(20), ISR varchar(20), IVAR varchar(20), Des1 varchar(20), Des2 varchar(20), Des3 varchar(20), Des4 varchar(20), Des5 varchar(20))
IF NOT EXISTS (SELECT * FROM mae_configuracion_impuestos) INSERT INTO mae_configuracion_impuestos (Imp1, Imp2, Imp3, ISR, IVAR, Des1) VALUES ('IVA', 'IEPS', NULL, 'Ret. ISR', 'Ret. IVA', 'Descuento')
IF OBJECT_ID('usuarios') IS NULL CREATE TABLE usuarios (ID int IDENTITY(1,1) PRIMARY KEY)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'UsUsuarios' AND object_id = OBJECT_ID('usuarios')) ALTER TABLE usuarios ADD UsUsuarios int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Permisos' AND object_id = OBJECT_ID('usuarios')) ALTER TABLE usuarios ADD Permisos varchar(50)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Activo' AND object_id = OBJECT_ID('usuarios')) ALTER TABLE usuarios ADD Activo int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'user_name' AND object_id = OBJECT_ID('usuarios')) ALTER TABLE usuarios ADD user_name int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'NOMBRE' AND object_id = OBJECT_ID('usuarios')) ALTER TABLE usuarios ADD NOMBRE varchar(100)
IF OBJECT_ID('proveedores') IS NULL CREATE TABLE proveedores (id_proveedor int IDENTITY(1,1) PRIMARY KEY)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'id_proveedor' AND object_id = OBJECT_ID('proveedores')) ALTER TABLE proveedores ADD id_proveedor int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'nombre' AND object_id = OBJECT_ID('proveedores')) ALTER TABLE proveedores ADD nombre varchar(150)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'activo' AND object_id = OBJECT_ID('proveedores')) ALTER TABLE proveedores ADD activo int
IF OBJECT_ID('permisos_users') IS NULL CREATE TABLE permisos_users (user_name int, tipo int)
IF OBJECT_ID('BPARAMETROS') IS NULL CREATE TABLE BPARAMETROS (BPAR_IDENTIFICADOR int, BPAR_INT_ACT int)
IF OBJECT_ID('BDEPARTAMENTOS') IS NULL CREATE TABLE BDEPARTAMENTOS (DEPA_ID int IDENTITY(1,1) PRIMARY KEY, DEPA_NOMBRE varchar(100))
IF OBJECT_ID('BUSUARIOS') IS NULL CREATE TABLE BUSUARIOS (BUSU_IDUSUARIO int IDENTITY(1,1) PRIMARY KEY, BUSU_PRIMER_NOMBRE varchar(100), DEPA_ID int, CUN int, Cliente_ID int)
-- Límites de monto por usuario para revisar órdenes de compra, permisos de visto y de cotizar
IF OBJECT_ID('cXcmontoAut') IS NULL CREATE TABLE cXcmontoAut (id int IDENTITY(1,1) PRIMARY KEY, cpclsidcla int, ccmtomin float, ccmtomax float, ccact int)
IF OBJECT_ID('Permisos1') IS NULL CREATE TABLE Permisos1 (usuario int, idPantalla int, usVisto bit)
IF OBJECT_ID('COTIZAR') IS NULL CREATE TABLE COTIZAR (cpclsidcla int, cpclssol varchar(100))
-- Cancelación de líneas de órdenes de compra: órdenes, solicitudes, usuarios, departamentos y parámetros que consulta
IF OBJECT_ID('ParametrosCompras') IS NULL CREATE TABLE ParametrosCompras (RutaDocSolicitud varchar(500), RutaDocCotizacion varchar(500))
IF OBJECT_ID('CamposExtras') IS NULL CREATE TABLE CamposExtras (IDCampoExtra int IDENTITY(1,1) PRIMARY KEY, Nombre varchar(100))
IF OBJECT_ID('DatosEmpresas') IS NULL CREATE TABLE DatosEmpresas (NombreImpuesto1 varchar(30), NombreImpuesto2 varchar(30), NombreImpuesto3 varchar(30), NombreRetencion1 varchar(30), NombreRetencion2 varchar(30), NombreDescuento1 varchar(30), NombreDescuento2 varchar(30), NombreDescuento3 varchar(30), NombreDescuento4 varchar(30), NombreDescuento5 varchar(30))
IF NOT EXISTS (SELECT * FROM DatosEmpresas) INSERT INTO DatosEmpresas (NombreImpuesto1, NombreImpuesto2, NombreImpuesto3, NombreRetencion1, NombreRetencion2, NombreDescuento1) VALUES ('IVA', 'IEPS', 'Impuesto 3', 'Ret. ISR', 'Ret. IVA', 'Descuento')
IF OBJECT_ID('Configuracion') IS NULL CREATE TABLE Configuracion (PresupuestoActivo int)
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
IF OBJECT_ID('Permisos') IS NULL CREATE TABLE Permisos (IDPermiso int IDENTITY(1,1) PRIMARY KEY)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDUsuario' AND object_id = OBJECT_ID('Permisos')) ALTER TABLE Permisos ADD IDUsuario int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Activo' AND object_id = OBJECT_ID('Permisos')) ALTER TABLE Permisos ADD Activo int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CadenaPermisos' AND object_id = OBJECT_ID('Permisos')) ALTER TABLE Permisos ADD CadenaPermisos varchar(50)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDProv' AND object_id = OBJECT_ID('proveedores')) ALTER TABLE proveedores ADD IDProv int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Nombre' AND object_id = OBJECT_ID('proveedores')) ALTER TABLE proveedores ADD Nombre varchar(150)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Activo' AND object_id = OBJECT_ID('proveedores')) ALTER TABLE proveedores ADD Activo int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Eliminado' AND object_id = OBJECT_ID('proveedores')) ALTER TABLE proveedores ADD Eliminado int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CodProveedor' AND object_id = OBJECT_ID('proveedores')) ALTER TABLE proveedores ADD CodProveedor varchar(30)
IF OBJECT_ID('Departamentos') IS NULL CREATE TABLE Departamentos (IDDepartamento int IDENTITY(1,1) PRIMARY KEY)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDDepartamento' AND object_id = OBJECT_ID('Departamentos')) ALTER TABLE Departamentos ADD IDDepartamento int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Descripcion' AND object_id = OBJECT_ID('Departamentos')) ALTER TABLE Departamentos ADD Descripcion varchar(100)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Encargado' AND object_id = OBJECT_ID('Departamentos')) ALTER TABLE Departamentos ADD Encargado varchar(100)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Activo' AND object_id = OBJECT_ID('Departamentos')) ALTER TABLE Departamentos ADD Activo int
IF OBJECT_ID('Solicitudes') IS NULL CREATE TABLE Solicitudes (IDSolicitud int IDENTITY(1,1) PRIMARY KEY)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDSolicitud' AND object_id = OBJECT_ID('Solicitudes')) ALTER TABLE Solicitudes ADD IDSolicitud int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Activa' AND object_id = OBJECT_ID('Solicitudes')) ALTER TABLE Solicitudes ADD Activa int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDDepartamento' AND object_id = OBJECT_ID('Solicitudes')) ALTER TABLE Solicitudes ADD IDDepartamento int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Prioridad' AND object_id = OBJECT_ID('Solicitudes')) ALTER TABLE Solicitudes ADD Prioridad varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDUsuario' AND object_id = OBJECT_ID('Solicitudes')) ALTER TABLE Solicitudes ADD IDUsuario int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'DocumentoSolicitud' AND object_id = OBJECT_ID('Solicitudes')) ALTER TABLE Solicitudes ADD DocumentoSolicitud varchar(500)
IF OBJECT_ID('OrdenesCompra') IS NULL CREATE TABLE OrdenesCompra (IDOrdenCompra int IDENTITY(1,1) PRIMARY KEY, IDSolicitud int, IDCotizacion int, IDProveedor int, CodProveedor varchar(30), FechaGeneracion datetime, Estatus varchar(30), IDComercial int, DocumentoCotizacion varchar(500), IDDocumentoComercial int, CodigoConcepto varchar(30), Cancelada int DEFAULT 0, IDUsuarioCotizo int)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IdDatosEmpresa' AND object_id = OBJECT_ID('DatosEmpresas')) ALTER TABLE DatosEmpresas ADD IdDatosEmpresa int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ConfiguracionFechaAlmacenes' AND object_id = OBJECT_ID('DatosEmpresas')) ALTER TABLE DatosEmpresas ADD ConfiguracionFechaAlmacenes varchar(2)
UPDATE DatosEmpresas SET IdDatosEmpresa = 1, ConfiguracionFechaAlmacenes = '0' WHERE IdDatosEmpresa IS NULL
-- ==== fin [ordenes] ====

-- ==== Consultas e impresión masiva [consultas] ====

-- ==== fin [consultas] ====

-- ==== Presupuesto [presupuesto] ====
-- Lo que lee el menú principal al abrirse (también de otras áreas): RFC de la empresa y la tabla de licencias (sin filas).
IF OBJECT_ID('Global') IS NULL CREATE TABLE Global (RFCEmpresa1 varchar(20))
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'RFCEmpresa1' AND object_id = OBJECT_ID('Global')) ALTER TABLE Global ADD RFCEmpresa1 varchar(20)
IF OBJECT_ID('SPS_Licencia') IS NULL CREATE TABLE SPS_Licencia (ID int IDENTITY(1,1) PRIMARY KEY, Invoice varchar(max))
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
IF OBJECT_ID('USUARIOS') IS NULL CREATE TABLE USUARIOS (IDUsuario int NOT NULL PRIMARY KEY)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDUsuario' AND object_id = OBJECT_ID('USUARIOS')) ALTER TABLE USUARIOS ADD IDUsuario int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'PERMISOS' AND object_id = OBJECT_ID('USUARIOS')) ALTER TABLE USUARIOS ADD PERMISOS varchar(100)
IF OBJECT_ID('ALMACEN') IS NULL CREATE TABLE ALMACEN (IDALMACEN int NOT NULL PRIMARY KEY, INFORMACION varchar(100))
IF OBJECT_ID('UNIDAD') IS NULL CREATE TABLE UNIDAD (IDUNIDAD int NOT NULL PRIMARY KEY, CODIGO varchar(20), INFORMACION varchar(100))
IF OBJECT_ID('PRODUCTOS_MATERIALES') IS NULL CREATE TABLE PRODUCTOS_MATERIALES (IDPRODUCTOMATERIAL int NOT NULL PRIMARY KEY, CODIGO varchar(30), NOMBRE varchar(150))
IF OBJECT_ID('CARACTERISTICASPROD') IS NULL CREATE TABLE CARACTERISTICASPROD (IDCARPROD int NOT NULL PRIMARY KEY, INFORMACION varchar(100))
IF OBJECT_ID('LISTACARACTERISTICAS') IS NULL CREATE TABLE LISTACARACTERISTICAS (IDLISTACARACT int NOT NULL PRIMARY KEY, IDCARPROD int, INFORMACION varchar(150))
IF OBJECT_ID('CAROASPECTOSCONC') IS NULL CREATE TABLE CAROASPECTOSCONC (IDCARACTCONCLISTA int NOT NULL PRIMARY KEY, DATO varchar(50))
IF OBJECT_ID('PROYECTOS') IS NULL CREATE TABLE PROYECTOS (IDPROYECTO int NOT NULL PRIMARY KEY)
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
IF OBJECT_ID('ConfiguracionFechaAlmacenes') IS NULL CREATE TABLE ConfiguracionFechaAlmacenes (IdDatosEmpresa int, Campo1 varchar(10))
IF NOT EXISTS (SELECT * FROM ConfiguracionFechaAlmacenes WHERE IdDatosEmpresa = 1) INSERT INTO ConfiguracionFechaAlmacenes (IdDatosEmpresa, Campo1) VALUES (1, '1')
IF OBJECT_ID('Tbl_Usuarios') IS NULL CREATE TABLE Tbl_Usuarios (Id int IDENTITY(1,1) PRIMARY KEY, Usuario varchar(50))
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Usuario' AND object_id = OBJECT_ID('Tbl_Usuarios')) ALTER TABLE Tbl_Usuarios ADD Usuario varchar(50)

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
IF OBJECT_ID('Empresa') IS NULL CREATE TABLE Empresa (IDEmpresa int IDENTITY(1,1) PRIMARY KEY)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDLogo' AND object_id = OBJECT_ID('Empresa')) ALTER TABLE Empresa ADD IDLogo int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'RFC' AND object_id = OBJECT_ID('Empresa')) ALTER TABLE Empresa ADD RFC varchar(20)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'NombreComercial' AND object_id = OBJECT_ID('Empresa')) ALTER TABLE Empresa ADD NombreComercial varchar(150)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Activa' AND object_id = OBJECT_ID('Empresa')) ALTER TABLE Empresa ADD Activa bit DEFAULT 1
IF OBJECT_ID('Departamento') IS NULL CREATE TABLE Departamento (IDDepartamento int NOT NULL PRIMARY KEY)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Nombre' AND object_id = OBJECT_ID('Departamento')) ALTER TABLE Departamento ADD Nombre varchar(100)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Descripcion' AND object_id = OBJECT_ID('Departamento')) ALTER TABLE Departamento ADD Descripcion varchar(150)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'EstadoDepartamento' AND object_id = OBJECT_ID('Departamento')) ALTER TABLE Departamento ADD EstadoDepartamento varchar(20) DEFAULT 'ACTIVO'
IF OBJECT_ID('UsuariosTipo') IS NULL CREATE TABLE UsuariosTipo (IDTipo int NOT NULL PRIMARY KEY, Nombre varchar(50))
IF OBJECT_ID('Usuario') IS NULL CREATE TABLE Usuario (IDUsuario int NOT NULL PRIMARY KEY)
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
IF OBJECT_ID('Productos') IS NULL CREATE TABLE Productos (Producto varchar(30) NOT NULL PRIMARY KEY)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Producto' AND object_id = OBJECT_ID('Productos')) ALTER TABLE Productos ADD Producto varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Nombre' AND object_id = OBJECT_ID('Productos')) ALTER TABLE Productos ADD Nombre varchar(150)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Tipo' AND object_id = OBJECT_ID('Productos')) ALTER TABLE Productos ADD Tipo int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Status' AND object_id = OBJECT_ID('Productos')) ALTER TABLE Productos ADD Status varchar(30) DEFAULT ''
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Nivel' AND object_id = OBJECT_ID('Productos')) ALTER TABLE Productos ADD Nivel int DEFAULT 1
IF OBJECT_ID('PreProyectosConceptos') IS NULL CREATE TABLE PreProyectosConceptos (proyecto varchar(30), producto varchar(30), cantidad decimal(18,4), costo decimal(18,4))
IF OBJECT_ID('Presupuestos_Catalogo_PreCatUnidadesMedidaPrecio') IS NULL CREATE TABLE Presupuestos_Catalogo_PreCatUnidadesMedidaPrecio (UnidadU int NOT NULL PRIMARY KEY, Nombre varchar(50), ClaveClasificacion varchar(30))
IF OBJECT_ID('Presupuestos_Catalogo_PreCatProductosServiciosUnidades') IS NULL CREATE TABLE Presupuestos_Catalogo_PreCatProductosServiciosUnidades (producto varchar(30), unidadu int)
IF OBJECT_ID('PreCfgCategoriasMayor') IS NULL CREATE TABLE PreCfgCategoriasMayor (Categoria varchar(30), Nombre varchar(150))
IF OBJECT_ID('VISTA_CLASIFICACION_CONTPAQi') IS NULL CREATE TABLE VISTA_CLASIFICACION_CONTPAQi (ID varchar(30), [Clasificación] varchar(100), [Tipo (clasificación)] int)
IF OBJECT_ID('TAB_HERRAMIENTAS') IS NULL CREATE TABLE TAB_HERRAMIENTAS (IDHERRAMIENTA int)
IF OBJECT_ID('PAR_Parametros') IS NULL CREATE TABLE PAR_Parametros (IDParametro varchar(10), vValorParam1FechaHora varchar(10))
IF NOT EXISTS (SELECT * FROM PAR_Parametros WHERE IDParametro = '02') INSERT INTO PAR_Parametros (IDParametro, vValorParam1FechaHora) VALUES ('02', '0')
IF OBJECT_ID('PAR_Departamentos') IS NULL CREATE TABLE PAR_Departamentos (IDDepartamento int, Nombre varchar(100), IDPadre int, TipoDepartamento int, SegmentoContable varchar(50))
IF OBJECT_ID('Produccion_Presupuestos_Resultados') IS NULL CREATE TABLE Produccion_Presupuestos_Resultados (IDPeriodo int)
IF OBJECT_ID('MRP_ClasificacionProducto') IS NULL CREATE TABLE MRP_ClasificacionProducto (ID int, Estado int, [AñoEjercicio] varchar(4), Departmentid varchar(20))
IF OBJECT_ID('Presupuesto_Ejercido') IS NULL CREATE TABLE Presupuesto_Ejercido (IDPresupuesto_Ejercido int IDENTITY(1,1) PRIMARY KEY, IDDepartamento int, IDMovimiento varchar(50), Movimiento varchar(50), FechaRegistro datetime, IDUsuario int, Prioridad varchar(20), AlmacenClave varchar(10), SegmentoContable varchar(50), Observaciones varchar(max), ArchivoReferencia varchar(250), ArchivoDirectorioTemporal varchar(250), IDDocumentoComercial varchar(50), IDProyecto int, IDClasificacion1 varchar(50), IDClasificacion2 varchar(50), CampoExtra1 varchar(250), CampoExtra2 varchar(250), CampoExtra3 varchar(250), CampoExtra4 varchar(250), CampoExtra5 varchar(250), CampoExtra6 varchar(250), CampoExtra7 varchar(250), CampoExtra8 varchar(250), factura varchar(100), fecha varchar(30), xml varchar(max), Autorizar_Firmas int DEFAULT 0, Cancelado bit DEFAULT 0, STATUS varchar(20) DEFAULT 'ACTUAL', MODIFICADO_POR varchar(50), codigoCONCEPTO varchar(150), conceptoDescrip varchar(150), codigoPROYECTO varchar(150), proyectoDecrip varchar(150), codigoEMPRESA varchar(150), empresaDecrip varchar(150), folioCP varchar(150), codigoCLIEN_PROV varchar(150), nombreCLIEN_PROV varchar(150), folioPetraRoc varchar(150), codigoProveedorGen varchar(150), nombreProveedorGen varchar(150), facturaGen varchar(150), foliosCPGen varchar(150), ConceptoGen varchar(150), ProyectoGen varchar(150), proyectoDecripGen varchar(150), precio decimal(18,2), fechaFactura datetime, fechaRecepcion datetime, fechaVencimiento datetime, [fechaConstrucción] datetime, multiplicador decimal(18,4), anio int, mes int, IDOCGEN int, precioGen decimal(18,2), fechaRecepcionGen datetime, fechaVencimientoGen datetime, fechaConstruccionGen datetime, fechaFacturaGen datetime, multiplicadorGen decimal(18,4), mesGen int, anioGen int, CostoMN decimal(18,2), CostoUSD decimal(18,2))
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
IF OBJECT_ID('presupuesto') IS NULL CREATE TABLE presupuesto (IDPresupuesto int IDENTITY(1,1) PRIMARY KEY)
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
IF OBJECT_ID('proveedores') IS NULL CREATE TABLE proveedores (id_proveedor int IDENTITY(1,1) PRIMARY KEY)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ProvClave' AND object_id = OBJECT_ID('proveedores')) ALTER TABLE proveedores ADD ProvClave varchar(30)

-- ==== fin [presupuesto] ====

-- ==== Administración y configuración [administracion] ====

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

-- Asignación de cuentas a las líneas de órdenes de compra
IF OBJECT_ID('CONFIG_PROPIEDADES_COMPRAS') IS NULL CREATE TABLE CONFIG_PROPIEDADES_COMPRAS (TABLA varchar(40), ASIGNACION int)
IF NOT EXISTS (SELECT * FROM CONFIG_PROPIEDADES_COMPRAS) INSERT INTO CONFIG_PROPIEDADES_COMPRAS (TABLA, ASIGNACION) VALUES ('OrdenCompraDetalle', 1)
IF OBJECT_ID('CONFIGPROPIEDADES') IS NULL CREATE TABLE CONFIGPROPIEDADES (NOMBRE varchar(60), VALOR varchar(100))
IF OBJECT_ID('ORDENCOMPRADETALLE') IS NULL CREATE TABLE ORDENCOMPRADETALLE (IDDETALLE int IDENTITY(1,1) PRIMARY KEY, IDORDENC int, IDGAMAIL int, IDGASTO int, IDMOV int, ID_CLASIFICACION int, SEGMENTO varchar(60), CUENTA varchar(60), CLASIFICACION_MOSTRAR varchar(100), CANTIDAD float, COSTO float, TOTAL float, IDSEGMENTO int, COTIZAICON varchar(30), ESTATUS varchar(30), FECHAASIGGASTO datetime)
-- Número legal que se pasa al programa de sincronización con el sistema contable
IF OBJECT_ID('USUNUMEROLEGAL') IS NULL CREATE TABLE USUNUMEROLEGAL (UsuNumeroLegal varchar(60))
-- ==== fin [contpaqi] ====
