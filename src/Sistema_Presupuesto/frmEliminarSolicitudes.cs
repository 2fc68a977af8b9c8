/*
 * A Windows Forms window that lists either solicitudes (tipoDoc 1) or cotizaciones (any other
 * tipoDoc) for one empresa in a grid with a leading checkbox column. The user can narrow the rows
 * by typing, tick rows, and delete the ticked documents. On load a permission flag is read first,
 * because it decides which cotización query runs and which columns the text filter searches. The
 * DataTable dt feeds both the grid and the filter, and each reload replaces it. Deleting opens one
 * connection, hands it to borrarSol or borrarCot, and reloads the grid when that call returns
 * true, with a wait window shown around the database work.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public class frmEliminarSolicitudes : Form
    {
        /// <summary>
        /// Helpers used for every connection, query and delete; SELECT_IDCotizacionEliminar and
        /// SELECT_PermisoEliminar create their own local instances instead.
        /// </summary>
        clsFuncionesConexionSQL objConexion = new clsFuncionesConexionSQL();
        clsFunciones objFunciones = new clsFunciones();

        /// <summary>
        /// 1 selects the solicitud queries and delete path; any other value takes the cotización
        /// paths, while titles and extra column setup check for exactly 2.
        /// </summary>
        private int tipoDoc;
        /// <summary>
        /// Passed to doConexionSQLContabilidad; both SELECT_ helper methods skip the database
        /// entirely when it is blank.
        /// </summary>
        private string empresa;
        private string formFecPC;
        private string formatoSQL;
        /// <summary>
        /// Latest query result, bound to dgvSol; txtReferencia_TextChanged filters its DefaultView,
        /// so the filter always applies to whatever the last reload produced.
        /// </summary>
        private DataTable dt = new DataTable();
        /// <summary>
        /// Scratch cell reused by checkSomeTrue, borrarSol and borrarCot while walking the rows; it
        /// holds no state between calls.
        /// </summary>
        DataGridViewCheckBoxCell ch1 = new DataGridViewCheckBoxCell();
        private WaitFormFunc waitForm = new WaitFormFunc();
        /// <summary>
        /// Public flags set to true as soon as the user confirms a delete, before any check decides
        /// whether anything is actually removed.
        /// </summary>
        public bool modDoc, modCot;
        /// <summary>
        /// Reset and filled by SELECT_IDCotizacionEliminar with the NumRecepcionBien values of the
        /// rows it reports as deletable, joined with ", ".
        /// </summary>
        private string IDSolicitudFinal = "";

        /// <summary>
        /// Result of SELECT_PermisoEliminar, read once in the Load handler; it chooses the
        /// cotización query and the filter columns.
        /// </summary>
        bool permisoEliminar = false;

        private IContainer components = null;
        private CachedRptSolicitud cachedRptSolicitud1;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripButton tsbEliminarSolicitud;
        private ToolStripButton tsbCerrar;
        private DataGridView dgvSol;
        private GroupBox groupBox2;
        private Panel plTituloDatos;
        private Label lblTituloDatos;
        private TextBox txtReferencia;
        private Label lblBusquedaPor;
        private Panel panel1;
        private Label lblTipo;
        private Label lblCantidadSolicitudes;

        /// <summary>
        /// tipoDoc defaults to 1 (solicitudes). InitializeComponent must run first because the
        /// labels changed below for tipoDoc 2 are created there.
        /// </summary>
        public frmEliminarSolicitudes(string empresa, int tipoDoc = 1)
        {
            InitializeComponent();
            configVentana();
            this.empresa = empresa;
            this.tipoDoc = tipoDoc;
            if (tipoDoc == 2)
            {
                this.Text = "Eliminar Cotización";
                toolStripLabel1.Text = "Eliminar Cotización";
            }

            // Culture short date pattern, later used as the display format of grid column 3
            // (FechaElaboracion in all three queries).
            formFecPC = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
        }

        /// <summary>
        /// Fixes the window size (no maximize, single fixed border) and places it on the primary
        /// screen's working area.
        /// </summary>
        public void configVentana()
        {
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            this.Location = Screen.PrimaryScreen.WorkingArea.Location;
            FormBorderStyle = FormBorderStyle.FixedSingle;
        }

        /// <summary>
        /// The permission must be read before the load because SELECT_Solicitudes_Cotizaciones
        /// takes it as the choice between its two cotización queries.
        /// </summary>
        private void EliminarSolicitudes_Load(object sender, EventArgs e)
        {
            if (tipoDoc != 1)
            {
                lblBusquedaPor.Text = "Buscar por Referencia de Cotización";
                lblTipo.Text = "Documentos (Cotizaciones)";
            }
            permisoEliminar = SELECT_PermisoEliminar();
            SELECT_Solicitudes_Cotizaciones(permisoEliminar);
        }

        /// <summary>
        /// Each keystroke disables Eliminar and rebuilds a DataView RowFilter over dt. Convert(...,
        /// 'System.String') lets LIKE work on numeric ID columns, and the three column sets match
        /// the aliases of the three queries. Blank text gives an empty filter, which shows every
        /// row. Example: typing 12 in solicitud mode keeps rows whose IDSolicitud is 112 or whose
        /// Comentario contains "12".
        /// </summary>
        private void txtReferencia_TextChanged(object sender, EventArgs e)
        {
            tsbEliminarSolicitud.Enabled = false;
            string condicion = "";
            if (txtReferencia.Text.Trim().Length > 0)
            {
                // Single quotes are doubled because the filter wraps the text in quoted string
                // literals. The text itself is not trimmed; Trim only decides whether to filter.
                string texto = txtReferencia.Text.Replace("'", "''");
                if(tipoDoc == 1)
                {
                    condicion = "Convert(IDSolicitud, 'System.String') LIKE '%" + texto + "%' Or Convert(IDUsuarioSolicita, 'System.String') LIKE '%" + texto + "%' " +
                  "Or Convert(IDProveedor, 'System.String') LIKE '%" + texto + "%' Or Comentario LIKE '%" + texto + "%'";
                }
                else if (permisoEliminar)
                {
                    condicion = "Convert(IDCotizacion, 'System.String') LIKE '%" + texto + "%' Or Convert(IDUsuarioCot, 'System.String') LIKE '%" + texto + "%' " +
                  "Or Convert(IDProveedor, 'System.String') LIKE '%" + texto + "%' Or Comentario LIKE '%" + texto + "%'";
                }
                else
                {
                    condicion = "Convert(IDUsuarioCotiza, 'System.String') LIKE '%" + texto + "%' " +
                  "Or Convert(IDProveedorCotiza, 'System.String') LIKE '%" + texto + "%' Or Convert(IDCotizacion, 'System.String') LIKE '%" + texto +
                  "%' Or Comentario LIKE '%" + texto + "%' Or Convert(IDSolicitudCotizacion, 'System.String') LIKE '%" + texto + "%'";
                }
                
            }
            dt.DefaultView.RowFilter = condicion;
        }

        /// <summary>
        /// Clears the grid, runs one query chosen by tipoDoc and eliminarCotizacion, closes the
        /// connection, then rebuilds the columns. The CASE expressions turn the NULLs produced by
        /// the left joins into 0. A document with several matching joined rows appears once per
        /// match.
        /// </summary>
        private void SELECT_Solicitudes_Cotizaciones(bool eliminarCotizacion)
        {
            StringBuilder sqlCommand = new StringBuilder();
            ventanaEspera(true);
            dgvSol.DataSource = null;
            dgvSol.Columns.Clear();

            SqlConnection conn;
            conn = objConexion.doConexionSQLContabilidad(empresa);
            formatoSQL = objFunciones.doObtenerFormatoFecha(conn);

            if (tipoDoc == 1)
            {

                sqlCommand.Clear();
                sqlCommand.AppendLine("Select doc.idSolicitud IDSolicitud");
                sqlCommand.AppendLine(",idUsuario IDUsuarioSolicita");
                sqlCommand.AppendLine(",doc.FechaSolicitud FechaElaboracion");
                sqlCommand.AppendLine(",'' IDProveedor");
                sqlCommand.AppendLine(",doc.observ1 Comentario");
                sqlCommand.AppendLine(",0 TotalDoc");
                sqlCommand.AppendLine(",s.EsolicitudREF");
                sqlCommand.AppendLine(",Case");
                sqlCommand.AppendLine(" When s.IDDocumento is null then 0");
                sqlCommand.AppendLine(" Else 1");
                sqlCommand.AppendLine(" End EsTransferido");
                sqlCommand.AppendLine("From SolM doc");
                sqlCommand.AppendLine("Left Join DocumentoREQ s On (doc.idSolicitud = s.IDDocumento)");

                dt = objFunciones.getSelectQueryBusquedaGrid(sqlCommand.ToString(), conn);
            }
            else
            {

                // Reads the Cotizaciones table, limited to rows that have an IDSolicitudCot.
                // TieneOrden is 1 when a matching OrdenesCompra row exists.
                if (eliminarCotizacion)
                {
                    sqlCommand.Clear();
                    sqlCommand.AppendLine("Select doc.IDCotizacion IDCotizacion");
                    sqlCommand.AppendLine(",doc.CodigoUsuario IDUsuarioCot");
                    sqlCommand.AppendLine(",doc.Fecha FechaElaboracion");
                    sqlCommand.AppendLine(",doc.CodigoProveedor IDProveedor");
                    sqlCommand.AppendLine(",doc.Observaciones Comentario");
                    sqlCommand.AppendLine(",doc.IMPORTE TotalDoc");
                    sqlCommand.AppendLine(",Case");
                    sqlCommand.AppendLine(" When cot.EsCotizREF is null then 0");
                    sqlCommand.AppendLine(" Else cot.EsCotizREF");
                    sqlCommand.AppendLine(" End EsCotizREF");
                    sqlCommand.AppendLine(",Case");
                    sqlCommand.AppendLine(" When cot.EsEntregado is null then 0");
                    sqlCommand.AppendLine(" Else cot.EsEntregado");
                    sqlCommand.AppendLine(" End EsEntregado");
                    sqlCommand.AppendLine(",Case");
                    sqlCommand.AppendLine(" When ca.DocOrigen is null then 0");
                    sqlCommand.AppendLine(" Else ca.DocOrigen");
                    sqlCommand.AppendLine(" End DocOrigen");
                    sqlCommand.AppendLine(",Case");
                    sqlCommand.AppendLine(" When doa.IDOrdenCompra is null then 0");
                    sqlCommand.AppendLine(" Else 1");
                    sqlCommand.AppendLine(" End TieneOrden");
                    sqlCommand.AppendLine("From Cotizaciones doc");
                    sqlCommand.AppendLine("Left Join DocumentoCOT cot On (doc.IDCotizacion = cot.IDDocumento)");
                    sqlCommand.AppendLine("Left Join AsociacionRec ca On (ca.DocOrigen = doc.IDCotizacion)");
                    sqlCommand.AppendLine("Left Join OrdenesCompra doa on (doa.IDCotizacion = doc.IDCotizacion)");
                    sqlCommand.AppendLine("Where doc.IDSolicitudCot is not null");

                    dt = objFunciones.getSelectQueryBusquedaGrid(sqlCommand.ToString(), conn);
                }
                else
                {
                    // Reads Documento rows of IDTipoDoc 30. The aliases IDUsuarioCotiza,
                    // IDProveedorCotiza and IDSolicitudCotizacion are the ones the third filter
                    // branch searches.
                    sqlCommand.Clear();
                    sqlCommand.AppendLine("Select doc.IDDocumento IDCotizacion");
                    sqlCommand.AppendLine(",doc.IDUsuario IDUsuarioCotiza");
                    sqlCommand.AppendLine(",doc.Fecha FechaElaboracion");
                    sqlCommand.AppendLine(",doc.IDBeneficiario IDProveedorCotiza");
                    sqlCommand.AppendLine(",doc.Comentario");
                    sqlCommand.AppendLine(",doc.Total TotalDoc");
                    sqlCommand.AppendLine(",Case");
                    sqlCommand.AppendLine(" When cot.EsCotizREF is null then 0");
                    sqlCommand.AppendLine(" Else cot.EsCotizREF");
                    sqlCommand.AppendLine(" End EsCotizREF");
                    sqlCommand.AppendLine(",Case");
                    sqlCommand.AppendLine(" When cot.EsEntregado is null then 0");
                    sqlCommand.AppendLine(" Else cot.EsEntregado");
                    sqlCommand.AppendLine(" End EsEntregado");
                    sqlCommand.AppendLine(",Case");
                    sqlCommand.AppendLine(" When ca.DocDestino is null then 0");
                    sqlCommand.AppendLine(" Else ca.DocDestino");
                    sqlCommand.AppendLine(" End DocDestino");
                    sqlCommand.AppendLine(",cot.IDCotizacion IDSolicitudCotizacion");
                    sqlCommand.AppendLine(",Case");
                    sqlCommand.AppendLine(" When doa.IDDocumento is null then 0");
                    sqlCommand.AppendLine(" Else 1");
                    sqlCommand.AppendLine(" End TieneOrden");
                    sqlCommand.AppendLine(",Case");
                    sqlCommand.AppendLine(" When doa.EsSolicitudOrden is null then 0");
                    sqlCommand.AppendLine(" Else doa.EsSolicitudOrden");
                    sqlCommand.AppendLine(" End EsSolicitudOrden");
                    sqlCommand.AppendLine("From Documento doc");
                    sqlCommand.AppendLine("Left Join DocumentoCOT cot On (doc.IDDocumento = cot.IDDocumento)");
                    sqlCommand.AppendLine("Left Join AsociacionRec ca On (ca.DocOrigen = doc.IDDocumento)");
                    sqlCommand.AppendLine("Left Join DocumentoOCA doa on (doa.IDSolicitudCompraServicio = doc.IDDocumento)");
                    sqlCommand.AppendLine("Where doc.IDTipoDoc = 30");

                    dt = objFunciones.getSelectQueryBusquedaGrid(sqlCommand.ToString(), conn);
                }
            }

            // The connection can be closed before the grid is built because dt is already fully
            // loaded in memory.
            objConexion.doCerrarConexionSQL(conn);

            // On a null or empty result the grid stays cleared and lblCantidadSolicitudes keeps
            // its previous text.
            if (dt != null && dt.Rows.Count > 0)
            {
                lblCantidadSolicitudes.Text = dt.Rows.Count.ToString();
                // The checkbox column is added before DataSource is set, so it sits at index 0 and
                // the generated data columns follow in SELECT order shifted by one. Index 1 is the
                // document ID read by the delete methods, and index 3 is FechaElaboracion. "SEL"
                // matches no column of dt, so the ticks live only in the grid.
                DataGridViewCheckBoxColumn chkCol = new DataGridViewCheckBoxColumn();
                chkCol.ValueType = typeof(bool);
                chkCol.DataPropertyName = "SEL";
                dgvSol.Columns.Add(chkCol);
                
                txtReferencia.Enabled = true;
                dgvSol.DataSource = dt;
                chkCol.Width = 20;
                dgvSol.Columns[3].DefaultCellStyle.Format = formFecPC;

                dgvSol.Columns[1].ReadOnly = true;
                dgvSol.Columns[2].ReadOnly = true;
                dgvSol.Columns[3].ReadOnly = true;
                dgvSol.Columns[4].ReadOnly = true;
                dgvSol.Columns[5].ReadOnly = true;
                // In both cotización queries, index 8 is EsEntregado and index 9 is DocOrigen or
                // DocDestino, depending on the query.
                if (tipoDoc == 2)
                {
                    dgvSol.Columns[6].ReadOnly = true;
                    dgvSol.Columns[7].ReadOnly = true;
                    dgvSol.Columns[8].ReadOnly = true;

                    dgvSol.Columns[8].DefaultCellStyle.Format = "N";

                    dgvSol.Columns[9].Visible = false;
                }
            }
            ventanaEspera(false);
        }

        /// <summary>
        /// Acts only when the grid has rows and at least one is ticked. After confirmation, one
        /// connection is shared by the chosen delete method. On a true result the grid is reloaded,
        /// which also drops every tick.
        /// </summary>
        private void tsbEliminarSolicitud_Click(object sender, EventArgs e)
        {
            if (dgvSol.Rows.Count > 0)
            {
                if (checkSomeTrue(dgvSol) == true)
                {
                    DialogResult dialog = MessageBox.Show("¿Desea eliminar las Solicitudes seleccionadas?",
                    "Eliminar", MessageBoxButtons.YesNo);

                    if (dialog == DialogResult.Yes)
                    {
                        bool res = false;

                        // These are set before the delete runs, so they stay true even if
                        // borrarSol then refuses every ID.
                        modDoc = true;
                        modCot = true;

                        SqlConnection conEliDoc;
                        conEliDoc = objConexion.doConexionSQLContabilidad(empresa);

                        if (tipoDoc == 1)
                        {
                            res = borrarSol(dgvSol, conEliDoc);
                        }
                        else
                        {
                            // borrarCot's only return statement returns true, so the cotización
                            // path always reloads the grid.
                            res = borrarCot(dgvSol, conEliDoc);

                        }

                        if (res == true)
                        {
                            tsbEliminarSolicitud.Enabled = false;
                            SELECT_Solicitudes_Cotizaciones(permisoEliminar);
                        }

                        // Closed after the reload; SELECT_Solicitudes_Cotizaciones opens and
                        // closes its own connection.
                        objConexion.doCerrarConexionSQL(conEliDoc);
                    }
                }
                else
                {
                    MessageBox.Show("Debe de Seleccionar al menos una Solicitud para ser eliminada", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Clicking the header of the checkbox column ticks every row that is not read-only and
        /// enables Eliminar. The current cell is first moved to column 2 of row 0, so no checkbox
        /// cell is the current one while the values are written. Clicking any other header disables
        /// Eliminar.
        /// </summary>
        private void dgvSol_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex == 0)
            {
                if (dgvSol.Rows.Count > 0)
                {
                    tsbEliminarSolicitud.Enabled = true;

                    dgvSol.CurrentCell = dgvSol.Rows[0].Cells[2];

                    foreach (DataGridViewRow row in dgvSol.Rows)
                    {
                        if (row.Cells[0].ReadOnly != true)
                        {
                            row.Cells[0].Value = true;
                        }
                    }
                }
            }

            if (e.RowIndex == -1 && e.ColumnIndex != 0)
            {
                tsbEliminarSolicitud.Enabled = false;
            }
        }

        /// <summary>
        /// Re-evaluates Eliminar on every checkbox click. checkSomeTrue reads EditedFormattedValue,
        /// so the clicked cell's new state counts even though it is not committed yet.
        /// </summary>
        private void dgvSol_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex == 0)
            {
                tsbEliminarSolicitud.Enabled = checkSomeTrue(dgvSol);
            }
        }

        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Looks up which of the comma-separated IDs in idDocs appear in a derived table that
        /// unions MovOrdenCompra.IDSolicitudCompra with OrdenesCompra.IDSolicitud. It returns the
        /// distinct matches joined with ", ", or "" when none match, and warns about any matches.
        /// Example: idDocs "5, 7, 9" with only 7 found returns "7" and shows the singular message.
        /// </summary>
        public string existeOCA(string idDocs, SqlConnection conEliDoc)
        {
            string ret = "";

            DataTable ocaExists = objFunciones.getSelectQueryBusquedaGrid("(Select IDSolicitudCompra IDSolicitudCompraServicio From MovOrdenCompra Union Select IDSolicitud From OrdenesCompra) DocumentoOCA", "Distinct IDSolicitudCompraServicio", "Where IDSolicitudCompraServicio in (" + idDocs.Replace("'", "''") + ")", conEliDoc);

            if (ocaExists != null && ocaExists.Rows.Count > 0)
            {
                string sub = "";
                foreach (DataRow item in ocaExists.Rows)
                {
                    ret += item[0].ToString() + ", ";
                }

                if (ret.Equals("") == false)
                {
                    // The wait window is closed while the warning is on screen and reopened
                    // afterwards, because the caller is still working and closes it later.
                    ventanaEspera(false);
                    ret = ret.Substring(0, (ret.Length - 2));
                    // A comma in the trimmed list means more than one ID, which selects the plural
                    // message.
                    if (ret.Contains(","))
                    {
                        sub = "Las cotizaciones " + ret + " no pueden ser eliminadas porque ya estan siendo utilizadas";
                    }
                    else
                    {
                        sub = "La cotizacion " + ret + " no puede ser eliminada porque ya esta siendo utilizada";
                    }
                    MessageBox.Show(sub, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ventanaEspera(true);
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns true at the first row whose checkbox, including an uncommitted edit, is ticked,
        /// and false for an empty grid.
        /// </summary>
        private bool checkSomeTrue(DataGridView dgv)
        {
            if (dgv.Rows.Count > 0)
            {
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    ch1 = (DataGridViewCheckBoxCell)row.Cells[0];
                    if (Convert.ToBoolean(ch1.EditedFormattedValue))
                    {
                        return true;
                    }
                }
            }

            return false;

        }

        /// <summary>
        /// Deletes the ticked solicitudes except those existeOCA reports as used. It returns false
        /// and deletes nothing when the text returned by existeOCA equals the full ID list. The
        /// caller's checkSomeTrue check guarantees at least one tick, which the trailing-separator
        /// Substring needs. Example: ticked IDs 3 and 8 give "3, 8"; if 8 is in use, sub becomes
        /// "IDDocumento not in (8) and" and only 3 is deleted.
        /// </summary>
        private bool borrarSol(DataGridView dgv, SqlConnection conEliDoc)
        {
            ventanaEspera(true);
            string IDSols = "";
            string ocaEx = "";
            string sub = "";

            foreach (DataGridViewRow row in dgv.Rows)
            {
                ch1 = (DataGridViewCheckBoxCell)row.Cells[0];
                if (Convert.ToBoolean(ch1.EditedFormattedValue))
                {
                    // AllowUserToAddRows is false, so every grid row is a data row with an ID in
                    // column 1.
                    IDSols += row.Cells[1].Value.ToString() + ", ";
                }
            }

            IDSols = IDSols.Substring(0, (IDSols.Length - 2));

            ocaEx = existeOCA(IDSols, conEliDoc);

            if (ocaEx.Equals(IDSols) == false)
            {
                if (ocaEx.Equals("") == false)
                {
                    // sub ends with "and" so it can sit directly in front of the IN condition;
                    // when sub is empty the clause is just "Where  IDDocumento in (...)".
                    sub = "IDDocumento not in (" + ocaEx.Replace("'", "''") + ") and";
                }

                string idsLiteral = IDSols.Replace("'", "''");

                //Borrar el encabezado y detalle de la solicitud y la tabla de DocumentoREQ

                objFunciones.setDeleteQuery("DocumentoREQ", "Where " + sub + " IDDocumento in (" + idsLiteral + ")", conEliDoc);
                // The inner select renames SolM.idSolicitud to IDDocumento, so the same sub text
                // works here. Solicitudes is deleted before SolM because this condition reads
                // SolM; reversing the order would leave the Solicitudes rows unmatched.
                string solicitudes = "Where IDSolicitud in (Select IDDocumento From (Select idSolicitud IDDocumento From SolM) doc Where " + sub + " IDDocumento in (" + idsLiteral + "))";
                objFunciones.setDeleteQuery("Solicitudes", solicitudes, conEliDoc);
                objFunciones.setDeleteQuery("SolM", solicitudes, conEliDoc);
                objFunciones.setDeleteQuery("JournalD", "Where " + sub + " IDDocumento in (" + idsLiteral + ")", conEliDoc);

                ventanaEspera(false);
                MessageBox.Show("Las Solicitudes se Borraron Correctamente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                ventanaEspera(false);
                return false;
            }

            //Solicitudes borradas correctamente
            return true;
        }

        /// <summary>
        /// Collects the ticked IDs from column 1 as a quoted list without its final quote. Example:
        /// 5 and 7 give "'5', '7", and SELECT_IDCotizacionEliminar appends the closing quote and
        /// parenthesis. Only the IDs that method returns are deleted; an empty result deletes
        /// nothing but still returns true.
        /// </summary>
        private bool borrarCot(DataGridView dgv, SqlConnection conEliDoc)
        {
            ventanaEspera(true);
            string IDSols = "";
            string IDSolsDel = "";
            string msg;

            foreach (DataGridViewRow row in dgv.Rows)
            {
                ch1 = (DataGridViewCheckBoxCell)row.Cells[0];
                if (Convert.ToBoolean(ch1.EditedFormattedValue))
                {
                    IDSols += IDSols != "" ? "', '" + row.Cells[1].Value.ToString() : "'" + row.Cells[1].Value.ToString();
                    IDSolsDel += IDSolsDel != "" ? ", " + row.Cells[9].Value.ToString().Replace("'", "''") : "'" + row.Cells[9].Value.ToString().Replace("'", "''");
                }
            }

            msg = SELECT_IDCotizacionEliminar(IDSols);
            ventanaEspera(false);
            if (msg.Trim().Length > 0)
            {
                // Detail rows of Cotizaciones_det are removed before their Cotizaciones header
                // rows, using the unquoted ID list from SELECT_IDCotizacionEliminar.
                objFunciones.setDeleteQuery("Cotizaciones_det", "Where  IDCotizacion in (" + msg + ")", conEliDoc);
                objFunciones.setDeleteQuery("Cotizaciones", "Where  IDCotizacion in (" + msg + ")", conEliDoc);

                MessageBox.Show("Las cotizaciones se Borraron Correctamente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return true;
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Uses its own connection to sort the given cotizaciones by ReferenciaOC. That value is 0
        /// when no OrdenesCompra row matches, and IDDocumentoComercial when one does, with NULLIF
        /// turning 0 into NULL. Rows with a non-null value are returned as the deletable list; NULL
        /// rows are reported by number. Example: cotización 5 without an order gives 0 and is
        /// returned, while 7 with an order whose IDDocumentoComercial is 0 gives NULL and is listed
        /// in the warning. Any exception is shown and msj is returned as built so far.
        /// </summary>
        private string SELECT_IDCotizacionEliminar(string IDCoti)
        {
            string msj = "";
            try
            {
                IDSolicitudFinal = "";
                clsFuncionesConexionSQL objConexion = new clsFuncionesConexionSQL();
                clsFunciones fn = new clsFunciones();

                SqlConnection conn = new SqlConnection();
                StringBuilder sqlCommand = new StringBuilder();
                DataTable dt = new DataTable();

                sqlCommand.Clear();
                if (empresa.Trim().Length > 0)
                {
                    conn = objConexion.doConexionSQLContabilidad(empresa);
                    if (conn != null && conn.State == ConnectionState.Open)
                    {
                        sqlCommand.AppendLine("Select c.IDCotizacion IDDocumento");
                        sqlCommand.AppendLine(",CASE WHEN doa.IDOrdenCompra IS NULL THEN 0 ELSE NULLIF(doa.IDDocumentoComercial, 0) END ReferenciaOC");
                        sqlCommand.AppendLine(",doa.IDOrdenCompra NumRecepcionBien");
                        sqlCommand.AppendLine("From Cotizaciones c LEFT JOIN OrdenesCompra doa ON doa.IDCotizacion = c.IDCotizacion");
                        // IDCoti arrives without its last quote; the "')" appended here closes
                        // both the final literal and the IN list.
                        sqlCommand.AppendLine("Where c.IDCotizacion in (" + IDCoti + "')");
                        dt = fn.getSelectQueryBusquedaGrid(sqlCommand.ToString(), conn);

                        if (dt != null && dt.Rows.Count > 0)
                        {
                            DataRow[] pedido = dt.Select("ReferenciaOC is not null");
                            DataRow[] sinPedido = dt.Select("ReferenciaOC is null");
                            if (pedido.Length > 0)
                            {
                                foreach (DataRow dr in pedido)
                                {
                                    // IDs are joined with ", " and no quotes, so the caller can
                                    // place the result directly inside an IN list.
                                    msj += msj != "" ? string.Format(", {0}", dr["IDDocumento"]) : string.Format("{0}", dr["IDDocumento"]);
                                    IDSolicitudFinal += IDSolicitudFinal != "" ? string.Format(", {0}", dr["NumRecepcionBien"]) : string.Format("{0}", dr["NumRecepcionBien"]);
                                }
                            }

                            // When no row has a non-null ReferenciaOC, nothing is returned and
                            // this message is shown instead.
                            if (pedido.Length == 0)
                            {
                                MessageBox.Show("Los Documentos no pueden ser eliminados, primero elimine la orden de compra!", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                if (sinPedido.Length > 0)
                                {
                                    string doc = "";
                                    foreach (DataRow dr in sinPedido)
                                    {
                                        doc += doc != "" ? string.Format(", {0}", dr["IDDocumento"]) : string.Format("{0}", dr["IDDocumento"]);
                                    }
                                    MessageBox.Show("Algunos Documentos no pueden ser eliminados, primero elimine la orden de compra! Números: " + doc, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                        objConexion.doCerrarConexionSQL(conn);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error de Ejecución: " + ex.Message, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return msj;
        }

        /// <summary>
        /// Returns true when the single value in the first row converts to a non-zero integer. The
        /// query selects the constant 1, so the result is true whenever the connection opens and
        /// the query returns a row. It is false when empresa is blank, the connection is not open,
        /// or an exception is shown.
        /// </summary>
        private bool SELECT_PermisoEliminar()
        {
            bool permiso = false;
            try
            {
                clsFuncionesConexionSQL objConexion = new clsFuncionesConexionSQL();
                clsFunciones fn = new clsFunciones();

                SqlConnection conn = new SqlConnection();
                StringBuilder sqlCommand = new StringBuilder();
                DataTable dt = new DataTable();

                sqlCommand.Clear();
                if (empresa.Trim().Length > 0)
                {
                    conn = objConexion.doConexionSQLContabilidad(empresa);
                    if (conn != null && conn.State == ConnectionState.Open)
                    {
                        sqlCommand.AppendLine("Select 1 PermisoELiminar");
                        dt = fn.getSelectQueryBusquedaGrid(sqlCommand.ToString(), conn);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            permiso = Convert.ToBoolean(Convert.ToInt32(dt.Rows[0][0]));
                        }
                        objConexion.doCerrarConexionSQL(conn);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error de Ejecución: " + ex.Message, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return permiso;
        }
        /// <summary>
        /// Showing the wait window also blocks the UI thread for one second through Thread.Sleep,
        /// so every ventanaEspera(true) call adds that delay.
        /// </summary>
        private void ventanaEspera(bool onOff, bool conMens = false, string mensaje = "")
        {
            if (onOff)
            {
                waitForm.Show(this, conMens, mensaje);
                Thread.Sleep(1000);
            }
            else
            {
                waitForm.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: Eliminar starts disabled, and the grid allows no user-added or
        /// user-deleted rows and selects full rows one at a time. CellClick and CellContentClick
        /// are wired to the selection handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle estiloEncabezado = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloCeldas = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmEliminarSolicitudes));
            this.cachedRptSolicitud1 = new CachedRptSolicitud();
            this.toolStrip1 = new ToolStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            this.tsbCerrar = new ToolStripButton();
            this.tsbEliminarSolicitud = new ToolStripButton();
            this.dgvSol = new DataGridView();
            this.groupBox2 = new GroupBox();
            this.plTituloDatos = new Panel();
            this.lblTituloDatos = new Label();
            this.txtReferencia = new TextBox();
            this.lblBusquedaPor = new Label();
            this.panel1 = new Panel();
            this.lblTipo = new Label();
            this.lblCantidadSolicitudes = new Label();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.dgvSol)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.plTituloDatos.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripLabel1,
            this.tsbCerrar,
            this.tsbEliminarSolicitud});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(649, 27);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.ItemClicked += new ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new Font("Segoe UI Semibold", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.Image = Sistema_Presupuesto.Properties.Resources.EliminarS;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new Size(155, 24);
            this.toolStripLabel1.Text = "Eliminar Solicitudes";
            // 
            // tsbCerrar
            // 
            this.tsbCerrar.Alignment = ToolStripItemAlignment.Right;
            this.tsbCerrar.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tsbCerrar.Image = Sistema_Presupuesto.Properties.Resources.cancelar;
            this.tsbCerrar.ImageTransparentColor = Color.Magenta;
            this.tsbCerrar.Name = "tsbCerrar";
            this.tsbCerrar.Size = new Size(69, 24);
            this.tsbCerrar.Text = "Cerrar";
            this.tsbCerrar.Click += new EventHandler(this.tsbCerrar_Click);
            // 
            // tsbEliminarSolicitud
            // 
            this.tsbEliminarSolicitud.Alignment = ToolStripItemAlignment.Right;
            this.tsbEliminarSolicitud.Enabled = false;
            this.tsbEliminarSolicitud.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tsbEliminarSolicitud.Image = Sistema_Presupuesto.Properties.Resources.eliminarS1;
            this.tsbEliminarSolicitud.ImageTransparentColor = Color.Magenta;
            this.tsbEliminarSolicitud.Name = "tsbEliminarSolicitud";
            this.tsbEliminarSolicitud.Size = new Size(83, 24);
            this.tsbEliminarSolicitud.Text = "Eliminar";
            this.tsbEliminarSolicitud.Click += new EventHandler(this.tsbEliminarSolicitud_Click);
            // 
            // dgvSol
            // 
            this.dgvSol.AllowUserToAddRows = false;
            this.dgvSol.AllowUserToDeleteRows = false;
            this.dgvSol.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.dgvSol.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvSol.BackgroundColor = Color.White;
            estiloEncabezado.Alignment = DataGridViewContentAlignment.MiddleCenter;
            estiloEncabezado.BackColor = SystemColors.Control;
            estiloEncabezado.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            estiloEncabezado.ForeColor = SystemColors.WindowText;
            estiloEncabezado.SelectionBackColor = SystemColors.Highlight;
            estiloEncabezado.SelectionForeColor = SystemColors.HighlightText;
            estiloEncabezado.WrapMode = DataGridViewTriState.True;
            this.dgvSol.ColumnHeadersDefaultCellStyle = estiloEncabezado;
            this.dgvSol.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            estiloCeldas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCeldas.BackColor = SystemColors.Window;
            estiloCeldas.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            estiloCeldas.ForeColor = SystemColors.ControlText;
            estiloCeldas.SelectionBackColor = SystemColors.Highlight;
            estiloCeldas.SelectionForeColor = SystemColors.HighlightText;
            estiloCeldas.WrapMode = DataGridViewTriState.False;
            this.dgvSol.DefaultCellStyle = estiloCeldas;
            this.dgvSol.Location = new Point(12, 165);
            this.dgvSol.MultiSelect = false;
            this.dgvSol.Name = "dgvSol";
            this.dgvSol.RowHeadersVisible = false;
            this.dgvSol.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvSol.RowTemplate.Height = 30;
            this.dgvSol.Size = new Size(625, 245);
            this.dgvSol.TabIndex = 5;
            this.dgvSol.CellClick += new DataGridViewCellEventHandler(this.dgvSol_CellClick);
            this.dgvSol.CellContentClick += new DataGridViewCellEventHandler(this.dgvSol_CellContentClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.plTituloDatos);
            this.groupBox2.Controls.Add(this.txtReferencia);
            this.groupBox2.Controls.Add(this.lblBusquedaPor);
            this.groupBox2.Location = new Point(12, 39);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(625, 90);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "groupBox2";
            // 
            // plTituloDatos
            // 
            this.plTituloDatos.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.plTituloDatos.BackColor = SystemColors.ActiveCaption;
            this.plTituloDatos.Controls.Add(this.lblTituloDatos);
            this.plTituloDatos.Location = new Point(0, 0);
            this.plTituloDatos.Name = "plTituloDatos";
            this.plTituloDatos.Size = new Size(625, 24);
            this.plTituloDatos.TabIndex = 89;
            // 
            // lblTituloDatos
            // 
            this.lblTituloDatos.Dock = DockStyle.Left;
            this.lblTituloDatos.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloDatos.Location = new Point(0, 0);
            this.lblTituloDatos.Name = "lblTituloDatos";
            this.lblTituloDatos.Size = new Size(290, 24);
            this.lblTituloDatos.TabIndex = 1;
            this.lblTituloDatos.Text = "Búsqueda";
            this.lblTituloDatos.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtReferencia
            // 
            this.txtReferencia.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.txtReferencia.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtReferencia.Location = new Point(11, 36);
            this.txtReferencia.Name = "txtReferencia";
            this.txtReferencia.Size = new Size(603, 25);
            this.txtReferencia.TabIndex = 5;
            this.txtReferencia.TextChanged += new EventHandler(this.txtReferencia_TextChanged);
            // 
            // lblBusquedaPor
            // 
            this.lblBusquedaPor.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.lblBusquedaPor.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblBusquedaPor.ForeColor = Color.DimGray;
            this.lblBusquedaPor.Location = new Point(11, 64);
            this.lblBusquedaPor.Name = "lblBusquedaPor";
            this.lblBusquedaPor.Size = new Size(603, 17);
            this.lblBusquedaPor.TabIndex = 5;
            this.lblBusquedaPor.Text = "Buscar por Referencia de Solicitud";
            this.lblBusquedaPor.TextAlign = ContentAlignment.TopCenter;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.panel1.BackColor = SystemColors.ActiveCaption;
            this.panel1.Controls.Add(this.lblCantidadSolicitudes);
            this.panel1.Controls.Add(this.lblTipo);
            this.panel1.Location = new Point(12, 135);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(625, 24);
            this.panel1.TabIndex = 90;
            // 
            // lblTipo
            // 
            this.lblTipo.Dock = DockStyle.Left;
            this.lblTipo.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTipo.Location = new Point(0, 0);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Size = new Size(122, 24);
            this.lblTipo.TabIndex = 1;
            this.lblTipo.Text = "Documentos";
            this.lblTipo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCantidadSolicitudes
            // 
            this.lblCantidadSolicitudes.Dock = DockStyle.Right;
            this.lblCantidadSolicitudes.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCantidadSolicitudes.Location = new Point(538, 0);
            this.lblCantidadSolicitudes.Name = "lblCantidadSolicitudes";
            this.lblCantidadSolicitudes.Size = new Size(87, 24);
            this.lblCantidadSolicitudes.TabIndex = 2;
            this.lblCantidadSolicitudes.Text = "Documentos";
            this.lblCantidadSolicitudes.TextAlign = ContentAlignment.MiddleRight;
            // 
            // frmEliminarSolicitudes
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(649, 422);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.dgvSol);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEliminarSolicitudes";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Eliminar Solicitudes";
            this.Load += new EventHandler(this.EliminarSolicitudes_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)(this.dgvSol)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.plTituloDatos.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
