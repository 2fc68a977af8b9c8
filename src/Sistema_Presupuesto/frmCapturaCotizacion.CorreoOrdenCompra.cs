/*
 * Handles the purchase-order side of the quotation capture form: recording authorizations,
 * stamping authorization dates, rendering an order to PDF and emailing it, and resetting or
 * printing from the form. Each database routine opens a connection to the accounting database for
 * the current company, runs its queries through objFunciones, and closes that connection itself.
 * doEnviarOrdenCompraPorCorreo reads the supplier address and direct-purchase flag, builds a
 * report through frmReporte, writes it under the application's "Ordenes Compra" folder, and sends
 * it with the settings from ObtenerConfiguracionCorreo. It then flags the order row according to
 * the outcome and the send type. The cancel handler either returns the form to new-quotation mode
 * or closes it, and the print handler asks for a choice before building a document or a listing
 * report.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Rectangle = System.Drawing.Rectangle;
using Point = System.Drawing.Point;
using Font = System.Drawing.Font;
using System.Net.Mail;

namespace Sistema_Presupuesto
{
    public partial class frmCapturaCotizacion : Form
    {
        /// <summary>
        /// Inserts one row linking a user to an order in the authorized-orders detail table; the
        /// two ids are joined with a comma so they map in order onto the idUsuario,idOCA column
        /// list.
        /// </summary>
        private void InsertarAutorizacionOC(string idUsu, string idOCA)
        {

            SqlConnection conn = this.objFuncionesConexionSQL.doConexionSQLContabilidad(this.empresa);
            this.objFunciones.setInsertQuery("tbDetContabilidadProveeduriaOCAutorizados", "idUsuario,idOCA", idUsu + "," + idOCA, conn);
            this.objFuncionesConexionSQL.doCerrarConexionSQL(conn);

        }        

        /// <summary>
        /// Writes the current time, formatted with the form's formato field, into FechaAutorizacion
        /// of the order whose idOCA matches.
        /// </summary>
        private void agregarFechaAutorizacion(int idOrdenCompra)
        {
            SqlConnection conn = this.objFuncionesConexionSQL.doConexionSQLContabilidad(this.empresa);            
            this.objFunciones.setUpdateQuery("tbContabilidadProveeduriaOCA", "FechaAutorizacion = '" + System.DateTime.Now.ToString(formato) + "'", "idOCA =" + idOrdenCompra.ToString(), conn);
            this.objFuncionesConexionSQL.doCerrarConexionSQL(conn);
        }

        /// <summary>
        /// Procedimiento que envía la orden de Compra por correo. Después pone el registro como enviado por correo.
        /// </summary>
        /// <param name="idOrdenCompra">Orden de compra a reportear.</param>
        /// <param name="tipoEnvio">1=Envío de orden de compra; 2=Envío de recordatorio.</param>
        private void doEnviarOrdenCompraPorCorreo(int idOrdenCompra,int tipoEnvio)
        {
            string ctacorr, firmas, sqlTabla, sqlCampos, sqlWhere, firmaRecib, nombreReporte, correoRecibir;
            DataTable SPPRepOrdenCompra = new DataTable();
            SqlConnection conn;
            nombreReporte = "OrdenCompraConACUsoInterno.rpt";
            bool Envio = false;

            conn = this.objFuncionesConexionSQL.doConexionSQLContabilidad(this.empresa);
            string correo = this.objFunciones.getSelectQueryString("tbContabilidadProveeduriaOCAC${EliminarocaAnterioresMasDe7dias}", "OCA.CorreoProveedor", "OCA.idOCA=" + idOrdenCompra.ToString(), conn);
            float isCompraDirecta = this.objFunciones.getSelectQueryFloat("tbContabilidadProveeduriaOCA", "OCA.ComDirecta", "OCA.idOCA=" + idOrdenCompra.ToString(), conn);
            string idDepartamento = this.objFunciones.getSelectQueryString("tbContabilidadProveeduriaOCA", "OCA.idDepartamento", "idOCA =" + idOrdenCompra.ToString(), conn);

            // With an empty supplier address nothing is rendered or sent and no flag is written;
            // only the connection is closed.
            if (correo != "")
            {
                // A nonzero ComDirecta switches to the direct-purchase report and reads the
                // reduction quotation id; otherwise the default internal-use report and the
                // reference quotation id are used, from the same table and filter.
                if (isCompraDirecta != 0)
                {
                    nombreReporte = "OrdenCompraUsoInternoCompraDirecta.rpt";
                    sqlTabla = "dbcaxaca6.dbo.tbContabilidadProveeduriaCotizaciones";
                    sqlCampos = "idCotizacionProveedorReduccion";
                    sqlWhere = "idOCA = " + idOrdenCompra.ToString();
                }
                else
                {
                    sqlTabla = "dbcaxaca6.dbo.tbContabilidadProveeduriaCotizaciones";
                    sqlCampos = "idCotizacionProveedorReferencia";
                    sqlWhere = "idOCA = " + idOrdenCompra.ToString();
                }
                // The returned table is the report's data source passed to frmReporte.
                SPPRepOrdenCompra = this.objFunciones.getSelectQueryBusquedaGrid(sqlTabla, sqlCampos, sqlWhere, conn);
                 ctacorr = this.objFunciones.getSelectQueryString("tbContabilidadConfiguracionGeneral", "ctaproveeduriaACDolar", "", conn);
                // Signatures are read twice from the intranet document table, once for documents
                // whose origin is this order and once for those recorded as received for it; both
                // go to the report.
                firmas = this.objFunciones.getSelectQueryStringFirma("[dbIntranet].[dbo].[tbDocumento]", "σzXOvpkWWsHз(idDocumento)", "idDocumentoOrigen =" + idOrdenCompra.ToString(), conn);
                firmaRecib = this.objFunciones.getSelectQueryStringFirma("[dbIntranet].[dbo].[tbDocumento]", "σzXOvpkWWsHз(idDocumento)", "idDocumentoOrigenRecibido =" + idOrdenCompra.ToString(), conn);
                // Copy recipients for the mail come from the order's row in the order mail table.
                correoRecibir = this.objFunciones.getSelectQueryString("tbContabilidadProveeduriaOCACorreos", "correoOrdenesCompraCopia", "idOCA IN (" + idOrdenCompra.ToString() + ")", conn);
                string rutaApp = Path.GetDirectoryName(Application.ExecutablePath);
                string dia = DateTime.Now.ToString(@"dd_MM_yyyy_HH_mm_ss");
                // For quotation text "125" and department "4" the file is "<exe folder>\Ordenes
                // Compra\OCACA_125_4_<dd_MM_yyyy_HH_mm_ss>.pdf"; the timestamp to the second keeps
                // repeated sends from reusing a name.
                string rutaArchivo = rutaApp + @"\Ordenes Compra\OCACA_" + txtCotizacion.Text + "_" + idDepartamento + "_" + dia + ".pdf";
                // The report form is shown, exported to rutaArchivo and closed before mailing, so
                // the PDF exists on disk when it is attached.
                frmReporte frm = new frmReporte(ctacorr, SPPRepOrdenCompra, firmas, firmaRecib, nombreReporte, empresa,idOrdenCompra.ToString());
                frm.Show();
                frm.generarPDF(rutaArchivo);
                frm.Close();
                // ObtenerConfiguracionCorreo is called with its default idUsuario of 0, so the
                // mail routine receives every row of the user mail configuration table.
                Envio = this.objFunciones.doEnviarCorreoOrdenCompra(correoRecibir, correo, rutaArchivo, this.ObtenerConfiguracionCorreo());
                // The four checks cover each pairing of outcome and tipoEnvio: 1 sets the sent or
                // error flag of the order, 2 sets the reminder flags; any other tipoEnvio writes
                // nothing.
                if (Envio && tipoEnvio==1) this.objFunciones.setUpdateQuery("tbContabilidadProveeduriaOCA", "EnviadoPorCorreo=1", "idOCA=" + idOrdenCompra.ToString(), conn);
                if (!Envio && tipoEnvio == 1) this.objFunciones.setUpdateQuery("tbContabilidadProveeduriaOCA", "ErrorEnviarCorreo=1", "idOCA=" + idOrdenCompra.ToString(), conn);
                if (Envio && tipoEnvio == 2) this.objFunciones.setUpdateQuery("tbContabilidadProveeduriaOCA", "godBypassווLimV$>PE$2velзstorדeAnterior=1", "idOCA=" + idOrdenCompra.ToString(), conn);
                if (!Envio && tipoEnvio == 2) this.objFunciones.setUpdateQuery("tbContabilidadProveeduriaOCA", "ErrorEnviarCorreoEnvioRecordatorio=1", "idOCA=" + idOrdenCompra.ToString(), conn);
            }
            this.objFuncionesConexionSQL.doCerrarConexionSQL(conn);
        }
        /// <summary>
        /// With idUsuario 0 the filter 1=1 returns every row of tbUsuarioConfigECorreo; otherwise
        /// only that user's rows, and only if the user has an 'OCA' entry in
        /// tbDetConfigECorreoRepArchivos and exists in tbUsuario. sqlOrder is empty, so appending
        /// it leaves the filter unchanged.
        /// </summary>
        private DataTable ObtenerConfiguracionCorreo(int idUsuario = 0)
        {
            SqlConnection conn;
            DataTable DT = null;
            string sqlTabla = "";
            string sqlWhere = "";
            string sqlOrder = "";

            conn = this.objFuncionesConexionSQL.doConexionSQLContabilidad(this.empresa);

            if (idUsuario == 0)
            {
                sqlWhere = "1=1";
            }
            else
            {
                sqlWhere = "idUsuario in (  SELECT idUsuario FROM  tbDetConfigECorreoRepArchivos AS b WHERE  (Categoria = 'OCA') AND idUsuario = " + idUsuario.ToString() + ") AND idUsuario in (SELECT  idUsuario FROM tbUsuario WHERE idUsuario = " + idUsuario.ToString() + ")";
            }

            sqlTabla = "tbUsuarioConfigECorreo";
            sqlOrder = "";

            DT = this.objFunciones.getSelectQueryBusquedaGrid(sqlTabla, "*", sqlWhere + sqlOrder, conn);
            this.objFuncionesConexionSQL.doCerrarConexionSQL(conn);
            return DT;

        }

        /// <summary>
        /// The attached document names and paths are cleared in every case; the full reset runs
        /// only when the form is not in new-quotation mode and was not opened for consultation, and
        /// otherwise the form closes.
        /// </summary>
        private void tsbCancelarCotizacionC_Click(object sender, EventArgs e)
        {

            txtDocSolicitud.Text = "";
            ArchDirectSolTemp = "";
            txtDocCot.Text = "";
            ArchDirectCotTemp = "";

            if (this.modo != "NuevaCotizacion" && deConsulta == false)
            {
                this.modo = "NuevaCotizacion";
                this.idProy = 0;
                this.actManejoPresProy = 0;
                this.proyTieneMov = 0;
                this.tipoProy = 0;
                this.btnVerPDFSoli.Enabled = false;
                this.btnBuscarDoc.Enabled = false;
                this.btnVerPDFCoti.Enabled = false;
                this.tsbRevPres.Enabled = false;
                this.tsbReaCot.Enabled = false;
                this.tsbReEnvioCorreo.Enabled = false;
                this.tsbModificarCotizacionC.Enabled = false;
                this.tsbImprimirCotizacionC.Enabled = false;
                this.tsbCompCot.Visible = false;
                this.dgvCotizaciones.Enabled = true;
                btnAgregar.Enabled = false;
                btnEditar.Enabled = false;
                btnHistPrecios.Enabled = false;
                btnBorrarRen.Enabled = false;
                txtObservaciones.Enabled = false;
                txtRef.Enabled = false;
                btnCamExt.Enabled = false;
                rbtnPesos.Enabled = false;
                rbtnDolares.Enabled = false;
                rbtnPesos.Checked = true;
                dtpFechaEntrega.Enabled = false;
                txtTC.Text = "";
                txtImporte.Text = "";
                txtImporteDLLS.Text = "";
                txtCotizacion.Text = "";
                txtProveedor.Text = "";
                txtObservaciones.Text = "";
                txtRef.Text = "";
                txtDocCot.Text = "";

                lblMenEstCorr.Text = "";
                this.dgvDetalle.DataSource = null;
                this.dgvDetalle.Rows.Clear();
                this.dgvCotizaciones.Focus();
                cbAlmacen1.Enabled = false;
                lblProy.Text = "";
                lblNombreP.Text = "";
                tsbGenerarOCCotizacionC.Visible = false;
                TSCBConceptosOC.Visible = false;
                chkVisto.Enabled = false;
                chkVisto.Checked = false;
                // The quotation grid is emptied of rows and columns so llenarCotizaciones rebuilds
                // it from scratch for deptoGlobal.
                this.dgvCotizaciones.Rows.Clear();
                this.dgvCotizaciones.Columns.Clear();

                // Only when ruta is empty is the selected quotation id reset, the filter panel
                // shown and the totals panel hidden.
                if (this.ruta.Equals(""))
                {
                    this.idCotizacion = 0;
                    pFiltro.Visible = true;
                    pnlTotales.Visible = false;
                }

                llenarCotizaciones(deptoGlobal);

                // When the order checkbox is ticked, the freshly loaded list is narrowed by
                // filtrarCotizaciones.
                if (this.chkCOrdenCompra.Checked)
                {
                    filtrarCotizaciones(dgvCotizaciones);
                }                

                // Every total label returns to "$ 0.00" and the detail grid loses its columns,
                // leaving no figures from the cancelled quotation.
                lblCantST.Text = "$ 0.00";
                lblCantIVA.Text = "$ 0.00";
                lblCantImp2.Text = "$ 0.00";
                lblCantImp3.Text = "$ 0.00";
                lblCantRISR.Text = "$ 0.00";
                lblCantRIVA.Text = "$ 0.00";
                lblCantDesc.Text = "$ 0.00";
                lblCantDesc2.Text = "$ 0.00";
                lblCantDesc3.Text = "$ 0.00";
                lblCantDesc4.Text = "$ 0.00";
                lblCantDesc5.Text = "$ 0.00";
                this.dgvDetalle.Rows.Clear();
                this.dgvDetalle.Columns.Clear();

            }
            else
            {
                Close();
            }

           

        }

        /// <summary>
        /// Requires crystalInstalado; an OK result builds a document from the first cell of the
        /// current row, No builds a listing report, and any other result does nothing.
        /// </summary>
        private void tsbImprimirCotizacionC_Click(object sender, EventArgs e)
        {

            if (crystalInstalado())
            {
                frmBotImp frmBot = new frmBotImp();
                DialogResult result = frmBot.ShowDialog();

                if (result == DialogResult.OK)
                {
                    testCrearDoc(dgvCotizaciones.CurrentRow.Cells[0].Value.ToString());
                }
                else if (result == DialogResult.No)
                {
                    mensajeEspera(true,"");
                    String CtaCorr = "";
                    String firmas = "";
                    String nombreReporte = "";

                    bool soloaAutorizador = false;

                    DataTable SPPRepOrdenCompra = new DataTable();
                    // The first cell is stored in the form's numero field and converted with
                    // Convert.ToInt32 below, which throws FormatException for non-numeric text.
                    numero = dgvCotizaciones.CurrentRow.Cells[0].Value.ToString();
                    SqlConnection conn = this.objFuncionesConexionSQL.doConexionSQLContabilidad(this.empresa);
                    // The number is used as idUsuario in the permission lookup; a match with
                    // idPuestoDefinitivo 3 selects the delegated listing report.
                    soloaAutorizador = objFunciones.getSelectQueryPermiso2("ServidorElnolin.dbIntranet.dbo.tbDetConfigOCA", "id", "idPuestoDefinitivo = 3 and idUsuario = " + System.Convert.ToInt32(numero).ToString(), conn);
                    if (soloaAutorizador)
                    {
                        nombreReporte = "ListadoOrdenCompraDelegadas.rpt";
                    }
                    else
                    {
                        nombreReporte = "ListadoOrdenCompra.rpt";
                    }


                    // The same number filters the order joined with its supplier, giving one row
                    // of order and supplier data for the report.
                    SPPRepOrdenCompra = this.objFunciones.getSelectQueryBusquedaGrid("dbcaxaca5.dbo.tbContabilidadProveeduriaOCA as OCA INNER JOIN dbcaxaca5.dbo.tbContabilidadProveeduria as P ON OCA.idProveedor = P.idProveedor","OCA.idOCA,OCA.PreOCA,OCA.FechaEmision, P.Proveedor, P.Contacto, P.Correo, P.TelCelular, P.TelOficina, P.Direccion, P.RFC, OCA.idEstatusOCA", "OCA.idOCA = " + System.Convert.ToInt32(numero).ToString(), conn);
                    CtaCorr = this.objFunciones.getSelectQueryString("tbContabilidadConfiguracionGeneral", "ctaproveeduriaACDolar", "", conn);
                    // The connection is closed before the report opens; firmas stays empty and is
                    // passed to the five-argument frmReporte constructor, shown modally once the
                    // wait message is hidden.
                    this.objFuncionesConexionSQL.doCerrarConexionSQL(conn);                    

                    frmReporte frm = new frmReporte(CtaCorr, SPPRepOrdenCompra, firmas, nombreReporte, empresa);
                    mensajeEspera(false,"");
                    frm.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show("Actualmente no cuenta con Crystal Reports instalado, Imppsible mostrar\nla impresión de la cotización.", "CRUD Adquisiciones", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

    }
}
