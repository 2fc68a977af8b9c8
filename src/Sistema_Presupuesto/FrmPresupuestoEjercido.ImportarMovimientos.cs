/*
 * Keeps the form's in-memory movements table (dtMovimientosPresupuestoEjercido) filled from two
 * sources: an Excel workbook, or a commercial document chosen in frmImportarDocComercial. For
 * Excel, tsmiImportarExcel_Click gets a path from SELECT_DocumentoExcel, SELECT_Excel reads
 * code/amount pairs into a string table, and PROCESS_CodigosExcel queries the matching products
 * and appends one row per product. The commercial path appends rows through INSERT_TABLE_Movtos,
 * which also refreshes the total label. Both paths add rows positionally, so the table must first
 * be built by FORMAT_Tabla_MovimientosPresupuestoEjercido. The shared connection, query builder
 * and helper fields are reassigned by each method that queries the company database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using OfficeOpenXml;
using System.Text;

namespace Sistema_Presupuesto {
    public partial class FrmPresupuestoEjercido : Form {

        /// <summary>
        /// Returns the highest IDPresupuesto_Ejercido in the database named by empresa as a string,
        /// or "0" when that table has no rows because of ISNULL. It uses conexionSQL as it finds it
        /// and neither opens nor closes it. It returns "" when empresa is blank, when the
        /// connection is not open, or after an exception, so callers must parse the result.
        /// </summary>
        private string SELECT_IDSolicitud() {
            string IDSolicitud = "";

            try {
                // The shared helper fields get fresh instances on every call; other methods in
                // this form do the same.
                objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                objFunciones = new clsFunciones();
                querySB = new StringBuilder();
                querySB.Clear();

                if(empresa.Trim().Length > 0) {
                    if (conexionSQL != null && conexionSQL.State == ConnectionState.Open) {
                        querySB.AppendLine("");
                        // USE switches the batch to the company database, so
                        // DBO.Presupuesto_Ejercido resolves there and not in the connection's
                        // default database.
                        querySB.AppendLine("USE " + empresa);
                        querySB.AppendLine("");
                        querySB.AppendLine("SELECT ISNULL(MAX(SOL.IDPresupuesto_Ejercido), 0) AS [ID] FROM DBO.Presupuesto_Ejercido AS SOL ");

                        IDSolicitud = objFunciones.getSelectQueryString(querySB.ToString(), conexionSQL);
                    }
                }
            } 
            catch (Exception ex) {
                // On failure the message is shown and the method still returns the empty string.
                MessageBox.Show("Error: " + ex.Message, "PS", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return IDSolicitud;
        }

        /// <summary>
        /// Replaces the movements table with a new, empty one, which drops any rows already loaded.
        /// Every column is typed as string, so numbers added later are stored as text and read back
        /// with Convert, as CALCULATE_ImporteTotal does.
        /// </summary>
        private void FORMAT_Tabla_MovimientosPresupuestoEjercido() {
            try {
                dtMovimientosPresupuestoEjercido = new DataTable();
                DataColumn DataColumn;

                // The order matters: PROCESS_CodigosExcel and INSERT_TABLE_Movtos add rows as
                // object arrays in exactly this column order.
                String[] clmnsTemporalMov = { "Index", "IDMovimiento", "IDPresupuestoE", "ID", "Codigo", "Nombre", "IDTipo", "Tipo", "Importe",
                    "IDUnidad", "Unidad", "PrecioUnidad", "PrecioTotal", "ExistenciaAlmacen", "CadenaVerExitAlm", "Observaciones", "IDMovCom", "ClasificacionPS", "IDClasificacionProducto" };
                
                foreach (string clmn in clmnsTemporalMov) {
                    DataColumn = new DataColumn();
                    DataColumn.DataType = Type.GetType("System.String");
                    DataColumn.ColumnName = clmn;
                    dtMovimientosPresupuestoEjercido.Columns.Add(DataColumn);                 
                }
            }
            catch (Exception ex) 
            {}
        }

        #region Importar Excel
        /// <summary>
        /// When the dialog is cancelled the path is empty and the message below is shown. When the
        /// workbook yields no rows, nothing further happens and no message appears.
        /// </summary>
        private void tsmiImportarExcel_Click(object sender, EventArgs e) {
            string documentoExcel = SELECT_DocumentoExcel();
            if (documentoExcel.Trim().Length > 0) {
                DataTable dtCodigosExcel = SELECT_Excel(documentoExcel);
                if (dtCodigosExcel != null && dtCodigosExcel.Rows.Count > 0) {
                    PROCESS_CodigosExcel(dtCodigosExcel);
                }
            }
            else {
                MessageBox.Show("Debe seleccionar un documento Excel válido.", "Sin Documento Excel", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Opens its own company connection and builds one OR filter from sheet rows that have a
        /// non-blank code and an amount that parses as a double. It runs a single product query and
        /// appends one movement per returned product, using the sheet amount for that code. Sheet
        /// codes the query did not return are gathered and reported in one message. The connection
        /// is closed only inside the open-connection branch.
        /// </summary>
        private void PROCESS_CodigosExcel(DataTable dtCodigosExcel)
        {
            try {
                objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                objFunciones = new clsFunciones();
                // Replaces the shared conexionSQL; the connection actually used comes from
                // doConexionSQLContabilidad on the next step.
                conexionSQL = new SqlConnection();
                querySB = new StringBuilder();
                DataTable dtInformacionProductosExcel = new DataTable();
                double validarImporte = 0;
                string whereClause = "";
                querySB.Clear();

                if (empresa.Trim().Length > 0) {
                    conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                    if (conexionSQL != null && conexionSQL.State == ConnectionState.Open) {
                        foreach (DataRow drCodigo in dtCodigosExcel.Rows) {
                            // Columns 0 and 1 are Código and Importe, in the order SELECT_Excel
                            // creates them. For example, code "A1" with amount "12.5" is kept,
                            // while the same code with amount "abc" or a blank amount is skipped.
                            if (drCodigo[0].ToString().Trim().Length > 0 &&
                                drCodigo[1].ToString().Trim().Length > 0 &&
                                Double.TryParse(drCodigo[1].ToString(), out validarImporte)
                                ) {
                                // Quotes are doubled, so O'X becomes 'O''X'. Only the first match
                                // has no OR prefix, giving for example " [Codigo] = 'A1' OR
                                // [Codigo] = 'B2'".
                                whereClause += (whereClause != "") ? String.Format(" OR [Codigo] = '{0}'", drCodigo["Código"].ToString().Replace("'", "''")) :
                                    String.Format(" [Codigo] = '{0}'", drCodigo["Código"].ToString().Replace("'", "''"));
                            }
                        }

                        if (whereClause.Trim().Length > 0) {
                            // A null clasificacion is treated as empty, and its quotes are doubled
                            // before it is placed in the literal.
                            string clasificacionSQL = (clasificacion ?? "").Replace("'", "''");
                            querySB.AppendLine("--PRODUCTOS E INFORMACIÓN DE MOVIMIENTOS");
                            querySB.AppendLine("SELECT DISTINCT");
                            querySB.AppendLine("	PD.[ID],");
                            querySB.AppendLine("	PD.[Codigo],");
                            querySB.AppendLine("	PD.[Nombre],");
                            querySB.AppendLine("	[IDUnidadMedida] = ISNULL(PD.[IDUnidad], 0),");
                            querySB.AppendLine("	[UnidadMedida] = ISNULL(PD.[Unidad], ''),");
                            // Description and observations are joined into one text, which is
                            // later stored in the ClasificacionPS column.
                            querySB.AppendLine(@"	[ObservacionesPS] = ISNULL(CONCAT(PD.descripcion, PD.observaciones), ''),");
                            // Products with no joined classification row take the form's
                            // clasificacion value.
                            querySB.AppendLine("	[Clasificación] = ISNULL(VS.[Clasificación], '" + clasificacionSQL + "')");
                            querySB.AppendLine("FROM");
                            querySB.AppendLine("	" + clsAuxiliarConexion.APPCOMM + "VISTA_PRODUCTOS_PAQUETES_SERVICIOS AS PD WITH(NOLOCK)");
                            querySB.AppendLine("	LEFT JOIN " + clsAuxiliarConexion.APPCOMM + "VISTA_CLASIFICACION_CONTPAQi AS VS WITH(NOLOCK)");
                            // The join needs both the product ID and the classification type to
                            // match.
                            querySB.AppendLine("	ON PD.ID = VS.ID AND PD.clasificacionTipo =  VS.[Tipo (clasificación)]");
                            querySB.AppendLine("WHERE");
                            // Products whose classification is a different value are excluded.
                            // Their codes then show up in the not-found list built after the loop.
                            querySB.AppendLine("	(VS.[Clasificación] IS NULL OR VS.[Clasificación] = '" + clasificacionSQL + "')");
                            querySB.AppendLine("	AND (");
                            // The code filter sits inside parentheses so its ORs do not escape the
                            // classification condition above.
                            querySB.AppendLine("	" + whereClause + ")");

                            dtInformacionProductosExcel = objFunciones.getSelectQueryBusquedaGrid(querySB.ToString(), conexionSQL);
                            if (dtInformacionProductosExcel != null && dtInformacionProductosExcel.Rows.Count > 0) {
                                // Several of these stay at 0 or "" for every imported row:
                                // IDMovimiento, IDPresupuestoE, the prices, the stock flag, its
                                // text and IDMovCom.
                                int indexMob = 0, IDMovimientoMob = 0, IDPresupuestoEMob = 0, IDMob = 0;
                                string codigoMob = "", nombreMob = "";
                                int IDTipoMob = 0;
                                string tipoMobNombre = "";
                                double importeMob = 0;
                                int IDUnidadMob = 0;
                                string unidadMobNombre = "";
                                double precioUnidadMob = 0, precioTotalMob = 0;
                                int ExistenciaAlmacenMob = 0;
                                string CadenaVerExitAlmMob = "";
                                string observacionesMob = "";
                                int IDMovCom = 0;
                                string codigosInexistentes = "";
                                string clasificacionPSMob = "";
                                string IDClasificacionProductoMob = "";
                                foreach(DataRow dr in dtInformacionProductosExcel.Rows) {
                                    // Finds the sheet row for this product. Only the first match
                                    // is used, so a code listed twice in the sheet keeps the first
                                    // amount.
                                    DataRow[] filtroExcel = dtCodigosExcel.Select(String.Format("[Código] = '{0}'", dr["Codigo"]));
                                    // A returned code with no sheet row is added to the report and
                                    // imported with amount 0.
                                    if (filtroExcel.Length == 0) {
                                        codigosInexistentes += (codigosInexistentes != "") ? 
                                            String.Format(", [{0}] {1}.", dr["Codigo"], dr["Nombre"]) :
                                            String.Format("[{0}] {1}.", dr["Codigo"], dr["Nombre"]);
                                        importeMob = 0;
                                    }
                                    else {
                                        // Converts the sheet amount text using the current
                                        // culture.
                                        importeMob = Convert.ToDouble(filtroExcel[0]["Importe"]);
                                    }

                                    if (dtMovimientosPresupuestoEjercido != null && dtMovimientosPresupuestoEjercido.Rows.Count > 0) {
                                        // Numbering continues after rows already present,
                                        // including rows from earlier imports. For example, 3
                                        // existing rows gives index 4.
                                        indexMob = dtMovimientosPresupuestoEjercido.Rows.Count + 1;
                                    }
                                    else {
                                        indexMob = 1;
                                    }

                                    int.TryParse(Convert.ToString(dr["ID"]), out IDMob);
                                    codigoMob = dr["Codigo"].ToString();
                                    nombreMob = dr["Nombre"].ToString();
                                    // Every row imported from Excel is given type 1, "Servicio",
                                    // whatever the product is.
                                    IDTipoMob = 1;
                                    tipoMobNombre = "Servicio";
                                    IDUnidadMob = Convert.ToInt32(dr["IDUnidadMedida"]);
                                    unidadMobNombre = dr["UnidadMedida"].ToString();
                                    observacionesMob = "";
                                    clasificacionPSMob = dr["ObservacionesPS"].ToString();
                                    IDClasificacionProductoMob = dr["Clasificación"].ToString();

                                    // Positional values must follow the column order set in
                                    // FORMAT_Tabla_MovimientosPresupuestoEjercido.
                                    dtMovimientosPresupuestoEjercido.Rows.Add(new object[] { indexMob, IDMovimientoMob, IDPresupuestoEMob, IDMob,
                                        codigoMob, nombreMob, IDTipoMob, tipoMobNombre, importeMob, IDUnidadMob, unidadMobNombre, precioUnidadMob,
                                        precioTotalMob, ExistenciaAlmacenMob, CadenaVerExitAlmMob, observacionesMob, IDMovCom, clasificacionPSMob, IDClasificacionProductoMob});
                                }

                                // Second pass over the sheet: each non-blank code missing from the
                                // query result is reported. This includes codes dropped for a
                                // blank or non-numeric amount, unless the same code also appears
                                // on a valid row.
                                foreach (DataRow drCodigo in dtCodigosExcel.Rows) {
                                    string codigoExcel = drCodigo["Código"].ToString();
                                    if (codigoExcel.Trim().Length > 0 &&
                                        dtInformacionProductosExcel.Select(String.Format("[Codigo] = '{0}'", codigoExcel.Replace("'", "''"))).Length == 0) {
                                        codigosInexistentes += (codigosInexistentes != "") ?
                                            String.Format(", [{0}]", codigoExcel) :
                                            String.Format("[{0}]", codigoExcel);
                                    }
                                }

                                if (codigosInexistentes.Trim().Length > 0) {
                                    MessageBox.Show("Los siguientes códigos no han sido agregados a la documentación de movimientos porque no existen en la base de datos:\n" + codigosInexistentes,
                                        "PS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else {
                                MessageBox.Show("No se encontró ningún producto o paquete/servicio que coincida con el documento Excel.", "PS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else {
                            MessageBox.Show("No hay registros para realizar la búsqueda de información de productos en el archivo Excel.", "PS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        // Reached only when the connection opened; an exception skips this call
                        // and goes to the catch.
                        objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
                    }
                }

            }
            catch (Exception ex) {
                MessageBox.Show("Error: " + ex.Message, "PS", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Sets up the shared dialog for .xlsx files and clears the previous file name on every
        /// call. It returns "" when the user does not press OK.
        /// </summary>
        private string SELECT_DocumentoExcel() {
            string documentoExcel = "";

            ofdDocumento.Filter = "Libros Excel (*.xlsx)|*.xlsx";
            ofdDocumento.Title = "Seleccione el Documento Excel de Productos";
            ofdDocumento.FileName = string.Empty;
            if(ofdDocumento.ShowDialog() == DialogResult.OK) {
                documentoExcel = ofdDocumento.FileName;
            }

            return documentoExcel;
        }

        /// <summary>
        /// Reads the worksheet at index 1 from row 2 to the last used row, treating row 1 as a
        /// header. Columns A and B go into a two-column string table named Código and Importe. An
        /// exception leaves the table with only the rows added up to that point, and the table is
        /// still returned.
        /// </summary>
        public DataTable SELECT_Excel(string rutaExcel) {
            // Looks at the last character of the path. A path ending in 's', such as book.xls, is
            // first converted by Convertx.
            char spl = rutaExcel[rutaExcel.Length - 1];
            DataTable tabladatosExcel = new DataTable();
            DataColumn DataColumn;

            DataColumn = new DataColumn();
            DataColumn.DataType = Type.GetType("System.String");
            DataColumn.ColumnName = "Código";
            tabladatosExcel.Columns.Add(DataColumn);

            DataColumn = new DataColumn();
            DataColumn.DataType = Type.GetType("System.String");
            DataColumn.ColumnName = "Importe";
            tabladatosExcel.Columns.Add(DataColumn);

            try {
                if (spl == 's') {
                    rutaExcel = Convertx(rutaExcel);
                }

                ExcelPackage archivoExcel = new ExcelPackage(new FileInfo(rutaExcel));
                ExcelWorksheet worksheet = archivoExcel.Workbook.Worksheets[1];

                if (worksheet != null) {
                    string codigoExcel = "", importeExcel = "";

                    // For a sheet with a header and three data rows, Dimension.End.Row is 4, so
                    // rows 2, 3 and 4 are read.
                    for (int i = 2; i <= (worksheet.Dimension.End.Row); i++) {
                        // Empty cells become "", which later fails the non-blank check in
                        // PROCESS_CodigosExcel.
                        codigoExcel = (worksheet.Cells[i, 1].Value != null ? worksheet.Cells[i, 1].Value : "").ToString();
                        importeExcel = (worksheet.Cells[i, 2].Value != null ? worksheet.Cells[i, 2].Value : "").ToString();

                        tabladatosExcel.Rows.Add(new object[] { codigoExcel, importeExcel });
                    }
                }

            }
            catch(Exception) {
            }

            return tabladatosExcel;
        }

        /// <summary>
        /// Opens the workbook through Excel interop and saves it as an Open XML workbook at the
        /// same path plus "x", so book.xls becomes book.xlsx. It then closes the workbook, quits
        /// Excel and returns the new path. Excel must be installed for this to work.
        /// </summary>
        private string Convertx(string ruta) {
            Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook workbook = excelApp.Workbooks.Open(ruta);
            workbook.SaveAs(ruta + "x", Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            workbook.Close();
            excelApp.Quit();
            return ruta + "x";
        }
        #endregion

        #region Importar CONTPAQi Comercial
        /// <summary>
        /// Shows the import dialog modally, then reads its idDoc into IDDocumentoComercial and its
        /// movements table. Each row is mapped by column position: 8 ID, 0 code, 1 name, 9 type ID,
        /// 2 type, 10 cost, 5 unit ID, 4 unit, 6 observations, 7 IDMovCom. The row is then appended
        /// through INSERT_TABLE_Movtos.
        /// </summary>
        private void tsmiImportarCONTPAQiComercial_Click(object sender, EventArgs e) {
            frmImportarDocComercial frmIC = new frmImportarDocComercial(empresa, "", Convert.ToInt32(IDUsuario));
            frmIC.ShowDialog();
            IDDocumentoComercial = frmIC.idDoc;
            DataTable tmpMov = frmIC.dtMovComTem;

            int IDMovimientoMov = 0, IDPEjercidoMov = 0, IDMov = 0;
            string codigoMov = "", nombreMov = "", tipoMov = "", UMMov = "", mensajeExitAlm = "";
            int IDTipoMov = 0, IDUnidadMov = 0;
            double costoUMov = 0, precioUMov = 0, precioTMov = 0;
            int existenciaAlmacenMov = 0, IDMovCom = 0;
            string observacionesMov = "";
            if (tmpMov != null && tmpMov.Rows.Count > 0) {
                foreach (DataRow tmpMovDTR in tmpMov.Rows) {
                    IDMov = Convert.ToInt32(tmpMovDTR[8]);
                    codigoMov = tmpMovDTR[0].ToString();//CODIGO
                    nombreMov = tmpMovDTR[1].ToString();//NOMBRE
                    IDTipoMov = Convert.ToInt32(tmpMovDTR[9]);//TIPO CLASIFICACION ID
                    tipoMov = tmpMovDTR[2].ToString();//TIPO CLASIFICACION 
                    // The cost is passed in the importe position, so it is what
                    // CALCULATE_ImporteTotal sums.
                    costoUMov = Convert.ToDouble(tmpMovDTR[10]);//COSTO
                    IDUnidadMov = Convert.ToInt32(tmpMovDTR[5]);//UNIDAD ID
                    UMMov = tmpMovDTR[4].ToString();//UNIDAD 
                    observacionesMov = tmpMovDTR[6].ToString();//OBSERVACIONES_PS
                    IDMovCom = Convert.ToInt32(tmpMovDTR[7]);
                    // The price, stock and movement-ID arguments stay 0 or "", and both
                    // classification arguments are "".
                    INSERT_TABLE_Movtos(IDMovimientoMov, IDPEjercidoMov, IDMov, codigoMov, nombreMov, IDTipoMov, tipoMov, costoUMov,
                    IDUnidadMov, UMMov, precioUMov, precioTMov, existenciaAlmacenMov, mensajeExitAlm, observacionesMov, IDMovCom, "", "");
                }
            }
        }
        #endregion

        private void tsmiImportarTabla_Click(object sender, EventArgs e) {
        }
        
        /// <summary>
        /// Appends one movement with the next index and recomputes the total label. It clears the
        /// name combo's selection and shows the consolidate button once the table holds more than
        /// one row. Nothing here hides that button again.
        /// </summary>
        private void INSERT_TABLE_Movtos(int IDMovimiento, int IDPresupuestoE, int ID, string codigo, string nombre,
            int IDTipo, string tipo, double importe, int IDUnidad, string UM, double precioUnidad, double precioTotal, int existenciaAlmacen, string cadExistenciaAlmacen,
            string observaciones, int IDMovCom, string clasificacionPS, string IDClasificacion) {
            try {
                int index = 0;
                if (dtMovimientosPresupuestoEjercido != null && dtMovimientosPresupuestoEjercido.Rows.Count > 0) {
                    // With 0 rows the index is 1; with 2 rows it is 3.
                    index = dtMovimientosPresupuestoEjercido.Rows.Count + 1;
                }
                else {
                    index = 1;
                }

                dtMovimientosPresupuestoEjercido.Rows.Add(new object[] { index, IDMovimiento, IDPresupuestoE, ID, codigo, nombre, IDTipo, tipo, importe,
                    IDUnidad, UM, precioUnidad, precioTotal, existenciaAlmacen, cadExistenciaAlmacen, observaciones, IDMovCom, clasificacionPS, IDClasificacion});

                // The total is recomputed after every single insert, so a multi-row import
                // recalculates once per row.
                CALCULATE_ImporteTotal();
                // A SelectedIndex of -1 leaves the name combo with no selection after the add.
                cbNombreMovimiento.SelectedIndex = -1;

                if (dtMovimientosPresupuestoEjercido != null && dtMovimientosPresupuestoEjercido.Rows.Count > 1) {
                    tsbConsolidar.Visible = true;
                }
            }
            catch (Exception ex) {
                MessageBox.Show("Error: " + ex.Message, "PS", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void CALCULATE_ImporteTotal() {
            try {
                double importe = 0, totalImporte = 0;
                foreach (DataRow dr in dtMovimientosPresupuestoEjercido.Rows) {
                    importe = Convert.ToDouble(dr["Importe"]);
                    totalImporte = totalImporte + importe;
                }
                lblImporteTotal.Text = totalImporte.ToString("C2");
            }
            catch (Exception ex) {
                MessageBox.Show("Error: " + ex.Message, "PS", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Adds eleven Int32 columns with these names to the given table. It throws if the table
        /// already has a column with one of these names.
        /// </summary>
        private void LOAD_Campos(DataTable nombreTabla) {
            string[] campos = { "Index", "Tipo", "Código", "Nombre", "IDUnidad", "Unidad", "PrecioUnidad", "Observaciones", "IDMovCom", "ClasificacionPS", "IDClasificacionProducto" };

            foreach (string campo in campos) {
                DataColumn DataColumn = new DataColumn();
                DataColumn.DataType = Type.GetType("System.Int32");
                DataColumn.ColumnName = campo;
                nombreTabla.Columns.Add(DataColumn);
            }
        }
        private void tsbImportar_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// Loads the selected grid row into the edit controls and relabels the add button "Cambiar
        /// Movimiento". A type ID above 0 uses the product combo; otherwise the free-text name box
        /// is shown.
        /// </summary>
        private void dgvMovimientos_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            if (dtMovimientosPresupuestoEjercido != null && dtMovimientosPresupuestoEjercido.Rows.Count > 0) {
                btnAgregarMovimiento.Text = "Cambiar Movimiento";
                
                cbTipo.SelectedValue = dgvMovimientos.CurrentRow.Cells["cIDTipo"].Value.ToString();
                if (Convert.ToInt32(cbTipo.SelectedValue) > 0) {
                    // The product list must be loaded before the combo's SelectedValue is set
                    // further down, or the value cannot match an item.
                    SELECT_Producto_Paquete_Servicio();
                    cbNombreMovimiento.Visible = true;
                    btnBuscarMovimiento.Visible = true;
                    txtNombreMovimiento.Visible = false;
                    cbNombreMovimiento.Enabled = true;
                    btnBuscarMovimiento.Enabled = true;
                }
                else {
                    cbNombreMovimiento.Visible = false;
                    btnBuscarMovimiento.Visible = false;
                    txtNombreMovimiento.Visible = true;
                    txtNombreMovimiento.Enabled = true;
                }
                rtbObservacionesMovimiento.Enabled = true;
                cbUMP.Enabled = true;
                txtImporte.Enabled = true;
                
                cbNombreMovimiento.SelectedValue = dgvMovimientos.CurrentRow.Cells["cID"].Value.ToString();
                rtbObservacionesMovimiento.Text = dgvMovimientos.CurrentRow.Cells["cObservaciones"].Value.ToString();
                // The unit list is reloaded before the unit is selected on the next line, for the
                // same reason.
                SELECT_UMP();
                cbUMP.SelectedValue = dgvMovimientos.CurrentRow.Cells["cIDunidad"].Value.ToString();
                txtImporte.Text = dgvMovimientos.CurrentRow.Cells["cImporte"].Value.ToString();

                cbTipo.Enabled = true;
            }
        }
        
        /// <summary>
        /// Counts TAB_HERRAMIENTAS rows with the tool ID given in the query and stores the count in
        /// sumarCamposExtras. A count of 0 disables the extra-fields button; this method never
        /// enables it. It uses its own connection and closes it afterwards.
        /// </summary>
        private void VALIDATE_CamposExtras() {
            try {
                objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                objFunciones = new clsFunciones();
                conexionSQL = new SqlConnection();
                querySB = new StringBuilder();
                querySB.Clear();

                if (empresa.Trim().Length > 0) {
                    conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                    if (conexionSQL != null && conexionSQL.State == ConnectionState.Open) {
                        querySB.AppendLine("");
                        querySB.AppendLine("");
                        querySB.AppendLine("USE " + empresa);
                        querySB.AppendLine("");
                        querySB.AppendLine("SELECT COUNT(*) AS [CamposExtras] FROM " + clsAuxiliarConexion.APPCONT01 + "TAB_HERRAMIENTAS WHERE IDHERRAMIENTA = 134");

                        sumarCamposExtras = objFunciones.getSelectQueryInt(querySB.ToString(), conexionSQL);
                        if (sumarCamposExtras == 0) {
                            btnCamposExtras.Enabled = false;
                        }

                        objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
                    }
                }
            }
            catch (Exception ex) {
                MessageBox.Show("Error: " + ex.Message, "PS", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Checks the local machine registry for a Microsoft, then Crystal Reports, then ActiveX
        /// Designer subkey chain. It returns true only when the last subkey exists.
        /// </summary>
        private bool VALIDATE_Crystal() {
            bool instalado = false;

            Microsoft.Win32.RegistryKey CLAVELOCAL_MAQUINA = Microsoft.Win32.Registry.LocalMachine;
            foreach (string DatoClave in CLAVELOCAL_MAQUINA.GetSubKeyNames()) {
                if (DatoClave.Equals("Microsoft")) {
                    Microsoft.Win32.RegistryKey Clave = CLAVELOCAL_MAQUINA.OpenSubKey(DatoClave);

                    if (Clave != null) {
                        foreach (string DatoClaves in Clave.GetSubKeyNames()) {
                            if (DatoClaves.Equals("Crystal Reports")) {
                                Microsoft.Win32.RegistryKey ClaveCrystal = Clave.OpenSubKey("Crystal Reports");

                                if (ClaveCrystal != null) {
                                    foreach (string DatoClaveCrystal in ClaveCrystal.GetSubKeyNames()) {
                                        if (DatoClaveCrystal.Equals("ActiveX Designer")) {
                                            instalado = true;
                                        }
                                    }
                                    // Stops scanning once the Crystal Reports key has been
                                    // examined.
                                    break;
                                }
                            }
                        }
                        break;
                    }
                    // Only the first subkey named Microsoft is examined; the outer loop ends here
                    // either way.
                    break;
                }
            }

            return instalado;
        }

        /// <summary>
        /// When disposing, releases the designer component container first and then lets the base
        /// form dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
