/*
 * Writes DataTables to Excel workbooks and opens the result. One method drives a running Excel
 * instance through COM interop and handles four layouts chosen by a mode number. It saves to a
 * fixed path, or, for the invoice layout, to a path given by the caller. The other public methods
 * all delegate to a shared writer built on OfficeOpenXml, which needs no Excel process. That
 * writer stacks an optional company line, a title, an optional name/value block and a data grid,
 * saves under a timestamped name in the user's Documents folder, and converts each cell through a
 * small helper; errors on both paths appear as message boxes instead of exceptions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Microsoft.Office.Interop.Excel;
using System.Data.SqlClient;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Sistema_Presupuesto
{
    class ClsExportarExcel
    {

        public ClsExportarExcel(){}

        /// <summary>
        /// Exports through Excel interop. Modes 1 and 4 copy every column of the table along with
        /// its column names, mode 2 writes fifteen fixed headings over table data, and mode 3
        /// writes the invoice layout to rutaExportAdd. Always returns 0; success is visible only as
        /// the opened file.
        /// </summary>
        public int exportarExcel(System.Data.DataTable tablaConDatos, int modoExportAdd, String rutaExportAdd)
        {
            Microsoft.Office.Interop.Excel.Application xlApp = null;
            Microsoft.Office.Interop.Excel.Workbook xlWorkBook = null;
            Microsoft.Office.Interop.Excel.Worksheet xlWorkSheet;

            // Every mode saves in the .xlsx workbook format.
            Microsoft.Office.Interop.Excel.XlFileFormat xlExtension = XlFileFormat.xlOpenXMLWorkbook;

            // Missing.Value stands in for omitted optional COM arguments.
            object misValue = Missing.Value;
            int iniFila, iniColumna;
            int modoExport, noColumnas
                , noColumnas2, colT;
            bool fiExporto = false;
            String ruta = "";
            System.Data.DataTable tablaDatos = new System.Data.DataTable();
            // Sheet rows and columns are 1-based. Data starts on row 2 so that row 1 can hold
            // headings, and sheet row i reads table row i - 2.
            iniFila = 2;
            iniColumna = 1;
            // Only mode 1 leaves ruta empty and tablaDatos as a new empty table. Every other mode
            // keeps the caller's path and table, and mode 3 reads from tablaDatos.
            if (modoExportAdd == 1)
            {
                modoExport = 1;
                noColumnas = tablaConDatos.Columns.Count;
                noColumnas2 = tablaConDatos.Columns.Count - 1;
                colT = 1;
            }
            else
            {
                modoExport = modoExportAdd;
                ruta = rutaExportAdd;
                tablaDatos = tablaConDatos;
                // Fixed width of the mode 2 layout, matching its fifteen headings.
                noColumnas = 15;
                noColumnas2 = noColumnas - 1;
                colT = 1;
            }



            // ini - exportar excel 
            try
            {

                //Start Excel and get Application object.
                xlApp = new Microsoft.Office.Interop.Excel.Application();

                // Create a new Excel Workbook.
                xlWorkBook = xlApp.Workbooks.Add(misValue);

                xlWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)xlWorkBook.Worksheets.get_Item(1);


                //Agregar Información
                // Agregar titulos y encabezados
                // Agregar datos
                // Guardar Archivo
                if (modoExport == 1)
                {

                    for (int i = 1; i <= tablaConDatos.Columns.Count; i++)
                    {
                        xlWorkSheet.Cells[2, i] = tablaConDatos.Columns[i - 1].ColumnName;
                    }

                    //recorrer filas
                    for (int i = iniFila; i < (tablaConDatos.Rows.Count + 2); i++)
                    {
                        //recorrer El numero de columnas para la fila "i" que se itera
                        for (int j = iniColumna; j < noColumnas + colT; j++)
                        {
                            // Nulls become empty cells and every other value is written as text,
                            // so numbers and dates arrive as strings. Table column j - 1 goes to
                            // sheet column j.
                            if (tablaConDatos.Rows[i - 2][j - 1] == DBNull.Value)
                            {
                                xlWorkSheet.Cells[i, j] = "";
                            }
                            else
                            {
                                xlWorkSheet.Cells[i, j] = tablaConDatos.Rows[i - 2][j - 1].ToString();
                            }
                        }

                    }
                }

                else if (modoExport == 2)
                {

                    // inicializar encabezados

                    xlWorkSheet.Cells[1, 1] = "No.";
                    xlWorkSheet.Cells[1, 2] = "No Interno";

                    xlWorkSheet.Cells[1, 3] = "Fecha Entrega Presupuesto";
                    xlWorkSheet.Cells[1, 4] = "Recibido por";
                    xlWorkSheet.Cells[1, 5] = "Fecha Entrega OC";

                    xlWorkSheet.Cells[1, 6] = "Enviado a";
                    xlWorkSheet.Cells[1, 7] = "Fecha Termino Contrato";
                    xlWorkSheet.Cells[1, 8] = "Compañía";

                    xlWorkSheet.Cells[1, 9] = "Nombre";
                    xlWorkSheet.Cells[1, 10] = "Representante";
                    xlWorkSheet.Cells[1, 11] = "Teléfono";

                    xlWorkSheet.Cells[1, 12] = "Correo";
                    xlWorkSheet.Cells[1, 13] = "Monto Sin IVA";
                    xlWorkSheet.Cells[1, 14] = "Monto Con IVA";

                    xlWorkSheet.Cells[1, 15] = "Estatus";

                    //recorrer filas
                    for (int i = iniFila; i < (tablaConDatos.Rows.Count + 2); i++)
                    {
                        //recorrer El numero de columnas para la fila "i" que se itera
                        for (int j = iniColumna; j < noColumnas2 + colT; j++)
                        {
                            // Reads table column j for sheet column j, so table column 0 is not
                            // exported. With noColumnas2 at 14 and colT at 1, j runs from 1 to 14,
                            // leaving heading 15 without data from this loop.
                            if (tablaConDatos.Rows[i - 2][j] == DBNull.Value)
                            {
                                xlWorkSheet.Cells[i, j] = "";
                            }
                            else
                            {
                                xlWorkSheet.Cells[i, j] = tablaConDatos.Rows[i - 2][j].ToString();
                            }
                        }

                    }
                }
                else if (modoExport == 3)
                {
                    // ini - exportar excel 
                    IDictionary<String, String> claves, clavesNot;
                    // Both maps are keyed by noSerie. The first row with a given serial records
                    // its client and note numbers; later rows with the same serial reuse those
                    // values and leave the file columns blank.
                    claves = new Dictionary<String, String>();
                    clavesNot = new Dictionary<String, String>();
                    for (int i = iniFila; i < (tablaDatos.Rows.Count + 2); i++)
                    {

                        // Mode 3 writes only sheet columns 3 to 9, so columns 1 and 2 stay empty.
                        if (tablaDatos.Rows[i - 2]["clavePres"] == DBNull.Value)
                        {
                            xlWorkSheet.Cells[i, 3] = "";
                        }
                        else
                        {
                            xlWorkSheet.Cells[i, 3] = tablaDatos.Rows[i - 2]["clavePres"].ToString();
                            xlWorkSheet.get_Range("C" + i).NumberFormat = "@";
                        }



                        // A row without a serial gets blanks in columns 4 to 9.
                        if (tablaDatos.Rows[i - 2]["noSerie"] == DBNull.Value)
                        {
                            xlWorkSheet.Cells[i, 4] = "";
                            xlWorkSheet.Cells[i, 5] = "";
                            xlWorkSheet.Cells[i, 6] = "";
                            xlWorkSheet.Cells[i, 7] = "";
                            xlWorkSheet.Cells[i, 8] = "";
                            xlWorkSheet.Cells[i, 9] = "";
                        }
                        else if (claves.ContainsKey(tablaDatos.Rows[i - 2]["noSerie"].ToString()))
                        {
                            xlWorkSheet.Cells[i, 4] = claves[tablaDatos.Rows[i - 2]["noSerie"].ToString()];
                            xlWorkSheet.Cells[i, 5] = clavesNot[tablaDatos.Rows[i - 2]["noSerie"].ToString()];
                            xlWorkSheet.Cells[i, 6] = "";
                            xlWorkSheet.Cells[i, 7] = "";
                            xlWorkSheet.Cells[i, 8] = "";
                            xlWorkSheet.Cells[i, 9] = "";
                            xlWorkSheet.get_Range("C" + i).NumberFormat = "@";
                        }
                        else
                        {

                            // Both maps are filled together under the same key, so a serial found
                            // in claves always has a note in clavesNot.
                            claves.Add(tablaDatos.Rows[i - 2]["noSerie"].ToString(), tablaDatos.Rows[i - 2]["noCliente"].ToString());

                            clavesNot.Add(tablaDatos.Rows[i - 2]["noSerie"].ToString(), tablaDatos.Rows[i - 2]["noNota"].ToString());

                            xlWorkSheet.Cells[i, 4] = tablaDatos.Rows[i - 2]["noCliente"].ToString();
                            xlWorkSheet.Cells[i, 5] = tablaDatos.Rows[i - 2]["noNota"].ToString();
                            xlWorkSheet.Cells[i, 6] = tablaDatos.Rows[i - 2]["nombreArchOrig"].ToString();
                            xlWorkSheet.Cells[i, 7] = tablaDatos.Rows[i - 2]["nombreArchNuevo"].ToString();
                            xlWorkSheet.Cells[i, 8] = tablaDatos.Rows[i - 2]["extArchivo"].ToString();
                            xlWorkSheet.Cells[i, 9] = tablaDatos.Rows[i - 2]["rutaArch"].ToString();

                            xlWorkSheet.get_Range("C" + i).NumberFormat = "@";
                            xlWorkSheet.get_Range("D" + i).NumberFormat = "@";

                        }
                    }
                    // The sheet is named Facturas and saved right here, because the common save
                    // below skips mode 3.
                    String hoja;
                    hoja = "Facturas";
                    xlWorkSheet.Name = hoja;
                    if (File.Exists(ruta))
                    {
                        // Any existing file at ruta is deleted first so the new workbook replaces
                        // it.
                        File.Delete(ruta);
                    }
                    xlWorkSheet.SaveAs(ruta, xlExtension);
                    fiExporto = true;
                    // fin - exportar excel

                }
                else if (modoExport == 4)
                {
                    for (int i = 1; i <= tablaConDatos.Columns.Count; i++)
                    {
                        xlWorkSheet.Cells[1, i] = tablaConDatos.Columns[i - 1].ColumnName;
                    }

                    //recorrer filas
                    for (int i = iniFila; i < (tablaConDatos.Rows.Count + 2); i++)
                    {
                        //recorrer El numero de columnas para la fila "i" que se itera
                        for (int j = iniColumna; j < noColumnas + colT; j++)
                        {
                            if (tablaConDatos.Rows[i - 2][j - 1] == DBNull.Value)
                            {
                                xlWorkSheet.Cells[i, j] = "";
                            }
                            else
                            {
                                xlWorkSheet.Cells[i, j] = tablaConDatos.Rows[i - 2][j - 1].ToString();
                            }


                        }

                    }
                }

                // fin - exportar excel



                Microsoft.Office.Interop.Excel.Window xlWindow1, xlWindow2;

                // Gridlines are hidden on the active window, then on the first window of the
                // workbook that owns the first sheet.
                xlWindow1 = xlApp.ActiveWindow;
                xlWindow1.DisplayGridlines = false;




                xlWorkSheet.Activate();
                // Activates the sheet and freezes panes on its window with no column split.
                xlWorkSheet.Application.ActiveWindow.SplitColumn = 0;
                xlWorkSheet.Application.ActiveWindow.FreezePanes = true;
                xlWindow2 = xlApp.Worksheets[1].Parent.Windows[1];
                xlWindow2.Activate();
                xlWindow2.DisplayGridlines = false;

                // ini - formatear excel 
                // Autofit los numeros de las columnas
                for (int i = 0; i < tablaConDatos.Columns.Count; i++)
                {
                    // Autofits one sheet column per table column, so in mode 2 the count follows
                    // the table, not the fifteen headings.
                    xlWorkSheet.Columns[i + 1].EntireColumn.AutoFit();


                    /*Llenar encabezados*/
                    if (modoExport != 2 && modoExport != 3)
                    {
                        // Modes 1 and 4 get their column names on row 1 here; modes 2 and 3 keep
                        // the headings they wrote themselves.
                        xlWorkSheet.Cells[1, i + 1].Value2 = tablaConDatos.Columns[i].ColumnName;
                    }

                }
                // ToOle converts the color to the integer form that the Excel color property
                // takes.
                xlWorkSheet.Rows[1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightGray);


                //guardar cuando no es facturas
                if (modoExport != 3)
                {
                    // Every mode except 3 saves to this one fixed path, deleting any previous
                    // file, so each export replaces the last one.
                    if (File.Exists(@"C:\Norvalia\Sistema Presupuestos Norvalia\Resultados de busqueda\Resultados.xlsx"))
                    {
                        File.Delete(@"C:\Norvalia\Sistema Presupuestos Norvalia\Resultados de busqueda\Resultados.xlsx");
                    }
                    xlWorkSheet.SaveAs(@"C:\Norvalia\Sistema Presupuestos Norvalia\Resultados de busqueda\Resultados.xlsx"
                    , xlExtension);
                    fiExporto = true;
                }
                // fin - formatear excel


                xlWorkBook.Close(false, misValue, misValue);
                // Cleared after closing so the finally block does not close the workbook a second
                // time.
                xlWorkBook = null;

                if (fiExporto == true)
                {
                    // Opens the saved file with the program associated with its extension.
                    System.Diagnostics.Process.Start(modoExport == 3 ? ruta : @"C:\Norvalia\Sistema Presupuestos Norvalia\Resultados de busqueda\Resultados.xlsx");
                }

            }

            catch (DataException eE)
            {
                MessageBox.Show("No se pudo generar el archivo de Excel: " + eE.Message, "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception eE)
            {
                MessageBox.Show("No se pudo generar el archivo de Excel: " + eE.Message, "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on both success and failure. It closes any open workbook without saving,
                // quits Excel, and releases the application COM object so the Excel process can
                // end.
                if (xlWorkBook != null)
                {
                    xlWorkBook.Close(false, misValue, misValue);
                }
                if (xlApp != null)
                {
                    xlApp.Quit();
                    if (Marshal.IsComObject(xlApp))
                        Marshal.ReleaseComObject(xlApp);
                }
            }



            return 0;
        }
            /// <summary>
            /// Quotation comparison, written with no name/value block and no column names, so data
            /// rows follow the blank row after the title.
            /// </summary>
            public string exportarCompCot(System.Data.DataTable dtCotizaciones, string nomEmpresa, int idSol)
        {
            return guardarExcel("Comparativo de Cotizaciones", nomEmpresa, "Comparativo de Cotizaciones - Solicitud " + idSol.ToString(),
                null, dtCotizaciones, false, "ComparativoCotizaciones_" + idSol.ToString());
        }

        /// <summary>
        /// Project budget: the first row of dtCabecera becomes a name/value block above the
        /// movements grid, which gets bold headings and frozen panes.
        /// </summary>
        public string exportarPresProy(System.Data.DataTable dtCabecera, System.Data.DataTable dtMovimientos, string nomEmpresa, string codigoProyecto)
        {
            return guardarExcel("Presupuesto Proyecto", nomEmpresa, "Presupuesto del Proyecto " + codigoProyecto,
                dtCabecera, dtMovimientos, true, "PresupuestoProyecto_" + codigoProyecto);
        }

        /// <summary>
        /// Same layout as the project budget export, with a different sheet name, title and file
        /// name.
        /// </summary>
        public string exportarPresProyClas(System.Data.DataTable dtCabecera, System.Data.DataTable dtMovimientos, string nomEmpresa, string codigoProyecto)
        {
            return guardarExcel("Presupuesto Clasificacion", nomEmpresa, "Presupuesto del Proyecto " + codigoProyecto + " por Clasificacion",
                dtCabecera, dtMovimientos, true, "PresupuestoProyectoClasificacion_" + codigoProyecto);
        }

        /// <summary>
        /// Passes an empty company, so row 1 holds the title.
        /// </summary>
        public string GENERATE_ReporteExcelUsuarios(System.Data.DataTable dtUsuarios)
        {
            return guardarExcel("Usuarios", "", "Reporte de Usuarios", null, dtUsuarios, true, "ReporteUsuarios");
        }

        /// <summary>
        /// Shared OfficeOpenXml writer. Returns the saved path, or an empty string when building or
        /// saving fails. If opening the file afterwards fails, it only shows where the file was
        /// saved and still returns the path.
        /// </summary>
        private string guardarExcel(string hoja, string empresa, string titulo, System.Data.DataTable dtCabecera,
            System.Data.DataTable dtDatos, bool conEncabezados, string nombreArchivo)
        {
            string carpeta = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Resultados de busqueda");
            // Characters not allowed in file names become underscores, so project code A/B gives
            // PresupuestoProyecto_A_B.
            foreach (char c in Path.GetInvalidFileNameChars()) nombreArchivo = nombreArchivo.Replace(c, '_');
            // The yyyyMMddHHmmss stamp keeps earlier exports with the same name from being
            // replaced.
            string ruta = Path.Combine(carpeta, nombreArchivo + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx");
            try
            {
                // Creates the folder when it is missing and does nothing when it already exists.
                Directory.CreateDirectory(carpeta);
                using (OfficeOpenXml.ExcelPackage paquete = new OfficeOpenXml.ExcelPackage())
                {
                    OfficeOpenXml.ExcelWorksheet ws = paquete.Workbook.Worksheets.Add(hoja);
                    // fila is always the next free row. With a company and a three-column header
                    // table: company on row 1, title on 2, row 3 blank, pairs on 4 to 6, row 7
                    // blank, column names on 8, data from 9, and panes frozen above row 9.
                    int fila = 1;
                    if (!string.IsNullOrEmpty(empresa))
                    {
                        ws.Cells[fila, 1].Value = empresa;
                        // The post-increment styles the row just filled and then moves down.
                        ws.Cells[fila++, 1].Style.Font.Bold = true;
                    }
                    ws.Cells[fila, 1].Value = titulo;
                    ws.Cells[fila, 1].Style.Font.Bold = true;
                    ws.Cells[fila++, 1].Style.Font.Size = 14;
                    // Leaves one blank row after the title.
                    fila++;
                    // Only the first header row is used. Each column becomes a bold name in column
                    // A with its value in column B.
                    if (dtCabecera != null && dtCabecera.Rows.Count > 0)
                    {
                        foreach (System.Data.DataColumn col in dtCabecera.Columns)
                        {
                            ws.Cells[fila, 1].Value = col.ColumnName;
                            ws.Cells[fila, 1].Style.Font.Bold = true;
                            ws.Cells[fila++, 2].Value = valorCelda(dtCabecera.Rows[0][col]);
                        }
                        fila++;
                    }
                    if (dtDatos != null)
                    {
                        int filaEncabezado = fila;
                        if (conEncabezados)
                        {
                            for (int j = 0; j < dtDatos.Columns.Count; j++) ws.Cells[fila, j + 1].Value = dtDatos.Columns[j].ColumnName;
                            if (dtDatos.Columns.Count > 0)
                            {
                                // Styles the whole heading row at once; this is skipped when the
                                // table has no columns.
                                OfficeOpenXml.ExcelRange encabezado = ws.Cells[fila, 1, fila, dtDatos.Columns.Count];
                                encabezado.Style.Font.Bold = true;
                                encabezado.Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                                encabezado.Style.Fill.BackgroundColor.SetColor(System.Drawing.Color.LightGray);
                            }
                            fila++;
                        }
                        foreach (System.Data.DataRow row in dtDatos.Rows)
                        {
                            for (int j = 0; j < dtDatos.Columns.Count; j++) ws.Cells[fila, j + 1].Value = valorCelda(row[j]);
                            fila++;
                        }
                        // Freezes everything above the first data row so the headings stay visible
                        // while scrolling.
                        if (conEncabezados && dtDatos.Columns.Count > 0) ws.View.FreezePanes(filaEncabezado + 1, 1);
                    }
                    // Dimension is null on a sheet with no cells, so the check comes before
                    // autofitting the used range.
                    if (ws.Dimension != null) ws.Cells[ws.Dimension.Address].AutoFitColumns();
                    ws.View.ShowGridLines = false;
                    paquete.SaveAs(new FileInfo(ruta));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo generar el archivo de Excel: " + ex.Message, "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
            try
            {
                Process.Start(ruta);
            }
            catch (Exception)
            {
                MessageBox.Show("Archivo generado en: " + ruta, "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return ruta;
        }

        /// <summary>
        /// Converts one cell value. Null and DBNull become empty text. A DateTime becomes
        /// day/month/year text, adding the time only when it is not midnight. Strings, booleans and
        /// the listed numeric types pass through unchanged so numbers stay numeric, and anything
        /// else is written as its ToString text.
        /// </summary>
        private static object valorCelda(object valor)
        {
            if (valor == null || valor == DBNull.Value) return "";
            if (valor is DateTime)
            {
                DateTime f = (DateTime)valor;
                return f.TimeOfDay == TimeSpan.Zero ? f.ToString("dd/MM/yyyy") : f.ToString("dd/MM/yyyy HH:mm:ss");
            }
            if (valor is string || valor is bool || valor is decimal || valor is double
                || valor is float || valor is int || valor is long || valor is short || valor is byte) return valor;
            return valor.ToString();
        }
    }
}
