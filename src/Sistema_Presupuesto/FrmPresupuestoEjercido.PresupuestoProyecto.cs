/*
 * Checks whether the pending movements of the selected classification fit within the project's
 * budgeted amount, and reads authorization-signature data for the budget-spent form. Each query
 * method replaces the shared helper, connection and querySB fields, opens an accounting connection
 * for the current empresa, builds and runs its SQL, and closes the connection. When empresa is
 * blank or the connection is not open, the queries are skipped and the method returns its starting
 * value. Exceptions are caught and shown in a message box, so the caller gets the value held at
 * that moment. EscapeFilterValue and EscapeLikeValue quote text placed inside the DataTable.Select
 * filters used by the classification check.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Sistema_Presupuesto
{
    public partial class FrmPresupuestoEjercido : Form
    {
        /// <summary>
        /// Returns false only after showing the overrun message, when the pending amount plus the
        /// amount already spent exceeds the budgeted amount. It returns true in every other case,
        /// including a blank empresa, a closed connection, no matching movements, no hierarchy rows
        /// or a caught exception.
        /// </summary>
        private bool PROCESS_PresupuestoProyectoClasificacion()
        {
            bool f_valida = true;

            try
            {
                // Shared fields are replaced on every call, so no method reuses helpers, a
                // connection or builder text left by another method.
                objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                objFunciones = new clsFunciones();

                conexionSQL = new SqlConnection();
                querySB = new StringBuilder();

                DataTable dtgeneral = new DataTable();
                DataTable dtjerarquias = new DataTable();
                DataTable dtMovimientos = new DataTable();
                string alias_cuenta = "";
                string descripcion = "";
                double monto_presupuestado = 0;
                string cuentas = "";
                int idclasificacion = 0;
                string codigo_clasificacion = "";
                bool b_validar_presupuesto_estimado = false;
                double monto_estimado = 0;
                // monto_por_clasificacion and its partners monto_estimado, idclasificacion and the
                // flag are per-account accumulators reset after each account.
                // monto_presupuestado_clasificacion adds up across all accounts.
                double monto_por_clasificacion = 0;
                double monto_presupuestado_clasificacion = 0;
                // Starts as authorized and switches to the apartado status only when the remaining
                // amount comes out negative.
                string nuevo_estatus_presupuesto_ejercido = clsLibreria.CONSTANT_AUTORIZADO();
                string clasificacion = "";

                querySB.Clear();

                if (empresa.Trim().Length > 0)
                {
                    conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                    if (conexionSQL != null && conexionSQL.State == ConnectionState.Open)
                    {
                        querySB.AppendLine("SELECT pdr.Alias, d.Descripcion");
                        querySB.AppendLine(" FROM Presupuesto_Proyecto_Clasificacion AS pdr");
                        querySB.AppendLine(" INNER JOIN Clasificacion_Grupo as d on d.IDClasificacion=pdr.IDClasificacion");
                        // Only the first row's Alias and Descripcion are kept; they are used only
                        // in the message text.
                        querySB.AppendLine(" WHERE pdr.IDClasificacion = " + IDClasificacionSeleccionada);

                        dtgeneral = objFunciones.getSelectQueryBusquedaGrid(querySB.ToString(), conexionSQL);

                        if (dtgeneral != null && dtgeneral.Rows.Count > 0)
                        {
                            alias_cuenta = dtgeneral.Rows[0]["Alias"].ToString();
                            descripcion = dtgeneral.Rows[0]["Descripcion"].ToString();

                            querySB.Clear();

                            querySB.AppendLine("SELECT MAX(ep.Monto) AS MontoPresupuestado");
                            querySB.AppendLine(" FROM Presupuesto e");
                            querySB.AppendLine(" INNER JOIN Evolucion_Presupuesto ep on ep.IDPresupuesto=e.IDPresupuesto");
                            querySB.AppendLine(" WHERE e.Presupuesto_Tipo=1 AND e.Presupuesto_ORG=0 AND e.IDProyecto = " + IDProyecto + " AND ep.IDClasificacion=" + IDClasificacionSeleccionada);

                            dtgeneral = objFunciones.getSelectQueryBusquedaGrid(querySB.ToString(), conexionSQL);

                            if (dtgeneral != null && dtgeneral.Rows.Count > 0)
                            {
                                monto_presupuestado = dtgeneral.Rows[0]["MontoPresupuestado"] != DBNull.Value ? Convert.ToDouble(dtgeneral.Rows[0]["MontoPresupuestado"]) : 0;
                            }
                        }

                        // Runs even when the header query found nothing, so alias and descripcion
                        // can stay empty and monto_presupuestado can stay 0.
                        DataRow[] drMovimientos = dtMovimientosPresupuestoEjercido.Select("IDClasificacion = " + IDClasificacionSeleccionada);

                        if (drMovimientos.Length > 0)
                        {
                            foreach (DataRow _dr in drMovimientos)
                            {
                                // Builds a quoted list with its closing quote left off, doubling
                                // any apostrophes. For example, accounts A1 and B'2 give
                                // 'A1','B''2, and the IN clauses below append the final "')".
                                // Duplicate accounts are repeated in the list.
                                cuentas += (cuentas != "" ? "','" + _dr["Cuenta"].ToString().Replace("'", "''") : "'" + _dr["Cuenta"].ToString().Replace("'", "''"));
                            }

                            if (cuentas.Length > 0)
                            {
                                querySB.Clear();

                                querySB.AppendLine("SELECT f.Cuenta, f.Descripcion FROM Cuenta f WHERE f.Cuenta_Cancelada=0 AND f.Cuenta_Grupo=0 AND f.Cuenta_Sistema="+ clsLibreria.CONSTANT_SISTEMA_CONSTRUCCION() + " AND f.Cuenta IN (" + cuentas + "')");

                                dtMovimientos = objFunciones.getSelectQueryBusquedaGrid(querySB.ToString(), conexionSQL);
                                querySB.Clear();
                                // Finds group accounts whose Cuenta_Registrada is one of the
                                // listed accounts, provided that registered account is itself a
                                // group account.
                                querySB.AppendLine("SELECT h.Cuenta, h.Cuenta_Registrada AS Jerarquia FROM Cuenta h");
                                querySB.AppendLine(" INNER JOIN Cuenta g ON g.Cuenta=h.Cuenta_Registrada AND g.Cuenta_Grupo=1");
                                querySB.AppendLine(" WHERE h.Cuenta_Cancelada=0 AND h.Cuenta_Grupo=1 AND h.Cuenta_Registrada IN (" + cuentas + "')");

                                dtjerarquias = objFunciones.getSelectQueryBusquedaGrid(querySB.ToString(), conexionSQL);

                                if (dtjerarquias != null && dtjerarquias.Rows.Count > 0)
                                {
                                    // dtjerarquias is overwritten here, so the matching loop below
                                    // runs against the result of this second query, not the
                                    // hierarchy rows.
                                    querySB.Clear();
                                    querySB.AppendLine("SELECT IDClasificacion, Codigo FROM Clasificacion_Grupo WHERE Clasificacion_Cancelada = 0 AND Clasificacion_Grupo = 0 AND GetNroDigitos(Codigo) = " + clsLibreria.CONSTANT_DIGITOS_CODIGO_MOVIMIENTOS());
                                    querySB.AppendLine(" AND f.Cuenta IN (" + cuentas + "')");
                                    querySB.AppendLine(" and tipo=0");

                                    dtjerarquias = objFunciones.getSelectQueryBusquedaGrid(querySB.ToString(), conexionSQL);
                                }


                                if (dtjerarquias != null && dtjerarquias.Rows.Count > 0)
                                {
                                    foreach (DataRow _dr1 in dtMovimientos.Rows)
                                    {
                                        // EscapeFilterValue doubles apostrophes, so an account
                                        // code that contains one still forms a valid quoted
                                        // literal in the Select expression.
                                        DataRow[] drCodigo_Jerarquia = dtjerarquias.Select("Cuenta = '" + EscapeFilterValue(_dr1["Cuenta"].ToString()) + "'");

                                        if (drCodigo_Jerarquia.Length > 0)
                                        {
                                            foreach (DataRow _dr2 in drCodigo_Jerarquia)
                                            {
                                                idclasificacion = Convert.ToInt32(_dr2["IDClasificacion"]);
                                                codigo_clasificacion = _dr1["CodigoRegistro"].ToString();

                                                // The prefix search runs for each matching row until
                                                // one search finds movements. After that, the flag
                                                // stops later rows of the same account from adding
                                                // again. Example: Cantidad values 2 and 3 give
                                                // monto_estimado 5, and a CostoUnitario of 10 then
                                                // adds 50. With no prefix match, every row adds
                                                // CostoUnitario × 0.
                                                if (!b_validar_presupuesto_estimado)
                                                {
                                                    // EscapeLikeValue brackets *, %, [ and ] so they
                                                    // match literally, and the appended % turns the
                                                    // filter into a starts-with match on CodigoRegistro.
                                                    DataRow[] drMovimientosPresupuestoEstimado = dtMovimientosPresupuestoEjercido.Select("CodigoRegistro LIKE '" + EscapeLikeValue(codigo_clasificacion) + "%'");

                                                    if (drMovimientosPresupuestoEstimado.Length > 0)
                                                    {
                                                        foreach (DataRow drCantidad in drMovimientosPresupuestoEstimado)
                                                        {
                                                            monto_estimado += Convert.ToDouble(drCantidad["Cantidad"]);
                                                        }

                                                        b_validar_presupuesto_estimado = true;
                                                    }

                                                    monto_por_clasificacion += Convert.ToDouble(_dr2["CostoUnitario"]) * monto_estimado;
                                                }
                                            }

                                            // The idclasificacion > 0 test keeps the divisor
                                            // nonzero; an account with no positive amount adds
                                            // nothing.
                                            if (monto_por_clasificacion > 0 && idclasificacion > 0)
                                            {
                                                monto_presupuestado_clasificacion += monto_por_clasificacion / idclasificacion;
                                            }

                                            // Resets the per-account values; without this, a flag
                                            // left true would stop every later account from adding
                                            // its amount.
                                            codigo_clasificacion = "";
                                            monto_estimado = 0;
                                            monto_por_clasificacion = 0;
                                            idclasificacion = 0;
                                            b_validar_presupuesto_estimado = false;
                                        }
                                    }

                                    double monto_ejercido = 0;
                                    double monto_disponible = 0;

                                    querySB.Clear();
                                    // Totals the amounts already recorded for this project and
                                    // classification, skipping cancelled headers and headers whose
                                    // status equals the rejected constant.
                                    querySB.AppendLine("SELECT SUM(se.Monto) AS MontoEjercido");
                                    querySB.AppendLine(" FROM Presupuesto_Ejercido_Clasificacion AS se");
                                    querySB.AppendLine(" INNER JOIN Presupuesto_Ejercido at on at.IDPresupuesto_Ejercido=se.IDPresupuesto_Ejercido");
                                    querySB.AppendLine(" WHERE se.IDProyecto=" + IDProyecto);
                                    querySB.AppendLine(" AND at.Cancelado=0 ");
                                    querySB.AppendLine(" AND at.Status<>" + clsLibreria.CONSTANT_STATUS_RECHAZADO());
                                    querySB.AppendLine(" AND se.IDClasificacion=" + IDClasificacionSeleccionada);

                                    monto_ejercido = objFunciones.getSelectQueryDouble(querySB.ToString(), conexionSQL);

                                    // Example: budgeted 1000, already spent 600 and pending 500
                                    // give 1000 − 600 − 500 = −100, so the status becomes
                                    // apartado.
                                    monto_disponible = (monto_presupuestado - monto_ejercido) - monto_presupuestado_clasificacion;

                                    if(monto_disponible < 0)
                                    {
                                        nuevo_estatus_presupuesto_ejercido = clsLibreria.CONSTANT_APARTADO();
                                    }

                                    clasificacion = "Concepto ID " + lblCodigoProyecto.Text + " con Alias " + alias_cuenta + "\n" +
                                        "Descripcion: " + descripcion + "\n" +
                                        "Monto Presupuestado " + monto_presupuestado.ToString(clsLibreria.Formato_Moneda()) + "\nMonto Ejercido: " + monto_ejercido.ToString(clsLibreria.Formato_Moneda()) + "\nMonto Por Ejercer: " + monto_presupuestado_clasificacion.ToString(clsLibreria.Formato_Moneda())+ "\n"+
                                        "El presupuesto se quedará " + nuevo_estatus_presupuesto_ejercido + " y el remanente será= " + monto_disponible.ToString(clsLibreria.Formato_Moneda());

                                    // After this addition, the test is the same as
                                    // monto_disponible < 0, apart from floating-point rounding. In
                                    // the example above, 500 + 600 = 1100 > 1000, so the message
                                    // is shown and false is returned.
                                    monto_presupuestado_clasificacion += monto_ejercido;

                                    if (monto_presupuestado_clasificacion > monto_presupuestado)
                                    {
                                        MessageBox.Show("El monto presupuestado se excede a el monto asignada: " + clasificacion, clsLibreria.vDialogTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        f_valida = false;
                                    }
                                }
                            }
                        }

                        objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the queries or conversions ends up here. f_valida keeps its
                // value, which is still true unless the overrun branch already set it.
                MessageBox.Show(clsLibreria.vMENSAJE_Error_al_intentar() + ex.Message, clsLibreria.CONSTANT_INFORMACION(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return f_valida;
        }

        /// <summary>
        /// Doubles apostrophes for a value placed inside a quoted string in a DataTable filter; for
        /// example, A'1 becomes A''1. A null argument throws, but the callers pass ToString
        /// results.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Escapes a value for a DataTable LIKE pattern: wildcard and bracket characters are
        /// wrapped in brackets, and apostrophes are doubled. Example: 10%*a'b becomes 10[%][*]a''b.
        /// The builder is sized to the input length as a starting capacity.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                {
                    sb.Append('[').Append(c).Append(']');
                }
                else if (c == '\'')
                {
                    sb.Append("''");
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns the IDUsuario_Firma from the first row configured for the budget-spent form ID.
        /// It returns 0 when there are no rows, no connection or an error, and shows the warning
        /// only when a row exists and holds 0.
        /// </summary>
        private int SELECT_FirmasAutorizacion()
        {
            int f_id_usuario_autoriza = 0;

            try
            {
                objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                objFunciones = new clsFunciones();

                conexionSQL = new SqlConnection();
                DataTable dtgeneral = new DataTable();
                querySB = new StringBuilder();

                querySB.Clear();

                if (empresa.Trim().Length > 0)
                {
                    conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                    if (conexionSQL != null && conexionSQL.State == ConnectionState.Open)
                    {
                        querySB.AppendLine("");
                        querySB.AppendLine("SELECT ISNULL(s.IDUsuario_Firma, 0) AS IDUsuario_Firma");
                        querySB.AppendLine(" FROM SYS_Firmas_Enviadas_Autorizar AS s");
                        querySB.AppendLine(" WHERE s.IDFormulario = " + clsLibreria.CONSTANT_ID_Presupuesto_Ejercido());

                        dtgeneral = objFunciones.getSelectQueryBusquedaGrid(querySB.ToString(), conexionSQL);

                        if (dtgeneral != null && dtgeneral.Rows.Count > 0)
                        {
                            // Only the first row is read. The value is converted from its text
                            // form, so a non-numeric value throws and is reported by the catch
                            // block.
                            f_id_usuario_autoriza = Convert.ToInt32(dtgeneral.Rows[0][0].ToString());

                            if(f_id_usuario_autoriza == 0)
                            {
                                MessageBox.Show("Tiene que contar con firmas de autorizacion para poder autorizar el movimiento. Debe de configurarse en el menú Firmas de Autorizacion", clsLibreria.vDialogTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }

                        objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(clsLibreria.vMENSAJE_Error_al_intentar() + ex.Message, clsLibreria.CONSTANT_INFORMACION(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return f_id_usuario_autoriza;
        }

        /// <summary>
        /// Reads the Autorizar_Firmas value of the current IDPresupuestoEjercido as text, using the
        /// same open–query–close pattern as the other methods.
        /// </summary>
        private bool VALIDATE_AutorizacionFirmas()
        {
            bool f_valida = true;

            try
            {
                objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                objFunciones = new clsFunciones();

                conexionSQL = new SqlConnection();
                querySB = new StringBuilder();

                string estatus_firma = "";

                querySB.Clear();

                if (empresa.Trim().Length > 0)
                {
                    conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                    if (conexionSQL != null && conexionSQL.State == ConnectionState.Open)
                    {
                        querySB.AppendLine("");
                        // ISNULL returns 0 when the column is null; when no row matches
                        // IDPresupuestoEjercido, the result depends on getSelectQueryString.
                        querySB.AppendLine("SELECT ISNULL(s.Autorizar_Firmas, 0) AS Autorizar_Firmas");
                        querySB.AppendLine(" FROM Presupuesto_Ejercido AS s");
                        querySB.AppendLine(" WHERE s.IDPresupuesto_Ejercido = " + IDPresupuestoEjercido);

                        estatus_firma = objFunciones.getSelectQueryString(querySB.ToString(), conexionSQL);

                        objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
                    }
                }
            }
            catch (Exception ex)
            {
                // As in the other methods, the exception is shown to the user and the method still
                // returns its local result.
                MessageBox.Show(clsLibreria.vMENSAJE_Error_al_intentar() + ex.Message, clsLibreria.CONSTANT_INFORMACION(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return f_valida;
        }
    }
}
