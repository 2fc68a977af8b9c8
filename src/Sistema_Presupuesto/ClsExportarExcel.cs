using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Microsoft.Office.Interop.Excel;
using System.Data.SqlClient;
using System.IO;
using System.Diagnostics;
using System.Reflection;

namespace Sistema_Presupuesto
{
    class ClsExportarExcel
    {

        public ClsExportarExcel(){}

        public int exportarExcel(System.Data.DataTable tablaConDatos, int modoExportAdd, String rutaExportAdd)
        {
            Microsoft.Office.Interop.Excel.Application xlApp;
            Microsoft.Office.Interop.Excel.Workbook xlWorkBook;
            Microsoft.Office.Interop.Excel.Worksheet xlWorkSheet;

            Microsoft.Office.Interop.Excel.XlFileFormat xlExtension = XlFileFormat.xlWorkbookNormal;

            object misValue = Missing.Value;
            int iniFila, iniColumna;
            int modoExport, noColumnas
                , noColumnas2, colT;
            bool fiExporto = false;
            String ruta = "";
            System.Data.DataTable tablaDatos = new System.Data.DataTable();
            iniFila = 2;
            iniColumna = 1;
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
                    claves = new Dictionary<String, String>();
                    clavesNot = new Dictionary<String, String>();
                    for (int i = iniFila; i < (tablaDatos.Rows.Count + 2); i++)
                    {

                        if (tablaDatos.Rows[i - 2]["clavePres"] == DBNull.Value)
                        {
                            xlWorkSheet.Cells[i, 3] = "";
                        }
                        else
                        {
                            xlWorkSheet.Cells[i, 3] = tablaDatos.Rows[i - 2]["clavePres"].ToString();
                            xlWorkSheet.get_Range("C" + i).NumberFormat = "@";
                        }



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
                    String hoja;
                    hoja = "Facturas";
                    xlWorkSheet.Name = hoja;
                    if (File.Exists(ruta))
                    {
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

                xlWindow1 = xlApp.ActiveWindow;
                xlWindow1.DisplayGridlines = false;




                xlWorkSheet.Activate();
                xlWorkSheet.Application.ActiveWindow.SplitColumn = 0;
                xlWorkSheet.Application.ActiveWindow.FreezePanes = true;
                xlWindow2 = xlApp.Worksheets[1].Parent.Windows[1];
                xlWindow2.Activate();
                xlWindow2.DisplayGridlines = false;

                // ini - formatear excel 
                // Autofit los numeros de las columnas
                for (int i = 0; i < tablaConDatos.Columns.Count; i++)
                {
                    xlWorkSheet.Columns[i + 1].EntireColumn.AutoFit();


                    /*Llenar encabezados*/
                    xlWorkSheet.Cells[1, i + 1].Value2 = tablaConDatos.Columns[i].ColumnName;

                }
                xlWorkSheet.Rows[1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightGray);


                //guardar cuando no es facturas
                if (modoExport != 3)
                {
                    xlWorkSheet.SaveAs(@"C:\Norvalia\Sistema Presupuestos Norvalia\Resultados de busqueda\Resultados.xlsx"
                    , xlExtension);
                    fiExporto = true;
                }
                // fin - formatear excel


                if (fiExporto == true)
                {
                    System.Diagnostics.Process.Start(@"C:\Norvalia\Sistema Presupuestos Norvalia\Resultados de busqueda\Resultados.xlsx");
                }

            }

            catch (DataException eE)
            {

            }
            catch (Exception eE)
            {

            }



            return 0;
        }
    }
}
