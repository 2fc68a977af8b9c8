/*
 * Lists purchase orders in a grid, recalculates the amount of the selected order from its detail
 * lines, and cancels an order only after enough authorization signatures are collected. Each step
 * opens its own connection through objConexionSQL.doConexionSQLContabilidad(empresa) and closes it
 * when done. SQL text is built by concatenation and run through objFunciones. The methods share
 * form state: autorizadaExt picks the table that llenarCompraConsulta reads, and validarFecha and
 * fechaVenceLicencia hold the license date filter. Rejecting an order calls actualizarMontoDetalle
 * first, because the signature threshold is read from the txtImporteMXN text box that it fills.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmOrdenCompra : Form
    {
        /// <summary>
        /// Rejects the selected order. The detail total is refreshed first, then the supplier's
        /// department is found, then the authorization dialog opens. The order becomes Cancelada
        /// only when the dialog reports at least as many signatures as the peso amount requires.
        /// </summary>
        private void tsmiRechazar_Click(System.Object sender, EventArgs e)
        {
            actualizarMontoDetalle();
            var monto = Convert.ToDouble(txtImporteMXN.Text);
            int idDepartamento;
            var folio = Convert.ToInt32(txtIDOrdenCompra.Text);

            // Si la orden de compra está autorizada, obtiene el departamento a partir de la solicitud
            if (txtEstatus.Text.Equals("Autorizada"))
            {
                int idSolicitud;
                // When the text is not a number, TryParse leaves idSolicitud at 0, so the lookup
                // filters DOCTO_PCP_ID=0.
                int.TryParse(txtSolicitud.Text, out idSolicitud);
                var connectionString = objConexionSQL.doConexionSQLContabilidad(empresa);
                var query = objFunciones.getSelectQueryString("CODIGO_PROVEEDOR", "PCP0018", "DOCTO_PCP_ID=" + idSolicitud.ToString(), connectionString);
                // Single quotes in the supplier code are doubled so the value stays inside the SQL
                // string literal. A null result becomes an empty rfc.
                idDepartamento = objFunciones.getSelectQueryId("SISPRESUPUESTOS_SISTEMAS_PROVEEDORES", "departamento", "rfc='" + (query ?? "").Replace("'", "''") + "'", connectionString);
                objConexionSQL.doCerrarConexionSQL(connectionString);
            }

            // Busca el departamento de acuerdo a la solicitud
            var ConnectionString1 = new SqlConnection();
            ConnectionString1 = objConexionSQL.doConexionSQLContabilidad(empresa);
            var idSolicitudCompra = objFunciones.getSelectQueryId("DOCTO_PC_ID", "PCP0023", "DOCTO_PC_ID=" + folio.ToString(), ConnectionString1);
            var nombreProveedor = objFunciones.getSelectQueryString("CODIGO_PROVEEDOR", "PCP0018", "DOCTO_PCP_ID=" + idSolicitudCompra, ConnectionString1);
            // This line always runs and replaces any department found in the Autorizada branch.
            // The value given to the dialog comes from this chain: folio to DOCTO_PC_ID in
            // PCP0023, then CODIGO_PROVEEDOR in PCP0018, then departamento by rfc.
            idDepartamento = objFunciones.getSelectQueryId("SISPRESUPUESTOS_SISTEMAS_PROVEEDORES", "departamento", "rfc='" + (nombreProveedor ?? "").Replace("'", "''") + "'", ConnectionString1);
            objConexionSQL.doCerrarConexionSQL(ConnectionString1);

            // Busca las autorizaciones que debe recibir
            var montoMXN = Convert.ToDouble(txtImporteMXN.Text);
            // The required count is the FIRMAS value of the SISPRESUPUESTOS_FIRMAS row whose
            // amount range contains this peso total.
            var cantFirmasMinimas = getCantidadFirmas(montoMXN);

            // Throws if no row is selected, because CurrentRow is then null.
            var autorizacion = dgvOrdenCompra.CurrentRow.Cells[3].Value.ToString();
            var f = new frmRequiereAutorizacion(empresa, "OC", autorizacion, montoMXN, folio);
            objConexionSQL.doCerrarConexionSQL(ConnectionString1);
            f.setIdDepartamento(idDepartamento);
            // ShowDialog blocks until the dialog closes, so the signature count read next is
            // final.
            f.ShowDialog();
            var cantFirmasObtenida = f.getCantidadFirmasAutorizadas();
            // For example, if the amount range requires 2 signatures, 2 or more collected cancel
            // the order and 1 leaves it unchanged.
            if (cantFirmasObtenida >= cantFirmasMinimas)
            {
                doActualizarEstatusOrdenesCompra(idOrdenCompra, "Cancelada");
                // The status is written to the database first. Then the cancel toolbar button's
                // click handler runs as if the user had clicked it.
                tsbCancelarOrdenCompra.PerformClick();
            }
        }

        /// <summary>
        /// Sets a fixed, non-resizable border, hides and disables the quotation button, and sets
        /// grid fonts.
        /// </summary>
        public void configVentana()
        {
            StartPosition = FormStartPosition.CenterScreen;
            Location = Screen.PrimaryScreen.WorkingArea.Location;
            FormBorderStyle = FormBorderStyle.FixedSingle;

            TSBCotizacion.Enabled = false;
            TSBCotizacion.Visible = false;
            lblEstCorText.Text = "";

            var style1 = dgvOrdenCompra.ColumnHeadersDefaultCellStyle;
            // Building the Font from the grid's own font keeps its family and size and changes
            // only the style.
            style1.Font = new Font(dgvOrdenCompra.Font, FontStyle.Bold);

            var style2 = dgvOrdenCompra.DefaultCellStyle;
            style2.Font = new Font(dgvOrdenCompra.Font, FontStyle.Regular);

            var style3 = dgvOrdenCompra.RowHeadersDefaultCellStyle;
            style3.Font = new Font(dgvOrdenCompra.Font, FontStyle.Regular);
        }

        /// <summary>
        /// Clears both grids before reloading so rows are not duplicated. Passing 0 means no
        /// single-order filter, so every visible order is loaded.
        /// </summary>
        private void inicializarEstadoConsulta()
        {
            dgvDetalleOC.Rows.Clear();
            dgvOrdenCompra.Rows.Clear();
            gbCondicionesBusqueda.Visible = true;
            llenarCompraConsulta(0);
        }

        /// <summary>
        /// Parses a '/'-separated date. When the current culture's short date pattern puts the day
        /// first, the first two parts are swapped before Convert.ToDateTime, so "25/12/2030"
        /// becomes "12/25/2030". Input with fewer than three parts throws IndexOutOfRangeException
        /// in that branch.
        /// </summary>
        private DateTime formatoFechaPC(string fechaVenceLicencia)
        {
            // Get DateTimeFormat informacion del formato corto de fecha
            var dtFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            var fecha = new DateTime();
            if (dtFormat.Equals("dd/MM/yyyy") || dtFormat.Equals("d/M/yyyy") || dtFormat.Equals("d/MM/yyyy") || dtFormat.Equals("dd/M/yyyy"))
            {
                // Intercambia el día y el mes de la cadena separada por '/'
                var strDateArray = fechaVenceLicencia.Split('/');
                var strDateISOFormat = strDateArray[1] + "/" + strDateArray[0] + "/" + strDateArray[2];
                fecha = Convert.ToDateTime(strDateISOFormat);
            }
            else
            {
                fecha = Convert.ToDateTime(fechaVenceLicencia);
            }

            return fecha;
        }

        private void llenarCompraConsulta(int idOrdenCompra)
        {
            ClsMetodos metodo = new ClsMetodos();
            validarFecha = "";
            // When a license expiry date is configured, only orders with FECHA up to that date are
            // listed. Otherwise validarFecha stays empty and adds no condition.
            if (metodo.SELECTFechaVenceLicencia().Trim().Length > 0)
            {
                fechaVenceLicencia = formatoFechaPC(metodo.SELECTFechaVenceLicencia().Trim());
                validarFecha = " AND FECHA <= '" + fechaVenceLicencia.ToString(formatoFecha) + "'";
            }

            DataTable ordCom;
            // Rows are read by position below, so this column order must match the Rows.Add call.
            // CodProveedor appears twice, so dr[5] and dr[9] both hold the supplier code.
            string select = "ORDEN_COMPRA_ID, IDSolicitud, Departamento, FECHAS, Prioridad, CodProveedor, Solicitante, Estatus, Observaciones, CodProveedor, IDComercial, DocumentoSolicitud, DocumentoCotizacion, CodigoConcepto, IDProyecto, CodigoProyecto, NombreProyecto, TIPO_COTIZACION";

            // The inner query gives FechaGeneracion three aliases. FECHAS is display text
            // formatted with sysFormat, FECHA feeds the license filter, and FECHAX drives the
            // ordering.
            string from = "(SELECT F.IDOrdenCompra AS ORDEN_COMPRA_ID, F.IDSolicitud, ISNULL(D.nomDepartamento, '') AS Departamento, FORMAT(F.FechaGeneracion, N'" + sysFormat + "') AS FECHAS, ISNULL(S.Prioridad, '') AS Prioridad, ISNULL(F.CodProveedor, '') AS CodProveedor, " + "ISNULL((SELECT TOP 1 U.NombreCompleto FROM Usuarios U WHERE U.IDUsuario = S.IDUsuario), '') AS Solicitante, F.Estatus, '' AS Observaciones, ISNULL(F.IDComercial, 0) AS IDComercial, ISNULL(S.ITDOC, '') AS DocumentoSolicitud, ISNULL(F.DocumentoCotizacion, '') AS DocumentoCotizacion, ISNULL(F.CodigoConcepto, '') AS CodigoConcepto, " + "'' AS IDProyecto, '' AS CodigoProyecto, '' AS NombreProyecto, S.IDDepartamento AS ID_DEPTO, F.FechaGeneracion AS FECHA, F.FechaGeneracion AS FECHAX, '' AS TIPO_COTIZACION ";
            if (autorizadaExt)
            {
                // In external-authorization mode, Y numbers each DOCUMENTO's authorizations by
                // ID_AUTORIZACION, highest first. The comma join is narrowed by the RowNum = 1 and
                // F.FOLIO = Y.DOCUMENTO conditions added below, so each order pairs with its
                // newest authorization.
                from += "FROM SISPRESUPUESTOS_DOCUMENTOS_ORDENES_COMPRAS F INNER JOIN SolM S ON F.IDSolicitud = S.idSolicitud LEFT JOIN Departamentos D ON S.idDepartamento = D.idDepartamento, (SELECT DOCUMENTO, FECHA, ROW_NUMBER() OVER (PARTITION BY DOCUMENTO ORDER BY ID_AUTORIZACION DESC) AS RowNum "
                        + "FROM SISPRESUPUESTOS_AUTORIZACIONES_XML_XLIC WHERE DOCUMENTO IS NOT NULL) Y ";
            }
            else
            {
                from += "FROM OrdenesCompra F INNER JOIN SolM S ON F.IDSolicitud = S.idSolicitud LEFT JOIN Departamentos D ON S.idDepartamento = D.idDepartamento ";
            }
            from += "WHERE ISNULL(F.Cancelada, 0) = 0 ";
            if (autorizadaExt)
            {
                from += "AND F.AUTORIZADAXLIC = -1 AND Y.RowNum = 1 AND F.FOLIO = Y.DOCUMENTO "; // SE AGREGO ESTA LINEA QUE CONSIDERA AUTORIZADAXLIC = -1
            }
            from += ") X";

            // The parenthesis opened here is closed by the final append. Trace with deptoGlobal
            // true: "(1=1 ...) ORDER BY FECHAX DESC". With deptoGlobal false: "(1=1 ...) AND
            // ID_DEPTO IN (" + iddepartamentoUsr + ") ORDER BY FECHAX DESC". So iddepartamentoUsr
            // must be a comma-separated list of IDs.
            string where = "(1=1" + validarFecha;
            if (idOrdenCompra != 0)
            {
                where = where + " AND ORDEN_COMPRA_ID=" + idOrdenCompra.ToString();
            }

            // With deptoGlobal and consultarTodos both set, the list is limited to departments
            // linked to the user in either user table. With deptoGlobal alone, no department
            // filter is added.
            if (deptoGlobal)
            {
                if (consultarTodos)
                {
                    where = where + " AND ID_DEPTO IN (SELECT ID_DEPARTAMENTO FROM SISPRESUPUESTOS_USUARIOS_DEPARTAMENTO WHERE " + "ID_USUARIO=" + idUsuario.ToString() + " UNION SELECT ID_DEPARTAMENTO FROM SISPRESUPUESTOS_USUARIOS WHERE ID_USUARIO = " + idUsuario.ToString()
                            + ")";
                }
            }
            else
            {
                where = where + ") AND ID_DEPTO IN (" + iddepartamentoUsr;
            }
            where += ") ORDER BY FECHAX DESC";

            SqlConnection connectionString = objConexionSQL.doConexionSQLContabilidad(empresa);
            ordCom = objFunciones.getSelectQueryBusquedaGrid(from, select, where, connectionString);

            string proveedor;
            string autorizacion;

            if (ordCom != null)
            {
                foreach (DataRow dr in ordCom.Rows)
                {
                    // The supplier name is looked up per row on the same open connection, one
                    // extra query for each order.
                    proveedor = objFunciones.getSelectQueryString("admCatalogoProveedores", "STRAZONSOCIAL01", "STCODIGO01 = '" + dr[5].ToString() + "'", connectionString);

                    // IDSolicitud is parsed as int, so a non-numeric value throws. Position 5
                    // shows the supplier name instead of the code that the select list puts there.
                    dgvOrdenCompra.Rows.Add(dr[0].ToString(), int.Parse(dr[1].ToString()), dr[2].ToString(), dr[3].ToString(), dr[4].ToString(), proveedor, dr[6].ToString(), dr[7].ToString(), dr[8].ToString(), dr[9].ToString(), dr[10].ToString(), dr[11].ToString(), dr[12].ToString(), dr[13].ToString(), dr[14].ToString(), dr[15].ToString(), dr[16].ToString());

                    // Para el proceso de licitación
                    if (autorizadaExt)
                    {
                        if (!dr["TIPO_COTIZACION"].ToString().Equals(""))
                        {
                            string var = objFunciones.getSelectQueryString("SISPRESUPUESTOS_DOCUMENTOS_ORDENES_COMPRAS", "PCP0023", "ORDEN_COMPRA_ID=" + idOrdenCompra.ToString(), connectionString);
                            var = objFunciones.getSelectQueryString("CODIGO_PROVEEDOR", "PCP0018", "DOCTO_PC_ID=" + var, connectionString);

                            if (!var.Equals(""))
                            {
                                var titulo = "Generar Conjunta";
                                // The dialog title depends on CodigoConcepto. The user's choice is
                                // stored in opcionCot, and the dialog's answer decides whether
                                // autorizadaExt stays on.
                                if (dr[13].ToString().Equals("F"))
                                {
                                    titulo = "Generar Nueva";
                                }

                                frmBotOpcs opc = new frmBotOpcs(titulo);
                                opc.ShowDialog();
                                opcionCot = opc.opcion;
                                autorizadaExt = opc.respuesta;
                            }
                            else
                            {
                                autorizadaExt = false;
                            }
                        }
                        else
                        {
                            autorizadaExt = false;
                        }
                    }
                }
            }
            // Closes the connection shared by the main query and every per-row lookup.
            objConexionSQL.doCerrarConexionSQL(connectionString);
        }

        /// <summary>
        /// Each row's amount is importe = quantity (cell 4) × price (cell 6). Withholdings from
        /// rates in cells 17, 19, 21, 23 and 25 accumulate, each applied to what remains; cells 7,
        /// 9 and 11 build a cascading IEPS; cells 13 and 15 give two more amounts. The row total is
        /// importe − withholdings + IEPS − (cell 14 + cell 16). Example: 2 × 50 = 100; rate 17 = 10
        /// gives 10; rate 19 = 10 gives 9, so 19 withheld; IEPS 8 gives 6.48; rate 13 = 16 gives
        /// 12.96; the total is 74.52.
        /// </summary>
        private void actualizarMontoDetalle()
        {
            // Realiza el calculo del detalle mostrado en el grid
            if (dgvDetalleOC.Rows.Count > 0)
            {
                float importe = 0;
                float cantidad = 0;
                float precio = 0;
                float iepsTasa = 0;
                float iepsCuota = 0;
                float ivaTasa = 0;
                float ivaRetenidoTasa = 0;
                float ivaRetenidoCuota = 0;
                float isrRetenidoTasa = 0;
                float isrRetenidoCuota = 0;
                float resultado = 0;
                float resultadoD = 0;
                float montoTotal = 0;
                float tc = 0;

                // An empty exchange rate defaults to 1 and is written back to the text box. In
                // pesos mode tc stays 0 and is not used.
                if (rbtnDolares.Checked)
                {
                    if (string.IsNullOrEmpty(txtTC.Text))
                    {
                        txtTC.Text = "1";
                    }

                    tc = float.Parse(txtTC.Text);
                }

                for (int i = 0; i < dgvDetalleOC.Rows.Count; i++)
                {
                    // A null cell value throws NullReferenceException. float.Parse uses the
                    // current culture, while results are written with "." as the decimal
                    // separator.
                    cantidad = float.Parse(dgvDetalleOC.Rows[i].Cells[4].Value.ToString());
                    precio = float.Parse(dgvDetalleOC.Rows[i].Cells[6].Value.ToString());
                    importe = precio * cantidad;
                    isrRetenidoTasa = float.Parse(dgvDetalleOC.Rows[i].Cells[17].Value.ToString());
                    isrRetenidoCuota = importe * (isrRetenidoTasa / 100);
                    dgvDetalleOC.Rows[i].Cells[18].Value = isrRetenidoCuota.ToString("0.00", CultureInfo.InvariantCulture);
                    isrRetenidoTasa = float.Parse(dgvDetalleOC.Rows[i].Cells[19].Value.ToString());
                    resultadoD = (importe - isrRetenidoCuota) * (isrRetenidoTasa / 100);
                    isrRetenidoCuota += resultadoD;
                    dgvDetalleOC.Rows[i].Cells[20].Value = resultadoD.ToString("0.00", CultureInfo.InvariantCulture);
                    isrRetenidoTasa = float.Parse(dgvDetalleOC.Rows[i].Cells[21].Value.ToString());
                    resultadoD = (importe - isrRetenidoCuota) * (isrRetenidoTasa / 100);
                    isrRetenidoCuota += resultadoD;
                    dgvDetalleOC.Rows[i].Cells[22].Value = resultadoD.ToString("0.00", CultureInfo.InvariantCulture);
                    isrRetenidoTasa = float.Parse(dgvDetalleOC.Rows[i].Cells[23].Value.ToString());
                    resultadoD = (importe - isrRetenidoCuota) * (isrRetenidoTasa / 100);
                    isrRetenidoCuota += resultadoD;
                    dgvDetalleOC.Rows[i].Cells[24].Value = resultadoD.ToString("0.00", CultureInfo.InvariantCulture);
                    isrRetenidoTasa = float.Parse(dgvDetalleOC.Rows[i].Cells[25].Value.ToString());
                    resultadoD = (importe - isrRetenidoCuota) * (isrRetenidoTasa / 100);
                    isrRetenidoCuota += resultadoD;
                    dgvDetalleOC.Rows[i].Cells[26].Value = resultadoD.ToString("0.00", CultureInfo.InvariantCulture);
                    iepsTasa = float.Parse(dgvDetalleOC.Rows[i].Cells[7].Value.ToString());
                    // The IEPS base is the amount after all withholdings, not the original
                    // importe.
                    iepsCuota = (importe - isrRetenidoCuota) * (iepsTasa / 100);
                    dgvDetalleOC.Rows[i].Cells[8].Value = iepsCuota.ToString("0.00", CultureInfo.InvariantCulture);
                    iepsTasa = float.Parse(dgvDetalleOC.Rows[i].Cells[9].Value.ToString());
                    resultado = (iepsCuota + (importe - isrRetenidoCuota)) * (iepsTasa / 100);
                    iepsCuota += resultado;
                    dgvDetalleOC.Rows[i].Cells[10].Value = resultado.ToString("0.00", CultureInfo.InvariantCulture);
                    iepsTasa = float.Parse(dgvDetalleOC.Rows[i].Cells[11].Value.ToString());
                    resultado = (iepsCuota + (importe - isrRetenidoCuota)) * (iepsTasa / 100);
                    iepsCuota += resultado;
                    dgvDetalleOC.Rows[i].Cells[12].Value = resultado.ToString("0.00", CultureInfo.InvariantCulture);
                    ivaTasa = float.Parse(dgvDetalleOC.Rows[i].Cells[13].Value.ToString());
                    ivaRetenidoTasa = (importe - isrRetenidoCuota) * (ivaTasa / 100);
                    dgvDetalleOC.Rows[i].Cells[14].Value = ivaRetenidoTasa.ToString("0.00", CultureInfo.InvariantCulture);
                    iepsTasa = float.Parse(dgvDetalleOC.Rows[i].Cells[15].Value.ToString());
                    ivaRetenidoCuota = (importe - isrRetenidoCuota) * (iepsTasa / 100);
                    dgvDetalleOC.Rows[i].Cells[16].Value = ivaRetenidoCuota.ToString("0.00", CultureInfo.InvariantCulture);
                    // Resultado refleja la cantidad de impuestos restados del total para obtener la cantidad total del artículo
                    float resultadoIva = 0;
                    resultadoIva = ivaRetenidoTasa + ivaRetenidoCuota;
                    montoTotal = montoTotal + (importe - isrRetenidoCuota + iepsCuota - resultadoIva);
                }

                // Pesos mode writes the total as MXN and sets the dollar box to "0". Dollars mode
                // writes the total as DLLS and total × tc as MXN. If neither button is checked,
                // both boxes stay unchanged.
                if (rbtnPesos.Checked)
                {
                    txtImporteMXN.Text = montoTotal.ToString("0.00", CultureInfo.InvariantCulture);
                    txtImporteDLLS.Text = "0";
                }

                if (rbtnDolares.Checked)
                {
                    txtImporteMXN.Text = (montoTotal * tc).ToString("0.00", CultureInfo.InvariantCulture);
                    txtImporteDLLS.Text = montoTotal.ToString("0.00", CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// The amount is formatted with the invariant culture so its decimal point is "." inside
        /// the SQL text. For example, 15000.5 produces "15000.5 BETWEEN MONTO_INICIAL AND
        /// MONTO_FINAL".
        /// </summary>
        private int getCantidadFirmas(double monto)
        {
            int cantidadMinima = 0;
            SqlConnection connectionString = objConexionSQL.doConexionSQLContabilidad(empresa);
            cantidadMinima = objFunciones.getSelectQueryInt("SISPRESUPUESTOS_FIRMAS", "FIRMAS", "TIPO_DOCUMENTO='OC' AND " + monto.ToString(CultureInfo.InvariantCulture) + " BETWEEN MONTO_INICIAL AND MONTO_FINAL", connectionString);
            objConexionSQL.doCerrarConexionSQL(connectionString);
            return cantidadMinima;
        }

        /// <summary>
        /// Writes the status text as given, inside quotes. The caller in this class passes the
        /// literal "Cancelada".
        /// </summary>
        private void doActualizarEstatusOrdenesCompra(int idCompra, string estadoDoc)
        {
            SqlConnection connectionString = objConexionSQL.doConexionSQLContabilidad(empresa);
            objFunciones.setUpdateQuery("OrdenesCompra", "Estatus='" + estadoDoc + "'", "IDOrdenCompra=" + idCompra.ToString(), connectionString);
            objConexionSQL.doCerrarConexionSQL(connectionString);
        }

        /// <summary>
        /// Stores the document number together with objSDK.serieFolio, so serieFolio must already
        /// hold that document's folio when this is called.
        /// </summary>
        private void doActualizarDocumentoOrdenesCompra(int idCompra, int documento)
        {
            SqlConnection connectionString = objConexionSQL.doConexionSQLContabilidad(empresa);

            objFunciones.setUpdateQuery("OrdenesCompra", "IDDocumentoComercial=" + documento.ToString() + ", IDComercial='" + objSDK.serieFolio + "'", "IDOrdenCompra=" + idCompra.ToString(), connectionString);
            objConexionSQL.doCerrarConexionSQL(connectionString);
        }

        /// <summary>
        /// Stamps the current local time, formatted with formatoFecha, the same pattern used for
        /// the license date filter.
        /// </summary>
        private void agregarFechaAutorizacion(int idOrdenCompra)
        {
            SqlConnection connectionString = objConexionSQL.doConexionSQLContabilidad(empresa);
            objFunciones.setUpdateQuery("OrdenesCompra", "FechaAutorizacion='" + System.DateTime.Now.ToString(formatoFecha) + "'", "IDOrdenCompra=" + idOrdenCompra.ToString(), connectionString);
            objConexionSQL.doCerrarConexionSQL(connectionString);
        }
    }
}
