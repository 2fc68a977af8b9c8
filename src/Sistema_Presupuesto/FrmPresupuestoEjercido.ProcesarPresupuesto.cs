/*
 * Checks a department's budget for a year against what it has spent, shows the figures in a
 * message box and returns whether the request may proceed. PROCESS_Presupuesto opens a connection
 * for the form's company and sums the authorized amounts for the current month or the whole year,
 * depending on IDTipoPresupuesto. It then derives a monthly share of charges from
 * dtMovimientosPresupuestoEjercido for the configured classifications, adds the current month's
 * ledger spending and requisition count, and compares the total with the authorized amount.
 * VALIDATE_ProductoClasificacion reports movements that have no classification, and
 * Total_PresupuestoAutorizadoClasificacion sums authorized amounts for a list of classification
 * IDs. EscapeQuotes and ToQuotedList prepare values for embedding in SQL string literals.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Reporting.WinForms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace Sistema_Presupuesto
{
    public partial class FrmPresupuestoEjercido : Form
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a T-SQL '...' literal, so O'Neil
        /// becomes O''Neil. Null is returned as null.
        /// </summary>
        private static string EscapeQuotes(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Turns a comma-separated list into quoted, escaped SQL literals. Bare items and
        /// already-quoted items give the same result, so "A, 'B''C'" becomes 'A','B''C'. Null or
        /// empty input is returned unchanged.
        /// </summary>
        private static string ToQuotedList(string values)
        {
            if (string.IsNullOrEmpty(values))
            {
                return values;
            }
            string[] items = values.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i].Trim();
                // The length check keeps a lone quote from being stripped, since Substring(1, -1)
                // would throw. An item with surrounding quotes is unwrapped and its doubled quotes
                // undone, so the next line does not escape it twice.
                if (item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'"))
                {
                    item = item.Substring(1, item.Length - 2).Replace("''", "'");
                }
                items[i] = "'" + EscapeQuotes(item) + "'";
            }
            return string.Join(",", items);
        }

        /// <summary>
        /// Returns true when spending fits the budget, and false when it exceeds the budget or the
        /// family routine returns false. If the company is empty, the connection is not open, or an
        /// exception occurs, the method returns whatever flag held, which starts as true.
        /// </summary>
        private bool PROCESS_Presupuesto(string year, string IDDepartamento)
        {
            bool flag = true;
            StringBuilder querySB = new StringBuilder();
            double ejercido = 0, ejercido_mensual = 0, autorizado = 0;
            string clasificacionProducto = "", clasificacionDescripcion = "", descripcion = "";
            // In monthly mode msg stays Msg_068. Annual mode replaces it with Msg_049, and
            // noDisponible becomes Msg_070 only when the available amount goes negative.
            string msg = @Msgs.Msg_068;
            string noDisponible = @Msgs.Msg_069;
            DataTable dtCfgProductos = new DataTable();
            DataTable dtRows = new DataTable();
            DataTable dtCargos = new DataTable();;
            objFuncionesConexionSQL = new clsFuncionesConexionSQL();
            objFunciones = new clsFunciones();
            conexionSQL = new SqlConnection();

            try
            {
                if (this.empresa.Trim().Length > 0)
                {
                    conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(this.empresa);
                    if (conexionSQL != null && conexionSQL.State == ConnectionState.Open)
                    {
                        querySB.AppendLine("SELECT ID");
                        querySB.AppendLine("FROM MRP_ClasificacionProducto WITH (NOLOCK) ");
                        querySB.AppendLine("WHERE Estado = 1 AND");
                        querySB.AppendLine("AñoEjercicio ='" + EscapeQuotes(year) + "' AND");
                        querySB.AppendLine("Departmentid ='" + EscapeQuotes(IDDepartamento) + "'");
                        // Looks for active classification configuration for this year and
                        // department. A result above zero takes the detailed path. Otherwise only
                        // the Msg_074 notice is shown and flag stays true.
                        int hasClasificacionProducto = objFunciones.getSelectQueryInt(querySB.ToString(), conexionSQL);
                        if (hasClasificacionProducto > 0)
                        {
                            querySB.Clear();
                            // Each result row has the description in column 0 and the January to
                            // December sums in columns 1 to 12. The monthly branch relies on this
                            // layout to index months directly.
                            querySB.AppendLine("SELECT  clasificacion_producto.descripcion, ");
                            querySB.AppendLine("sum(Enero) AS Enero, sum(Febrero) AS Febrero, sum(Marzo) AS Marzo, sum(Abril) AS Abril, sum(Mayo) AS Mayo, sum(junio) AS Junio , ");
                            querySB.AppendLine("sum(Julio) AS Julio, sum(Agosto) AS Agosto, sum(Septiembre) AS Septiembre, sum(Octubre) AS Octubre, sum(Noviembre) AS Noviembre, ");
                            querySB.AppendLine("sum(Diciembre) AS Diciembre ");
                            querySB.AppendLine("FROM presupuesto WITH (NOLOCK) INNER JOIN ");
                            querySB.AppendLine("clasificacion_producto WITH (NOLOCK) ON presupuesto.id_clasificacion_producto = clasificacion_producto.id_clasificacion_producto ");
                            querySB.AppendLine("WHERE (presupuesto.Año = '" + EscapeQuotes(year) + "') ");
                            querySB.AppendLine("AND (presupuesto.ID_Departamento = '" + EscapeQuotes(IDDepartamento) + "') ");
                            querySB.AppendLine("AND presupuesto.Estado=1 ");
                            querySB.AppendLine("GROUP BY clasificacion_producto.descripcion");
                            dtRows = objFunciones.getSelectQueryBusquedaGrid(querySB.ToString(), conexionSQL);
                            // A null result hands the whole check to PROCESS_PresupuestoFamilia,
                            // on the same open connection.
                            if (dtRows != null)
                            {
                                //ARMAR PP PONIENDO LA SUMA DE AUTORIZADO MAS LO EJERCIDO POR MES
                                if (IDTipoPresupuesto == 0) //mensual
                                {
                                    // Uses today's month, not the form's date picker. Because
                                    // column 0 is the description, month 3 reads column 3, which
                                    // is "Marzo".
                                    int month = int.Parse(DateTime.Today.Month.ToString());
                                    // A NULL monthly sum turns into an empty string, which
                                    // double.Parse rejects. The resulting exception ends up in the
                                    // catch block at the end.
                                    foreach (DataRow rowAutorizado in dtRows.Rows) autorizado += double.Parse(rowAutorizado[month].ToString());
                                    clasificacionProducto = "ID_" + DateTime.Today.Month.ToString();
                                    descripcion = "--> " + DateTime.Today.Month.ToString();
                                }
                                else //anual
                                {
                                    msg = Msgs.Msg_049;

                                    // Starts at column 1 to skip the description, so every
                                    // classification row adds all twelve monthly sums.
                                    foreach (DataRow rowAutorizado in dtRows.Rows) for (int i = 1; i < dtRows.Columns.Count; i++)
                                    {
                                        autorizado = autorizado + double.Parse(rowAutorizado[i].ToString());
                                    }
                                }

                                //PP PEDIDOS DEPTO CON PRODUCTOS DE ESTE ME OBTIENE LOS CARGOS A PRESUPUESTO (EN VALORES $)
                                foreach (DataRow row in dtMovimientosPresupuestoEjercido.Rows)
                                {
                                    // Builds a quoted, escaped list from column 4 of each
                                    // movement, for example 'X','Y'. The IN clause of the next
                                    // query uses it.
                                    clasificacionDescripcion += clasificacionDescripcion != "" ? string.Format(",'{0}'", EscapeQuotes(row[4].ToString())) : string.Format("'{0}'", EscapeQuotes(row[4].ToString()));
                                }
                                querySB.Clear();
                                querySB.AppendLine("SELECT mrp_clasificacion_producto.id,mrp_clasificacion_producto.descripcion");
                                querySB.AppendLine("FROM mrp_clasificacion_producto WITH (NOLOCK) ");
                                querySB.AppendLine("WHERE mrp_clasificacion_producto.empresa= db_name()");
                                // The configuration lookup filters on the fixed departmentid '20',
                                // not on the IDDepartamento parameter.
                                querySB.AppendLine("AND mrp_clasificacion_producto.departmentid ='20' ");
                                querySB.AppendLine("AND mrp_clasificacion_producto.estado=1");
                                querySB.AppendLine("AND mrp_clasificacion_producto.descripcion in (" + clasificacionDescripcion + ")");
                                querySB.AppendLine("ORDER BY mrp_clasificacion_producto.descripcion");

                                dtCfgProductos = objFunciones.getSelectQueryBusquedaGrid(querySB.ToString(), conexionSQL);

                                querySB.Clear();
                                // The charges query is assembled from stored fragments. The first
                                // attempt keeps only rows whose ordkz ends in CL.
                                querySB.AppendLine(@Query.Qry_013);
                                querySB.AppendLine(@Query.Qry_005);
                                querySB.AppendLine(@Query.Qry_014);
                                querySB.AppendLine("AND ordkz LIKE '%CL'"); //CLASIFICACION
                                dtCargos = objFunciones.getSelectQueryBusquedaGrid(querySB.ToString(), conexionSQL);

                                // When the CL filter finds nothing, the query is rebuilt with the
                                // Qry_018 fragment in place of that filter.
                                if (dtCargos == null || dtCargos.Rows.Count == 0)
                                {
                                    querySB.Clear();
                                    querySB.AppendLine(@Query.Qry_013);
                                    querySB.AppendLine(@Query.Qry_005);
                                    querySB.AppendLine(@Query.Qry_014);
                                    querySB.AppendLine(@Query.Qry_018); //PEDIDOS
                                    dtCargos = objFunciones.getSelectQueryBusquedaGrid(querySB.ToString(), conexionSQL);
                                }

                                //llenar los array: dtCfgProductos y dtCargos
                                //para luego hacer los div entre cargos/divisor
                                if (dtCargos != null && dtCargos.Rows.Count > 0)
                                {
                                   
                                    int cantidad = 0, divisor = 0;
                                    double cargo = 0;
                                    bool flag_pasada = false;
                                    string filtro = ""; 
                                    // For each configured classification, every charge row with
                                    // the same description adds Cantidad times the movement's
                                    // Importe to ejercido. The divisor is the ID of the last
                                    // matching row. For example, with Importe 100, quantities 3
                                    // and 2 and a last ID of 4, ejercido is 500 and 125 is added
                                    // to ejercido_mensual.
                                    foreach (DataRow row in dtCfgProductos.Rows)
                                    {
                                        DataRow[] rows = dtCargos.Select(string.Format("ClasificacionDescripcion = '{0}'", EscapeQuotes(row["descripcion"].ToString())));
                                        if (rows.Length > 0)
                                        {
                                            foreach (DataRow row2 in rows)
                                            {
                                                divisor = System.Convert.ToInt32(row2["ID"]);
                                                filtro = row["descripcion"].ToString();
                                                // flag_pasada makes the Importe lookup run only once
                                                // per classification, on its first matching charge
                                                // row. If several movements match, the last one's
                                                // Importe is used.
                                                if (!flag_pasada)
                                                {
                                                    foreach (DataRow dr in dtMovimientosPresupuestoEjercido.Rows)
                                                    {
                                                        // Equals compares the boxed cell value, so it
                                                        // matches only when Codigo holds a string equal to
                                                        // the description.
                                                        if (dr["Codigo"].Equals(filtro))
                                                        {
                                                            cargo = System.Convert.ToDouble(dr["Importe"]);
                                                        }
                                                    }
                                                    flag_pasada = true;
                                                }
                                                
                                                ejercido += System.Convert.ToDouble(row2["Cantidad"]) * cargo;
                                            }
                                        }
                                        // Skips classifications with no charge or no divisor,
                                        // which also avoids dividing by zero.
                                        if (ejercido > 0 && divisor > 0)
                                        {
                                            ejercido_mensual += (ejercido / divisor);
                                        }
                                        // Resets the per-classification accumulators so that
                                        // values do not carry into the next description.
                                        filtro = "";                                        
                                        cargo = 0;
                                        ejercido = 0;
                                        divisor = 0;
                                        flag_pasada = false;
                                    }
                                }
                
                                #region ejercido actual
                                
                         
                                querySB.Clear();
                                // Negates the ledger amounts for the current calendar month, but
                                // filters on the year parameter. The department must be the suffix
                                // of either account field, and values matching the Msg_073 pattern
                                // are excluded.
                                querySB.AppendLine("SELECT SUM(hsl0tc * -1) AS Ejercido_Actual FROM ACDOCA WITH (NOLOCK)");  
                                querySB.AppendLine("WHERE month(fecha)= month(GETDATE()) AND Accou = 61 AND");
                                querySB.AppendLine("((rlactnr like '%" + EscapeQuotes(IDDepartamento) +"' and rlactnr not like '"+ Msgs.Msg_073 + "') or (rlcostctr like  '%" + EscapeQuotes(IDDepartamento) + "' and rlcostctr not like '"+ Msgs.Msg_073 + "')) and");
                                querySB.AppendLine("year(Fecha) = '"+ EscapeQuotes(year) + "'");
                                // Overwrites ejercido with the ledger total, which replaces the
                                // per-classification scratch value used above.
                                ejercido = objFunciones.getSelectQueryDouble(querySB.ToString(), conexionSQL);
                                #endregion


                                #region REQ
                                querySB.Clear();
                                // Counts this department's orders authorized in the current month
                                // of the given year. The count is added as-is into the spent
                                // totals below.
                                querySB.AppendLine("SELECT count(a.ID) REQ_actual ");
                                querySB.AppendLine("FROM EnciPedidos a ");
                                querySB.AppendLine("INNER JOIN Proveedores b ON(a.cveusuario = b.ProvClave) ");
                                querySB.AppendLine("WHERE a.cveDepartamento = '" + EscapeQuotes(IDDepartamento) + "'");
                                querySB.AppendLine("AND Year(a.FecAuto) = '" + EscapeQuotes(year) +"'");
                                querySB.AppendLine("AND Month(a.FecAuto) = MONTH(getdate())");

                                double ejercido_req = objFunciones.getSelectQueryDouble(querySB.ToString(), conexionSQL);
                                #endregion

                                double totalEjercido = 0;  
                                // totalEjercido leaves out ejercido_mensual, which the message
                                // shows on its own line.
                                totalEjercido = totalEjercido + ejercido + ejercido_req;

                                // For example, 10000 authorized minus 3000 from the ledger, minus
                                // 2 requisitions, minus 1250 in monthly charges leaves 5748.
                                double disponible = autorizado - ejercido - ejercido_req - ejercido_mensual;

                                if (disponible < 0)
                                {
                                    noDisponible = Msgs.Msg_070;
                                }

                                string message = Msgs.Msg_014 + " " + msg + " " +
                                    Msgs.Msg_020 + " = " + autorizado.ToString("#,##0.00") + "\n" +
                                    Msgs.Msg_035 + " = " + totalEjercido.ToString("#,##0.00") + "\n" +
                                    Msgs.Msg_071 + " = " + ejercido_mensual.ToString("#,##0.00") + "\n" +
                                    Msgs.Msg_036 + " " + noDisponible + "\n" +
                                    disponible.ToString("#,##0.00") + "\n";

                                // ejercido_mensual is reused as the grand total of spending.
                                // Exceeding the authorized amount is the same condition as
                                // disponible being below zero, and in that case the method returns
                                // false.
                                ejercido_mensual = ejercido_mensual + ejercido + ejercido_req;
                                if (ejercido_mensual > autorizado)
                                {
                                    MessageBox.Show(Msgs.Msg_072 + message, Msgs.Msg_009, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    flag = false;
                                }
                                else
                                {
                                    MessageBox.Show(Msgs.Msg_067 + message, Msgs.Msg_009, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                            else
                            {
                                flag = PROCESS_PresupuestoFamilia(year, IDDepartamento, conexionSQL);
                            }
                        }
                        else
                        {
                            MessageBox.Show(@Msgs.Msg_074, Msgs.Msg_009, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        // Closes the connection after either branch of the configuration check.
                        // When empresa is empty or the connection is not open, this line is not
                        // reached.
                        this.objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
                    }
                }
            }
            catch (Exception ex)
            {
                // Shows the exception text and falls through to return the current flag.
                MessageBox.Show(@Msgs.Msg_008 + ex.Message, Msgs.Msg_013, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            return flag;
        }

        /// <summary>
        /// Returns true when at least one movement has a null ClasificacionProducto, so true here
        /// means a problem was found. Those movements' descriptions are joined into the message,
        /// which uses singular wording for one movement and plural wording for several.
        /// </summary>
        private Boolean VALIDATE_ProductoClasificacion()
        {
            bool flag = false;
            var NO_PRODUCTOS_CFG = "";
            DataRow[] rows = null;
            try
            {
                if (dtMovimientosPresupuestoEjercido != null && dtMovimientosPresupuestoEjercido.Rows.Count > 0)
                {
                    rows = dtMovimientosPresupuestoEjercido.Select("ClasificacionProducto IS NULL");
                    if (rows.Length > 0)
                    {
                        flag = true;
                        foreach (DataRow row in rows)
                        {
                            NO_PRODUCTOS_CFG += NO_PRODUCTOS_CFG != "" ? string.Format(", {0}", row["Descripcion"]) : string.Format("{0}", row["Descripcion"]);
                        }
                    }
                }

                // rows is still null when the movements table is null or empty, so no message is
                // shown and false is returned.
                if (rows != null && rows.Length==1)
                {
                    MessageBox.Show(Msgs.Msg_019 + NO_PRODUCTOS_CFG + Msgs.Msg_022,
                                   Msgs.Msg_053,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                }
                if (rows != null && rows.Length > 1)
                {
                    MessageBox.Show(Msgs.Msg_027 + NO_PRODUCTOS_CFG + Msgs.Msg_028,
                                    Msgs.Msg_053,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(@Msgs.Msg_008 + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return flag;            
        }

        /// <summary>
        /// Sums the authorized amounts of the given MRP classification IDs for a year and
        /// department. The query uses the class fields querySB, conexionSQL and objFunciones, which
        /// must already be set, because this method does not create them. It replaces dtPresupuesto
        /// with the query result.
        /// </summary>
        private double Total_PresupuestoAutorizadoClasificacion(string year, string IDsClasificacionProducto, 
                                                               string IDDepartamento)
        {
            double result = 0;
            this.dtPresupuesto = new DataTable();
            try
            {
                querySB.Clear();
                querySB.AppendLine("SELECT Enero, Febrero, Marzo, Abril, Mayo, Junio, ");
                querySB.AppendLine("Julio, Agosto, Septiembre, Octubre, Noviembre, Diciembre ");
                querySB.AppendLine("FROM presupuesto WITH (NOLOCK)  ");
                querySB.AppendLine("INNER JOIN clasificacion_producto ON presupuesto.id_clasificacion_producto = clasificacion_producto.id_clasificacion_producto ");
                querySB.AppendLine("WHERE presupuesto.Estado=1 ");
                querySB.AppendLine("AND presupuesto.Año = '" + EscapeQuotes(year) + "' ");
                // ToQuotedList accepts the IDs either bare or already quoted.
                querySB.AppendLine("AND clasificacion_producto.ID_MRP in("+ ToQuotedList(IDsClasificacionProducto) + ") ");
                querySB.AppendLine("AND ID_Departamento = '" + EscapeQuotes(IDDepartamento) + "' ");
                // Only rows whose Mes equals the Msg_041 text are included.
                querySB.AppendLine("AND Mes ='" + Msgs.Msg_041 + "' ");
                querySB.AppendLine("ORDER BY clasificacion_producto.ID_MRP ");
                dtPresupuesto = objFunciones.getSelectQueryBusquedaGrid(querySB.ToString(), conexionSQL);
                if (dtPresupuesto != null && dtPresupuesto.Rows.Count > 0)
                {
                    foreach (DataRow row in dtPresupuesto.Rows)
                    {
                        if (IDTipoPresupuesto == 0)
                        {//based on selected month
                            // Here column 0 is January, because no description column is selected.
                            // The month taken from dtpFecha is therefore reduced by one, so March
                            // reads column 2.
                            result = result + double.Parse(row[int.Parse(dtpFecha.Value.Month.ToString()) - 1].ToString());
                        }
                        else
                        {//annual
                            // Annual mode adds all twelve month columns of every matching row.
                            for (int i = 0; i < dtPresupuesto.Columns.Count; i++)
                            {
                                result = result + double.Parse(row[i].ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On error the sum accumulated before the exception is still returned.
                MessageBox.Show(@Msgs.Msg_008 + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return result;
        }
    }
}
