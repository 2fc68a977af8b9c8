-- Tables of the accounting system (CONTPAQi Comercial / AdminPAQ) that the program reads from the company
-- database, as the program's SQL names their columns. The accounting system itself is not part of this
-- project; these give its tables to a test database. Load once into the company database.

CREATE TABLE admDocumentos (
    CIDDOCUMENTO INT NOT NULL,
    idDocumento INT,
    idEmpresa INT,
    idCliente INT,
    concepto VARCHAR(30),
    fecha DATETIME,
    fechaRecordatorio DATETIME,
    noFolio FLOAT,
    serie VARCHAR(11),
    nombreCliente VARCHAR(60),
    montoNeto FLOAT,
    montoDescuento FLOAT,
    montoImpuesto1 FLOAT,
    montoImpuesto2 FLOAT,
    montoImpuesto3 FLOAT,
    total FLOAT,
    referenciaForma3 VARCHAR(30),
    IDCATCONTROLENCABEZADODOCUMENTO INT,
    CTOTALUNIDADES FLOAT,
    CFOLIOCOM FLOAT,
    CCODIGOCLIENTE VARCHAR(30),
    CRAZONSOCIAL VARCHAR(60),
    CSERIEDOCUMENTO VARCHAR(11),
    CFECHACREACION DATETIME,
    CFORMATODOCUMENTO VARCHAR(60),
    CSOLICITAAUTORIZACION INT,
    cConceptoCom VARCHAR(30),
    cAutoriza INT,
    cFechaAutorizacion DATETIME,
    cComentarioAdmin VARCHAR(250),
    cIdMoneda INT,
    cImporte FLOAT,
    cAlmacenClave VARCHAR(30),
    cObservaciones VARCHAR(250),
    cRefiereSolicitud INT,
    cTipoCom INT,
    cConfirmado INT,
    CCANCELADO INT
);

CREATE TABLE admMovimientos (
    CIDMOVIMIENTO INT NOT NULL,
    CIDDOCUM01 INT,
    CTOTAL FLOAT,
    CCANCELADO INT,
    cAfectaCostoInv INT,
    cMovtoFAlta DATETIME,
    cMovId INT,
    cMovFId INT,
    idMovimiento INT,
    idDocumento INT,
    idProducto INT,
    idTipoProducto INT,
    idReferencia VARCHAR(30),
    codigoConceptoClasificacion VARCHAR(30),
    codigoConceptoClasificacionAlterno VARCHAR(30),
    codigoConceptoClasificacionAdicional1 VARCHAR(30),
    codigoConceptoClasificacionAdicional2 VARCHAR(30),
    unidadMovimiento INT,
    almacenDestino VARCHAR(30),
    estatus VARCHAR(20),
    orden INT,
    cantidad FLOAT,
    precio FLOAT,
    montoTotal FLOAT,
    montoIVA FLOAT,
    impuesto2p FLOAT,
    impuesto2 FLOAT,
    impuesto3p FLOAT,
    impuesto3 FLOAT,
    retencion1p FLOAT,
    montoRetencion1 FLOAT,
    retencion2p FLOAT,
    montoRetencion2 FLOAT,
    retencion3p FLOAT,
    montoRetencion3 FLOAT,
    retencion4p FLOAT,
    montoRetencion4 FLOAT,
    montoDescuento FLOAT,
    descuentoMovimiento1p FLOAT,
    montoDescuentoMovimiento1 FLOAT,
    descuentoMovimiento2p FLOAT,
    montoDescuentoMovimiento2 FLOAT,
    descuentoMovimiento3p FLOAT,
    montoDescuentoMovimiento3 FLOAT,
    descuentoMovimiento4p FLOAT,
    montoDescuentoMovimiento4 FLOAT,
    descuentoMovimiento5p FLOAT,
    montoDescuentoMovimiento5 FLOAT,
    total FLOAT,
    observaciones VARCHAR(250)
);

CREATE TABLE admRemisiones (
    panId INT NOT NULL
);

