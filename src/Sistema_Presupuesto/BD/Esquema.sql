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
-- Ventana de una orden de compra: marcas de visto, notificaciones, departamento y movimientos del documento, cotizaciones de la solicitud, autorizadores por monto, conceptos habilitados
IF OBJECT_ID('OrdenCompra_Ctrl') IS NULL CREATE TABLE OrdenCompra_Ctrl (Id01 int, IdOrdenCompra int, IdTipoDocumento int, IdUsuario int, FechaHora datetime)
IF OBJECT_ID('tipoDocumentoNotificacion') IS NULL CREATE TABLE tipoDocumentoNotificacion (IDTipoDocumentoNotificacion int IDENTITY(1,1) PRIMARY KEY, tipoDocumentoNotificacion varchar(50))
IF NOT EXISTS (SELECT * FROM tipoDocumentoNotificacion WHERE tipoDocumentoNotificacion = 'ORDEN COMPRA') INSERT INTO tipoDocumentoNotificacion (tipoDocumentoNotificacion) VALUES ('ORDEN COMPRA')
IF OBJECT_ID('notificaciones') IS NULL CREATE TABLE notificaciones (IDNotificacion int IDENTITY(1,1) PRIMARY KEY, titulo varchar(100), descripcion varchar(500), IDTipoDocumentoNotificacion int, statusEnviado varchar(5), statusRecibido varchar(5), statusLeido varchar(5), estatusProceso varchar(5), IDSolicitudNotificacion varchar(20), IDUsuarioNotificacion varchar(20), FechaAlta datetime, emailDestino varchar(200), copiaCorreo varchar(200))
GO
IF OBJECT_ID('SELECT_Notificaciones') IS NULL EXEC('CREATE PROCEDURE SELECT_Notificaciones @p1 varchar(50) = '''', @p2 varchar(50) = '''', @p3 varchar(50) = '''', @p4 varchar(50) = '''', @p5 varchar(50) = '''', @p6 varchar(50) = '''', @p7 varchar(50) = '''', @p8 varchar(50) = '''', @p9 varchar(50) = '''', @p10 varchar(50) = '''', @IDDocumento varchar(50) = '''' AS SELECT IDNotificacion, IDSolicitudNotificacion, IDUsuarioNotificacion, emailDestino, FechaAlta, copiaCorreo FROM notificaciones WHERE IDSolicitudNotificacion = @IDDocumento')
GO
IF OBJECT_ID('EST_DOCUMENTOS') IS NULL CREATE TABLE EST_DOCUMENTOS (idDocumento int, idDepartamento int)
IF OBJECT_ID('OT_CONCEPTO_ORIGEN') IS NULL CREATE TABLE OT_CONCEPTO_ORIGEN (idOrigen int IDENTITY(1,1) PRIMARY KEY, cantidad float, codProdServ varchar(30), impGastoPESOS float DEFAULT 0, impGastoDolares float DEFAULT 0, referencia varchar(100), observaciones varchar(500), campoExtra1 varchar(100), campoExtra2 varchar(100), campoExtra3 varchar(100), campoExtra4 varchar(100), campoExtra5 varchar(100), campoExtra6 varchar(100), campoExtra7 varchar(100), campoExtra8 varchar(100), fechaCreacion datetime)
IF OBJECT_ID('OT_CONCEPTO_MOV') IS NULL CREATE TABLE OT_CONCEPTO_MOV (idMovimiento int IDENTITY(1,1) PRIMARY KEY, idDocumento int, idOrigen int, idSolicitud int, codigoProveedor varchar(30), impPrecioUnitario float, impImporte float, impTipoCambio float, impMoneda int, impTasaIVA float, impDescuento float DEFAULT 0, impDescuento2 float DEFAULT 0, impDescuento3 float DEFAULT 0, impDescuento4 float DEFAULT 0, impDescuento5 float DEFAULT 0, impIVA2PESOS float DEFAULT 0, impIVA2Dolares float DEFAULT 0, impIVA3PESOS float DEFAULT 0, impIVA3Dolares float DEFAULT 0, impRetencionIVAPESOS float DEFAULT 0, impRetencionIVADolares float DEFAULT 0, impRetencionISRPESOS float DEFAULT 0, impRetencionISRDolares float DEFAULT 0, impDescuentoPESOS float DEFAULT 0, impDescuentoDolares float DEFAULT 0, impDescuento2PESOS float DEFAULT 0, impDescuento2Dolares float DEFAULT 0, impDescuento3PESOS float DEFAULT 0, impDescuento3Dolares float DEFAULT 0, impDescuento4PESOS float DEFAULT 0, impDescuento4Dolares float DEFAULT 0, impDescuento5PESOS float DEFAULT 0, impDescuento5Dolares float DEFAULT 0, codigoEstatusCorrecto varchar(30), referencia varchar(100), observaciones varchar(500), campoExtra1 varchar(100), campoExtra2 varchar(100), campoExtra3 varchar(100), campoExtra4 varchar(100), campoExtra5 varchar(100), campoExtra6 varchar(100), campoExtra7 varchar(100), campoExtra8 varchar(100), fechaCreacion datetime, fechaAutorizacion datetime)
IF OBJECT_ID('CXP_COTIZACION') IS NULL CREATE TABLE CXP_COTIZACION (idCotizacion int IDENTITY(1,1) PRIMARY KEY, idSolicitud int)
IF OBJECT_ID('CXP_SOLICITUD') IS NULL CREATE TABLE CXP_SOLICITUD (idSolicitud int, idLinea int, idOrdenCompra int, idProyecto int, estatus varchar(30), xEliminar int DEFAULT 0)
IF OBJECT_ID('V_USUARIOS_AUTORIZACION_REQ') IS NULL CREATE TABLE V_USUARIOS_AUTORIZACION_REQ (idDocumento int, Usuario varchar(100))
IF OBJECT_ID('AUTORIZACION_DET') IS NULL CREATE TABLE AUTORIZACION_DET (IDUSUARIO int, ESTADO int, IDTIPODOC int, IDDEPARTAMENTO int, MONTO_MAX float)
IF OBJECT_ID('ENCOCNA') IS NULL CREATE TABLE ENCOCNA (IdOCNA int, IdProy int, IdClasificacion int, HabilitarOCNA int, ConceptoActivo bit)
-- Firmas de la orden de compra: firmas requeridas por rango de monto, autorizaciones registradas por orden, historial de rechazos
IF OBJECT_ID('SISPRESUPUESTOS_FIRMAS') IS NULL CREATE TABLE SISPRESUPUESTOS_FIRMAS (ID int IDENTITY(1,1) PRIMARY KEY, TIPO_DOCUMENTO varchar(10), MONTO_INICIAL float, MONTO_FINAL float, FIRMAS int)
IF OBJECT_ID('OCR_Autorizacion') IS NULL CREATE TABLE OCR_Autorizacion (OCR_ID int IDENTITY(1,1) PRIMARY KEY, OCR_IDOrdenCompra int, OCR_Monto float, OCR_NoAutorizadores int, OCR_IDEstatus varchar(10))
IF OBJECT_ID('Historial') IS NULL CREATE TABLE Historial (IdHistorial int IDENTITY(1,1) PRIMARY KEY, Idusuario int, IdTipoDocumento int, IdDocumento int, Motivo varchar(500), IdTipoMovimiento int, FechaSistema datetime)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'FechaAutorizacion' AND object_id = OBJECT_ID('OrdenesCompra')) ALTER TABLE OrdenesCompra ADD FechaAutorizacion datetime
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Idusuario' AND object_id = OBJECT_ID('Historial')) ALTER TABLE Historial ADD Idusuario int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IdTipoDocumento' AND object_id = OBJECT_ID('Historial')) ALTER TABLE Historial ADD IdTipoDocumento int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IdDocumento' AND object_id = OBJECT_ID('Historial')) ALTER TABLE Historial ADD IdDocumento int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Motivo' AND object_id = OBJECT_ID('Historial')) ALTER TABLE Historial ADD Motivo varchar(500)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IdTipoMovimiento' AND object_id = OBJECT_ID('Historial')) ALTER TABLE Historial ADD IdTipoMovimiento int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'FechaSistema' AND object_id = OBJECT_ID('Historial')) ALTER TABLE Historial ADD FechaSistema datetime
IF OBJECT_ID('CONFIG_CONCEPTOS') IS NULL CREATE TABLE CONFIG_CONCEPTOS (idConcepto int, configuracionString varchar(500), activo int)
-- ==== fin [ordenes] ====

-- ==== Consultas e impresión masiva [consultas] ====

-- ==== fin [consultas] ====

-- ==== Presupuesto [presupuesto] ====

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
