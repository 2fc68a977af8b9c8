/*
 * Generates purchase orders from the quotation grids and lets prices be edited and totalled again
 * in the purchase form. Generating first commits pending edits in the five detail grids and
 * recalculates. It then creates the orders with status "4" or "2", chosen by amount validation,
 * the user's authorization and the number of signatures needed. Afterwards it resets the form and
 * reloads the request list. calcularMontos keeps each grid's amount box in step with its checked
 * rows, and is triggered by cell edits. tsmiModificarPrecios unlocks the inputs that
 * calcularMontos reads, while the handlers share the form fields modo, idCompra, empresa and
 * idDepartamentoCorreo.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmCompra : Form
    {

        private void tsmGenerar_Click(object sender, EventArgs e)
        {
            // EndEdit commits any cell still being edited in each grid, so
            // obtenerProductosSeleccionados and the recalculation below see the values the user
            // last typed.
            dgvDetalle1.EndEdit();
            dgvDetalle2.EndEdit();
            dgvDetalle3.EndEdit();
            dgvDetalle4.EndEdit();
            dgvDetalle5.EndEdit();
            bool validar;
            String[] ordenes;
            int totalPartidasSeleccionadas = obtenerProductosSeleccionados();

            if (totalPartidasSeleccionadas == 0)
            {
                MessageBox.Show("Marque por lo menos un producto/servicio", "Orden de compra", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                this.btnCalcula_Click(sender, e);
                double total = Convert.ToDouble(this.txtTotal1.Text);

                // A false result sends control into the authorization branches; a true result goes
                // straight to generating orders with status "4".
                validar = doValidarMontos(total);
                if (validar == false)
                {
                    // The signature count and the authorization check both depend on the same
                    // total, and together they choose among the three branches below.
                    int cantidadFirmas = getCantidadFirmas(total);
                    bool usuarioAutorizado = getUsuarioAutorizado(this.idUsuario, total);

                    if (usuarioAutorizado == true && cantidadFirmas <= 1)
                    {
                        //Se aplica a todos los usuarios que tienen el privilegio para autorizar ordenes de compra
                        string stringOrdenes = doGenerarOrdenCompraSQL(total, "4");
                        // The authorization record is added from the same pipe-separated string
                        // that doGenerarOrdenCompraSQL returned, before the orders are generated
                        // from it.
                        agregarRegistroAutorizacion(stringOrdenes);
                        ordenes = doGenerarOrdenCompra(stringOrdenes);

                        int idCvePedido = Convert.ToInt32(this.dgvCotizaciones.CurrentRow.Cells[0].Value.ToString());
                        Boolean respuesta = true;

                        if (respuesta == true)
                        {
                            // The loop sends mail in mode 1 for each entry of ordenes except the
                            // last one, since it stops at Length - 1; with a single-entry array
                            // nothing is sent.
                            for (int a = 0; a < ordenes.Length - 1; a++)
                                doEnviarOrdenCompraPorCorreo(Convert.ToInt32(ordenes[a]), 1);

                            MessageBox.Show("Orden(es) de compra generada(s)", "Orden de compra", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        // Cancelling resets the form through borrar; in "NUEVO" mode this also
                        // closes it, and the two lines after it then clear the quotation rows and
                        // reload the requests.
                        tsmiCancelar_Click(sender, e);
                        this.dgvCotizaciones.Rows.Clear();
                        llenarSolicitudes();
                    }
                    else if (usuarioAutorizado == true && cantidadFirmas > 1)
                    {
                        //Esto aplica a todos los usuarios ya que si el monto rebasa la cantidad para la cual el usuario está autorizado
                        //se requiere de todas maneras la firma del gerente y contralor
                        string stringOrdenes = doGenerarOrdenCompraSQL(total, "2");
                        agregarRegistroAutorizacion(stringOrdenes);
                        string numeroCompraString = this.dgvCotizaciones.CurrentRow.Cells[3].Value.ToString();
                        SqlConnection conBDGlobal = new SqlConnection();
                        conBDGlobal = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                        // The generated string is split on '|' and its first element is taken as
                        // the order id used in the lookups below.
                        String[] arrayOrden = stringOrdenes.Split('|');
                        int idOrden = Convert.ToInt32(arrayOrden[0]);
                        // Three lookups chain together: the order's CveOrdCto gives a user id,
                        // that id gives the user's Nombre, and that name is matched against
                        // loginName to give the department stored in idDepartamentoCorreo.
                        int idCveOrdento = objFunciones.getSelectQueryId("CveOrdCto", "GestionDocOrdenesCompraSolicitudes", "Dbid = " + idOrden.ToString(), conBDGlobal);
                        string nombreUsuario = objFunciones.getSelectQueryString("Nombre", "Usuarios", "IdUsuario = " + idCveOrdento.ToString(), conBDGlobal);
                        // Single quotes in the name are doubled so the value stays one SQL string
                        // literal; a null name becomes an empty literal.
                        this.idDepartamentoCorreo = objFunciones.getSelectQueryId("IdDepartamento", "Usuarios", "loginName = '" + (nombreUsuario ?? "").Replace("'", "''") + "';", conBDGlobal);
                        objFuncionesConexionSQL.doCerrarConexionSQL(conBDGlobal);

                        int cantidadFirmaRequerida = 1;
                        // With the required count fixed at 1, only a signature count of 1 or less
                        // promotes the orders to status "4"; any higher count shows the missing
                        // manager/controller message instead.
                        if (cantidadFirmaRequerida >= cantidadFirmas)
                        {
                            doActualizarEstatusOrdenesCompra(stringOrdenes, "4");
                            ordenes = doGenerarOrdenCompra(stringOrdenes);

                            tsmiCancelar_Click(sender, e);
                            this.dgvCotizaciones.Rows.Clear();
                            llenarSolicitudes();
                        }
                        else
                        {
                            MessageBox.Show("No se tiene registrado el gerente y/o contralor en el sistema, favor de validar", "Orden de compra", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            tsmiCancelar_Click(sender, e);
                            this.dgvCotizaciones.Rows.Clear();
                            llenarSolicitudes();
                        }
                    }
                    else
                    {
                        //Esto se aplica a todos aquellos usuarios no autorizados que tienen 2 o más firmas a requerir (gte del departamento y contralor)
                        string stringOrdenes = doGenerarOrdenCompraSQL(total, "2");
                        string numeroCompraString = this.dgvCotizaciones.CurrentRow.Cells[3].Value.ToString();
                        // This connection is closed explicitly after the three lookups below.
                        SqlConnection conBDGlobal = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                        String[] arrayOrden = stringOrdenes.Split('|');
                        int idOrden = Convert.ToInt32(arrayOrden[0]);
                        int idCveOrdento = objFunciones.getSelectQueryId("CveOrdCto", "GestionDocOrdenesCompraSolicitudes", "Dbid = " + idOrden.ToString(), conBDGlobal);
                        string nombreUsuario = objFunciones.getSelectQueryString("Nombre", "Usuarios", "IdUsuario = " + idCveOrdento.ToString(), conBDGlobal);
                        this.idDepartamentoCorreo = objFunciones.getSelectQueryId("IdDepartamento", "Usuarios", "loginName = '" + (nombreUsuario ?? "").Replace("'", "''") + "';", conBDGlobal);
                        objFuncionesConexionSQL.doCerrarConexionSQL(conBDGlobal);

                        int cantidadFirmaRequerida = 1;
                        // As in the branch above, only a signature count of at most 1 updates the
                        // orders to status "4" and generates them.
                        if (cantidadFirmaRequerida >= cantidadFirmas)
                        {
                            doActualizarEstatusOrdenesCompra(stringOrdenes, "4");
                            ordenes = doGenerarOrdenCompra(stringOrdenes);

                            tsmiCancelar_Click(sender, e);
                            this.dgvCotizaciones.Rows.Clear();
                            llenarSolicitudes();
                        }
                        else
                        {
                            MessageBox.Show("No se tiene registrado el gerente y/o contralor en el sistema, favor de validar", "Orden de compra", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            tsmiCancelar_Click(sender, e);
                            this.dgvCotizaciones.Rows.Clear();
                            llenarSolicitudes();
                        }
                    }
                }
                else
                {
                    //Para cualquier importe que no supere el máximo permitido de pesos
                    string stringOrdenes = doGenerarOrdenCompraSQL(total, "4");
                    agregarRegistroAutorizacion(stringOrdenes);
                    ordenes = doGenerarOrdenCompra(stringOrdenes);

                    int idCvePedido = Convert.ToInt32(this.dgvCotizaciones.CurrentRow.Cells[0].Value.ToString());
                    Boolean respuesta = true;

                    if (respuesta == true)
                    {
                        // Mail is sent in mode 1 for every entry except the last, the same as in
                        // the authorized branch.
                        for (int a = 0; a < ordenes.Length - 1; a++)
                            doEnviarOrdenCompraPorCorreo(Convert.ToInt32(ordenes[a]), 1);

                        MessageBox.Show("Orden(es) de compra generada(s)", "Orden de compra", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    tsmiCancelar_Click(sender, e);
                    this.dgvCotizaciones.Rows.Clear();
                    llenarSolicitudes();
                }
            }
        }

        /// <summary>
        /// modo decides between closing the form ("NUEVO") and clearing it while switching back to
        /// "NUEVO" mode for the next entry.
        /// </summary>
        private void tsmiCancelar_Click(object sender, EventArgs e)
        {
            if (this.modo == "NUEVO")
            {
                borrar();
                this.Close();
            }
            else
            {
                borrar();
                this.modo = "NUEVO";
            }
        }

        private void tsmiReenviar_Click(object sender, EventArgs e)
        {
            // Mode 2 is passed here, while first-time sends from tsmGenerar_Click pass 1; idCompra
            // must convert to an int or this throws.
            doEnviarOrdenCompraPorCorreo(Convert.ToInt32(this.idCompra), 2);
            MessageBox.Show("Orden(es) de compra (re)enviadas", "Orden de compra", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Each of the five grids recalculates into its own amount box when a cell edit ends, so
        /// the grid and its txtImporte stay paired.
        /// </summary>
        private void dgvDetalle1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            calcularMontos(dgvDetalle1, txtImporte1);
        }

        private void dgvDetalle2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            calcularMontos(dgvDetalle2, txtImporte2);
        }

        private void dgvDetalle3_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            calcularMontos(dgvDetalle3, txtImporte3);
        }

        private void dgvDetalle4_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            calcularMontos(dgvDetalle4, txtImporte4);
        }

        private void dgvDetalle5_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            calcularMontos(dgvDetalle5, txtImporte5);
        }

        /// <summary>
        /// Sums only the rows whose checkbox in column 0 is true. For each such row it takes
        /// quantity (column 8) times price (column 6), subtracts the discount rate from column 15,
        /// adds tax from column 9, and subtracts the retentions from columns 11 and 13. The
        /// computed amounts are written back into columns 16, 10, 12 and 14. Example: quantity 2
        /// and price 100 give 200; a 10% discount gives 20 and leaves 180; 16% tax adds 28.8; a 10%
        /// retention subtracts 18, so the row adds 190.8.
        /// </summary>
        private void calcularMontos(DataGridView dgvDetalle, TextBox txtImporte)
        {
            Single totalDecimal = 0;
            Single tasaImpuesto;
            for (int i = 0; i < dgvDetalle.Rows.Count; i++)
            {
                // Any exception in a row, such as a null cell or text that does not parse, is
                // swallowed, so that row adds nothing but amounts already added for it stay in the
                // total.
                try
                {
                    if (Boolean.Parse(dgvDetalle.Rows[i].Cells[0].Value.ToString()) == true)
                    {
                        float cantidad = float.Parse(dgvDetalle.Rows[i].Cells[8].Value.ToString());
                        float precioCosto = float.Parse(dgvDetalle.Rows[i].Cells[6].Value.ToString());
                        float totalPagar = cantidad * precioCosto;
                        //Total con descuento
                        string cadenaTemp = dgvDetalle.Rows[i].Cells[15].Value.ToString().Replace("%", "");
                        if (cadenaTemp != "")
                        {
                            float tasaDescuentoTemp = float.Parse(cadenaTemp);
                            float montoDescuento = 0;
                            // The discount is taken from the gross quantity times price; all taxes
                            // and retentions below are then computed on the discounted amount.
                            montoDescuento = totalPagar * (tasaDescuentoTemp / 100);
                            dgvDetalle.Rows[i].Cells[16].Value = montoDescuento.ToString();
                            totalPagar = totalPagar - montoDescuento;
                        }
                        else
                        {
                            // An empty discount cell is normalised to "0" for both the rate and
                            // the amount, so later reads of those cells do not find them empty.
                            dgvDetalle.Rows[i].Cells[15].Value = "0";
                            dgvDetalle.Rows[i].Cells[16].Value = "0";
                        }
                        // The discounted line amount is added before taxes, so the tax and
                        // retention lines below adjust a total that already includes this row.
                        totalDecimal = totalDecimal + totalPagar;
                        //Total con impuestos
                        cadenaTemp = dgvDetalle.Rows[i].Cells[9].Value.ToString().Replace("%", "");
                        if (cadenaTemp != "")
                        {
                            // tasaImpuesto is reused for tax and both retentions; each block
                            // reassigns it before use.
                            tasaImpuesto = float.Parse(cadenaTemp);
                            float totalImpTemp = 0;
                            totalImpTemp = totalPagar * (tasaImpuesto / 100);
                            dgvDetalle.Rows[i].Cells[10].Value = totalImpTemp.ToString();
                            totalDecimal = totalDecimal + totalImpTemp;
                        }

                        //Las tasas retenidas se restan
                        cadenaTemp = dgvDetalle.Rows[i].Cells[11].Value.ToString().Replace("%", "");
                        if (cadenaTemp != "")
                        {
                            tasaImpuesto = float.Parse(cadenaTemp);
                            float totalImpTemp = 0;
                            totalImpTemp = totalPagar * (tasaImpuesto / 100);
                            dgvDetalle.Rows[i].Cells[12].Value = totalImpTemp.ToString();
                            totalDecimal = totalDecimal - totalImpTemp;
                        }

                        cadenaTemp = dgvDetalle.Rows[i].Cells[13].Value.ToString().Replace("%", "");
                        if (cadenaTemp != "")
                        {
                            tasaImpuesto = float.Parse(cadenaTemp);
                            float totalImpTemp = 0;
                            totalImpTemp = totalPagar * (tasaImpuesto / 100);
                            dgvDetalle.Rows[i].Cells[14].Value = totalImpTemp.ToString();
                            totalDecimal = totalDecimal - totalImpTemp;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            // The result is a Single, so ToString writes the float value with its precision and
            // the current culture's format.
            txtImporte.Text = totalDecimal.ToString();
        }

        /// <summary>
        /// Returns false for every input without reading precioUnitario.
        /// </summary>
        private Boolean esNumero(String precioUnitario)
        {
            Boolean esNumeroPrecioUnit = false;

            return esNumeroPrecioUnit;
        }

        /// <summary>
        /// Reads the stored detail of the purchase idCompra and writes a total into txtImporte. It
        /// also sets the currency radio buttons from the header's CveMoped value.
        /// </summary>
        private void actualizarPreciosOrdenDetalleCompra(TextBox txtImporte, RadioButton rbMXN, RadioButton rbDLLS, TextBox txtTC)
        {
            try
            {
                SqlConnection conGlobal = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                DataTable detalleCompra = null;

                decimal total;
                total = 0;
                // A positive CveMoped selects pesos; otherwise dollars are selected and the same
                // CveMoped value is written into the exchange-rate box.
                if (objFunciones.getSelectQueryDouble("CveMoped", "GestionDocOrdenesCompraSolicitudes", "Dbid = " + this.idCompra, conGlobal) > 0)
                {
                    rbMXN.Checked = true;
                    rbDLLS.Checked = false;
                }
                else
                {
                    rbMXN.Checked = false;
                    rbDLLS.Checked = true;
                    txtTC.Text = objFunciones.getSelectQueryDouble("CveMoped", "GestionDocOrdenesCompraSolicitudes", "DBID = " + this.idCompra, conGlobal).ToString();
                }

                string sCampos = "PrecioUnitario, Cantidad, TasaImpuesto, TasaRetencion, TasaRetencionIVA";
                string sTabla = "GestionDocDetOrdenesCompraSolicitudes";
                string sWhere = "Dbid = " + this.idCompra;

                // A null result leaves txtImporte unchanged.
                detalleCompra = objFunciones.getSelectQueryBusquedaGrid(sCampos, sTabla, sWhere, conGlobal);
                if (detalleCompra != null)
                {
                    foreach (DataRow dr in detalleCompra.Rows)
                    {
                        // Each row adds price times quantity, adds the third selected column and
                        // subtracts the fourth and fifth as stored values. Example: price 10,
                        // quantity 3, 4.8, 0 and 0 give 34.8 for that row.
                        total = total + (Convert.ToDecimal(dr[0].ToString()) * Convert.ToDecimal(dr[1].ToString())) + Convert.ToDecimal(dr[2].ToString()) - Convert.ToDecimal(dr[3].ToString()) - Convert.ToDecimal(dr[4].ToString());
                    }
                    txtImporte.Text = total.ToString();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// For the first grid, only changes in column 0 (the selection checkbox) trigger a
        /// recalculation, so ticking or unticking a row updates the amount at once.
        /// </summary>
        private void dgvDetalle1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
                calcularMontos(dgvDetalle1, txtImporte1);
        }

        private void tsmiModificarPrecios_Click(object sender, EventArgs e)
        {
            // Exchange-rate boxes are unlocked, and each empty one gets "1" so a later calculation
            // always finds a numeric rate.
            this.btnCalcula.Enabled = true;
            this.txtTC1.Enabled = true;
            this.txtTC1.ReadOnly = false;
            if (string.IsNullOrEmpty(this.txtTC1.Text))
                this.txtTC1.Text = "1";
            this.txtTC2.Enabled = true;
            this.txtTC2.ReadOnly = false;
            if (string.IsNullOrEmpty(this.txtTC2.Text))
                this.txtTC2.Text = "1";
            this.txtTC3.Enabled = true;
            this.txtTC3.ReadOnly = false;
            if (string.IsNullOrEmpty(this.txtTC3.Text))
                this.txtTC3.Text = "1";
            this.txtTC4.Enabled = true;
            this.txtTC4.ReadOnly = false;
            if (string.IsNullOrEmpty(this.txtTC4.Text))
                this.txtTC4.Text = "1";
            this.txtTC5.Enabled = true;
            this.txtTC5.ReadOnly = false;
            if (string.IsNullOrEmpty(this.txtTC5.Text))
                this.txtTC5.Text = "1";
            try
            {
                this.rbtnDolares1.Enabled = true;
                this.rbtnDolares2.Enabled = true;
                this.rbtnDolares3.Enabled = true;
                this.rbtnDolares4.Enabled = true;
                this.rbtnDolares5.Enabled = true;

                this.rbtnPesos1.Enabled = true;
                this.rbtnPesos2.Enabled = true;
                this.rbtnPesos3.Enabled = true;
                this.rbtnPesos4.Enabled = true;
                this.rbtnPesos5.Enabled = true;

                // The Columns.Count check skips grids that have not been loaded, whose column
                // indexes would be out of range. The columns made editable are the inputs read by
                // calcularMontos: price, quantity, tax and retention rates, and discount rate.
                if (this.dgvDetalle1.Columns.Count > 0)
                {
                    lblModoEdicion1.Text = "EN EDICIÓN";
                    this.dgvDetalle1.Columns[6].ReadOnly = false; //Precio Unitario
                    this.dgvDetalle1.Columns[8].ReadOnly = false;
                    this.dgvDetalle1.Columns[9].ReadOnly = false;
                    this.dgvDetalle1.Columns[11].ReadOnly = false;
                    this.dgvDetalle1.Columns[13].ReadOnly = false;
                    this.dgvDetalle1.Columns[15].ReadOnly = false; //Tasa Descuento
                }

                if (this.dgvDetalle2.Columns.Count > 0)
                {
                    lblModoEdicion2.Text = "EN EDICIÓN";
                    this.dgvDetalle2.Columns[6].ReadOnly = false; //Precio Unitario
                    this.dgvDetalle2.Columns[8].ReadOnly = false;
                    this.dgvDetalle2.Columns[9].ReadOnly = false;
                    this.dgvDetalle2.Columns[11].ReadOnly = false;
                    this.dgvDetalle2.Columns[13].ReadOnly = false;
                    this.dgvDetalle2.Columns[15].ReadOnly = false; //Tasa Descuento
                }

                if (this.dgvDetalle3.Columns.Count > 0)
                {
                    lblModoEdicion3.Text = "EN EDICIÓN";
                    this.dgvDetalle3.Columns[6].ReadOnly = false; //Precio Unitario
                    this.dgvDetalle3.Columns[8].ReadOnly = false;
                    this.dgvDetalle3.Columns[9].ReadOnly = false;
                    this.dgvDetalle3.Columns[13].ReadOnly = false;
                    this.dgvDetalle3.Columns[15].ReadOnly = false; //Tasa Descuento
                }

                if (this.dgvDetalle4.Columns.Count > 0)
                {
                    lblModoEdicion4.Text = "EN EDICIÓN";
                    this.dgvDetalle4.Columns[6].ReadOnly = false; //Precio Unitario
                    this.dgvDetalle4.Columns[8].ReadOnly = false;
                    this.dgvDetalle4.Columns[9].ReadOnly = false;
                    this.dgvDetalle4.Columns[11].ReadOnly = false;
                    this.dgvDetalle4.Columns[13].ReadOnly = false;
                    this.dgvDetalle4.Columns[15].ReadOnly = false; //Tasa Descuento
                }

                if (this.dgvDetalle5.Columns.Count > 0)
                {
                    lblModoEdicion5.Text = "EN EDICIÓN";
                    this.dgvDetalle5.Columns[6].ReadOnly = false; //Precio Unitario
                    this.dgvDetalle5.Columns[8].ReadOnly = false;
                    this.dgvDetalle5.Columns[9].ReadOnly = false;
                    this.dgvDetalle5.Columns[11].ReadOnly = false;
                    this.dgvDetalle5.Columns[13].ReadOnly = false;
                    this.dgvDetalle5.Columns[15].ReadOnly = false; //Tasa Descuento
                }

                // While price editing is on, the accept-change item is shown and the authorize and
                // reject items (or the assign-account item below) are disabled.
                if (this.tsmiAutorizar.Visible == true)
                {
                    this.tsmiAceptarCambio.Visible = true;
                    this.tsmiAutorizar.Enabled = false;
                    this.tsmiRechazar.Enabled = false;
                }

                if (this.tsmiAsignarCuenta.Visible == true)
                {
                    this.tsmiAceptarCambio.Visible = true;
                    this.tsmiAsignarCuenta.Enabled = false;
                }

                // Any exception in this block is swallowed, so a failure partway leaves the
                // controls enabled up to that point.
                btnCalcula.Enabled = true;

            }
            catch (Exception ex)
            {
            }
        }
    }
}
