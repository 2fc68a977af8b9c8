/*
 * Checks whether a budget-execution movement fits within the authorized budget of the current
 * product classification, for one department and year. PROCESS_PresupuestoFamilia drives the
 * check: it builds quoted product lists from the in-memory movement rows, gets the authorized
 * amount, and calls the three Total_ methods to sum authorized purchase orders, previously saved
 * movements and the current rows. The Total_ queries share the querySB builder and fill the
 * dtFamiliaOrdenCompra and dtImportesMPE fields. The two Validar methods later read those tables
 * to update the PRESUPUESTOACTUAL column of dtPresupuesto, so the queries must run first.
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
        /// Sums active purchase orders for the classification held in the clasificacion field,
        /// grouped per product, and keeps the per-product rows in dtFamiliaOrdenCompra for
        /// ValidarPresupuestoAutorizadosFamilia.
        /// </summary>
        double Total_OrdenCompraAutorizadasClasificacion(string IDDepartamento, string year, string mensual, string IDsProductos)
        {
            double sumatoriaFam = 0;
            // Reset before the query, so if the query throws the shared field holds an empty table
            // and not the rows of an earlier call.
            dtFamiliaOrdenCompra = new DataTable();

            try
            {
                // querySB is shared with the other query method, so it is cleared before each
                // query is built.
                querySB.Clear();
                querySB.AppendLine(@"SELECT   PRODUCTO = NUMERICOKEY");
                // Orders with IDMONEDA 4 are summed as they are; any other currency is multiplied
                // by its exchange rate, e.g. TOTAL 100 at TIPODECAMBIO 17.5 adds 1,750.
                querySB.AppendLine(@"		 ,IMPORTE = SUM(IIF(IDMONEDA = 4, TOTAL, TOTAL * TIPODECAMBIO))");
                querySB.AppendLine(@"FROM ORDEN_COMPRA WITH(NOLOCK)");
                querySB.AppendLine(@"INNER JOIN PRODUCTO WITH(NOLOCK) ON ORDEN_COMPRA.IDPRODUCTO=PRODUCTO.IDPRODUCTO");
                querySB.AppendLine(@"WHERE  ACTIVO = 1");

                // The subquery turns the classification key text into the numeric IDs that
                // PRODUCTO.NUMERICOKEY stores.
                querySB.AppendLine(@"AND NUMERICOKEY IN (SELECT IDNUMERICO FROM NUMERICO WHERE NUMERICOKEY = '"+ EscapeQuotes(clasificacion) + @"')");

                querySB.AppendLine(@"");
                querySB.AppendLine(@"");

                // Convert.ToInt32 throws FormatException for a non-numeric department or year; the
                // catch below reports it and rethrows.
                querySB.AppendLine(@"AND IDDEPARTAMENTO="+ Convert.ToInt32(IDDepartamento) + @" ");
                querySB.AppendLine(@"and YEAR(ANIO)="+ Convert.ToInt32(year) + @" ");
                // PROCESS_PresupuestoFamilia passes either an empty string, which gives a
                // whole-year total, or an " AND MES = n" clause for a single month.
                querySB.AppendLine(mensual);
                // Expects a comma-separated list of quoted product IDs, built in
                // PROCESS_PresupuestoFamilia from the movement rows.
                querySB.AppendLine(@"AND PRODUCTO.IDPRODUCTO IN (" + IDsProductos + @")");

				querySB.AppendLine(@"GROUP BY NUMERICOKEY");

                dtFamiliaOrdenCompra = objFunciones.getSelectQueryBusquedaGrid(querySB.ToString(), conexionSQL);

                if (dtFamiliaOrdenCompra != null && dtFamiliaOrdenCompra.Rows.Count > 0)
                {

                    // Adds up every per-product group, so the return value is the classification
                    // total across all listed products.
                    foreach (DataRow dr in dtFamiliaOrdenCompra.Rows)
                    {
                        sumatoriaFam = sumatoriaFam + Convert.ToDouble(dr["IMPORTE"]);
                    }

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Hubo un error: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // After showing its own message the exception is rethrown, so
                // PROCESS_PresupuestoFamilia's catch shows a second message and returns false.
                throw;
            }

            return sumatoriaFam;
        }

        /// <summary>
        /// Sums saved budget-execution movements for the classification per product, keeps the rows
        /// in dtImportesMPE, and returns the total. Errors are shown but not rethrown, so the
        /// caller gets whatever was summed, which is 0 if the query failed.
        /// </summary>
        double Total_PresupuestosEjercidosAutorizadosClasificacion(string IDDepartamento, string year, string mensualPE, string IDsProductos)
        {
            double sumatoriaPE = 0;
            dtImportesMPE = new DataTable();

            try
            {
                querySB.Clear();
                querySB.AppendLine(@"SELECT PRODUCTO = NUMERICOKEY");
                querySB.AppendLine(@"	  ,IMPORTENETO = SUM(IMPORTENETO)");
                querySB.AppendLine(@"FROM MOVIMIENTOS_PRESUPUESTO_EJERCIDO PE WITH(NOLOCK) ");
                querySB.AppendLine(@"INNER JOIN PRODUCTO WITH(NOLOCK)ON PE.IDPRODUCTO=PRODUCTO.IDPRODUCTO ");
                querySB.AppendLine(@"WHERE ACTIVO = 1 AND NUMERICOKEY IN
				(SELECT IDNUMERICO FROM NUMERICO WHERE NUMERICOKEY = '" + EscapeQuotes(@clasificacion) + @"')");

                querySB.AppendLine(@"and YEAR(ANIO)="+year+@" ");
                querySB.AppendLine(@"AND IDDEPARTAMENTO="+ IDDepartamento + @" ");
                querySB.AppendLine(@"AND PRODUCTO.IDPRODUCTO IN (" + IDsProductos + @")");
                querySB.AppendLine(mensualPE);
                // When a saved movement is being edited, its stored rows are left out so they are
                // not counted on top of the in-memory rows that Total_PresupuestosEjercidoActual
                // sums.
                if (this.IDPresupuestoEjercido != 0)
                {
                    querySB.AppendLine(string.Format(" AND IDPRESUPUESTOEJERCIDO <> {0}", this.IDPresupuestoEjercido));
                }
                querySB.AppendLine(@"GROUP BY NUMERICOKEY");

                // The second branch adds a 0 row for every product in the classification. The
                // total is unchanged, but dtImportesMPE gets a row for products with no movements.
                querySB.AppendLine(@"UNION ALL");

                querySB.AppendLine(@"SELECT PRODUCTO = NUMERICO.NUMERICOKEY");
                querySB.AppendLine(@"     ,0");

                querySB.AppendLine(@"FROM dbo.PRODUCTO WITH (NOLOCK) INNER JOIN dbo.NUMERICO  WITH (NOLOCK) ");
                querySB.AppendLine(@"ON PRODUCTO.NUMERICOKEY = NUMERICO.IDNUMERICO WHERE NUMERICO.NUMERICOKEY ='"+ EscapeQuotes(@clasificacion) + @"';");

                dtImportesMPE = objFunciones.getSelectQueryBusquedaGrid(querySB.ToString(), conexionSQL);

                if (dtImportesMPE != null && dtImportesMPE.Rows.Count > 0)
                {

                    foreach (DataRow dr in dtImportesMPE.Rows)
                    {
                        sumatoriaPE = sumatoriaPE + Convert.ToDouble(dr["IMPORTENETO"]);
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Hubo un error: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            
            return sumatoriaPE;
        }

        /// <summary>
        /// Sums IMPORTENETO over the in-memory movement rows that are not yet saved; a null or
        /// empty table gives 0.
        /// </summary>
        double Total_PresupuestosEjercidoActual()
        {
            double sumatoriaRequerimiento = 0;
            try
            {
                if (dtMovimientosPresupuestoEjercido != null && dtMovimientosPresupuestoEjercido.Rows.Count > 0)
                {

                    foreach (DataRow dr in dtMovimientosPresupuestoEjercido.Rows)
                    {
                        sumatoriaRequerimiento = sumatoriaRequerimiento + Convert.ToDouble(dr["IMPORTENETO"]);
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Hubo un error: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            
            return sumatoriaRequerimiento;
        }

        /// <summary>
        /// For each budget row, sums the IMPORTENETO of the movement rows with the same PRODUCTO
        /// and compares that sum with the budget for the selected month. It returns one line per
        /// product over its budget, so an empty string means no product went over.
        /// </summary>
        private string ValidarPresupuestoActualFamilia()
        {
            string Mensaje = "";
            try
            {
                double sumaPresupuestoActual = 0;

                if (dtPresupuesto != null && dtPresupuesto.Rows.Count > 0)
                {
                    if (dtMovimientosPresupuestoEjercido != null && dtMovimientosPresupuestoEjercido.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtPresupuesto.Rows)
                        {
                            // Reset for each budget row so amounts do not carry over from one
                            // product to the next.
                            sumaPresupuestoActual = 0;
                            DataRow[] dtRows = dtMovimientosPresupuestoEjercido.Select(string.Format("PRODUCTO ='{0}'", dr["PRODUCTO"]));
                            if (dtRows.Length > 0)
                            {
                                foreach (DataRow dr1 in dtRows)
                                {
                                    sumaPresupuestoActual = sumaPresupuestoActual + Convert.ToDouble(dr1["IMPORTENETO"]);
                                }

                                // The month number selects the column by position, e.g. a date in
                                // March reads column index 3 of the budget row.
                                int month = int.Parse(this.dtpFecha.Value.Month.ToString());
                                double Mensual = Convert.ToDouble(dr[month]);
                                if (sumaPresupuestoActual > Mensual)
                                {
                                    // Products whose classification key is PNC are still listed,
                                    // but without the exceeded tag.
                                    if (!dr["NUMERICOKEY"].ToString().Equals("PNC"))
                                    {
                                        Mensaje = Mensaje + string.Format("{0} [ PRESUPUESTO EXCEDIDO ]\n", dr["PRODUCTO"]);
                                    }
                                    else
                                        Mensaje = Mensaje + string.Format("{0}\n", dr["PRODUCTO"]);
                                }
                                // PRESUPUESTOACTUAL is written only for products that have
                                // movement rows; ValidarPresupuestoAutorizadosFamilia adds to this
                                // value later.
                                dr["PRESUPUESTOACTUAL"] = sumaPresupuestoActual;
                            }

                        }

                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Hubo un error: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            
            return Mensaje;
        }

        /// <summary>
        /// Adds each product's authorized purchase-order total and saved-movement total to
        /// PRESUPUESTOACTUAL. It relies on dtFamiliaOrdenCompra and dtImportesMPE filled by the
        /// Total_ queries, and must run after ValidarPresupuestoActualFamilia, which sets the
        /// starting value.
        /// </summary>
        void ValidarPresupuestoAutorizadosFamilia()
        {
            try
            {
                double sumaPresOrdCompra = 0;
                double sumaPresMPE = 0;

                if (dtPresupuesto != null && dtPresupuesto.Rows.Count > 0)
                {
                    if (dtFamiliaOrdenCompra != null && dtFamiliaOrdenCompra.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtPresupuesto.Rows)
                        {
                            sumaPresOrdCompra = 0;
                            DataRow[] dtRows = dtFamiliaOrdenCompra.Select(string.Format("PRODUCTO ='{0}'", dr["PRODUCTO"]));
                            if (dtRows.Length > 0)
                            {
                                foreach (DataRow dr1 in dtRows)
                                {
                                    sumaPresOrdCompra = sumaPresOrdCompra + Convert.ToDouble(dr1["IMPORTE"]);
                                }

                                int month = int.Parse(this.dtpFecha.Value.Month.ToString());
                                double Mensual = Convert.ToDouble(dr[month]);
                                // e.g. 2,500 of current movements plus 4,000 of orders gives
                                // 6,500; the movement sum below is then added to this value.
                                dr["PRESUPUESTOACTUAL"] = Convert.ToDouble(dr["PRESUPUESTOACTUAL"]) + sumaPresOrdCompra;
                            }
                        }

                    }

                    if (dtImportesMPE != null && dtImportesMPE.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtPresupuesto.Rows)
                        {
                            sumaPresMPE = 0;
                            // Thanks to the zero rows from the UNION ALL, most products find a
                            // match here, and those that only had the zero row add nothing.
                            DataRow[] dtRows = dtImportesMPE.Select(string.Format("PRODUCTO ='{0}'", dr["PRODUCTO"]));
                            if (dtRows.Length > 0)
                            {
                                foreach (DataRow dr1 in dtRows)
                                {
                                    sumaPresMPE = sumaPresMPE + Convert.ToDouble(dr1["IMPORTENETO"]);
                                }

                                int month = int.Parse(this.dtpFecha.Value.Month.ToString());
                                double Mensual = Convert.ToDouble(dr[month]);
                                dr["PRESUPUESTOACTUAL"] = Convert.ToDouble(dr["PRESUPUESTOACTUAL"]) + sumaPresMPE;
                            }
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Hubo un error: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            
        }

        /// <summary>
        /// Returns true when the movement may proceed. It also returns true without any check when
        /// VALIDATE_ProductoClasificacion returns true, and false on any rejection or exception.
        /// </summary>
        bool PROCESS_PresupuestoFamilia(string year, string IDDepartamento, SqlConnection conexionSQL)
        {
            bool isValid = true;
            double Anual = 0;
            double TotalProducto = 0;
            double Mensual = 0;
            double PresupuestoOC = 0;
            double PresupuestoPE = 0;
            double PresupuestoActualPE = 0;
            double SaldoActualEnPresupuesto = 0;
            bool VALIDACION = false;

            string IDsProductos = "";
            string IDsProductosSINNO = "";
            string IDsProductos_BIT = "";
            string IDsProductos_Desc = "";

            string IDBUSQUEDA_OC = "MesActual";

            string NEGADO = "Compras Autorizadas, No puede continuar";

            string MesCompras = "";
            string MesPE = "";

            dtPresupuesto = new DataTable();
            DataTable requerimientosTableCopy = new DataTable();
            DataTable productoUnicoReq = new DataTable();
            DataTable productosUnicoBit = new DataTable();
            StringBuilder requerimientos = new StringBuilder();

            try
            {
                // Builds comma-separated quoted lists from columns 4, 3 and 18 of each movement
                // row, e.g. column 3 values A1 and B2 give 'A1','B2'. Only the column 3 list has
                // its quotes escaped.
                foreach (DataRow drrow in dtMovimientosPresupuestoEjercido.Rows)
                {
                    IDsProductos += IDsProductos == "" ? string.Format("'{0}'", drrow[4]) : string.Format(",'{0}'", drrow[4]);
                    IDsProductosSINNO += IDsProductosSINNO == "" ? string.Format("'{0}'", EscapeQuotes(drrow[3].ToString())) : string.Format(",'{0}'", EscapeQuotes(drrow[3].ToString()));
                    IDsProductos_BIT += IDsProductos_BIT == "" ? string.Format("'{0}'", drrow[18]) : string.Format(",'{0}'", drrow[18]);
                }


                if (!VALIDATE_ProductoClasificacion())
                {
                    // Type 0 limits both queries to the month of dtpFecha. Any other type leaves
                    // out the month filter, so whole-year totals are compared, and the message
                    // labels the budget TOTAL.
                    if (IDTipoPresupuesto == 0)
                    {
                        MesCompras = " AND MES = " + this.dtpFecha.Value.Month.ToString();
                        MesPE = "AND PE.MES= " + this.dtpFecha.Value.Month.ToString();
                    }
                    else
                    {
                        IDBUSQUEDA_OC = "TOTAL";
                    }

                    Anual = Total_PresupuestoAutorizadoClasificacion(year, IDsProductos_BIT, IDDepartamento);

                    // An authorized amount of 0 or less rejects the movement at once, with "No
                    // existe presupuesto actual".
                    if (Anual > 0)
                    {
                        PresupuestoOC = Total_OrdenCompraAutorizadasClasificacion(IDDepartamento, year, MesCompras, IDsProductosSINNO);
                        PresupuestoPE = Total_PresupuestosEjercidosAutorizadosClasificacion(IDDepartamento, year, MesPE, IDsProductosSINNO);
                        PresupuestoActualPE = Total_PresupuestosEjercidoActual();
                        TotalProducto = PresupuestoOC + PresupuestoPE;

                        // e.g. Anual 10,000, orders 4,000, saved movements 3,000 and current rows
                        // 2,500 give a balance of 500, which passes; current rows of 3,500 give
                        // -500, which rejects.
                        SaldoActualEnPresupuesto = Anual - TotalProducto - PresupuestoActualPE;

                        if (SaldoActualEnPresupuesto < 0)
                        {
                            isValid = false;
                            NEGADO = "PrEsUpUeSto EXCEDIDO";
                        }

                        string Mnsj1 = "PRESUPUESTO AUTORIZADO " + IDBUSQUEDA_OC
                                    + string.Format(": {0}\nPRESUPUESTO COMPRA AUTORIZADA: {1}", Anual.ToString("C2"), TotalProducto.ToString("C2"))
                                    + string.Format("\n[MOVIMIENTO GUARDADO ANTERIORMENTE]: {0}", PresupuestoActualPE.ToString("C2"))
                                    + string.Format("\n\nEstado De Cuenta: {0}\nImporte Neto: {1}", NEGADO, SaldoActualEnPresupuesto.ToString("C2"));

                        // The order matters: the first call sets PRESUPUESTOACTUAL from the
                        // current rows, and the second adds the queried totals to it.
                        string MnsjActualPE = ValidarPresupuestoActualFamilia();
                        ValidarPresupuestoAutorizadosFamilia();
                        Mnsj1 += MnsjActualPE;

                        // With no product over its monthly budget, only the overall balance
                        // decides whether the movement passes or is rejected.
                        if (MnsjActualPE.Trim().Length == 0)
                        {
                            if (SaldoActualEnPresupuesto < 0)
                            {
                                MessageBox.Show("MOVIMIENTO RECHAZADO\n" + IDsProductos_Desc + "\n" + Mnsj1, "MIO® - Presupuesto Ejercido", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                isValid = false;
                            }
                            else
                            {//Si no existe Mensajer el presupuesto es correcto y continúa el movimiento
                                MessageBox.Show("SALDO EN PRESUPUESTO CORRECTO\n" + Mnsj1, "MIO® - Presupuesto Ejercido", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }

                        // Any product over its monthly budget rejects the movement. This holds
                        // even when the user chooses to overdraw, since isValid is never set back
                        // to true.
                        if (MnsjActualPE.Trim().Length > 0)
                        {
                            isValid = false;//Si el producto existe negará el estado de cuenta
                            DialogResult dr = MessageBox.Show("MOVIMIENTO RECHAZADO\n" + IDsProductos_Desc + "\n" + Mnsj1 + "\nSobregirar el presupuesto?", "MIO® - Presupuesto Ejercido", MessageBoxButtons.YesNo);
                            if (dr == DialogResult.Yes)
                            {
                                string mnsj = string.Format("\nPRESUPUESTO PE ACTUAL: {0}\n\nSE AUTORIZÓ EL PRESUPUESTO [ APROBACIÓN OBLIGATORIA ]\n\nPRESUPUESTO {1}: {2}\nPRESUPUESTO SOLICITADO: {3}\n\nEstado De Cuenta: {4}\nImporte Neto: {5}"
                                                        , PresupuestoActualPE.ToString("C2"), IDBUSQUEDA_OC, Anual.ToString("C2"), TotalProducto.ToString("C2")
                                                        , NEGADO, SaldoActualEnPresupuesto.ToString("C2"));

                                bool complete = false;
                                
                                // Copies the budget rows into a table of string columns to hand to
                                // frmCompCot.
                                DataTable table = new DataTable();
                                table.Columns.Add("Codigo", typeof(string));
                                table.Columns.Add("Nombre", typeof(string));
                                table.Columns.Add("Clasificacion", typeof(string));
                                table.Columns.Add("Inversion", typeof(string));
                                table.Columns.Add("UnidadMedida", typeof(string));
                                table.Columns.Add("ClaveSAT", typeof(string));
                                table.Columns.Add("Moneda", typeof(string));
                                table.Columns.Add("Precio", typeof(string));
                                table.Columns.Add("Cantidad", typeof(string));
                                table.Columns.Add("Proveedor", typeof(string));
                                table.Columns.Add("centroCosto", typeof(string));
                                table.Columns.Add("Area", typeof(string));
                                table.Columns.Add("Cuenta", typeof(string));
                                table.Columns.Add("Importe", typeof(string));
                                table.Columns.Add("ImporteNeto", typeof(string));

                                foreach (DataRow row in dtPresupuesto.Rows)
                                {
                                    // Columns are copied by position; Importe is taken from index
                                    // 15 and ImporteNeto from index 14.
                                    table.Rows.Add(row[0].ToString(), row[1].ToString()
                                                ,row[2].ToString(),row[3].ToString(),row[4].ToString(),row[5].ToString(),row[6].ToString()
                                                ,row[7].ToString(),row[8].ToString(),row[9].ToString(),row[10].ToString()
                                                ,row[11].ToString(),row[12].ToString(),row[15].ToString(),row[14].ToString());
                                }

                                // complete is true only for non-monthly budget types, the same
                                // condition that sets IDBUSQUEDA_OC to TOTAL.
                                if (this.IDTipoPresupuesto != 0) { complete = true; }
                                
                                // The month passed comes from today's date, not from dtpFecha.
                                frmCompCot form = new frmCompCot(table, complete, int.Parse(DateTime.Today.Month.ToString()), mnsj, 3);
                                form.ShowDialog();
                            }
                        }
                    }
                    else
                    {
                        isValid = false;
                        MessageBox.Show("No existe presupuesto actual", "MIO® - Presupuesto Ejercido", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in this method, including one rethrown by
                // Total_OrdenCompraAutorizadasClasificacion, rejects the movement.
                MessageBox.Show("Hubo un error: " + ex.Message, "MIO® - Presupuesto Ejercido", MessageBoxButtons.OK, MessageBoxIcon.Information);
                isValid = false;
            }
           
            return isValid;
        }
    }
};
