/*
 * Turns the rows ticked in up to five supplier detail grids into purchase-order records.
 * doGenerarOrdenCompraSQL handles each grid whose tabN flag is false: it totals the selected rows
 * and inserts one header into OrdenesCompraCuentas with the next correlativo. It then saves that
 * tab's observations on the supplier quotation and inserts one detail row per selected line,
 * pointing back to the header. Finally it marks the requisition quotation as chosen and returns
 * the header ids joined with '#'. doEscaparTexto, the table constants and the column lists supply
 * the pieces each concatenated SQL statement is built from.
 */
#region

#region

using Sistema_Presupuesto.Properties;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

#endregion

#endregion

namespace Sistema_Presupuesto
{
    #region using

    using CrystalDecisions.CrystalReports.Engine;

    #endregion
    public partial class frmCompra : Form
    {
        #region zVariables

        #region Variables

        /// <summary>
        /// Requires a current row in dgvCotizaciones and closes the one connection it opens. monto
        /// and estatus are copied into every header, and estatus also sets the chosen flag at the
        /// end. Returns each created header id followed by '#', for example 41#42# when two tabs
        /// had selections, or an empty string when nothing was ticked.
        /// </summary>
        private string doGenerarOrdenCompraSQL(double monto, string estatus)
        {
            string detalleTotal1 = "";
            string detalleTotal2 = "";
            var tieneDetalle = false;
            SqlConnection conSQL;
            int contCotizacionesSeleccionados = 0;
            int sw = 0;
            // correlativo holds the id column name used when reading the detail-table maximum.
            var correlativo =
                doFormatos
                    .doFormatoCorrelativoOrdenCompraDetalle();
            // The value strings below must follow these column lists position by position.
            var columnasOC = doColumnasOrdenCompra();
            var columnas = doColumnasOrdenDetalle();
            string doQuery = "";
            // Column 0 of the current quotation row must hold an integer; it links headers,
            // observation updates and the chosen flag to that quotation.
            int codigoCotizacion = Convert.ToInt32(dgvCotizaciones.CurrentRow.Cells[0].Value.ToString());

            conSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            // Each of the five blocks runs only when its tab flag is false, and it writes nothing
            // unless at least one row of its grid is ticked in column 0.
            if (!tab1)
            {
                int contServPerma = 0;

                // Header totals for this grid; costoTotal1 and tcTotal1 stay 0 unless dollars is
                // selected.
                float montoTotal1 = 0;
                float costoTotal1 = 0;
                float tcTotal1 = 0;
                string Wreng1 = "";
                foreach (DataGridViewRow row in dgvDetalle1.Rows)
                {
                    // Column 0 holds the tick; Convert.ToBoolean treats a null cell value as
                    // false.
                    if (Convert.ToBoolean(row.Cells[0].Value) == true)
                    {
                        contCotizacionesSeleccionados++;
                        contServPerma++;

                        #region Calculos de costos y montos

                        // Cells 6, 8, 10, 12, 14 and 16 of a ticked row must hold text
                        // Single.Parse accepts; an empty cell throws on ToString.
                        float montoDocto = Single.Parse(row.Cells[16].Value.ToString()); // monto de documento si afecta isv
                        // Wreng1 ends up holding column 5 of the last ticked row and is stored as
                        // the header's referencia.
                        Wreng1 = row.Cells[5].Value.ToString();
                        float cantComprar = Single.Parse(row.Cells[6].Value.ToString());

                        // Row cost is column 8 times quantity minus column 16. In dollars it is
                        // added to costoTotal1 and, converted with txtTC1, to montoTotal1: unit
                        // 10, quantity 3 and column 16 of 2 give 28, which at a rate of 20 adds
                        // 560.
                        if (rbtnDolares1.Checked)
                        {
                            float costoFila = (Single.Parse(row.Cells[8].Value.ToString()) * cantComprar) - montoDocto;
                            costoTotal1 += costoFila;
                            tcTotal1 = Single.Parse(txtTC1.Text);
                            montoTotal1 += costoFila * tcTotal1;
                        }
                        else
                        {
                            // In local currency the row cost goes straight into montoTotal1, and
                            // costoTotal1 and tcTotal1 remain 0.
                            float costoTotal = (Single.Parse(row.Cells[8].Value.ToString()) * cantComprar) - montoDocto;
                            montoTotal1 += costoTotal;
                        }

                        float isv1 = Single.Parse(row.Cells[10].Value.ToString());
                        float percepcion1 = Single.Parse(row.Cells[12].Value.ToString());
                        float retencion1 = Single.Parse(row.Cells[14].Value.ToString());

                        // Per row, column 10 is added and columns 12 and 14 are subtracted:
                        // continuing the example, 5, 1 and 2 bring 560 to 562.
                        montoTotal1 = montoTotal1 + isv1 - percepcion1 - retencion1;

                        #endregion

                        // detalleTotal1 only records that something was ticked, as '#' plus column
                        // 1 per row; it is tested at the end and not returned.
                        detalleTotal1 = detalleTotal1 + "#" + Convert.ToString(row.Cells[1].Value);
                        sw = 1;
                    } // termina if chekbox
                } // termina foreach
                // The header insert, observation update and detail rows happen only when this grid
                // had ticked rows.
                if (contServPerma > 0)
                {
                    // The next header id is the current maximum of correlativo plus one. It is
                    // read again for each tab, so a later tab gets the following number.
                    int maxOCDetalle = (objFunciones.doObtenerMaximo(tablaOC, "correlativo", conSQL) + 1);


                    // Values follow doColumnasOrdenCompra: id, supplier, department, totals, rate,
                    // quotation, monto, estatus, creation date, referencia and fecha_alta. Text
                    // fields pass through doEscaparTexto. The string starts with the bare id and
                    // ends with "');", so the opening parenthesis and quote are not part of it.
                    doQuery =
                        maxOCDetalle + "', '" + doEscaparTexto(txtCodProv1.Text) + "', '" + doEscaparTexto(txtCodDepartamento.Text) + "', '"
                        + montoTotal1 + "', '" + costoTotal1 + "', '" + tcTotal1 + "', '" + codigoCotizacion + "', '" +
                        monto + "', '" +
                        doEscaparTexto(estatus) + "', '" + DateTime.Now.ToString(formato) + "', '" + doEscaparTexto(Wreng1) + "', '" +
                        DateTime.Now.ToString(formato) + "');";

                    objFunciones.setInsertQuery(tablaOC, columnasOC, doQuery,
                        conSQL); // insertar en table cuenta de orden de compra

                    detalleTotal2 = detalleTotal2 + maxOCDetalle + "#"; // convertir el detalle de OC a tabla de cuentas
                    // Observations lose every ';' and have quotes doubled before being stored on
                    // the quotation row for this supplier and quotation number.
                    string observacionesOC = txtObservaciones1.Text.Replace(";", "").Replace("'", "''");
                    objFunciones.setUpdateQuery(tablaCOTZ, "observaciones= '" + observacionesOC + "'",
                        "id = '" + doEscaparTexto(txtCodProv1.Text) + "' and correlativo = " + codigoCotizacion, conSQL);

                    #region  Detalle de OC

                    // A second pass over the same grid writes one detail row per ticked line, all
                    // linked to maxOCDetalle.
                    foreach (DataGridViewRow row in dgvDetalle1.Rows)
                    {
                        if (Convert.ToBoolean(row.Cells[0].Value) == true)
                        {
                            string numCuenta = "";
                            string numSubCuenta = "";
                            float cantidad = 0;
                            double precioMda = 0;
                            double montoTotalMda = 0;
                            double costoRegional = 0;
                            double costoUS = 0;
                            string codigoAlterno = "";

                            float montoImpuesto = 0;
                            float montoImpuestoUS = 0;
                            float montoPercepcion = 0;
                            float montoPercepcionUS = 0;
                            float montoRetencion = 0;
                            float montoRetencionUS = 0;

                            codigoAlterno = row.Cells[7].Value.ToString(); // codigo alterno
                            numCuenta = row.Cells[3].Value.ToString();
                            numSubCuenta = row.Cells[4].Value.ToString();
                            cantidad = Single.Parse(row.Cells[6].Value.ToString());


                            #region Fecha
                            // Column 5 is split on '/' and read as day/month/year, then
                            // year/month/day, then month/day/year, moving on whenever the DateTime
                            // constructor throws. Parts 5, 13 and a year fail the first two orders
                            // because 13 is no month, and the third reads month 5, day 13. If all
                            // three fail, the third exception leaves the method.
                            string[] debFecha = row.Cells[5].Value.ToString().Split('/');

                            DateTime fecha1 = DateTime.Now;

                            try
                            {
                                fecha1 = new DateTime(Convert.ToInt32(debFecha[2]), Convert.ToInt32(debFecha[1]), Convert.ToInt32(debFecha[0]));
                            }

                            catch (Exception)
                            {
                                try
                                {
                                    fecha1 = new DateTime(Convert.ToInt32(debFecha[0]), Convert.ToInt32(debFecha[1]), Convert.ToInt32(debFecha[2]));
                                }
                                catch (Exception)
                                {
                                    fecha1 = new DateTime(Convert.ToInt32(debFecha[2]), Convert.ToInt32(debFecha[0]), Convert.ToInt32(debFecha[1]));
                                }
                            }
                            #endregion
                            
                            // Tax, perception and retention come from cells 15/16, 11/12 and
                            // 13/14, each pair filling the plain and the _us column.
                            montoImpuesto = Single.Parse(row.Cells[15].Value.ToString());
                            montoImpuestoUS = Single.Parse(row.Cells[16].Value.ToString());
                            montoPercepcion = Single.Parse(row.Cells[11].Value.ToString());
                            montoPercepcionUS = Single.Parse(row.Cells[12].Value.ToString());
                            montoRetencion = Single.Parse(row.Cells[13].Value.ToString());
                            montoRetencionUS = Single.Parse(row.Cells[14].Value.ToString());

                            string tipoCotizacion1 = row.Cells[17].Value.ToString(); //tipo total de cotizacion
                            // In dollars, costoUS is column 8 and costoRegional converts it with
                            // the rate parsed in the totals pass, so unit 10 at rate 20 gives 200.
                            // Otherwise column 8 is the regional cost and costoUS stays 0.
                            if (rbtnDolares1.Checked)
                            {
                                costoUS = Double.Parse(row.Cells[8].Value.ToString());
                                costoRegional = costoUS * tcTotal1;
                            }
                            else
                            {
                                costoRegional = Double.Parse(row.Cells[8].Value.ToString());
                            }

                            // Columns 10 and 9 supply monto_total_mda and precio_mda.
                            montoTotalMda = Double.Parse(row.Cells[10].Value.ToString());
                            precioMda = Double.Parse(row.Cells[9].Value.ToString());
                            // The detail id is read as maximum plus one before each insert, so
                            // each insert sees the previous one and ids rise by one per row.
                            int maxDetalleOC = (objFunciones.doObtenerMaximo(tablaDetalleOC, correlativo, conSQL) + 1);
                            // Values follow doColumnasOrdenDetalle; maxOCDetalle fills
                            // correlativo_oc and ties the row to the header above, and the date is
                            // written with formato.
                            doQuery = maxDetalleOC + "', '" + doEscaparTexto(numCuenta) + "', '" + doEscaparTexto(numSubCuenta) + "', '" + cantidad + "', '"
                                + costoRegional + "', '" + montoTotalMda + "', '" + precioMda + "', '"
                                + montoPercepcion + "', '" + montoPercepcionUS + "', '" + montoRetencion + "', '" +
                                montoRetencionUS + "', '" + montoImpuesto + "', '" + montoImpuestoUS + "', '" +
                                costoUS + "', '" + maxOCDetalle + "', '" + doEscaparTexto(codigoAlterno) + "', '" + doEscaparTexto(tipoCotizacion1) + "', '" +
                                fecha1.ToString(formato) + "');";

                            objFunciones.setInsertQuery(tablaDetalleOC, columnas, doQuery, conSQL);
                        }
                    }

                    #endregion
                }
            }
            
            // Same steps for the second grid, driven by rbtnDolares2, txtTC2, txtCodProv2 and
            // txtObservaciones2. The totals start fresh, but contCotizacionesSeleccionados and
            // both detalle strings keep accumulating across tabs.
            if (!tab2)
            {
                int contServPerma = 0;

                float montoTotal1 = 0;
                float costoTotal1 = 0;
                float tcTotal1 = 0;
                string Wreng2 = "";
                foreach (DataGridViewRow row in dgvDetalle2.Rows)
                {
                    if (Convert.ToBoolean(row.Cells[0].Value) == true)
                    {
                        contCotizacionesSeleccionados++;
                        contServPerma++;

                        #region Calculos de costos y montos

                        float montoDocto = Single.Parse(row.Cells[16].Value.ToString()); // monto de documento si afecta isv
                        Wreng2 = row.Cells[5].Value.ToString();
                        float cantComprar = Single.Parse(row.Cells[6].Value.ToString());

                        // Same cost rule as the first grid: column 8 times column 6 minus column
                        // 16, converted with the txtTC2 rate only in dollars.
                        if (rbtnDolares2.Checked)
                        {
                            float costoFila = (Single.Parse(row.Cells[8].Value.ToString()) * cantComprar) - montoDocto;
                            costoTotal1 += costoFila;
                            // The rate is parsed again for each ticked row; the last value is the
                            // one stored in tipo_cambio and used for the detail conversion.
                            tcTotal1 = Single.Parse(txtTC2.Text);
                            montoTotal1 += costoFila * tcTotal1;
                        }
                        else
                        {
                            float costoTotal = (Single.Parse(row.Cells[8].Value.ToString()) * cantComprar) - montoDocto;
                            montoTotal1 += costoTotal;
                        }

                        float isv1 = Single.Parse(row.Cells[10].Value.ToString());
                        float percepcion1 = Single.Parse(row.Cells[12].Value.ToString());
                        float retencion1 = Single.Parse(row.Cells[14].Value.ToString());

                        // Columns 10, 12 and 14 adjust the running total per row, as in the first
                        // grid.
                        montoTotal1 = montoTotal1 + isv1 - percepcion1 - retencion1;

                        #endregion

                        detalleTotal1 = detalleTotal1 + "#" + Convert.ToString(row.Cells[1].Value);
                        sw = 2;
                    } // termina if chekbox
                } // termina foreach
                if (contServPerma > 0)
                {
                    // If the first tab inserted header 41, this one reads the maximum as 41 and
                    // uses 42.
                    int maxOCDetalle = (objFunciones.doObtenerMaximo(tablaOC, "correlativo", conSQL) + 1);


                    doQuery =
                        maxOCDetalle + "', '" + doEscaparTexto(txtCodProv2.Text) + "', '" + doEscaparTexto(txtCodDepartamento.Text) + "', '"
                        + montoTotal1 + "', '" + costoTotal1 + "', '" + tcTotal1 + "', '" + codigoCotizacion + "', '" +
                        monto + "', '" +
                        doEscaparTexto(estatus) + "', '" + DateTime.Now.ToString(formato) + "', '" + doEscaparTexto(Wreng2) + "', '" +
                        DateTime.Now.ToString(formato) + "');";

                    objFunciones.setInsertQuery(tablaOC, columnasOC, doQuery,
                        conSQL); // insertar en table cuenta de orden de compra

                    // The second id is appended, so 41# becomes 41#42#.
                    detalleTotal2 = detalleTotal2 + maxOCDetalle + "#"; // convertir el detalle de OC a tabla de cuentas
                    string observacionesOC = txtObservaciones2.Text.Replace(";", "").Replace("'", "''");
                    // The observation update is keyed on txtCodProv2 and the same quotation
                    // number.
                    objFunciones.setUpdateQuery(tablaCOTZ, "observaciones= '" + observacionesOC + "'",
                        "id = '" + doEscaparTexto(txtCodProv2.Text) + "' and correlativo = " + codigoCotizacion, conSQL);

                    #region  Detalle de OC

                    foreach (DataGridViewRow row in dgvDetalle2.Rows)
                    {
                        if (Convert.ToBoolean(row.Cells[0].Value) == true)
                        {
                            string numCuenta = "";
                            string numSubCuenta = "";
                            float cantidad = 0;
                            double precioMda = 0;
                            double montoTotalMda = 0;
                            double costoRegional = 0;
                            double costoUS = 0;
                            string codigoAlterno = "";

                            float montoImpuesto = 0;
                            float montoImpuestoUS = 0;
                            float montoPercepcion = 0;
                            float montoPercepcionUS = 0;
                            float montoRetencion = 0;
                            float montoRetencionUS = 0;
                            codigoAlterno = row.Cells[7].Value.ToString(); // codigo alterno

                            numCuenta = row.Cells[3].Value.ToString();
                            numSubCuenta = row.Cells[4].Value.ToString();
                            cantidad = Single.Parse(row.Cells[6].Value.ToString());

                            #region Fecha
                            // Same three-order date parsing as the first grid.
                            string[] debFecha = row.Cells[5].Value.ToString().Split('/');

                            DateTime fecha1 = DateTime.Now;

                            try
                            {
                                fecha1 = new DateTime(Convert.ToInt32(debFecha[2]), Convert.ToInt32(debFecha[1]), Convert.ToInt32(debFecha[0]));
                            }
                            catch (Exception)
                            {
                                try
                                {
                                    fecha1 = new DateTime(Convert.ToInt32(debFecha[0]), Convert.ToInt32(debFecha[1]), Convert.ToInt32(debFecha[2]));
                                }
                                catch (Exception)
                                {
                                    fecha1 = new DateTime(Convert.ToInt32(debFecha[2]), Convert.ToInt32(debFecha[0]), Convert.ToInt32(debFecha[1]));
                                }
                            }
                            #endregion

                            montoImpuesto = Single.Parse(row.Cells[15].Value.ToString());
                            montoImpuestoUS = Single.Parse(row.Cells[16].Value.ToString());
                            montoPercepcion = Single.Parse(row.Cells[11].Value.ToString());
                            montoPercepcionUS = Single.Parse(row.Cells[12].Value.ToString());
                            montoRetencion = Single.Parse(row.Cells[13].Value.ToString());
                            montoRetencionUS = Single.Parse(row.Cells[14].Value.ToString());

                            string tipoCotizacion1 = row.Cells[17].Value.ToString(); //tipo total de cotizacion
                            // In dollars, the regional cost uses tcTotal1 from this grid's own
                            // totals pass, not the first grid's rate.
                            if (rbtnDolares2.Checked)
                            {
                                costoUS = Double.Parse(row.Cells[8].Value.ToString());
                                costoRegional = costoUS * tcTotal1;
                            }
                            else
                            {
                                costoRegional = Double.Parse(row.Cells[8].Value.ToString());
                            }

                            montoTotalMda = Double.Parse(row.Cells[10].Value.ToString());
                            precioMda = Double.Parse(row.Cells[9].Value.ToString());

                            // The detail id is read fresh here as well, continuing after any rows
                            // inserted by the first grid.
                            int maxDetalleOC = (objFunciones.doObtenerMaximo(tablaDetalleOC, correlativo, conSQL) + 1);
                            doQuery = maxDetalleOC + "', '" + doEscaparTexto(numCuenta) + "', '" + doEscaparTexto(numSubCuenta) + "', '" + cantidad + "', '"
                                + costoRegional + "', '" + montoTotalMda + "', '" + precioMda + "', '"
                                + montoPercepcion + "', '" + montoPercepcionUS + "', '" + montoRetencion + "', '" +
                                montoRetencionUS + "', '" + montoImpuesto + "', '" + montoImpuestoUS + "', '" +
                                costoUS + "', '" + maxOCDetalle + "', '" + doEscaparTexto(codigoAlterno) + "', '" + doEscaparTexto(tipoCotizacion1) + "', '" +
                                fecha1.ToString(formato) + "');";

                            objFunciones.setInsertQuery(tablaDetalleOC, columnas, doQuery, conSQL);
                        }
                    }

                    #endregion
                }
            }
            // Third grid, driven by rbtnDolares3, txtTC3, txtCodProv3 and txtObservaciones3, with
            // the same selection, totals and insert steps.
            if (!tab3)
            {
                int contServPerma = 0;

                float montoTotal1 = 0;
                float costoTotal1 = 0;
                float tcTotal1 = 0;
                string Wreng3 = "";
                foreach (DataGridViewRow row in dgvDetalle3.Rows)
                {
                    if (Convert.ToBoolean(row.Cells[0].Value) == true)
                    {
                        contCotizacionesSeleccionados++;
                        contServPerma++;

                        #region Calculos de costos y montos

                        float montoDocto = Single.Parse(row.Cells[16].Value.ToString()); // monto de documento si afecta isv
                        Wreng3 = row.Cells[5].Value.ToString();
                        float cantComprar = Single.Parse(row.Cells[6].Value.ToString());

                        // In dollars, unit 4, quantity 5, column 16 of 0 and rate 18 add 20 to
                        // costoTotal1 and 360 to montoTotal1.
                        if (rbtnDolares3.Checked)
                        {
                            float costoFila = (Single.Parse(row.Cells[8].Value.ToString()) * cantComprar) - montoDocto;
                            costoTotal1 += costoFila;
                            tcTotal1 = Single.Parse(txtTC3.Text);
                            montoTotal1 += costoFila * tcTotal1;
                        }
                        else
                        {
                            float costoTotal = (Single.Parse(row.Cells[8].Value.ToString()) * cantComprar) - montoDocto;
                            montoTotal1 += costoTotal;
                        }

                        float isv1 = Single.Parse(row.Cells[10].Value.ToString());
                        float percepcion1 = Single.Parse(row.Cells[12].Value.ToString());
                        float retencion1 = Single.Parse(row.Cells[14].Value.ToString());

                        // Tax, perception and retention adjust montoTotal1 once per ticked row,
                        // after the cost has been added.
                        montoTotal1 = montoTotal1 + isv1 - percepcion1 - retencion1;

                        #endregion

                        detalleTotal1 = detalleTotal1 + "#" + Convert.ToString(row.Cells[1].Value);
                        sw = 3;
                    } // termina if chekbox
                } // termina foreach
                if (contServPerma > 0)
                {
                    // The header id again comes from the table maximum, so it follows any headers
                    // written by the earlier tabs.
                    int maxOCDetalle = (objFunciones.doObtenerMaximo(tablaOC, "correlativo", conSQL) + 1);


                    doQuery =
                        maxOCDetalle + "', '" + doEscaparTexto(txtCodProv3.Text) + "', '" + doEscaparTexto(txtCodDepartamento.Text) + "', '"
                        + montoTotal1 + "', '" + costoTotal1 + "', '" + tcTotal1 + "', '" + codigoCotizacion + "', '" +
                        monto + "', '" +
                        doEscaparTexto(estatus) + "', '" + DateTime.Now.ToString(formato) + "', '" + doEscaparTexto(Wreng3) + "', '" +
                        DateTime.Now.ToString(formato) + "');";

                    objFunciones.setInsertQuery(tablaOC, columnasOC, doQuery,
                        conSQL); // insertar en table cuenta de orden de compra

                    // This tab's id joins the returned list with its trailing '#'.
                    detalleTotal2 = detalleTotal2 + maxOCDetalle + "#"; // convertir el detalle de OC a tabla de cuentas
                    string observacionesOC = txtObservaciones3.Text.Replace(";", "").Replace("'", "''");
                    objFunciones.setUpdateQuery(tablaCOTZ, "observaciones= '" + observacionesOC + "'",
                        "id = '" + doEscaparTexto(txtCodProv3.Text) + "' and correlativo = " + codigoCotizacion, conSQL);

                    #region  Detalle de OC

                    foreach (DataGridViewRow row in dgvDetalle3.Rows)
                    {
                        if (Convert.ToBoolean(row.Cells[0].Value) == true)
                        {
                            string numCuenta = "";
                            string numSubCuenta = "";
                            float cantidad = 0;
                            double precioMda = 0;
                            double montoTotalMda = 0;
                            double costoRegional = 0;
                            double costoUS = 0;
                            string codigoAlterno = "";

                            float montoImpuesto = 0;
                            float montoImpuestoUS = 0;
                            float montoPercepcion = 0;
                            float montoPercepcionUS = 0;
                            float montoRetencion = 0;
                            float montoRetencionUS = 0;
                            codigoAlterno = row.Cells[7].Value.ToString(); // codigo alterno

                            numCuenta = row.Cells[3].Value.ToString();
                            numSubCuenta = row.Cells[4].Value.ToString();
                            cantidad = Single.Parse(row.Cells[6].Value.ToString());

                            #region Fecha
                            // Same three-order date parsing; a cell without two '/' fails every
                            // attempt.
                            string[] debFecha = row.Cells[5].Value.ToString().Split('/');

                            DateTime fecha1 = DateTime.Now;

                            try
                            {
                                fecha1 = new DateTime(Convert.ToInt32(debFecha[2]), Convert.ToInt32(debFecha[1]), Convert.ToInt32(debFecha[0]));
                            }
                            catch (Exception)
                            {
                                try
                                {
                                    fecha1 = new DateTime(Convert.ToInt32(debFecha[0]), Convert.ToInt32(debFecha[1]), Convert.ToInt32(debFecha[2]));
                                }
                                catch (Exception)
                                {
                                    fecha1 = new DateTime(Convert.ToInt32(debFecha[2]), Convert.ToInt32(debFecha[0]), Convert.ToInt32(debFecha[1]));
                                }
                            }
                            #endregion

                            
                            // Here the cost conversion runs before the tax columns are read; the
                            // order has no effect on the stored values.
                            if (rbtnDolares3.Checked)
                            {
                                costoUS = Double.Parse(row.Cells[8].Value.ToString());
                                costoRegional = costoUS * tcTotal1;
                            }
                            else
                            {
                                costoRegional = Double.Parse(row.Cells[8].Value.ToString());
                            }

                            montoTotalMda = Double.Parse(row.Cells[10].Value.ToString());
                            precioMda = Double.Parse(row.Cells[9].Value.ToString());
                            montoImpuesto = Single.Parse(row.Cells[15].Value.ToString());
                            montoImpuestoUS = Single.Parse(row.Cells[16].Value.ToString());
                            montoPercepcion = Single.Parse(row.Cells[11].Value.ToString());
                            montoPercepcionUS = Single.Parse(row.Cells[12].Value.ToString());
                            montoRetencion = Single.Parse(row.Cells[13].Value.ToString());
                            montoRetencionUS = Single.Parse(row.Cells[14].Value.ToString());

                            string tipoCotizacion1 = row.Cells[17].Value.ToString(); //tipo total de cotizacion

                            // The detail row is linked through maxOCDetalle to the third grid's
                            // header.
                            int maxDetalleOC = (objFunciones.doObtenerMaximo(tablaDetalleOC, correlativo, conSQL) + 1);
                            doQuery = maxDetalleOC + "', '" + doEscaparTexto(numCuenta) + "', '" + doEscaparTexto(numSubCuenta) + "', '" + cantidad + "', '"
                                + costoRegional + "', '" + montoTotalMda + "', '" + precioMda + "', '"
                                + montoPercepcion + "', '" + montoPercepcionUS + "', '" + montoRetencion + "', '" +
                                montoRetencionUS + "', '" + montoImpuesto + "', '" + montoImpuestoUS + "', '" +
                                costoUS + "', '" + maxOCDetalle + "', '" + doEscaparTexto(codigoAlterno) + "', '" + doEscaparTexto(tipoCotizacion1) + "', '" +
                                fecha1.ToString(formato) + "');";

                            objFunciones.setInsertQuery(tablaDetalleOC, columnas, doQuery, conSQL);
                        }
                    }

                    #endregion
                }
            }
            // Fourth grid, driven by rbtnDolares4, txtTC4, txtCodProv4 and txtObservaciones4.
            if (!tab4)
            {
                int contServPerma = 0;

                float montoTotal1 = 0;
                float costoTotal1 = 0;
                float tcTotal1 = 0;
                string Wreng4 = "";
                foreach (DataGridViewRow row in dgvDetalle4.Rows)
                {
                    if (Convert.ToBoolean(row.Cells[0].Value) == true)
                    {
                        contCotizacionesSeleccionados++;
                        contServPerma++;

                        #region Calculos de costos y montos

                        float montoDocto = Single.Parse(row.Cells[16].Value.ToString()); // monto de documento si afecta isv
                        Wreng4 = row.Cells[5].Value.ToString();
                        float cantComprar = Single.Parse(row.Cells[6].Value.ToString());

                        // Cost and currency handling match the earlier grids, reading the rate
                        // from txtTC4.
                        if (rbtnDolares4.Checked)
                        {
                            float costoFila = (Single.Parse(row.Cells[8].Value.ToString()) * cantComprar) - montoDocto;
                            costoTotal1 += costoFila;
                            // With two ticked dollar rows, both use the txtTC4 value, so tcTotal1
                            // holds that one rate.
                            tcTotal1 = Single.Parse(txtTC4.Text);
                            montoTotal1 += costoFila * tcTotal1;
                        }
                        else
                        {
                            float costoTotal = (Single.Parse(row.Cells[8].Value.ToString()) * cantComprar) - montoDocto;
                            montoTotal1 += costoTotal;
                        }

                       

                        float isv1 = Single.Parse(row.Cells[10].Value.ToString());
                        float percepcion1 = Single.Parse(row.Cells[12].Value.ToString());
                        float retencion1 = Single.Parse(row.Cells[14].Value.ToString());

                        // Running total after tax additions and the perception and retention
                        // deductions of each row.
                        montoTotal1 = montoTotal1 + isv1 - percepcion1 - retencion1;

                        #endregion

                        detalleTotal1 = detalleTotal1 + "#" + Convert.ToString(row.Cells[1].Value);
                        sw = 4;
                    } // termina if chekbox
                } // termina foreach
                if (contServPerma > 0)
                {
                    // The header id follows any headers inserted by tabs 1 to 3 in this call.
                    int maxOCDetalle = (objFunciones.doObtenerMaximo(tablaOC, "correlativo", conSQL) + 1);


                    doQuery =
                        maxOCDetalle + "', '" + doEscaparTexto(txtCodProv4.Text) + "', '" + doEscaparTexto(txtCodDepartamento.Text) + "', '"
                        + montoTotal1 + "', '" + costoTotal1 + "', '" + tcTotal1 + "', '" + codigoCotizacion + "', '" +
                        monto + "', '" +
                        doEscaparTexto(estatus) + "', '" + DateTime.Now.ToString(formato) + "', '" + doEscaparTexto(Wreng4) + "', '" +
                        DateTime.Now.ToString(formato) + "');";

                    objFunciones.setInsertQuery(tablaOC, columnasOC, doQuery,
                        conSQL); // insertar en table cuenta de orden de compra

                    detalleTotal2 = detalleTotal2 + maxOCDetalle + "#"; // convertir el detalle de OC a tabla de cuentas
                    // Observations for this supplier quotation lose ';' and have quotes doubled,
                    // as in the other grids.
                    string observacionesOC = txtObservaciones4.Text.Replace(";", "").Replace("'", "''");

                    objFunciones.setUpdateQuery(tablaCOTZ, "observaciones= '" + observacionesOC + "'",
                        "id = '" + doEscaparTexto(txtCodProv4.Text) + "' and correlativo = " + codigoCotizacion, conSQL);

                    #region  Detalle de OC

                    foreach (DataGridViewRow row in dgvDetalle4.Rows)
                    {
                        if (Convert.ToBoolean(row.Cells[0].Value) == true)
                        {
                            string numCuenta = "";
                            string numSubCuenta = "";
                            float cantidad = 0;
                            double precioMda = 0;
                            double montoTotalMda = 0;
                            double costoRegional = 0;
                            double costoUS = 0;
                            string codigoAlterno = "";

                            float montoImpuesto = 0;
                            float montoImpuestoUS = 0;
                            float montoPercepcion = 0;
                            float montoPercepcionUS = 0;
                            float montoRetencion = 0;
                            float montoRetencionUS = 0;
                            codigoAlterno = row.Cells[7].Value.ToString(); // codigo alterno

                            numCuenta = row.Cells[3].Value.ToString();
                            numSubCuenta = row.Cells[4].Value.ToString();
                            cantidad = Single.Parse(row.Cells[6].Value.ToString());

                            #region Fecha
                            // Same three-order date parsing as the other grids.
                            string[] debFecha = row.Cells[5].Value.ToString().Split('/');

                            DateTime fecha1 = DateTime.Now;

                            try
                            {
                                fecha1 = new DateTime(Convert.ToInt32(debFecha[2]), Convert.ToInt32(debFecha[1]), Convert.ToInt32(debFecha[0]));
                            }
                            catch (Exception)
                            {
                                try
                                {
                                    fecha1 = new DateTime(Convert.ToInt32(debFecha[0]), Convert.ToInt32(debFecha[1]), Convert.ToInt32(debFecha[2]));
                                }
                                catch (Exception)
                                {
                                    fecha1 = new DateTime(Convert.ToInt32(debFecha[2]), Convert.ToInt32(debFecha[0]), Convert.ToInt32(debFecha[1]));
                                }
                            }
                            #endregion

                            

                            // In dollars, the regional cost is the column-8 unit cost times this
                            // grid's rate.
                            if (rbtnDolares4.Checked)
                            {
                                costoUS = Double.Parse(row.Cells[8].Value.ToString());
                                costoRegional = costoUS * tcTotal1;
                            }
                            else
                            {
                                costoRegional = Double.Parse(row.Cells[8].Value.ToString());
                            }

                            montoTotalMda = Double.Parse(row.Cells[10].Value.ToString());
                            precioMda = Double.Parse(row.Cells[9].Value.ToString());
                            montoImpuesto = Single.Parse(row.Cells[15].Value.ToString());
                            montoImpuestoUS = Single.Parse(row.Cells[16].Value.ToString());
                            montoPercepcion = Single.Parse(row.Cells[11].Value.ToString());
                            montoPercepcionUS = Single.Parse(row.Cells[12].Value.ToString());
                            montoRetencion = Single.Parse(row.Cells[13].Value.ToString());
                            montoRetencionUS = Single.Parse(row.Cells[14].Value.ToString());

                            string tipoCotizacion1 = row.Cells[17].Value.ToString(); //tipo total de cotizacion

                            // The detail id is again the table maximum plus one, read before this
                            // insert.
                            int maxDetalleOC = (objFunciones.doObtenerMaximo(tablaDetalleOC, correlativo, conSQL) + 1);
                            doQuery = maxDetalleOC + "', '" + doEscaparTexto(numCuenta) + "', '" + doEscaparTexto(numSubCuenta) + "', '" + cantidad + "', '"
                                + costoRegional + "', '" + montoTotalMda + "', '" + precioMda + "', '"
                                + montoPercepcion + "', '" + montoPercepcionUS + "', '" + montoRetencion + "', '" +
                                montoRetencionUS + "', '" + montoImpuesto + "', '" + montoImpuestoUS + "', '" +
                                costoUS + "', '" + maxOCDetalle + "', '" + doEscaparTexto(codigoAlterno) + "', '" + doEscaparTexto(tipoCotizacion1) + "', '" +
                                fecha1.ToString(formato) + "');";

                            objFunciones.setInsertQuery(tablaDetalleOC, columnas, doQuery, conSQL);
                        }
                    }

                    #endregion
                }
            }
            // Fifth and last grid, driven by rbtnDolares5, txtTC5, txtCodProv5 and
            // txtObservaciones5.
            if (!tab5)
            {
                int contServPerma = 0;

                float montoTotal1 = 0;
                float costoTotal1 = 0;
                float tcTotal1 = 0;
                string Wreng5 = "";
                foreach (DataGridViewRow row in dgvDetalle5.Rows)
                {
                    if (Convert.ToBoolean(row.Cells[0].Value) == true)
                    {
                        contCotizacionesSeleccionados++;
                        contServPerma++;

                        #region Calculos de costos y montos

                        float montoDocto = Single.Parse(row.Cells[16].Value.ToString()); // monto de documento si afecta isv
                        Wreng5 = row.Cells[5].Value.ToString();
                        float cantComprar = Single.Parse(row.Cells[6].Value.ToString());

                        // The same cost rule again, using the txtTC5 rate in dollars.
                        if (rbtnDolares5.Checked)
                        {
                            float costoFila = (Single.Parse(row.Cells[8].Value.ToString()) * cantComprar) - montoDocto;
                            costoTotal1 += costoFila;
                            // The rate text must parse as a number whenever a ticked row exists
                            // with dollars selected.
                            tcTotal1 = Single.Parse(txtTC5.Text);
                            montoTotal1 += costoFila * tcTotal1;
                        }
                        else
                        {
                            float costoTotal = (Single.Parse(row.Cells[8].Value.ToString()) * cantComprar) - montoDocto;
                            montoTotal1 += costoTotal;
                        }


                        float isv1 = Single.Parse(row.Cells[10].Value.ToString());
                        float percepcion1 = Single.Parse(row.Cells[12].Value.ToString());
                        float retencion1 = Single.Parse(row.Cells[14].Value.ToString());

                        // The per-row adjustment is the same as in the other grids.
                        montoTotal1 = montoTotal1 + isv1 - percepcion1 - retencion1;

                        #endregion

                        detalleTotal1 = detalleTotal1 + "#" + Convert.ToString(row.Cells[1].Value);
                        sw = 5;
                    } // termina if chekbox
                } // termina foreach
                if (contServPerma > 0)
                {
                    // With all five tabs processed and ticked, five header ids are created in
                    // sequence.
                    int maxOCDetalle = (objFunciones.doObtenerMaximo(tablaOC, "correlativo", conSQL) + 1);


                    doQuery =
                        maxOCDetalle + "', '" + doEscaparTexto(txtCodProv5.Text) + "', '" + doEscaparTexto(txtCodDepartamento.Text) + "', '"
                        + montoTotal1 + "', '" + costoTotal1 + "', '" + tcTotal1 + "', '" + codigoCotizacion + "', '" +
                        monto + "', '" +
                        doEscaparTexto(estatus) + "', '" + DateTime.Now.ToString(formato) + "', '" + doEscaparTexto(Wreng5) + "', '" +
                        DateTime.Now.ToString(formato) + "');";

                    objFunciones.setInsertQuery(tablaOC, columnasOC, doQuery,
                        conSQL); // insertar en table cuenta de orden de compra

                    detalleTotal2 = detalleTotal2 + maxOCDetalle + "#"; // convertir el detalle de OC a tabla de cuentas

                    // Observations are cleaned as in the other grids before the quotation update.
                    string observacionesOC = txtObservaciones5.Text.Replace(";", "").Replace("'", "''");

                    objFunciones.setUpdateQuery(tablaCOTZ, "observaciones= '" + observacionesOC + "'",
                        "id = '" + doEscaparTexto(txtCodProv5.Text) + "' and correlativo = " + codigoCotizacion, conSQL);

                    #region  Detalle de OC

                    foreach (DataGridViewRow row in dgvDetalle5.Rows)
                    {
                        if (Convert.ToBoolean(row.Cells[0].Value) == true)
                        {
                            string numCuenta = "";
                            string numSubCuenta = "";
                            float cantidad = 0;
                            double precioMda = 0;
                            double montoTotalMda = 0;
                            double costoRegional = 0;
                            double costoUS = 0;
                            string codigoAlterno = "";

                            float montoImpuesto = 0;
                            float montoImpuestoUS = 0;
                            float montoPercepcion = 0;
                            float montoPercepcionUS = 0;
                            float montoRetencion = 0;
                            float montoRetencionUS = 0;
                            codigoAlterno = row.Cells[7].Value.ToString(); // codigo alterno

                            numCuenta = row.Cells[3].Value.ToString();
                            numSubCuenta = row.Cells[4].Value.ToString();
                            cantidad = Single.Parse(row.Cells[6].Value.ToString());

                            #region Fecha
                            // Same date parsing as the other grids.
                            string[] debFecha = row.Cells[5].Value.ToString().Split('/');

                            DateTime fecha1 = DateTime.Now;

                            try
                            {
                                fecha1 = new DateTime(Convert.ToInt32(debFecha[2]), Convert.ToInt32(debFecha[1]), Convert.ToInt32(debFecha[0]));
                            }
                            catch (Exception)
                            {
                                try
                                {
                                    fecha1 = new DateTime(Convert.ToInt32(debFecha[0]), Convert.ToInt32(debFecha[1]), Convert.ToInt32(debFecha[2]));
                                }
                                catch (Exception)
                                {
                                    fecha1 = new DateTime(Convert.ToInt32(debFecha[2]), Convert.ToInt32(debFecha[0]), Convert.ToInt32(debFecha[1]));
                                }
                            }
                            #endregion

                            

                            // In dollars, costoUS keeps the column-8 value and costoRegional is
                            // its conversion; otherwise costoUS is stored as 0.
                            if (rbtnDolares5.Checked)
                            {
                                
                                costoUS = Double.Parse(row.Cells[8].Value.ToString());
                                costoRegional = costoUS * tcTotal1;

                            }
                            else
                            {
                                costoRegional = Double.Parse(row.Cells[8].Value.ToString());
                            }

                            montoTotalMda = Double.Parse(row.Cells[10].Value.ToString());
                            precioMda = Double.Parse(row.Cells[9].Value.ToString());
                            montoImpuesto = Single.Parse(row.Cells[15].Value.ToString());
                            montoImpuestoUS = Single.Parse(row.Cells[16].Value.ToString());
                            montoPercepcion = Single.Parse(row.Cells[11].Value.ToString());
                            montoPercepcionUS = Single.Parse(row.Cells[12].Value.ToString());
                            montoRetencion = Single.Parse(row.Cells[13].Value.ToString());
                            montoRetencionUS = Single.Parse(row.Cells[14].Value.ToString());

                            string tipoCotizacion1 = row.Cells[17].Value.ToString(); //tipo total de cotizacion

                            // The detail id for the last grid's rows, read from the maximum like
                            // the others.
                            int maxDetalleOC = (objFunciones.doObtenerMaximo(tablaDetalleOC, correlativo, conSQL) + 1);
                            doQuery = maxDetalleOC + "', '" + doEscaparTexto(numCuenta) + "', '" + doEscaparTexto(numSubCuenta) + "', '" + cantidad + "', '"
                                + costoRegional + "', '" + montoTotalMda + "', '" + precioMda + "', '"
                                + montoPercepcion + "', '" + montoPercepcionUS + "', '" + montoRetencion + "', '" +
                                montoRetencionUS + "', '" + montoImpuesto + "', '" + montoImpuestoUS + "', '" +
                                costoUS + "', '" + maxOCDetalle + "', '" + doEscaparTexto(codigoAlterno) + "', '" + doEscaparTexto(tipoCotizacion1) + "', '" +
                                fecha1.ToString(formato) + "');";

                            objFunciones.setInsertQuery(tablaDetalleOC, columnas, doQuery, conSQL);
                        }
                    }

                    #endregion
                }
            }
            // No ticked row in any processed tab: the user is told and the connection is closed.
            if (contCotizacionesSeleccionados == 0)
            {
                MessageBox.Show("Debe de seleccionar al menos una cotización para poder generar la orden de compra.",
                    Resources.frmRequisiciones_doSeleccionarRequisicion, MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                objFuncionesConexionSQL.doCerrarConexionSQL(conSQL);
            }
            // Every ticked row adds to detalleTotal1 in the same step that counts it. This block
            // therefore runs exactly when the previous one did not, and the connection is closed
            // once on either path.
            if (detalleTotal1 != string.Empty)
            {
                // estatus must equal Aplicado exactly, with case, to write cotizacion_elegida 1;
                // any other status writes 2.
                if (estatus == "Aplicado")
                {
                    objFunciones.setUpdateQuery(tablaCotizadoRequisiciones, "cotizacion_elegida = 1",
                        "num_cotizacion = " + codigoCotizacion, conSQL);
                }
                else
                {
                    objFunciones.setUpdateQuery(tablaCotizadoRequisiciones, "cotizacion_elegida = 2",
                        "num_cotizacion = " + codigoCotizacion, conSQL);
                }

                objFuncionesConexionSQL.doCerrarConexionSQL(conSQL);
            }

            // Empty when nothing was ticked.
            return detalleTotal2;
        }

        /// <summary>
        /// Doubles single quotes for SQL text literals, so a'b becomes a''b; null passes through as
        /// null.
        /// </summary>
        private static string doEscaparTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        #endregion

        #endregion

        /// <summary>
        /// Header table; its correlativo column supplies the next header id for each processed tab.
        /// </summary>
        private const string tablaOC = "OrdenesCompraCuentas";
        /// <summary>
        /// Detail table; its correlativo_oc column carries the header id.
        /// </summary>
        private const string tablaDetalleOC = "OrdenesCompraCuentasDetalle";
        /// <summary>
        /// Supplier quotation table whose observaciones are updated per tab, matched by id and
        /// correlativo.
        /// </summary>
        private const string tablaCOTZ = "CotizacionesProveedor";
        /// <summary>
        /// Requisition quotation table whose cotizacion_elegida is set at the end.
        /// </summary>
        private const string tablaCotizadoRequisiciones = "CotizadoRequisiciones";

        /// <summary>
        /// Supplies only the id column name used for the detail-table maximum.
        /// </summary>
        private static class doFormatos
        {
            internal static string doFormatoCorrelativoOrdenCompraDetalle()
            {
                return "correlativo";
            }
        }

        /// <summary>
        /// Twelve header columns, matched by position by the header value strings.
        /// </summary>
        private string doColumnasOrdenCompra()
        {
            return "correlativo, id_proveedor, departamento, monto_total, costo_total, tipo_cambio, num_cotizacion, monto, estatus, fecha, referencia, fecha_alta";
        }

        /// <summary>
        /// Eighteen detail columns, matched by position by the detail value strings.
        /// </summary>
        private string doColumnasOrdenDetalle()
        {
            return "correlativo, cuenta, subcuenta, cantidad, costo_regional, monto_total_mda, precio_mda, percepcion, percepcion_us, retencion, retencion_us, " +
                "impuesto, impuesto_us, costo_us, correlativo_oc, codigo_alterno, tipo_cotizacion, fecha";
        }
    }
}
