/*
 * Lets the user choose a batch of documents of one type through a filter dialog, turns the
 * dialog's choices into a filter string, reads the matching rows over a per-company connection and
 * prints each one. tipoDocumento opens frmFiltroDocs and appends fragments to query in a fixed
 * order. It runs the query through objFunciones.getSelectQueryBusquedaGrid and passes any
 * non-empty table to imprimirDocumentos. imprimirDocumentos asks for a printer once, then calls
 * impresionMasiva once per row with that same PrintDialog. The connection is opened only after the
 * filter dialog returns OK, and it is closed at the end of that branch.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmConsultaSolicitudes : Form
    {
        /// <summary>
        /// tipoDoc selects one of three branches: O/C, solicitud DP, or a shared path for any other
        /// value, which covers recepciones.
        /// </summary>
        private void tipoDocumento(int tipoDoc, string empresa)
        {
            // Passed on to imprimirDocumentos; it stays 0 unless the O/C branch filters on the
            // non-peso currency.
            int moneda = 0;
            /**
             * TIPO DOCUMENTO
             * 1.     SOLICITUD D.P
             * 2.     O/C
             * 3.     RECEPCIONES
            **/
            bool boolTodos, boolPen, boolAut, boolRec;
            // Every later condition is appended to this seed, so the order of the appends below is
            // the order of the text in the final filter.
            string query = funciones.Cadenas.Obtener(129268);
            DataTable dtDocs = new DataTable();
            // This empty connection is replaced once the filter dialog is accepted.
            System.Data.SqlClient.SqlConnection conexion = new System.Data.SqlClient.SqlConnection();
            DialogResult seleccion;

            frmFiltroDocs frmFiltroDocs = new frmFiltroDocs(tipoDoc, empresa);
            // The filter flags and ranges are read from the dialog after it closes; any result
            // other than OK leaves without touching the database.
            seleccion = frmFiltroDocs.ShowDialog();

            if (seleccion == DialogResult.OK)
            {
                conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                // Only the O/C branch offers the print-template choice and sets moneda; the other
                // two branches also filter on status.
                if (tipoDoc != ARQ.CLS_Variables_RecAdq.Documentos.DocumentoOrdenesCompra)
                {
                    boolTodos = frmFiltroDocs.boolTodos;
                    boolPen = frmFiltroDocs.boolPen;
                    boolAut = frmFiltroDocs.boolAut;
                    boolRec = frmFiltroDocs.boolRec;

                    if (tipoDoc == ARQ.CLS_Variables_RecAdq.Documentos.DocumentoSolicitudDP)
                    {
                        query += funciones.Cadenas.Obtener(466808);

                        // An id range takes precedence. When boolIdDoc is false the date range is
                        // appended whether or not boolFec is set. For example, ids 10 to 25 append
                        // the opening fragment, "10", fragment 164702 and then "25".
                        if (frmFiltroDocs.boolIdDoc)
                        {
                            query += funciones.Cadenas.Obtener(466998) + frmFiltroDocs.idInicio + funciones.Cadenas.Obtener(164702) + frmFiltroDocs.idFinal;
                        }
                        else
                        {
                            // Both dates are rendered with formatoFechaSQL before being
                            // concatenated.
                            query += funciones.Cadenas.Obtener(467044) + frmFiltroDocs.fecInicio.ToString(formatoFechaSQL) + funciones.Cadenas.Obtener(381314) + frmFiltroDocs.fecFinal.ToString(formatoFechaSQL) + funciones.Cadenas.Obtener(4694);
                        }

                        if (!frmFiltroDocs.boolTodos)
                        {
                            // Fragment 164702 joins the status condition to a preceding id or date
                            // condition.
                            if (frmFiltroDocs.boolIdDoc || frmFiltroDocs.boolFec)
                            {
                                query += funciones.Cadenas.Obtener(164702);
                            }
                            // Each checked status flag adds its own fragment, always in the order
                            // pending, authorized, rejected.
                            query += funciones.Cadenas.Obtener(467080);

                            if (frmFiltroDocs.boolPen)
                                query += funciones.Cadenas.Obtener(467102);

                            if (frmFiltroDocs.boolAut)
                                query += funciones.Cadenas.Obtener(467134);

                            if (frmFiltroDocs.boolRec)
                                query += funciones.Cadenas.Obtener(467202);
                        }

                        // The closing fragment must come last, after every optional condition.
                        query += funciones.Cadenas.Obtener(467234);

                        // The inline derived table maps ITEstatus 'AUTORIZADA' to ESTATUS 1,
                        // 'Rechazado' to 2 and anything else to 0. Its AUTORIZADA column is 1 only
                        // for 'AUTORIZADA'.
                        dtDocs = objFunciones.getSelectQueryBusquedaGrid(
                            "(SELECT idSolicitud AS ID_SOLICITUD, 'SOLICITUD DP' AS TIPODOCUMENTO, 1 AS ACTIVO, FechaSolicitud AS FECHA, CASE ITEstatus WHEN 'AUTORIZADA' THEN 1 WHEN 'Rechazado' THEN 2 ELSE 0 END AS ESTATUS, CASE ITEstatus WHEN 'AUTORIZADA' THEN 1 ELSE 0 END AS AUTORIZADA FROM SolM) Solicitudes",
                            funciones.Cadenas.Obtener(204284),
                            query, conexion
                        );

                        // A null table or zero rows only shows an information message, and nothing
                        // is printed.
                        if(dtDocs != null && dtDocs.Rows.Count > 0)
                        {
                            imprimirDocumentos(tipoDoc, moneda, false, dtDocs);
                        }
                        else
                        {
                            MessageBox.Show(funciones.Cadenas.Obtener(467288), funciones.Cadenas.Obtener(111886), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                    }
                    else
                    {

                        // Same id-or-date pattern as the solicitud branch, but with this branch's
                        // own fragments.
                        if (frmFiltroDocs.boolIdDoc)
                        {
                            query += funciones.Cadenas.Obtener(467416) + frmFiltroDocs.idInicio + funciones.Cadenas.Obtener(164702) + frmFiltroDocs.idFinal;
                        }
                        else
                        {
                            query += funciones.Cadenas.Obtener(467460) + frmFiltroDocs.fecInicio.ToString(formatoFechaSQL) + funciones.Cadenas.Obtener(381314) + frmFiltroDocs.fecFinal.ToString(formatoFechaSQL) + funciones.Cadenas.Obtener(4694);
                        }

                        if (!frmFiltroDocs.boolTodos)
                        {
                            if (frmFiltroDocs.boolIdDoc || frmFiltroDocs.boolFec)
                            {
                                query += funciones.Cadenas.Obtener(164702);
                            }
                            query += funciones.Cadenas.Obtener(467080);
                            if (frmFiltroDocs.boolPen)
                                query += funciones.Cadenas.Obtener(467102);

                            // The authorized fragment differs from the one the solicitud branch
                            // uses; the pending and rejected fragments are shared.
                            if (frmFiltroDocs.boolAut)
                                query += funciones.Cadenas.Obtener(467516);

                            if (frmFiltroDocs.boolRec)
                                query += funciones.Cadenas.Obtener(467202);


                        }

                        // The currency filter applies only when boolTodas is false. It is preceded
                        // by the joining fragment when an id, date or status condition was set.
                        if (!frmFiltroDocs.boolTodas)
                        {
                            if (frmFiltroDocs.boolIdDoc || frmFiltroDocs.boolFec || !frmFiltroDocs.boolTodos)
                            {
                                query += funciones.Cadenas.Obtener(164702);
                            }
                            // boolPeso picks between two currency fragments; this branch never
                            // changes moneda.
                            if (frmFiltroDocs.boolPeso)
                                query += funciones.Cadenas.Obtener(467550);
                            else
                                query += funciones.Cadenas.Obtener(467592);
                        }

                        // Closing fragment for this branch, appended after all optional
                        // conditions.
                        query += funciones.Cadenas.Obtener(467722);

                        dtDocs = objFunciones.getSelectQueryBusquedaGrid(
                            funciones.Cadenas.Obtener(5780),
                            funciones.Cadenas.Obtener(467634),
                            query, conexion
                        );
                        if (dtDocs != null && dtDocs.Rows.Count > 0)
                        {
                            imprimirDocumentos(tipoDoc, moneda, false, dtDocs);
                        }
                        else
                        {
                            MessageBox.Show(funciones.Cadenas.Obtener(467288), funciones.Cadenas.Obtener(111886), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                    }
                }
                else
                {
                    // The O/C branch has no status filter, only the id-or-date range and the
                    // optional currency condition.
                    query += funciones.Cadenas.Obtener(467776);

                    if (frmFiltroDocs.boolIdDoc)
                    {
                        query += funciones.Cadenas.Obtener(468022) + frmFiltroDocs.idInicio + funciones.Cadenas.Obtener(164702) + frmFiltroDocs.idFinal;
                    }
                    else
                    {
                        query += funciones.Cadenas.Obtener(468072) + frmFiltroDocs.fecInicio.ToString(formatoFechaSQL) + funciones.Cadenas.Obtener(381314) + frmFiltroDocs.fecFinal.ToString(formatoFechaSQL) + funciones.Cadenas.Obtener(4694);
                    }

                    if (!frmFiltroDocs.boolTodas)
                    {
                        // Joined unconditionally because an id or date condition has always been
                        // appended before this point.
                        query += funciones.Cadenas.Obtener(164702);
                        if (frmFiltroDocs.boolPeso)
                            query += funciones.Cadenas.Obtener(468150);
                        else
                        {
                            // This is the only place moneda becomes 1, when the non-peso currency
                            // is filtered.
                            moneda = 1;
                            query += funciones.Cadenas.Obtener(468184);
                        }
                    }

                    query += funciones.Cadenas.Obtener(468284);

                    dtDocs = objFunciones.getSelectQueryBusquedaGrid(
                            funciones.Cadenas.Obtener(206606),
                            funciones.Cadenas.Obtener(468218),
                            query, conexion
                        );

                    if (dtDocs != null && dtDocs.Rows.Count > 0)
                    {
                        // frmBotImp decides the template: OK prints with tipoPlantilla true, No
                        // prints with false, and any other result prints nothing.
                        frmBotImp frmBotImp = new frmBotImp();

                        DialogResult dialogResultBotImp = frmBotImp.ShowDialog();

                        if (dialogResultBotImp == DialogResult.OK)
                        {
                            imprimirDocumentos(tipoDoc, moneda, true, dtDocs);
                        }
                        else if (dialogResultBotImp == DialogResult.No)
                        {
                            imprimirDocumentos(tipoDoc, moneda, false, dtDocs);
                        }
                    }
                    else
                    {
                        MessageBox.Show(funciones.Cadenas.Obtener(467288), funciones.Cadenas.Obtener(111886), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }


                }

                // Reached only inside the OK branch, which is the only place the connection was
                // opened.
                objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            }
        }
        /// <summary>
        /// tipoPlantilla selects the O/C report. For solicitudes it is ignored, and for recepciones
        /// it is replaced per row by esServicio.
        /// </summary>
        private void imprimirDocumentos( int tipoDoc, int moneda, bool tipoPlantilla, DataTable dtDocs)
        {

            PrintDialog pd = new PrintDialog();
            // The printer is chosen once for the whole batch. Cancelling prints nothing and shows
            // no message.
            if (pd.ShowDialog() == DialogResult.OK)
            {
                // The wait window stays up for every impresionMasiva call until it is hidden after
                // the loops.
                ventanaEspera(true, true, funciones.Cadenas.Obtener(468344));
                //IMPRIMIR SOLICITUD DIRECTA CON TODAS SUS OC Y RECEPCIONES
                if (tipoDoc == ARQ.CLS_Variables_RecAdq.Documentos.DocumentoSolicitudDP)
                {

                    foreach (DataRow dr in dtDocs.Rows)
                    {
                        // Solicitudes pass 0 as the second id. dr[0] must parse as an Int32, or
                        // Int32.Parse throws FormatException.
                        impresionMasiva(Int32.Parse(dr[0].ToString()), 0, tipoDoc, false, funciones.Cadenas.Obtener(378174), pd);
                    }

                }//IMPRIMIR OC CON SUS RECEPCIONES 
                else if (tipoDoc == ARQ.CLS_Variables_RecAdq.Documentos.DocumentoOrdenesCompra)
                {

                    // Both loops parse dr[0] and dr[1] and differ only in the report name passed
                    // to impresionMasiva.
                    if (tipoPlantilla)
                    {
                        foreach (DataRow dr in dtDocs.Rows)
                        {
                            impresionMasiva(Int32.Parse(dr[0].ToString()), Int32.Parse(dr[1].ToString()), tipoDoc, tipoPlantilla, funciones.Cadenas.Obtener(274944), pd);
                        }
                    }
                    else
                    {
                        foreach (DataRow dr in dtDocs.Rows)
                        {
                            impresionMasiva(Int32.Parse(dr[0].ToString()), Int32.Parse(dr[1].ToString()), tipoDoc, tipoPlantilla, funciones.Cadenas.Obtener(378276), pd);

                        }
                    }
                }//IMPRIMIR RECEPCION
                else if (tipoDoc == ARQ.CLS_Variables_RecAdq.Documentos.DocumentoRecepciones)
                {
                    // Both reporte and esServicio are reassigned for every row before use, so
                    // these initial values only hold before the first row.
                    String reporte = funciones.Cadenas.Obtener(247340);
                    bool esServicio = false;
                    foreach (DataRow dr in dtDocs.Rows)
                    {
                        // Column 2 is compared with a fixed string. A match prints the first
                        // report with esServicio false, and any other value prints the second
                        // report with esServicio true.
                        if (dr[2].ToString().Equals(funciones.Cadenas.Obtener(6844)))
                        {
                            reporte = funciones.Cadenas.Obtener(247340);
                            esServicio = false;
                        }
                        else
                        {
                            reporte = funciones.Cadenas.Obtener(247752);
                            esServicio = true;
                        }
                        // esServicio goes in the same argument position that the other types use
                        // for the template flag.
                        impresionMasiva(Int32.Parse(dr[0].ToString()), Int32.Parse(dr[1].ToString()), tipoDoc, esServicio, reporte, pd);
                    }
                }
                // The wait window is hidden before the completion message, so the message is not
                // covered by it.
                ventanaEspera(false, false, "");
                MessageBox.Show(funciones.Cadenas.Obtener(468392));

            }

        }
    }
}
