/*
 * Lets a buyer pick an active supplier from a filterable grid and create a quote, made of a
 * COTIZACION header and COTIZACIONMOVIMIENTOS lines, in the company database named by bdEmpresa.
 * The public fields must be set before the form loads, because Load reads bdEmpresa to fill the
 * grid through SELECT_Proveedores. Double-clicking a row or pressing Aceptar asks
 * SELECT_Cotizacion whether that supplier already has a quote for the request; only when it does
 * not does INSERT_CotizacionEncabezadoMovimientos_Solicitud read the request, insert the header,
 * take a new key and insert all lines in one multi-row statement. Every database method rebuilds
 * the shared helper objects, StringBuilder and connection fields first, so no call relies on what
 * an earlier one left in them. After a successful insert estatus becomes true and the form closes;
 * Cancelar closes it with estatus false.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Sistema_Presupuesto
{
    public partial class FrmSolicitudCotizacion : Form
    {
        /// <summary>
        /// Connection helper, created again at the start of each database method; its
        /// doConexionSQLContabilidad(bdEmpresa) supplies the connection that the method then tests
        /// for the Open state.
        /// </summary>
        clsFuncionesConexionSQL objConexionSQL;
        /// <summary>
        /// Query helper used for every database round trip: selects into DataTables, inserts, the
        /// update, the identity read, the single-id read and the server date format. It is replaced
        /// by a new instance in each database method.
        /// </summary>
        clsFunciones objFunciones;
        /// <summary>
        /// A single builder is reused for several statements in a row inside one method; each new
        /// statement begins with Clear, so text from the previous statement never leaks into the
        /// next one.
        /// </summary>
        StringBuilder querySB;
        /// <summary>
        /// Connection for the current operation. Each method assigns it from the helper and builds
        /// SQL only when it is non-null and in the Open state; otherwise the else branch shows the
        /// server and database names.
        /// </summary>
        SqlConnection conexion;
        /// <summary>
        /// Supplier list bound to dgvProveedores; the filter box narrows it through its
        /// DefaultView, so the grid and the filter must refer to the same table instance.
        /// </summary>
        DataTable dtProveedores;
        /// <summary>
        /// Result flag that the form exposes. It starts false, Cancelar sets it false, and it is
        /// set true only after the header and line inserts both report success, just before Close.
        /// </summary>
        public bool estatus;
        /// <summary>
        /// bdEmpresa selects the company database; if it is blank, every database method stops with
        /// the "La empresa no está definida" message. IDSolicitudCotizar is concatenated unquoted
        /// into WHERE clauses and quoted into COTIZACION.ID, so it must hold numeric text.
        /// IDOrdenCompraCotizar is read only by the purchase-order variant of the insert.
        /// </summary>
        public string bdEmpresa, IDSolicitudCotizar, IDOrdenCompraCotizar, IDProyecto;
        /// <summary>
        /// Eight extra values that map one to one onto CampoExtra1 through CampoExtra8 of the
        /// header. Slot 7 holds a date as text and is parsed with Convert.ToDateTime before it is
        /// formatted.
        /// </summary>
        public string[] camposExtras;
        /// <summary>
        /// Values for the supplier chosen by double-click. An empty IDProveedor means nothing has
        /// been chosen yet, and both the Aceptar and the double-click paths test for it.
        /// observacionesComprador is taken from the text box at insert time.
        /// </summary>
        string IDProveedor, codigoProveedor, nombreProveedor, observacionesComprador;
        /// <summary>
        /// tipoDocumento equal to "Solicitud" means the caller already supplied camposExtras and
        /// the request is marked CONCLUIDO after the insert; any other value loads the extras from
        /// the request rows instead. The user id is written into the Solicitante column.
        /// </summary>
        public string tipoDocumento, IDUsuarioSolicitanteSolicitud_OrdenCompra;
        /// <summary>
        /// Stays 0 unless the request-based insert completes; it is then read back from COTIZACION
        /// by request id and supplier.
        /// </summary>
        public int IDCotizacionNuevaCreada;
        /// <summary>
        /// Inserted as raw SQL text into the select list of the request query, so it must be a
        /// valid expression such as a number and must not be empty.
        /// </summary>
        public string IDDepartamento;

        /// <summary>
        /// Every string starts as "" so that the Trim().Length tests never meet null. camposExtras
        /// gets eight null slots, and the insert covers slots 0 to 6 with ?? "".
        /// IDCotizacionNuevaCreada starts at 0, which is the value it keeps when no quote gets
        /// created.
        /// </summary>
        public FrmSolicitudCotizacion()
        {
            InitializeComponent();

            this.estatus = false;
            this.bdEmpresa = "";
            this.IDSolicitudCotizar = "";
            this.IDOrdenCompraCotizar = "";
            this.IDProyecto = "";
            this.camposExtras = new string[8];
            this.IDProveedor = "";
            this.codigoProveedor = "";
            this.nombreProveedor = "";
            this.observacionesComprador = "";
            this.tipoDocumento = "";
            this.IDUsuarioSolicitanteSolicitud_OrdenCompra = "";
            this.IDCotizacionNuevaCreada = 0;
            this.IDDepartamento = "";
        }

        /// <summary>
        /// Loads the supplier list once, when the form is first shown. Because of this, bdEmpresa
        /// must already be set before Show or ShowDialog is called.
        /// </summary>
        private void FrmSolicitudCotizacion_Load(object sender, EventArgs e)
        {
            SELECT_Proveedores();
        }

        private void FrmSolicitudCotizacion_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.estatus = false;
        }

        /// <summary>
        /// Rebuilds the DataView filter on each keystroke. The text is trimmed and each single
        /// quote is doubled, so typing O'Brien gives Convert(ProveedorLK,System.String) like
        /// '%O''Brien%' OR Convert(NombreProveedor,System.String) like '%O''Brien%'.
        /// </summary>
        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // With no loaded table, or a table with no rows, the handler does nothing; this
                // also covers keystrokes made before SELECT_Proveedores has filled dtProveedores.
                if (this.dtProveedores != null && this.dtProveedores.Rows.Count > 0)
                {
                    string query = "";

                    // Empty or all-blank text leaves query as "", and an empty RowFilter removes
                    // the filter, so every supplier shows again.
                    if (txtFiltro.Text.Trim().Length > 0)
                    {
                        // ProveedorLK here is the alias that SELECT_Proveedores gives to
                        // PROVEEDORES.CodigoProveedor, so the search matches the visible code or
                        // the supplier name. Convert to System.String lets LIKE work even when the
                        // column holds numbers.
                        query = "Convert(ProveedorLK,System.String) like '%" + txtFiltro.Text.Trim().Replace("'", "''") + "%' OR Convert(NombreProveedor,System.String) like '%" + txtFiltro.Text.Trim().Replace("'", "''") + "%'";
                    }

                    this.dtProveedores.DefaultView.RowFilter = query;
                }
            }
            catch (Exception ex)
            {
                // If the DataView cannot parse the filter expression built from the typed text, it
                // throws. The error is shown here and the previous filter stays in place.
                MessageBox.Show("Ha ocurrido el siguiente error:\n" + ex.Message, "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Requires a chosen supplier. It then asks SELECT_Cotizacion whether a quote already
        /// exists for this request and supplier, and inserts only when the answer is false. These
        /// are the same steps GENERATE_SolicitudCotizacion runs after a double-click.
        /// </summary>
        private void tsbAceptar_Click(object sender, EventArgs e)
        {
            if (this.IDProveedor.Trim().Length > 0)
            {
                // SELECT_Cotizacion also returns true when it could not run the check, such as a
                // blank company or a failed connection. In those cases no insert happens, and
                // after its own error message this branch shows the duplicate notice.
                if (!SELECT_Cotizacion(this.IDSolicitudCotizar, this.IDProveedor))
                {
                    INSERT_CotizacionEncabezadoMovimientos_Solicitud();
                }
                else
                {
                    MessageBox.Show("El proveedor ya cuenta con una cotización para la solicitud seleccionada.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("Seleccione un proveedor.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Runs the same check-then-insert sequence as Aceptar. dgvProveedores_CellDoubleClick
        /// calls it right after storing the clicked supplier, so a double-click both selects and
        /// submits.
        /// </summary>
        private void GENERATE_SolicitudCotizacion()
        {
            if (this.IDProveedor.Trim().Length > 0)
            {
                if (!SELECT_Cotizacion(this.IDSolicitudCotizar, this.IDProveedor))
                {
                    INSERT_CotizacionEncabezadoMovimientos_Solicitud();
                }
                else
                {
                    MessageBox.Show("El proveedor ya cuenta con una cotización para la solicitud seleccionada.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("Seleccione un proveedor.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens a connection to the company database and loads active suppliers, sorted by name,
        /// into dtProveedores. If the helper returns a table, it binds it to the grid; otherwise it
        /// reports the failure in a message box.
        /// </summary>
        void SELECT_Proveedores()
        {
            this.objFunciones = new clsFunciones();
            this.objConexionSQL = new clsFuncionesConexionSQL();
            this.dtProveedores = new DataTable();
            this.querySB = new StringBuilder();
            this.conexion = new SqlConnection();

            try
            {
                this.querySB.Clear();

                // A blank bdEmpresa skips the query entirely and shows the "empresa no está
                // definida" message, which leaves the grid empty.
                if (this.bdEmpresa.Trim().Length > 0)
                {
                    this.conexion = this.objConexionSQL.doConexionSQLContabilidad(this.bdEmpresa);

                    // SQL is built only for a non-null connection in the Open state. A connection
                    // in any other state falls to the message that names its server and database.
                    if (this.conexion != null && this.conexion.State == ConnectionState.Open)
                    {
                        this.querySB.AppendLine("SELECT ");
                        // The aliases are crossed on purpose to match the grid bindings. The
                        // IDProveedor column (hidden, cIDProveedor) receives
                        // PROVEEDORES.ProveedorLK, and the alias ProveedorLK (column
                        // cCodigoProveedor) receives CodigoProveedor. A renamed alias would leave
                        // its grid column empty.
                        this.querySB.AppendLine("[IDProveedor]=PROVEEDORES.ProveedorLK, ");
                        this.querySB.AppendLine("[ProveedorLK]=PROVEEDORES.CodigoProveedor, ");
                        this.querySB.AppendLine("[NombreProveedor]=PROVEEDORES.Nombre ");
                        this.querySB.AppendLine("FROM ");
                        this.querySB.AppendLine("PROVEEDORES ");
                        this.querySB.AppendLine("WHERE ");
                        // Only rows with Tipo 'Proveedor' and Status 'Alta' are offered, so
                        // inactive suppliers or other kinds of records cannot be quoted from this
                        // form.
                        this.querySB.AppendLine("PROVEEDORES.Tipo='Proveedor' AND PROVEEDORES.[Status]='Alta' ");
                        this.querySB.AppendLine("ORDER BY PROVEEDORES.Nombre ASC");

                        // The returned table replaces dtProveedores, and the filter handler then
                        // works on it. A null result leaves the grid without a data source.
                        this.dtProveedores = this.objFunciones.getSelectQueryBusquedaGrid(this.querySB.ToString(), this.conexion);

                        if (this.dtProveedores != null)
                        {
                            this.dgvProveedores.DataSource = this.dtProveedores;
                        }
                    }
                    else
                    {
                        // Shows the data source and database of the connection returned by the
                        // helper, so the user can see which server and database could not be
                        // reached.
                        MessageBox.Show("No ha sido posible establecer una conexión con el siguiente origen:" + "\n\n" + "Tipo de datos: SQL Server" + "\n" + "Nombre del servidor: " + this.conexion.DataSource + "\n" + "Nombre de la base de datos: " + this.conexion.Database, "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("La empresa no está definida." + "\n" + "Vuelva a intentarlo.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ha ocurrido el siguiente error:\n" + ex.Message, "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Takes the supplier from the grid's selected row, not from e.RowIndex. With FullRowSelect
        /// and MultiSelect off this is the clicked row, but there must be at least one selected
        /// cell, and the three cells must hold non-null values because ToString is called on them.
        /// </summary>
        private void dgvProveedores_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Cells are looked up by column Name, as set in the designer: cIDProveedor,
            // cCodigoProveedor and cProveedor. Renaming a column in the designer breaks these
            // lookups at run time.
            this.IDProveedor = this.dgvProveedores.Rows[this.dgvProveedores.SelectedCells[0].RowIndex].Cells["cIDProveedor"].Value.ToString();
            this.codigoProveedor = this.dgvProveedores.Rows[this.dgvProveedores.SelectedCells[0].RowIndex].Cells["cCodigoProveedor"].Value.ToString();
            this.nombreProveedor = this.dgvProveedores.Rows[this.dgvProveedores.SelectedCells[0].RowIndex].Cells["cProveedor"].Value.ToString();

            // Shows the chosen supplier as "code - name", for example "P001 - Aceros del Norte",
            // before the quote is attempted.
            this.lblProveedorSeleccionado.Text = this.codigoProveedor + " - " + this.nombreProveedor;

            // The double-click submits right away, without waiting for Aceptar. Whatever the user
            // has typed in the observations box at that moment is what gets saved.
            this.GENERATE_SolicitudCotizacion();
        }

        /// <summary>
        /// Closes without writing anything and leaves estatus false, so the result flag reads as
        /// nothing created.
        /// </summary>
        private void tsbCancelar_Click(object sender, EventArgs e)
        {
            this.estatus = false;
            this.Close();
        }

        /// <summary>
        /// Creates the quote from a purchase request in four steps on one connection. It reads the
        /// request header fields and extras, inserts the COTIZACION header, takes the new identity,
        /// reads the request lines and inserts them all in one statement. Only after both inserts
        /// succeed does it mark a "Solicitud" as CONCLUIDO, read back IDCotizacionNuevaCreada,
        /// close the connection, set estatus and close the form.
        /// </summary>
        void INSERT_CotizacionEncabezadoMovimientos_Solicitud()
        {
            this.objFunciones = new clsFunciones();
            this.objConexionSQL = new clsFuncionesConexionSQL();
            this.dtProveedores = new DataTable();
            this.querySB = new StringBuilder();
            this.conexion = new SqlConnection();
            // dtDatosSolicitud holds the request header joined to its lines, and dtArticulos holds
            // the lines copied into the quote. documentoUsuario becomes the CampoExtra8 value and
            // stays "" unless the caller supplied a date in camposExtras[7].
            DataTable dtDatosSolicitud = new DataTable(), dtArticulos = new DataTable();
            this.observacionesComprador = this.txtObservacionComprador.Text.Trim();
            string formatoFecha = "";
            int IDCotizacionNueva = 0;
            string documentoUsuario = "";

            try
            {
                if (this.bdEmpresa.Trim().Length > 0)
                {
                    this.conexion = this.objConexionSQL.doConexionSQLContabilidad(this.bdEmpresa);

                    if (this.conexion != null && this.conexion.State == ConnectionState.Open)
                    {
                        // The date format is read from the server before any date is turned into
                        // text. Both dates in the header insert and the date in camposExtras[7]
                        // use it, so they match the format the database expects.
                        formatoFecha = this.objFunciones.doObtenerFormatoFecha(this.conexion);

                        this.querySB.Clear();
                        this.querySB.AppendLine("SELECT ");
                        this.querySB.AppendLine("[CamposExtra1]=SOLICITUDMOVIMIENTOS.CamposExtra1, ");
                        this.querySB.AppendLine("[CamposExtra2]=SOLICITUDMOVIMIENTOS.CamposExtra2, ");
                        this.querySB.AppendLine("[CamposExtra3]=SOLICITUDMOVIMIENTOS.CamposExtra3, ");
                        this.querySB.AppendLine("[CamposExtra4]=SOLICITUDMOVIMIENTOS.CamposExtra4, ");
                        this.querySB.AppendLine("[CamposExtra5]=SOLICITUDMOVIMIENTOS.CamposExtra5, ");
                        // The department value is copied into the query text as a constant column.
                        // An empty IDDepartamento would leave "[IDDepartamento]=," and make the
                        // statement invalid.
                        this.querySB.AppendLine("[IDDepartamento]=" + this.IDDepartamento + ", ");
                        this.querySB.AppendLine("[CamposExtra6]=SOLICITUDMOVIMIENTOS.CamposExtra6, ");
                        this.querySB.AppendLine("[CamposExtra7]=SOLICITUDMOVIMIENTOS.CamposExtra7, ");
                        this.querySB.AppendLine("[CamposExtra8]=SOLICITUDMOVIMIENTOS.CamposExtra8, ");
                        this.querySB.AppendLine("[Sucursal]=SOLICITUD.Sucursal, ");
                        this.querySB.AppendLine("[Moneda]=SOLICITUD.Moneda, ");
                        this.querySB.AppendLine("[Referencia]=SOLICITUD.Referencia, ");
                        this.querySB.AppendLine("[Condicion]=SOLICITUD.Condicion, ");
                        this.querySB.AppendLine("[FormaEnvio]=SOLICITUD.FormaEnvio, ");
                        this.querySB.AppendLine("[TipoCambio]=SOLICITUD.TipoCambio ");
                        this.querySB.AppendLine("FROM ");
                        this.querySB.AppendLine("SOLICITUD ");
                        // The inner join with Cantidad>0 returns one row for each request line
                        // that has a positive quantity; only row 0 is read afterwards. A request
                        // whose lines all have zero quantity returns no rows, and then nothing is
                        // inserted and no message appears.
                        this.querySB.AppendLine("INNER JOIN SOLICITUDMOVIMIENTOS ON SOLICITUDMOVIMIENTOS.IDSolicitud=SOLICITUD.ID ");
                        this.querySB.AppendLine("AND SOLICITUDMOVIMIENTOS.Cantidad>0 ");
                        this.querySB.AppendLine("WHERE ");
                        this.querySB.AppendLine("SOLICITUD.ID = " + this.IDSolicitudCotizar);

                        dtDatosSolicitud = this.objFunciones.getSelectQueryBusquedaGrid(this.querySB.ToString(), conexion);

                        // Every later step sits inside this test. With no request rows the method
                        // ends without a message, estatus stays false, and the form stays open.
                        if (dtDatosSolicitud != null && dtDatosSolicitud.Rows.Count > 0)
                        {
                            // For "Solicitud" the caller's camposExtras are used as they are, and
                            // only slot 7 is reformatted into documentoUsuario. For example,
                            // "15/03/2024" is parsed with the current culture and rewritten with
                            // formatoFecha. A slot 7 that cannot be parsed throws, and the catch
                            // reports it.
                            if (tipoDocumento.Trim().Equals("Solicitud"))
                            {
                                if (this.camposExtras[7].Trim().Length > 0)
                                {
                                    documentoUsuario = System.Convert.ToDateTime(this.camposExtras[7].Trim()).ToString(formatoFecha);
                                }
                            }
                            else
                            {
                                // For other document types, slots 0 to 6 are overwritten with the
                                // extras of the first request line returned, replacing any values
                                // the caller had set.
                                this.camposExtras[0] = dtDatosSolicitud.Rows[0]["CamposExtra1"].ToString();
                                this.camposExtras[1] = dtDatosSolicitud.Rows[0]["CamposExtra2"].ToString();
                                this.camposExtras[2] = dtDatosSolicitud.Rows[0]["CamposExtra3"].ToString();
                                this.camposExtras[3] = dtDatosSolicitud.Rows[0]["CamposExtra4"].ToString();
                                this.camposExtras[4] = dtDatosSolicitud.Rows[0]["CamposExtra5"].ToString();
                                this.camposExtras[5] = dtDatosSolicitud.Rows[0]["CamposExtra6"].ToString();
                                this.camposExtras[6] = dtDatosSolicitud.Rows[0]["CamposExtra7"].ToString();

                                // CampoExtra8 is converted only when it has non-blank text,
                                // because Convert.ToDateTime on an empty string would throw.
                                // documentoUsuario is not changed in this branch.
                                if (dtDatosSolicitud.Rows[0]["CamposExtra8"] != null && dtDatosSolicitud.Rows[0]["CamposExtra8"].ToString().Trim().Length > 0)
                                {
                                    this.camposExtras[7] = System.Convert.ToDateTime(dtDatosSolicitud.Rows[0]["CamposExtra8"]).ToString(formatoFecha);
                                }
                            }

                            this.querySB.Clear();
                            // The header insert lists 29 columns in a fixed order. The VALUES
                            // lines below follow the same order, each marked with a trailing
                            // comment, so a column added here needs a value line at the matching
                            // position.
                            this.querySB.AppendLine("INSERT INTO COTIZACION (");
                            this.querySB.AppendLine("[TieneMovimientos],");
                            this.querySB.AppendLine("[ID],");
                            this.querySB.AppendLine("[Solicitante],");
                            this.querySB.AppendLine("[Sucursal],");
                            this.querySB.AppendLine("[Moneda],");
                            this.querySB.AppendLine("[Proveedor],");
                            this.querySB.AppendLine("[ProveedorEmail1],");
                            this.querySB.AppendLine("[ObservacionesComprador],");
                            this.querySB.AppendLine("[FechaEmision],");
                            this.querySB.AppendLine("[FechaRequerida],");
                            this.querySB.AppendLine("[Referencia],");
                            this.querySB.AppendLine("[Condicion],");
                            this.querySB.AppendLine("[FormaEnvio],");
                            this.querySB.AppendLine("[SubTotal],");
                            this.querySB.AppendLine("[IVA],");
                            this.querySB.AppendLine("[IEPS],");
                            this.querySB.AppendLine("[Total],");
                            this.querySB.AppendLine("[ISR],");
                            this.querySB.AppendLine("[TipoCambio],");
                            this.querySB.AppendLine("[Origen],");
                            this.querySB.AppendLine("[Prioridad],");
                            this.querySB.AppendLine("[CampoExtra1],");
                            this.querySB.AppendLine("[CampoExtra2],");
                            this.querySB.AppendLine("[CampoExtra3],");
                            this.querySB.AppendLine("[CampoExtra4],");
                            this.querySB.AppendLine("[CampoExtra5],");
                            this.querySB.AppendLine("[CampoExtra6],");
                            this.querySB.AppendLine("[CampoExtra7],");
                            this.querySB.AppendLine("[CampoExtra8]");
                            this.querySB.AppendLine(") VALUES (");
                            // The header is created with TieneMovimientos 0 and all totals at
                            // zero. The lines are inserted later in a separate statement, and none
                            // of the code here updates these header fields afterwards.
                            this.querySB.AppendLine("0,");  //TieneMovimientos
                            // COTIZACION.ID receives the request id as text, while the lines use
                            // the identity value read after this insert. SELECT_Cotizacion and the
                            // later read-back find the header by this request id together with
                            // Proveedor.
                            this.querySB.AppendLine("'" + this.IDSolicitudCotizar + "', ");  //ID
                            this.querySB.AppendLine("'" + this.IDUsuarioSolicitanteSolicitud_OrdenCompra + "', "); //Solicitante
                            // Sucursal and TipoCambio are written without quotes, so their DataRow
                            // text must be a valid SQL numeric literal. A null value would produce
                            // an empty slot and invalid SQL.
                            this.querySB.AppendLine(string.Format("{0},", dtDatosSolicitud.Rows[0]["Sucursal"])); //Sucursal
                            this.querySB.AppendLine(string.Format("'{0}',", dtDatosSolicitud.Rows[0]["Moneda"]));  //Moneda
                            this.querySB.AppendLine("'" + this.IDProveedor + "', ");  //Proveedor
                            // ProveedorEmail1 receives the supplier code from the grid, not an
                            // e-mail address read from any table.
                            this.querySB.AppendLine("'" + this.codigoProveedor + "',"); //ProveedorEmail1
                            this.querySB.AppendLine("'" + INSERT_Comillas(this.observacionesComprador) + "',");  //ObservacionesComprador
                            // Issue date is the local client time at the moment of insert,
                            // formatted with the server's date format so that SQL Server reads it
                            // as a date.
                            this.querySB.AppendLine("'" + System.DateTime.Now.ToString(formatoFecha) + "',"); //FechaEmision
                            // The required date is fixed at 01/01/1900 12:00:00, parsed with an
                            // exact pattern and the current culture, then reformatted with the
                            // server's date format.
                            this.querySB.AppendLine("'" + DateTime.ParseExact("01/01/1900 12:00:00", "dd/MM/yyyy hh:mm:ss", null).ToString(formatoFecha) + "',"); //FechaRequerida
                            // Free-text fields from the request go through INSERT_Comillas, which
                            // doubles any single quotes so that the surrounding quotes stay
                            // balanced.
                            this.querySB.AppendLine(string.Format("'{0}',", INSERT_Comillas(dtDatosSolicitud.Rows[0]["Referencia"].ToString()))); //Referencia
                            this.querySB.AppendLine(string.Format("'{0}',", INSERT_Comillas(dtDatosSolicitud.Rows[0]["Condicion"].ToString())));  //Condicion
                            this.querySB.AppendLine(string.Format("'{0}',", INSERT_Comillas(dtDatosSolicitud.Rows[0]["FormaEnvio"].ToString())));  //FormaEnvio
                            this.querySB.AppendLine("0,");  //SubTotal
                            this.querySB.AppendLine("0,");  //IVA
                            this.querySB.AppendLine("0,");  //IEPS
                            this.querySB.AppendLine("0,");  //Total
                            this.querySB.AppendLine("NULL,");  //ISR
                            this.querySB.AppendLine(string.Format("{0},", dtDatosSolicitud.Rows[0]["TipoCambio"]));  //TipoCambio
                            // Origen 'Solicitud' is the value that SELECT_Cotizacion matches with
                            // like 'Solicitud%'. Once this row exists, a later check for the same
                            // request and supplier returns true and blocks a second insert.
                            this.querySB.AppendLine("'Solicitud',"); //Origen
                            this.querySB.AppendLine("NULL,");  //Prioridad
                            // Each null slot becomes an empty string before quoting, so an unset
                            // extra is stored as '' rather than making INSERT_Comillas throw on
                            // null.
                            this.querySB.AppendLine("'" + INSERT_Comillas(this.camposExtras[0] ?? "") + "',");  //CampoExtra1
                            this.querySB.AppendLine("'" + INSERT_Comillas(this.camposExtras[1] ?? "") + "',");  //CampoExtra2
                            this.querySB.AppendLine("'" + INSERT_Comillas(this.camposExtras[2] ?? "") + "',");  //CampoExtra3
                            this.querySB.AppendLine("'" + INSERT_Comillas(this.camposExtras[3] ?? "") + "',");  //CampoExtra4
                            this.querySB.AppendLine("'" + INSERT_Comillas(this.camposExtras[4] ?? "") + "',");  //CampoExtra5
                            this.querySB.AppendLine("'" + INSERT_Comillas(this.camposExtras[5] ?? "") + "',");  //CampoExtra6
                            this.querySB.AppendLine("'" + INSERT_Comillas(this.camposExtras[6] ?? "") + "',");  //CampoExtra7
                            // CampoExtra8 is taken from documentoUsuario and not from
                            // camposExtras[7]. It holds the formatted date only on the "Solicitud"
                            // path and is '' otherwise.
                            this.querySB.AppendLine("'" + documentoUsuario + "'"); //CampoExtra8
                            this.querySB.AppendLine(")");

                            // The code treats a false return from setInsertQuery as success; only
                            // then does it go on to read the identity and build the lines.
                            if (!this.objFunciones.setInsertQuery(this.querySB.ToString(), this.conexion))
                            {
                                // The identity is read on the same connection right after the
                                // header insert, and it becomes the ID for every
                                // COTIZACIONMOVIMIENTOS row. A value of zero or less stops the
                                // method silently.
                                IDCotizacionNueva = this.objFunciones.getSelectQueryIdentity(this.conexion);

                                if (IDCotizacionNueva > 0)
                                {
                                    this.querySB.Clear();
                                    // Line query for the request. Unlike the header query it has
                                    // no Cantidad>0 condition, so every line of the request is
                                    // copied, including lines with zero quantity.
                                    this.querySB.AppendLine("SELECT ");
                                    this.querySB.AppendLine("[Renglon]=SOLICITUDMOVIMIENTOS.Renglon, ");
                                    this.querySB.AppendLine("[RenglonID]=SOLICITUDMOVIMIENTOS.RenglonID, ");
                                    this.querySB.AppendLine("[Articulo]=SOLICITUDMOVIMIENTOS.Articulo, ");
                                    this.querySB.AppendLine("[ArticuloDescripcion]=SOLICITUDMOVIMIENTOS.ArticuloDescripcion, ");
                                    this.querySB.AppendLine("[ArticuloUnidad]=SOLICITUDMOVIMIENTOS.ArticuloUnidad, ");
                                    this.querySB.AppendLine("[CantidadPendiente]=SOLICITUDMOVIMIENTOS.CantidadPendiente, ");
                                    this.querySB.AppendLine("[SubCuenta]=SOLICITUDMOVIMIENTOS.SubCuenta, ");
                                    this.querySB.AppendLine("[CostoUnitario]=SOLICITUDMOVIMIENTOS.CostoUnitario, ");
                                    this.querySB.AppendLine("[PrecioIncluyeImpuesto]=SOLICITUDMOVIMIENTOS.PrecioIncluyeImpuesto ");
                                    this.querySB.AppendLine("FROM ");
                                    this.querySB.AppendLine("SOLICITUDMOVIMIENTOS ");
                                    this.querySB.AppendLine("INNER JOIN ");
                                    this.querySB.AppendLine("SOLICITUD ON SOLICITUD.ID=SOLICITUDMOVIMIENTOS.IDSolicitud ");
                                    this.querySB.AppendLine("WHERE ");
                                    this.querySB.AppendLine("SOLICITUDMOVIMIENTOS.IDSolicitud = " + this.IDSolicitudCotizar);

                                    dtArticulos = this.objFunciones.getSelectQueryBusquedaGrid(this.querySB.ToString(), this.conexion);

                                    // Without lines, the header stays inserted and the method ends
                                    // without a message or status change.
                                    if (dtArticulos != null && dtArticulos.Rows.Count > 0)
                                    {
                                        this.querySB.Clear();
                                        this.querySB.AppendLine("INSERT INTO COTIZACIONMOVIMIENTOS (");
                                        this.querySB.AppendLine("[ID],");
                                        this.querySB.AppendLine("[Renglon],");
                                        this.querySB.AppendLine("[RenglonID],");
                                        this.querySB.AppendLine("[Articulo],");
                                        this.querySB.AppendLine("[DescripcionExtra],");
                                        this.querySB.AppendLine("[Unidad],");
                                        this.querySB.AppendLine("[Cantidad],");
                                        this.querySB.AppendLine("[SubCuenta],");
                                        this.querySB.AppendLine("[Precio],");
                                        this.querySB.AppendLine("[PrecioIncluyeImpuesto],");
                                        this.querySB.AppendLine("[Descuento],");
                                        this.querySB.AppendLine("[DescuentoImporte],");
                                        this.querySB.AppendLine("[Impuesto1],");
                                        this.querySB.AppendLine("[Impuesto1Importe],");
                                        this.querySB.AppendLine("[Impuesto2],");
                                        this.querySB.AppendLine("[Impuesto2Importe],");
                                        this.querySB.AppendLine("[Impuesto3],");
                                        this.querySB.AppendLine("[Impuesto3Importe],");
                                        this.querySB.AppendLine("[Retencion1],");
                                        this.querySB.AppendLine("[Retencion1Importe],");
                                        this.querySB.AppendLine("[Retencion2],");
                                        this.querySB.AppendLine("[Retencion2Importe],");
                                        this.querySB.AppendLine("[Retencion3],");
                                        this.querySB.AppendLine("[Retencion3Importe],");
                                        this.querySB.AppendLine("[CantidadPendiente],");
                                        this.querySB.AppendLine("[CantidadCancelada],");
                                        this.querySB.AppendLine("[CantidadOrdenada],");
                                        this.querySB.AppendLine("[CantidadReservada],");
                                        this.querySB.AppendLine("[Sucursal],");
                                        this.querySB.AppendLine("[SubTotal],");
                                        this.querySB.AppendLine("[ImporteTotal],");
                                        this.querySB.AppendLine("[TotalBruto]");
                                        this.querySB.AppendLine(") VALUES ");

                                        // contadorRegistros counts the rows already written, so
                                        // that a comma goes only between row groups and never
                                        // after the last one.
                                        int contadorRegistros = 0;
                                        string descripcionArticulo = "";

                                        foreach (DataRow dr in dtArticulos.Rows)
                                        {
                                            // Only the description is passed through quote
                                            // doubling; Articulo, ArticuloUnidad and SubCuenta are
                                            // placed between quotes exactly as they come from the
                                            // row.
                                            descripcionArticulo = INSERT_Comillas(dr["ArticuloDescripcion"].ToString());

                                            // Each row group opens with "(" together with the new
                                            // quote key, and the closing ")" is added after
                                            // TotalBruto.
                                            this.querySB.AppendLine(string.Format("({0},", IDCotizacionNueva));  //ID
                                            this.querySB.AppendLine(string.Format("{0},", dr["Renglon"]));  //Renglon
                                            this.querySB.AppendLine(string.Format("{0},", dr["RenglonID"]));  //RenglonID
                                            this.querySB.AppendLine(string.Format("'{0}',", dr["Articulo"]));  //Articulo
                                            this.querySB.AppendLine("'" + descripcionArticulo + "',");  //DescripcionExtra
                                            this.querySB.AppendLine(string.Format("'{0}',", dr["ArticuloUnidad"]));  //Unidad
                                            // The quote line's Cantidad is the request line's
                                            // CantidadPendiente, and Precio is its CostoUnitario,
                                            // both written as unquoted numbers.
                                            this.querySB.AppendLine(string.Format("{0},", dr["CantidadPendiente"])); //Cantidad
                                            this.querySB.AppendLine(string.Format("'{0}',", dr["SubCuenta"]));//SubCuenta
                                            this.querySB.AppendLine(string.Format("{0},", dr["CostoUnitario"]));  //Precio
                                            this.querySB.AppendLine(string.Format("'{0}',", dr["PrecioIncluyeImpuesto"])); //PrecioIncluyeImpuesto
                                            // Discounts, taxes, withholdings, quantities other
                                            // than Cantidad, Sucursal and every total start at
                                            // zero for request-based lines.
                                            this.querySB.AppendLine("0,"); //Descuento
                                            this.querySB.AppendLine("0,"); //DescuentoImporte
                                            this.querySB.AppendLine("0,"); //Impuesto1
                                            this.querySB.AppendLine("0,"); //Impuesto1Importe
                                            this.querySB.AppendLine("0,"); //Impuesto2
                                            this.querySB.AppendLine("0,"); //Impuesto2Importe
                                            this.querySB.AppendLine("0,"); //Impuesto3
                                            this.querySB.AppendLine("0,"); //Impuesto3Importe
                                            this.querySB.AppendLine("0,"); //Retencion1
                                            this.querySB.AppendLine("0,"); //Retencion1Importe
                                            this.querySB.AppendLine("0,"); //Retencion2
                                            this.querySB.AppendLine("0,"); //Retencion2Importe
                                            this.querySB.AppendLine("0,"); //Retencion3
                                            this.querySB.AppendLine("0,"); //Retencion3Importe
                                            this.querySB.AppendLine("0,"); //CantidadPendiente
                                            this.querySB.AppendLine("0,"); //CantidadCancelada
                                            this.querySB.AppendLine("0,"); //CantidadOrdenada
                                            this.querySB.AppendLine("0,"); //CantidadReservada
                                            this.querySB.AppendLine("0,"); //Sucursal
                                            this.querySB.AppendLine("0,"); //SubTotal
                                            this.querySB.AppendLine("0,"); //ImporteTotal
                                            this.querySB.AppendLine("0"); //TotalBruto
                                            this.querySB.AppendLine(")");
                                            
                                            // Comma placement worked through: with 3 rows,
                                            // contadorRegistros is 0 and then 1 for the first two
                                            // rows, both below 2, so each gets a trailing comma;
                                            // at 2 the last row gets none. A single row skips the
                                            // outer test, which leaves "VALUES (...)" with no
                                            // comma.
                                            if(dtArticulos.Rows.Count > 1)
                                            {
                                                if (contadorRegistros < (dtArticulos.Rows.Count - 1))
                                                {
                                                    this.querySB.AppendLine(",");
                                                }
                                            }

                                            contadorRegistros++;
                                        }

                                        // Once all lines are in, the method treats the job as
                                        // done. The status update, read-back and close below run
                                        // only when this insert reports success.
                                        if (!this.objFunciones.setInsertQuery(this.querySB.ToString(), this.conexion))
                                        {
                                            // Only when the source is a request (tipoDocumento
                                            // exactly "Solicitud") is that SOLICITUD marked
                                            // CONCLUIDO. The result of setUpdateQuery is not
                                            // checked before continuing.
                                            if (tipoDocumento.Equals("Solicitud"))
                                            {
                                                this.querySB.Clear();
                                                this.querySB.AppendLine("UPDATE ");
                                                this.querySB.AppendLine("SOLICITUD ");
                                                this.querySB.AppendLine("SET ");
                                                this.querySB.AppendLine("Estatus='CONCLUIDO' ");
                                                this.querySB.AppendLine("WHERE SOLICITUD.ID = " + this.IDSolicitudCotizar);

                                                this.objFunciones.setUpdateQuery(this.querySB.ToString(), this.conexion);
                                            }

                                            // Reads the header back using the same request id,
                                            // Origen and supplier conditions as SELECT_Cotizacion,
                                            // and stores its ID in IDCotizacionNuevaCreada. That
                                            // ID is the request id written into COTIZACION.ID
                                            // above.
                                            this.querySB.Clear();
                                            this.querySB.AppendLine("SELECT ");
                                            this.querySB.AppendLine("[ID] = COTIZACION.ID ");
                                            this.querySB.AppendLine("FROM ");
                                            this.querySB.AppendLine("COTIZACION ");
                                            this.querySB.AppendLine("WHERE ");
                                            this.querySB.AppendLine("COTIZACION.id=" + this.IDSolicitudCotizar + " AND COTIZACION.Origen like 'Solicitud%' AND ");
                                            this.querySB.AppendLine("COTIZACION.Proveedor='" + this.IDProveedor + "'");

                                            this.IDCotizacionNuevaCreada = this.objFunciones.getSelectQueryId(this.querySB.ToString(), this.conexion);

                                            // This path closes the connection explicitly before
                                            // showing the success message and closing the form.
                                            this.objConexionSQL.doCerrarConexionSQL(this.conexion);

                                            MessageBox.Show("La cotización ha sido generada en la BD seleccionada.", "Proceso terminado", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            // estatus is set before Close, so whatever reads the
                                            // form after it closes sees true only when both
                                            // inserts succeeded.
                                            this.estatus = true;
                                            this.Close();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("No ha sido posible establecer una conexión con el siguiente origen:" + "\n\n" + "Tipo de datos: SQL Server" + "\n" + "Nombre del servidor: " + this.conexion.DataSource + "\n" + "Nombre de la base de datos: " + this.conexion.Database, "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("La empresa no está definida." + "\n" + "Vuelva a intentarlo.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ha ocurrido el siguiente error:\n" + ex.Message, "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Variant that builds the quote from a purchase order (IDOrdenCompraCotizar). It copies
        /// the order's condition, shipping, totals and exchange rate into the header, and all tax
        /// and discount details into the lines. It follows the same header-insert, identity and
        /// multi-row line-insert sequence as the request version, but updates no status and does
        /// not set IDCotizacionNuevaCreada.
        /// </summary>
        void INSERT_CotizacionEncabezadoMovimientos_Cotizacion()
        {
            this.objFunciones = new clsFunciones();
            this.objConexionSQL = new clsFuncionesConexionSQL();
            this.dtProveedores = new DataTable();
            this.querySB = new StringBuilder();
            this.conexion = new SqlConnection();
            DataTable dtOrdenCompra = new DataTable(), dtArticulos = new DataTable();
            this.observacionesComprador = this.txtObservacionComprador.Text.Trim();
            string formatoFecha = "";
            int IDCotizacionNueva = 0;

            try
            {
                if (this.bdEmpresa.Trim().Length > 0)
                {
                    this.conexion = this.objConexionSQL.doConexionSQLContabilidad(this.bdEmpresa);

                    if (this.conexion != null && this.conexion.State == ConnectionState.Open)
                    {
                        formatoFecha = this.objFunciones.doObtenerFormatoFecha(this.conexion);

                        this.querySB.Clear();
                        this.querySB.AppendLine("SELECT ");
                        this.querySB.AppendLine("[Sucursal]=ORDENCOMPRA.Sucursal, ");
                        this.querySB.AppendLine("[Moneda]=ORDENCOMPRA.Moneda, ");
                        this.querySB.AppendLine("[TipoCambio]=ORDENCOMPRA.TipoCambio, ");
                        this.querySB.AppendLine("[CondicionPago]=ORDENCOMPRA.Condicion, ");
                        this.querySB.AppendLine("[FormaEnvio]=ORDENCOMPRA.FormaEnvio, ");
                        this.querySB.AppendLine("[SubTotal]=ORDENCOMPRA.SubTotal, ");
                        this.querySB.AppendLine("[IVA]=ORDENCOMPRA.IVA, ");
                        this.querySB.AppendLine("[ImporteTotal]=ORDENCOMPRA.ImporteTotal, ");
                        this.querySB.AppendLine("[Referencia]=ORDENCOMPRA.Referencia, ");
                        this.querySB.AppendLine("[Observaciones]=ORDENCOMPRA.Observaciones, ");
                        this.querySB.AppendLine("[DocumentoUsuario]=ORDENCOMPRA.DocumentoUsuario ");
                        this.querySB.AppendLine("FROM ");
                        this.querySB.AppendLine("ORDENCOMPRA ");
                        this.querySB.AppendLine("WHERE ");
                        // The order id is concatenated without quotes, so IDOrdenCompraCotizar
                        // must be numeric text; if no row matches, the method ends silently.
                        this.querySB.AppendLine("ORDENCOMPRA.ID = " + this.IDOrdenCompraCotizar);

                        dtOrdenCompra = this.objFunciones.getSelectQueryBusquedaGrid(this.querySB.ToString(), conexion);

                        if (dtOrdenCompra != null && dtOrdenCompra.Rows.Count > 0)
                        {
                            this.querySB.Clear();
                            this.querySB.AppendLine("INSERT INTO COTIZACION (");
                            this.querySB.AppendLine("[TieneMovimientos],");
                            this.querySB.AppendLine("[ID],");
                            this.querySB.AppendLine("[Solicitante],");
                            this.querySB.AppendLine("[Sucursal],");
                            this.querySB.AppendLine("[Moneda],");
                            this.querySB.AppendLine("[Proveedor],");
                            this.querySB.AppendLine("[ProveedorEmail1],");
                            this.querySB.AppendLine("[ObservacionesComprador],");
                            this.querySB.AppendLine("[FechaEmision],");
                            this.querySB.AppendLine("[FechaRequerida],");
                            this.querySB.AppendLine("[Referencia],");
                            this.querySB.AppendLine("[Condicion],");
                            this.querySB.AppendLine("[FormaEnvio],");
                            this.querySB.AppendLine("[SubTotal],");
                            this.querySB.AppendLine("[IVA],");
                            this.querySB.AppendLine("[IEPS],");
                            this.querySB.AppendLine("[Total],");
                            this.querySB.AppendLine("[ISR],");
                            this.querySB.AppendLine("[TipoCambio],");
                            this.querySB.AppendLine("[Origen],");
                            this.querySB.AppendLine("[Prioridad],");
                            this.querySB.AppendLine("[CampoExtra1],");
                            this.querySB.AppendLine("[CampoExtra2],");
                            this.querySB.AppendLine("[CampoExtra3],");
                            this.querySB.AppendLine("[CampoExtra4],");
                            this.querySB.AppendLine("[CampoExtra5],");
                            this.querySB.AppendLine("[CampoExtra6],");
                            this.querySB.AppendLine("[CampoExtra7],");
                            this.querySB.AppendLine("[CampoExtra8]");
                            this.querySB.AppendLine(") VALUES (");
                            this.querySB.AppendLine("0,");  //TieneMovimientos
                            // The header ID is still IDSolicitudCotizar on this path, while the
                            // data come from the purchase order.
                            this.querySB.AppendLine("'" + this.IDSolicitudCotizar + "', ");  //ID
                            this.querySB.AppendLine("'" + this.IDUsuarioSolicitanteSolicitud_OrdenCompra + "', "); //Solicitante
                            this.querySB.AppendLine(string.Format("{0},", dtOrdenCompra.Rows[0]["Sucursal"])); //Sucursal
                            this.querySB.AppendLine(string.Format("'{0}',", dtOrdenCompra.Rows[0]["Moneda"]));  //Moneda
                            this.querySB.AppendLine("'" + this.IDProveedor + "', ");  //Proveedor
                            this.querySB.AppendLine("'" + this.codigoProveedor + "',"); //ProveedorEmail1
                            this.querySB.AppendLine("'" + INSERT_Comillas(this.observacionesComprador) + "',");  //ObservacionesComprador
                            this.querySB.AppendLine("'" + System.DateTime.Now.ToString(formatoFecha) + "',"); //FechaEmision
                            this.querySB.AppendLine("'" + DateTime.ParseExact("01/01/1900 12:00:00", "dd/MM/yyyy hh:mm:ss", null).ToString(formatoFecha) + "',"); //FechaRequerida
                            // Referencia is left as an empty string here, and the order's
                            // Referencia, Observaciones and DocumentoUsuario are selected but not
                            // copied into the header.
                            this.querySB.AppendLine("'',"); //Referencia
                            this.querySB.AppendLine(string.Format("'{0}',", INSERT_Comillas(dtOrdenCompra.Rows[0]["CondicionPago"].ToString())));  //Condicion
                            this.querySB.AppendLine(string.Format("'{0}',", INSERT_Comillas(dtOrdenCompra.Rows[0]["FormaEnvio"].ToString())));  //FormaEnvio
                            // Unlike the request path, SubTotal, IVA and Total come from the
                            // order. They are written unquoted, so they must format as SQL numeric
                            // literals.
                            this.querySB.AppendLine(string.Format("{0},", dtOrdenCompra.Rows[0]["SubTotal"]));  //SubTotal
                            this.querySB.AppendLine(string.Format("{0},", dtOrdenCompra.Rows[0]["IVA"]));  //IVA
                            this.querySB.AppendLine("0,");  //IEPS
                            this.querySB.AppendLine(string.Format("{0},", dtOrdenCompra.Rows[0]["ImporteTotal"]));  //Total
                            this.querySB.AppendLine("NULL,");  //ISR
                            this.querySB.AppendLine(string.Format("{0},", dtOrdenCompra.Rows[0]["TipoCambio"]));  //TipoCambio
                            // Origen is also 'Solicitud' here, so SELECT_Cotizacion counts this
                            // header as a quote for IDSolicitudCotizar and that supplier.
                            this.querySB.AppendLine("'Solicitud',"); //Origen
                            this.querySB.AppendLine("NULL,");  //Prioridad
                            // Unlike the request path, all eight extra fields are stored as NULL.
                            this.querySB.AppendLine("NULL,");  //CampoExtra1
                            this.querySB.AppendLine("NULL,");  //CampoExtra2
                            this.querySB.AppendLine("NULL,");  //CampoExtra3
                            this.querySB.AppendLine("NULL,");  //CampoExtra4
                            this.querySB.AppendLine("NULL,");  //CampoExtra5
                            this.querySB.AppendLine("NULL,");  //CampoExtra6
                            this.querySB.AppendLine("NULL,");  //CampoExtra7
                            this.querySB.AppendLine("NULL"); //CampoExtra8
                            this.querySB.AppendLine(")");

                            if (!this.objFunciones.setInsertQuery(this.querySB.ToString(), this.conexion))
                            {
                                // As on the request path, the header identity read on the same
                                // connection becomes the ID of every line row.
                                IDCotizacionNueva = this.objFunciones.getSelectQueryIdentity(this.conexion);

                                if (IDCotizacionNueva > 0)
                                {
                                    this.querySB.Clear();
                                    // RenglonID is read as the alias RenglonOrden, and
                                    // CantidadOrdenada repeats Cantidad. Renaming an alias means
                                    // changing the matching dr["..."] lookup in the loop below.
                                    this.querySB.AppendLine("SELECT ");
                                    this.querySB.AppendLine("[Renglon]=ORDENCOMPRAMOVIMIENTOS.Renglon, ");
                                    this.querySB.AppendLine("[RenglonOrden]=ORDENCOMPRAMOVIMIENTOS.RenglonID, ");
                                    this.querySB.AppendLine("[Articulo]=ORDENCOMPRAMOVIMIENTOS.Articulo, ");
                                    this.querySB.AppendLine("[ArticuloDescripcion]=ORDENCOMPRAMOVIMIENTOS.ArticuloDescripcion, ");
                                    this.querySB.AppendLine("[ArticuloUnidad]=ORDENCOMPRAMOVIMIENTOS.ArticuloUnidad, ");
                                    this.querySB.AppendLine("[Cantidad]=ORDENCOMPRAMOVIMIENTOS.Cantidad, ");
                                    this.querySB.AppendLine("[SubCuenta]=ORDENCOMPRAMOVIMIENTOS.SubCuenta, ");
                                    this.querySB.AppendLine("[Precio]=ORDENCOMPRAMOVIMIENTOS.CostoUnitario, ");
                                    this.querySB.AppendLine("[PrecioIncluyeImpuesto]=ORDENCOMPRAMOVIMIENTOS.PrecioIncluyeImpuesto, ");
                                    this.querySB.AppendLine("[Descuento]=ORDENCOMPRAMOVIMIENTOS.DescuentoLinea, ");
                                    this.querySB.AppendLine("[DescuentoImporte]=ORDENCOMPRAMOVIMIENTOS.DescuentoImporte, ");
                                    this.querySB.AppendLine("[Impuesto1]=ORDENCOMPRAMOVIMIENTOS.Impuesto1, ");
                                    this.querySB.AppendLine("[Impuesto1Importe]=ORDENCOMPRAMOVIMIENTOS.Impuesto1Importe, ");
                                    this.querySB.AppendLine("[Impuesto2]=ORDENCOMPRAMOVIMIENTOS.Impuesto2, ");
                                    this.querySB.AppendLine("[Impuesto2Importe]=ORDENCOMPRAMOVIMIENTOS.Impuesto2Importe, ");
                                    this.querySB.AppendLine("[Impuesto3]=ORDENCOMPRAMOVIMIENTOS.Impuesto3, ");
                                    this.querySB.AppendLine("[Impuesto3Importe]=ORDENCOMPRAMOVIMIENTOS.Impuesto3Importe, ");
                                    this.querySB.AppendLine("[Retencion1]=ORDENCOMPRAMOVIMIENTOS.Retencion1, ");
                                    this.querySB.AppendLine("[Retencion1Importe]=ORDENCOMPRAMOVIMIENTOS.Retencion1Importe, ");
                                    this.querySB.AppendLine("[Retencion2]=ORDENCOMPRAMOVIMIENTOS.Retencion2, ");
                                    this.querySB.AppendLine("[Retencion2Importe]=ORDENCOMPRAMOVIMIENTOS.Retencion2Importe, ");
                                    this.querySB.AppendLine("[Retencion3]=ORDENCOMPRAMOVIMIENTOS.Retencion3, ");
                                    this.querySB.AppendLine("[Retencion3Importe]=ORDENCOMPRAMOVIMIENTOS.Retencion3Importe, ");
                                    this.querySB.AppendLine("[CantidadPendiente]=ORDENCOMPRAMOVIMIENTOS.CantidadPendiente, ");
                                    this.querySB.AppendLine("[CantidadCancelada]=ORDENCOMPRAMOVIMIENTOS.CantidadCancelada, ");
                                    this.querySB.AppendLine("[CantidadOrdenada]=ORDENCOMPRAMOVIMIENTOS.Cantidad, ");
                                    this.querySB.AppendLine("[CantidadReservada]=ORDENCOMPRAMOVIMIENTOS.CantidadReservada, ");
                                    this.querySB.AppendLine("[Sucursal]=ORDENCOMPRAMOVIMIENTOS.Sucursal, ");
                                    this.querySB.AppendLine("[SubTotal]=ORDENCOMPRAMOVIMIENTOS.SubTotal, ");
                                    this.querySB.AppendLine("[ImporteTotal]=ORDENCOMPRAMOVIMIENTOS.ImporteTotal, ");
                                    // TotalBruto is computed in SQL as quantity times unit cost
                                    // minus the discount amount. For example, 3 × 10.00 − 5.00 =
                                    // 25.00.
                                    this.querySB.AppendLine("[TotalBruto]=((ORDENCOMPRAMOVIMIENTOS.Cantidad*ORDENCOMPRAMOVIMIENTOS.CostoUnitario) - ORDENCOMPRAMOVIMIENTOS.DescuentoImporte) ");
                                    this.querySB.AppendLine("FROM ");
                                    this.querySB.AppendLine("ORDENCOMPRAMOVIMIENTOS ");
                                    this.querySB.AppendLine("INNER JOIN ");
                                    this.querySB.AppendLine("ORDENCOMPRA ON ");
                                    this.querySB.AppendLine("ORDENCOMPRA.ID=ORDENCOMPRAMOVIMIENTOS.ID ");
                                    // Only order lines with a positive Cantidad are copied into
                                    // the quote.
                                    this.querySB.AppendLine("AND ORDENCOMPRAMOVIMIENTOS.Cantidad>0 ");
                                    this.querySB.AppendLine("WHERE ");
                                    this.querySB.AppendLine("ORDENCOMPRA.ID = " + this.IDOrdenCompraCotizar);

                                    dtArticulos = this.objFunciones.getSelectQueryBusquedaGrid(this.querySB.ToString(), this.conexion);

                                    if (dtArticulos != null && dtArticulos.Rows.Count > 0)
                                    {
                                        this.querySB.Clear();
                                        this.querySB.AppendLine("INSERT INTO COTIZACIONMOVIMIENTOS (");
                                        this.querySB.AppendLine("[ID],");
                                        this.querySB.AppendLine("[Renglon],");
                                        this.querySB.AppendLine("[RenglonID],");
                                        this.querySB.AppendLine("[Articulo],");
                                        this.querySB.AppendLine("[DescripcionExtra],");
                                        this.querySB.AppendLine("[Unidad],");
                                        this.querySB.AppendLine("[Cantidad],");
                                        this.querySB.AppendLine("[SubCuenta],");
                                        this.querySB.AppendLine("[Precio],");
                                        this.querySB.AppendLine("[PrecioIncluyeImpuesto],");
                                        this.querySB.AppendLine("[Descuento],");
                                        this.querySB.AppendLine("[DescuentoImporte],");
                                        this.querySB.AppendLine("[Impuesto1],");
                                        this.querySB.AppendLine("[Impuesto1Importe],");
                                        this.querySB.AppendLine("[Impuesto2],");
                                        this.querySB.AppendLine("[Impuesto2Importe],");
                                        this.querySB.AppendLine("[Impuesto3],");
                                        this.querySB.AppendLine("[Impuesto3Importe],");
                                        this.querySB.AppendLine("[Retencion1],");
                                        this.querySB.AppendLine("[Retencion1Importe],");
                                        this.querySB.AppendLine("[Retencion2],");
                                        this.querySB.AppendLine("[Retencion2Importe],");
                                        this.querySB.AppendLine("[Retencion3],");
                                        this.querySB.AppendLine("[Retencion3Importe],");
                                        this.querySB.AppendLine("[CantidadPendiente],");
                                        this.querySB.AppendLine("[CantidadCancelada],");
                                        this.querySB.AppendLine("[CantidadOrdenada],");
                                        this.querySB.AppendLine("[CantidadReservada],");
                                        this.querySB.AppendLine("[Sucursal],");
                                        this.querySB.AppendLine("[SubTotal],");
                                        this.querySB.AppendLine("[ImporteTotal],");
                                        this.querySB.AppendLine("[TotalBruto]");
                                        this.querySB.AppendLine(") VALUES ");

                                        int contadorRegistros = 0;

                                        foreach (DataRow dr in dtArticulos.Rows)
                                        {
                                            // Each column is copied from the order line in the
                                            // same order as the column list. The quote-doubled
                                            // description is the only quoted text that gets
                                            // escaping.
                                            this.querySB.AppendLine(string.Format("({0},", IDCotizacionNueva));  //ID
                                            this.querySB.AppendLine(string.Format("{0},", dr["Renglon"]));  //Renglon
                                            this.querySB.AppendLine(string.Format("{0},", dr["RenglonOrden"]));  //RenglonID
                                            this.querySB.AppendLine(string.Format("'{0}',", dr["Articulo"]));  //Articulo
                                            this.querySB.AppendLine(string.Format("'{0}',", INSERT_Comillas(dr["ArticuloDescripcion"].ToString())));  //DescripcionExtra
                                            this.querySB.AppendLine(string.Format("'{0}',", dr["ArticuloUnidad"]));  //Unidad
                                            this.querySB.AppendLine(string.Format("{0},", dr["Cantidad"]));  //Cantidad
                                            this.querySB.AppendLine(string.Format("'{0}',", dr["SubCuenta"]));//SubCuenta
                                            this.querySB.AppendLine(string.Format("{0},", dr["Precio"]));  //Precio
                                            this.querySB.AppendLine(string.Format("'{0}',", dr["PrecioIncluyeImpuesto"])); //PrecioIncluyeImpuesto
                                            this.querySB.AppendLine(string.Format("{0},", dr["Descuento"]));  //Descuento
                                            this.querySB.AppendLine(string.Format("{0},", dr["DescuentoImporte"]));  //DescuentoImporte
                                            this.querySB.AppendLine(string.Format("{0},", dr["Impuesto1"]));  //Impuesto1
                                            this.querySB.AppendLine(string.Format("{0},", dr["Impuesto1Importe"]));  //Impuesto1Importe
                                            this.querySB.AppendLine(string.Format("{0},", dr["Impuesto2"]));  //Impuesto2
                                            this.querySB.AppendLine(string.Format("{0},", dr["Impuesto2Importe"]));  //Impuesto2Importe
                                            this.querySB.AppendLine(string.Format("{0},", dr["Impuesto3"]));  //Impuesto3
                                            this.querySB.AppendLine(string.Format("{0},", dr["Impuesto3Importe"]));  //Impuesto3Importe
                                            this.querySB.AppendLine(string.Format("{0},", dr["Retencion1"]));  //Retencion1
                                            this.querySB.AppendLine(string.Format("{0},", dr["Retencion1Importe"]));  //Retencion1Importe
                                            this.querySB.AppendLine(string.Format("{0},", dr["Retencion2"]));  //Retencion2
                                            this.querySB.AppendLine(string.Format("{0},", dr["Retencion2Importe"]));  //Retencion2Importe
                                            this.querySB.AppendLine(string.Format("{0},", dr["Retencion3"]));  //Retencion3
                                            this.querySB.AppendLine(string.Format("{0},", dr["Retencion3Importe"]));  //Retencion3Importe
                                            this.querySB.AppendLine(string.Format("{0},", dr["CantidadPendiente"]));  //CantidadPendiente
                                            this.querySB.AppendLine(string.Format("{0},", dr["CantidadCancelada"]));  //CantidadCancelada
                                            this.querySB.AppendLine(string.Format("{0},", dr["CantidadOrdenada"]));  //CantidadOrdenada
                                            this.querySB.AppendLine(string.Format("{0},", dr["CantidadReservada"]));  //CantidadReservada
                                            this.querySB.AppendLine(string.Format("{0},", dr["Sucursal"]));  //Sucursal
                                            this.querySB.AppendLine(string.Format("{0},", dr["SubTotal"]));  //SubTotal
                                            this.querySB.AppendLine(string.Format("{0},", dr["ImporteTotal"]));  //ImporteTotal
                                            this.querySB.AppendLine(string.Format("{0}", dr["TotalBruto"]));  //TotalBruto
                                            this.querySB.AppendLine(")");
                                            
                                            // Uses the same separator logic as the request path: a
                                            // comma after every row group except the last one.
                                            if(dtArticulos.Rows.Count > 1)
                                            {
                                                if (contadorRegistros < (dtArticulos.Rows.Count - 1))
                                                {
                                                    this.querySB.AppendLine(",");
                                                }
                                            }

                                            contadorRegistros++;
                                        }

                                        // On success it shows the message, sets estatus and
                                        // closes. This path leaves the connection to the helper
                                        // and does not mark the order.
                                        if (!this.objFunciones.setInsertQuery(this.querySB.ToString(), this.conexion))
                                        {

                                            MessageBox.Show("La cotización ha sido generada en la BD seleccionada.", "Proceso terminado", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            this.estatus = true;
                                            this.Close();
                                            
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("No ha sido posible establecer una conexión con el siguiente origen:" + "\n\n" + "Tipo de datos: SQL Server" + "\n" + "Nombre del servidor: " + this.conexion.DataSource + "\n" + "Nombre de la base de datos: " + this.conexion.Database, "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("La empresa no está definida." + "\n" + "Vuelva a intentarlo.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ha ocurrido el siguiente error:\n" + ex.Message, "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns true when COTIZACION already holds a row with this request id, an Origen
        /// starting with 'Solicitud' and this supplier. It also returns true after any error it
        /// reports, such as a blank company, a connection that is not Open, or an exception.
        /// Callers insert only on false.
        /// </summary>
        bool SELECT_Cotizacion(string IDSolicitud, string IDProvedor)
        {
            this.objFunciones = new clsFunciones();
            this.objConexionSQL = new clsFuncionesConexionSQL();
            this.querySB = new StringBuilder();
            this.conexion = new SqlConnection();
            DataTable dtCotizacion = new DataTable();
            // This local estatus hides the form field of the same name, so the check never changes
            // the form's result flag.
            bool estatus = false;

            try
            {
                if (this.bdEmpresa.Trim().Length > 0)
                {
                    this.conexion = this.objConexionSQL.doConexionSQLContabilidad(this.bdEmpresa);

                    if (this.conexion != null && this.conexion.State == ConnectionState.Open)
                    {
                        this.querySB.Clear();
                        this.querySB.AppendLine("SELECT ");
                        this.querySB.AppendLine("[ID]=COTIZACION.ID ");
                        this.querySB.AppendLine("FROM ");
                        this.querySB.AppendLine("COTIZACION ");
                        this.querySB.AppendLine("WHERE ");
                        // Both values are concatenated into the SQL text: the request id without
                        // quotes, the supplier id between quotes. The conditions must stay the
                        // same as the values the insert writes.
                        this.querySB.AppendLine("COTIZACION.id=" + IDSolicitud + " AND COTIZACION.Origen like 'Solicitud%' AND ");
                        this.querySB.AppendLine("COTIZACION.Proveedor='" + IDProvedor + "'");

                        dtCotizacion = this.objFunciones.getSelectQueryBusquedaGrid(this.querySB.ToString(), this.conexion);

                        // One or more matching rows count as an existing quote. A null result from
                        // the helper counts as no quote.
                        if (dtCotizacion != null && dtCotizacion.Rows.Count > 0)
                        {
                            estatus = true;
                        }
                    }
                    else
                    {
                        MessageBox.Show("No ha sido posible establecer una conexión con el siguiente origen:" + "\n\n" + "Tipo de datos: SQL Server" + "\n" + "Nombre del servidor: " + this.conexion.DataSource + "\n" + "Nombre de la base de datos: " + this.conexion.Database, "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // A failed connection returns true, which keeps the caller from trying an
                        // insert that would need the same connection.
                        estatus = true;
                    }
                }
                else
                {
                    MessageBox.Show("La empresa no está definida." + "\n" + "Vuelva a intentarlo.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    estatus = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ha ocurrido el siguiente error:\n" + ex.Message, "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                estatus = true;
            }

            return estatus;
        }

        /// <summary>
        /// Opens a connection to the company database and reports a blank company or a connection
        /// that is not Open, following the same guard pattern as the other database methods.
        /// </summary>
        void INSERT_CotizacionMovimientos()
        {
            this.objFunciones = new clsFunciones();
            this.objConexionSQL = new clsFuncionesConexionSQL();
            this.dtProveedores = new DataTable();
            this.querySB = new StringBuilder();
            this.conexion = new SqlConnection();

            try
            {
                this.querySB.Clear();

                // A blank company name stops here with the same message the other methods use.
                if (this.bdEmpresa.Trim().Length > 0)
                {
                    this.conexion = this.objConexionSQL.doConexionSQLContabilidad(this.bdEmpresa);

                    if (this.conexion != null && this.conexion.State == ConnectionState.Open)
                    {
                    }
                    else
                    {
                        MessageBox.Show("No ha sido posible establecer una conexión con el siguiente origen:" + "\n\n" + "Tipo de datos: SQL Server" + "\n" + "Nombre del servidor: " + this.conexion.DataSource + "\n" + "Nombre de la base de datos: " + this.conexion.Database, "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("La empresa no está definida." + "\n" + "Vuelva a intentarlo.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ha ocurrido el siguiente error:\n" + ex.Message, "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Doubles every single quote so the text can sit inside a SQL string literal. For example,
        /// "a'b'c" becomes "a''b''c". texto must not be null, because its Length is read; callers
        /// pass ToString results or values already covered with ?? "".
        /// </summary>
        private string INSERT_Comillas(string texto)
        {
            string textoOriginal = texto, textoFinal;
            // Counts the quotes inserted so far. Positions come from the unchanged input, so each
            // insert point in the growing copy is shifted right by that count.
            int espacios = 0;

            // The loop scans the original texto, not the growing copy, so an inserted quote is
            // never found again. That is what stops the doubling from repeating forever.
            for (int i = 0; i <= (texto.Length - 1); i++)
            {
                if (texto[i].Equals('\''))
                {
                    // Trace for "a'b'c": at i=1 the quote goes in at position 1, giving "a''b'c"
                    // with espacios 1; at i=3 it goes in at 3+1=4, giving "a''b''c".
                    textoOriginal = textoOriginal.Insert((i + espacios), "'");
                    espacios++;
                }
            }

            textoFinal = textoOriginal;

            return textoFinal;
        }
    }
}
