/*
 * Saves an exercised-budget record and its line items to the accounting database of the selected
 * company, then closes the form when both saves report no failure. It opens a connection for the
 * company, builds one INSERT for the Presupuesto_Ejercido header from form controls and class
 * fields, and runs it through objFunciones. It then fetches the new header ID with
 * SELECT_IDSolicitud and builds a single multi-row INSERT for Presupuesto_Ejercido_Movimientos
 * from the filtered rows of dtMovimientosPresupuestoEjercido. The header must be saved before the
 * detail rows, because every detail row carries the header ID.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class FrmPresupuestoEjercido : Form
    {
        /// <summary>
        /// Returns the last value reported by setInsertQuery, where false lets the flow continue to
        /// the next step; any exception is reported in a message box instead of being thrown.
        /// </summary>
        bool INSERT_PresupuestoEjercido()
        {
            // Starts false, so when empresa is blank or the connection does not come back open,
            // nothing is inserted and false is returned.
            bool fallo = false;

            try
            {
                // Each call builds new helper, connection and builder objects in the shared class
                // fields, so no text from an earlier call is left in querySB or contenidoSB.
                objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                objFunciones = new clsFunciones();
                conexionSQL = new SqlConnection();

                querySB = new StringBuilder();
                contenidoSB = new StringBuilder();

                string IDDepartamento = "", Movimiento = "", _IDMovimiento = "",
                    FechaRegistro = "", IDUsuario_, PrioridadTexto = "", AlmacenClave = "", SegmentoContable = "", 
                    Observaciones = "", ArchivoReferencia = "", ArchivoDirectorioTemporal_ = "", 
                    IDDocumentoComercial_ = "", IDProyectoString = "", IDClasificacion1 = "", IDClasificacion2 = "",
                    CampoExtra1 = "", CampoExtra2 = "", CampoExtra3 = "", CampoExtra4 = "",
                    CampoExtra5 = "", CampoExtra6 = "", CampoExtra7 = "", CampoExtra8 = "", CONCEPTO = "";

                // Only a non-blank company name leads to a connection attempt.
                if (empresa.Trim().Length > 0)
                {
                    conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                    // The rest of the work runs only on a connection that is non-null and open.
                    if (conexionSQL != null && conexionSQL.State == ConnectionState.Open)
                    {
                        // This must run before FechaRegistro is formatted, since formatoFechaSQL
                        // is the format string used there.
                        formatoFechaSQL = SELECT_FormatoFecha();
                        querySB.Clear();
                        querySB.AppendLine("SELECT");
                        querySB.AppendLine("	IDDepartamento");
                        querySB.AppendLine("FROM");
                        querySB.AppendLine("	Departamento");
                        querySB.AppendLine("WHERE");
                        // The selected value is written into the SQL without quotes.
                        querySB.AppendLine(string.Format("	IDDepartamento = {0}", cbDepartamento.SelectedValue));
                        
                        // If no department is selected, SelectedValue is null, ToString throws,
                        // and the exception ends up in the catch below.
                        IDDepartamento = cbDepartamento.SelectedValue.ToString();

                        // Whatever text getSelectQueryString returns for the department lookup is
                        // kept in Movimiento.
                        Movimiento = objFunciones.getSelectQueryString(querySB.ToString(), conexionSQL);
                        _IDMovimiento = "Movimientos"; 
                        // The date picker value is turned into text using the format from
                        // SELECT_FormatoFecha, so the text matches that format.
                        FechaRegistro = dtpFecha.Value.ToString(formatoFechaSQL);
                        IDUsuario_ = IDUsuario;
                        PrioridadTexto = cbPrioridad.Text;
                        AlmacenClave = "P";
                        SegmentoContable = SELECT_SegmentoContable();
                        // Free text goes through DELETE_Comillas before being placed inside the
                        // single-quoted literals of the INSERT.
                        Observaciones = DELETE_Comillas(rtbObservacionesPE.Text);
                        ArchivoReferencia = "";
                        ArchivoDirectorioTemporal_ = DELETE_Comillas(ArchivoDirectorioTemporal);
                        IDDocumentoComercial_ = IDDocumentoComercial;
                        IDProyectoString = Convert.ToString(IDProyecto);

                        // A classification is read only when its combo is enabled and has a
                        // selection; otherwise the empty-string default is inserted.
                        if (cbClasificacion1.Enabled && cbClasificacion1.SelectedIndex > -1) IDClasificacion1 = cbClasificacion1.SelectedValue.ToString();

                        if (cbClasificacion2.Enabled && cbClasificacion2.SelectedIndex > -1) IDClasificacion2 = cbClasificacion2.SelectedValue.ToString();

                        /*****************************CAMPOS EXTRAS*************************************/
                        if (camposExtras != null && camposExtras.Length > 0)
                        {
                            // Indexes 0 to 7 are read once the array is non-empty, so it is
                            // expected to hold eight entries; a shorter array throws
                            // IndexOutOfRangeException, which the catch reports.
                            CampoExtra1 = DELETE_Comillas(camposExtras[0] ?? "");
                            CampoExtra2 = DELETE_Comillas(camposExtras[1] ?? "");
                            CampoExtra3 = DELETE_Comillas(camposExtras[2] ?? "");
                            CampoExtra4 = DELETE_Comillas(camposExtras[3] ?? "");
                            CampoExtra5 = DELETE_Comillas(camposExtras[4] ?? "");
                            CampoExtra6 = DELETE_Comillas(camposExtras[5] ?? "");
                            CampoExtra7 = DELETE_Comillas(camposExtras[6] ?? "");
                            // The eighth extra field skips the null guard and DELETE_Comillas; a
                            // null here concatenates as an empty string.
                            CampoExtra8 = camposExtras[7];
                        }

                        querySB.Clear();
                        // The column list and the VALUES list are matched by position, so adding
                        // or moving a column means changing both lists in the same order.
                        querySB.AppendLine("INSERT INTO Presupuesto_Ejercido (");
                        querySB.AppendLine("	IDDepartamento,");
                        querySB.AppendLine("	IDMovimiento,");
                        querySB.AppendLine("	Movimiento,");
                        querySB.AppendLine("	FechaRegistro,");
                        querySB.AppendLine("	IDUsuario,");
                        querySB.AppendLine("	Prioridad,");
                        querySB.AppendLine("	AlmacenClave,");
                        querySB.AppendLine("	SegmentoContable,");
                        querySB.AppendLine("	Observaciones,");
                        querySB.AppendLine("	ArchivoReferencia,");
                        querySB.AppendLine("	ArchivoDirectorioTemporal,");
                        querySB.AppendLine("	IDDocumentoComercial,");
                        querySB.AppendLine("	IDProyecto,");
                        querySB.AppendLine("	IDClasificacion1,");
                        querySB.AppendLine("	IDClasificacion2,");
                        querySB.AppendLine("	CampoExtra1,");
                        querySB.AppendLine("	CampoExtra2,");
                        querySB.AppendLine("	CampoExtra3,");
                        querySB.AppendLine("	CampoExtra4,");
                        querySB.AppendLine("	CampoExtra5,");
                        querySB.AppendLine("	CampoExtra6,");
                        querySB.AppendLine("	CampoExtra7,");
                        querySB.AppendLine("	CampoExtra8,");
                        querySB.AppendLine("	factura,");
                        querySB.AppendLine("	fecha,");
                        querySB.AppendLine("	xml");
                        querySB.AppendLine(") VALUES");
                        // Every value, numeric IDs included, is written as a quoted string literal
                        // followed by a comma.
                        querySB.AppendLine("(	'" + IDDepartamento + "',");
                        querySB.AppendLine("	'" + Movimiento + "',");
                        querySB.AppendLine("	'" + _IDMovimiento + "',");
                        querySB.AppendLine("	'" + FechaRegistro + "',");
                        querySB.AppendLine("	'" + IDUsuario_ + "',");
                        querySB.AppendLine("	'" + PrioridadTexto + "',");
                        querySB.AppendLine("	'" + AlmacenClave + "',");
                        querySB.AppendLine("	'" + SegmentoContable + "',");
                        querySB.AppendLine("	'" + Observaciones + "',");
                        querySB.AppendLine("	'" + ArchivoReferencia + "',");
                        querySB.AppendLine("	'" + ArchivoDirectorioTemporal_ + "',");
                        querySB.AppendLine("	'" + IDDocumentoComercial_ + "',");
                        querySB.AppendLine("	'" + IDProyectoString + "',");
                        querySB.AppendLine("	'" + IDClasificacion1 + "',");
                        querySB.AppendLine("	'" + IDClasificacion2 + "',");
                        querySB.AppendLine("	'" + CampoExtra1 + "',");
                        querySB.AppendLine("	'" + CampoExtra2 + "',");
                        querySB.AppendLine("	'" + CampoExtra3 + "',");
                        querySB.AppendLine("	'" + CampoExtra8 + "',");
                        querySB.AppendLine("	'" + CampoExtra4 + "',");
                        querySB.AppendLine("	'" + CampoExtra5 + "',");
                        querySB.AppendLine("	'" + CampoExtra6 + "',");
                        querySB.AppendLine("	'" + CampoExtra7 + "',");
                        // The last three values fill factura, fecha and xml; AppendLine's newline
                        // ends each "--" SQL comment, so the next value still parses.
                        querySB.AppendLine("	'" + CONCEPTO + "',--@factura");
                        querySB.AppendLine("	'',--@fecha");
                        querySB.AppendLine("	'');");

                        // A false result from setInsertQuery is what allows the detail insert to
                        // run.
                        fallo = objFunciones.setInsertQuery(querySB.ToString(), conexionSQL);

                        if (!fallo)
                        {
                            // The ID returned by SELECT_IDSolicitud becomes the parent key for
                            // every detail row; a null converts to 0, which skips the detail
                            // insert.
                            IDPresupuestoEjercido = Convert.ToInt32(SELECT_IDSolicitud());

                            if (IDPresupuestoEjercido > 0)
                            {
                                // Variables a usuar para el insert
                                string ArticuloID = "",
                                    ArticuloClave = "",
                                    ArticuloNombre = "",
                                    PersonaClave = "",
                                    Unidad = "",
                                    CantidadSurtida = "",
                                    Precio = "",
                                    SubTotal = "",
                                    ImporteTotal = "",
                                    IDProyectoPresupuestoGenerado = "";
                                // Fin de las variables

                                querySB.Clear();
                                // Only the column list is kept in querySB; the rows are built
                                // separately and joined to it at the end.
                                querySB.AppendLine("INSERT INTO Presupuesto_Ejercido_Movimientos (");
                                querySB.AppendLine("	IDPresupuestoEjercido,");
                                querySB.AppendLine("	ArticuloID,");
                                querySB.AppendLine("	ArticuloClave,");
                                querySB.AppendLine("	ArticuloNombre,");
                                querySB.AppendLine("	PersonaClave,");
                                querySB.AppendLine("	Unidad,");
                                querySB.AppendLine("	Cantidad,");
                                querySB.AppendLine("	PrecioUnitario,");
                                querySB.AppendLine("	SubTotal,");
                                querySB.AppendLine("	ImporteTotal,");
                                querySB.AppendLine("	IDProyecto,");
                                querySB.AppendLine("	CantidadSurtida,");
                                querySB.AppendLine("	PorcentajeImpuesto,");
                                querySB.AppendLine("	Impuesto,");
                                querySB.AppendLine("	Observaciones");
                                querySB.AppendLine(") VALUES");

                                // Lista repetible

                                DataRow[] filasFiltradas = dtMovimientosPresupuestoEjercido.Select("IDPresupuestoE > -1");         

                                string query = "";
                                // Only rows whose IDPresupuestoE is greater than -1 are written,
                                // one VALUES tuple per row.
                                foreach (DataRow filaMovimiento in filasFiltradas)
                                {
                                    ArticuloID = filaMovimiento["ID"].ToString();
                                    ArticuloClave = filaMovimiento["Codigo"].ToString();
                                    ArticuloNombre = DELETE_Comillas(filaMovimiento["Nombre"].ToString());
                                    // Every line item gets the current user as PersonaClave, not a
                                    // value from the row.
                                    PersonaClave = IDUsuario;
                                    Unidad = filaMovimiento["Unidad"].ToString();
                                    CantidadSurtida = filaMovimiento["Importe"].ToString();
                                    Precio = filaMovimiento["PrecioUnidad"].ToString();
                                    SubTotal = filaMovimiento["PrecioTotal"].ToString();
                                    ImporteTotal = DELETE_Comillas(filaMovimiento["Importe"].ToString());
                                    // Every line item takes the project of the header.
                                    IDProyectoPresupuestoGenerado = IDProyectoString;

                                    contenidoSB.Clear();
                                    contenidoSB.AppendLine("(");

                                    // The header ID is the only value written without quotes, as a
                                    // bare integer; for ID 57 the line reads "57,".
                                    contenidoSB.AppendLine(
                                        string.Format("	{0},",
                                        IDPresupuestoEjercido)
                                    );
                                    contenidoSB.AppendLine("	'" + ArticuloID + "',");
                                    contenidoSB.AppendLine("	'" + ArticuloClave + "',");
                                    contenidoSB.AppendLine("	'" + ArticuloNombre + "',");
                                    contenidoSB.AppendLine("	'" + PersonaClave + "',");
                                    contenidoSB.AppendLine("	'" + Unidad + "',");
                                    contenidoSB.AppendLine("	'" + CantidadSurtida + "',");
                                    contenidoSB.AppendLine("	'" + Precio + "',");
                                    contenidoSB.AppendLine("	'" + SubTotal + "',");
                                    contenidoSB.AppendLine("	'" + ImporteTotal + "',");
                                    contenidoSB.AppendLine("	'" + IDProyectoPresupuestoGenerado + "',");
                                    // The last four values fill CantidadSurtida,
                                    // PorcentajeImpuesto and Impuesto with '0' and Observaciones
                                    // with an empty string.
                                    contenidoSB.AppendLine("	'0',");
                                    contenidoSB.AppendLine("	'0',");
                                    contenidoSB.AppendLine("	'0',");
                                    contenidoSB.AppendLine("	''");
                                    contenidoSB.AppendLine(")");

                                    // The first tuple is appended as is and each later one with a
                                    // leading comma, so two rows give "(...)" followed by
                                    // ",(...)", which is a valid multi-row VALUES list.
                                    query += (query != "") ? 
                                        string.Format(",{0}",contenidoSB) : 
                                        contenidoSB.ToString();
                                }

                                // Column header and tuples are joined into one statement, so all
                                // line items are sent in a single call.
                                string resultadoQuery = string.Format("{0}{1}",querySB,query);

                                // The detail result overwrites fallo, so the returned value
                                // reflects the detail insert whenever that insert runs.
                                fallo = objFunciones.setInsertQuery(resultadoQuery, conexionSQL);

                                if (!fallo)
                                {
                                    // The success message and closing the form happen only when
                                    // both the header and the detail inserts report no failure.
                                    MessageBox.Show("Presupuesto Ejercicido generado de manera correcta", "Movimientos", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                    Close();
                                }// Fin del if de movimientos
                            }
                        }

                        // The connection is closed here on every path that reaches this point,
                        // whether the inserts succeeded or not.
                        objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
                    }
                }
            }
            catch (Exception ex)
            {
                // The message adds the exception text, and fallo keeps whatever value it had when
                // the exception was thrown.
                MessageBox.Show("Algo ocurrió al guardar el movimiento.\n\n" + ex.Message, "Movimientos", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            return fallo;
        }
    }
}
