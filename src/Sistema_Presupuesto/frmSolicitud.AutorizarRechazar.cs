/*
 * Handles the request form's toolbar actions: merging repeated articles in the grid, importing
 * rows, printing, rejecting, authorizing and choosing an attached document, plus a worksheet/text
 * reader. Consolidation copies the unbound grid dgLista into string-typed DataTables built by
 * CargarCampos, groups them by article and writes the result back into the grid. Printing either
 * queries the saved request or rebuilds the same report columns from the form controls, then hands
 * them to frmReporte. Rejection and authorization both set modDoc and must pass
 * validarAutorizacion before a dialog runs and the SolM row's ITEstatus is updated. Each database
 * step opens its own connection and closes it before messages or report dialogs appear.
 */
using System;
using System.Data;
using OfficeOpenXml;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;

namespace Sistema_Presupuesto
{
    public partial class frmSolicitud : Form
    {
        /// <summary>
        /// Merges grid rows that share an article code into one row, summing Cantidad and Importe;
        /// any exception, including non-numeric amounts, is shown in a message box instead of
        /// propagating.
        /// </summary>
        private void tsbConsolidar_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgLista.Rows.Count > 0)
                {
                    // A fresh table on each click keeps rows from an earlier consolidation from
                    // being counted twice.
                    dtConsolidar = new DataTable();
                    CargarCampos(dtConsolidar);
                    // These names must match the grid's column names, and their order must match
                    // CargarCampos so the positional Rows.Add fills the right columns.
                    string[] nombresColumnas = { "Articulo", "Descripcion", "Medida", "Existencia", "Cantidad", "Costo", "Importe", "Clasif. 1", "Clasif. 2", "Etiqueta 1", "Etiqueta 2" };
                    foreach (DataGridViewRow row in dgLista.Rows)
                    {
                        dtConsolidar.Rows.Add(row.Cells[nombresColumnas[0]].Value,
                            row.Cells[nombresColumnas[1]].Value,
                            row.Cells[nombresColumnas[2]].Value,
                            row.Cells[nombresColumnas[3]].Value,
                            row.Cells[nombresColumnas[4]].Value,
                            row.Cells[nombresColumnas[5]].Value,
                            row.Cells[nombresColumnas[6]].Value,
                            row.Cells[nombresColumnas[7]].Value,
                            row.Cells[nombresColumnas[8]].Value,
                            row.Cells[nombresColumnas[9]].Value,
                            row.Cells[nombresColumnas[10]].Value);
                    }

                    // final shares the same eleven-column schema, so the indices 0 to 10 used
                    // below mean the same fields in dtConsolidar, final and the grid.
                    DataView view = new DataView(dtConsolidar);
                    DataTable final = new DataTable();
                    CargarCampos(final);
                    // ToTable with distinct=true keeps one row per article code, giving the groups
                    // to sum.
                    DataTable distinctValues = view.ToTable(true, new string[] { "Articulo" });

                    double valorcalculado = 0;
                    int numrow = 1;
                    foreach (DataRow r in distinctValues.Rows)
                    {
                        valorcalculado = 0;
                        double importecalculado = 0;
                        // Single quotes are doubled so a code such as O'Neil becomes the filter
                        // Articulo='O''Neil' and does not break the Select expression.
                        DataRow[] obtenerEntradasRepetidas = dtConsolidar.Select(string.Format("Articulo='{0}'", r[0].ToString().Replace("'", "''")));
                        foreach (DataRow rx in obtenerEntradasRepetidas)
                        {
                            // Columns are strings, so each amount is converted with the current
                            // culture; a value that cannot be parsed throws and lands in the catch
                            // below.
                            valorcalculado += System.Convert.ToDouble(rx["Cantidad"]);
                            importecalculado += System.Convert.ToDouble(rx["Importe"]);
                        }

                        // Descriptive fields and Costo come from the first matching row, only
                        // quantity and amount are totals; for example rows A(qty 2, importe 20)
                        // and A(qty 3, importe 30) become one row A(qty 5, importe 50).
                        final.Rows.Add(obtenerEntradasRepetidas[0][0], obtenerEntradasRepetidas[0][1],
                            obtenerEntradasRepetidas[0][2],
                            obtenerEntradasRepetidas[0][3],
                            valorcalculado,
                            obtenerEntradasRepetidas[0][5],
                            importecalculado,
                            obtenerEntradasRepetidas[0][7],
                            obtenerEntradasRepetidas[0][8],
                            obtenerEntradasRepetidas[0][9],
                            obtenerEntradasRepetidas[0][10]);
                        numrow++;
                    }
                    if (dgLista.Rows.Count>0)
                    {
                        // Clearing is safe here because every grid value was already copied into
                        // dtConsolidar; Rows.Clear and Rows.Add require the grid to be unbound.
                        dgLista.Rows.Clear();
                    }
                    foreach (DataRow x in final.Rows)
                    {
                        dgLista.Rows.Add(
                            x[0],
                            x[1],
                            x[2],
                            x[3],
                            x[4],
                            x[5],
                            x[6],
                            x[7],
                            x[8],
                            x[9],
                            x[10]

                        );
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message, "Sistema Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds the eleven consolidation columns, all typed as string, to the given table; calling
        /// it twice on the same table would throw on the duplicate names.
        /// </summary>
        private void CargarCampos(DataTable nombreTabla)
        {
            string[] campos = { "Articulo", "Descripcion", "Medida", "Existencia", "Cantidad", "Costo", "Importe", "Clasif. 1", "Clasif. 2", "Etiqueta 1", "Etiqueta 2"};
            foreach (string i in campos)
            {
                DataColumn column = new DataColumn();
                column.DataType = Type.GetType("System.String");
                column.ColumnName = i;
                nombreTabla.Columns.Add(column);
            }
        }

        /// <summary>
        /// Opens the import dialog and, only when it reports estatus true, moves its table into the
        /// grid.
        /// </summary>
        private void tsmiImportarTabla_Click(object sender,EventArgs e)
        {
            DataTable tableToImport = new DataTable();
            FrmImportarTabla importarTabla = new FrmImportarTabla();
            importarTabla.ShowDialog();
            if (importarTabla.estatus)
            {
                tableToImport = importarTabla.dtProductos;
                // Only a non-empty table with exactly two columns is accepted; anything else,
                // including a null table, gives the invalid-data message.
                if (tableToImport!=null && tableToImport.Rows.Count>0 && tableToImport.Columns.Count==2)
                {
                    pasarADGV(tableToImport, dgLista);
                    if (dgLista.Rows.Count>0)
                    {
                        // The quotation button is revealed only if the transfer left rows in the
                        // grid.
                        tsbCrearCotizacion.Visible = true;
                    }
                }
                else
                {
                    MessageBox.Show("El archivo a importar no contiene información válida.");
                }
            }
        }

        /// <summary>
        /// Builds the report data and opens frmReporte; the same column names are produced whether
        /// the data comes from the database or from the form.
        /// </summary>
        private void tsbImprimirSolicitud_Click(object sender, EventArgs e)
        {
            if (crystalInstalado())
            {
                string q;
                string fb = "";
                string tableName, campoBuscar, valorBuscar;
                int id;
                DataTable reporte = new DataTable();

                SqlConnection cone = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                // q is passed to frmReporte along with the data and is looked up with an empty
                // condition in both branches.
                q = objFunciones.getSelectQueryString("Usuario", "Nombre", "", cone);
                if (activarImpr)
                {
                    tableName = "SolM SM inner join Solicitudes S on S.idSolicitud = SM.idSolicitud left join Presupuesto_Usuario U on U.idUsuario = SM.idUsuario left join Departamentos D on D.idDepartamento = SM.idDepartamento";
                    campoBuscar = "U.nombre AS Nombre, D.nomDepartamento AS Departamento, SM.FechaSolicitud AS Fecha, SM.idSolicitud AS Numero_Solicitud, SM.Prioridad, U.nombre AS Solicitado_Por, S.cantidad AS Cantidad, S.idArticulo AS Codigo, S.Descripcion, 0 AS Precio, 0 AS Importe, 0 AS Impuestos, '' AS Autorizado_Por, SM.observ1 AS Observaciones, S.Unidad, '' AS Codigo_Proyecto, '' AS Nombre_Proyecto, '' AS Clas1, '' AS Clas2, '' AS Lbl_Clas1, '' AS Lbl_Clas2";
                    // The request id is converted to an integer before being placed in the WHERE
                    // clause, so a non-numeric value throws here.
                    valorBuscar = " WHERE SM.idSolicitud = " + Convert.ToInt32(solicitudConsultar).ToString();
                    reporte = objFunciones.getSelectQueryBusquedaGrid(tableName, campoBuscar, valorBuscar, cone);

                    // The report footer text is found in two steps: the DocumentoNum id whose
                    // Clave is the request number, then that id's DocumentoDescripcion text.
                    id = (int)objFunciones.getSelectQueryId("DocumentoNum", "IDDocumentoNum", "Clave = " + Convert.ToInt32(solicitudConsultar), cone);
                    fb = objFunciones.getSelectQueryString("DocumentoDescripcion", "Descripcion", "IDDocumentoDescripcion = " + id, cone);
                    // A missing description is replaced by an empty string so frmReporte always
                    // receives a string.
                    if (fb == null)
                    {
                        fb = "";
                    }
                }
                else
                {
                    // Without activarImpr the report is built from the form itself, with columns
                    // named like the SQL aliases above so the report layout sees the same fields.
                    fb = "";
                    reporte.Columns.Add("Nombre");
                    reporte.Columns.Add("Departamento");
                    reporte.Columns.Add("Fecha");
                    reporte.Columns.Add("Numero_Solicitud");
                    reporte.Columns.Add("Prioridad");
                    reporte.Columns.Add("Solicitado_Por");
                    reporte.Columns.Add("Cantidad");
                    reporte.Columns.Add("Codigo");
                    reporte.Columns.Add("Descripcion");
                    reporte.Columns.Add("Precio");
                    reporte.Columns.Add("Importe");
                    reporte.Columns.Add("Impuestos");
                    reporte.Columns.Add("Autorizado_Por");
                    reporte.Columns.Add("Observaciones");
                    reporte.Columns.Add("Unidad");
                    reporte.Columns.Add("Codigo_Proyecto");
                    reporte.Columns.Add("Nombre_Proyecto");
                    reporte.Columns.Add("Clas1");
                    reporte.Columns.Add("Clas2");
                    reporte.Columns.Add("Lbl_Clas1");
                    reporte.Columns.Add("Lbl_Clas2");
                    // Grid cells are read by fixed position (2, 3, 1, 4, 5, 7), so reordering grid
                    // columns changes what lands in each report field; an empty cell would throw
                    // on ToString.
                    foreach (DataGridViewRow fila in dgLista.Rows)
                    {
                        reporte.Rows.Add(
                            txtNombre.Text.Trim(),
                            cbDepartamento.Text.Trim(),
                            dtpSolicitud.Value.ToShortDateString(),
                            solicitudConsultar,
                            cmbPrioridad.Text.Trim(),
                            usuarioCreoSolicitud,
                            fila.Cells[2].Value.ToString(),
                            fila.Cells[3].Value.ToString(),
                            fila.Cells[1].Value.ToString(),
                            fila.Cells[4].Value.ToString(),
                            fila.Cells[5].Value.ToString(),
                            "",
                            "",
                            rtxtObservacionesS.Text,
                            fila.Cells[7].Value.ToString(),
                            txtCodProy.Text,
                            lblNomProy.Text,
                            cbClas1.Text,
                            cbClas2.Text,
                            lblNomClas1.Text,
                            lblNomClas2.Text
                            );
                    }

                }
                // The connection is closed before the modal report opens so it is not held while
                // the user views it.
                objFuncionesConexionSQL.doCerrarConexionSQL(cone);
                frmReporte f = new frmReporte(q, reporte, fb, "Solicitud", empresa);
                f.ShowDialog();
            }
            else
            {
                MessageBox.Show("Se requiere de Crystal Reports para imprimir esta información,\npor favor ingrese en el siguiente link para hacer la instalación.\nhttps://www.microsoft.com/en-us/download/details.aspx?id=29", "Sistema Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Rejects the request or, if it is already rejected, only opens the rejection dialog with
        /// its last argument set to true and changes nothing else.
        /// </summary>
        private void tsbRechazarSolicitud_Click(object sender, EventArgs e)
        {
            modDoc = true;
            if (validarAutorizacion())
            {
                frmRechazarDoc mt;
                if (rechazado)
                {
                    mt = new frmRechazarDoc(empresa, formatoFechaSQL, iduser, 1, Convert.ToInt32(solicitudConsultar), 2, true);
                    mt.ShowDialog();
                }
                else
                {
                    // A new rejection needs confirmation, then either the current user being the
                    // request's creator or a signing permission.
                    DialogResult MsgResult = MessageBox.Show("¿Desea rechazar el documento?", "Sistema Presupuesto", MessageBoxButtons.YesNo);
                    if (MsgResult == DialogResult.Yes)
                    {
                        mt = new frmRechazarDoc(empresa, formatoFechaSQL, iduser, 1, Convert.ToInt32(solicitudConsultar), 2, false);
                        // iduser is compared as text with usuarioCreoSolicitud; BuscarPermisoFirma
                        // is queried only when this check fails.
                        if (Convert.ToString(iduser).Equals(usuarioCreoSolicitud))
                        {
                            // The status update runs only when the rejection dialog returns OK;
                            // then the reject, authorize and save buttons are hidden so the
                            // document cannot be acted on again from this form.
                            if (mt.ShowDialog() == DialogResult.OK)
                            {
                                RechazarSolicitud();
                                tsbRechazarSolicitud.Visible = false;
                                tsbAutorizarSolicitud.Visible = false;
                                tsbGuardarSolicitud.Visible = false;
                            }
                        }
                        else if (BuscarPermisoFirma())
                        {
                            if (mt.ShowDialog() == DialogResult.OK)
                            {
                                RechazarSolicitud();
                                tsbRechazarSolicitud.Visible = false;
                                tsbAutorizarSolicitud.Visible = false;
                                tsbGuardarSolicitud.Visible = false;
                            }
                        }
                        else
                        {
                            MessageBox.Show("No tiene permiso para poder rechazar este documento.", "Sistema Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when the first CuentaFirmas row for the current user has
        /// RechazarDocumentos equal to "1"; no row gives false and later rows are ignored.
        /// </summary>
        private bool BuscarPermisoFirma()
        {
            SqlConnection cone;
            DataTable dtPermisos;
            string q, fieldName, condicion;
            cone = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            fieldName = " RechazarDocumentos";
            q = "CuentaFirmas";
            condicion = " WHERE IDUsuario = " + iduser.ToString() + "";
            dtPermisos = objFunciones.getSelectQueryBusquedaGrid(q, fieldName, condicion, cone);
            objFuncionesConexionSQL.doCerrarConexionSQL(cone);
            if (dtPermisos.Rows.Count > 0 && dtPermisos.Rows[0][0].ToString().Equals("1"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Marks the request as Rejected in SolM and records the current user in
        /// ITUsuarioIDAutoriza, showing the wait window around the update.
        /// </summary>
        private void RechazarSolicitud()
        {
            ventanaEspera(true, false, "");
            SqlConnection cone = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            DateTime hoy = DateTime.Today;
            string sqlFormatoFecha = objFunciones.doObtenerFormatoFecha(cone);
            objFunciones.setUpdateQuery("SolM", "ITEstatus = 'Rechazado', ITUsuarioIDAutoriza=" + iduser.ToString() + "", "idSolicitud=" + solicitudConsultar, cone);
            objFuncionesConexionSQL.doCerrarConexionSQL(cone);
            ventanaEspera(false, false, "");
            MessageBox.Show("Documento rechazado", "Sistema Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Authorizes the request after any project budget check, collecting the document's data
        /// into the signature dialog and updating SolM afterwards.
        /// </summary>
        private void tsbAutorizarSolicitud_Click(object sender, EventArgs e)
        {
            bool autorizar = true;
            // Only projects with movements are checked: type 1 lets validarPendienteDGV decide,
            // type 2 may run the classification budget process, and any other type leaves
            // autorizar true.
            if (proyTieneMov > 0)
            {
                if (tipoProy == 1)
                {
                    autorizar = validarPendienteDGV();
                }
                else if (tipoProy == 2)
                {
                    // All of these settings must be active and a classification other than "0"
                    // selected; in every type 2 case authorization still proceeds.
                    if (actManejoPresProy != 0 && usarClasPres != 0 && presClas && !idClasSelec.Equals("0"))
                    {
                        procesarPresupuestoProyClas(idProy.ToString(), idClasSelec, false, dgLista);
                        autorizar = true;
                    }
                }
            }

            if (autorizar)
            {
                modDoc = true;
                if (validarAutorizacion())
                {
                    modDoc = true;
                    // This connection stays open while the signature dialog is shown and is reused
                    // for the status check after it closes.
                    SqlConnection cone = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    FrmFirmaAutoriza autoriza = new FrmFirmaAutoriza("",false);
                    autoriza.tipoDocumentoNotificacion = "Solicitud";
                    autoriza.empresa = empresa;
                    autoriza.IDOrdenCompraAutorizar = solicitudConsultar;
                    autoriza.solicitud = solicitudConsultar;
                    autoriza.IDUsuarioFirma = Convert.ToString(iduser);
                    autoriza.tipoDocumento = "Solicitud";
                    autoriza.prioridad = cmbPrioridad.Text;
                    autoriza.nombreUsuSol = txtNombre.Text;
                    autoriza.fechaSol = dtpSolicitud.Value.ToShortDateString();
                    autoriza.departamento = cbDepartamento.Text;
                    // The dialog gets a DataTable copy of the grid rather than the grid itself.
                    autoriza.dtMovimientos = llenarDataTable(dgLista);
                    // SelectedValue must be set here; with no department selected ToString throws.
                    autoriza.idDepartamentoDoc = cbDepartamento.SelectedValue.ToString();
                    autoriza.observaciones = rtxtObservacionesS.Text;
                    // The project label is filled only when a project code was typed, as "code -
                    // name".
                    if (!txtCodProy.Text.Trim().Equals(""))
                    {
                        autoriza.codProyecto = txtCodProy.Text + " - " + lblNomProy.Text;
                    }
                    autoriza.clasif1T = lblNomClas1.Text;
                    autoriza.clasif1E = cbClas1.Text;
                    autoriza.clasif2T = lblNomClas2.Text;
                    autoriza.clasif2E = cbClas2.Text;
                    autoriza.camposExtasActiv = sumCampExt;
                    autoriza.arrCampExt = camposExtras;
                    autoriza.ShowDialog();
                    // idUsuarioAuto is read after the dialog closes and becomes the authorizing
                    // user written to SolM.
                    string idUsuarioAutoriza = autoriza.idUsuarioAuto;
                    ventanaEspera(true, false, "");
                    // The count of rows with Estado = 1 for this request in
                    // tb_SolicitudTemporalEstado decides whether SolM is updated; a count of "0"
                    // leaves the status untouched.
                    string TipoDoc = objFunciones.getSelectQueryString("tb_SolicitudTemporalEstado", "COUNT(*)", "IDSolicitudTemporal = " + solicitudConsultar + " AND Estado = 1", cone);
                    if (!TipoDoc.Equals("0"))
                    {
                        DateTime hoy = DateTime.Today;
                        string sqlFormatoFecha = objFunciones.doObtenerFormatoFecha(cone);
                        string tabla = "SolM";
                        // The authorization date is formatted with the pattern the database
                        // reports, so the quoted literal matches the server's expected date
                        // format.
                        string valores = "ITEstatus = 'AUTORIZADA', ITUsuarioIDAutoriza=" + idUsuarioAutoriza + " , FechaAutorizacion= '" + hoy.ToString(sqlFormatoFecha) + "'";
                        string campoBuscar = "idSolicitud=" + solicitudConsultar;
                        objFunciones.setUpdateQuery(tabla, valores, campoBuscar, cone);
                    }
                    objFuncionesConexionSQL.doCerrarConexionSQL(cone);
                    ventanaEspera(false, false, "");
                    // The form closes after this step whether or not the status was changed.
                    Close();
                }
            }
        }

        /// <summary>
        /// Asks for a spreadsheet or text file and returns its path, or an empty string when the
        /// dialog is cancelled.
        /// </summary>
        private string obtenerArchivo()
        {
            string file = "";
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "Excel 2007 +|*.xlsx|Excel 97-2003|*.xls|Excel 95|*.xls|Texto|*.txt";
            open.Title = "Busca el documento a importar";
            open.FileName = string.Empty;
            if (open.ShowDialog() == DialogResult.OK)
            {
                file = open.FileName;
            }
            return file;
        }


        /// <summary>
        /// Lets the user pick the request's document only when rutaDocumentos is set and exists;
        /// the view button is enabled exactly when a non-blank path results.
        /// </summary>
        private void btnBuscarDoc_Click(object sender, EventArgs e)
        {
            if (!rutaDocumentos.Equals("") && Directory.Exists(rutaDocumentos))
            {
                // The current text is passed in, so the value obtenerArchivoPDF returns (which may
                // be empty) replaces it.
                txtDocumentosSolicitud.Text = obtenerArchivoPDF(txtDocumentosSolicitud.Text);
                if (txtDocumentosSolicitud.Text.Trim().Equals(""))
                {
                    btnVerPDF.Enabled = false;
                }
                else
                {
                    btnVerPDF.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("Primero debe vincular el directorio de documento en sistema presupuesto.", "Sistema Presupuestos", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        /// <summary>
        /// Reads a text or workbook file into a DataTable whose first line or row supplies the
        /// headers; errors reading a workbook are shown and the rows read so far are returned.
        /// </summary>
        private DataTable procesarArch(string ruta)
        {
            string conn = "";
            string file = "";
            string primera_hoja = "";
            DataTable dtFilas = new DataTable();

            FileInfo fi = new FileInfo(ruta);
            file = fi.Extension;
            // The extension check is case-sensitive, so a file ending in .TXT is handled by the
            // workbook branch.
            if (file.Equals(".txt"))
            {
                dtFilas.Columns.Add("Codigo");
                dtFilas.Columns.Add("CANTIDAD");
                string[] lines = File.ReadAllLines(ruta);
                for (int i = 0; i <= lines.Length - 1; i++)
                {
                    if (i > 0)
                    {
                        string[] phrase = lines[i].Split('\t');
                        // Only tab-separated lines with exactly two fields are kept, so blank
                        // lines or lines with extra tabs are dropped silently.
                        if (phrase.Length == 2)
                        {
                            dtFilas.Rows.Add(phrase[0], phrase[1]);
                        }
                    }
                }
            }
            else
            {
                try
                {
                    using (ExcelPackage paquete = new ExcelPackage(fi))
                    {
                        // Only the worksheet at index 1 is read; other sheets are ignored.
                        ExcelWorksheet hoja = paquete.Workbook.Worksheets[1];
                        primera_hoja = hoja.Name;
                        // An empty sheet has no Dimension and yields an empty table with no
                        // columns.
                        if (hoja.Dimension != null)
                        {
                            for (int c = 1; c <= hoja.Dimension.End.Column; c++)
                                dtFilas.Columns.Add(hoja.Cells[1, c].Text);
                            for (int r = 2; r <= hoja.Dimension.End.Row; r++)
                            {
                                DataRow fila = dtFilas.NewRow();
                                for (int c = 1; c <= hoja.Dimension.End.Column; c++)
                                    fila[c - 1] = hoja.Cells[r, c].Text;
                                dtFilas.Rows.Add(fila);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            return dtFilas;
        }

        private void tsddbImportar_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click opens the import menu, positioned at the click point relative to
            // the dropdown button.
            if (e.Button == MouseButtons.Left) cmsImportar.Show(tsddbImportar, e.X, e.Y);
        }

        private void cbDepartamento_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Once inicioVent is true, changing the department hides the authorize button, so
            // authorization cannot run against a department chosen after loading.
            if (inicioVent && tsbAutorizarSolicitud.Visible)
            {
                tsbAutorizarSolicitud.Visible = false;
            }
        }
    }
}
