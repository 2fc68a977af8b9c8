/*
 * Builds SQL Server `CREATE TABLE` statements as strings for the purchase-order tables and the
 * company, permission, position, audit and configuration tables they sit among. Each static method
 * assembles its statement in a fresh `StringBuilder` and returns it, so calls share no state and
 * running the SQL is left to the caller. Many tables declare foreign keys on other tables, so the
 * statements must run in dependency order. For example, `EmpresasDORRIMEX` must exist before
 * `DireccionFiscalDORRIMEX`, `PuestosDORRIMEX` or `ordenCompraDORRIMEX`, and `ordenCompraDORRIMEX`
 * before its detail and authorization tables; otherwise SQL Server rejects the constraint.
 */
using System.Text;

namespace Sistema_Presupuesto
{
    internal partial class ClsBaseDatos
    {
        #region Creación de tablas

        /// <summary>
        /// Returns the statement for a fiscal-address table; its `idProveedor`, `idEmpresa`,
        /// `IdMunicipio`, `IdEstado` and `IdPais` references require all five parent tables to
        /// exist when this SQL runs.
        /// </summary>
        internal static string CREATE_Tabla_DireccionFiscalDORRIMEX()
        {
            // `AppendLine` ends every fragment with a line break, which SQL Server reads as
            // ordinary whitespace, so the returned text is a single statement spread over several
            // lines.
            StringBuilder cmdCreateTable = new StringBuilder();
            cmdCreateTable.AppendLine("CREATE TABLE DireccionFiscalDORRIMEX (");
            cmdCreateTable.AppendLine("IdRegistro INT IDENTITY(1,1) NOT NULL PRIMARY KEY,");
            // Apart from the identity key, no column is `NOT NULL`, so a row may be stored with no
            // supplier or company link at all; the foreign key is only checked when a value is
            // given.
            cmdCreateTable.AppendLine("idProveedor INTEGER REFERENCES CatalogoProveedoresDORRIMEX(idProveedor) ON DELETE NO ACTION ON UPDATE NO ACTION,");
            cmdCreateTable.AppendLine("idEmpresa INTEGER REFERENCES EmpresasDORRIMEX(idEmpresa) ON DELETE NO ACTION ON UPDATE NO ACTION,");
            cmdCreateTable.AppendLine("Titular TEXT,");
            cmdCreateTable.AppendLine("RFC TEXT,");
            cmdCreateTable.AppendLine("Calle TEXT,");
            cmdCreateTable.AppendLine("NoExterior TEXT,");
            cmdCreateTable.AppendLine("NoInterior TEXT,");
            cmdCreateTable.AppendLine("Colonia TEXT,");
            // All references use `NO ACTION`, so deleting or rekeying a referenced row in
            // `Municipios`, `Estados` or `Paises` fails while any address still points at it.
            cmdCreateTable.AppendLine("IdMunicipio INTEGER REFERENCES Municipios(IdMunicipio) ON DELETE NO ACTION ON UPDATE NO ACTION,");
            cmdCreateTable.AppendLine("IdEstado INTEGER REFERENCES Estados(IdEstado) ON DELETE NO ACTION ON UPDATE NO ACTION,");
            cmdCreateTable.AppendLine("IdPais INTEGER REFERENCES Paises(IdPais) ON DELETE NO ACTION ON UPDATE NO ACTION,");
            cmdCreateTable.AppendLine("CP TEXT,");
            cmdCreateTable.AppendLine("Email TEXT,");
            // The final column has no trailing comma because the closing parenthesis follows; when
            // adding a column, put the comma on this line and leave the new last line without one.
            cmdCreateTable.AppendLine("Telefono TEXT");
            cmdCreateTable.AppendLine(")");
            return cmdCreateTable.ToString();
        }
        /// <summary>
        /// Returns the statement for the company table, which several other tables in this group
        /// reference through `idEmpresa`, so it has to be created before them.
        /// </summary>
        internal static string CREATE_Tabla_EmpresasDORRIMEX()
        {
            StringBuilder cmdCreateTable = new StringBuilder();
            cmdCreateTable.AppendLine("CREATE TABLE EmpresasDORRIMEX (");
            // `IDENTITY(1,1)` starts at 1 and adds 1 per insert, so the first three companies get
            // ids 1, 2 and 3; inserts must omit this column unless `IDENTITY_INSERT` is switched
            // on.
            cmdCreateTable.AppendLine("idEmpresa INT IDENTITY(1,1) NOT NULL PRIMARY KEY,");
            cmdCreateTable.AppendLine("Clave TEXT,");
            cmdCreateTable.AppendLine("Iniciales TEXT,");
            cmdCreateTable.AppendLine("Descripcion TEXT,");
            cmdCreateTable.AppendLine("Escudo TEXT,");
            cmdCreateTable.AppendLine("PlantillaWord TEXT,");
            // `Activo` and `NoObra` are plain `INTEGER` columns with no check constraint, so the
            // database accepts any integer or `NULL` in them.
            cmdCreateTable.AppendLine("Activo INTEGER,");
            cmdCreateTable.AppendLine("NoObra INTEGER");
            cmdCreateTable.AppendLine(")");
            return cmdCreateTable.ToString();
        }
        /// <summary>
        /// Returns the statement for a change-log table; each row references a user in
        /// `CatalogoUsuariosDORRIMEX`, which must already exist.
        /// </summary>
        internal static string CREATE_Tabla_MovimientosDORRIMEX()
        {
            StringBuilder cmdCreateTable = new StringBuilder();
            cmdCreateTable.AppendLine("CREATE TABLE MovimientosDORRIMEX (");
            cmdCreateTable.AppendLine("IdRegistro INT IDENTITY(1,1) NOT NULL PRIMARY KEY,");
            cmdCreateTable.AppendLine("idUsuario INTEGER REFERENCES CatalogoUsuariosDORRIMEX(idUsuario) ON DELETE NO ACTION ON UPDATE NO ACTION,");
            // `FechaAlta` is stored as `TEXT`, so the database neither checks its format nor sorts
            // it as a date; ordering by it is by characters.
            cmdCreateTable.AppendLine("FechaAlta TEXT,");
            cmdCreateTable.AppendLine("TablaModificada TEXT,");
            cmdCreateTable.AppendLine("RegistroNuevo INTEGER,");
            cmdCreateTable.AppendLine("CampoModificado TEXT,");
            cmdCreateTable.AppendLine("Valor TEXT,");
            cmdCreateTable.AppendLine("RegistroModificado INTEGER,");
            cmdCreateTable.AppendLine("Descripcion TEXT,");
            cmdCreateTable.AppendLine("Solicita TEXT,");
            cmdCreateTable.AppendLine("UnidAdmin TEXT,");
            cmdCreateTable.AppendLine("msgTerminal TEXT,");
            cmdCreateTable.AppendLine("msgImpreso TEXT,");
            cmdCreateTable.AppendLine("msgArchivo TEXT,");
            cmdCreateTable.AppendLine("Envio INTEGER,");
            cmdCreateTable.AppendLine("MotivoEnvio TEXT,");
            cmdCreateTable.AppendLine("msgEnviado TEXT,");
            cmdCreateTable.AppendLine("msgResultado TEXT");
            cmdCreateTable.AppendLine(")");
            return cmdCreateTable.ToString();
        }
        /// <summary>
        /// Returns the statement for per-order authorization rows; each row links to one order, so
        /// an order can have any number of authorization rows.
        /// </summary>
        internal static string CREATE_Tabla_ordenCompraAutorizacionesDORRIMEX()
        {
            StringBuilder cmdCreateTable = new StringBuilder();
            cmdCreateTable.AppendLine("CREATE TABLE ordenCompraAutorizacionesDORRIMEX (");
            cmdCreateTable.AppendLine("IdRegistro INT IDENTITY(1,1) NOT NULL PRIMARY KEY,");
            // Because of this reference, `ordenCompraDORRIMEX` must be created first, and deleting
            // an order fails while any authorization row still names it.
            cmdCreateTable.AppendLine("idOrden INTEGER REFERENCES ordenCompraDORRIMEX(idOrden) ON DELETE NO ACTION ON UPDATE NO ACTION,");
            cmdCreateTable.AppendLine("Rol TEXT,");
            cmdCreateTable.AppendLine("Nombre TEXT,");
            cmdCreateTable.AppendLine("Puesto TEXT,");
            cmdCreateTable.AppendLine("Firma TEXT");
            cmdCreateTable.AppendLine(")");
            return cmdCreateTable.ToString();
        }
        /// <summary>
        /// Returns the statement for the order header table, the parent of the detail and
        /// authorization tables. It references companies, departments, suppliers, employees,
        /// payment forms and projects, so all of those tables must exist before this statement
        /// runs.
        /// </summary>
        internal static string CREATE_Tabla_ordenCompraDORRIMEX()
        {
            StringBuilder cmdCreateTable = new StringBuilder();
            cmdCreateTable.AppendLine("CREATE TABLE ordenCompraDORRIMEX (");
            cmdCreateTable.AppendLine("idOrden INT IDENTITY(1,1) NOT NULL PRIMARY KEY,");
            cmdCreateTable.AppendLine("IdEmpresa INTEGER REFERENCES EmpresasDORRIMEX(IdEmpresa) ON DELETE NO ACTION ON UPDATE NO ACTION,");
            // Two foreign keys here point at `DepartamentosDORRIMEX`. SQL Server accepts this with
            // `NO ACTION`, but rejects two cascading paths to the same table, so changing either
            // of these to `CASCADE` would make the statement fail.
            cmdCreateTable.AppendLine("IdDeptoSolicitante INTEGER REFERENCES DepartamentosDORRIMEX(idDepartamento) ON DELETE NO ACTION ON UPDATE NO ACTION,");
            cmdCreateTable.AppendLine("IdDeptoAutoriza INTEGER REFERENCES DepartamentosDORRIMEX(idDepartamento) ON DELETE NO ACTION ON UPDATE NO ACTION,");
            cmdCreateTable.AppendLine("NumeroOrden TEXT,");
            cmdCreateTable.AppendLine("NumeroCotizacionProveedor TEXT,");
            cmdCreateTable.AppendLine("Fecha TEXT,");
            cmdCreateTable.AppendLine("IdProveedor INTEGER REFERENCES CatalogoProveedoresDORRIMEX(IdProveedor) ON DELETE NO ACTION ON UPDATE NO ACTION,");
            cmdCreateTable.AppendLine("IdEmpleado INTEGER REFERENCES CatalogoEmpleadosDORRIMEX(IdEmpleado) ON DELETE NO ACTION ON UPDATE NO ACTION,");
            // The column `IdFormaPago` references `IdPago`, so the key names differ between the
            // two tables; the referenced column must be the primary key or a unique column of
            // `CatalogoFormaPagoDORRIMEX`.
            cmdCreateTable.AppendLine("IdFormaPago INTEGER REFERENCES CatalogoFormaPagoDORRIMEX(IdPago) ON DELETE NO ACTION ON UPDATE NO ACTION,");
            cmdCreateTable.AppendLine("TipoPagoSolicitud INTEGER,");
            cmdCreateTable.AppendLine("IdObra INTEGER REFERENCES CatalogoObrasDORRIMEX(IdObra) ON DELETE NO ACTION ON UPDATE NO ACTION,");
            cmdCreateTable.AppendLine("Descripcion TEXT,");
            cmdCreateTable.AppendLine("Observaciones TEXT,");
            // `REAL` in SQL Server is a 4-byte float with about seven significant digits. An
            // amount such as 1234567.89 is therefore stored only approximately and its cents can
            // be lost.
            cmdCreateTable.AppendLine("DescuentoImporte REAL,");
            cmdCreateTable.AppendLine("DescuentoImporte1 REAL,");
            cmdCreateTable.AppendLine("DescuentoPorcentaje REAL,");
            cmdCreateTable.AppendLine("DescuentoPorcentaje1 REAL,");
            cmdCreateTable.AppendLine("ISR INTEGER,");
            cmdCreateTable.AppendLine("Subtotal REAL,");
            cmdCreateTable.AppendLine("Subtotal1 REAL,");
            cmdCreateTable.AppendLine("PorcentajeIVA REAL,");
            cmdCreateTable.AppendLine("ImporteIVA REAL,");
            cmdCreateTable.AppendLine("ImporteIVA1 REAL,");
            cmdCreateTable.AppendLine("ImporteTotal REAL,");
            cmdCreateTable.AppendLine("NumeroCotizacion TEXT,");
            cmdCreateTable.AppendLine("Moneda INTEGER,");
            // `TipoCambio` and `ImporteTotalPesos` are both stored columns, so the database does
            // not derive one from the other; any relation between them has to be kept by the code
            // that writes them.
            cmdCreateTable.AppendLine("TipoCambio REAL,");
            cmdCreateTable.AppendLine("ImporteTotalPesos REAL,");
            cmdCreateTable.AppendLine("Status INTEGER,");
            cmdCreateTable.AppendLine("Realizo TEXT,");
            cmdCreateTable.AppendLine("Solicito TEXT,");
            cmdCreateTable.AppendLine("Resguardo TEXT,");
            cmdCreateTable.AppendLine("Tamano TEXT,");
            cmdCreateTable.AppendLine("Tiempo TEXT,");
            cmdCreateTable.AppendLine("Imagen TEXT,");
            cmdCreateTable.AppendLine("Tipo INTEGER");
            cmdCreateTable.AppendLine(")");
            return cmdCreateTable.ToString();
        }
        /// <summary>
        /// Returns the statement for order line items; besides the order header, it needs the
        /// unit-of-measure, account, employee, project and `precontraReportesDORRIMEX` tables to
        /// exist first.
        /// </summary>
        internal static string CREATE_Tabla_ordenCompraDetalleDORRIMEX()
        {
            StringBuilder cmdCreateTable = new StringBuilder();
            cmdCreateTable.AppendLine("CREATE TABLE ordenCompraDetalleDORRIMEX (");
            cmdCreateTable.AppendLine("IdRegistro INT IDENTITY(1,1) NOT NULL PRIMARY KEY,");
            // Each detail row belongs to at most one order through `IdOrden`; with `NO ACTION`, an
            // order cannot be deleted until its detail rows are removed or relinked.
            cmdCreateTable.AppendLine("IdOrden INTEGER REFERENCES ordenCompraDORRIMEX(IdOrden) ON DELETE NO ACTION ON UPDATE NO ACTION,");
            cmdCreateTable.AppendLine("Cantidad REAL,");
            cmdCreateTable.AppendLine("IdUnidadMedida INTEGER REFERENCES CatalogoUnidadMedidaDORRIMEX(IdUnidadMedida) ON DELETE NO ACTION ON UPDATE NO ACTION,");
            cmdCreateTable.AppendLine("Descripcion TEXT,");
            cmdCreateTable.AppendLine("PrecioUnitario REAL,");
            cmdCreateTable.AppendLine("Subtotal REAL,");
            cmdCreateTable.AppendLine("Subtotal1 REAL,");
            cmdCreateTable.AppendLine("IdCuentaContable INTEGER REFERENCES contpaqiCuentasDORRIMEX(IdCuentaContable) ON DELETE NO ACTION ON UPDATE NO ACTION,");
            cmdCreateTable.AppendLine("IdEmpleado INTEGER REFERENCES CatalogoEmpleadosDORRIMEX(IdEmpleado) ON DELETE NO ACTION ON UPDATE NO ACTION,");
            cmdCreateTable.AppendLine("DescuentoImporte REAL,");
            cmdCreateTable.AppendLine("DescuentoImporte1 REAL,");
            cmdCreateTable.AppendLine("DescuentoPorcentaje REAL,");
            cmdCreateTable.AppendLine("DescuentoPorcentaje1 REAL,");
            cmdCreateTable.AppendLine("IdObra INTEGER REFERENCES CatalogoObrasDORRIMEX(IdObra) ON DELETE NO ACTION ON UPDATE NO ACTION,");
            // `IdEnlace` points at the `IdRegistro` key of `precontraReportesDORRIMEX`, so a line
            // item can be tied to one row there, or to none when left `NULL`.
            cmdCreateTable.AppendLine("IdEnlace INTEGER REFERENCES precontraReportesDORRIMEX(IdRegistro) ON DELETE NO ACTION ON UPDATE NO ACTION,");
            cmdCreateTable.AppendLine("Status INTEGER,");
            cmdCreateTable.AppendLine("Linea INTEGER");
            cmdCreateTable.AppendLine(")");
            return cmdCreateTable.ToString();
        }
        /// <summary>
        /// Returns the statement for a settings table whose many columns are all nullable and have
        /// no defaults. A freshly inserted row gets `NULL` in every column that the insert does not
        /// set.
        /// </summary>
        internal static string CREATE_Tabla_OtrasConfiguracionesDORRIMEX()
        {
            StringBuilder cmdCreateTable = new StringBuilder();
            cmdCreateTable.AppendLine("CREATE TABLE OtrasConfiguracionesDORRIMEX (");
            // The settings table has its own identity key, so nothing in the schema limits it to
            // one row; how many rows exist depends entirely on the inserts made.
            cmdCreateTable.AppendLine("idConfiguracion INT IDENTITY(1,1) NOT NULL PRIMARY KEY,");
            cmdCreateTable.AppendLine("ExportarFormatoExcel INTEGER,");
            cmdCreateTable.AppendLine("ExportarExcel2003 INTEGER,");
            cmdCreateTable.AppendLine("VisorPDF TEXT,");
            cmdCreateTable.AppendLine("ExportarEnterprise INTEGER,");
            cmdCreateTable.AppendLine("MenosRefNoUsadas INTEGER,");
            cmdCreateTable.AppendLine("DiasAlerta INTEGER,");
            cmdCreateTable.AppendLine("AlertaSecundaria TEXT,");
            cmdCreateTable.AppendLine("AlertaSecundariaExcel TEXT,");
            cmdCreateTable.AppendLine("AlertaSecundariaPDF TEXT,");
            // Flags of this kind are `INTEGER` with no check constraint, so the database accepts
            // any integer as well as 0 and 1.
            cmdCreateTable.AppendLine("ErroresLogAutomatico INTEGER,");
            cmdCreateTable.AppendLine("AutorizacionParticipacion INTEGER,");
            cmdCreateTable.AppendLine("AutorizacionIntroduccion INTEGER,");
            cmdCreateTable.AppendLine("AutorizacionRetiro INTEGER,");
            cmdCreateTable.AppendLine("ContpaqiVersion TEXT,");
            cmdCreateTable.AppendLine("SQLFechaRenovacion TEXT,");
            cmdCreateTable.AppendLine("PresupuestoEjercicio INTEGER,");
            cmdCreateTable.AppendLine("ContpaqiUsuario TEXT,");
            cmdCreateTable.AppendLine("ContpaqiPassword TEXT,");
            cmdCreateTable.AppendLine("ContpaqiRazonSocial TEXT,");
            cmdCreateTable.AppendLine("PresupuestoFirmaElectronica TEXT,");
            cmdCreateTable.AppendLine("PresupuestoFirmaElectronicaTipo TEXT,");
            cmdCreateTable.AppendLine("PresupuestoNumeroParcialidades TEXT,");
            cmdCreateTable.AppendLine("PresupuestoNumeroParcialidadesTipo TEXT,");
            cmdCreateTable.AppendLine("PresupuestoSolicitudPagoFirmaElectronica TEXT,");
            cmdCreateTable.AppendLine("PresupuestoSolicitudPagoFirmaElectronicaTipo TEXT,");
            cmdCreateTable.AppendLine("PresupuestoSolicitudPagoNumeroSolicitudesMaxDia TEXT,");
            cmdCreateTable.AppendLine("PresupuestoSolicitudPagoNumeroSolicitudesMaxDiaTipo TEXT,");
            cmdCreateTable.AppendLine("ModuloContpaqi INTEGER,");
            cmdCreateTable.AppendLine("InterfazContabilidad TEXT,");
            cmdCreateTable.AppendLine("NumeroParcialidadesMaxPresupuesto TEXT,");
            cmdCreateTable.AppendLine("NumeroParcialidadesMaxPresupuestoTipo TEXT,");
            cmdCreateTable.AppendLine("ContpaqiPathsGlobales TEXT,");
            cmdCreateTable.AppendLine("CPXRutaServidorEnterpriseSDK TEXT,");
            cmdCreateTable.AppendLine("CPXConexionesDBBaseDatos TEXT,");
            cmdCreateTable.AppendLine("ColorEsNumero TEXT,");
            cmdCreateTable.AppendLine("RutaLogo TEXT,");
            cmdCreateTable.AppendLine("PreguntasSecretas INTEGER,");
            cmdCreateTable.AppendLine("MontoMaximoPrecontra TEXT,");
            cmdCreateTable.AppendLine("MontoMaximoPrecontraTipo TEXT,");
            cmdCreateTable.AppendLine("UltimaCarpeta TEXT,");
            cmdCreateTable.AppendLine("RutaServidorRecibos TEXT,");
            cmdCreateTable.AppendLine("LeyendaDescargaReporte TEXT,");
            cmdCreateTable.AppendLine("AutorizaOrden INTEGER,");
            cmdCreateTable.AppendLine("RevisaOrden INTEGER,");
            cmdCreateTable.AppendLine("AutorizaOrden2 INTEGER,");
            cmdCreateTable.AppendLine("GeneraOrden TEXT,");
            cmdCreateTable.AppendLine("RevisaOrden2 INTEGER,");
            cmdCreateTable.AppendLine("ObraActivaRestringida TEXT,");
            cmdCreateTable.AppendLine("ObraActivaRestringidaTipo TEXT,");
            cmdCreateTable.AppendLine("mostrarPartidasPendientes INTEGER");
            cmdCreateTable.AppendLine(")");
            return cmdCreateTable.ToString();
        }
        /// <summary>
        /// Returns the statement for permission rows, one per user, module and concept, with one
        /// `INTEGER` column for each kind of action.
        /// </summary>
        internal static string CREATE_Tabla_PermisosDORRIMEX()
        {
            StringBuilder cmdCreateTable = new StringBuilder();
            cmdCreateTable.AppendLine("CREATE TABLE PermisosDORRIMEX (");
            cmdCreateTable.AppendLine("IdRegistro INT IDENTITY(1,1) NOT NULL PRIMARY KEY,");
            // This foreign key is `NVARCHAR(30)` rather than an integer, and SQL Server requires
            // the referenced `usuario_codigo` column to have the same type and length and to be a
            // primary or unique key in `usuarios_sp_dorrimex`.
            cmdCreateTable.AppendLine("idUsuario NVARCHAR(30) REFERENCES usuarios_sp_dorrimex(usuario_codigo) ON DELETE NO ACTION ON UPDATE NO ACTION,");
            cmdCreateTable.AppendLine("Modulo TEXT,");
            cmdCreateTable.AppendLine("Concepto TEXT,");
            // The action columns are independent integers, so the schema allows any combination of
            // them on a row; the meaning of each value is left to the code that reads them.
            cmdCreateTable.AppendLine("Alta INTEGER,");
            cmdCreateTable.AppendLine("Baja INTEGER,");
            cmdCreateTable.AppendLine("Cambio INTEGER,");
            cmdCreateTable.AppendLine("Consulta INTEGER,");
            cmdCreateTable.AppendLine("Impresion INTEGER,");
            cmdCreateTable.AppendLine("Liberacion INTEGER,");
            cmdCreateTable.AppendLine("Aplicar INTEGER,");
            cmdCreateTable.AppendLine("Solicitud INTEGER,");
            cmdCreateTable.AppendLine("Control INTEGER,");
            cmdCreateTable.AppendLine("Adecuacion INTEGER,");
            cmdCreateTable.AppendLine("Cancelar INTEGER,");
            cmdCreateTable.AppendLine("AutorizacionBaja INTEGER");
            cmdCreateTable.AppendLine(")");
            return cmdCreateTable.ToString();
        }
        /// <summary>
        /// Returns the statement for a position catalog scoped to a company; it must run after
        /// `EmpresasDORRIMEX` has been created.
        /// </summary>
        internal static string CREATE_Tabla_PuestosDORRIMEX()
        {
            StringBuilder cmdCreateTable = new StringBuilder();
            cmdCreateTable.AppendLine("CREATE TABLE PuestosDORRIMEX (");
            cmdCreateTable.AppendLine("idPuesto INT IDENTITY(1,1) NOT NULL PRIMARY KEY,");
            cmdCreateTable.AppendLine("Clave TEXT,");
            cmdCreateTable.AppendLine("Puesto TEXT,");
            cmdCreateTable.AppendLine("Activo INTEGER,");
            // This is the last column, so it carries no trailing comma; because the foreign key
            // allows `NULL`, a position may have no company.
            cmdCreateTable.AppendLine("idEmpresa INTEGER REFERENCES EmpresasDORRIMEX(idEmpresa) ON DELETE NO ACTION ON UPDATE NO ACTION");
            cmdCreateTable.AppendLine(")");
            return cmdCreateTable.ToString();
        }
        /// <summary>
        /// Returns the statement for a table pairing a requesting department with an administrative
        /// one; both columns reference the same department key.
        /// </summary>
        internal static string CREATE_Tabla_relacionUnidadesDORRIMEX()
        {
            StringBuilder cmdCreateTable = new StringBuilder();
            cmdCreateTable.AppendLine("CREATE TABLE relacionUnidadesDORRIMEX (");
            cmdCreateTable.AppendLine("idRelacionUnidad INT IDENTITY(1,1) NOT NULL PRIMARY KEY,");
            // Both references use `NO ACTION`, so SQL Server accepts two paths to
            // `DepartamentosDORRIMEX`. Deleting a department fails while it appears in either
            // column of any row.
            cmdCreateTable.AppendLine("idUnidadSolicitante INTEGER REFERENCES DepartamentosDORRIMEX(idDepartamento) ON DELETE NO ACTION ON UPDATE NO ACTION,");
            cmdCreateTable.AppendLine("idUnidadAdmon INTEGER REFERENCES DepartamentosDORRIMEX(idDepartamento) ON DELETE NO ACTION ON UPDATE NO ACTION,");
            // `Status` is an unconstrained integer and no uniqueness rule covers the department
            // pair, so the same pair can appear in more than one row.
            cmdCreateTable.AppendLine("Status INTEGER");
            cmdCreateTable.AppendLine(")");
            return cmdCreateTable.ToString();
        }
        #endregion
    }
}
