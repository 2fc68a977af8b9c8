/*
 * Loads a request picked from the requests grid into the quotation form, together with its extra
 * fields, line items and the supplier catalog, and then lets the user fill up to five supplier
 * slots. Double-clicking a request sets shared state (idSolicitud, idProy, tieneMovPresProy,
 * actManejoPresProy) and the form fields, then calls SELECT_Proveedores and llenarDetalle in that
 * order. llenarDetalle reads the project flags set just before it to decide whether to load budget
 * movements. Picking a supplier copies the rows of dgvDetalleSolicitud into a per-slot table, so
 * the item grid must be filled first. Each query method opens its own connection and closes it
 * with doCerrarConexionSQL.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmCotizar : Form
    {
        /// <summary>
        /// Reads the chosen request from fixed cell positions: 0 id, 4 concept, 6 project id, 7 and
        /// 11 project code and name, 8 budget-movement flag, 12 buyer remarks, 13 open-quotation
        /// flag, and 14 and 15 classifications. The cells that are parsed must hold non-null
        /// integer text, or Int32.Parse throws.
        /// </summary>
        private void dgvSolicitudes_DoubleClick(object sender, EventArgs e)
        {
            if (dgvSolicitudes.RowCount > 0)
            {
                // With several requests listed the mode stays Solicitud. It becomes Cotizacion
                // only when the grid holds exactly one row, for example a grid filtered down to a
                // single request.
                modo = OPCION_SOLICITUDES; // OPCION SOLICITUDES POR DEFAULT

                if (dgvSolicitudes.RowCount == 1) 
                {
                    modo = OPCION_COTIZACION; // OPCION COTIZACION
                }

                // The request grid is locked, so only one request is loaded at a time;
                // chkMisSolicitudes is locked with it.
                dgvSolicitudes.Enabled = false;
                string idSolTemp = dgvSolicitudes.CurrentRow.Cells[0].Value.ToString();
                // txtID must be set here, because SELECT_Proveedores, called below, builds its
                // filter from txtID.Text rather than from idSolicitud.
                txtID.Text = idSolTemp;
                txtSolicitud.Text = idSolTemp;
                idSolicitud = Int32.Parse(idSolTemp);
                txtConcepto.Text = dgvSolicitudes.CurrentRow.Cells[4].Value.ToString();
                idProy = Int32.Parse(dgvSolicitudes.CurrentRow.Cells[6].Value.ToString());
                // A project id of 0 means the request has no project. The flag and the labels are
                // then zeroed and blanked, so values from a previously loaded request do not carry
                // over.
                if (idProy != 0)
                {
                    tieneMovPresProy = Int32.Parse(dgvSolicitudes.CurrentRow.Cells[8].Value.ToString());
                    lblCodigoP.Text = "";
                    lblCodigoP.Text = dgvSolicitudes.CurrentRow.Cells[7].Value.ToString();
                    lblNombreP.Text = dgvSolicitudes.CurrentRow.Cells[11].Value.ToString();
                }
                else
                {
                    idProy = 0;
                    tieneMovPresProy = 0;
                    lblCodigoP.Text = "";
                    lblNombreP.Text = "";
                }

                lblClasificacion1.Text = dgvSolicitudes.CurrentRow.Cells[14].Value.ToString();
                lblClasificacion2.Text = dgvSolicitudes.CurrentRow.Cells[15].Value.ToString();

                txtObservacionComprador.Text = dgvSolicitudes.CurrentRow.Cells[12].Value.ToString();
                txtObservaciones.Enabled = true;
                tsbRechazarSolicitudCotizar.Enabled = true;
                tsbSurtirAlmacenCotizar.Enabled = true;
                TSBReactivatS.Enabled = true;
                chklHistorialProv.Enabled = true;
                tsbExistencia.Enabled = true;
                tsbCotizar.Enabled = true;
                btnCamExt.Enabled = true;
                chkMisSolicitudes.Enabled = false;

                // When the quotation is already open, actManejoPresProy is forced to 0, so
                // llenarDetalle will skip cargarProductoPredProy even if the project has budget
                // movements.
                Boolean cotAbierta = Convert.ToBoolean(dgvSolicitudes.CurrentRow.Cells[13].Value);

                if (cotAbierta)
                {
                    actManejoPresProy = 0;

                }

                // The supplier catalog and the request's remarks and PDF are loaded before the
                // line items. The supplier double-click later depends on dgvDetalleSolicitud being
                // populated.
                SELECT_Proveedores();

                llenarDetalle(Convert.ToInt32(idSolTemp));

            }

        }

        /// <summary>
        /// Reads the extra fields for request id, enables or disables the extra-fields and reject
        /// buttons, loads budget movements when both project flags allow it, and then appends the
        /// line items with iColor = 0 to dgvDetalleSolicitud. Rows are added to whatever the grid
        /// already holds.
        /// </summary>
        public void llenarDetalle(int id)
        {
            int validarSurtir = 0;

            SqlConnection CONSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            // Only the first row of frmCotizarExtra is used. Its eight columns go to camposExtras
            // in order, and column 7 is converted to a date and formatted with formFecPC. When no
            // row exists, camposExtras keeps its earlier values.
            DataTable temporalCE = objFunciones.getSelectQueryBusquedaGrid("frmCotizarExtra", "*", "iID=" + id.ToString(), CONSQL);

            if (temporalCE != null && temporalCE.Rows.Count > 0)
            {
                camposExtras[0] = temporalCE.Rows[0][0].ToString();
                camposExtras[1] = temporalCE.Rows[0][1].ToString();
                camposExtras[2] = temporalCE.Rows[0][2].ToString();
                camposExtras[3] = temporalCE.Rows[0][3].ToString();
                camposExtras[4] = temporalCE.Rows[0][4].ToString();
                camposExtras[5] = temporalCE.Rows[0][5].ToString();
                camposExtras[6] = temporalCE.Rows[0][6].ToString();
                camposExtras[7] = Convert.ToDateTime(temporalCE.Rows[0][7]).ToString(formFecPC);
            }

            // If the catalog of extra fields has no titles, the button enabled by the request
            // double-click is turned off again.
            sumCampExt = objFunciones.getSelectQueryInt("frmCotizarCamposExtra", "COUNT(STitulo)", "", CONSQL);
            if (sumCampExt == 0)
            {
                btnCamExt.Enabled = false;
            }

            // iCantidad is listed twice, so it appears at positions 3 and 11 of each row. Both
            // grid columns get the same number format further down.
            string strcampos = "DISTINCT iID,iArticulo,mDescripcion,iCantidad,sUnidad,iExistencia,sHistorial,sProveedor,iIDUnidad,mObservaciones,iIDProducto,iCantidad";
            string strtablas = "movimientoParcialitardalnenor p";
            string strfiltro = "p.iColor=0 AND p.iRequisicion=" + id.ToString();

            DataTable temporal = objFunciones.getSelectQueryBusquedaGrid(strtablas, strcampos, strfiltro, CONSQL);

            // getSelectQueryInt returns a single iEstatus for the request. A value of 0 enables
            // rejecting it, and any other value disables rejection.
            validarSurtir = objFunciones.getSelectQueryInt("movimientoParcialitardalnenor", "iEstatus", "iRequisicion=" + id.ToString(), CONSQL);


            if (validarSurtir == 0)
            {
                tsbRechazarSolicitudCotizar.Enabled = true;
            }
            else
            {
                tsbRechazarSolicitudCotizar.Enabled = false;
            }

            // Budget movements are loaded only when the project option is active and the request's
            // project has movements. For example, actManejoPresProy = 1 with tieneMovPresProy = 0
            // loads nothing.
            if (actManejoPresProy == 1 && tieneMovPresProy > 0)
            {
                cargarProductoPredProy();
            }

            // The connection can be closed before the loop because temporal is already a filled
            // DataTable.
            objFuncionesConexionSQL.doCerrarConexionSQL(CONSQL);


            if (temporal != null)
            {
                foreach (DataRow row in temporal.Rows)
                {
                    // Cell order matches the query columns. Quantity (3 and 11) goes through
                    // Double.Parse, and unit id (8) and product id (10) go through Int32.Parse, so
                    // these columns must hold numeric text in the current culture's format.
                    dgvDetalleSolicitud.Rows.Add(row[0].ToString(), row[1].ToString(), row[2].ToString(), Double.Parse(row[3].ToString()), row[4].ToString(), row[5].ToString(), row[6].ToString(), row[7].ToString(), Int32.Parse(row[8].ToString()), row[9].ToString(), Int32.Parse(row[10].ToString()), Double.Parse(row[11].ToString()));
                }

                // With decimalesCant = 2 the format is "n2", so 1234.5 is shown as 1,234.50 under
                // an en-US culture.
                dgvDetalleSolicitud.Columns[3].DefaultCellStyle.Format = "n" + decimalesCant.ToString();
                dgvDetalleSolicitud.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // Only the quantity column is made editable here.
                dgvDetalleSolicitud.Columns[3].ReadOnly = false;
                dgvDetalleSolicitud.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // The stock column is shown only when controlExistencias is on.
                if (!controlExistencias)
                {
                    dgvDetalleSolicitud.Columns[5].Visible = false;
                }
                else
                {
                    dgvDetalleSolicitud.Columns[5].Visible = true;
                }
                dgvDetalleSolicitud.Columns[11].DefaultCellStyle.Format = "n" + decimalesCant.ToString();
            }

        }


        /// <summary>
        /// Runs two queries on one connection. The first binds the active, not-removed supplier
        /// catalog, ordered by name, to dgvProveedores and keeps it in dtProveedores. The second
        /// reads the remarks and the PDF path of the request in txtID. Exceptions are caught and
        /// shown in a message box.
        /// </summary>
        private void SELECT_Proveedores()
        {
            StringBuilder sb = new StringBuilder();
            ClsMetodos cls = new ClsMetodos();
            SqlConnection conn1 = new SqlConnection();
            // dtProveedores is replaced at the start, so a failed load does not leave the previous
            // catalog in it.
            dtProveedores = new DataTable();
            DataTable temporal = new DataTable();

            try
            {
                // A blank company name stops the load before any connection is attempted.
                if (empresa.Trim().Length > 0)
                {
                    conn1 = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    if (conn1 != null && conn1.State == ConnectionState.Open)
                    {
                        sb.Clear();
                        sb.AppendLine("SELECT");
                        sb.AppendLine("CONVERT(VARCHAR(10),c.iIDVendedor) AS ID,CONVERT(VARCHAR(10),v.STCODIGO01) AS CODIGO,v.STRAZONSOCIAL01 as PROVEEDOR");
                        // Each address part is trimmed and null parts become empty strings. For
                        // example, street "Reforma", exterior "10" and a null interior number give
                        // "Reforma 10 ".
                        sb.AppendLine(",v.STCONTACTO01 AS CONTACTO,ISNULL((LTRIM(RTRIM(v.STCALLE01))),'') + ' ' + ISNULL((LTRIM(RTRIM(v.STNUMEXTERIOR01))),'')  + ' ' + ISNULL((LTRIM(RTRIM(v.STNUMINTERIOR01))),'') AS DIRECCION,ISNULL((LTRIM(RTRIM(v.STDELEGACION01))),'') + ', ' + ISNULL((LTRIM(RTRIM(v.STCIUDAD01))),'') + ', ' + ISNULL((LTRIM(RTRIM(v.STESTADO01))),'') + ', CP: ' + ISNULL((LTRIM(RTRIM(v.STCODIGOPOSTAL01))),'') AS SOPORTAL");
                        sb.AppendLine(",ISNULL(v.STMAIL101,'') AS CORREO,CONVERT(VARCHAR(10),c.iCondicion) AS CONDICION,CONVERT(VARCHAR(10),v.STRETIMPUESTOS01) AS gsRetencionIva");
                        sb.AppendLine(",c.iMoneda,CAST(v.CTEIEPS AS DECIMAL(38,2)) AS ctgsIEPS,LTRIM(RTRIM(v.STRFC01)) STRFC ");
                        sb.AppendLine("FROM");
                        // The LEFT JOIN keeps suppliers that have no matching payment condition.
                        // Their ID and CONDICION columns then come back NULL.
                        sb.AppendLine("admCatalogoProveedores v LEFT JOIN admCondicionesPago c ON v.CTECONDICIONPAGO=c.iCondicion");
                        sb.AppendLine("WHERE");
                        sb.AppendLine("v.STAFECTARADMINISTRATIVO01=1");
                        sb.AppendLine("AND v.STBAJA=0");
                        sb.AppendLine("ORDER BY");
                        sb.AppendLine("v.STRAZONSOCIAL01");

                        dtProveedores = objFunciones.getSelectQueryBusquedaGrid(sb.ToString(), conn1);
                        if (dtProveedores != null)
                        {
                            dgvProveedores.DataSource = dtProveedores;
                        }


                        sb.Clear();
                        sb.AppendLine("SELECT");
                        sb.AppendLine("p.iProveedor, p.iCondicionPago, p.STMOTIVOCOMPRA");
                        sb.AppendLine(",s.mObservaciones, s.STPDFRUTAARCHIVO");
                        sb.AppendLine("FROM");
                        // A request with no row in frmCotizar yields no result here and triggers
                        // the "Número de Folio Incorrecto" message even if its line items exist.
                        // Only the first returned row is read.
                        sb.AppendLine("movimientoParcialitardalnenor s JOIN frmCotizar p ON s.iRequisicion=p.iRequisicion");
                        sb.AppendLine("WHERE");
                        // Single quotes in the id are doubled so the string literal stays
                        // well-formed.
                        sb.AppendLine("p.iRequisicion='" + txtID.Text.Replace("'", "''") + "'");

                        temporal = objFunciones.getSelectQueryBusquedaGrid(sb.ToString(), conn1);
                        if (temporal != null && temporal.Rows.Count > 0)
                        {
                            string obs = temporal.Rows[0]["mObservaciones"].ToString();
                            ArchDirectSolTemp = temporal.Rows[0]["STPDFRUTAARCHIVO"].ToString();
                            txtObservaciones.Text = obs;
                            // Only the last path segment is displayed. For example, a stored value
                            // "sub/sol15.pdf" shows as "sol15.pdf".
                            txtDocSol.Text = Path.GetFileName(rutaDocSol + "/" + ArchDirectSolTemp);
                        }
                        else
                        {
                            MessageBox.Show("Número de Folio Incorrecto", "Salida por trapaso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        // The view button is only ever enabled here, never disabled. Searching for
                        // a document is always allowed once the connection succeeded.
                        if (txtDocSol.Text.Trim().Length > 0)
                        {
                            btnVerPDF.Enabled = true;
                        }
                        btnBuscarDoc.Enabled = true;



                        objFuncionesConexionSQL.doCerrarConexionSQL(conn1);
                    }
                    else
                    {
                        MessageBox.Show("Error al conectar a la base de datos" + "\n" + "Si el problema continua por favor reportarlo a sistemas", "Módulo Entradas de Mercancía", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("El nombre de la empresa no puede estar vacío" + "\n" + "Si el problema continua por favor reportarlo a sistemas", "Módulo Entradas de Mercancía", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error de ejecución " + "\n" + "Mensaje: " + ex.Message, "Módulo Entradas de Mercancía", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the names of classification groups 1 and 2, ordered by group id, and appends a
        /// colon to each for the two labels. Row 0 is taken as group 1 and row 1 as group 2.
        /// </summary>
        private void SELECT_NombreClasificaciones()
        {
            StringBuilder sb = new StringBuilder();
            ClsMetodos cls = new ClsMetodos();
            SqlConnection conn1 = new SqlConnection();
            DataTable temporal = new DataTable();

            try
            {
                if (empresa.Trim().Length > 0)
                {
                    conn1 = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    if (conn1 != null && conn1.State == ConnectionState.Open)
                    {

                        sb.Clear();
                        sb.AppendLine("SELECT");
                        sb.AppendLine("cgsNombre");
                        sb.AppendLine("FROM");
                        sb.AppendLine("admClasificacionesGrupos");
                        sb.AppendLine("WHERE");
                        sb.AppendLine("cgsIDGrupoClasificacion IN (1,2)");
                        sb.AppendLine("ORDER BY");
                        sb.AppendLine("cgsIDGrupoClasificacion");

                        temporal = objFunciones.getSelectQueryBusquedaGrid(sb.ToString(), conn1);
                        if (temporal != null)
                        {
                            if (temporal.Rows.Count > 0)
                            {
                                lblNombreClasifiacion1.Text = temporal.Rows[0]["cgsNombre"].ToString() + ":";
                                lblNombreClasifiacion2.Text = temporal.Rows[1]["cgsNombre"].ToString() + ":";
                            }
                        }

                        objFuncionesConexionSQL.doCerrarConexionSQL(conn1);
                    }
                    else
                    {
                        MessageBox.Show("Error al conectar a la base de datos" + "\n" + "Si el problema continua por favor reportarlo a sistemas", "Módulo Entradas de Mercancía", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("El nombre de la empresa no puede estar vacío" + "\n" + "Si el problema continua por favor reportarlo a sistemas", "Módulo Entradas de Mercancía", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error de ejecución " + "\n" + "Mensaje: " + ex.Message, "Módulo Entradas de Mercancía", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Issues three lookups for the request in txtID: the remarks, the stored PDF path, and the
        /// frmCotizar row holding supplier, payment condition, purchase reason and delivery place.
        /// The last result is bound to dgvProveedores in place of the catalog.
        /// </summary>
        public void llenarGrid()
        {
            string campos = "";
            string tabla = "";
            string filtro = "";
            DataTable temporal;

            SqlConnection CONSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            /*OBSERVACIONES */
            campos = "p.mObservaciones";
            tabla = "movimientoParcialitardalnenor p";
            filtro = "p.iRequisicion='" + txtID.Text.Replace("'", "''") + "'";
            txtObservaciones.Text = objFunciones.getSelectQueryString(tabla, campos, filtro, CONSQL);

            /*DOCUMENTO DIGITALIZADO */
            campos = "p.STPDFRUTAARCHIVO";
            tabla = "movimientoParcialitardalnenor p";
            filtro = "p.iRequisicion='" + txtID.Text.Replace("'", "''") + "'";
            ArchDirectSolTemp = objFunciones.getSelectQueryString(tabla, campos, filtro, CONSQL);
            txtDocSol.Text = Path.GetFileName(rutaDocSol + "/" + ArchDirectSolTemp);
            if (txtDocSol.Text.Trim().Length > 0)
            {
                btnVerPDF.Enabled = true;
            }
            btnBuscarDoc.Enabled = true;

            /*PRODUCTOS/ARTICULOS */
            campos = "ISNULL(p.iProveedor,0),ISNULL(p.iCondicionPago,0), p.STMOTIVOCOMPRA, ISNULL(p.STLUGARENTREGA,'')";
            tabla = "frmCotizar p";
            filtro = "p.iRequisicion='" + txtID.Text.Replace("'", "''") + "'";
            temporal = objFunciones.getSelectQueryBusquedaGrid(tabla, campos, filtro, CONSQL);

            // The connection is closed before the grid work, since temporal is already
            // materialized.
            objFuncionesConexionSQL.doCerrarConexionSQL(CONSQL);

            // The message appears only when the query returns null. An empty result is still bound
            // and its columns renamed.
            if (temporal == null)
            {
                MessageBox.Show("Número de Folio Incorrecto", "Módulo Generar Cotización", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                dgvProveedores.DataSource = temporal;
                // Columns are renamed by position. Name sets the identifier used to look a column
                // up, and the header text is a separate property.
                dgvProveedores.Columns[0].Name = "ID";
                dgvProveedores.Columns[0].Visible = false;
                dgvProveedores.Columns[1].Name = "ID Proveedor";
                dgvProveedores.Columns[2].Name = "Proveedor";
                dgvProveedores.Columns[3].Name = "Nombre Contacto";
            }

            // Focus goes to the first supplier code box, so the user can start filling slots.
            txtCod1.Focus();

        }

        /// <summary>
        /// Loads the budget movements of the current project (idProy) with budget type 0 and
        /// movement type 1 into dtTempMovPres. A null or empty result leaves dtTempMovPres as
        /// returned and only shows a warning.
        /// </summary>
        private void cargarProductoPredProy()
        {
            SqlConnection CONSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            dtTempMovPres = objFunciones.getSelectQueryBusquedaGrid("iID, iIDObjetoGasto, sDescripción, STCODEMPLEADO, sClave,iCTEPEDIDO,STNOMBRE,sMascara,sMascaraPresupuesto,iTipoGasto,sCodigo", "movimientosPresupuesto", "iTipoPresupuesto=0 AND iIDObra=" + idProy.ToString() + " AND iTipoMovimiento=1", CONSQL);
            objFuncionesConexionSQL.doCerrarConexionSQL(CONSQL);

            if (dtTempMovPres == null || (dtTempMovPres != null && dtTempMovPres.Rows.Count == 0))
            {
                MessageBox.Show("Obra sin productos ligados", "Módulo Generar Cotización", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        /// <summary>
        /// Builds a new nine-column table for one supplier slot, with one row per row of
        /// dgvDetalleSolicitud. Each row starts unchecked with an empty price, and cells are copied
        /// by position into the order used by Rows.Add.
        /// </summary>
        private DataTable inicializarGridDetalleProv()
        {
            DataTable dtDetalleProv = new DataTable();

            dtDetalleProv.Columns.Add("Selección", typeof(bool));
            dtDetalleProv.Columns.Add("ID", typeof(string));
            dtDetalleProv.Columns.Add("iIDMovimientoParcial", typeof(string));
            dtDetalleProv.Columns.Add("Cantidad", typeof(string));
            dtDetalleProv.Columns.Add("Descripcion", typeof(string));
            dtDetalleProv.Columns.Add("Comentarios", typeof(string));
            dtDetalleProv.Columns.Add("Precio", typeof(string));
            dtDetalleProv.Columns.Add("Importe", typeof(string));
            dtDetalleProv.Columns.Add("iColor", typeof(string));

            // Every grid row is read, and each cell listed must hold a non-null value for ToString
            // to work.
            for (int a = 0; a < dgvDetalleSolicitud.Rows.Count; a++)
            {
                string cven1 = dgvDetalleSolicitud.Rows[a].Cells[0].Value.ToString();
                string cven2 = dgvDetalleSolicitud.Rows[a].Cells[1].Value.ToString();
                string cven3 = dgvDetalleSolicitud.Rows[a].Cells[3].Value.ToString();
                string cven4 = dgvDetalleSolicitud.Rows[a].Cells[4].Value.ToString();
                string cven5 = dgvDetalleSolicitud.Rows[a].Cells[2].Value.ToString();
                string cven9 = dgvDetalleSolicitud.Rows[a].Cells[8].Value.ToString();
                string cven10 = dgvDetalleSolicitud.Rows[a].Cells[9].Value.ToString();



                dtDetalleProv.Rows.Add(false, cven1, cven2, cven3, cven5, cven10, "", cven9, cven4);
            }

            // A fresh table is returned on each call, so every supplier slot owns its own copy and
            // edits in one slot do not touch another.
            return dtDetalleProv;

        }

        /// <summary>
        /// Looks up the name of a supplier of type 1 that is not removed, by its code, and writes
        /// it to the text box named by id. Only txtProv1 to txtProv4 are handled, and any other id
        /// is ignored. A null code is treated as empty.
        /// </summary>
        public void buscarProveedor(string id, string idprov)
        {
            string campos, tablas, filtro, prov;
            SqlConnection CONSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            campos = "STRAZONSOCIAL01";
            tablas = "admCatalogoProveedores";
            filtro = "iTipoProveedor=1 and iCodigoProveedor='" + (idprov ?? "").Replace("'", "''") + "' and STBAJA=0";
            prov = objFunciones.getSelectQueryString(campos, tablas, filtro, CONSQL);
            objFuncionesConexionSQL.doCerrarConexionSQL(CONSQL);
            if (id == "txtProv1")
                txtProv1.Text = prov;
            if (id == "txtProv2")
                txtProv2.Text = prov;
            if (id == "txtProv3")
                txtProv3.Text = prov;
            if (id == "txtProv4")
                txtProv4.Text = prov;
        }

        /// <summary>
        /// Leaving the first code box refreshes only slot 1's name.
        /// </summary>
        private void txtCod1_Leave(object sender, EventArgs e)
        {
            buscarProveedor("txtProv1", txtCod1.Text);
        }

        /// <summary>
        /// A header double-click has RowIndex -1 and is ignored. The first visible slot with an
        /// empty code, checked in order 1 to 5, takes the clicked supplier's id (cell 0), code
        /// (cell 1) and name (cell 2). That slot then gets a new detail table, its email box is
        /// enabled, and the selection summary is recalculated.
        /// </summary>
        private void dgvProveedores_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {


            if (e.RowIndex > -1)
            {
                if (dgvProveedores.RowCount > 0)
                {
                    string prov2temp = "";
                    string prov3temp = "";
                    string prov4temp = "";
                    string prov5temp = "";

                    if (txtCod1.Text == string.Empty && txtCod1.Visible == true)
                    {
                        // Slot 1 compares against no other slot. After slot 1 is cleared, a code
                        // already placed in a later slot can be picked into it.
                        ID1 = dgvProveedores.CurrentRow.Cells[0].Value.ToString();
                        txtCod1.Text = dgvProveedores.CurrentRow.Cells[1].Value.ToString();
                        txtProv1.Text = dgvProveedores.CurrentRow.Cells[2].Value.ToString();

                        // Slot 1 also unlocks the buyer remarks box, which btnBorrar1 locks again.
                        dgvDetalleProv1 = inicializarGridDetalleProv();
                        actualizarProveedoresSeleccionados();

                        cbCorreo1.Enabled = true;
                        txtCod2.Focus();

                        txtObservacionComprador.Enabled = true;

                    }
                    else if (txtCod2.Text == string.Empty && txtCod2.Visible == true)
                    {
                        prov2temp = txtCod1.Text;

                        // IDn is assigned before the duplicate check, so it changes even when the
                        // pick is rejected. Example: slot 1 holds "P01" and the clicked row's code
                        // is "P01", so slot 2 stays empty but ID2 is overwritten.
                        ID2 = dgvProveedores.CurrentRow.Cells[0].Value.ToString();
                        string prov2 = dgvProveedores.CurrentRow.Cells[1].Value.ToString();

                        if (prov2 != prov2temp)
                        {
                            txtCod2.Text = prov2;
                            txtProv2.Text = dgvProveedores.CurrentRow.Cells[2].Value.ToString();


                            dgvDetalleProv2 = inicializarGridDetalleProv();
                            actualizarProveedoresSeleccionados();

                            cbCorreo2.Enabled = true;
                            txtCod3.Focus();
                        }

                    }
                    else if (txtCod3.Text == string.Empty && txtCod3.Visible == true)
                    {
                        prov2temp = txtCod1.Text;
                        prov3temp = txtCod2.Text;

                        ID3 = dgvProveedores.CurrentRow.Cells[0].Value.ToString();
                        string prov3 = dgvProveedores.CurrentRow.Cells[1].Value.ToString();

                        if (prov3 != prov2temp && prov3 != prov3temp)
                        {
                            txtCod3.Text = prov3;
                            txtProv3.Text = dgvProveedores.CurrentRow.Cells[2].Value.ToString();


                            dgvDetalleProv3 = inicializarGridDetalleProv();
                            actualizarProveedoresSeleccionados();

                            cbCorreo3.Enabled = true;
                            txtCod4.Focus();
                        }
                    }
                    else if (txtCod4.Text == string.Empty && txtCod4.Visible == true)
                    {
                        prov2temp = txtCod1.Text;
                        prov3temp = txtCod2.Text;
                        prov4temp = txtCod3.Text;

                        ID4 = dgvProveedores.CurrentRow.Cells[0].Value.ToString();
                        string prov4 = dgvProveedores.CurrentRow.Cells[1].Value.ToString();

                        // Each later slot rejects a code equal to any earlier slot's code, as in
                        // the slot 2 example above.
                        if (prov4 != prov2temp && prov4 != prov3temp && prov4 != prov4temp)
                        {
                            txtCod4.Text = prov4;
                            txtProv4.Text = dgvProveedores.CurrentRow.Cells[2].Value.ToString();


                            dgvDetalleProv4 = inicializarGridDetalleProv();
                            actualizarProveedoresSeleccionados();

                            cbCorreo4.Enabled = true;
                            txtCod5.Focus();
                        }
                    }
                    else if (txtCod5.Text == string.Empty && txtCod5.Visible == true)
                    {
                        prov2temp = txtCod1.Text;
                        prov3temp = txtCod2.Text;
                        prov4temp = txtCod3.Text;
                        prov5temp = txtCod4.Text;

                        ID5 = dgvProveedores.CurrentRow.Cells[0].Value.ToString();
                        string prov5 = dgvProveedores.CurrentRow.Cells[1].Value.ToString();

                        if (prov5 != prov2temp && prov5 != prov3temp && prov5 != prov4temp && prov5 != prov5temp)
                        {

                            txtCod5.Text = prov5;
                            txtProv5.Text = dgvProveedores.CurrentRow.Cells[2].Value.ToString();

                            // Slot 5 is the last one, so no focus move follows.
                            dgvDetalleProv5 = inicializarGridDetalleProv();
                            cbCorreo5.Enabled = true;
                            actualizarProveedoresSeleccionados();
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Empties slot 1 and drops its detail table so actualizarProveedoresSeleccionados no
        /// longer counts it. Only this slot also clears and locks the buyer remarks.
        /// </summary>
        private void btnBorrar1_Click(object sender, EventArgs e)
        {
            txtCod1.Text = "";
            txtProv1.Text = "";
            txtCod1.Focus();
            cbCorreo1.Checked = false;
            cbCorreo1.Enabled = false;
            dgvDetalleProv1 = null;
            actualizarProveedoresSeleccionados();

            txtObservacionComprador.Enabled = false;
            txtObservacionComprador.Text = "";
        }
        /// <summary>
        /// Same reset as slot 1 for slots 2 to 5, without touching the buyer remarks.
        /// </summary>
        private void btnBorrar2_Click(object sender, EventArgs e)
        {
            txtCod2.Text = "";
            txtProv2.Text = "";
            txtCod2.Focus();
            cbCorreo2.Checked = false;
            cbCorreo2.Enabled = false;
            dgvDetalleProv2 = null;
            actualizarProveedoresSeleccionados();
        }
        private void btnBorrar3_Click(object sender, EventArgs e)
        {
            txtCod3.Text = "";
            txtProv3.Text = "";
            txtCod3.Focus();
            cbCorreo3.Checked = false;
            cbCorreo3.Enabled = false;
            dgvDetalleProv3 = null;
            actualizarProveedoresSeleccionados();
        }
        private void btnBorrar4_Click(object sender, EventArgs e)
        {
            txtCod4.Text = "";
            txtProv4.Text = "";
            txtCod4.Focus();
            cbCorreo4.Checked = false;
            cbCorreo4.Enabled = false;
            dgvDetalleProv4 = null;
            actualizarProveedoresSeleccionados();
        }
        private void btnBorrar5_Click(object sender, EventArgs e)
        {
            txtCod5.Text = "";
            txtProv5.Text = "";
            txtCod5.Focus();
            cbCorreo5.Checked = false;
            cbCorreo5.Enabled = false;
            dgvDetalleProv5 = null;
            actualizarProveedoresSeleccionados();
        }

        /// <summary>
        /// Values assigned to modo when a request is loaded.
        /// </summary>
        private const string OPCION_SOLICITUDES = "Solicitud";
        private const string OPCION_COTIZACION = "Cotizacion";
    }
}
