/*
 * Windows form that copies catalogue and budget data into the company's SQL Server database,
 * either in process or by starting a separate executable. The user checks options, and each
 * CheckedChanged handler keeps the sincronizar counter in step. The Sincronizar menu item fires
 * two handlers in turn: the first starts SincronizacionCAA.exe with the chosen options as
 * arguments, the second opens the company and runs each checked import while advancing the
 * progress bar. Each import walks an SDK record cursor from first record to EOF and, for every
 * record, finds the local row by code or id, then updates it or inserts it with the current
 * maximum plus one as key. The helpers share the conexion field, each opening and closing its own
 * connection around one statement, and pass text through doEscaparSQL before building SQL strings.
 */
using System;
using System.Data;
using System.Data.Odbc; //paquete de visual c para acceder a archivos tipo visual fox pro
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data.SqlClient;

namespace Sistema_Presupuesto
{
    /// <summary>
    /// Form built with a company route, a user name and a budget period. The route selects the
    /// database for every connection it opens, and the user name filters the budget view.
    /// </summary>
    public class frmSincronizar : Form
    {
        /// <summary>
        /// sincronizar counts the checked options and is used to split the progress range. lError
        /// keeps the last SDK return code, where 0 is what the loops treat as success.
        /// </summary>
        int sincronizar = 0, lError;

        // Objeto para conectarnos a SQL Server.
        clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();
        /// <summary>
        /// Shared connection field. Each lookup, insert and update helper reassigns it, opens a new
        /// connection for the company and closes it before returning, so a caller cannot rely on it
        /// across a helper call.
        /// </summary>
        SqlConnection conexion;
        /// <summary>
        /// Helper object whose select, insert, update, delete and maximum calls are used by every
        /// import with the connection passed in.
        /// </summary>
        clsFunciones objFunciones = new clsFunciones();

        /// <summary>
        /// Set once by the constructor. rutaEmpresa is passed to every connection helper, nombre
        /// becomes the GlobalUser filter of the budget query, and periodoPresupuesto is handed to
        /// doImportarPresupuesto.
        /// </summary>
        String rutaEmpresa, nombre, periodoPresupuesto;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Productos and Proveedores are created with Visible = false in InitializeComponent, so
        /// from the screen only Almacenes and Presupuesto can change the counter.
        /// </summary>
        private System.Windows.Forms.CheckBox chkProductos;
        private System.Windows.Forms.CheckBox chkProveedores;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar progressBar;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStripStatusLabel lblEstatus;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkPresupuesto;
        private System.Windows.Forms.CheckBox chkAlmacenes;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiCerrar;
        private System.Windows.Forms.ToolStripMenuItem tsmiSincronizar;
        private CachedRptSolicitud cachedRptSolicitud1;
        private System.Windows.Forms.Button btnIndexar;

        /// <summary>
        /// InitializeComponent runs first so the controls exist before the arguments are stored;
        /// nothing else happens until the form loads.
        /// </summary>
        public frmSincronizar(string empresa, string nombreUsuario, string periodoPresupuesto)
        {
            InitializeComponent();
            rutaEmpresa = empresa;
            nombre = nombreUsuario;
            this.periodoPresupuesto = periodoPresupuesto;
        }
                