CREATE TABLE admProductos (
    CIDPRODUCTO INT NOT NULL,
    CCODIGOPRODUCTO VARCHAR(30),
    CNOMBREPRODUCTO VARCHAR(60),
    CTIPOPRODUCTO INT,
    CSTATUSPRODUCTO INT,
    CUNIDADBASE VARCHAR(30),
    CIDUNIDADBASE INT,
    CIDVALORCLASIFICACION1 INT,
    idProducto INT,
    nombreProducto VARCHAR(60)
);

CREATE TABLE admClasificacionesValores (
    CIDVALORCLASIFICACION INT NOT NULL,
    CVALORCLASIFICACION VARCHAR(60)
);

CREATE TABLE admProductosDocumentos (
    CIDDOCUMENTO INT NOT NULL,
    CCODIGOPRODUCTO VARCHAR(30),
    CUNIDADESCAPTURADAS FLOAT,
    CUNIDADESPENDIENTES FLOAT
);

CREATE TABLE admTiposProducto (
    idTipoProducto INT NOT NULL
);

CREATE TABLE admUnidadesMedidaPeso (
    CIDUNIDAD INT,
    CNOMBREUNIDAD VARCHAR(60),
    idUnidad INT,
    nombreUM1 VARCHAR(60),
    nombreUM2 VARCHAR(60),
    nombreUM3 VARCHAR(60),
    nombreUM4 VARCHAR(60),
    nombreUM5 VARCHAR(60),
    nombreUM6 VARCHAR(60),
    nombreUM7 VARCHAR(60),
    nombreUM8 VARCHAR(60),
    nombreUM9 VARCHAR(60),
    numerodecimalesUM1 INT
);

CREATE TABLE admAlmacenes (
    CIDALMACEN INT NOT NULL,
    CCODIGOALMACEN VARCHAR(30),
    CNOMBREALMACEN VARCHAR(60),
    CCLAVEALMACEN VARCHAR(30),
    ALM_ID INT
);

CREATE TABLE admClientes (
    idCliente INT,
    CCODIGOCLIENTE VARCHAR(30),
    CRAZONSOCIAL VARCHAR(60),
    CTIPOCLIENTE INT,
    CESTATUS INT,
    CEMAIL1 VARCHAR(60),
    CEMAIL2 VARCHAR(60),
    CEMAIL3 VARCHAR(60),
    estatus VARCHAR(20)
);

CREATE TABLE admCatalogoProveedores (
    iCodigoProveedor VARCHAR(30) NOT NULL,
    iTipoProveedor INT,
    STCODIGO01 VARCHAR(30),
    STRAZONSOCIAL01 VARCHAR(60),
    STRFC01 VARCHAR(20),
    STCONTACTO01 VARCHAR(60),
    STCALLE01 VARCHAR(60),
    STNUMEXTERIOR01 VARCHAR(30),
    STNUMINTERIOR01 VARCHAR(30),
    STDELEGACION01 VARCHAR(60),
    STCIUDAD01 VARCHAR(60),
    STESTADO01 VARCHAR(60),
    STCODIGOPOSTAL01 VARCHAR(10),
    STMAIL101 VARCHAR(60),
    STRETIMPUESTOS01 FLOAT,
    STAFECTARADMINISTRATIVO01 INT,
    STBAJA INT,
    CTEIEPS FLOAT,
    CTECONDICIONPAGO INT
);

CREATE TABLE admCondicionesPago (
    iCondicion INT NOT NULL,
    iIDVendedor INT,
    iMoneda INT
);

CREATE TABLE admClasificacionesGrupos (
    cgsIDGrupoClasificacion INT NOT NULL,
    cgsNombre VARCHAR(60)
);

CREATE TABLE admConceptos (
    concepto VARCHAR(30) NOT NULL
);

CREATE TABLE admCatalogoConceptosDocumentos (
    idConceptoDocto INT NOT NULL,
    cveDoc VARCHAR(10),
    descripcionConcepto VARCHAR(60),
    docSistema INT,
    noDocumentos INT
);

CREATE TABLE admParametrosGenerales (
    retISR_IVA VARCHAR(20)
);

CREATE TABLE AdmMultiCampos (
    IdEmpresa INT NOT NULL,
    Grupo VARCHAR(60),
    Nombre VARCHAR(100),
    Activo INT
);
