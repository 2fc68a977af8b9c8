/*
 * Loads the purchase-order form's starting state from the accounting database, and can undo an
 * order back to its purchase request. On load, one connection for the form's company reads
 * document paths, the user's department and permission flags, budget parameters and tax and
 * discount names into form fields. The connection is then closed before the lookup lists are
 * filled. The start mode either prepares the search view or loads one order and simulates a
 * double-click on its grid. When autorizadaExt is set, opcionCot picks one of three follow-ups;
 * request reactivation deletes the quote and order rows, returns project budget availability and
 * closes the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmOrdenCompra : Form
    {
        /// <summary>
        /// Every query below shares conexionOC, so all reads must stay before doCerrarConexionSQL.
        /// The llenar methods and the reactivation path run after the close and are not given this
        /// connection.
        /// </summary>
        private void frmOrdenCompra_Load(object sender, EventArgs e)
        {
            // Quote permissions are read only while the quote toolbar button is visible; with the
            // button hidden this lookup is skipped.
            if (this.tsbCotizar.Visible)
            {
                this.SELECT_PermisosUsuarioCotizar(this.empresa);
            }
            this.existeCONTPAQi = objFunciones.validarCONTPAQi(false);

            SqlConnection conexionOC = this.objConexionSQL.doConexionSQLContabilidad(empresa);

            // Both document folders are parameter rows in the consultas table, matched by
            // nombreParametro and kept as strings.
            this.rutaDocSol = objFunciones.getSelectQueryString
            (
                "consultas",
                "valorParametro",
                "nombreParametro = 'pathEvidenciasCompras'",
                conexionOC
            );

            this.rutaDocCot = objFunciones.getSelectQueryString
            (
                "consultas",
                "valorParametro",
                "nombreParametro = 'pathCotizaciones'",
                conexionOC
            );

            this.iddepartamentoUsr = objFunciones.getSelectQueryString
            (
                "formulario26",
                "Departamento",
                "cUsuario = " + idUsuario.ToString(),
                conexionOC
            );

            // The result is a flag; when true, the load step further down also reads
            // consultarTodos for menu 55.
            this.deptoGlobal = objFunciones.getSelectQueryPermiso
            (
                "formulario26",
                "cMenu",
                "cUsuario = " + this.idUsuario.ToString(),
                conexionOC
            );

            // Adds up the activa values of formulario33 rows 27 to 30. For example, if rows 27 and
            // 29 are active with 1 each, the sum is 2 and btnCamExt stays enabled; a sum of 0
            // disables it below.
            this.sumCampExt = objFunciones.getSelectQueryInt
            (
                "formulario33",
                "sum(activa)",
                "cveFormulario between 27 and 30",
                conexionOC
            );

            //Columna del mae_parametros donde se guarda el parámetro Activar manejo de Presupuesto por Proyectos
            this.actManejoPresProy = objFunciones.getSelectQueryInt
            (
                "mae_parametros",
                "valParametro",
                "idParametro = '62'",
                conexionOC
            );

            //Columna del mae_parametros donde se guarda el parámetro Filtro para mostrar Productos relacionados a Proyectos en el módulo de costos
            this.idCarProd = objFunciones.getSelectQueryInt
            (
                "mae_parametros",
                "valParametro",
                "idParametro = '64'",
                conexionOC
            );

            this.clasificacionProd = this.seleccionClasificacion();

            // noIgnorarPresProy is set only when parameter 80 holds 0; any other value leaves the
            // field as it was.
            if (objFunciones.getSelectQueryInt(
                "mae_parametros",
                "valParametro",
                "idParametro = '80'",
                conexionOC) == 0)
            {
                this.noIgnorarPresProy = true;
            }

            if (this.sumCampExt == 0)
            {
                this.btnCamExt.Enabled = false;
            }

            if (this.deptoGlobal)
            {
                // consultarTodos is read only for users with the deptoGlobal flag; for others it
                // keeps its prior value.
                this.consultarTodos = objFunciones.getSelectQueryPermiso(
                    "formulario26",
                    "cveSubMenu",
                    "cveMenu = '55' AND cUsuario = " + this.idUsuario.ToString(),
                    conexionOC);
            }

            // Only an active user row is read. Permisos is a string whose characters are separate
            // permission digits.
            string valoresUsuario = objFunciones.getSelectQueryString(
                "usuarios",
                "Permisos",
                "Activo = 1 AND UsUsuarios = " + this.idUsuario.ToString(),
                conexionOC);

            if (valoresUsuario != null && !valoresUsuario.Equals(""))
            {
                // Takes the seventh character (index 6) as the order-viewing level; with "1101010"
                // it reads "1", so verOC is 1. A string shorter than seven characters makes
                // Substring throw, and a non-digit there makes short.Parse throw.
                this.verOC = short.Parse(valoresUsuario.Substring(6, 1));
            }
            this.boolVisto = objFunciones.getSelectQueryPermiso(
                "formulario26",
                "cMenu",
                "cUsuario = " + this.idUsuario.ToString(),
                conexionOC);

            this.boolConformidad = objFunciones.getSelectQueryPermiso(
                "formulario26",
                "cMenu",
                "cUsuario = " + this.idUsuario.ToString(),
                conexionOC);

            // The Visto checkbox is shown only when the boolVisto permission is true.
            this.chkVisto.Visible = boolVisto;

            //Guardamos en una variable el parámetro 1 del formulario de parámetros
            //Generar formulario de parámetros con el tipo de presupuesto
            //0 = presupuesto por centro de costos
            //1 = presupuesto por proyectos
            this.presAct = objFunciones.getSelectQueryInt(
                "mae_parametros",
                "valParametro",
                "idParametro = '1'",
                conexionOC);
            // presActTemp holds the budget mode read at load alongside presAct.
            this.presActTemp = presAct;

            if (this.presAct == 1)
            {
                // The budget type is read only in project mode (presAct == 1). int.Parse throws if
                // parameter 3 is missing or not numeric.
                this.idTipoPres = int.Parse(objFunciones.getSelectQueryString(
                    "mae_parametros",
                    "valParametro",
                    "idParametro = '3'",
                    conexionOC));
            }

            // modoInicio chooses the layout; any value other than these two strings skips both
            // branches and leaves the designer layout.
            if (this.modoInicio == "Todos Nuevos")
            {
                inicializarEstadoConsulta();
            }
            else if (this.modoInicio == "Solo Uno")
            {
                // Single-order mode hides the search controls and shows the totals panel, because
                // only one order is displayed.
                this.gbCondicionesBusqueda.Visible = false;
                this.pBusqueda.Visible = false;
                this.pnlTotales.Visible = true;

                this.llenarCompraConsulta(this.idOrdenCompra);

                // Calls the double-click handler directly with dgvOrdenCompra as sender and column
                // 0, row 1 as arguments, so the order's details load without user input.
                this.dgvCotizaciones_CellDoubleClick(
                    dgvOrdenCompra,
                    new DataGridViewCellEventArgs(0, 1));

                this.dgvOrdenCompra.Enabled = true;
                this.dgvOrdenCompra.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.dgvOrdenCompra.MultiSelect = false;

                // Rows[0] requires llenarCompraConsulta to have added at least one row; an empty
                // grid makes this line throw.
                this.dgvOrdenCompra.Rows[0].Cells[1].Selected = true;
            }

            // Reads the configured names of three taxes, two retentions and five discounts. Each
            // NULL is turned into an empty string, and with an empty filter only the first
            // returned row is used.
            DataTable dtImpuestos = objFunciones.getSelectQueryBusquedaGrid(
                "mae_configuracion_impuestos",
                "case when (Imp1 is null) then '' else Imp1 end as Imp1, " +
                    "case when (Imp2 is null) then '' else Imp2 end as Imp2, " +
                    "case when (Imp3 is null) then '' else Imp3 end as Imp3," +
                    "case when (ISR is null) then '' else ISR end as ISR," +
                    "case when (IVAR is null) then '' else IVAR end as IVAR," +
                    "case when (Des1 is null) then '' else Des1 end as Des1," +
                    "case when (Des2 is null) then '' else Des2 end as Des2, " +
                    "case when (Des3 is null) then '' else Des3 end as Des3, " +
                    "case when (Des4 is null) then '' else Des4 end as Des4, " +
                    "case when (Des5 is null) then '' else Des5 end as Des5 ",
                "",
                conexionOC);

            if (dtImpuestos != null && dtImpuestos.Rows.Count > 0)
            {
                // Each name i (0 to 9) fills detail columns 7+2i with a " %" suffix and 8+2i
                // without it, plus one totals label with ":". For example, an Imp1 value of "IVA"
                // gives column 7 "IVA %", column 8 "IVA" and lblIVA "IVA:". An empty name leaves
                // just " %" and ":".
                this.dgvDetalleOC.Columns[7].HeaderText = dtImpuestos.Rows[0][0].ToString().Trim() + " %";
                this.lblIVA.Text = dtImpuestos.Rows[0][0].ToString().Trim() + ":";

                this.dgvDetalleOC.Columns[8].HeaderText = dtImpuestos.Rows[0][0].ToString().Trim();

                this.dgvDetalleOC.Columns[9].HeaderText = dtImpuestos.Rows[0][1].ToString().Trim() + " %";
                this.lblImp2.Text = dtImpuestos.Rows[0][1].ToString().Trim() + ":";

                this.dgvDetalleOC.Columns[10].HeaderText = dtImpuestos.Rows[0][1].ToString().Trim();

                this.dgvDetalleOC.Columns[11].HeaderText = dtImpuestos.Rows[0][2].ToString().Trim() + " %";
                this.lblImp3.Text = dtImpuestos.Rows[0][2].ToString().Trim() + ":";

                this.dgvDetalleOC.Columns[12].HeaderText = dtImpuestos.Rows[0][2].ToString().Trim();

                // The fourth and fifth names (ISR and IVAR) label the retention columns 13 to 16
                // and their totals labels.
                this.dgvDetalleOC.Columns[13].HeaderText = dtImpuestos.Rows[0][3].ToString().Trim() + " %";
                this.lblRetISR.Text = dtImpuestos.Rows[0][3].ToString().Trim() + ":";

                this.dgvDetalleOC.Columns[14].HeaderText = dtImpuestos.Rows[0][3].ToString().Trim();

                this.dgvDetalleOC.Columns[15].HeaderText = dtImpuestos.Rows[0][4].ToString().Trim() + " %";
                this.lblRetIVA.Text = dtImpuestos.Rows[0][4].ToString().Trim() + ":";

                this.dgvDetalleOC.Columns[16].HeaderText = dtImpuestos.Rows[0][4].ToString().Trim();

                // The five discount names fill columns 17 to 26 in the same percentage and amount
                // pattern.
                this.dgvDetalleOC.Columns[17].HeaderText = dtImpuestos.Rows[0][5].ToString().Trim() + " %";
                this.lblDescuento.Text = dtImpuestos.Rows[0][5].ToString().Trim() + ":";

                this.dgvDetalleOC.Columns[18].HeaderText = dtImpuestos.Rows[0][5].ToString().Trim();

                this.dgvDetalleOC.Columns[19].HeaderText = dtImpuestos.Rows[0][6].ToString().Trim() + " %";
                this.lblDesc2.Text = dtImpuestos.Rows[0][6].ToString().Trim() + ":";

                this.dgvDetalleOC.Columns[20].HeaderText = dtImpuestos.Rows[0][6].ToString().Trim();

                this.dgvDetalleOC.Columns[21].HeaderText = dtImpuestos.Rows[0][7].ToString().Trim() + " %";
                this.lblCantDesc3.Text = dtImpuestos.Rows[0][7].ToString().Trim() + ":";

                this.dgvDetalleOC.Columns[22].HeaderText = dtImpuestos.Rows[0][7].ToString().Trim();

                this.dgvDetalleOC.Columns[23].HeaderText = dtImpuestos.Rows[0][8].ToString().Trim() + " %";
                this.lblDesc4.Text = dtImpuestos.Rows[0][8].ToString().Trim() + ":";

                this.dgvDetalleOC.Columns[24].HeaderText = dtImpuestos.Rows[0][8].ToString().Trim();

                this.dgvDetalleOC.Columns[25].HeaderText = dtImpuestos.Rows[0][9].ToString().Trim() + " %";
                this.lblDesc5.Text = dtImpuestos.Rows[0][9].ToString().Trim() + ":";

                this.dgvDetalleOC.Columns[26].HeaderText = dtImpuestos.Rows[0][9].ToString().Trim();
            }

            // The shared connection is closed here. The lists filled next and the reactivation
            // path do not use it.
            objConexionSQL.doCerrarConexionSQL(conexionOC);

            llenarProveedores();
            llenarDepartamentos();
            llenarSolicitantes();
            llenarCotizadores();

            // With autorizadaExt set, the option stored in opcionCot runs during load; option 1
            // can close the form before it is shown.
            if (this.autorizadaExt)
            {
                opcionesParaCotizacionEliminada(this.opcionCot, this.idOrdenCompra);
            }
        }

        /// <summary>
        /// Widens a combo box drop-down so the longest text in one column of dt fits. Only lengths
        /// above caracteres count. For example, with caracteres = 20 and a longest value of 26
        /// characters, the width grows by 6 × 10 = 60 pixels. The growth is added to the current
        /// DropDownWidth, so repeated calls keep widening.
        /// </summary>
        void tamanoDropComboBox(DataTable dt, int columna, ComboBox cb, int caracteres)
        {
            int ns = 0, ls = 0;
            foreach (DataRow dt1 in dt.Rows)
            {
                ls = dt1[columna].ToString().Length;
                if (ls > ns)
                {
                    // ns is updated only when a length beats both the current maximum and the
                    // limit, so it stays 0 when every value fits.
                    if (ls > caracteres)
                            ns = ls;
                }
            }
            // Reuses the variables: ls takes the longest length, and ns is reset to hold the
            // excess characters.
            ls = ns;
            ns = 0;

            //Calculamos el no. de caracteres de diferencia
            if (ls > caracteres)
            {
                ns = ls - caracteres;
                //Son 10 pixeles por caracter
                cb.DropDownWidth = cb.DropDownWidth + (ns * 10);
            }
        }

        /// <summary>
        /// Puts the order into a read-only state by disabling the toolbar actions, the header
        /// fields, the currency and exchange-rate inputs and the detail grid. Nothing in this
        /// method enables controls again.
        /// </summary>
        private void desactivarVisto()
        {
            this.tsbAutorizarOC.Enabled = false;
            this.tsbRechazarordenCompra.Enabled = false;
            this.TSBCotizacion.Enabled = false;
            this.tsbReenviarOrdenCompra.Enabled = false;
            this.tsbImprimirOrdenCompra.Enabled = false;

            this.dgvOrdenCompra.Enabled = false;
            this.txtDocCoti.Enabled = false;
            this.btnVerPDFCoti.Enabled = false;
            this.txtRef.Enabled = false;
            this.btnCamExt.Enabled = false;

            this.txtObservaciones.Enabled = false;
            this.dtpConsulta.Enabled = false;
            this.dtpFechaAutorizacion.Enabled = false;
            this.btnAutorizaciones.Enabled = false;

            this.txtImporteMXN.Enabled = false;
            this.txtImporteDLLS.Enabled = false;
            this.txtTC.Enabled = false;

            this.rbtnPesos.Enabled = false;
            this.rbtnDolares.Enabled = false;

            this.dgvDetalleOC.Enabled = false;
            tsbCompCot.Enabled = false;
        }

        /// <summary>
        /// Option 1 reactivates the request, 2 reactivates the quote and 3 calls eliminarSol; any
        /// other value does nothing.
        /// </summary>
        private void opcionesParaCotizacionEliminada(int opcion, int idOrdenCompra)
        {
            switch (opcion)
            {
                case 1:
                    reactivarSolicitud(idOrdenCompra);
                    break;

                case 2:
                    reactivarCotizacion(idOrdenCompra);
                    break;

                case 3:
                    eliminarSol(idOrdenCompra);
                    break;
            }
        }

        /// <summary>
        /// Asks for a Yes/No confirmation. Answering No only resets opcionCot to 0 and leaves the
        /// data untouched.
        /// </summary>
        private void reactivarSolicitud(int idOrdenCompra)
        {
            if (MessageBox.Show(
                 "¿Está seguro que desea reactivar la solicitud de compra del DAC?" +
                "\nEsta accion eliminara la cotización y la orden de compra.",
                "Reactivar la Solicitud", System.Windows.Forms.MessageBoxButtons.YesNo) ==
                DialogResult.Yes)
            {
                // Both flags are set as soon as the user confirms, before any delete runs.
                this.rechDoc = true;
                this.modDoc = true;

                SqlConnection conexionOC = this.objConexionSQL.doConexionSQLContabilidad(empresa);

                // The request id is taken from the order, and the quote id (idsolEliminar) is then
                // taken from that request. min() reduces each lookup to a single value.
                // idsolEliminar is the key for deleting authorised quantities, budget movements,
                // purchases, the quote, and later its movement and order rows.
                string idSolicitud = objFunciones.getSelectQueryString(
                    "ordenescompra",
                    "min(SolicitudCompra)",
                    "idOrdenesCompra = " + idOrdenCompra.ToString(),
                    conexionOC);

                string idsolEliminar = objFunciones.getSelectQueryString(
                    "solicitudescompra",
                    "min(cotizacion)",
                    "idsolicitudesCompra = " + idSolicitud,
                    conexionOC);

                // Setting cotizado back to 0 marks the request as not quoted, so it can be quoted
                // again.
                objFunciones.setUpdateQuery("solicitudescompra", "cotizado = 0",
                        "idsolicitudesCompra = " + idSolicitud, conexionOC);

                objFunciones.setDeleteQuery("solicitudescantautorizadas",
                        "idsolicitudesCantAut = " + idsolEliminar, conexionOC);
                objFunciones.setDeleteQuery("movimientoPresupuesto", "cveOrigen = " + idsolEliminar, conexionOC);

                objFunciones.setDeleteQuery("compras", "idOrdenesCompra = " + idsolEliminar + ";", conexionOC);
                objFunciones.setDeleteQuery("cotizaciones", "idCotizaciones = " + idsolEliminar, conexionOC);

                // Budget is returned only for an order with a project (idProyA > 0), with project
                // budgeting active (parameter 62 = 1) and with a project whose ManejoPress value
                // is above 0.
                if (idProyA > 0 && actManejoPresProy == 1)
                {
                    this.proyTieneMov = objFunciones.getSelectQueryInt(
                        "presupuestosproyectos",
                        "ManejoPress",
                        "cveProyecto = " + this.idProyA.ToString() + ";",
                        conexionOC);

                    if (proyTieneMov > 0)
                    {
                        // The budget type comes from the classification linked to the project.
                        // Type 1 returns availability per classification and year, type 2 returns
                        // one amount for alternatives, and any other value returns nothing.
                        tipoProy = objFunciones.getSelectQueryInt(
                                "clasificacionproducto",
                                "cveTipoPres",
                                "cveClasificacion = (SELECT cveClasificacion FROM presupuestosproyectos WHERE cveProyecto = " + this.idProyA.ToString() + ")",
                                conexionOC);

                        /*
                         * Se calcula la disponibilidad del proyecto
                         */
                        if (tipoProy == 1)
                        {
                            // Adds up the estimated cost of this order's type-2 movements, grouped
                            // by the project's CrPresupuesto and the movement year. Each group
                            // updates the project row with the matching classification and year.
                            dtTempMovPres = objFunciones.getSelectQueryBusquedaGrid(
                                "movimientospres",
                                "sum(movimientospres.CostoEstimado) as costoestimado, proyectos.CrPresupuesto AS centrodecosto, year(fechaptoruta) as anio",
                                "JOIN proyectos on movimientospres.cveProyecto = proyectos.cveProyecto " +
                                "WHERE movimientospres.cveOrigen = " + idOrdenCompra.ToString() + " AND movimientospres.Tipo = 2 " +
                                "GROUP BY proyectos.CrPresupuesto, year(movimientospres.fechaptoruta);",
                                conexionOC);

                            if (dtTempMovPres != null && dtTempMovPres.Rows.Count > 0)
                            {
                                foreach (DataRow dr in dtTempMovPres.Rows)
                                {
                                    // Gives the amount back: for a group sum of 1500, dispo12
                                    // rises by 1500 and costoestimado falls by 1500.
                                    objFunciones.setUpdateQuery(
                                        "presupuestosproyectos",
                                        "dispo12 = dispo12 + " + dr[0].ToString() + ", " +
                                            "costoestimado = costoestimado - " + dr[0].ToString(),
                                        "cveProyecto = " + this.idProyA.ToString() + " " +
                                            "AND cveClasificacion = " + dr[1].ToString() + " " +
                                            "AND anio = " + dr[2].ToString(),
                                        conexionOC);
                                }
                            }
                        }
                        /*
                         * Se calcula la disponibilidad del proyecto por alternativas
                         */
                        else if (tipoProy == 2)
                        {
                            // For alternatives, the classification is read from the order itself.
                            // This read must run before the order row is deleted below.
                            idClasSelec = objFunciones.getSelectQueryInt(
                                "ordenescompra",
                                "cveClasificacion",
                                "idOrdenesCompra = " + idOrdenCompra.ToString(),
                                conexionOC);

                            // Without GROUP BY this yields one total for all of the order's type-2
                            // movements, which is added to disponiblealt.
                            dtTempMovPres = objFunciones.getSelectQueryBusquedaGrid(
                                "movimientospres",
                                "sum(movimientospres.CostoEstimado) as costoestimado",
                                "JOIN proyectos on movimientospres.cveProyecto = proyectos.cveProyecto " +
                                "WHERE movimientospres.cveOrigen = " + idOrdenCompra.ToString() + " AND movimientospres.Tipo = 2;",
                                conexionOC);

                            if (dtTempMovPres != null && dtTempMovPres.Rows.Count > 0)
                            {
                                foreach (DataRow dr in dtTempMovPres.Rows)
                                {
                                    objFunciones.setUpdateQuery(
                                        "presupuestosproyectos",
                                        "disponiblealt = disponiblealt + " + dr[0].ToString(),
                                        "cveProyecto = " + this.idProyA.ToString() + " AND cveClasificacion = " + this.idClasSelec.ToString(),
                                        conexionOC);
                                }
                            }
                        }
                    }
                }

                // The order rows are removed only after the budget has been returned, because the
                // classification lookup above reads ordenescompra.
                objFunciones.setDeleteQuery("ordenescompra", "idOrdenesCompra = " + idOrdenCompra.ToString(), conexionOC);
                objFunciones.setDeleteQuery("movimientos", "idOrdenesCompra = " + idOrdenCompra.ToString(), conexionOC);
                objFunciones.setDeleteQuery("movimientosordenescompra", "cveorcompra = " + idOrdenCompra.ToString(), conexionOC);
                // This second group of deletes removes movements, order movements and orders that
                // are tied to the quote id instead of the order id.
                objFunciones.setDeleteQuery("movimientos", "recsolici = " + idsolEliminar + "", conexionOC);
                objFunciones.setDeleteQuery("movimientosordenescompra", "cveorcompra = " + idsolEliminar + "", conexionOC);
                objFunciones.setDeleteQuery("ordenescompra", "idCotizaciones = " + idsolEliminar + "", conexionOC);
                objConexionSQL.doCerrarConexionSQL(conexionOC);
                // Closes the form once the data is deleted, since the order it showed no longer
                // exists.
                this.Close();
            }
            else
                this.opcionCot = 0;
        }
    }
}
