/*
 * Lets the user pick a commercial document from the company database and choose which of its
 * product lines to import. On load and on each search, llenarCompraConsulta builds a filtered SQL
 * query and binds the result to the document list. Double-clicking a document locks the search
 * panel, and llenadoDetalles fills the line grid, where configPorConcepto hides the tax, retention
 * and discount column pairs that the document's concept or the general parameters turn off. Import
 * copies the ticked lines into the public dtMovComTem and closes the form; Cancel either returns
 * to the document list or closes. Each database step opens a connection through the connection
 * helper into the shared conexion field and closes it when done.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmImportarDocComercial : Form
    {

        #region Variables generales
        int idUsuario;

        /// <summary>
        /// consultaDoc is true while a document's lines are shown. txtSer, txtFol, dtpFec, cmbDep,
        /// cmbProv and btnBsq hold the enabled state of the search controls, saved on double-click
        /// and restored on Cancel. buscarOk records that a filtered search ran, so unchecking every
        /// filter reloads the full list.
        /// </summary>
        bool consultaDoc, txtSer, txtFol, dtpFec, cmbDep, cmbProv, buscarOk, btnBsq;

        string empresa;
        /// <summary>
        /// Format applied to the date picker value when it is spliced into the SQL search
        /// condition.
        /// </summary>
        string formatoFecha;
        /// <summary>
        /// The current culture's short date pattern, used only to display the date column of the
        /// document grid.
        /// </summary>
        string sysFormat;
        /// <summary>
        /// Concept code of the selected document, read from hidden column 11 and passed to
        /// configPorConcepto.
        /// </summary>
        string codigoConcepto;

        /// <summary>
        /// Public result, rebuilt by llenarTablaTemporal from the ticked lines just before the form
        /// closes on Import.
        /// </summary>
        public DataTable dtMovComTem;
        /// <summary>
        /// Id of the selected document, taken from hidden column 0; it holds "NA" until a document
        /// is read.
        /// </summary>
        public string idDoc = @"NA";
        #endregion

        #region Conexiones
        clsFuncionesConexionSQL objConexionSQL = new clsFuncionesConexionSQL();
        clsFunciones objFunciones = new clsFunciones();
        clsFuncionesSDKC objSDK = new clsFuncionesSDKC();

        /// <summary>
        /// Shared by every handler; each one assigns a fresh connection, uses it and closes it
        /// before returning.
        /// </summary>
        SqlConnection conexion;

        /// <summary>
        /// Shown and closed by ventanaEspera around each grid load.
        /// </summary>
        private WaitFormFunc waitForm = new WaitFormFunc();

        #endregion

        public frmImportarDocComercial(string empresa, string formatoFecha, int idUsuario)
        {
            // configVentana runs after InitializeComponent, so its position and border settings
            // replace the designer values.
            InitializeComponent();
            configVentana();
            this.empresa = empresa;
            this.formatoFecha = formatoFecha;
            this.idUsuario = idUsuario;

            sysFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

        }

        private void frmImportarDocComercial_Load(object sender, EventArgs e)
        {
            // One connection serves both configControles and the first list load, and is closed
            // after both.
            conexion = objConexionSQL.doConexionSQLContabilidad(empresa);
            configControles(conexion);
            // The first load runs with busqueda false, so no filter is added and every active
            // document is listed.
            if (!llenarCompraConsulta(conexion, 0, false))
            {
                MessageBox.Show(@"Datos vacíos, verifique.", @"Imp.Doc.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            objConexionSQL.doCerrarConexionSQL(conexion);

        }

        #region Funciones

        #region Literal de texto SQL
        /// <summary>
        /// Wraps a value as a SQL string literal: null becomes '' and each quote is doubled, so a'b
        /// becomes 'a''b'.
        /// </summary>
        private static string literalSQL(string valor)
        {
            return @"'" + (valor ?? @"").Replace(@"'", @"''") + @"'";
        }
        #endregion

        #region Configuración de control de ventana
        public void configVentana()
        {

            StartPosition = FormStartPosition.CenterScreen;
            Location = Screen.PrimaryScreen.WorkingArea.Location;
            FormBorderStyle = FormBorderStyle.FixedSingle;

        }
        #endregion

        #region Configurar tamaño del DropDownST
        /// <summary>
        /// Metodo para configurar el tamaño de los DropDownST de los combobox según la descripcion mas grande
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="columna"></param>
        /// <param name="cb"></param>
        private void tamanoDropComboBox(DataTable dt, int columna, ComboBox cb, int caracteres)
        {
            // Only lengths above the threshold caracteres are recorded, so maxLongitud stays 0
            // when no value exceeds it and the width is left alone.
            int maxLongitud = 0;
            int longitud = 0;

            foreach (DataRow dr in dt.Rows)
            {
                longitud = dr[columna].ToString().Length;
                if (longitud > maxLongitud)
                    if (longitud > caracteres)
                    {
                        maxLongitud = longitud;
                    }
            }

            if (maxLongitud > caracteres)
            {
                // Each character past the threshold adds 10 pixels: with caracteres 30 and a
                // longest value of 42 characters, the drop-down grows by 120.
                maxLongitud = maxLongitud - caracteres;
                cb.DropDownWidth = cb.DropDownWidth + (maxLongitud * 10);
            }
        }
        #endregion

        #region Configuración de los controles
        public void configControles(SqlConnection conCC)
        {

            #region ValoreControles
            // Value and display are both the description, so the concept filter in
            // llenarCompraConsulta compares admDocumentos.concepto with this text.
            DataTable dt = objFunciones.getSelectQueryBusquedaGrid(@"admCatalogoConceptosDocumentos", @"descripcionConcepto", @"cveDoc = 'COCLI' and docSistema = 0 AND noDocumentos = 0" +
                                            @" AND idConceptoDocto <> 1004;", conCC);
            if (dt != null && dt.Rows.Count > 0)
            {
                cmbConcepto.ValueMember = @"descripcionConcepto";
                cmbConcepto.DisplayMember = @"descripcionConcepto";
                cmbConcepto.DataSource = dt.DefaultView;
                tamanoDropComboBox(dt, 0, cmbConcepto, 30);
                // Index -1 leaves nothing chosen until chkConcepto selects the first item.
                cmbConcepto.SelectedIndex = -1;
            }

            // The value member idCliente is what the client filter puts into the query; only the
            // short name is shown.
            dt = objFunciones.getSelectQueryBusquedaGrid(@"admClientes", @"idCliente, nombreCorto", @"estatus = 'ACTIVO';", conCC);
            if (dt != null && dt.Rows.Count > 0)
            {
                cmbClientes.ValueMember = @"idCliente";
                cmbClientes.DisplayMember = @"nombreCorto";
                cmbClientes.DataSource = dt.DefaultView;
                tamanoDropComboBox(dt, 1, cmbClientes, 30);
                cmbClientes.SelectedIndex = -1;
            }

            // The ten unit-name fields of the first row name the ten column pairs 14 to 33 of
            // dgvDetalle. The first column of each pair gets the name plus " (Contablizable)" and
            // the second gets the bare name. Only Rows[0] is read.
            dt = objFunciones.getSelectQueryBusquedaGrid(@"admUnidadesMedidaPeso", @"nombreUM1, nombreUM2, nombreUM3, nombreUM4, nombreUM5, nombreUM6, nombreUM7, nombreUM8, nombreUM9, nombreUM10", @"", conCC);
            if (dt != null && dt.Rows.Count > 0)
            {
                dgvDetalle.Columns[14].HeaderText = dt.Rows[0][0].ToString().Trim()+@" (Contablizable)";
                dgvDetalle.Columns[15].HeaderText = dt.Rows[0][0].ToString().Trim();
                dgvDetalle.Columns[16].HeaderText = dt.Rows[0][1].ToString().Trim()+@" (Contablizable)";
                dgvDetalle.Columns[17].HeaderText = dt.Rows[0][1].ToString().Trim();
                dgvDetalle.Columns[18].HeaderText = dt.Rows[0][2].ToString().Trim()+@" (Contablizable)";
                dgvDetalle.Columns[19].HeaderText = dt.Rows[0][2].ToString().Trim();
                dgvDetalle.Columns[20].HeaderText = dt.Rows[0][3].ToString().Trim() + @" (Contablizable)";
                dgvDetalle.Columns[21].HeaderText = dt.Rows[0][3].ToString().Trim();
                dgvDetalle.Columns[22].HeaderText = dt.Rows[0][4].ToString().Trim() + @" (Contablizable)";
                dgvDetalle.Columns[23].HeaderText = dt.Rows[0][4].ToString().Trim();
                dgvDetalle.Columns[24].HeaderText = dt.Rows[0][5].ToString().Trim() + @" (Contablizable)";
                dgvDetalle.Columns[25].HeaderText = dt.Rows[0][5].ToString().Trim();
                dgvDetalle.Columns[26].HeaderText = dt.Rows[0][6].ToString().Trim() + @" (Contablizable)";
                dgvDetalle.Columns[27].HeaderText = dt.Rows[0][6].ToString().Trim();
                dgvDetalle.Columns[28].HeaderText = dt.Rows[0][7].ToString().Trim() + @" (Contablizable)";
                dgvDetalle.Columns[29].HeaderText = dt.Rows[0][7].ToString().Trim();
                dgvDetalle.Columns[30].HeaderText = dt.Rows[0][8].ToString().Trim() + @" (Contablizable)";
                dgvDetalle.Columns[31].HeaderText = dt.Rows[0][8].ToString().Trim();
                dgvDetalle.Columns[32].HeaderText = dt.Rows[0][9].ToString().Trim() + @" (Contablizable)";
                dgvDetalle.Columns[33].HeaderText = dt.Rows[0][9].ToString().Trim();
            }


            // retISR_IVA holds '|'-separated flags, one per pair. Flag i equal to "1" shows
            // columns 14+2i and 15+2i; any other value hides them. For example, "1|0|..." shows 14
            // and 15 and hides 16 and 17. Positions 0 to 9 are read, so the value is expected to
            // carry ten fields.
            string retISR_IVA = objFunciones.getSelectQueryString(@"admParametrosGenerales", @"retISR_IVA", @"", conCC);
            if (retISR_IVA != null && !retISR_IVA.Equals(@""))
            {
                string[] retISR_IVAVec = retISR_IVA.Split('|');
                dgvDetalle.Columns[14].Visible = retISR_IVAVec[0].Equals(@"1") ? true : false;
                dgvDetalle.Columns[15].Visible = dgvDetalle.Columns[14].Visible;

                dgvDetalle.Columns[16].Visible = retISR_IVAVec[1].Equals(@"1") ? true : false;
                dgvDetalle.Columns[17].Visible = dgvDetalle.Columns[16].Visible;

                dgvDetalle.Columns[18].Visible = retISR_IVAVec[2].Equals(@"1") ? true : false;
                dgvDetalle.Columns[19].Visible = dgvDetalle.Columns[18].Visible;

                dgvDetalle.Columns[20].Visible = retISR_IVAVec[3].Equals(@"1") ? true : false;
                dgvDetalle.Columns[21].Visible = dgvDetalle.Columns[20].Visible;

                dgvDetalle.Columns[22].Visible = retISR_IVAVec[4].Equals(@"1") ? true : false;
                dgvDetalle.Columns[23].Visible = dgvDetalle.Columns[22].Visible;

                dgvDetalle.Columns[24].Visible = retISR_IVAVec[5].Equals(@"1") ? true : false;
                dgvDetalle.Columns[25].Visible = dgvDetalle.Columns[24].Visible;

                dgvDetalle.Columns[26].Visible = retISR_IVAVec[6].Equals(@"1") ? true : false;
                dgvDetalle.Columns[27].Visible = dgvDetalle.Columns[26].Visible;

                dgvDetalle.Columns[28].Visible = retISR_IVAVec[7].Equals(@"1") ? true : false;
                dgvDetalle.Columns[29].Visible = dgvDetalle.Columns[28].Visible;

                dgvDetalle.Columns[30].Visible = retISR_IVAVec[8].Equals(@"1") ? true : false;
                dgvDetalle.Columns[31].Visible = dgvDetalle.Columns[30].Visible;

                dgvDetalle.Columns[32].Visible = retISR_IVAVec[9].Equals(@"1") ? true : false;
                dgvDetalle.Columns[33].Visible = dgvDetalle.Columns[32].Visible;
            }
            #endregion

        }
        #endregion

        #region Llenado de OC
        /// <summary>
        /// Función para llenar orden de compra
        /// </summary>
        /// <param name="idOrdenCompra"></param>
        /// <returns></returns>
        private bool llenarCompraConsulta(SqlConnection conLCC, int idOrdenCompra, bool busqueda)
        {
            // The wait form opens first and is closed on both return paths below.
            ventanaEspera(true);

            gbCondicionesBusqueda.Visible = true;

            DataTable dt;

            // Twelve columns whose positions the grid code below relies on: 0 idDocumento
            // (hidden), 1 the date, 7 the sum of the three taxes, 8 total and 11 the concept code
            // (hidden).
            string columns = @"idDocumento, fechaRecordatorio, noFolio, serie, nombreCliente, montoNeto, montoDescuento, montoImpuesto1 + montoImpuesto2 + montoImpuesto3, total, 
                            referenciaForma3, CO_ConCom.cveDoc, CO_ConCom.codigoConcepto";
            string table = @"admDocumentos INNER JOIN admClientes ON admDocumentos.idCliente = admClientes.idCliente LEFT OUTER JOIN admConceptos 
                            ON admDocumentos.concepto = admConceptos.concepto INNER JOIN CO_ConCom WITH(NOLOCK) ON admDocumentos.concepto = CO_ConCom.codigoConcepto";
            // The condition text carries its own WHERE, then the optional AND filters, then the
            // GROUP BY. Every filter must be appended before the GROUP BY at the end.
            string condicion = @"WHERE admDocumentos.IDCATCONTROLENCABEZADODOCUMENTO = 0 AND estatus = 'ACTIVO' 
                            ";

            #region Busqueda

            if (busqueda)
            {
                if (chkFolio.Checked)
                {
                    if (!txtSerie.Text.Equals(@""))
                    {
                        // The serie is embedded as a literal with doubled quotes.
                        condicion += @"AND serie = " + @"'" + txtSerie.Text.Replace(@"'", @"''") + @"' ";
                    }
                    if (!txtFolio.Text.Equals(@""))
                    {
                        long folio;
                        // A folio that does not parse as a long adds no filter, so the search runs
                        // on the other conditions only.
                        if (long.TryParse(txtFolio.Text, out folio))
                        {
                            condicion += @"AND noFolio = " + folio;
                        }
                    }
                }
                if (chkFecha.Checked)
                {
                    condicion += @"AND admDocumentos.fecha = " + @"'" + dtpFechaB.Value.ToString(formatoFecha) + @"' ";
                }
               
                if (chkConcepto.Checked)
                {
                    // SelectedValue is the concept description, because of how configControles
                    // binds cmbConcepto.
                    condicion += @"AND admDocumentos.concepto = " + literalSQL(cmbConcepto.SelectedValue.ToString()) + @" ";
                }
                if (chkClientes.Checked)
                {
                    condicion += @"AND admDocumentos.idCliente = " + literalSQL(cmbClientes.SelectedValue.ToString()) + @" ";
                }
            }

            // The GROUP BY is appended whether or not filters were added, so it always closes the
            // condition.
            condicion += @"GROUP BY idDocumento, fechaRecordatorio, noFolio, serie, nombreCliente, admDocumentos.total, montoImpuesto1, montoImpuesto2, montoImpuesto3, montoNeto, montoDescuento, 
                         referenciaForma3, CO_ConCom.cveDoc, CO_ConCom.codigoConcepto";
            #endregion

            dt = objFunciones.getSelectQueryBusquedaGrid(table, columns, condicion, conLCC);

            // With no rows, the grid keeps whatever it showed before; only the false return
            // reports the empty result.
            if (dt != null && dt.Rows.Count > 0)
            {
                dgvCotizaciones.DataSource = dt;
                //Valores para editar el datagridview
                dgvCotizaciones.Columns[0].Visible = false;
                dgvCotizaciones.Columns[11].Visible = false;
                //Formato de fecha
                dgvCotizaciones.Columns[1].DefaultCellStyle.Format = sysFormat;
                // Column 8 is the document total, shown as currency.
                dgvCotizaciones.Columns[8].DefaultCellStyle.Format = @"c";
                //Alineación de texto
                dgvCotizaciones.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvCotizaciones.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvCotizaciones.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
               
                dgvCotizaciones.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvCotizaciones.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvCotizaciones.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                
            }
            else
            {
                ventanaEspera(false);
                return false;
            }

            ventanaEspera(false);

            return true;

        }
        #endregion

        #region Ventana de espera
        /// <summary>
        /// Función para desabilitar y habilitar ventana y mostrar formauto espera
        /// </summary>
        /// <param name="onOff"></param>
        private void ventanaEspera(bool onOff, bool conMens = false, string mensaje = "")
        {
            if (onOff)
            {
                waitForm.Show((Form)this, conMens, mensaje);
                // Thread.Sleep blocks the calling thread for one second after the wait form
                // appears, so every load takes at least that long.
                System.Threading.Thread.Sleep(1000);
            }
            else
            {
                waitForm.Close();
            }
        }
        #endregion

        #region Carga y lectura del documento

        /// <summary>
        /// Reads the document id and concept code from hidden columns 0 and 11 of the current row.
        /// Any exception, such as a missing current row, is shown, and false keeps the detail load
        /// from running.
        /// </summary>
        private bool lecturaCabeceraDoc()
        {
            try
            {
                idDoc = dgvCotizaciones.CurrentRow.Cells[0].Value.ToString();
                codigoConcepto = dgvCotizaciones.CurrentRow.Cells[11].Value.ToString();
            }
            catch (Exception e)
            {
                MessageBox.Show(@"Error: " + e.Message, @"Imp.Doc.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Función para llenar los detalles del documento
        /// </summary>
        private void llenadoDetalles(SqlConnection conLD)
        {
            try
            {
                ventanaEspera(true);

                DataTable dt;
                // Select positions map one to one onto grid columns 1 to 35 through the Rows.Add
                // below. dr[3], the tipo id, goes to Tipo; dr[4], the joined classification codes,
                // goes to Código; estatus goes to column 10; the IVA percent goes to column 14;
                // total and observaciones go to 34 and 35. Fields from montoDescuento onward are
                // selected but not copied. The IVA percent is montoIVA*100/montoTotal, with 0 when
                // montoTotal is 0; for example, 16 on 100 gives 16.
                string columnsD = @"admMovimientos.idMovimiento, admMovimientos.idTipoProducto, admMovimientos.idProducto, admTiposProducto.idTipoProducto, 
                                idReferencia + ' ' + codigoConceptoClasificacionAlterno + ' ' + codigoConceptoClasificacion + ' ' + codigoConceptoClasificacionAdicional1 + ' ' + codigoConceptoClasificacionAdicional2, nombreProducto, cantidad, admUnidadesMedidaPeso.idUnidad, admUnidadesMedidaPeso.nombreUM1, 
                                estatus, admMovimientos.almacenDestino, precio, montoTotal, CASE WHEN montoTotal = 0 THEN 0 ELSE montoIVA * 100 / montoTotal END, montoIVA, impuesto2p,impuesto2, impuesto3p, impuesto3, retencion1p, montoRetencion1, retencion2p, montoRetencion2, admMovimientos.descuentoMovimiento1p, 
                                admMovimientos.montoDescuentoMovimiento1, admMovimientos.descuentoMovimiento2p, admMovimientos.montoDescuentoMovimiento2, admMovimientos.descuentoMovimiento3p, admMovimientos.montoDescuentoMovimiento3, 
                                admMovimientos.descuentoMovimiento4p, admMovimientos.montoDescuentoMovimiento4, admMovimientos.descuentoMovimiento5p, admMovimientos.montoDescuentoMovimiento5
                                ,total, observaciones, montoDescuento, numerodecimalesUM1, orden, admMovimientos.retencion3p, admMovimientos.montoRetencion3, admMovimientos.retencion4p, admMovimientos.montoRetencion4";
                string tableD = @"admMovimientos INNER JOIN admProductos ON admMovimientos.idProducto = admProductos.idProducto INNER JOIN admTiposProducto ON admMovimientos.idTipoProducto = admTiposProducto.idTipoProducto 
                                    INNER JOIN admUnidadesMedidaPeso ON admMovimientos.unidadMovimiento = admUnidadesMedidaPeso.idUnidad";
                // Movements are listed newest first; idDoc is quoted as a string literal.
                string condicionD = @"WHERE idDocumento = " + literalSQL(idDoc) + @" ORDER BY admMovimientos.idMovimiento DESC";

                dt = objFunciones.getSelectQueryBusquedaGrid(tableD, columnsD, condicionD, conLD);

                
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Visibility of columns 14 to 33 is set from the document's concept before any
                    // row is added.
                    configPorConcepto(dgvDetalle, 14, codigoConcepto, conLD);

                    foreach (DataRow dr in dt.Rows)
                    {
                        // The leading false fills the unticked check cell. Rows are only appended,
                        // so the caller clears the grid first.
                        dgvDetalle.Rows.Add(false, dr[0], dr[1], dr[2], dr[3], dr[4], dr[5], dr[6], dr[7], dr[8], dr[9],
                        dr[10], dr[11], dr[12], dr[13], dr[14], dr[15], dr[16], dr[17], dr[18], dr[19], dr[20], dr[21], dr[22]
                        , dr[23], dr[24], dr[25], dr[26], dr[27], dr[28], dr[29], dr[30], dr[31], dr[32], dr[33], dr[34]);
                    }
                    dgvDetalle.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
            }
            catch (Exception e)
            {
                // The wait form is closed before the error box appears; the close after the catch
                // runs as well.
                ventanaEspera(false);
                MessageBox.Show(@"Error: " + e.Message, @"Imp.Doc.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            ventanaEspera(false);
        }

        private bool llenarTablaTemporal()
        {
            // Columns.Add() with no name creates Column1 to Column11; consumers of dtMovComTem
            // rely on position.
            dtMovComTem = new DataTable();
            dtMovComTem.Columns.Add();
            dtMovComTem.Columns.Add();
            dtMovComTem.Columns.Add();
            dtMovComTem.Columns.Add();
            dtMovComTem.Columns.Add();
            dtMovComTem.Columns.Add();
            dtMovComTem.Columns.Add();
            dtMovComTem.Columns.Add();
            dtMovComTem.Columns.Add();
            dtMovComTem.Columns.Add();
            dtMovComTem.Columns.Add();

            // An empty grid returns false with no message; the Import handler reports that case
            // itself.
            if (dgvDetalle.Rows.Count>0)
            {
                bool checkVerify = false;
                // Moving the current cell to column 4 ends any edit in the check column, so a box
                // ticked just before Import is committed and read as True.
                dgvDetalle.CurrentCell = dgvDetalle.Rows[dgvDetalle.CurrentCell.RowIndex].Cells[4];
                foreach (DataGridViewRow dr in dgvDetalle.Rows)
                {
                    // Check values are bools, so their text is "True" or "False"; a first pass
                    // confirms that at least one box is ticked.
                    if (dr.Cells[0].Value.ToString().Equals(@"True"))//Verificar que exista alguna casilla de verificación seleccionada
                    {
                        checkVerify = true;
                    }
                }

                if (checkVerify)
                {
                    foreach (DataGridViewRow dr in dgvDetalle.Rows)
                    {
                        if (dr.Cells[0].Value.ToString().Equals(@"True"))
                        {//Si la casilla de verificación está seleccionada
                            // Output order: code, description, tipo, quantity, unit name, unit id,
                            // observations, movement id, product id, tipo id, total. These come
                            // from grid cells 5, 6, 4, 7, 9, 8, 35, 1, 3, 2 and 34.
                            dtMovComTem.Rows.Add(
                             dr.Cells[5].Value.ToString(),
                             dr.Cells[6].Value.ToString(),
                             dr.Cells[4].Value.ToString(),
                             dr.Cells[7].Value.ToString(),
                             dr.Cells[9].Value.ToString(),
                             dr.Cells[8].Value.ToString(),
                             dr.Cells[35].Value.ToString(),
                             dr.Cells[1].Value.ToString(),
                             dr.Cells[3].Value.ToString(),
                             dr.Cells[2].Value.ToString(),
                             dr.Cells[34].Value.ToString()
                            );
                        }
                    }
                }
                else
                {
                    MessageBox.Show(@"Ninguna casilla de verificación seleccionada, verifique.", @"Imp.Doc." , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }
        #endregion

        #region Configuración de control de check box de porcentajes
        /// <summary>
        /// Sets the visibility of the column pairs starting at columnaInicio from the concept's ten
        /// CO_ConCom fields, then narrows it with the retISR_IVA flags from the general parameters.
        /// </summary>
        private void configPorConcepto(DataGridView dgv, int columnaInicio, string codigoConcepto, SqlConnection conCPC)
        {
            string columns = "";
            string retISR_IVA = "";

            string condicion2 = @" WHERE (CO_ConCom.codigoConcepto = " + literalSQL(codigoConcepto) + @");";

            DataTable dt = new DataTable();
            
            // Ten fields, one per pair: with columnaInicio 14 they cover columns 14 to 33.
            columns = @" aportacion, razon, pension, neto, descuento, descuentoA, descuentoB, descuentoC, descuentoD, noAplica";

            dt = objFunciones.getSelectQueryBusquedaGrid(@"CO_ConCom", columns, condicion2, conCPC);
            if (dt != null && dt.Rows.Count > 0)
            {
                int m = columnaInicio;
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // "NA" hides both columns of the pair.
                    if (dt.Rows[0][i].ToString().Equals(@"NA"))
                    {
                        dgv.Columns[m].Visible = false;
                        m++;
                        dgv.Columns[m].Visible = false;
                    }
                    else
                    {
                        // Otherwise the field is split on '|': the first token rules column m and
                        // the second rules m+1. "1" or "2" hides the column, "$" or "%" shows it,
                        // and "NA" or any other token leaves it as it was. For "1|%", column 14 is
                        // hidden and column 15 is shown.
                        string[] dtsplit = dt.Rows[0][i].ToString().Split('|');
                        for (int j = 0; j < dtsplit.Length; j++)
                        {
                            if (!dtsplit[j].Equals(@"NA"))
                            {
                                if (dtsplit[j].Equals(@"1"))
                                {
                                    dgv.Columns[m].Visible = false;
                                }
                                else if(dtsplit[j].Equals(@"2"))
                                {
                                    dgv.Columns[m].Visible = false;
                                }
                                else if (dtsplit[j].Equals(@"$"))
                                {
                                    dgv.Columns[m].Visible = true;
                                }
                                else if (dtsplit[j].Equals(@"%"))
                                {
                                    dgv.Columns[m].Visible = true;
                                }
                            }
                            // m advances only after the first token, so any tokens beyond the
                            // second also act on column m+1.
                            if (j<1)
                            {
                                m++;
                            }
                        }
                    }
                    // Each field consumes exactly two columns: an "NA" field through the inner
                    // increment plus this one, a split field through the j=0 step plus this one.
                    m++;
                }

                // The second pass reads the flags one character per pair, skipping '|'. A visible
                // column stays visible only on '1', and a hidden column is never shown again, so
                // the result is the concept rule AND the flag.
                retISR_IVA = objFunciones.getSelectQueryString(@"admParametrosGenerales", @"retISR_IVA", @"", conCPC);
                if (retISR_IVA != null && !retISR_IVA.Equals(@""))
                {
                    
                    m = columnaInicio;
                    for (int k = 0; k < retISR_IVA.Length; k++)
                    {
                        if (!retISR_IVA[k].Equals('|'))
                        {
                            if (dgv.Columns[m].Visible)
                            {
                                if (retISR_IVA[k].Equals('1'))
                                {
                                    dgv.Columns[m].Visible = true;
                                }
                                else
                                {
                                    dgv.Columns[m].Visible = false;
                                }
                            }
                            m++;
                            if (dgv.Columns[m].Visible)
                            {
                                if (retISR_IVA[k].Equals('1'))
                                {
                                    dgv.Columns[m].Visible = true;
                                }
                                else
                                {
                                    dgv.Columns[m].Visible = false;
                                }
                            }
                            m++;
                        }
                    }
                }
                
            }
        }
        #endregion
        #endregion

        #region Eventos

        #region Eventos Toolbars
        private void tsbCancelarOrdenCompra_Click(object sender, EventArgs e)
        {
            // consultaDoc true means a document's lines are open, so Cancel returns to the
            // document list instead of closing the form.
            if (consultaDoc)
            {
                tsbCancelarOrdenCompra.Text = @"Cancelar";
                dgvDetalle.Rows.Clear();
                dgvDetalle.Enabled = false;
                tsbImportar.Enabled = false;
                chkFolio.Enabled = true;
                chkClientes.Enabled = true;
                chkFecha.Enabled = true;
                chkConcepto.Enabled = true;


                // Restores the enabled states saved on double-click, which followed the filter
                // checkboxes at that moment.
                txtSerie.Enabled = txtSer;
                txtFolio.Enabled = txtFol;
                dtpFechaB.Enabled = dtpFec;
                cmbClientes.Enabled = cmbDep;
                cmbConcepto.Enabled = cmbProv;
                btnBuscar.Enabled = btnBsq;
                

                dgvCotizaciones.Enabled = true;
                pBusqueda.Visible = true;

                consultaDoc = false;
            }
            else
            {
                Close();
            }

        }

        /// <summary>
        /// Import closes the form only when llenarTablaTemporal filled dtMovComTem; with no ticked
        /// line, the form stays open after its message.
        /// </summary>
        private void tsbCanLinOC_Click(object sender, EventArgs e)
        {
            if (dgvDetalle.Rows.Count > 0)
            {
                if (llenarTablaTemporal())
                {
                    Close();
                }
            }
            else
            {
                MessageBox.Show(@"Ningún producto almacenado.", @"Imp.Doc.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region Eventos de busqueda
        private void btnBuscar_Click(object sender, EventArgs e)
        {
            // Set before validation, so even a rejected search makes a later uncheck-all reload
            // the full list.
            buscarOk = true;
            bool validar = false;
            if (chkFolio.Checked)
            {
                // With Folio checked, at least one of serie or folio must be filled.
                if (txtFolio.Text.Equals(@"") && txtSerie.Text.Equals(@""))
                {
                    validar = true;
                }
            }

            if (!validar)
            {
                conexion = objConexionSQL.doConexionSQLContabilidad(empresa);
                if (!llenarCompraConsulta(conexion, 0, true))
                {
                    MessageBox.Show(@"Datos vacíos, verifique.", @"Imp.Doc.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                objConexionSQL.doCerrarConexionSQL(conexion);
            }
            else
            {
                MessageBox.Show(@"Debe de seleccionar no. folio o serie.", @"Imp.Doc.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        private void txtCotizacionB_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys reach txtFolio; pasted text is not filtered here, and a
            // non-numeric folio is ignored by the TryParse in llenarCompraConsulta.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void chkFolio_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFolio.Checked)
            {
                txtSerie.Enabled = true;
                txtFolio.Enabled = true;
            }else
            {
                // Both boxes are cleared so they start empty when Folio is checked again.
                txtSerie.Text = "";
                txtSerie.Enabled = false;
                txtFolio.Text = "";
                txtFolio.Enabled = false;
            }
            activarBoton();
        }

        private void chkFecha_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFecha.Checked)
            {
                dtpFechaB.Enabled = true;
            }
            else
            {
                dtpFechaB.Enabled = false;
            }
            activarBoton();
        }

        private void chkClientes_CheckedChanged(object sender, EventArgs e)
        {
            if (chkClientes.Checked)
            {
                cmbClientes.Enabled = true;
                if (cmbClientes.Items.Count > 0)
                {
                    // Selecting the first client gives SelectedValue a value for the search
                    // filter.
                    cmbClientes.SelectedIndex = 0;
                }
            }
            else
            {
                cmbClientes.Enabled = false;
                // Index -1 clears the selection while the filter is off.
                cmbClientes.SelectedIndex = -1;
            }
            activarBoton();
        }

        private void chkConcepto_CheckedChanged(object sender, EventArgs e)
        {
            if (chkConcepto.Checked)
            {
                if (cmbConcepto.Items.Count > 0)
                {
                    cmbConcepto.SelectedIndex = 0;
                    cmbConcepto.Enabled = true;
                }else
                {
                    MessageBox.Show(@"No se encuentra ningún concepto.", @"Imp.Doc." , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Setting Checked to false re-enters this handler through its else branch,
                    // which disables the combo and calls activarBoton; activarBoton then runs
                    // again below.
                    chkConcepto.Checked = false;
                }
            }
            else
            {
                cmbConcepto.Enabled = false;
                cmbConcepto.SelectedIndex = -1;
            }
            activarBoton();
        }

        private void activarBoton()
        {
            
            // Buscar is enabled while any filter is checked.
            if (chkClientes.Checked || chkConcepto.Checked || chkFecha.Checked || chkFolio.Checked)
            {
                btnBuscar.Enabled = true;
            }
            else
            {
                btnBuscar.Enabled = false;
                // buscarOk means the grid may hold filtered results. With every filter off, the
                // unfiltered list is reloaded once and the flag is reset.
                if (buscarOk)
                {
                    buscarOk = false;
                    conexion = objConexionSQL.doConexionSQLContabilidad(empresa);
                    llenarCompraConsulta(conexion, 0, false);
                    objConexionSQL.doCerrarConexionSQL(conexion);
                }
            }
        }
        #endregion

        #region Eventos del dgvCotizaciones
        private void dgvCotizaciones_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, so header double-clicks are ignored.
            if (e.RowIndex > -1)
            {
                tsbCancelarOrdenCompra.Text = @"Cancelar";
                dgvCotizaciones.Enabled = false;
                tsbImportar.Enabled = true;
                chkFolio.Enabled = false;
                chkClientes.Enabled = false;
                chkFecha.Enabled = false;
                chkConcepto.Enabled = false;

                // States are saved before the controls are disabled; if these steps were swapped,
                // false would be saved and Cancel would leave the search controls disabled.
                txtSer = txtSerie.Enabled;
                txtFol = txtFolio.Enabled;
                dtpFec = dtpFechaB.Enabled;
                cmbDep = cmbClientes.Enabled;
                cmbProv = cmbConcepto.Enabled;
                btnBsq = btnBuscar.Enabled;

                txtSerie.Enabled = false;
                txtFolio.Enabled = false;
                dtpFechaB.Enabled = false;
                cmbClientes.Enabled = false;
                cmbConcepto.Enabled = false;
                btnBuscar.Enabled = false;
                
                dgvDetalle.Enabled = true;

                consultaDoc = true;
                // Cleared here because llenadoDetalles only appends rows.
                dgvDetalle.Rows.Clear();
                conexion = objConexionSQL.doConexionSQLContabilidad(empresa);

                // Details load only if the id and concept code were read from the selected row.
                if (lecturaCabeceraDoc())
                {
                    llenadoDetalles(conexion);
                }
                objConexionSQL.doCerrarConexionSQL(conexion);
            }

        }
        #endregion

        private void dgvDetalle_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header of the check column ticks every editable check cell; it never
            // unticks them.
            if (e.RowIndex == -1 && e.ColumnIndex == 0 )
            {
                if (dgvDetalle.CurrentCell != null)
                {
                    // The current cell moves off the check column first, ending any edit there
                    // before the values are set.
                    dgvDetalle.CurrentCell = dgvDetalle.Rows[dgvDetalle.CurrentCell.RowIndex].Cells[4];
                }
                foreach (DataGridViewRow dr in dgvDetalle.Rows)
                {
                    if (!dr.Cells[0].ReadOnly)
                    {
                        dr.Cells[0].Value = true;
                    }
                }
            }
        }
        #endregion
    }
}
