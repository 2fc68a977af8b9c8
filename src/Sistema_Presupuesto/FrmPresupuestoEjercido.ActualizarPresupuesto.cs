/*
 * Saves the edited header of an exercised-budget record and its detail lines back to the current
 * company's accounting database. INSERT_UPDATE_PresupuestoEjercido opens the connection first. It
 * then calls SELECT_FormatoFecha and SELECT_SegmentoContable, which only query when that
 * connection is already open. After that it runs one UPDATE on Presupuesto_Ejercido and, depending
 * on its result, one multi-row INSERT plus one UPDATE per row on Presupuesto_Ejercido_Movimientos.
 * Free text from text boxes, combo text and grid cells passes through DELETE_Comillas before being
 * spliced into quoted SQL literals. The three query methods share the form fields conexionSQL,
 * querySB, objFunciones and objFuncionesConexionSQL, and each one replaces the helper objects it
 * uses.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class FrmPresupuestoEjercido : Form
    {
        #region Metodos

        #region INSERT_UPDATE

        /// <summary>
        /// Returns the result of the last write statement it ran. It stays false when empresa is
        /// blank, when the connection is null or not open, or when an exception occurs before any
        /// write.
        /// </summary>
        private bool INSERT_UPDATE_PresupuestoEjercido(DataRow[] renglonesUPDATE, DataRow[] renglonesINSERT)
        {
            bool resultado = false;
            try
            {
                // Fresh helpers are created on every call. The SELECT_ helpers called below
                // replace objFuncionesConexionSQL, objFunciones and querySB again, so later code
                // uses their instances.
                objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                objFunciones = new clsFunciones();
                conexionSQL = new System.Data.SqlClient.SqlConnection();
                querySB = new StringBuilder();
                contenidoSB = new StringBuilder();

                #region Declaracion de variables para MASTER
                string var_IDDepto = "";
                string var_IDPadre = "";
                string var_IDResponsable = "";
                string var_Prioridad = "";
                string var_SegmentoCuenta = "";
                string var_ObservacionesCF = "";
                string var_Observaciones = "";
                string var_ArchivoRuta = "";
                string var_IDProyecto = "";
                string var_ClaveClasificacion1 = "";
                string var_ClaveClasificacion2 = "";
                string var_Dato1 = "";
                string var_Dato2 = "";
                string var_Dato3 = "";
                // CampoExtra4 to CampoExtra7 start as the text NULL and the other extras start
                // empty. These defaults survive only when camposExtras is null or empty.
                string var_Dato4 = "NULL";
                string var_Dato5 = "NULL";
                string var_Dato6 = "NULL";
                string var_Dato7 = "NULL";
                string var_Dato8 = "";
                #endregion

                #region Declaracion de variables para DETALLE
                string var_ContIDDetalle = "";
                string var_ContArticulo = "";
                string var_ContNombreArticulo = "";
                string var_ContProveedor = "";
                string var_ContCantidad = "";
                string var_ContCostoEstimado = "";
                string var_ContCostoReal = "";
                string var_ContTiempoUtilizado = "";
                string var_ContTiempoEstimado = "";
                string var_ContObservacionesCF = "";
                string var_ContIDModificar = "";
                #endregion

                if (empresa.Trim().Length > 0)
                {
                    // This connection must be open before SELECT_FormatoFecha and
                    // SELECT_SegmentoContable run, because they only query when conexionSQL is
                    // open.
                    conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                    if (conexionSQL != null)
                        if (conexionSQL.State == ConnectionState.Open)
                        {
                            // Must run before the eighth extra field is formatted below, since
                            // that formatting uses formatoFechaSQL.
                            formatoFechaSQL = SELECT_FormatoFecha();

                            #region Obtener var_IDDepto,var_IDPadre,var_IDResponsable
                            // Looks for type-1 departments whose name contains the selected
                            // department's name, reporting zero IDs as NULL. Whatever
                            // getSelectQueryString returns becomes var_IDPadre, which is written
                            // to the master's IDMovimiento column.
                            querySB.Clear();
                            querySB.AppendLine("SELECT");
                            querySB.AppendLine("CASE WHEN IDDepartamento = 0 THEN NULL ELSE IDDepartamento END IDDepartamento,");
                            querySB.AppendLine("CASE WHEN IDPadre = 0 THEN NULL ELSE IDPadre  END IDPadre");
                            querySB.AppendLine("FROM PAR_Departamentos");
                            querySB.AppendLine("WHERE TipoDepartamento = 1 and nombre like");
                            querySB.AppendLine(string.Format("( Select '%' + nombre +'%' from  PAR_Departamentos where iddepartamento  = {0} and dbo.FN_SELEC_TipoDepartamento(1) = TipoDepartamento )", cbDepartamento.SelectedValue));
                            // A department must be selected. A null SelectedValue makes ToString
                            // throw, which ends in the catch message below.
                            var_IDDepto = cbDepartamento.SelectedValue.ToString();
                            var_IDPadre = objFunciones.getSelectQueryString(querySB.ToString(), conexionSQL);
                            var_IDResponsable = IDUsuario;
                            var_Prioridad = DELETE_Comillas(cbPrioridad.Text);
                            // This call reassigns querySB and the helper objects, so the master
                            // UPDATE below is built on the builder it left in the field.
                            var_SegmentoCuenta = SELECT_SegmentoContable();
                            var_Observaciones = DELETE_Comillas(rtbObservacionesPE.Text);
                            // Always empty here, so ArchivoReferencia is written as an empty
                            // string.
                            var_ObservacionesCF = "";
                            var_ArchivoRuta = DELETE_Comillas(ArchivoDirectorioTemporal);
                            var_IDProyecto = Convert.ToString(IDProyecto);
                            #endregion

                            #region Obtener clasificaciones y campos extras
                            // A classification is written only when its combo is enabled and has a
                            // selection. Otherwise the column receives an empty string.
                            if (cbClasificacion1.Enabled && cbClasificacion1.SelectedIndex > -1)
                            {
                                var_ClaveClasificacion1 = cbClasificacion1.SelectedValue.ToString();
                            }
                            if (cbClasificacion2.Enabled && cbClasificacion2.SelectedIndex > -1)
                            {
                                var_ClaveClasificacion2 = cbClasificacion2.SelectedValue.ToString();
                            }
                            // When the array is non-empty, indexes 0 through 7 are read, so it
                            // must hold at least eight entries. A shorter array throws
                            // IndexOutOfRangeException, which the catch below reports.
                            if (camposExtras != null && camposExtras.Length > 0)
                            {
                                var_Dato1 = DELETE_Comillas(camposExtras[0]);
                                var_Dato2 = DELETE_Comillas(camposExtras[1]);
                                var_Dato3 = DELETE_Comillas(camposExtras[2]);
                                var_Dato4 = DELETE_Comillas(camposExtras[3]);
                                var_Dato5 = DELETE_Comillas(camposExtras[4]);
                                var_Dato6 = DELETE_Comillas(camposExtras[5]);
                                var_Dato7 = DELETE_Comillas(camposExtras[6]);
                                // The eighth extra is parsed as a date with the current culture
                                // and re-rendered in the database's format. With yyyyMMdd it
                                // becomes eight digits, year then month then day. A blank entry
                                // yields an empty string.
                                var_Dato8 = camposExtras[7].Trim().Length > 0 ? Convert.ToDateTime(camposExtras[7]).ToString(formatoFechaSQL) : "";
                            }
                            #endregion

                            #region UPDATE MASTER
                            // Every SET value is enclosed in single quotes. Listing CampoExtra8
                            // before CampoExtra4 has no effect, because SET assignments are
                            // independent.
                            querySB.Clear();
                            querySB.AppendLine("UPDATE Presupuesto_Ejercido SET");
                            querySB.AppendLine("IDMovimiento = '" + var_IDPadre + "',");
                            querySB.AppendLine("IDUsuario = '" + var_IDResponsable + "',");
                            querySB.AppendLine("Prioridad = '" + var_Prioridad + "',");
                            querySB.AppendLine("SegmentoContable = '" + var_SegmentoCuenta + "',");
                            querySB.AppendLine("ArchivoReferencia = '" + var_ObservacionesCF + "',");
                            querySB.AppendLine("Observaciones = '" + var_Observaciones + "',");
                            querySB.AppendLine("ArchivoDirectorioTemporal = '" + var_ArchivoRuta + "',");
                            querySB.AppendLine("IDDepartamento = '" + var_IDDepto + "',");
                            querySB.AppendLine("IDProyecto = '" + var_IDProyecto + "',");
                            querySB.AppendLine("IDClasificacion1 = '" + var_ClaveClasificacion1 + "',");
                            querySB.AppendLine("IDClasificacion2 = '" + var_ClaveClasificacion2 + "',");
                            querySB.AppendLine("CampoExtra1 = '" + var_Dato1 + "',");
                            querySB.AppendLine("CampoExtra2 = '" + var_Dato2 + "',");
                            querySB.AppendLine("CampoExtra3 = '" + var_Dato3 + "',");
                            querySB.AppendLine("CampoExtra8 = '" + var_Dato8 + "',");
                            querySB.AppendLine("CampoExtra4 = '" + var_Dato4 + "',");
                            querySB.AppendLine("CampoExtra5 = '" + var_Dato5 + "',");
                            querySB.AppendLine("CampoExtra6 = '" + var_Dato6 + "',");
                            querySB.AppendLine("CampoExtra7 = '" + var_Dato7 + "'");
                            querySB.AppendLine("WHERE");
                            // The record ID is inserted as a bare number, so only the record being
                            // edited is updated.
                            querySB.AppendLine(string.Format("IDPresupuesto_Ejercido = {0}", IDPresupuestoEjercido));

                            // This return value decides whether the detail rows are written at
                            // all.
                            resultado = objFunciones.setUpdateQuery(querySB.ToString(), conexionSQL);

                            #endregion

                            #region Si fue update comprueba que inserte en el Detalle
                            // Detail rows are written only when setUpdateQuery returned false and
                            // the record ID is positive. The success message in this branch is
                            // shown without checking the detail statements' results.
                            if (!resultado && IDPresupuestoEjercido > 0)
                            {
                                #region INSERT DETALLE
                                // An empty insert array skips the INSERT entirely.
                                if (renglonesINSERT.Length > 0)
                                {
                                    querySB.Clear();
                                    // The fifteen target columns are matched by position to the
                                    // fifteen values each SELECT below produces: the record ID,
                                    // ten quoted values, then four NULLs.
                                    querySB.AppendLine("INSERT INTO Presupuesto_Ejercido_Movimientos (");
                                    querySB.AppendLine("       IDPresupuestoEjercido,");
                                    querySB.AppendLine("       ArticuloClave,");
                                    querySB.AppendLine("       ArticuloNombre,");
                                    querySB.AppendLine("       ArticuloID,");
                                    querySB.AppendLine("       Cantidad,");
                                    querySB.AppendLine("       PrecioUnitario,");
                                    querySB.AppendLine("       SubTotal,");
                                    querySB.AppendLine("       ImporteTotal,");
                                    querySB.AppendLine("       Unidad,");
                                    querySB.AppendLine("       Observaciones,");
                                    querySB.AppendLine("       PersonaClave,");
                                    querySB.AppendLine("       IDProyecto,");
                                    querySB.AppendLine("       CantidadSurtida,");
                                    querySB.AppendLine("       PorcentajeImpuesto,");
                                    querySB.AppendLine("       Impuesto)");
                                    string var_ContenidoINSERTDetalle = "";

                                    foreach (DataRow renglon in renglonesINSERT)
                                    {
                                        // Column mapping: Codigo to ArticuloClave, Nombre to
                                        // ArticuloNombre, ID to ArticuloID, Importe to both
                                        // Cantidad and ImporteTotal, PrecioUnidad to
                                        // PrecioUnitario, PrecioTotal to SubTotal, Unidad to
                                        // Unidad, Observaciones to Observaciones, and the current
                                        // user to PersonaClave. The local variable names do not
                                        // describe these columns.
                                        var_ContArticulo = DELETE_Comillas(renglon["Codigo"].ToString());
                                        var_ContNombreArticulo = DELETE_Comillas(renglon["Nombre"].ToString());
                                        var_ContProveedor = DELETE_Comillas(renglon["ID"].ToString());
                                        var_ContCantidad = DELETE_Comillas(renglon["Importe"].ToString());
                                        var_ContCostoEstimado = DELETE_Comillas(renglon["PrecioUnidad"].ToString());
                                        var_ContCostoReal = DELETE_Comillas(renglon["PrecioTotal"].ToString());
                                        var_ContTiempoUtilizado = DELETE_Comillas(renglon["Importe"].ToString());
                                        var_ContTiempoEstimado = DELETE_Comillas(renglon["Unidad"].ToString());
                                        var_ContObservacionesCF = DELETE_Comillas(renglon["Observaciones"].ToString());
                                        // IDUsuario is spliced in as is, without passing through
                                        // DELETE_Comillas.
                                        var_ContIDModificar = IDUsuario;
                                        contenidoSB.Clear();
                                        contenidoSB.AppendLine("SELECT");
                                        contenidoSB.AppendLine(string.Format("       {0},", IDPresupuestoEjercido));
                                        contenidoSB.AppendLine("       '" + var_ContArticulo + "',");
                                        contenidoSB.AppendLine("       '" + var_ContNombreArticulo + "',");
                                        contenidoSB.AppendLine("       '" + var_ContProveedor + "',");
                                        contenidoSB.AppendLine("       '" + var_ContCantidad + "',");
                                        contenidoSB.AppendLine("       '" + var_ContCostoEstimado + "',");
                                        contenidoSB.AppendLine("       '" + var_ContCostoReal + "',");
                                        contenidoSB.AppendLine("       '" + var_ContTiempoUtilizado + "',");
                                        contenidoSB.AppendLine("       '" + var_ContTiempoEstimado + "',");
                                        contenidoSB.AppendLine("       '" + var_ContObservacionesCF + "',");
                                        contenidoSB.AppendLine("       '" + var_ContIDModificar + "',");
                                        // New rows get NULL for IDProyecto, CantidadSurtida,
                                        // PorcentajeImpuesto and Impuesto.
                                        contenidoSB.AppendLine("       NULL,");
                                        contenidoSB.AppendLine("       NULL,");
                                        contenidoSB.AppendLine("       NULL,");
                                        contenidoSB.AppendLine("       NULL");
                                        // The first row's SELECT is stored alone, and each later
                                        // one is prefixed with UNION ALL. Three rows therefore
                                        // give SELECT … UNION ALL SELECT … UNION ALL SELECT …,
                                        // inserted by a single statement.
                                        var_ContenidoINSERTDetalle += var_ContenidoINSERTDetalle != "" ? string.Format("UNION ALL\n{0}", contenidoSB) : contenidoSB.ToString();
                                    }

                                    // The column list ends with AppendLine, so the first SELECT
                                    // starts on its own line right after "Impuesto)".
                                    string var_QUERYInsert = string.Format("{0}{1}", querySB, var_ContenidoINSERTDetalle);
                                    // Overwrites the master UPDATE result. The returned value
                                    // reflects only the latest statement.
                                    resultado = objFunciones.setInsertQuery(var_QUERYInsert, conexionSQL);
                                }
                                #endregion
                                #region UPDATE DETALLE
                                if (renglonesUPDATE.Length > 0)
                                {
                                    // Each row gets its own UPDATE keyed by that row's
                                    // IDMovimiento. resultado keeps only the last row's outcome.
                                    foreach (DataRow renglon in renglonesUPDATE)
                                    {
                                        var_ContIDDetalle = DELETE_Comillas(renglon["IDMovimiento"].ToString());
                                        var_ContArticulo = DELETE_Comillas(renglon["Codigo"].ToString());
                                        var_ContNombreArticulo = DELETE_Comillas(renglon["Nombre"].ToString());
                                        var_ContProveedor = DELETE_Comillas(renglon["ID"].ToString());
                                        var_ContCantidad = DELETE_Comillas(renglon["Importe"].ToString());
                                        var_ContCostoEstimado = DELETE_Comillas(renglon["PrecioUnidad"].ToString());
                                        var_ContCostoReal = DELETE_Comillas(renglon["PrecioTotal"].ToString());
                                        var_ContTiempoUtilizado = DELETE_Comillas(renglon["Importe"].ToString());
                                        var_ContTiempoEstimado = DELETE_Comillas(renglon["Unidad"].ToString());
                                        var_ContObservacionesCF = DELETE_Comillas(renglon["Observaciones"].ToString());
                                        var_ContIDModificar = IDUsuario;
                                        // The shared builder is cleared on every iteration, so
                                        // each statement holds exactly one row.
                                        querySB.Clear();
                                        querySB.AppendLine("UPDATE Presupuesto_Ejercido_Movimientos");
                                        querySB.AppendLine("SET");
                                        querySB.AppendLine("       ArticuloClave = '" + var_ContArticulo + "',");
                                        querySB.AppendLine("       ArticuloNombre = '" + var_ContNombreArticulo + "',");
                                        querySB.AppendLine("       ArticuloID = '" + var_ContProveedor + "',");
                                        querySB.AppendLine("       Cantidad = '" + var_ContCantidad + "',");
                                        querySB.AppendLine("       PrecioUnitario = '" + var_ContCostoEstimado + "',");
                                        querySB.AppendLine("       SubTotal = '" + var_ContCostoReal + "',");
                                        querySB.AppendLine("       Unidad = '" + var_ContTiempoEstimado + "',");
                                        // ImporteTotal again takes Importe, the same value as
                                        // Cantidad. Updates leave IDPresupuestoEjercido and the
                                        // four NULL-initialised columns untouched.
                                        querySB.AppendLine("       ImporteTotal = '" + var_ContTiempoUtilizado + "',");
                                        querySB.AppendLine("       Observaciones = '" + var_ContObservacionesCF + "',");
                                        querySB.AppendLine("       PersonaClave = '" + var_ContIDModificar + "'");
                                        querySB.AppendLine("WHERE");
                                        querySB.AppendLine("       IDMovimiento = '" + var_ContIDDetalle + "'");
                                        resultado = objFunciones.setUpdateQuery(querySB.ToString(), conexionSQL);
                                    }
                                }
                                #endregion
                                MessageBox.Show("El presupuesto ejercido se actualizó correctamente.", "Hecho!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            #endregion

                            // Runs only when no exception was thrown inside the open-connection
                            // branch. It uses whichever objFuncionesConexionSQL the helper methods
                            // last assigned.
                            objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
                        }
                }
            }
            catch (System.Exception error)
            {
                // The method then returns whatever resultado held when the exception was thrown.
                MessageBox.Show("Error: " + error.Message, "Atención", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return resultado;
        }

        #endregion

        #region DELETE_Comillas

        /// <summary>
        /// Doubles every single quote so the text can sit inside a SQL string literal. For a'b'c:
        /// at x=1 a quote is inserted at position 1, giving a''b'c with aumento 1; at x=3 one is
        /// inserted at position 4, giving a''b''c. Empty text comes back empty, and null throws on
        /// Length.
        /// </summary>
        private string DELETE_Comillas(string texto)
        {
            string resultado = texto;
            int aumento = 0;
            for (int x = 0; x <= texto.Length - 1; x++)
            {
                if (texto[x].Equals('\''))
                {
                    // x indexes the unchanged input while resultado grows. Adding aumento shifts
                    // each insertion past the quotes already added.
                    resultado = resultado.Insert(x + aumento, "'");
                    aumento++;
                }
            }
            return resultado;
        }

        #endregion

        #region SELECT_FormatoFecha
        /// <summary>
        /// Metodo para obtener el Formato de la fecha para SQL o profit
        /// </summary>
        /// <returns>regresa un texto con el formato de las fechas</returns>
        private string SELECT_FormatoFecha()
        {
            // Returns an empty string when empresa is blank, when the connection is not open, when
            // the parameter holds anything other than 0, 1 or 2, or when an error occurs.
            string horaString = "";
            try
            {
                objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                objFunciones = new clsFunciones();
                querySB = new StringBuilder();
                string horas = "";
                querySB.Clear();

                // Opens no connection itself. It relies on the caller having already opened
                // conexionSQL.
                if (empresa.Trim().Length > 0)
                {
                    if (conexionSQL != null)
                        if (conexionSQL.State == ConnectionState.Open)
                        {
                            querySB.AppendLine("SELECT");
                            querySB.AppendLine("     vValorParam1FechaHora");
                            querySB.AppendLine("FROM");
                            querySB.AppendLine("     PAR_Parametros");
                            querySB.AppendLine("WHERE");
                            // The row '02' in PAR_Parametros selects which date order the database
                            // expects.
                            querySB.AppendLine("     IDParametro = '02'");
                            horas = objFunciones.getSelectQueryString(querySB.ToString(), conexionSQL);

                            // These are exact string comparisons: "0" gives year-month-day, "1"
                            // day-month-year, "2" month-day-year. Any other text, including padded
                            // values such as " 1", leaves the format empty.
                            if (horas == "0")
                                horaString = "yyyyMMdd";
                            if (horas == "1")
                                horaString = "ddMMyyyy";
                            if (horas == "2")
                                horaString = "MMddyyyy";
                        }
                }
            }
            catch (System.Exception error)
            {
                MessageBox.Show("Error: " + error.Message, "Atención", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return horaString;
        }
        #endregion

        #region SELECT_SegmentoContable
        /// <summary>
        /// Fetches the accounting segment of the department whose Nombre equals the combo's
        /// displayed text. Returns an empty string when empresa is blank, when the connection is
        /// not open, or on error.
        /// </summary>
        private string SELECT_SegmentoContable()
        {
            string resultado = "";
            try
            {
                // Replaces the shared helpers and querySB on every call, so the caller continues
                // with these new instances.
                objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                objFunciones = new clsFunciones();
                querySB = new StringBuilder();

                querySB.Clear();
                if (empresa.Trim().Length > 0)
                {
                    if (conexionSQL != null)
                        if (conexionSQL.State == ConnectionState.Open)
                        {
                            querySB.AppendLine("SELECT");
                            querySB.AppendLine("     SegmentoContable");
                            querySB.AppendLine("FROM");
                            querySB.AppendLine("     PAR_Departamentos");
                            querySB.AppendLine("WHERE");
                            // Matches on the display text rather than SelectedValue, with its
                            // quotes doubled so the literal stays well formed.
                            querySB.AppendLine("     Nombre = '" + DELETE_Comillas(cbDepartamento.Text) + "'");
                            resultado = objFunciones.getSelectQueryString(querySB.ToString(), conexionSQL);
                        }
                }
            }
            catch (System.Exception error)
            {
                // After the message the method returns the empty initial result.
                MessageBox.Show("Error: " + error.Message, "Atención", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return resultado;
        }
        #endregion

        #endregion
    }
}
