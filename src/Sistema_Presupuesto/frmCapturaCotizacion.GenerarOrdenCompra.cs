/*
 * Turns the quotation on screen into a purchase order. The toolbar handler runs a chain of checks:
 * pending budget, saving the quotation, inactive products, license, row values, prices, the
 * validation record and the budget. It then uses the amount-based signature rules to pick one of
 * three routes: call GenerarOCComercial1 directly, collect signatures through FrmFirmaAutoriza, or
 * store an order left "POR AUTORIZAR". GenerarOCComercial1 creates the commercial document first
 * and only then records it through GenerarOrdendeCompraSQL and agregarRegistroAutorizacion. It
 * reports success by setting the form field oCGen, which the handler resets and reads afterwards.
 */
using CrystalDecisions.Shared;
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Windows.Forms;


namespace Sistema_Presupuesto
{
    public partial class frmCapturaCotizacion : Form
    {
        /// <summary>
        /// Each failed check shows its own message and stops the chain, so only the first failing
        /// rule is reported. Whatever the path, control ends at the mensajeEspera(false, "") call
        /// at the bottom, which hides any wait message left open.
        /// </summary>
        private void tsbGenerarOCCotizacionC_Click(object sender, EventArgs e) // Genera la OC
        {
            txtDocSolicitud.Focus();
            bool puedeGenerarOC = true;
            // The pending-rows check runs only for a project with movements (proyTieneMov > 0) of
            // type 1. In every other case puedeGenerarOC stays true.
            if (proyTieneMov > 0)
            {
                // Validar que partidas pendientes tengan monto disponible
                if (tipoProy == 1)
                {
                    puedeGenerarOC = validarPendienteDGV();
                }
            }
            if (puedeGenerarOC)
            {
                // modDoc is set before saving so that modificarCotizacion runs with it on.
                // Everything below runs only when that call returns false. A true result skips
                // straight to clearing the wait message.
                modDoc = true;
                bool resultadoModif = modificarCotizacion(false);
                if (!resultadoModif)
                {
                    ClsMetodos _metodos = new ClsMetodos();
                    SqlConnection conexion;
                    int cantFirmas = 0;
                    int idDocumentoAuto = 0;
                    // The two counters stay strings because getSelectQueryString returns text.
                    // They are parsed with Convert.ToInt32 and int.Parse when compared.
                    string queryVerifAut = "0"; string cantFirmasAutorizadas = "0"; double montoCotizacion; bool usuarioAutorizado = false, autorizaUsuario = false;
                    // Resetting oCGen keeps a success from an earlier click from triggering
                    // InsertarAutorizacionOC on this run.
                    oCGen = false;
                    // This connection is shared by all the lookups below. It is closed at the end
                    // of the try block or in its catch.
                    conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                    // The whole generation block runs only when validadProdInac accepts the detail
                    // grid for this company.
                    if (validadProdInac(dgvDetalle, 2, empresa))
                    {
                        try
                        {
                            // When SELECTLicencia returns false, nothing is validated and the
                            // Compra-Venta error message below is shown instead.
                            if (_metodos.SELECTLicencia())
                            {
                                // The flags gather results over every row, so one message covers
                                // the whole grid. The quantity flag is tested first, then price,
                                // then account. A row with quantity 0 and no account therefore
                                // only gets the quantity message.
                                bool sinCuenta = false;
                                bool sinPrecio = false;
                                bool sinCantidad = false;
                                double precio = 0;
                                double cantidad = 0;
                                for (int i = 0; i < dgvDetalle.Rows.Count; i++)
                                {
                                    // Column 30 holds the account combo. An empty cell value makes
                                    // ToString throw, and the exception lands in the catch that
                                    // shows "DESCRIPCION ERROR".
                                    DataGridViewComboBoxCell celdaCuenta = dgvDetalle.Rows[i].Cells[30] as DataGridViewComboBoxCell;
                                    string cuenta = celdaCuenta.Value.ToString().Trim();
                                    cantidad = Convert.ToDouble(dgvDetalle.Rows[i].Cells[5].Value.ToString());
                                    if (cantidad == 0)
                                    {
                                        sinCantidad = true;
                                    }
                                    precio = Convert.ToDouble(dgvDetalle.Rows[i].Cells[8].Value.ToString());
                                    if (precio == 0)
                                    {
                                        sinPrecio = true;
                                    }
                                    // A blank value and the placeholder text "[ - Sin Cuenta - ]"
                                    // both count as a row without an account.
                                    if (cuenta.Trim().Length == 0 || cuenta.Equals("[ - Sin Cuenta - ]"))
                                    {
                                        sinCuenta = true;
                                    }
                                }
                                if (!sinCantidad)
                                {
                                    if (!sinPrecio)
                                    {
                                        if (!sinCuenta)
                                        {
                                            // ValidarPrecios rewrites the discount and tax amount
                                            // cells. It returns false on any parse error, and this
                                            // branch then shows a second message about wrong
                                            // prices.
                                            if (ValidarPrecios())
                                            {
                                                // The empty filter means any row in
                                                // ValidacionModificar counts. A blank result stops
                                                // the process with the "última versión" message.
                                                string iDValidacion = objFunciones.getSelectQueryString("IDValidacion", "ValidacionModificar", "", conexion);
                                                if (iDValidacion.Trim().Length > 0)
                                                {
                                                    string añoActual = DateTime.Today.Year.ToString(); bool valido = true;
                                                    // With presAct == 1, the yearly budget is checked
                                                    // for the current year against the quotation id in
                                                    // column 0 of the selected row. Otherwise only
                                                    // tipoProy 2 checks against the project and
                                                    // classification, and every other case keeps valido
                                                    // true.
                                                    if (presAct == 1)
                                                    {
                                                        valido = revisarPresupuesto(añoActual, dgvCotizaciones[0, dgvCotizaciones.CurrentCell.RowIndex].Value.ToString(), dgvDetalle, conexion, false);
                                                    }
                                                    else
                                                    {
                                                        if (tipoProy == 2)
                                                            valido = revisarPresupuestoProyClas(idProy.ToString(), idClasSelec.ToString(), dgvDetalle, conexion, false);
                                                    }

                                                    if (valido)
                                                    {
                                                        // txtImporte must hold a plain number. Text that
                                                        // does not parse throws and reaches the catch before
                                                        // any order is created.
                                                        montoCotizacion = Convert.ToDouble(txtImporte.Text);

                                                        // Validar los montos de OC
                                                        bool MontoSinFirma = doValidarMontos(montoCotizacion);
                                                        // Signatures and user rights are only looked up when
                                                        // the amount needs signing. With MontoSinFirma true,
                                                        // cantFirmas stays 0 and usuarioAutorizado stays
                                                        // false.
                                                        if (!MontoSinFirma)
                                                        {
                                                            cantFirmas = getCantidadFirmas(montoCotizacion);  // Integer - Número de firmas requeridas para el monto
                                                            usuarioAutorizado = getUsuarioAutorizado(idUsuario, montoCotizacion); // boolean; // Obtiene si el que captura es un usuario con autorizaciones por monto
                                                        }
                                                        // Decision table for autorizaUsuario: no signatures
                                                        // needed gives true, signatures needed and the user
                                                        // authorized gives true, signatures needed and the
                                                        // user not authorized gives false, MontoSinFirma
                                                        // gives false. For example, cantFirmas 2 with an
                                                        // unauthorized user yields false and leads to the
                                                        // signature dialog below. A negative cantFirmas
                                                        // matches no rule and keeps the initial false.
                                                        if (!MontoSinFirma && cantFirmas > 0 && usuarioAutorizado)
                                                        {
                                                            autorizaUsuario = true;
                                                        }
                                                        if (!MontoSinFirma && cantFirmas == 0)
                                                        {
                                                            autorizaUsuario = true;
                                                        }
                                                        if (!MontoSinFirma && cantFirmas > 0 && !usuarioAutorizado)
                                                        {
                                                            autorizaUsuario = false;
                                                        }
                                                        if (MontoSinFirma)
                                                        {
                                                            autorizaUsuario = false;
                                                        }
                                                        
                                                        // A count of 0 rows in ControlDocumentosFirmas stops
                                                        // everything with the "usuario autorizado" warning
                                                        // and creates no order.
                                                        queryVerifAut = objFunciones.getSelectQueryString("COUNT(*)", "ControlDocumentosFirmas", "", conexion);
                                                        idDocumentoAuto = 0;
                                                        // The document id is one past the current maximum.
                                                        // The DatoExtra1 lookup for that id normally finds
                                                        // no row, and the blank result becomes "0" on the
                                                        // next line.
                                                        idDocumentoAuto = objFunciones.doObtenerMaximo("IDDocumentosFirmas", "ControlDocumentosFirmas", conexion) + 1;
                                                        cantFirmasAutorizadas = objFunciones.getSelectQueryString("DatoExtra1", "ControlDocumentosFirmas", "AND IDDocumentosFirmas =" + idDocumentoAuto.ToString() + " AND IDTipoLiberacion = 0", conexion);
                                                        if (cantFirmasAutorizadas.Trim().Length == 0) cantFirmasAutorizadas = "0";
                                                        if (Convert.ToInt32(queryVerifAut) == 0)
                                                        {
                                                            MessageBox.Show("No se encuentra asignado como usuario autorizado.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                        }
                                                        else
                                                        {
                                                            // When MontoSinFirma is true, the order is generated
                                                            // directly at the else branch, with no signature
                                                            // handling at all.
                                                            if (!MontoSinFirma)
                                                            {
                                                                if (autorizaUsuario)
                                                                {
                                                                    // GenerarOCComercial1 sets oCGen only after the
                                                                    // commercial document and the database order both
                                                                    // exist. The authorization record is therefore
                                                                    // written only for an order that was really created.
                                                                    GenerarOCComercial1 (montoCotizacion);
                                                                    if (oCGen == true)
                                                                    {
                                                                        //CONTROL DE DOCUMENTOS 1 User
                                                                        InsertarAutorizacionOC(idUsuario.ToString(), idDocumentoAuto.ToString());
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (Convert.ToInt32(queryVerifAut) > 0)
                                                                    {
                                                                        // The order goes ahead once the signatures already
                                                                        // collected reach the number required. For example,
                                                                        // 2 collected against 2 required generates it, while
                                                                        // 0 against 2 opens the signature dialog.
                                                                        if (!(int.Parse(cantFirmasAutorizadas) < cantFirmas))
                                                                        {
                                                                            GenerarOCComercial1 (montoCotizacion);
                                                                        }
                                                                        else
                                                                        {
                                                                            // The id is recomputed just before opening the
                                                                            // dialog, so it reflects any ControlDocumentosFirmas
                                                                            // rows added since the first lookup. The signature
                                                                            // check after the dialog uses this same id.
                                                                            idDocumentoAuto = 0;
                                                                            idDocumentoAuto = objFunciones.doObtenerMaximo("IDDocumentosFirmas", "ControlDocumentosFirmas", conexion) + 1;
                                                                            // The dialog receives the amount text and the
                                                                            // details of the selected quotation row. Column 1
                                                                            // feeds both idSolTemp and solicitud, and columns 2,
                                                                            // 4, 5 and 6 feed department, priority, provider and
                                                                            // requester.
                                                                            FrmFirmaAutoriza ff = new FrmFirmaAutoriza(txtImporte.Text, false);
                                                                            ff.tipoDocumentoNotificacion = "ORDEN DE COMPRA";
                                                                            ff.empresa = empresa;
                                                                            ff.IDOrdenCompraAutorizar = Convert.ToString(idDocumentoAuto);
                                                                            ff.IDUsuarioFirma = Convert.ToString(idUsuario);
                                                                            ff.tipoDocumento = "Orden_Compra";
                                                                            ff.idSolTemp = dgvCotizaciones[1, dgvCotizaciones.CurrentCell.RowIndex].Value.ToString();
                                                                            ff.solicitud = dgvCotizaciones[1, dgvCotizaciones.CurrentCell.RowIndex].Value.ToString();
                                                                            ff.departamento = dgvCotizaciones[2, dgvCotizaciones.CurrentCell.RowIndex].Value.ToString();
                                                                            ff.prioridad = dgvCotizaciones[4, dgvCotizaciones.CurrentCell.RowIndex].Value.ToString();
                                                                            ff.proveedor = dgvCotizaciones[5, dgvCotizaciones.CurrentCell.RowIndex].Value.ToString();
                                                                            ff.nombreUsuSol = dgvCotizaciones[6, dgvCotizaciones.CurrentCell.RowIndex].Value.ToString();
                                                                            ff.fechaSol = dtpFechaEntrega.Value.ToShortDateString();
                                                                            ff.moneda = "MXN";
                                                                            ff.importe = txtImporte.Text;

                                                                            ff.observaciones = txtObservaciones.Text;
                                                                            ff.dtMovimientos = llenarDataTable(dgvDetalle);
                                                                            ff.idDepartamentoDoc = idDepartDoc;

                                                                            // Choosing dollars replaces the MXN currency and the
                                                                            // peso amount with "USD" and txtImporteDLLS.
                                                                            if (rbtnDolares.Checked)
                                                                            {
                                                                                ff.moneda = "USD";
                                                                                ff.importe = txtImporteDLLS.Text;
                                                                            }


                                                                            // ShowDialog blocks until the signer closes the
                                                                            // form. Only afterwards are the signatures re-read
                                                                            // for idDocumentoAuto.
                                                                            ff.ShowDialog();
                                                                            queryVerifAut = objFunciones.getSelectQueryString("DatoExtra1", "ControlDocumentosFirmas", "", conexion);
                                                                            cantFirmasAutorizadas = objFunciones.getSelectQueryString("DatoExtra1", "ControlDocumentosFirmas", "AND IDDocumentosFirmas =" + idDocumentoAuto.ToString() + " AND IDTipoLiberacion = 0", conexion);
                                                                            if (cantFirmasAutorizadas.Trim().Length == 0) cantFirmasAutorizadas = "0";
                                                                            // Enough signatures after the dialog generate the
                                                                            // order right away. Fewer store a pending order
                                                                            // instead.
                                                                            if (int.Parse(cantFirmasAutorizadas) >= cantFirmas)
                                                                            {
                                                                                autorizaUsuario = true;
                                                                                if (autorizaUsuario)
                                                                                {
                                                                                    GenerarOCComercial1(montoCotizacion);
                                                                                }
                                                                                else
                                                                                {
                                                                                    MessageBox.Show("Falta la firma (usuario no autorizado) para generar la O.C.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                                                    int idOrdenPendiente = 0;
                                                                                    idOrdenPendiente = GenerarOrdendeCompraSQL(0, "DOC01");     // INSERTA LA OC ERP PENDIENTE DE AUTORIZACION O CONTPAQ
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                // Passing document id 0 makes
                                                                                // GenerarOrdendeCompraSQL write the order with
                                                                                // status "POR AUTORIZAR", IDComercial '0' and the
                                                                                // DOC01 state.
                                                                                int idOrdenPendiente = GenerarOrdendeCompraSQL(0, "DOC01");     // INSERTA LA OC ERP PENDIENTE DE AUTORIZACION O CONTPAQ
                                                                                MessageBox.Show("Falta la firma (usuario no autorizado) para generar la O.C.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        MessageBox.Show("Error al generar O.C. No se encuentra asignado como usuario autorizado.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                GenerarOCComercial1 (montoCotizacion);
                                                            }
                                                        }

                                                        // Once the budget check passes, the form is reset
                                                        // here whatever the signature outcome. After a
                                                        // successful generation this is the second reset,
                                                        // since GenerarOCComercial1 also clicks it.
                                                        tsbCancelarCotizacionC.PerformClick();
                                                    }
                                                }
                                                else
                                                {
                                                    MessageBox.Show("No existe el documento en la última versión, favor de guardar los cambios nuevamente.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show("Los precios ingresados son incorrectos o hay algún error, favor de validar.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("Existen partidas sin cuenta seleccionada.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("El precio no puede ser $0.00.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("La cantidad de artículo no puede ser 0.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Atencion. Se encontraron errores al momento de afectar la Compra-Venta, Cotizacion/Orden de Compra.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                        }
                        catch (Exception eexc)
                        {

                            MessageBox.Show("DESCRIPCION ERROR: " + eexc.Message, "Error Actualizando Documento", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                        }
                    }
                }
            }
            // Clears the wait message on every path, including a failed commercial generation in
            // GenerarOCComercial1, which leaves it showing.
            mensajeEspera(false, "");
        }

        /// <summary>
        /// Updates the approval state and the warehouse document id of one order. A null estado
        /// becomes empty text, and single quotes are doubled so the value stays inside the SQL
        /// literal; for example O'K is written as 'O''K'.
        /// </summary>
        private void doActualizarEstatusOrdenesCompra(int idOrdenCompra, string estado, int IDDocComercial)
        {
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            objFunciones.setUpdateQuery("OrdenesCompra", "EstatusAprobacionEPC = '" + (estado ?? "").Replace("'", "''") + "', IDDocumentoAlmacen = " + IDDocComercial.ToString(), "WHERE IDOrdenCompra = " + idOrdenCompra.ToString(), conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

        /// <summary>
        /// Any change to txtTC reruns the grid's end-edit recalculation with a null sender and a
        /// fixed cell argument (column 1, row 1).
        /// </summary>
        private void txtTC_TextChanged(object sender, EventArgs e)
        {
            dgvDetalle_CellEndEdit(null, new DataGridViewCellEventArgs(1, 1));
        }

        /// <summary>
        /// The file path is rutaDocCot, a backslash, then ArchDirectCotTemp. An empty or missing
        /// folder gives the "falta ruta" message, and a missing file gives "No Existe".
        /// </summary>
        private void btnVerPDFCoti_Click(object sender, EventArgs e)
        {
            if (!rutaDocCot.Equals("") && Directory.Exists(rutaDocCot))
            {
                if (File.Exists(rutaDocCot + @"\" + ArchDirectCotTemp))
                {
                    FrmVerPDF ff = new FrmVerPDF();
                    ff.rutaDocPDF = rutaDocCot + @"\" + ArchDirectCotTemp;
                    ff.ShowDialog();
                }
                else
                {
                    MessageBox.Show("El documento No Existe", "Cargar Documento", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("Aun no existe el documento ó falta ruta", "Cargar Documento", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Same lookup as the quotation viewer, but built from rutaDocSol and ArchDirectSolTemp for
        /// the request document.
        /// </summary>
        private void btnVerPDFSoli_Click(object sender, EventArgs e)
        {
            if (!rutaDocSol.Equals("") && Directory.Exists(rutaDocSol))
            {
                if (File.Exists(rutaDocSol + @"\" + ArchDirectSolTemp))
                {
                    FrmVerPDF ff = new FrmVerPDF();
                    ff.rutaDocPDF = rutaDocSol + @"\" + ArchDirectSolTemp;
                    ff.ShowDialog();
                }
                else
                {
                    MessageBox.Show("El documento No Existe", "Cargar Documento", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("Aun no existe el documento ó falta ruta", "Cargar Documento", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        // *******************
        // VALIDAR CANTIDADES
        // *******************
        private bool ValidarPrecios()
        {
            // EndEdit commits a cell still being typed, so the values read below include it. The
            // (0,0) end-edit call then reruns the grid recalculation first.
            dgvDetalle.EndEdit();
            dgvDetalle_CellEndEdit(null, new DataGridViewCellEventArgs(0, 0));
            bool resultado = true;
            double subt = double.Parse("0");
            // Any row whose cells fail to parse returns false right away through the catch. Amount
            // cells already written for earlier rows keep their new values.
            for (int i = 0; i < dgvDetalle.Rows.Count; i++)
            {
                try
                {
                    // ** PRECIOS GLOBAL **
                    float precio1 = float.Parse(dgvDetalle.Rows[i].Cells[8].Value.ToString());
                    float cantidad = float.Parse(dgvDetalle.Rows[i].Cells[5].Value.ToString());
                    float subtotal = precio1 * cantidad;
                    // Each of the five discounts is a percentage with "%" removed, and an empty
                    // cell means no discount. They cascade, each one applying to the subtotal left
                    // by the previous ones. Example: price 100, quantity 2 gives 200; 10% takes 20
                    // and leaves 180; a second 5% takes 9 and leaves 171.
                    string dato = dgvDetalle.Rows[i].Cells[20].Value.ToString().Replace("%", "");
                    if (dato != "")
                    {
                        float descuento1 = (float.Parse(dato));
                        float desc1 = 0;
                        desc1 = subtotal * (descuento1 / 100);
                        // InvariantCulture currency format writes the generic sign, so 20 is
                        // stored as "¤20.00" in column 21.
                        dgvDetalle.Rows[i].Cells[21].Value = desc1.ToString("c", CultureInfo.InvariantCulture);
                        subtotal = subtotal - desc1;
                    }
                    // subt builds a running total across all rows, rounded to four decimals after
                    // each addition.
                    subt = subt + subtotal;
                    subt = Math.Round(subt, 4);
                    dato = dgvDetalle.Rows[i].Cells[22].Value.ToString().Replace("%", "");
                    if (dato != "")
                    {
                        float descuento2 = (float.Parse(dato));
                        float desc2 = 0;
                        desc2 = subtotal * (descuento2 / 100);
                        dgvDetalle.Rows[i].Cells[23].Value = desc2.ToString("c", CultureInfo.InvariantCulture);
                        subtotal = subtotal - desc2;
                    }
                    dato = dgvDetalle.Rows[i].Cells[24].Value.ToString().Replace("%", "");
                    if (dato != "")
                    {
                        float descuento3 = (float.Parse(dato));
                        float desc3 = 0;
                        desc3 = subtotal * (descuento3 / 100);
                        dgvDetalle.Rows[i].Cells[25].Value = desc3.ToString("c", CultureInfo.InvariantCulture);
                        subtotal = subtotal - desc3;
                    }
                    dato = dgvDetalle.Rows[i].Cells[26].Value.ToString().Replace("%", "");
                    if (dato != "")
                    {
                        float descuento4 = (float.Parse(dato));
                        float desc4 = 0;
                        desc4 = subtotal * (descuento4 / 100);
                        dgvDetalle.Rows[i].Cells[27].Value = desc4.ToString("c", CultureInfo.InvariantCulture);
                        subtotal = subtotal - desc4;
                    }
                    dato = dgvDetalle.Rows[i].Cells[28].Value.ToString().Replace("%", "");
                    if (dato != "")
                    {
                        float descuento5 = (float.Parse(dato));
                        float desc5 = 0;
                        desc5 = subtotal * (descuento5 / 100);
                        dgvDetalle.Rows[i].Cells[29].Value = desc5.ToString("c", CultureInfo.InvariantCulture);
                        subtotal = subtotal - desc5;
                    }
                    // ** IVAS **

                    dato = dgvDetalle.Rows[i].Cells[10].Value.ToString().Replace("%", "");
                    // Tax amounts use the fully discounted subtotal. In the example, 171 at 16%
                    // writes 27.36 to column 11. Columns 10, 12 and 14 add to subt, while 16 and
                    // 18 subtract from it.
                    if (dato != "")
                    {
                        float iva = (float.Parse(dato));
                        float montoIva = 0; montoIva = subtotal * (iva / 100);
                        dgvDetalle.Rows[i].Cells[11].Value = montoIva.ToString("c", CultureInfo.InvariantCulture);
                        subt = subt + montoIva;
                        subt = Math.Round(subt, 4);
                    }
                    dato = dgvDetalle.Rows[i].Cells[12].Value.ToString().Replace("%", "");
                    if (dato != "")
                    {
                        float iva1 = (float.Parse(dato));
                        float montoIva1 = 0; montoIva1 = subtotal * (iva1 / 100);
                        dgvDetalle.Rows[i].Cells[13].Value = montoIva1.ToString("c", CultureInfo.InvariantCulture);
                        subt = subt + montoIva1;
                        subt = Math.Round(subt, 4);
                    }
                    dato = dgvDetalle.Rows[i].Cells[14].Value.ToString().Replace("%", "");
                    if (dato != "")
                    {
                        float iva2 = (float.Parse(dato));
                        float montoIva2 = 0; montoIva2 = subtotal * (iva2 / 100);
                        dgvDetalle.Rows[i].Cells[15].Value = montoIva2.ToString("c", CultureInfo.InvariantCulture);
                        subt = subt + montoIva2;
                        subt = Math.Round(subt, 4);
                    }
                    dato = dgvDetalle.Rows[i].Cells[16].Value.ToString().Replace("%", "");
                    if (dato != "")
                    {
                        float ieps = (float.Parse(dato));
                        float montoIeps = 0; montoIeps = subtotal * (ieps / 100);
                        dgvDetalle.Rows[i].Cells[17].Value = montoIeps.ToString("c", CultureInfo.InvariantCulture);
                        subt = subt - montoIeps;
                        subt = Math.Round(subt, 4);
                    }
                    dato = dgvDetalle.Rows[i].Cells[18].Value.ToString().Replace("%", "");
                    if (dato != "")
                    {
                        float ret = (float.Parse(dato));
                        float montoRet = 0; montoRet = subtotal * (ret / 100);
                        dgvDetalle.Rows[i].Cells[19].Value = montoRet.ToString("c", CultureInfo.InvariantCulture);
                        subt = subt - montoRet;
                        subt = Math.Round(subt, 4);
                    }
                }
                catch
                {
                    return resultado = false;
                }
            }
            if (!resultado)
            {
                MessageBox.Show("No se pudieron revisar los precios, verificar estos y guardar los cambios nuevamente.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else
            {
                return true;
            }
        }

        private void GenerarOCComercial1(double monto)
        {
            // Without existeCONTPAQi, no commercial document is made. The order is only stored as
            // pending and the form is reset.
            if (existeCONTPAQi)
            {
                mensajeEspera(true, "GENERANDO O.C...");
                int idOrdenSQL = 0;
                int idOC = 0; 
                // A non-positive id from doGenerarOrdenCompraComercial ends the method silently.
                // The wait message stays up until the caller clears it.
                idOC = doGenerarOrdenCompraComercial();
                if (idOC > 0)
                {
                    // A positive commercial id makes GenerarOrdendeCompraSQL mark the row
                    // "AUTORIZADA" with objSDK.serieFolio. A return of 0 means the insert failed,
                    // and the retry warning is shown.
                    idOrdenSQL = GenerarOrdendeCompraSQL(idOC, "DOC05");     // INSERTA LA OC ERP PENCIENTE DE AUTORIZACION O CONTPAQ
                    if (idOrdenSQL != 0)
                    {
                        // Order matters here: the database order id must exist before the budget
                        // update, the authorization row and the authorization date are recorded
                        // against it.
                        if (proyTieneMov > 0)
                        {
                            modificarPresProy();
                        }
                        agregarRegistroAutorizacion(idOrdenSQL);
                        agregarFechaAutorizacion(idOrdenSQL);
                        int idCot = Convert.ToInt32(txtCotizacion.Text);
                        // For a quotation tied to a project, the DocCotizacion row whose ID equals
                        // the commercial document id gets IDProyecto.
                        if (idProy != 0)
                        {
                            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                            objFunciones.setUpdateQuery("DocCotizacion", "IDProyecto = " + idProy.ToString(), "WHERE ID = " + idOC.ToString(), conexion);
                            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                        }
                        mensajeEspera(false, "");
                        // oCGen is set only on this full-success path. The toolbar handler relies
                        // on it before writing InsertarAutorizacionOC.
                        oCGen = true;
                        MessageBox.Show("Se generó la Orden de Compra correctamente.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tsbCancelarCotizacionC.PerformClick();
                    }
                    else
                    {
                        mensajeEspera(false, "");
                        MessageBox.Show("Atención: No se pudo generar la orden de compra, intente generarla nuevamente.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
           }
            else
            {
                MessageBox.Show("Atención: Debe contar con versión Comercial de CONTPAQi para poder acceder a la operación seleccionada", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The order is stored with id 0, so it is saved "POR AUTORIZAR" with the DOC01
                // state.
                GenerarOrdendeCompraSQL(0, "DOC01");     // INSERTA LA OC ERP PENCIENTE DE AUTORIZACION O CONTPAQ
                tsbCancelarCotizacionC.PerformClick();                
            }
        }

        /// <summary>
        /// Inserts one OrdenesCompra row and returns its id, or 0 when the connection is null or
        /// setInsertQuery reports an error.
        /// </summary>
        private int GenerarOrdendeCompraSQL(int idDocumentoComercial, string estado)
        {
            int idSolicitud;
            // TryParse leaves idSolicitud at 0 when txtCotizacion is not numeric, and that 0 is
            // inserted as it is.
            int.TryParse(txtCotizacion.Text, out idSolicitud);
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            if (conexion == null) return 0;
            // The idDocumentoComercial > 0 test chooses both the status (AUTORIZADA or POR
            // AUTORIZAR) and IDComercial (the SDK serie-folio or '0'). comillas is applied to
            // every text value placed between quotes.
            bool error = objFunciones.setInsertQuery("OrdenesCompra", "IDSolicitud, IDCotizacion, CodProveedor, FechaGeneracion, Estatus, IDComercial, IDDocumentoComercial, CodigoConcepto, EstatusAprobacionEPC",
                idSolicitud.ToString() + ", " + idCotizacion.ToString() + ", '" + comillas(codProv) + "', GETDATE(), '" + (idDocumentoComercial > 0 ? "AUTORIZADA" : "POR AUTORIZAR") + "', '" + (idDocumentoComercial > 0 ? comillas(objSDK.serieFolio) : "0") + "', " + idDocumentoComercial.ToString()
                + ", '" + comillas(Convert.ToString(TSCBConceptosOC.SelectedValue)) + "', '" + comillas(estado) + "'", conexion);
            // The id handed back is whatever doObtenerMaximo gives for OrdenesCompra and
            // IDOrdenCompra, read right after the insert.
            int idOrden = objFunciones.doObtenerMaximo("OrdenesCompra", "IDOrdenCompra", conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            return error ? 0 : idOrden;
        }

        /// <summary>
        /// Adds one AUTORIZACIONES row that links the order to the current idUsuario. Its id is the
        /// current maximum plus one, for example 41 when the table's highest ID_AUTORIZACION is 40.
        /// With a null connection, nothing is written.
        /// </summary>
        private void agregarRegistroAutorizacion(int idOrdenCompra)
        {
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            if (conexion == null) return;
            int max = objFunciones.doObtenerMaximo("AUTORIZACIONES", "ID_AUTORIZACION", conexion) + 1;
            objFunciones.setInsertQuery("AUTORIZACIONES", "ID_AUTORIZACION, ID_ORDEN_COMPRA, ID_USUARIO",
                max.ToString() + "," + idOrdenCompra.ToString() + "," + idUsuario.ToString(), conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }
    }
}
