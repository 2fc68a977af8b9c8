/*
 * Turns purchase orders stored in SQL Server tables into AdminPAQ documents and later emails each
 * authorized order to its provider as a PDF. doGenerarOrdenCompra drives the creation: for each
 * order id it reads the header, creates the document and its movements through the AdminPAQ
 * helpers, and writes the resulting ids back to ste_ordenCompra. It then links detail rows through
 * actualizarDetallesOrdenCompra and calls doAfectaDocto. doEnviarOrdenCompraPorCorreo builds the
 * report from the order's detail rows, signatures and the mail settings from
 * ObtenerConfiguracionCorreo, and records whether sending worked. obtenerProductosSeleccionados
 * counts the checked rows in the detail grids.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;
using CrystalDecisions.CrystalReports.Engine;
using System.IO;
using System.Net.Mail;
using CrystalDecisions.Shared;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using ListBox = System.Windows.Forms.ListBox;
using System.Security.Cryptography;
using System.Text;
using System.Net.Mime;

namespace Sistema_Presupuesto
{
    public partial class frmCompra : Form
    {
        /// <summary>
        /// Returns the split id array, which still holds the trailing segment left after the last
        /// '|'.
        /// </summary>
        private string[] doGenerarOrdenCompra(string ordenesCompra)
        {
            clsFuncionesConexionFoxPro objFuncionesConexionFoxPro = new clsFuncionesConexionFoxPro();
            clsFuncionesConexionAdminPAQ objFuncionesConexionAdminPAQ = new clsFuncionesConexionAdminPAQ();

            // Folder of the company's AdminPAQ data, used later to query the FoxPro AUTOINC table.
            String ADDRESS_FOLDER = objFuncionesConexionAdminPAQ.getRutaEmpresaAdminPAQ(empresa);

            objEspera = new frmEspera(false, "");            
            objEspera.Show();

            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            clsFunciones objFuncion = new clsFunciones();

            string[] oc = ordenesCompra.Split('|');

            // The last element of the split is skipped, so the input is expected to end with '|':
            // "12|15|" gives ["12","15",""] and only orders 12 and 15 are processed.
            for (int i = 0; i < oc.Length - 1; i++){

                string folio = "";
                string fecha = "";
                double idPrv = 0;
                double idAlmcn = 0;
                double authNum = 0;
                List<string> detallesIds = new List<string>();

                int idOrden = Convert.ToInt32(oc[i]);
                string idOrdenTexto = idOrden.ToString();

                string query1 = clsConsultas.queryDetallesPrincipalesOrdenCompra + "@idOrden";
                SqlCommand cmd1 = new SqlCommand(query1, conexion);
                cmd1.Parameters.Add("@idOrden", SqlDbType.Int).Value = idOrden;
                SqlDataReader reader1 = cmd1.ExecuteReader();
                // If the header query returns no row, folio and fecha stay empty and authNum stays
                // 0, so the fallback below still runs.
                if (reader1.Read())
                {
                    folio = reader1.GetString(1);
                    fecha = reader1.GetString(2);
                    idPrv = reader1.GetDouble(3);
                    idAlmcn = reader1.GetDouble(4);
                    authNum = reader1.GetDouble(5);
                }
                reader1.Close();

                // With no stored number, the highest sigViene is read for the ste_serieDoctos row
                // whose panId doObtenerMaximo returns; a NULL result starts the numbering at 1.
                if (authNum == 0)
                {
                    int serieDocto = objFuncion.doObtenerMaximo("ste_serieDoctos", "panId", conexion);
                    query1 = "select max(sigViene) from ste_serieDoctos where panId=" + serieDocto;
                    cmd1 = new SqlCommand(query1, conexion);
                    reader1 = cmd1.ExecuteReader();
                    if (reader1.Read())
                    {
                        if (reader1[0] != DBNull.Value)
                            authNum = reader1.GetDouble(0);
                        else
                            authNum = 1;
                    }
                    reader1.Close();
                }
                

                /* Alta de Documento Orden de Compra */
                int idDocumento = doGenerarOrdenCompraAdminPAQ(
                folio,
                fecha,
                idPrv,
                idAlmcn,
                authNum
                );

                // The new document id is saved on the order before its movements are created.
                objFuncion.setUpdateQuery("ste_ordenCompra", "docId = " + idDocumento.ToString(), "pkId = " + idOrdenTexto, conexion);

                // Looks up the AUTOINC counter whose CCODIGOC01 equals the new document id and
                // saves it on the order as numPoliza.
                int aut = objFuncionesConexionFoxPro.getSelectQueryInteger("AUTOINC", "AUTO", "CCODIGOC01 = " + idDocumento.ToString(), ADDRESS_FOLDER);

                objFuncion.setUpdateQuery("ste_ordenCompra", "numPoliza = " + aut.ToString(), "pkId = " + idOrdenTexto, conexion);

                query1 = clsConsultas.queryDetallesMovimientosOrdenCompra + "@idOrden";
                cmd1 = new SqlCommand(query1, conexion);
                cmd1.Parameters.Add("@idOrden", SqlDbType.Int).Value = idOrden;
                reader1 = cmd1.ExecuteReader();
                // Each detail row becomes one AdminPAQ movement under idDocumento; columns 13 to
                // 15 are not read.
                while (reader1.Read())
                {
                    string concepto = "";
                    float cantidad = 0;
                    double precio = 0;
                    double cost = 0;
                    double pctImp1 = 0;
                    double pctImp2 = 0;
                    double pctImp3 = 0;
                    double pctImp4 = 0;
                    double pctImp5 = 0;
                    double pctImp6 = 0;
                    double importe = 0;
                    double total = 0;

                    int pkId = reader1.GetInt32(0);
                    concepto = reader1.GetString(1);
                    // The double is turned into float through text; ToString and Parse both use
                    // the current culture, so the value converts back.
                    cantidad = float.Parse(reader1.GetDouble(2).ToString());
                    precio = reader1.GetDouble(3);
                    cost = reader1.GetDouble(4);
                    pctImp1 = reader1.GetDouble(5);
                    pctImp2 = reader1.GetDouble(6);
                    pctImp3 = reader1.GetDouble(7);
                    pctImp4 = reader1.GetDouble(8);
                    pctImp5 = reader1.GetDouble(9);
                    pctImp6 = reader1.GetDouble(10);
                    importe = reader1.GetDouble(11);
                    total = reader1.GetDouble(12);

                    string movCode = reader1.GetString(16);
                    DateTime movDate = reader1.GetDateTime(17);

                    /* Alta de Movimientos de la Orden de Compra */
                    int pkMovimiento = doGenerarMovimientoAdminPAQ(concepto, cantidad, idDocumento, precio, cost, pctImp1, pctImp2, pctImp3, pctImp4, pctImp5, pctImp6, importe, total, movCode, movDate.ToString());

                    // Pairs the detail key with the new movement key as "pkId||pkMovimiento", the
                    // format actualizarDetallesOrdenCompra splits on.
                    detallesIds.Add(pkId.ToString() + "||" + pkMovimiento.ToString());
                }
                reader1.Close();

                /* Se actualiza el movimiento de OC en Detalle */
                actualizarDetallesOrdenCompra(detallesIds, idDocumento, conexion);

                /* Se actualizan movimientos y totales de la OC en afectación */
                doAfectaDocto();

                // Stored only after movements, detail links and doAfectaDocto have completed for
                // this order.
                objFuncion.setUpdateQuery("ste_ordenCompra", "pkAdminpaqOcAutorizada = " + idDocumento.ToString(), "pkId = " + idOrdenTexto, conexion);
            }

            // Takes the provider id from the first cell of the selected quotation row, so a
            // current row must exist in dgvCotizaciones.
            int pkProv = Convert.ToInt32(dgvCotizaciones.CurrentRow.Cells[0].Value.ToString());
            objFuncion.setUpdateQuery("ste_proveedor", "pkAdminpaqOcAutorizada = ", "panId = " + pkProv.ToString(), conexion);

            objEspera.Close();
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

            return oc;
        }


        /// <summary>
        /// tipoEnvio 1 records the outcome in panGenera and 2 in panGeneraManual; any other value
        /// sends the mail without recording the result.
        /// </summary>
        private void doEnviarOrdenCompraPorCorreo(int idOrdenCompra, int tipoEnvio)
        {

            string campos;
            string cuerpo;
            string condicion;
            string destinatario;
            bool respuesta = false;
            DataTable dtConfigCorreo = new DataTable();

            SqlConnection conexion;

            String body = clsConsultas.queryCuerpoCorreo;

            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            // The provider's address and the RTIP flag are both looked up by pkAdminpaqOC, while
            // the result flags below are written by pkAdminpaqOcAutorizada.
            string correoPrv = objFunciones.getSelectQueryString(
                "ste_proveedor", "panCorreo", "pkAdminpaqOC = " + idOrdenCompra.ToString(), conexion);

            float tieneRTIP = objFunciones.getSelectQueryFloat(
                "ste_ordenCompra", "aGenerarRTIP", "pkAdminpaqOC = " + idOrdenCompra.ToString(), conexion);

            // With no provider address nothing is generated or sent; only the connection is
            // closed.
            if (correoPrv != "")
            {
                // A nonzero aGenerarRTIP swaps both the report body and the detail query for the
                // lease-detail versions; the selected fields are the same in both branches.
                if (tieneRTIP != 0)
                {
                    body = clsConsultas.queryCuerpoCorreoProductosArrendamientoDetalle;
                    campos = "panCantidad, panDescripcion, panPrecioUnitario, panImporte";
                    cuerpo = clsConsultas.queryProductosOrdenCompraArrendamientoDetalleCorreo;
                    condicion = "panOrdenCompra = " + idOrdenCompra.ToString();
                }
                else
                {
                    campos = "panCantidad, panDescripcion, panPrecioUnitario, panImporte";
                    cuerpo = clsConsultas.queryProductosOrdenCompraDetalleCorreo;
                    condicion = "panOrdenCompra = " + idOrdenCompra.ToString();
                }

                dtConfigCorreo = objFunciones.getSelectQueryBusquedaGrid(campos, cuerpo, condicion, conexion);

                // The 'Elabora' signature and, in _FechaModificación, the 'Autoriza' signature are
                // both passed to the report.
                var _Firma = objFunciones.getSelectQueryStringFirma(TablasCompra.tablaFirma, "panFirmaCorreo", "panTipo = 'Elabora' and panOrdenCompra = " + idOrdenCompra.ToString(), conexion);

                var _FechaModificación = objFunciones.getSelectQueryStringFirma(TablasCompra.tablaFirma, "panFirmaCorreo", "panTipo = 'Autoriza' and panOrdenCompra = " + idOrdenCompra.ToString(), conexion);

                // Empty condition, so the value comes from the utilities table with no row filter.
                String adminPAQAddressFolder = objFunciones.getSelectQueryString(TablasCompra.tablaUtilerias, "panRutaContabilidad", "", conexion);

                destinatario = objFunciones.getSelectQueryString("ste_proveedor", "panNombre", "pkAdminpaqOC = '" + idOrdenCompra.ToString() + "'", conexion);

                string appPath = Path.GetDirectoryName(Application.ExecutablePath);

                DateTime fechaActual = DateTime.Now;
                string dia = fechaActual.ToString("dd-MM-yyyy");
                // Reads panId where panId equals the given id, then uses it as the CCODIGOC01 key
                // to fetch the AUTOINC number that names the PDF.
                int autKey = objFunciones.getSelectQueryId("ste_ordenCompra", "panId", "panId = " + idOrdenCompra.ToString(), conexion);
                clsFuncionesConexionFoxPro objFuncionesConexionFox = new clsFuncionesConexionFoxPro();
                clsFuncionesConexionAdminPAQ objFuncionesConexionAdmin = new clsFuncionesConexionAdminPAQ();
                string adminPAQAddressFolder1 = objFuncionesConexionAdmin.getRutaEmpresaAdminPAQ(empresa);
                int aut = objFuncionesConexionFox.getSelectQueryInteger("AUTOINC", "AUTO", "CCODIGOC01 = " + autKey.ToString(), adminPAQAddressFolder1);

                // For an AUTO value of 57 the file is CC_OrdenCompra_57_ followed by today's date
                // as dd-MM-yyyy, in the executable's folder.
                string rutaPdf = appPath + @"\CC_OrdenCompra_" + aut.ToString() + "_" + dia + ".pdf";

                frmReporte objFormReporte = new frmReporte(adminPAQAddressFolder, dtConfigCorreo, _Firma, _FechaModificación, body, empresa, idOrdenCompra.ToString());

                // The report form is shown, exports the PDF to rutaPdf, and is closed before the
                // mail is sent with that file attached.
                objFormReporte.Show();

                objFormReporte.generarPDF(rutaPdf);

                objFormReporte.Close();

                respuesta = objFunciones.doEnviarCorreoOrdenCompra(destinatario, correoPrv, rutaPdf, ObtenerConfiguracionCorreo());

                // Exactly one of these four updates runs when tipoEnvio is 1 or 2, writing 'True'
                // or 'False' according to respuesta.
                if (respuesta == true && tipoEnvio == 1)
                    objFunciones.setUpdateQuery("ste_ordenCompra", "panGenera = 'True'", "pkAdminpaqOcAutorizada = " + idOrdenCompra.ToString(), conexion);
                if (respuesta == false && tipoEnvio == 1)
                    objFunciones.setUpdateQuery("ste_ordenCompra", "panGenera = 'False'", "pkAdminpaqOcAutorizada = " + idOrdenCompra.ToString(), conexion);
                if (respuesta == true && tipoEnvio == 2)
                    objFunciones.setUpdateQuery("ste_ordenCompra", "panGeneraManual = 'True'", "pkAdminpaqOcAutorizada = " + idOrdenCompra.ToString(), conexion);
                if (respuesta == false && tipoEnvio == 2)
                    objFunciones.setUpdateQuery("ste_ordenCompra", "panGeneraManual = 'False'", "pkAdminpaqOcAutorizada = " + idOrdenCompra.ToString(), conexion);
            }
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }


        /// <summary>
        /// Returns every column of the utilities table, unfiltered; the whole table is passed as
        /// the mail configuration.
        /// </summary>
        private DataTable ObtenerConfiguracionCorreo()
        {
            SqlConnection conexion;
            DataTable dt4 = null;
            string consulta4 = "";
            string consulta5 = "";
            string consulta6 = "";

            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            consulta5 = TablasCompra.tablaUtilerias;
            consulta4 = "*";
            consulta6 = "";

            dt4 = objFunciones.getSelectQueryBusquedaGrid(consulta4, consulta5, consulta6, conexion);

            return dt4;
        }


        /// <summary>
        /// Each entry is "detailId||movementId" as built in doGenerarOrdenCompra; "34||901" gives
        /// ar[0]="34" and ar[1]="901".
        /// </summary>
        private void actualizarDetallesOrdenCompra(List<string> movtosIds, int idDocumento, SqlConnection conexion)
        {
            string query2;

            foreach (string ids in movtosIds)
            {
                string[] ar = ids.Split(new string[] { "||" }, StringSplitOptions.None);
                // Sets cMovId to the AdminPAQ document and cMovFId to the movement, turns
                // cAfectaCostoInv off and stamps cMovtoFAlta with the server time.
                query2 = "cAfectaCostoInv=0, cMovtoFAlta=getdate(), cMovId=" + idDocumento + ", cMovFId=" + ar[1];
                objFunciones.setUpdateQuery("admMovimientos", query2, "admRemisiones.panId=" + ar[0], conexion);
            }
        }

        /// <summary>
        /// Counts checked rows across up to five detail grids; a grid is included only when its tab
        /// flag is false.
        /// </summary>
        private int obtenerProductosSeleccionados()
        {
            int registrosSeleccionados = 0;
            if (!tab1)
            {
                foreach (DataGridViewRow rows in this.dgvDetalle1.Rows)
                {
                    // Column 0 is the checkbox; Convert.ToBoolean returns false for a null cell,
                    // so unchecked or untouched rows are not counted.
                    if (Convert.ToBoolean(rows.Cells[0].Value))
                    {
                        registrosSeleccionados++;
                    }
                }
            }
            if (!tab2)
            {
                foreach (DataGridViewRow rows in this.dgvDetalle2.Rows)
                {
                    if (Convert.ToBoolean(rows.Cells[0].Value))
                    {
                        registrosSeleccionados++;
                    }
                }
            }
            if (!tab3)
            {
                foreach (DataGridViewRow rows in this.dgvDetalle3.Rows)
                {
                    if (Convert.ToBoolean(rows.Cells[0].Value))
                    {
                        registrosSeleccionados++;
                    }
                }
            }
            if (!tab4)
            {
                foreach (DataGridViewRow rows in this.dgvDetalle4.Rows)
                {
                    if (Convert.ToBoolean(rows.Cells[0].Value))
                    {
                        registrosSeleccionados++;
                    }
                }
            }
            if (!tab5)
            {
                foreach (DataGridViewRow rows in this.dgvDetalle5.Rows)
                {
                    if (Convert.ToBoolean(rows.Cells[0].Value))
                    {
                        registrosSeleccionados++;
                    }
                }
            }
            // Two checked rows in dgvDetalle1 and one in dgvDetalle3, with both flags false, give
            // 3.
            return registrosSeleccionados;
        }
    }
}