        /// <summary>
        /// Closes the form, like tsmiCerrar_Click.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Second Click handler of the Sincronizar menu item, run after tsmiSincronizar_Click
        /// because it is subscribed later. It runs every checked import synchronously on the UI
        /// thread and moves the bar at fixed points.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            this.lblEstatus.Text = Properties.Resources.gsIniciandoSincronizacion;
            // With no option checked it only shows a message. tsmiSincronizar_Click has already
            // shown its own message for the same case, so the user sees two.
            if(sincronizar==0)
            {
                MessageBox.Show(Properties.Resources.gsNoHayOpcionesSeleccionadas, Properties.Resources.gsSincronizandoProductos, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                progressBar.Value = 10;
                // The company is opened through this helper with the stored route before any
                // import reads an SDK cursor.
                clsFuncionesConexionAdminPAQ conn = new clsFuncionesConexionAdminPAQ();
                conn.doAbreEmpresaAdminPaq(rutaEmpresa);
                // The status label is hidden while imports run and is shown again with the
                // finished text at the end.
                this.lblEstatus.Visible = false;

                progressBar.Value = 30;
                // The 70 points left after 30 are split per checked option with integer division.
                // With 2 options each adds 35 and the bar ends at 100. With 3 each adds 23, giving
                // 53, 76 and 99. With 4 each adds 17 and the bar ends at 98.
                int valorProgressBar = 70 / sincronizar, valorBarra = 30;

                if (chkProveedores.Checked)
                {
                    doImportarProveedores();
                    valorBarra += valorProgressBar;
                    progressBar.Value = valorBarra;
                }
                              
                // Products count as one step but run three imports in this order: the unit
                // relation table is rebuilt, then products, then units.
                if (chkProductos.Checked)
                {
                    doImportarRelacionUnidades();
                    doImportarProductos();
                    doImportarUnidades();
                    valorBarra += valorProgressBar;
                    progressBar.Value = valorBarra;
                }
    
                // Receives the route and period given to the constructor.
                if (chkPresupuesto.Checked)
                {
                    doImportarPresupuesto(rutaEmpresa, periodoPresupuesto);
                    valorBarra += valorProgressBar;
                    progressBar.Value = valorBarra;
                }

                if (chkAlmacenes.Checked)
                {
                    doImportarAlmacenes();
                    valorBarra += valorProgressBar;
                    progressBar.Value = valorBarra;
                }                
                this.lblEstatus.Visible = true;
                this.lblEstatus.Text = Properties.Resources.gsSincronizacionFinalizada;
                MessageBox.Show(Properties.Resources.gsProcesoTerminadoExistosamente, Properties.Resources.gsSincronizandoProductos, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Rebuilds the local RELACIONUNIDADES table from the same-named table in the company's
        /// ODBC source. It resolves the source location from the route, opens the SQL connection in
        /// the field and an ODBC connection, and reads all rows. It then calls setDeleteQuery on
        /// the local table with an empty condition and inserts each source row with the next ID.
        /// The delete runs only after ExecuteReader succeeds, so a failing source query leaves the
        /// local table as it was.
        /// </summary>
        private void doImportarRelacionUnidades()
        {
            clsFuncionesConexionAdminPAQ conAdmiPaq = new clsFuncionesConexionAdminPAQ();
            // The string returned here is the location the ODBC connection below is opened on.
            String strConsulta = conAdmiPaq.getRutaEmpresaAdminPAQ(rutaEmpresa);


            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(rutaEmpresa);
            try
            {
                clsFuncionesConexionFoxPro conexionFoxPro = new clsFuncionesConexionFoxPro();
                OdbcConnection conPAQCOMPAddInOleDB = conexionFoxPro.doConexionFoxPro(strConsulta);
                // Columns are read by position: 0 company, 1 unit, 2 code. This matches the order
                // of the insert column list below.
                OdbcCommand cmdPAQCOMPAddInOleDB = new OdbcCommand(@"SELECT NUM_CIA, UNIDAD, CODIGO FROM RELACIONUNIDADES", conPAQCOMPAddInOleDB);
                OdbcDataReader readerPAQCOMPAddInOleDB = cmdPAQCOMPAddInOleDB.ExecuteReader();
                objFunciones.setDeleteQuery("RELACIONUNIDADES", "", conexion);

                while (readerPAQCOMPAddInOleDB.Read())
                {
                    // The key is the current maximum plus one, read again for every row. For
                    // example, if the maximum is 5, the next three rows get 6, 7 and 8.
                    int id = objFunciones.doObtenerMaximo("RELACIONUNIDADES", "ID", conexion) + 1;

                    objFunciones.setInsertQuery("RELACIONUNIDADES", "ID, Compania, Unidad, Codigo",
                                                id + ",'" + doEscaparSQL(Convert.ToString(readerPAQCOMPAddInOleDB[0])) + "','" + doEscaparSQL(Convert.ToString(readerPAQCOMPAddInOleDB[1])) + "','" + doEscaparSQL(Convert.ToString(readerPAQCOMPAddInOleDB[2])) + "'", conexion);
                }
                readerPAQCOMPAddInOleDB.Close();
                conPAQCOMPAddInOleDB.Close();
            }
            catch (Exception ex)
            {
                // Any failure is written to debug output, the SQL connection is closed and a
                // message is shown. The method then returns without rethrowing, so the caller goes
                // on to the next import.
                Debug.WriteLine(ex.ToString());
                objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                MessageBox.Show(ex.Message, Properties.Resources.grlAplicacion, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }
        
       
        /// <summary>
        /// Walks the SDK document-concept cursor. For each concept whose cNumeroConcepto reads
        /// exactly "11", it upserts a DEPARTAMENTOS row keyed by the concept code, storing
        /// cNombreConcepto as name and cAfectaCostoPromedio as segment. An id of 0 from
        /// doBuscarDepartamento means no row exists and leads to an insert.
        /// </summary>
        public void doImportarDepartamentos()
        {
            int numRegs = 0;

            lError = SDK.fPosPrimerConceptoDocto();

            if (lError == 0)
            {
                // numRegs holds the EOF flag. The cursor is advanced before the flag is read, so
                // the last record is handled before the loop ends.
                while (numRegs == 0)
                {
                    // New builders are made on every pass. Each capacity equals the length passed
                    // to the read call, which is the size of the buffer the SDK writes into.
                    StringBuilder txtNumeroConcepto = new StringBuilder(12);
                    StringBuilder txtCodigoDepartamento = new StringBuilder(31);
                    StringBuilder txtNombreDepartamento = new StringBuilder(61);
                    StringBuilder txtSegmentoDepartamento = new StringBuilder(21);

                    lError = SDK.fLeeDatoConceptoDocto("cNumeroConcepto", txtNumeroConcepto, 12);

                    // The comparison is exact, so a value with padding or spaces would not match
                    // and the concept would be skipped.
                    if(txtNumeroConcepto.ToString() == "11")
                    {
                        lError = SDK.fLeeDatoConceptoDocto("cCodigoConcepto", txtCodigoDepartamento, 31);
                        lError = SDK.fLeeDatoConceptoDocto("cNombreConcepto", txtNombreDepartamento, 61);
                        lError = SDK.fLeeDatoConceptoDocto("cAfectaCostoPromedio", txtSegmentoDepartamento, 21);

                        int idDepartamento = doBuscarDepartamento(txtCodigoDepartamento.ToString());

                        if (idDepartamento != 0)
                        {
                            doUpdateDepartamento(idDepartamento, txtNombreDepartamento.ToString(), txtSegmentoDepartamento.ToString());
                        }
                        else
                        {
                            doInsertDepartamento(txtCodigoDepartamento.ToString(), txtNombreDepartamento.ToString(), txtSegmentoDepartamento.ToString());
                        }
                    }
                    lError = SDK.fPosSiguienteConceptoDocto();
                    numRegs = SDK.fPosEOFConceptoDocto();
                }
            }
            else
            {
                SDK.rError(lError);
            }
        }
                
        /// <summary>
        /// Upserts every SDK unit into UNIDADES keyed by IDUNIDADPAQ, which holds the SDK
        /// cIdUnidad.
        /// </summary>
        private void doImportarUnidades()
        {
            int numRegs = 0;

            lError = SDK.fPosPrimerUnidad();

            if (lError == 0)
            {
                while (numRegs == 0)
                {
                    StringBuilder txtIdUnidad = new StringBuilder(12);
                    StringBuilder txtNombreUnidad = new StringBuilder(61);
                    StringBuilder txtAbreviaUnidad = new StringBuilder(4);

                    lError = SDK.fLeeDatoUnidad("cIdUnidad", txtIdUnidad, 12);
                    lError = SDK.fLeeDatoUnidad("cNombreUnidad", txtNombreUnidad, 61);
                    lError = SDK.fLeeDatoUnidad("cAbreviaUnidad", txtAbreviaUnidad, 4);

                    // The id text is trimmed and parsed with Convert.ToInt32, which throws on
                    // empty or non-numeric text; nothing here catches it.
                    int idUnidad = Convert.ToInt32(txtIdUnidad.ToString().Trim());
                    int idUm = doBuscarUM(idUnidad);

                    // Here -1 from doBuscarUM marks a missing row. The department, supplier,
                    // warehouse and product lookups treat 0 as missing instead.
                    if (idUm != -1)
                        doUpdateUnidad(idUnidad, txtNombreUnidad.ToString(), txtAbreviaUnidad.ToString());
                    else
                        doInsertUnidad(idUnidad, txtNombreUnidad.ToString(), txtAbreviaUnidad.ToString());

                    // The cursor is advanced before reading EOF, following the same loop pattern
                    // as the other imports.
                    lError = SDK.fPosSiguienteUnidad();
                    numRegs = SDK.fPosEOFUnidad();
                }
            }
            else
            {
                SDK.rError(lError);
            }
        }

        /// <summary>
        /// Returns the local IDUNIDAD for an SDK unit id through getSelectQueryUnidad, on a
        /// connection opened and closed inside the call.
        /// </summary>
        private int doBuscarUM(int idUnidad)
        {
            int idUm = 0;
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(rutaEmpresa);
            idUm = objFunciones.getSelectQueryUnidad("UNIDADES", "IDUNIDAD", "IDUNIDADPAQ = " + idUnidad.ToString(), conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            return idUm;
        }

        /// <summary>
        /// Returns IdDpto for a department code escaped with doEscaparSQL; the caller treats 0 as
        /// not found.
        /// </summary>
        private int doBuscarDepartamento(string codigoDepartamento)
        {
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(rutaEmpresa);
            string tabla = "DEPARTAMENTOS", campo = "IdDpto", where = "codigo = '" + doEscaparSQL(codigoDepartamento) + "'";
            int idPro = objFunciones.getSelectQueryId(tabla, campo, where, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            return idPro;
        }

        /// <summary>
        /// Matches on the SDK unit id (idunidadpaq), not on the local key. Only name and
        /// abbreviation change, and the local IDUNIDAD stays as it is.
        /// </summary>
        private void doUpdateUnidad(int idUnidad, string nombre, string abreviacion)
        {
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(rutaEmpresa);
            string tabla = "UNIDADES", datos = "nombre = '" + doEscaparSQL(nombre) + "' , abreviatura = '" + doEscaparSQL(abreviacion) + "' ", where = "idunidadpaq = " + idUnidad;
            objFunciones.setUpdateQuery(tabla, datos, where, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

        /// <summary>
        /// Updates name and segment of the department whose local iddpto came from
        /// doBuscarDepartamento; the code column is not rewritten.
        /// </summary>
        private void doUpdateDepartamento(int idDeparmtamento, string nombre, string segmento)
        {
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(rutaEmpresa);
            string tabla = "DEPARTAMENTOS", datos = "nombre = '" + doEscaparSQL(nombre) + "' , segmento = '" + doEscaparSQL(segmento) + "' ", where = "iddpto = " + idDeparmtamento;
            objFunciones.setUpdateQuery(tabla, datos, where, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

        /// <summary>
        /// Inserts a unit with IDUNIDAD one above the current maximum and the SDK id in
        /// IDUNIDADPAQ. For example, with a maximum of 7 the new row gets 8. Reading the maximum
        /// and inserting are two separate statements on the same connection.
        /// </summary>
        private void doInsertUnidad(int idUnidad, string nombre, string abreviacion)
        {
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(rutaEmpresa);
            int max = objFunciones.doObtenerMaximo("UNIDADES", "IDUNIDAD", conexion);
            max++;
            string tabla = "UNIDADES", campos = "IDUNIDAD, IDUNIDADPAQ, NOMBRE, ABREVIATURA", datos = max.ToString() + "," + idUnidad.ToString() + ",'" + doEscaparSQL(nombre) + "','" + doEscaparSQL(abreviacion) + "' ";
            objFunciones.setInsertQuery(tabla, campos, datos, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

        /// <summary>
        /// Inserts a department with iddpto one above the current maximum, the same max-plus-one
        /// pattern used for units and products.
        /// </summary>
        private void doInsertDepartamento(string codigo, string nombre, string segmento)
        {
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(rutaEmpresa);
            int max = objFunciones.doObtenerMaximo("DEPARTAMENTOS", "iddpto", conexion);
            max++;
            string tabla = "DEPARTAMENTOS", campos = "IDDPTO, CODIGO, NOMBRE, SEGMENTO", datos = max.ToString() + ",'" + doEscaparSQL(codigo) + "','" + doEscaparSQL(nombre) + "','" + doEscaparSQL(segmento) + "' ";
            objFunciones.setInsertQuery(tabla, campos, datos, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }


        /// <summary>
        /// Walks the SDK client/supplier cursor and upserts into proveedor only the records whose
        /// cTipoCatalogo reads "N" or "A". For each one it reads code, business name, email and
        /// RFC, and looks up the first address with fBuscaDireccionCteProv(codigo, 0). It then
        /// updates the row with the matching code, or inserts a new one with the maximum IdPro plus
        /// one.
        /// </summary>
        private void doImportarProveedores()
        {
            int numRegs = 0;

            lError = SDK.fPosPrimerCteProv();

            if (lError == 0)
            {
                while (numRegs == 0)
                {                    
                    StringBuilder txtCodigoProveedor = new StringBuilder(31);
                    StringBuilder txtTipoCatalogo = new StringBuilder(7);
                    StringBuilder txtNombreProveedor = new StringBuilder(61);
                    StringBuilder txtTipoProveedor = new StringBuilder(7);
                    StringBuilder txtEmail = new StringBuilder(21);
                    StringBuilder txtRFC = new StringBuilder(21);

                    lError = SDK.fLeeDatoCteProv("cTipoCatalogo", txtTipoCatalogo, 7);
                    // cTipoCliente is read for every record, before the catalogue filter. It later
                    // becomes the Estatus column through Convert.ToInt32, so non-numeric text
                    // throws.
                    lError = SDK.fLeeDatoCteProv("cTipoCliente", txtTipoProveedor, 7);

                    if(txtTipoCatalogo.ToString() == "N" || txtTipoCatalogo.ToString() == "A")
                    {
                        lError = SDK.fLeeDatoCteProv("cCodigoCliente", txtCodigoProveedor, 31);
                        lError = SDK.fLeeDatoCteProv("cRazonSocial", txtNombreProveedor, 61);
                        lError = SDK.fLeeDatoCteProv("cEmail", txtEmail, 21);
                        lError = SDK.fLeeDatoCteProv("cRFC", txtRFC, 21);

                        string codigo = txtCodigoProveedor.ToString().Trim();
                        string rfc = txtRFC.ToString().Trim();
                        
                        // The address search uses the trimmed code, while doBuscarProveedor
                        // further down receives the untrimmed builder text.
                        lError = SDK.fBuscaDireccionCteProv(codigo, 0);

                        StringBuilder calle = new StringBuilder(21);
                        StringBuilder numInt = new StringBuilder(31);
                        StringBuilder numExt = new StringBuilder(31);
                        StringBuilder colonia = new StringBuilder(61);
                        StringBuilder cp = new StringBuilder(7);
                        StringBuilder ciudad = new StringBuilder(61);
                        StringBuilder pais = new StringBuilder(61);
                        StringBuilder nombreControl = new StringBuilder(51);

                        // When no address is found, every address builder stays empty, so those
                        // columns are written as empty strings.
                        if (lError == 0)
                        {
                            lError = SDK.fLeeDatoDireccion("cCalle", calle, 21);
                            lError = SDK.fLeeDatoDireccion("cNumeroInterior", numInt, 31);
                            lError = SDK.fLeeDatoDireccion("cNumeroExterior", numExt, 31);
                            lError = SDK.fLeeDatoDireccion("cColonia", colonia, 61);
                            lError = SDK.fLeeDatoDireccion("cCodigoPostal", cp, 7);
                            lError = SDK.fLeeDatoDireccion("cCiudad", ciudad, 61);
                            lError = SDK.fLeeDatoDireccion("cPais", pais, 61);
                            lError = SDK.fLeeDatoDireccion("cNOMBRECONTROL", nombreControl, 51);
                        }
                        else
                        {
                            calle.Append("");
                            numInt.Append("");
                            numExt.Append("");
                            colonia.Append("");
                            cp.Append("");
                            ciudad.Append("");
                            pais.Append("");
                            nombreControl.Append("");
                        }

                        int idProveedor = doBuscarProveedor(txtCodigoProveedor.ToString());
                        int estatus = Convert.ToInt32(txtTipoProveedor.ToString());

                        // A return of 0 from doBuscarProveedor means no row has that code.
                        if (idProveedor != 0)
                            doUpdateProveedor(idProveedor, txtNombreProveedor.ToString(), calle.ToString(), numInt.ToString(), numExt.ToString(), colonia.ToString(), cp.ToString(), rfc,
                                                ciudad.ToString(), pais.ToString(), txtEmail.ToString(), estatus);
                        else
                            doInsertProveedor(txtCodigoProveedor.ToString(), txtNombreProveedor.ToString(), calle.ToString(), numExt.ToString(), numInt.ToString(), colonia.ToString(), cp.ToString(), rfc,
                                                ciudad.ToString(), pais.ToString(), txtEmail.ToString(), estatus);
                    }  
                    
                    lError = SDK.fPosSiguienteCteProv();
                    numRegs = SDK.fPosEOFCteProv();
                }
            }
            else
            {
                SDK.rError(lError);
            }
        }

        /// <summary>
        /// Builds one INSERT with IdPro set to the maximum plus one and every text value escaped,
        /// in the order of the column list. The caller passes the exterior number in the numInt
        /// position and the interior number in the numExt position. Because this list places numInt
        /// under NoExterior and numExt under NoInterior, each number lands in its own column.
        /// </summary>
        private void doInsertProveedor(string codigoProveedor, string nombreProveedor, string calle, string numInt, string numExt, string colonia, string cp, string rfc, string ciudad, string pais, string email, int estatus)
        {
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(rutaEmpresa);
            int max = objFunciones.doObtenerMaximo("proveedor", "idpro", conexion);
            max++;
            string tabla = "proveedor", campos = "IdPro, Codigo, Nombre, Calle, NoExterior, NoInterior, Colonia, CP, RFC, Ciudad, Pais, Email, Estatus",
                   datos = max.ToString() + ",'" + doEscaparSQL(codigoProveedor) + "','" + doEscaparSQL(nombreProveedor) + "','" + doEscaparSQL(calle) + "','" + doEscaparSQL(numInt) + "','" + doEscaparSQL(numExt) + "','" + doEscaparSQL(colonia) + "','" + doEscaparSQL(cp) + "','" + doEscaparSQL(rfc) + 
                            "','" + doEscaparSQL(ciudad) + "','" + doEscaparSQL(pais) + "','" + doEscaparSQL(email) + "'," + estatus.ToString();
            objFunciones.setInsertQuery(tabla, campos, datos, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

        /// <summary>
        /// Rewrites every column except Codigo for the row with the given IdPro. Estatus is
        /// appended unquoted as a number.
        /// </summary>
        private void doUpdateProveedor(int idProveedor, string nombre, string calle, string numInt, string numExt, string colonia, string cp, string rfc, string ciudad, string pais, string email, int estatus)
        {
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(rutaEmpresa);            
            string tabla = "PROVEEDOR", datos = "Nombre = '" + doEscaparSQL(nombre) + "', Calle = '" + doEscaparSQL(calle) + "' , NoExterior = '" + doEscaparSQL(numExt) + "', NoInterior = '" + doEscaparSQL(numInt) + "', Colonia = '" + doEscaparSQL(colonia) + 
                                                "' , CP = '" + doEscaparSQL(cp) + "', RFC = '" + doEscaparSQL(rfc) + "', Ciudad = '" + doEscaparSQL(ciudad) + "', Pais = '" + doEscaparSQL(pais) + "', Email = '" + doEscaparSQL(email) + "', Estatus = " + estatus.ToString();
            string where = "IdPro = " + idProveedor.ToString();

            objFunciones.setUpdateQuery(tabla, datos, where, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

        /// <summary>
        /// Returns idpro for an exact code match, or 0 when the caller should insert.
        /// </summary>
        private int doBuscarProveedor(string codigoProveedor)
        {
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(rutaEmpresa);
            string tabla = "PROVEEDOR", campo = "idpro", where = "codigo = '" + doEscaparSQL(codigoProveedor) + "'";
            int idPro = objFunciones.getSelectQueryId(tabla, campo, where, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            return idPro;
        }

        /// <summary>
        /// Upserts each SDK warehouse with a non-zero cIdAlmacen into Almacen, matching on
        /// IdAlmacenPaq. Code and name are trimmed before they are stored.
        /// </summary>
        public void doImportarAlmacenes()
        {
            int numRegs = 0;

            lError = SDK.fPosPrimerAlmacen();

            if (lError == 0)
            {
                while (numRegs == 0)
                {
                    StringBuilder txtIdAlmacenPAQ = new StringBuilder(12);
                    StringBuilder txtCodigoAlmacen = new StringBuilder(31);
                    StringBuilder txtNombreAlmacen = new StringBuilder(61);

                    lError = SDK.fLeeDatoAlmacen("cIdAlmacen", txtIdAlmacenPAQ, 12);

                    // The trimmed id text goes through Convert.ToInt32, which throws on empty or
                    // non-numeric text.
                    int idAlmacen = Convert.ToInt32(txtIdAlmacenPAQ.ToString().Trim());

                    // Records with id 0 are skipped, but the cursor still advances below.
                    if(idAlmacen != 0)
                    {
                        lError = SDK.fLeeDatoAlmacen("cCodigoAlmacen", txtCodigoAlmacen, 31);
                        lError = SDK.fLeeDatoAlmacen("cNombreAlmacen", txtNombreAlmacen, 61);

                        int idAlmacenPresupuesto = doBuscarAlmacen(idAlmacen);

                        if (idAlmacenPresupuesto != 0)
                            doUpdateAlmacen(idAlmacenPresupuesto, txtCodigoAlmacen.ToString().Trim(), txtNombreAlmacen.ToString().Trim());
                        else
                            doInsertAlmacen(idAlmacen, txtCodigoAlmacen.ToString().Trim(), txtNombreAlmacen.ToString().Trim());
                    }
                    lError = SDK.fPosSiguienteAlmacen();
                    numRegs = SDK.fPosEOFAlmacen();
                }
            }
            else
            {
                SDK.rError(lError);
            }
        }

        /// <summary>
        /// Upserts every SDK product into producto keyed by Codigo. cTipoCosteo, cIdUnidadMedida
        /// and cStatus go through Convert.ToInt32 into Tipo, IdUM and Estatus. Price, tax and the
        /// two withholdings go through float.Parse when they are not empty, so any value that fails
        /// to parse throws out of the loop.
        /// </summary>
        public void doImportarProductos()
        {
            int numRegs = 0;
            
            lError = SDK.fPosPrimerProducto();

            if (lError == 0)
            {
                while(numRegs == 0)
                {
                    StringBuilder txtTipoCatalogo = new StringBuilder(7);
                    StringBuilder txtProducto = new StringBuilder(31);
                    StringBuilder txtNombreProducto = new StringBuilder(61);
                    StringBuilder txtUnidadMedida = new StringBuilder(12);
                    StringBuilder txtPrecio = new StringBuilder(9);
                    StringBuilder txtImpuesto = new StringBuilder(9);
                    StringBuilder txtRetencion1 = new StringBuilder(9);
                    StringBuilder txtRetencion2 = new StringBuilder(9);
                    StringBuilder txtEstatus = new StringBuilder(7);
                    StringBuilder txtImprime = new StringBuilder(4);

                    lError = SDK.fLeeDatoProducto("cTipoCosteo", txtTipoCatalogo, 7);

                    int tipo = Convert.ToInt32(txtTipoCatalogo.ToString().Trim());

                    lError = SDK.fLeeDatoProducto("cCodigoProducto", txtProducto, 31);
                    lError = SDK.fLeeDatoProducto("cNombreProducto", txtNombreProducto, 61);
                    lError = SDK.fLeeDatoProducto("cIdUnidadMedida", txtUnidadMedida, 12);

                    // The SDK unit id is stored as IdUM.
                    int umTexto = Convert.ToInt32(txtUnidadMedida.ToString().Trim());

                    lError = SDK.fLeeDatoProducto("cPrecio1", txtPrecio, 9);
                    lError = SDK.fLeeDatoProducto("cImpuesto1", txtImpuesto, 9);
                    lError = SDK.fLeeDatoProducto("cRetencionIMSS", txtRetencion1, 9);
                    lError = SDK.fLeeDatoProducto("cRetencionISR", txtRetencion2, 9);
                    lError = SDK.fLeeDatoProducto("cStatus", txtEstatus, 7);

                    string nombreProducto = txtNombreProducto.ToString();

                    // Single quotes are removed from the name rather than doubled, so "AB'C" is
                    // stored as "ABC" and doEscaparSQL later has nothing to escape in it.
                    if (nombreProducto.Contains("'"))
                        nombreProducto = nombreProducto.Replace("'","");

                    int idProducto = doBuscarProducto(txtProducto.ToString());

                    float precio;

                    // Empty text counts as 0; any other text must parse as a float. The same rule
                    // applies to tax and both withholdings.
                    if (txtPrecio.ToString() == "")
                        precio = 0;
                    else
                        precio = float.Parse(txtPrecio.ToString());

                    float impuesto;
                    if (txtImpuesto.ToString() == "")
                         impuesto = 0;
                    else
                        impuesto = float.Parse(txtImpuesto.ToString());

                    float retencion1;
                    if (txtRetencion1.ToString() == "")
                         retencion1 = 0;
                    else
                        retencion1 = float.Parse(txtRetencion1.ToString());

                    float retencion2;
                    
                    if (txtRetencion2.ToString() == "")
                         retencion2 = 0;
                    else
                        retencion2 = float.Parse(txtRetencion2.ToString());

                    // cStatus is parsed without trimming, unlike the type and unit fields above.
                    int estatus = Convert.ToInt32(txtEstatus.ToString());

                    // A non-zero idpro updates the existing row. The product code itself is only
                    // written on insert.
                    if (idProducto != 0)
                        doUpdateProducto(idProducto, nombreProducto, umTexto, precio, impuesto, retencion1, retencion2, estatus, tipo);
                    else
                        doInsertProducto(txtProducto.ToString(), nombreProducto, umTexto, precio, impuesto, retencion1, retencion2, estatus, tipo);
                    lError = SDK.fPosSiguienteProducto();
                    numRegs = SDK.fPosEOFProducto();
                }
            }
            else
            {
                SDK.rError(lError);
            }
        }

        /// <summary>
        /// Finds the local IdAlmacen for an SDK warehouse id; 0 means none.
        /// </summary>
        private int doBuscarAlmacen(int idAlmacen)
        {
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(rutaEmpresa);
            String tabla = "Almacen", campo = "IdAlmacen", where = "IdAlmacenPaq = " + idAlmacen.ToString();
            int idAlmacenPresupuesto = objFunciones.getSelectQueryId(tabla, campo, where, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            return idAlmacenPresupuesto;
        }

        /// <summary>
        /// Exact match on the untrimmed code read from the SDK, escaped for the literal.
        /// </summary>
        private int doBuscarProducto(string codigoProducto)
        {
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(rutaEmpresa);
            string tabla = "producto", campo = "idpro", where = "codigo = '" + doEscaparSQL(codigoProducto) + "'";
            int idPro = objFunciones.getSelectQueryId(tabla, campo, where, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            return idPro;
        }

        /// <summary>
        /// Updates code and name of the warehouse with the given local IdAlmacen.
        /// </summary>
        private void doUpdateAlmacen(int idAlmacen, String codigo, String nombreAlmacen)
        {
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(rutaEmpresa);
            String tabla = "Almacen", datos = "Codigo = '" + doEscaparSQL(codigo) + "', nombre = '" + doEscaparSQL(nombreAlmacen) + "' ", where = "IdAlmacen = " + idAlmacen.ToString();
            objFunciones.setUpdateQuery(tabla, datos, where, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

        /// <summary>
        /// Numeric fields are appended unquoted through ToString; only the name is quoted and
        /// escaped. The row is matched by idpro.
        /// </summary>
        private void doUpdateProducto(int idProducto, string nombre, int umTexto, float precio, float impuesto1, float retencion1, float retencion2, int estatus, int tipo)
        {
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(rutaEmpresa);
            string tabla = "producto", datos = "nombre = '" + doEscaparSQL(nombre) + "' , idum = " + umTexto.ToString() + 
                                                                ", precio = " + precio.ToString() +
                                                                ", impuesto1 = " + impuesto1.ToString() +
                                                                ", retencion1 = " + retencion1.ToString() +
                                                                ", retencion2 = " + retencion2.ToString() +
                                                                ", estatus = " + estatus.ToString()+
                                                                ", tipo = " + tipo.ToString();
            string where = "idpro = " + idProducto.ToString();
            objFunciones.setUpdateQuery(tabla, datos, where, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

        /// <summary>
        /// Writes only IdAlmacenPaq, Codigo and Nombre; IdAlmacen is not among the listed columns.
        /// </summary>
        private void doInsertAlmacen(int idAlmacen, string codigo, string nombreAlmacen)
        {
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(rutaEmpresa);
            String tabla = "Almacen", campos = "IdAlmacenPaq, Codigo, Nombre ", 
                   datos = idAlmacen.ToString() + ",'" + doEscaparSQL(codigo) + "','" + doEscaparSQL(nombreAlmacen) + "'";
            objFunciones.setInsertQuery(tabla, campos, datos, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

        }

        /// <summary>
        /// Inserts with IdPro one above the current maximum, with numeric values unquoted in the
        /// order of the column list.
        /// </summary>
        private void doInsertProducto(string codigoProducto, string nombreProducto, int um, float precio, float impuesto1, float retencion1, float retencion2, int estatus, int tipo)
        {
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(rutaEmpresa);
            int max = objFunciones.doObtenerMaximo("producto", "idpro", conexion);
            max++;
            string tabla = "producto", campos = "IdPro, Codigo, Nombre, IdUM, Precio, Impuesto1, Retencion1, Retencion2, Estatus, Tipo", 
                   datos = max.ToString() + ",'" + doEscaparSQL(codigoProducto) + "','" + doEscaparSQL(nombreProducto) + "'," + um.ToString() + "," + 
                   precio.ToString() + "," + impuesto1.ToString() + "," + retencion1.ToString() + "," + retencion2.ToString() + "," + estatus.ToString() +"," + tipo.ToString();
            objFunciones.setInsertQuery(tabla, campos, datos, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }
        
        /// <summary>
        /// Rebuilds PLANPRESUPUESTO from VistaConsultaPresupuesto for the current user. It reads
        /// the date format setting, the IDDPTO value from IDDPTOS (used as the idempresa filter)
        /// and the donotshow flag from FORMATOS. It then selects the rows whose Periodo converts to
        /// a date, calls setDeleteQuery on PLANPRESUPUESTO with an empty condition, and inserts
        /// each selected row with ID set to the maximum plus one.
        /// </summary>
        private void doImportarPresupuesto(string empresa, string periodoPresupuesto)
        {
            // This local connection shadows the conexion field, so the whole import uses one
            // connection that no other helper can replace.
            SqlConnection conexion;
            int idSegmento, idDepartamento;
            DataTable grid;
            string formatoFecha;
            int formato = 101;
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);


            formatoFecha = objFunciones.doObtenerFormatoFecha(conexion);

            idSegmento = objFunciones.getSelectQueryId("IDDPTOS", "IDDPTO", "", conexion);
            idDepartamento = objFunciones.getSelectQueryId("IDDPTOS", "SEGMENTO", "", conexion);

            // Maps the setting to a SQL Server CONVERT style: 103 reads Periodo as dd/mm/yyyy and
            // 101 as mm/dd/yyyy. Any other setting keeps the initial 101.
            if (formatoFecha == "d/m/a")
                formato = 103;
            
            if (formatoFecha == "m/d/a")
                formato = 101;

            
            // A value of 1 switches both the query and the insert layout below.
            int valorMostradorPresupuesto = objFunciones.getSelectQueryId("FORMATOS", "donotshow", "", conexion);
            // When donotshow is 1, only rows with TipoPresupuesto 1 are selected, the column comes
            // back as the literal 1, and it is left out of the ordering. Otherwise all types are
            // read and ordered by type before NPeriodo.
            if (valorMostradorPresupuesto == 1)
            {
                grid = objFunciones.getSelectQueryBusquedaGrid("VistaConsultaPresupuesto WHERE idempresa = " + idSegmento.ToString() + " AND GlobalUser = '" + doEscaparSQL(nombre) +
                                "' AND CONVERT(DATETIME, Periodo, " + formato.ToString() + ") IS NOT NULL AND TipoPresupuesto = 1",
                                "IdProducto, Producto, Departamento, Segmento, Cantidad, Costo, Periodo, NPeriodo, Anio, 1 TipoPresupuesto, " +
                                "Enero, Febrero, Marzo, Abril, Mayo, Junio, Julio, Agosto, Septiembre, Octubre, Noviembre, Diciembre",
                                "ORDER BY idproducto, departamento, NPeriodo", conexion);
            }
            else
            {
                grid = objFunciones.getSelectQueryBusquedaGrid("VistaConsultaPresupuesto WHERE idempresa = " + idSegmento.ToString() + " AND GlobalUser = '" + doEscaparSQL(nombre) +
                                "' AND CONVERT(DATETIME, Periodo, " + formato.ToString() + ") IS NOT NULL",
                                "IdProducto, Producto, Departamento, Segmento, Cantidad, Costo, Periodo, NPeriodo, Anio, TipoPresupuesto, " +
                                "Enero, Febrero, Marzo, Abril, Mayo, Junio, Julio, Agosto, Septiembre, Octubre, Noviembre, Diciembre",
                                "ORDER BY idproducto, departamento, TipoPresupuesto, NPeriodo", conexion);
            }
            // Runs before the null check, so the delete is issued even when the query returned no
            // table.
            objFunciones.setDeleteQuery("PLANPRESUPUESTO", "", conexion);
            if(grid != null)
            {
                string columnasPlan = "ID, IdPro, Descr, Departamento, Segmento, Cantidad, Costo, Periodo, NPeriodo, Anio, TipoPresupuesto, " +
                                      "Enero, Febrero, Marzo, Abril, Mayo, Junio, Julio, Agosto, Septiembre, Octubre, Noviembre, Diciembre";

                // Row positions follow the select list: 0 IdProducto, 1 Producto, 2 Departamento,
                // 3 Segmento, 4 Cantidad, 5 Costo, 6 to 8 Periodo, NPeriodo and Anio, 9
                // TipoPresupuesto, and 10 to 21 January to December. Department and segment go
                // through Convert.ToInt16, so values above 32767 throw. Month values are copied
                // unquoted as their text.
                foreach (DataRow row in grid.Rows)
                {
                    // The maximum is read again before each insert, so if it is 40 the next rows
                    // get 41, 42 and so on.
                    int id = objFunciones.doObtenerMaximo("PLANPRESUPUESTO", "ID", conexion) + 1;

                    // In this branch TipoPresupuesto is written as the constant 1 and row[9] is
                    // not read, matching the filter used in the query.
                    if(valorMostradorPresupuesto == 1)
                    {
                        objFunciones.setInsertQuery("PLANPRESUPUESTO", columnasPlan,
                                                     id + "," + Convert.ToInt32(row[0].ToString()) + ",'" + doEscaparSQL(row[1].ToString()) + "'," + Convert.ToInt16(row[2].ToString()) + "," +
                                                     Convert.ToInt16(row[3].ToString()) + "," + Convert.ToDouble(row[4].ToString()) + "," + Convert.ToDouble(row[5].ToString()) + ",'" +
                                                     doEscaparSQL(row[6].ToString()) + "','" + doEscaparSQL(row[7].ToString()) + "','" + doEscaparSQL(row[8].ToString()) + "',1," +
                                                     row[10].ToString() + "," + row[11].ToString() + "," + row[12].ToString() + "," + row[13].ToString() + "," +
                                                     row[14].ToString() + "," + row[15].ToString() + "," + row[16].ToString() + "," + row[17].ToString() + "," +
                                                     row[18].ToString() + "," + row[19].ToString() + "," + row[20].ToString() + "," + row[21].ToString(), conexion);
                    }
                    else
                    {
                        objFunciones.setInsertQuery("PLANPRESUPUESTO", columnasPlan,
                                                     id + "," + Convert.ToInt32(row[0].ToString()) + ",'" + doEscaparSQL(row[1].ToString()) + "'," + Convert.ToInt16(row[2].ToString()) + "," +
                                                     Convert.ToInt16(row[3].ToString()) + "," + Convert.ToDouble(row[4].ToString()) + "," + Convert.ToDouble(row[5].ToString()) + ",'" +
                                                     doEscaparSQL(row[6].ToString()) + "','" + doEscaparSQL(row[7].ToString()) + "','" + doEscaparSQL(row[8].ToString()) + "'," +
                                                     row[9].ToString() + "," + row[10].ToString() + "," + row[11].ToString() + "," + row[12].ToString() + "," +
                                                     row[13].ToString() + "," + row[14].ToString() + "," + row[15].ToString() + "," + row[16].ToString() + "," +
                                                     row[17].ToString() + "," + row[18].ToString() + "," + row[19].ToString() + "," + row[20].ToString() + "," +
                                                     row[21].ToString(), conexion);
                    }
                }
            }else
                MessageBox.Show(Properties.Resources.gsNoExistenRegistrosRelacionados, Properties.Resources.gsSincronizandoProductos, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Closed once after all inserts, whichever branch ran.
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

        private void chkDepartamentos_CheckedChanged(object sender, EventArgs e)
        {            
        }

        /// <summary>
        /// Adds one when checked and subtracts one when cleared, like the other option handlers.
        /// sincronizar therefore equals the number of checked options as long as every change
        /// passes through these handlers.
        /// </summary>
        private void chkProductos_CheckedChanged(object sender, EventArgs e)
        {
            if (chkProductos.Checked)
                sincronizar++;
            else
                sincronizar--;
        }

        private void chkProveedores_CheckedChanged(object sender, EventArgs e)
        {
            if (chkProveedores.Checked)
                sincronizar++;
            else
                sincronizar--;
        }

        private void chkSegmentos_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The 0 to 100 range fits the fixed steps at 10 and 30 plus the 70 points split across the
        /// options.
        /// </summary>
        private void frmSincronizar_Load(object sender, EventArgs e)
        {
            this.progressBar.Maximum = 100;
            this.progressBar.Minimum = 0;
            this.progressBar.Value = 0;
        }

                
        private void chkPresupuesto_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPresupuesto.Checked)
                sincronizar++;
            else
                sincronizar--;
        }

        private void chkAlmacenes_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAlmacenes.Checked)
                sincronizar++;
            else
                sincronizar--;
        }

        /// <summary>
        /// First Click handler of the menu item. It starts SincronizacionCAA.exe from the
        /// assembly's folder with one comma-separated argument string. The string holds the company
        /// route, then the UsuNumeroLegal value, then one name per checked option in a fixed order.
        /// For example, route R, a value of "1,2", and Presupuesto and Almacenes checked give
        /// "R,1|2,presupuestos,Almacenes".
        /// </summary>
        private void tsmiSincronizar_Click(object sender, EventArgs e)
        {
            this.lblEstatus.Visible = true;

            this.lblEstatus.Text = Properties.Resources.gsIniciandoSincronizacion;
            if (sincronizar == 0)
            {
                MessageBox.Show(Properties.Resources.gsNoHayOpcionesSeleccionadas, Properties.Resources.grlAplicacion, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {

                string strConsulta = "";

                strConsulta += rutaEmpresa;
                conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(rutaEmpresa);
                // The value is read with an empty condition, and its commas become '|'. A receiver
                // splitting on commas therefore still sees the route as the first field and this
                // value as the second.
                strConsulta += "," + objFunciones.getSelectQueryString("USUNUMEROLEGAL", "UsuNumeroLegal", "", conexion).Replace(",","|");
                objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

                if (chkProveedores.Checked)
                    strConsulta += ",ClienteProveedor";
                
                if (chkProductos.Checked)
                    strConsulta += ",Productos";

                if (chkPresupuesto.Checked)
                    strConsulta += ",presupuestos";

                if (chkAlmacenes.Checked)
                    strConsulta += ",Almacenes"; 

                ProcessStartInfo processStartInfo = new ProcessStartInfo();
                string strPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                strPath = System.IO.Path.GetDirectoryName(strPath);
                // The path is built from the directory of the running assembly, so the executable
                // has to sit beside it.
                processStartInfo.FileName = strPath + "/SincronizacionCAA.exe";
                processStartInfo.Arguments = strConsulta;
                // The process is started without waiting for it. An exception on start is caught
                // with no message, and the in-process import handler still runs next.
                try
                {
                    System.Diagnostics.Process process = new System.Diagnostics.Process();
                    process.StartInfo = processStartInfo;
                    process.Start();
                }catch(Exception){

                }
            }
        }

        /// <summary>
        /// Takes each code in tblProductos with lIdSTATUSArt = 1 and scans the SDK product cursor
        /// from the first record for an exact match. When none is found, it deletes the PRODUCTO
        /// rows whose Codigo contains that code. Two connections are needed because the open
        /// SqlDataReader holds the first one while the deletes run on the second.
        /// </summary>
        private void doDepurarProductos()
        {
            clsFunciones objFunciones = new clsFunciones();
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(rutaEmpresa);
            SqlConnection conexion2 = objFuncionesConexionSQL.doConexionSQLContabilidad(rutaEmpresa);

            string selectSQLString = "SELECT cCodigoProducto FROM tblProductos WHERE lIdSTATUSArt = 1 ;";

            int numRegs = 0;
            bool esta = true;

            SqlCommand cmdPAQCOMPAddInOleDB = new SqlCommand(selectSQLString, conexion);

            SqlDataReader readerPAQCOMPAddInOleDB = cmdPAQCOMPAddInOleDB.ExecuteReader();

            while (readerPAQCOMPAddInOleDB.Read())
            {
                esta = false;
                string producto = readerPAQCOMPAddInOleDB.GetString(0);

                // Codes equal to the three-character text ' ' (quotes included) are skipped.
                if (producto != "' '")
                {
                    lError = SDK.fPosPrimerProducto();

                    if (lError == 0)
                    {
                        while (numRegs == 0)
                        {

                            StringBuilder txtProductoBE = new StringBuilder(31);
                            lError = SDK.fLeeDatoProducto("cCODIGOPRODUCTO", txtProductoBE, 31);

                            if (producto.CompareTo(txtProductoBE.ToString()) == 0)
                            {
                                esta = true;
                                break;
                            }

                            lError = SDK.fPosSiguienteProducto();
                            numRegs = SDK.fPosEOFProducto();
                        }

                        if (esta == false)
                        {
                            // LIKE '%code%' matches any code containing the text, so code A1 also
                            // removes A10 and XA1.
                            objFunciones.setDeleteQuery("PRODUCTO", "Codigo like '%" + doEscaparSQL(producto) + "%'", conexion2);
                        }
                    }
                    else
                    {
                        SDK.rError(lError);
                    }
                }
            }

            readerPAQCOMPAddInOleDB.Close();
            // The reader is closed before its connection, then the delete connection is closed.
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion2);
        }

        private void tsmiCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the order indexing form modally with the company route. Dispose runs after the
        /// dialog closes, and exceptions from either call are caught and dropped.
        /// </summary>
        private void btnIndexar_Click(object sender, EventArgs e)
        {            
            frmIndexarOrdenes frmIndexar = new frmIndexarOrdenes(rutaEmpresa);            
            try
            {
                frmIndexar.ShowDialog();
                frmIndexar.Dispose();
            }catch(Exception){

            }
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, so D'A becomes
        /// D''A; null stays null.
        /// </summary>
        private static string doEscaparSQL(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Disposes the designer components container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. Productos and Proveedores are created hidden, and the Sincronizar
        /// item gets two Click handlers, tsmiSincronizar_Click and then toolStripButton2_Click,
        /// which run in that order on each click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSincronizar));
            this.chkProductos = new System.Windows.Forms.CheckBox();
            this.chkProveedores = new System.Windows.Forms.CheckBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.lblEstatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkAlmacenes = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkPresupuesto = new System.Windows.Forms.CheckBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmiCerrar = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSincronizar = new System.Windows.Forms.ToolStripMenuItem();
            this.cachedRptSolicitud1 = new CachedRptSolicitud();
            this.btnIndexar = new System.Windows.Forms.Button();
            this.statusStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkProductos
            // 
            this.chkProductos.AutoSize = true;
            this.chkProductos.Location = new System.Drawing.Point(119, 23);
            this.chkProductos.Name = "chkProductos";
            this.chkProductos.Size = new System.Drawing.Size(74, 17);
            this.chkProductos.TabIndex = 2;
            this.chkProductos.Text = "Productos";
            this.chkProductos.UseVisualStyleBackColor = true;
            this.chkProductos.Visible = false;
            this.chkProductos.CheckedChanged += new System.EventHandler(this.chkProductos_CheckedChanged);
            // 
            // chkProveedores
            // 
            this.chkProveedores.AutoSize = true;
            this.chkProveedores.Location = new System.Drawing.Point(119, 42);
            this.chkProveedores.Name = "chkProveedores";
            this.chkProveedores.Size = new System.Drawing.Size(86, 17);
            this.chkProveedores.TabIndex = 1;
            this.chkProveedores.Text = "Proveedores";
            this.chkProveedores.UseVisualStyleBackColor = true;
            this.chkProveedores.Visible = false;
            this.chkProveedores.CheckedChanged += new System.EventHandler(this.chkProveedores_CheckedChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressBar,
            this.lblEstatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 238);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(318, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // progressBar
            // 
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(100, 16);
            // 
            // lblEstatus
            // 
            this.lblEstatus.BackColor = System.Drawing.Color.Transparent;
            this.lblEstatus.Name = "lblEstatus";
            this.lblEstatus.Size = new System.Drawing.Size(0, 17);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkAlmacenes);
            this.groupBox1.Controls.Add(this.chkProveedores);
            this.groupBox1.Controls.Add(this.chkProductos);
            this.groupBox1.Location = new System.Drawing.Point(14, 53);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(287, 72);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Catálogos";
            // 
            // chkAlmacenes
            // 
            this.chkAlmacenes.AutoSize = true;
            this.chkAlmacenes.Location = new System.Drawing.Point(11, 23);
            this.chkAlmacenes.Name = "chkAlmacenes";
            this.chkAlmacenes.Size = new System.Drawing.Size(78, 17);
            this.chkAlmacenes.TabIndex = 3;
            this.chkAlmacenes.Text = "Almacenes";
            this.chkAlmacenes.UseVisualStyleBackColor = true;
            this.chkAlmacenes.CheckedChanged += new System.EventHandler(this.chkAlmacenes_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkPresupuesto);
            this.groupBox3.Location = new System.Drawing.Point(14, 147);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(287, 50);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Presupuestos";
            // 
            // chkPresupuesto
            // 
            this.chkPresupuesto.AutoSize = true;
            this.chkPresupuesto.Location = new System.Drawing.Point(11, 19);
            this.chkPresupuesto.Name = "chkPresupuesto";
            this.chkPresupuesto.Size = new System.Drawing.Size(90, 17);
            this.chkPresupuesto.TabIndex = 4;
            this.chkPresupuesto.Text = "Presupuesto";
            this.chkPresupuesto.UseVisualStyleBackColor = true;
            this.chkPresupuesto.CheckedChanged += new System.EventHandler(this.chkPresupuesto_CheckedChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCerrar,
            this.tsmiSincronizar});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(318, 24);
            this.menuStrip1.TabIndex = 8;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tsmiCerrar
            // 
            this.tsmiCerrar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsmiCerrar.Image = global::Sistema_Presupuesto.Properties.Resources.cerrar2;
            this.tsmiCerrar.Name = "tsmiCerrar";
            this.tsmiCerrar.Size = new System.Drawing.Size(67, 20);
            this.tsmiCerrar.Text = "Cerrar";
            this.tsmiCerrar.Click += new System.EventHandler(this.tsmiCerrar_Click);
            // 
            // tsmiSincronizar
            // 
            this.tsmiSincronizar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsmiSincronizar.Image = global::Sistema_Presupuesto.Properties.Resources.refresh;
            this.tsmiSincronizar.Name = "tsmiSincronizar";
            this.tsmiSincronizar.Size = new System.Drawing.Size(93, 20);
            this.tsmiSincronizar.Text = "Sincronizar";
            this.tsmiSincronizar.Click += new System.EventHandler(this.tsmiSincronizar_Click);
            this.tsmiSincronizar.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // btnIndexar
            // 
            this.btnIndexar.Location = new System.Drawing.Point(151, 203);
            this.btnIndexar.Name = "btnIndexar";
            this.btnIndexar.Size = new System.Drawing.Size(150, 23);
            this.btnIndexar.TabIndex = 9;
            this.btnIndexar.Text = "Indexar órdenes";
            this.btnIndexar.UseVisualStyleBackColor = true;
            this.btnIndexar.Click += new System.EventHandler(this.btnIndexar_Click);
            // 
            // frmSincronizar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(318, 260);
            this.Controls.Add(this.btnIndexar);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximumSize = new System.Drawing.Size(334, 299);
            this.MinimumSize = new System.Drawing.Size(334, 299);
            this.Name = "frmSincronizar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sincronización";
            this.Load += new System.EventHandler(this.frmSincronizar_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
