/*
 * Imports rows from an Excel workbook whose path comes from txtRutaExcel. It opens the first
 * worksheet and checks for a fixed template ID in cell A2, then walks the rows from 3 down to the
 * last used row. Each row with a value in column 1 is turned into field strings: columns 1 to 15
 * become separate values, and most later columns are packed into comma-joined groups. All of these
 * go to InsertarUsuarioExcel, and the text each call returns is collected into msg. After the
 * loop, any non-blank collected text is shown as the list of rows that were not inserted. Any
 * exception inside the try block ends the import with an error message box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmUsuarios : Form
    {
        private void LeerArchivoExcel()
        {
            // All per-row fields are declared here and reused on each pass. SIoNO holds the last
            // character of the path text. If the text box is empty, that indexing throws before
            // the try block, so the catch below never reports it.
            string zona = ""; string subZona = ""; string operadora_arrendador = ""; string ti = ""; string tp = ""; string c_aux = ""; string nomRaiz = ""; string folioArrendador = ""; string estatusArrendador = ""; string cNombre = ""; string cLinea = ""; string cCorreo = ""; string cEspecialidad = ""; string tiporelacion = ""; string arrendadorBase = ""; string msg = ""; string ruta = txtRutaExcel.Text; string comentarios = ""; string representante = ""; string rfc = ""; string poder_notarial = ""; string notaria = ""; string ciudad_notaria = ""; string telefono = ""; string correo_firma = ""; string pais1 = ""; string pais2 = ""; string pais3 = ""; string pais4 = ""; string pais5 = ""; string pais6 = ""; string cveLoc = ""; string cveLoc2 = ""; char SIoNO = ruta[ruta.Length - 1];
            try
            {
                // A path ending in lowercase 's' is passed through Convertx before it is opened.
                // Any other ending, including uppercase 'S', uses the text box value unchanged.
                if (SIoNO == 's')
                {
                    ruta = Convertx(ruta);
                }
                else
                {
                    ruta = txtRutaExcel.Text;
                }
                //Abrir el Excel
                var package = new OfficeOpenXml.ExcelPackage(new FileInfo(ruta));
                // Only the first worksheet is read. If the workbook has no worksheets, First()
                // throws, and the catch block reports it.
                OfficeOpenXml.ExcelWorksheet Sheet = package.Workbook.Worksheets.First();
                // The null check comes first so ToString is never called on an empty cell. When
                // the marker is missing or different, no rows are read and nothing is inserted.
                if (Sheet.Cells[2, 1].Value == null || Sheet.Cells[2, 1].Value.ToString() != "1TELMEXHG")
                {
                    MessageBox.Show("La plantilla no cuenta con ID 1TELMEXHG", "Aviso!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Row 1 and the marker row 2 are skipped. Dimension.End.Row is the last row
                    // EPPlus sees as used, so trailing blank rows are not visited.
                    for (int row = 3; row <= Sheet.Dimension.End.Row; row++)
                    {
                        // These fields are cleared on each row because they are only assigned when
                        // their cell is non-null. Without the reset, a blank cell would keep the
                        // previous row's value. The grouped strings need no reset because they are
                        // rebuilt on every row.
                        zona = "";
                        subZona = "";
                        cLinea = "";
                        cEspecialidad = "";
                        cNombre = "";
                        cCorreo = "";
                        tiporelacion = "";
                        comentarios = "";
                        representante = "";
                        rfc = "";
                        poder_notarial = "";
                        notaria = "";
                        ciudad_notaria = "";
                        telefono = "";
                        correo_firma = "";
                        cveLoc = "";
                        cveLoc2 = "";

                        // A row whose first column is empty is skipped entirely. It sends nothing
                        // to InsertarUsuarioExcel and adds nothing to msg.
                        if (Sheet.Cells[row, 1].Value != null)
                        {
                            // concatenado is a scratch list. Each group is joined with commas and
                            // then cleared, so the next group starts empty and its positions line
                            // up.
                            List<string> concatenado = new List<string>();
                            // arrendadorBase has six positions: columns 16 to 19, an empty slot,
                            // then column 20. For example, cells A, B, C, D and E give
                            // "A,B,C,D,,E".
                            concatenado.Add(Sheet.Cells[row, 16].Value != null ? Sheet.Cells[row, 16].Value.ToString() : "");
                            concatenado.Add(Sheet.Cells[row, 17].Value != null ? Sheet.Cells[row, 17].Value.ToString() : "");
                            concatenado.Add(Sheet.Cells[row, 18].Value != null ? Sheet.Cells[row, 18].Value.ToString() : "");
                            concatenado.Add(Sheet.Cells[row, 19].Value != null ? Sheet.Cells[row, 19].Value.ToString() : "");
                            concatenado.Add("");
                            concatenado.Add(Sheet.Cells[row, 20].Value != null ? Sheet.Cells[row, 20].Value.ToString() : "");
                            arrendadorBase = string.Join(",", concatenado);
                            concatenado.Clear();

                            // folioArrendador holds columns 21 to 24, in four positions.
                            concatenado.Add(Sheet.Cells[row, 21].Value != null ? Sheet.Cells[row, 21].Value.ToString() : "");
                            concatenado.Add(Sheet.Cells[row, 22].Value != null ? Sheet.Cells[row, 22].Value.ToString() : "");
                            concatenado.Add(Sheet.Cells[row, 23].Value != null ? Sheet.Cells[row, 23].Value.ToString() : "");
                            concatenado.Add(Sheet.Cells[row, 24].Value != null ? Sheet.Cells[row, 24].Value.ToString() : "");
                            folioArrendador = string.Join(",", concatenado);
                            concatenado.Clear();

                            // nomRaiz is the single value of column 25, or an empty string if that
                            // cell is blank.
                            concatenado.Add(Sheet.Cells[row, 25].Value != null ? Sheet.Cells[row, 25].Value.ToString() : "");
                            nomRaiz = concatenado[0].ToString();
                            concatenado.Clear();

                            // Column 26 is added twice, so estatusArrendador is "X,X" for a cell
                            // value X, or "," when the cell is blank.
                            concatenado.Add(Sheet.Cells[row, 26].Value != null ? Sheet.Cells[row, 26].Value.ToString() : "");
                            concatenado.Add(Sheet.Cells[row, 26].Value != null ? Sheet.Cells[row, 26].Value.ToString() : "");
                            estatusArrendador = string.Join(",", concatenado);
                            concatenado.Clear();

                            // operadora_arrendador has ten positions: a leading empty slot,
                            // columns 27 to 29, then 31, 32, 35, 30, 33 and 34. The column order
                            // is not ascending, so whatever consumes this string depends on
                            // exactly this ordering.
                            concatenado.Add("");
                            concatenado.Add(Sheet.Cells[row, 27].Value != null ? Sheet.Cells[row, 27].Value.ToString() : "");
                            concatenado.Add(Sheet.Cells[row, 28].Value != null ? Sheet.Cells[row, 28].Value.ToString() : "");
                            concatenado.Add(Sheet.Cells[row, 29].Value != null ? Sheet.Cells[row, 29].Value.ToString() : "");

                            concatenado.Add(Sheet.Cells[row, 31].Value != null ? Sheet.Cells[row, 31].Value.ToString() : "");
                            concatenado.Add(Sheet.Cells[row, 32].Value != null ? Sheet.Cells[row, 32].Value.ToString() : "");
                            concatenado.Add(Sheet.Cells[row, 35].Value != null ? Sheet.Cells[row, 35].Value.ToString() : "");
                            concatenado.Add(Sheet.Cells[row, 30].Value != null ? Sheet.Cells[row, 30].Value.ToString() : "");
                            concatenado.Add(Sheet.Cells[row, 33].Value != null ? Sheet.Cells[row, 33].Value.ToString() : "");
                            concatenado.Add(Sheet.Cells[row, 34].Value != null ? Sheet.Cells[row, 34].Value.ToString() : "");

                            operadora_arrendador = string.Join(",", concatenado);
                            concatenado.Clear();

                            // ti is always "0,0,0" and does not depend on the sheet.
                            ti = 0.ToString() + "," + 0.ToString() + "," + 0.ToString();

                            // tp has two empty slots followed by columns 36 to 38, for example
                            // ",,a,b,c".
                            concatenado.Add("");
                            concatenado.Add("");
                            concatenado.Add(Sheet.Cells[row, 36].Value != null ? Sheet.Cells[row, 36].Value.ToString() : "");
                            concatenado.Add(Sheet.Cells[row, 37].Value != null ? Sheet.Cells[row, 37].Value.ToString() : "");
                            concatenado.Add(Sheet.Cells[row, 38].Value != null ? Sheet.Cells[row, 38].Value.ToString() : "");

                            tp = string.Join(",", concatenado);
                            concatenado.Clear();

                            // c_aux repeats the same five positions as tp and then appends columns
                            // 39 to 42, giving nine positions.
                            concatenado.Add("");
                            concatenado.Add("");
                            concatenado.Add(Sheet.Cells[row, 36].Value != null ? Sheet.Cells[row, 36].Value.ToString() : "");
                            concatenado.Add(Sheet.Cells[row, 37].Value != null ? Sheet.Cells[row, 37].Value.ToString() : "");
                            concatenado.Add(Sheet.Cells[row, 38].Value != null ? Sheet.Cells[row, 38].Value.ToString() : "");

                            concatenado.Add(Sheet.Cells[row, 39].Value != null ? Sheet.Cells[row, 39].Value.ToString() : "");
                            concatenado.Add(Sheet.Cells[row, 40].Value != null ? Sheet.Cells[row, 40].Value.ToString() : "");
                            concatenado.Add(Sheet.Cells[row, 41].Value != null ? Sheet.Cells[row, 41].Value.ToString() : "");
                            concatenado.Add(Sheet.Cells[row, 42].Value != null ? Sheet.Cells[row, 42].Value.ToString() : "");

                            c_aux = string.Join(",", concatenado);
                            concatenado.Clear();

                            // pais1 to pais3 are the single values of columns 43, 44 and 45.
                            concatenado.Add(Sheet.Cells[row, 43].Value != null ? Sheet.Cells[row, 43].Value.ToString() : "");
                            pais1 = concatenado[0].ToString();
                            concatenado.Clear();

                            concatenado.Add(Sheet.Cells[row, 44].Value != null ? Sheet.Cells[row, 44].Value.ToString() : "");
                            pais2 = concatenado[0].ToString();
                            concatenado.Clear();

                            concatenado.Add(Sheet.Cells[row, 45].Value != null ? Sheet.Cells[row, 45].Value.ToString() : "");
                            pais3 = concatenado[0].ToString();
                            concatenado.Clear();

                            // pais4 comes from the pair of columns 46 and 47. If either cell
                            // equals "SI" exactly (case-sensitive, no trimming), the result is
                            // "SI,<46>,<47>". Otherwise it is ",," with three empty positions. For
                            // example, "SI" and "NO" give "SI,SI,NO", while "si" and "NO" give
                            // ",,".
                            bool batListo = false;

                            if (Sheet.Cells[row, 46].Value != null && Sheet.Cells[row, 46].Value.ToString().Equals("SI")) { batListo = true; }
                            if (Sheet.Cells[row, 47].Value != null && Sheet.Cells[row, 47].Value.ToString().Equals("SI")) { batListo = true; }
                            if (!batListo)
                            { 
                                concatenado.Add("");
                                concatenado.Add("");
                                concatenado.Add("");

                            }
                            else
                            {
                                concatenado.Add("SI");
                                concatenado.Add(Sheet.Cells[row, 46].Value != null ? Sheet.Cells[row, 46].Value.ToString() : "");
                                concatenado.Add(Sheet.Cells[row, 47].Value != null ? Sheet.Cells[row, 47].Value.ToString() : "");
                            }
                            pais4 = string.Join(",", concatenado);
                            concatenado.Clear();

                            // batListo must be reset here; otherwise a "SI" in columns 46 or 47
                            // would also force pais5 into the filled form. The same rule then
                            // applies to columns 48 and 49.
                            batListo = false;

                            if (Sheet.Cells[row, 48].Value != null && Sheet.Cells[row, 48].Value.ToString().Equals("SI")) { batListo = true; }
                            if (Sheet.Cells[row, 49].Value != null && Sheet.Cells[row, 49].Value.ToString().Equals("SI")) { batListo = true; }
                            if (!batListo)
                            {
                                concatenado.Add("");
                                concatenado.Add("");
                                concatenado.Add("");

                            }
                            else
                            {
                                concatenado.Add("SI");
                                concatenado.Add(Sheet.Cells[row, 48].Value != null ? Sheet.Cells[row, 48].Value.ToString() : "");
                                concatenado.Add(Sheet.Cells[row, 49].Value != null ? Sheet.Cells[row, 49].Value.ToString() : "");
                            }
                            pais5 = string.Join(",", concatenado);
                            concatenado.Clear();

                            // This applies the same rule to columns 50 and 51 for pais6, again
                            // after resetting batListo.
                            batListo = false;

                            if (Sheet.Cells[row, 50].Value != null && Sheet.Cells[row, 50].Value.ToString().Equals("SI")) { batListo = true; }
                            if (Sheet.Cells[row, 51].Value != null && Sheet.Cells[row, 51].Value.ToString().Equals("SI")) { batListo = true; }
                            if (!batListo)
                            {
                                concatenado.Add("");
                                concatenado.Add("");
                                concatenado.Add("");

                            }
                            else
                            {
                                concatenado.Add("SI");
                                concatenado.Add(Sheet.Cells[row, 50].Value != null ? Sheet.Cells[row, 50].Value.ToString() : "");
                                concatenado.Add(Sheet.Cells[row, 51].Value != null ? Sheet.Cells[row, 51].Value.ToString() : "");
                            }
                            pais6 = string.Join(",", concatenado);
                            concatenado.Clear();
                            // cveLoc and cveLoc2 are read directly from columns 52 and 53 without
                            // the list.
                            cveLoc = (Sheet.Cells[row, 52].Value != null ? Sheet.Cells[row, 52].Value.ToString() : "");
                            cveLoc2 = (Sheet.Cells[row, 53].Value != null ? Sheet.Cells[row, 53].Value.ToString() : "");


                            // Column 1 is already known to be non-null on this branch. Columns 2
                            // to 15 keep the empty string set at the top of the loop when their
                            // cell is blank.
                            if (Sheet.Cells[row, 1].Value != null) zona = Sheet.Cells[row, 1].Value.ToString();
                            if (Sheet.Cells[row, 2].Value != null) subZona = Sheet.Cells[row, 2].Value.ToString();
                            if (Sheet.Cells[row, 3].Value != null) cLinea = Sheet.Cells[row, 3].Value.ToString();
                            if (Sheet.Cells[row, 4].Value != null) cEspecialidad = Sheet.Cells[row, 4].Value.ToString();
                            if (Sheet.Cells[row, 5].Value != null) cNombre = Sheet.Cells[row, 5].Value.ToString();
                            if (Sheet.Cells[row, 6].Value != null) cCorreo = Sheet.Cells[row, 6].Value.ToString();
                            if (Sheet.Cells[row, 7].Value != null) tiporelacion = Sheet.Cells[row, 7].Value.ToString();
                            if (Sheet.Cells[row, 8].Value != null) comentarios = Sheet.Cells[row, 8].Value.ToString();
                            if (Sheet.Cells[row, 9].Value != null) representante = Sheet.Cells[row, 9].Value.ToString();
                            if (Sheet.Cells[row, 10].Value != null) rfc = Sheet.Cells[row, 10].Value.ToString();
                            if (Sheet.Cells[row, 11].Value != null) poder_notarial = Sheet.Cells[row, 11].Value.ToString();
                            if (Sheet.Cells[row, 12].Value != null) notaria = Sheet.Cells[row, 12].Value.ToString();
                            if (Sheet.Cells[row, 13].Value != null) ciudad_notaria = Sheet.Cells[row, 13].Value.ToString();
                            if (Sheet.Cells[row, 14].Value != null) telefono = Sheet.Cells[row, 14].Value.ToString();
                            if (Sheet.Cells[row, 15].Value != null) correo_firma = Sheet.Cells[row, 15].Value.ToString();
                            // The argument order does not follow the column order; for example,
                            // cEspecialidad from column 4 is passed near the end. Each row's
                            // returned text is appended to msg with no separator added here, so
                            // any separation comes from InsertarUsuarioExcel's own text.
                            msg += InsertarUsuarioExcel(zona, subZona, cLinea, cNombre, cCorreo, tiporelacion, comentarios, representante, rfc, poder_notarial, notaria, ciudad_notaria, telefono, correo_firma, arrendadorBase, folioArrendador, nomRaiz, operadora_arrendador, ti, estatusArrendador, tp, c_aux, pais1, pais2, pais3, pais4, pais5, pais6, cEspecialidad, cveLoc, cveLoc2);
                        }

                    }
                    // Trimming means a msg made only of whitespace does not trigger the warning.
                    // The warning is shown once, after every row has been processed.
                    if (msg.Trim().Length > 0)
                    {
                        MessageBox.Show("Los siguientes puntos no fueron insertados: " + msg, "Atencion!!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

            }
            catch (Exception ex)
            {
                // An exception from opening the file, reading cells or InsertarUsuarioExcel stops
                // the loop at the current row. Rows already passed to InsertarUsuarioExcel are not
                // rolled back here. Text gathered in msg up to that point is not shown, because
                // only the exception message is displayed.
                MessageBox.Show("Error al subir el archivo de Excel: " + ex.Message, "Atencion!!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
