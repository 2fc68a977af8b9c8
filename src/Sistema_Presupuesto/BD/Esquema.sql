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
IF OBJECT_ID('movimientoParcialitardalnenor') IS NULL CREATE TABLE movimientoParcialitardalnenor (iID int IDENTITY(1,1) PRIMARY KEY, iRequisicion int, iArticulo varchar(30), mDescripcion varchar(250), iCantidad float, sUnidad varchar(20), iExistencia float, sHistorial varchar(250), sProveedor varchar(250), iIDUnidad int, mObservaciones varchar(max), iEstatus int, iColor int, STPDFRUTAARCHIVO varchar(250), iIDProducto int)
IF OBJECT_ID('frmCotizar') IS NULL CREATE TABLE frmCotizar (iRequisicion int, iProveedor int, iCondicionPago int, STMOTIVOCOMPRA varchar(250), STLUGARENTREGA varchar(250))
IF OBJECT_ID('frmCotizarExtra') IS NULL CREATE TABLE frmCotizarExtra (sCampo1 varchar(100), sCampo2 varchar(100), sCampo3 varchar(100), sCampo4 varchar(100), sCampo5 varchar(100), sCampo6 varchar(100), sCampo7 varchar(100), sFechaEntrega varchar(20), iID int)
IF OBJECT_ID('frmCotizarCamposExtra') IS NULL CREATE TABLE frmCotizarCamposExtra (STitulo varchar(100))
IF OBJECT_ID('ADAMTables') IS NULL CREATE TABLE ADAMTables (IDSolicitud int, Estatus varchar(30))
IF OBJECT_ID('tblDatosGenerales') IS NULL CREATE TABLE tblDatosGenerales (configSdk varchar(5))
IF NOT EXISTS (SELECT * FROM tblDatosGenerales) INSERT INTO tblDatosGenerales (configSdk) VALUES ('0')
IF OBJECT_ID('SolicitudesMat') IS NULL CREATE TABLE SolicitudesMat (IDSolicitud int, Estatus varchar(30))
IF OBJECT_ID('tblTableCotizacion') IS NULL CREATE TABLE tblTableCotizacion (idCotizacion int, idSolicitud int, idProveedor varchar(30))
IF OBJECT_ID('tblTableSolicitudes') IS NULL CREATE TABLE tblTableSolicitudes (idSolicitud int PRIMARY KEY, activo int)
IF OBJECT_ID('tblTableCompra') IS NULL CREATE TABLE tblTableCompra (idCompra int IDENTITY(1,1) PRIMARY KEY, idSolicitud int)
IF OBJECT_ID('tblTableSolicitudComentarios') IS NULL CREATE TABLE tblTableSolicitudComentarios (id int IDENTITY(1,1) PRIMARY KEY, idSolicitud int, comentario varchar(max))
IF OBJECT_ID('Cotizaciones') IS NULL CREATE TABLE Cotizaciones (IDCotizacion int, IDSolicitudCot int, Departamento varchar(30), Fecha datetime, CodigoProveedor varchar(30), CodigoUsuario varchar(30), Prioridad varchar(100), Observaciones varchar(max), Estado int, FechaAutorizacion datetime, RutaArchivoSolicitud varchar(250), RutaArchivoCotizado varchar(250), CodigoUnimed varchar(30), Proveedor varchar(100), CodigoUnimed2 varchar(30), Proveedor2 varchar(100), ObsCotizacion1 varchar(250), ObsCotizacion2 varchar(250), ObsCotizacion3 varchar(250), MantenimientoOfertaHasta varchar(100), PlazoEntrega varchar(100), CondicionesPago varchar(100), FechaEntrega datetime, IDProyecto int)
IF OBJECT_ID('Cotizaciones_det') IS NULL CREATE TABLE Cotizaciones_det (IDCotizacion int, CodigoProveedor varchar(30), IDDetSolicitudCot varchar(30), Precio varchar(30), Descripcion varchar(250), IDVersion varchar(30), Unidad varchar(30), Cantidad varchar(30), MonedaCotizacion varchar(30), MonedaCompra varchar(30), TipoCambio varchar(30))
IF OBJECT_ID('Proveedores') IS NULL CREATE TABLE Proveedores (CodProveedor varchar(30))
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'Departamento' AND object_id = OBJECT_ID('Proveedores')) ALTER TABLE Proveedores ADD Departamento varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'CodigoUnimed' AND object_id = OBJECT_ID('Proveedores')) ALTER TABLE Proveedores ADD CodigoUnimed varchar(30)
IF OBJECT_ID('Observaciones') IS NULL CREATE TABLE Observaciones (Id int IDENTITY(1,1) PRIMARY KEY, Tabla varchar(30), Observaciones varchar(max), FechaLocal datetime, IDDoc int)
IF OBJECT_ID('Articulos') IS NULL CREATE TABLE Articulos (IDArticulo varchar(30), Codigo varchar(30))
IF OBJECT_ID('Unidades') IS NULL CREATE TABLE Unidades (UnidadCodigo varchar(30), UnidadMedida varchar(60))
IF OBJECT_ID('UsuariosArchivos') IS NULL CREATE TABLE UsuariosArchivos (CodigoUsuario int, Ruta varchar(250), ConfiguracionCorreo int)
IF OBJECT_ID('SolicitudCot') IS NULL CREATE TABLE SolicitudCot (IDSolicitudCot int, IDEncabezado int, CorreoUsuario varchar(100), UsuarioAutorizado int, UsuarioRechazo int, Observaciones varchar(max))
IF OBJECT_ID('Sys_GlobalConfigFormatos') IS NULL CREATE TABLE Sys_GlobalConfigFormatos (IDEncabezado int, IDFormatoReporte int)
IF OBJECT_ID('ReporteEncabezado') IS NULL CREATE TABLE ReporteEncabezado (IDEncabezado int, CodigoUsuario int, Descripcion varchar(250))
IF OBJECT_ID('UsuariosArchivosNotifiaciones') IS NULL CREATE TABLE UsuariosArchivosNotifiaciones (CorreoElectronico varchar(100))
IF OBJECT_ID('Notificaciones') IS NULL CREATE TABLE Notificaciones (Id int IDENTITY(1,1) PRIMARY KEY, TipoDocumento int, Cuerpo varchar(max), IDDocumento int, IDUsuario int, FechaRegistro datetime, CorreoElectronico varchar(100), CorreoElectronicoSalida varchar(100))
-- Existencias y surtido desde almacén (FrmExistencias)
IF OBJECT_ID('FAC_Productos') IS NULL CREATE TABLE FAC_Productos (Codigo varchar(30) PRIMARY KEY, Nombre varchar(100), Descripcion varchar(250), IdTipo int, CantidadInicial float, Gramaje float, PesoPergamino float)
IF OBJECT_ID('FAC_ProductosGrupo') IS NULL CREATE TABLE FAC_ProductosGrupo (IdProductoGrupo int PRIMARY KEY, Nombre varchar(100))
IF OBJECT_ID('FAC_CotProductoKardex') IS NULL CREATE TABLE FAC_CotProductoKardex (Id int IDENTITY(1,1) PRIMARY KEY, CodigoProducto varchar(30), Cantidad float, TipoMovimiento int)
IF OBJECT_ID('FAC_Ventas') IS NULL CREATE TABLE FAC_Ventas (Id int IDENTITY(1,1) PRIMARY KEY, CodigoProducto varchar(30), RealCantidad float, AnioVenta int, Control int)
IF OBJECT_ID('FAC_CotSolicitudCot') IS NULL CREATE TABLE FAC_CotSolicitudCot (IdCotSolicitudCot int PRIMARY KEY, CotTipo varchar(30))
IF OBJECT_ID('FAC_CotOrdenRetiroAlmacen') IS NULL CREATE TABLE FAC_CotOrdenRetiroAlmacen (IdCotOrdenRetiroAlmacen int IDENTITY(1,1) PRIMARY KEY, IdCotSolicitudCot int)
IF OBJECT_ID('FAC_CotOrdenRetiroAlmaceDetalle') IS NULL CREATE TABLE FAC_CotOrdenRetiroAlmaceDetalle (Id int IDENTITY(1,1) PRIMARY KEY, IdCotOrdenRetiroAlmacen int, Codigo varchar(30), CodigoProducto varchar(30), RetDetCodigoInterno varchar(30), Nombre varchar(100), Descripcion varchar(250), CantidadFinal float, RetDetCantidadConsumoInterno float, Gramaje float, PesoPergamino float)
-- Eliminar cotizaciones (frmEliminarSolicitudes)
IF OBJECT_ID('ConfiguracionFechaAlmacenes') IS NULL CREATE TABLE ConfiguracionFechaAlmacenes (IdDatosEmpresa int PRIMARY KEY, Campo1 varchar(1))
IF NOT EXISTS (SELECT * FROM ConfiguracionFechaAlmacenes WHERE IdDatosEmpresa = 1) INSERT INTO ConfiguracionFechaAlmacenes (IdDatosEmpresa, Campo1) VALUES (1, '0')
IF OBJECT_ID('Documento') IS NULL CREATE TABLE Documento (IDDocumento int IDENTITY(1,1) PRIMARY KEY)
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
IF OBJECT_ID('AsociacionRec') IS NULL CREATE TABLE AsociacionRec (DocOrigen int)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'DocDestino' AND object_id = OBJECT_ID('AsociacionRec')) ALTER TABLE AsociacionRec ADD DocDestino int
IF OBJECT_ID('DocumentoOCA') IS NULL CREATE TABLE DocumentoOCA (IDDocumento int)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'IDSolicitudCompraServicio' AND object_id = OBJECT_ID('DocumentoOCA')) ALTER TABLE DocumentoOCA ADD IDSolicitudCompraServicio int
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'EsSolicitudOrden' AND object_id = OBJECT_ID('DocumentoOCA')) ALTER TABLE DocumentoOCA ADD EsSolicitudOrden varchar(1)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'ReferenciaOC' AND object_id = OBJECT_ID('DocumentoOCA')) ALTER TABLE DocumentoOCA ADD ReferenciaOC varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'RefSolicitud' AND object_id = OBJECT_ID('DocumentoOCA')) ALTER TABLE DocumentoOCA ADD RefSolicitud varchar(30)
IF NOT EXISTS (SELECT * FROM sys.columns WHERE name = 'NumRecepcionBien' AND object_id = OBJECT_ID('DocumentoOCA')) ALTER TABLE DocumentoOCA ADD NumRecepcionBien varchar(30)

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
