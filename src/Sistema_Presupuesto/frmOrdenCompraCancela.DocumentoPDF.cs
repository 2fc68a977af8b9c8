/*
 * Loads a selected purchase order into the form, recalculates its detail lines, sets which detail
 * columns a concept shows, and produces the order as a PDF or a Crystal Reports preview.
 * lecturaCabeceraDoc copies the current dgvCotizaciones row into the shared fields idOC, idSol,
 * estOC, codProv, codConcepto and camposExtras. crearPDFComercial, crearPDFCristalReport and
 * leerMarVis build their queries from idOC, and the report also reads camposExtras, so the header
 * must be read before they run. ventanaEspera shows and closes the wait form around the slow
 * document steps. actualizarMontoDetalle and configPorConcepto both work on the detail grid by
 * fixed column positions, so they depend on the grid's column order.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.IO;
using System.Data.SqlClient;
using System.Data;
using System.Resources;
using Microsoft.Win32;
using Excel2 = OfficeOpenXml;

namespace Sistema_Presupuesto
{
    public partial class frmOrdenCompraCancela : Form
    {
        /// <summary>
        /// Función que actualiza el monto del detalle según los precedentes de la orde manipulada y la cantidad real capturada
        /// </summary>
        private void actualizarMontoDetalle()
        {
            // An empty grid leaves the totals and the amount text boxes untouched.
            if (dgvDetalle.Rows.Count > 0)
            {
                float dCanReal = 0;
                float dPreTotMat = 0;
                float cicDes = 0;
                float resta = 0;
                float importeDesc = 0;
                float importeTotDesAnt = 0; //Descuento Anterior
                float importeDescPart1 = 0;
                float iMontoFinal = 0;
                float iIVARetenido = 0;
                float iTotal = 0;
                float iTC = 0;

                // The exchange rate is read only in dollar mode; an empty box is first set to
                // 1.00, so the MXN amount equals the dollar amount.
                if (rbtnDolares.Checked == true)
                {
                    if (string.IsNullOrEmpty(txtTC.Text))
                    {
                        txtTC.Text = "1.00";
                    }
                    iTC = float.Parse(txtTC.Text);
                }

                for (int i = 0; i < dgvDetalle.Rows.Count; i++)
                {
                    // Column 5 is the unit price and column 9 is the real quantity; their product
                    // is the line amount that every discount below starts from.
                    dPreTotMat = float.Parse(dgvDetalle.Rows[i].Cells[5].Value.ToString());
                    dCanReal = float.Parse(dgvDetalle.Rows[i].Cells[9].Value.ToString());

                    //Importe de la línea
                    iMontoFinal = dCanReal * dPreTotMat;

                    //Descuento 1
                    cicDes = float.Parse(dgvDetalle.Rows[i].Cells[20].Value.ToString());
                    // Discounts 1 to 5 cascade: each percentage applies to what is left after the
                    // earlier ones, and importeDescPart1 holds their running sum. Example: an
                    // amount of 100 with 10% and then 10% gives 10 and then 9 (10% of 90), a sum
                    // of 19.
                    importeDescPart1 = iMontoFinal * (cicDes / 100);
                    dgvDetalle.Rows[i].Cells[21].Value = importeDescPart1.ToString("n2", CultureInfo.InvariantCulture);

                    //Descuento 2
                    cicDes = float.Parse(dgvDetalle.Rows[i].Cells[22].Value.ToString());
                    importeDesc = (iMontoFinal - importeDescPart1) * (cicDes / 100);
                    importeDescPart1 += importeDesc;
                    dgvDetalle.Rows[i].Cells[23].Value = importeDesc.ToString("n2", CultureInfo.InvariantCulture);

                    //Descuento 3
                    cicDes = float.Parse(dgvDetalle.Rows[i].Cells[24].Value.ToString());
                    importeDesc = (iMontoFinal - importeDescPart1) * (cicDes / 100);
                    importeDescPart1 += importeDesc;
                    dgvDetalle.Rows[i].Cells[25].Value = importeDesc.ToString("n2", CultureInfo.InvariantCulture);

                    //Descuento 4
                    cicDes = float.Parse(dgvDetalle.Rows[i].Cells[26].Value.ToString());
                    importeDesc = (iMontoFinal - importeDescPart1) * (cicDes / 100);
                    importeDescPart1 += importeDesc;
                    dgvDetalle.Rows[i].Cells[27].Value = importeDesc.ToString("n2", CultureInfo.InvariantCulture);

                    //Descuento 5
                    cicDes = float.Parse(dgvDetalle.Rows[i].Cells[28].Value.ToString());
                    importeDesc = (iMontoFinal - importeDescPart1) * (cicDes / 100);
                    importeDescPart1 += importeDesc;
                    dgvDetalle.Rows[i].Cells[29].Value = importeDesc.ToString("n2", CultureInfo.InvariantCulture);

                    //Descuento 6
                    cicDes = float.Parse(dgvDetalle.Rows[i].Cells[10].Value.ToString());
                    // Discount 6 takes its percentage from column 10 and applies it to the net
                    // left after discounts 1 to 5. Its amount goes into importeTotDesAnt, which is
                    // later added to the line total rather than subtracted.
                    importeTotDesAnt = (iMontoFinal - importeDescPart1) * (cicDes / 100);
                    dgvDetalle.Rows[i].Cells[11].Value = importeTotDesAnt.ToString("n2", CultureInfo.InvariantCulture);

                    //Descuento 7
                    cicDes = float.Parse(dgvDetalle.Rows[i].Cells[12].Value.ToString());
                    // Discounts 7 and 8 compound on the net plus the amount already gathered in
                    // importeTotDesAnt, and each result is added to it. With a net of 81, a column
                    // 10 value of 16% gives 12.96, and 10% in column 12 then gives 9.396.
                    resta = (importeTotDesAnt + (iMontoFinal - importeDescPart1)) * (cicDes / 100);
                    importeTotDesAnt += resta;
                    dgvDetalle.Rows[i].Cells[13].Value = resta.ToString("n2", CultureInfo.InvariantCulture);

                    //Descuento 8
                    cicDes = float.Parse(dgvDetalle.Rows[i].Cells[14].Value.ToString());
                    resta = (importeTotDesAnt + (iMontoFinal - importeDescPart1)) * (cicDes / 100);
                    importeTotDesAnt += resta;
                    dgvDetalle.Rows[i].Cells[15].Value = resta.ToString("n2", CultureInfo.InvariantCulture);

                    //Descuento 9
                    cicDes = float.Parse(dgvDetalle.Rows[i].Cells[16].Value.ToString());
                    // Discount 9 reuses importeDesc, so from here on that variable holds only this
                    // amount, which is the value the line total subtracts.
                    importeDesc = (iMontoFinal - importeDescPart1) * (cicDes / 100);
                    dgvDetalle.Rows[i].Cells[17].Value = importeDesc.ToString("n2", CultureInfo.InvariantCulture);

                    //Descuento 10
                    cicDes = float.Parse(dgvDetalle.Rows[i].Cells[18].Value.ToString());
                    // Discount 10 also applies to the net after discounts 1 to 5, and its amount
                    // is subtracted from the line total together with discount 9.
                    iIVARetenido = (iMontoFinal - importeDescPart1) * (cicDes / 100);
                    dgvDetalle.Rows[i].Cells[19].Value = iIVARetenido.ToString("n2", CultureInfo.InvariantCulture);

                    //Cantidad real
                    dgvDetalle.Rows[i].Cells[9].Value = dCanReal.ToString("n6", CultureInfo.InvariantCulture);

                    //Calcular total de la línea
                    float importeTotLinea = 0;
                    // Line total = net + importeTotDesAnt - (discount 9 + discount 10). Example:
                    // 100 with 10% and 10%, 16% in column 10, 0 in column 16 and 4% in column 18
                    // gives 81 + 12.96 - 3.24 = 90.72.
                    importeTotLinea = importeDesc + iIVARetenido;
                    iTotal += iMontoFinal - importeDescPart1 + importeTotDesAnt - importeTotLinea;
                }

                dgvDetalle.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

                // If neither currency button is checked, the computed total is not shown anywhere.
                if (rbtnPesos.Checked == true)
                {
                    txtImporteMXN.Text = iTotal.ToString("n2", CultureInfo.InvariantCulture);
                    txtImporteDLLS.Text = "0.00";
                }

                if (rbtnDolares.Checked == true)
                {
                    // In dollar mode the grid amounts are treated as dollars, and the peso amount
                    // is their sum times the exchange rate.
                    txtImporteMXN.Text = (iTotal * iTC).ToString("n2", CultureInfo.InvariantCulture);
                    txtImporteDLLS.Text = iTotal.ToString("n2", CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// Returns the path of the generated PDF, or an empty string if the document can't be built
        /// or isn't found. The path is also kept in the rutaEmpresa field. When envio is true, the
        /// file is produced but the viewer is not opened.
        /// </summary>
        private string crearPDFComercial(SqlConnection conCPC, bool envio = false)
        {
            bool respuestaDoc = false;
            string titulo1 = "";
            string titulo2 = "";
            string tabla = "";
            string cabTablaIzq = "";

            ventanaEspera(true);

            // tabla receives the order's CodigoConcepto and is passed to the document generator as
            // its first argument.
            tabla = objFunciones.getSelectQueryString("OrdenesCompra", "CodigoConcepto", "WHERE IDOrdenCompra = " + idOC, conCPC);
            // Column 9 of the selected quotation row supplies the text that the document title and
            // the PDF name are built from.
            cabTablaIzq = dgvCotizaciones[9, dgvCotizaciones.CurrentCell.RowIndex].Value.ToString();

            if(!cabTablaIzq.Trim().Equals(""))
            {
                string texto = cabTablaIzq;

                // Each character that parses as a single digit goes to titulo2, and every other
                // character goes to titulo1. For example, "AB12C3" gives "ABC" and "123", so the
                // order of letters and digits is not kept.
                foreach (char letra in texto)
                {
                    try
                    {
                        int.Parse(letra.ToString());
                        titulo2 += letra.ToString(); //Es un Numero
                    }
                    catch
                    {
                        titulo1 += letra.ToString(); //No es numero
                    }
                }

                // The company is opened through the SDK before the document is generated and
                // closed afterwards, whether or not generation succeeded.
                rutaEmpresa = objConexionSQL.getEmpresa();
                objSDK.setCurrentDirectory();
                objSDK.setAbreEmpresa(rutaEmpresa);

                respuestaDoc = objFunciones.generarDocumentoPDF(tabla, titulo1, titulo2, conCPC);

                SDKC.fCierraEmpresa();
                SDKC.fTerminaSDK();

                if (respuestaDoc == true)
                {
                    //Leer PDF creado
                    rutaEmpresa += "/DOCUMENTOS_2/COMERCIAL FINAL/" + titulo1 + titulo2 + ".pdf";

                    if (System.IO.File.Exists(rutaEmpresa))
                    {
                        if(envio == false)
                        {
                            ventanaEspera(false);

                            FrmVerPDF frmVerPDF = new FrmVerPDF();
                            frmVerPDF.rutaDocPDF = rutaEmpresa;
                            frmVerPDF.ShowDialog();
                        }                        
                    }
                    else
                    {
                        rutaEmpresa = "";
                        MessageBox.Show("El documento no fue creado con éxito", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    rutaEmpresa = "";                    
                }
            }
            else
            {
                rutaEmpresa = "";
                MessageBox.Show("No es posible generar la cabecera de la tabla", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            return rutaEmpresa;
        }

        /// <summary>
        /// Función que crea el PDF con el Cristal Report
        /// </summary>
        private void crearPDFCristalReport(SqlConnection conPCR)
        {
            // When the Crystal Reports registry key is missing, only a notice is shown and nothing
            // is queried.
            if (crystalInstalado())
            {
                ventanaEspera(true);

                string transporte, firma1, firma2, consulta, camposReporte, condiciones;
                string reporteFirmas = "SI";
                string archivoReporte = "\\Ordenes_de_Compra\\Reporte_Orden_Compra.rpt";
                DataTable detalleOC = new DataTable();
                float totalRows = 0;                               

                // The count is compared with zero: any detail rows for the order switch to the
                // multi-page report and put "NO" into the FIRMAS column.
                totalRows = objFunciones.getSelectQueryFloat("DetalleOrdenCompra", "COUNT(*)", "WHERE N_cNumeroInternoOC = " + idOC, conPCR);
                if (totalRows != 0)
                {
                    archivoReporte = "\\Ordenes_de_Compra\\Reporte_Orden_Compra_MultiPag.rpt";
                    reporteFirmas = "NO";
                }

                consulta = "((3_ORDEN_COMPRA D INNER JOIN D_INSUMO I ON (D.CODINS = I.CODINS) INNER JOIN N_DOCUM N ON (D.NPOC = N.IDDOCUMORD)) left OUTER JOIN P_PROVEE BA ON (BA.CODPRV = D.CODSPLALT) ) left OUTER JOIN N_PROYEC P ON (P.NPRJ = D.NPRJ)";
                // reporteFirmas is placed into the query as a constant column named FIRMAS, and
                // the three discount columns are fixed '0.00' literals, so the report does not
                // show per-unit discounts from this query.
                camposReporte = "N.NOMCLIREF, N.DESMONTDOCUM, IMPFAC, N.FECELABOR, N.IDDOCUMORD, N.COMEN3, N.NUMCUENTA, N.COMEN4, N.COMEN5, N.CODMON, N.COMEN6, N.COMEN7, N.COMEN8, N.COMEN9, N.COMEN10, N.COMEN11, N.ORDCOM, N.CONCPT, '" + reporteFirmas + "' AS 'FIRMAS', D.CODINS, D.OPCION, CBDESCRIPADIC, NOMPRV, D.IMPREL, DESINS, D.UNIINS+'/'+D.CODINS AS 'UNIDAD', D.CANREAL, D.DOCREF, D.DETALLE, D.LINCTLDOCUM, D.PREUNI AS 'PREUNI','0.00' AS 'DESUNI','0.00' AS 'DESUNM','0.00' AS 'DESUNC', D.PARPRE, N.PRVINDIR, N.TIPPOROCO, N.TIPORDIPO, ISNULL(N.CODPFJ,'') AS 'COTPDF', ISNULL(N.CODPFJ2,'') AS 'COTPDF2', ISNULL(BA.IMPDES,0) AS 'IMPDES', ISNULL(BA.DESDES,'') AS 'DESDES',RTRIM(D.NPRJ) + '|' + ISNULL(P.NOMPRJ,'') AS NPRJ, TipoCambioPOC,  OBSORDCOM";
                condiciones = "WHERE D.NPOC = " + idOC;
                detalleOC = objFunciones.getSelectQueryBusquedaGrid(consulta, camposReporte, condiciones, conPCR);

                transporte = objFunciones.getSelectQueryString("P_PROVEE E INNER JOIN 3_ORDEN_COMPRA D ON (D.CODPRVENV = E.CODPRV)", "E.NOMPRVENV", "WHERE D.NPOC = " + idOC, conPCR);
                // The query joins several fields with the character '²', and the same character is
                // passed as the second argument. The authorizer's name is broken with a line feed
                // at its second space when the text before its last space is longer than 3
                // characters; for "AAA BBB CCC" that gives "AAA BBB", a line feed, then "CCC".
                firma1 = objFunciones.getSelectQueryStringFirma("SELECT RTRIM(ISNULL(IC.NOMUSR,'')) + '²'+ Case When (LEN(RTRIM(ISNULL(EAU.NOMUSR,''))) - CHARINDEX(' ', Reverse(RTRIM(ISNULL(EAU.NOMUSR,'')))))>3 Then SUBSTRING(RTRIM(EAU.NOMUSR),0,CHARINDEX(' ', RTRIM(EAU.NOMUSR),CHARINDEX(' ', RTRIM(EAU.NOMUSR)) +1)) + CHAR(10) + SUBSTRING(RTRIM(EAU.NOMUSR),CHARINDEX(' ', RTRIM(EAU.NOMUSR),CHARINDEX(' ', RTRIM(EAU.NOMUSR)) +1)+1,LEN(RTRIM(EAU.NOMUSR))) 		  Else EAU.NOMUSR End  + '²' + RTRIM(ISNULL(CT.DESCPT,''))  FROM D_USUARIO ISU INNER JOIN D_USUARIO IC ON (ISU.IMPDOSPO = IC.CODUSR) INNER JOIN D_USUARIO EAU ON (ISU.AUTDOSPO = EAU.CODUSR) LEFT OUTER JOIN D_CATEGORIA_PUESTO CT ON (IC.CODPST = CT.CODPST)", "²", "WHERE ISU.CODUSR = '" + idUsuario + "'", conPCR);
                // Same layout for the second signature, with a fixed user code and a threshold of
                // 5 characters before the last space.
                firma2 = objFunciones.getSelectQueryStringFirma("SELECT Case When (LEN(RTRIM(FIN.NOMUSR)) - CHARINDEX(' ', Reverse(RTRIM(FIN.NOMUSR)))) >5 Then SUBSTRING(RTRIM(FIN.NOMUSR),0,CHARINDEX(' ', RTRIM(FIN.NOMUSR),CHARINDEX(' ', RTRIM(FIN.NOMUSR)) +1)) + CHAR(10) + SUBSTRING(RTRIM(FIN.NOMUSR),CHARINDEX(' ', RTRIM(FIN.NOMUSR),CHARINDEX(' ', RTRIM(FIN.NOMUSR)) +1)+1,LEN(RTRIM(FIN.NOMUSR))) 		    Else FIN.NOMUSR End  + '²' + RTRIM(ISNULL(CFI.DESCPT,''))   FROM D_EJERCICIO ET INNER JOIN D_USUARIO FIN ON (FIN.CODUSR = 'VBOC') LEFT OUTER JOIN D_CATEGORIA_PUESTO CFI ON (FIN.CODPST = CFI.CODPST)", "²", "", conPCR);

                ventanaEspera(false);
                // camposExtras must already be filled by lecturaCabeceraDoc, since it is passed
                // straight to the report form.
                frmReporte frmReporte = new frmReporte(transporte, detalleOC, firma1, firma2, archivoReporte, empresa, idOC, camposExtras, idUsuario.ToString());
                frmReporte.ShowDialog();
            }
            else
            {
                MessageBox.Show("Es necesario tener instalado en el equipo Crystal Report 2011", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Función que valida si Crystal Reports se encuentra instalado en el equipo
        /// </summary>
        /// <returns> true si se encuentra instalado o false si no se encuentra instalado</returns>
        bool crystalInstalado()
        {
            bool crInstalado = false;

            // The search looks for the path SOFTWARE\Crystal Decisions\Crystal Reports under
            // HKEY_LOCAL_MACHINE, one level at a time. The name comparisons are exact and
            // case-sensitive.
            RegistryKey rk = Registry.LocalMachine;
            string[] subKeys = rk.GetSubKeyNames();

            foreach (string key in subKeys)
            {
                if (key.Equals("SOFTWARE"))
                {
                    RegistryKey sSubKey = rk.OpenSubKey(key);

                    if (sSubKey != null)
                    {
                        string[] subSubKeys = sSubKey.GetSubKeyNames();

                        foreach (string sskey in subSubKeys)
                        {
                            if (sskey.Equals("Crystal Decisions"))
                            {
                                RegistryKey ssSubKey = sSubKey.OpenSubKey(sskey);

                                if (ssSubKey != null)
                                {
                                    string[] subsubSubKeys = ssSubKey.GetSubKeyNames();

                                    foreach (string ssskey in subsubSubKeys)
                                    {
                                        if (ssskey.Equals("Crystal Reports"))
                                        {
                                            crInstalado = true;
                                        }
                                    }
                                    // Once the Crystal Decisions key has been opened, the search
                                    // stops whether or not a Crystal Reports subkey was found.
                                    break;
                                }
                            }
                        }
                    }
                    // Only the first SOFTWARE entry is examined, and the outer loop ends there.
                    break;
                }
            }
            return crInstalado;
        }

        /// <summary>
        /// Función que lee y marca si visto está activo en la ventana
        /// </summary>
        private void leerMarVis(SqlConnection conLMV)
        {
            // Looks for a control record of document type 3 for this order and the current user; a
            // positive result means the user has already marked the order as seen.
            int cantIdReg = objFunciones.getSelectQueryId("OrdenCompra_Ctrl", "Id01", "WHERE IdTipoDocumento = 3 AND IdOrdenCompra = " + idOC + " AND IdUsuario = " + idUsuario, conLMV);

            if(cantIdReg > 0)
            {
                // Once marked, the box is checked and disabled so the mark can't be removed from
                // this window.
                chkVisto.Enabled = false;
                chkVisto.Checked = true;
            }
            else
            {
                chkVisto.Enabled = true;
                chkVisto.Checked = false;
            }
        }

        /// <summary>
        /// Función que inicia o termina la función de carga por medio de una ventana
        /// </summary>
        /// <param name="onOff">true activa o false esta la ventana carga</param>
        void ventanaEspera(bool onOff, bool conMens = false, string mensaje = "")
        {
            if (onOff == true)
            {
                // The wait form is shown owned by this form. The UI thread then sleeps for one
                // second before the long task starts.
                waitForm.Show(this, conMens, mensaje);
                System.Threading.Thread.Sleep(1000);
            }
            else
            {
                waitForm.Close();
                // BringToFront puts this window back on top after the wait form closes.
                this.BringToFront();
            }
        }

        /// <summary>
        /// Configuración del dataGridView dependiedo del concepto
        /// </summary>
        /// <param name="dgv">DataGridView</param>
        /// <param name="columnaInicio">Columna donde inicia la configurción de visibilidad de las columnas</param>
        /// <param name="codigoConcepto">Codigo del concepto entrante</param>
        /// <param name="conCPC">Conexión a la base de datos</param>
        private void configPorConcepto(DataGridView dgv, int columnaInicio, string codigoConcepto, SqlConnection conCPC)
        {
            // Each configuration column governs a pair of grid columns starting at columnaInicio,
            // so the grid must have two columns per configuration field in the same order as the
            // query.
            string consulta = "";
            string visibilidadCol = "";
            DataTable masterConceptos = new DataTable();

            consulta = "NPOCTE, NPOCTEC8, NPOCTEC7, NPOCTEC6, NPOCTEC5, NPOCTEC4, NPOCTEC3, NPOCTEC2, NPOCTEC1, NPOCSI, NPOCNU, IDPOC, IDPOCDOC, NPOCDOC, NPOCCON, NPOCIMP, NPOCREF, NPOCMDS, NPOCCAN, NPOCU1, NPOCU2, NPOCU3, NPOCUM, NPOCPCU";
            // Single quotes in the concept code are doubled, and a null code is treated as empty.
            // When no row matches, visibility is left as it is and only the totals labels are
            // refreshed.
            masterConceptos = objFunciones.getSelectQueryBusquedaGrid("[2_CONCEPTO_DETALLE_FORMATO]", consulta, "WHERE CODCPT = '" + (codigoConcepto ?? "").Replace("'", "''") + "'", conCPC);

            if (masterConceptos != null && masterConceptos.Rows.Count > 0)
            {
                int index = columnaInicio;

                for (int i = 0; i < masterConceptos.Columns.Count; i++)
                {
                    // A value of "0" hides both columns of the pair.
                    if (masterConceptos.Rows[0][i].ToString().Equals("0"))
                    {
                        dgv.Columns[index].Visible = false;
                        index++;
                        dgv.Columns[index].Visible = false;
                    }
                    else
                    {
                        // Otherwise the value is split on '|'. The first token applies to the
                        // first column of the pair and any later tokens apply to the second,
                        // because index advances only after j = 0. For example, "H|D" at column 7
                        // shows 7 and hides 8. A single "H" shows 7 and leaves 8 as it was. Tokens
                        // "I" and "D" hide a column, "H" and "N" show it.
                        string[] valoresLetra = masterConceptos.Rows[0][i].ToString().Split('|');

                        for (int j = 0; j < valoresLetra.Length; j++)
                        {
                            if (!valoresLetra[j].Equals("0")) //Ignorar los valores 0 por que ya se ajustaron las columnas para que solo se vea el dato
                            {
                                if (valoresLetra[j].Equals("I"))//Incrementar long de columna
                                {
                                    dgv.Columns[index].Visible = false;
                                }
                                else if (valoresLetra[j].Equals("D"))//Decrementar long de columna
                                {
                                    dgv.Columns[index].Visible = false;
                                }
                                else if (valoresLetra[j].Equals("H"))//Habilitar columna
                                {
                                    dgv.Columns[index].Visible = true;
                                }
                                else if (valoresLetra[j].Equals("N")) //No editar columna
                                {
                                    dgv.Columns[index].Visible = true;
                                }
                            }
                            if (j < 1)
                            {
                                index++;
                            }
                        }
                    }
                    // Moves to the next pair: 7 and 8 are followed by 9 and 10.
                    index++;
                }

                //Leer las columnas que existen, pero que el concepto no debe visualizar
                visibilidadCol = objFunciones.getSelectQueryString("N_DOCUM_COLOCULT", "COLOCUL", "", conCPC);

                if (visibilidadCol != null && !visibilidadCol.Equals(""))
                {
                    index = columnaInicio;
                    for (int i = 0; i < visibilidadCol.Length; i++)
                    {
                        if (!visibilidadCol[i].Equals('|'))
                        {
                            //Precio Total Unitario
                            if (dgv.Columns[index].Visible == true)
                            {
                                if (visibilidadCol[i].Equals('1'))
                                {
                                    dgv.Columns[index].Visible = true;
                                }
                                else
                                {
                                    dgv.Columns[index].Visible = false;
                                }
                            }

                            index++;

                            //Precio Total Monedero
                            if (dgv.Columns[index].Visible == true)
                            {
                                if (visibilidadCol[i].Equals('1'))
                                {
                                    dgv.Columns[index].Visible = true;
                                }
                                else
                                {
                                    dgv.Columns[index].Visible = false;
                                }
                            }
                            index++;
                        }
                    }
                }
            }

            // The totals labels are refreshed even when no configuration row was found.
            mostrarLblTotales(dgv);
        }

        /// <summary>
        /// Función que lee la cabecera del documento numerico y visualiza la información de la cabecera
        /// </summary>
        /// <returns></returns>
        private bool lecturaCabeceraDoc(SqlConnection conLCD)
        {
            try
            {
                // The order key, request key, date, status, supplier and concept are copied from
                // fixed cells of the current row. Later queries in this and the other methods
                // depend on these fields.
                idOC = dgvCotizaciones.CurrentRow.Cells[0].Value.ToString();
                idSol = dgvCotizaciones.CurrentRow.Cells[1].Value.ToString();
                dtpConsulta.Value = Convert.ToDateTime(dgvCotizaciones.CurrentRow.Cells[3].Value.ToString());

                estOC = dgvCotizaciones.CurrentRow.Cells[6].Value.ToString();
                codProv = dgvCotizaciones.CurrentRow.Cells[7].Value.ToString();

                ArchDirectSolTemp = dgvCotizaciones.CurrentRow.Cells[10].Value.ToString();
                // When the stored file name is empty, the combined path ends in "/" and
                // GetFileName returns "", which disables the view button.
                txtDocSolicitud.Text = Path.GetFileName(rutaDocSol + "/" + ArchDirectSolTemp);
                if (txtDocSolicitud.Text.Trim().Equals(""))
                {
                    btnVerPDFSoli.Enabled = false;
                }
                else
                {
                    btnVerPDFSoli.Enabled = true;
                }

                ArchDirectCotTemp = dgvCotizaciones.CurrentRow.Cells[11].Value.ToString();
                txtDocCoti.Text = Path.GetFileName(rutaDocCot + "/" + ArchDirectCotTemp);
                if (txtDocCoti.Text.Trim().Equals(""))
                {
                    btnVerPDFCoti.Enabled = false;
                }
                else
                {
                    btnVerPDFCoti.Enabled = true;
                }

                codConcepto = dgvCotizaciones.CurrentRow.Cells[13].Value.ToString();

                //Leer marca de visto
                leerMarVis(conLCD);                

                //Obtener la fecha de autorizacion en SQL
                string fechaAutorizacion = objFunciones.getSelectQueryString("OrdenesCompra", "FORMAT(FechaAutorizacion, '" + sysFormat + "')", "WHERE IDOrdenCompra = " + idOC, conLCD);
                DateTime fecAutorizacion;

                if (!string.IsNullOrEmpty(fechaAutorizacion))
                {
                    fecAutorizacion = DateTime.ParseExact(fechaAutorizacion, sysFormat, null);
                }
                else
                {
                    fecAutorizacion = dtpConsulta.Value;
                }
                dtpFechaAutorizacion.Value = fecAutorizacion;

                //Tipo de moneda-----
                txtObservaciones.ReadOnly = true;
                txtRef.ReadOnly = true;

                // TipoCambioPOC is read as a '/'-separated string: a first part other than "0"
                // selects pesos, and a second part other than "0" selects dollars with the rate
                // taken from the third part. For example, "0/1/17.50" selects dollars at 17.50.
                // When both parts are set, dollars wins because it is applied second.
                string moneda = objFunciones.getSelectQueryString("OrdenesCompra", "TipoCambioPOC", "WHERE IDOrdenCompra = " + idOC, conLCD);

                if (moneda != null && moneda.Length > 0)
                {
                    string[] monedaDivida = moneda.Split('/');

                    if (!monedaDivida[0].Equals("0"))
                    {
                        rbtnPesos.Checked = true;
                        txtTC.Text = "0.00";
                    }

                    // Fewer than two parts, or fewer than three when the second part isn't "0",
                    // raises an index error; the catch below reports it and returns false.
                    if (!monedaDivida[1].Equals("0"))
                    {
                        rbtnDolares.Checked = true;
                        txtTC.Text = monedaDivida[2];
                    }
                }
                else
                {
                    rbtnPesos.Checked = true;
                    txtTC.Text = "0.00";
                }

                txtTC.Enabled = false;

                // Starts as eight empty (null) slots, so the report gets nulls when no supplier
                // document row is found.
                camposExtras = new string[8];

                //Obtener campos extras--
                DataTable datosDocComNum = objFunciones.getSelectQueryBusquedaGrid("COMPECUNMV_ESP T1 INNER JOIN ESPPROV T2 ON (T1.NUMEMP = T2.NUMEMP)", "T1.OBSDOCCVD, T1.COMEN1, T1.COMEN2, T1.COMEN3, T1.COMEN4, T1.COMEN5, T1.COMEN6, T1.COMEN7, T1.COMEN8, FORMAT(T1.FECDOC, '" + sysFormat + "'), FORMAT(T1.FECENT, '" + sysFormat + "')", "WHERE T1.NSOLAD = " + idSol + " AND T2.NUMPROV = '" + codProv.Replace("'", "''") + "'", conLCD);

                // Column 0 fills the reference and column 1 the observations; columns 2 to 9 go
                // into camposExtras in order, and column 10 is the delivery date.
                if (datosDocComNum != null && datosDocComNum.Rows.Count > 0)
                {
                    txtRef.Text = datosDocComNum.Rows[0][0].ToString();
                    txtObservaciones.Text = datosDocComNum.Rows[0][1].ToString();

                    camposExtras[0] = datosDocComNum.Rows[0][2].ToString();
                    camposExtras[1] = datosDocComNum.Rows[0][3].ToString();
                    camposExtras[2] = datosDocComNum.Rows[0][4].ToString();
                    camposExtras[3] = datosDocComNum.Rows[0][5].ToString();
                    camposExtras[4] = datosDocComNum.Rows[0][6].ToString();
                    camposExtras[5] = datosDocComNum.Rows[0][7].ToString();
                    camposExtras[6] = datosDocComNum.Rows[0][8].ToString();
                    camposExtras[7] = datosDocComNum.Rows[0][9].ToString();

                    if(!datosDocComNum.Rows[0][10].ToString().Equals(""))
                    {
                        // The delivery date is parsed with the same sysFormat it was formatted
                        // with in SQL; an empty value falls back to today.
                        dtpFechEntrega.Value = DateTime.ParseExact(datosDocComNum.Rows[0][10].ToString(), sysFormat, null);
                    }
                    else
                    {
                        dtpFechEntrega.Value = DateTime.Today;
                    }
                }


            }
            catch (Exception e)
            {
                // Any failure shows the message and returns false. Fields assigned before the
                // failure keep their new values.
                MessageBox.Show("ERROR:" + e.Message, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            return true;
        }
    }
}
