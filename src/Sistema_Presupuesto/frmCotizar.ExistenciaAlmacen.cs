/*
 * Gathers stock figures for the products of the selected quote request and shows them in a
 * FrmExistencias dialog, and lets the user pick a PDF from the quote documents folder.
 * procesoExistenciaProdAlm reads codes and quantities from the detail grid and counts the
 * warehouse pickup orders stored for the request. With none, it computes stock from initial
 * quantity minus recent sales and kardex movements; otherwise it reads the final quantities saved
 * in the order. Quantities from pending slips are added back before the dialog opens,
 * ventanaEspera shows a wait window around the queries, and the connection opened at the start is
 * closed only after the dialog returns.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using System.Threading;

namespace Sistema_Presupuesto
{
    public partial class frmCotizar : Form
    {
        private void procesoExistenciaProdAlm()
        {
            // With an empty detail grid the method does nothing at all: no wait window, no
            // connection.
            int filasGridDetalle = 0;
            string y = "";
            string x = "";
            filasGridDetalle = dgvDetalleSolicitud.Rows.Count;
            if (filasGridDetalle > 0)
            {
                ventanaEspera(true);

                string[,] CotCodigosProdCant;
                SqlConnection conn = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                // The sales subquery keeps only rows whose AnioVenta is the current year or the
                // previous one.
                y = DateTime.Today.Year.ToString();

                // Row 0 holds each product code (cell 10) and row 1 its quantity (cell 11), one
                // column per grid row; FrmExistencias receives the array.
                CotCodigosProdCant = new string[2, filasGridDetalle];

                //guardo el codigo del producto de los detalles de la solicitud, en un string
                for (int i = 0; i <= filasGridDetalle - 1; i++)
                {
                    // Apostrophes are doubled so each code stays inside its quoted item, and every
                    // code is followed by the separator ',' to build the IN list.
                    x = x + dgvDetalleSolicitud.Rows[i].Cells[10].Value.ToString().Replace("'", "''") + "','";
                    CotCodigosProdCant[0, i] = dgvDetalleSolicitud.Rows[i].Cells[10].Value.ToString();
                    CotCodigosProdCant[1, i] = dgvDetalleSolicitud.Rows[i].Cells[11].Value.ToString();
                }

                if (!x.Equals(""))
                {
                    // Drops the three-character separator after the last code, so codes A and B
                    // give A','B and the condition reads IN ('A','B').
                    x = x.Substring(0, x.Length - 3);
                }

                DataTable dt_datos, dt_PapeletasPendiente;
                dt_datos = new DataTable();
                dt_PapeletasPendiente = new DataTable();
                int OrdRetRegistrado = 0;

                // The count picks the query below and is also passed on to FrmExistencias.
                OrdRetRegistrado = objFunciones.getSelectQueryInt("FAC_CotOrdenRetiroAlmacen", "COUNT(*)", "IdCotSolicitudCot = " + idSolicitud, conn);

                // Stock here is CantidadInicial minus the filtered sales sum minus the kardex sum
                // for movement type 2. The sales subquery opened in the table text is closed,
                // filtered and aliased as V inside the condition text.
                if (OrdRetRegistrado == 0)
                {
                    //saca en un datatable los dados de inventario
                    dt_datos = objFunciones.getSelectQueryBusquedaGrid("dbo.FAC_Productos AS P " +
                                                                   "LEFT OUTER JOIN dbo.FAC_ProductosGrupo AS PG ON PG.IdProductoGrupo = P.IdTipo " +
                                                                   "LEFT OUTER JOIN (SELECT CodigoProducto, SUM(Cantidad) AS SumCantidad FROM dbo.FAC_CotProductoKardex WHERE(TipoMovimiento = 2) GROUP BY CodigoProducto) AS Ka ON Ka.CodigoProducto = P.Codigo " +
                                                                   "LEFT OUTER JOIN (SELECT CodigoProducto, SUM(RealCantidad) AS Sumcantidad FROM dbo.FAC_Ventas", "P.Codigo, P.Nombre, IIF(LEN(P.Descripcion)>0, ' '+ P.Descripcion, '') AS Descripcion, " +
                                                                   "PG.Nombre AS Uso, P.CantidadInicial, (P.CantidadInicial - ISNULL(V.Sumcantidad,0)) - ISNULL(Ka.SumCantidad, 0) AS Existencia, P.Gramaje, P.PesoPergamino",
                                                                   "CodigoProducto IN ('" + x + "') AND AnioVenta >= (" + y + " - 1) AND Control = 2 GROUP BY CodigoProducto) AS V ON V.CodigoProducto = P.Codigo", conn);

                    //saca un datatable de las cantidades que se encuentran en papeletas
                    dt_PapeletasPendiente = objFunciones.getSelectQueryBusquedaGrid("dbo.FAC_CotOrdenRetiroAlmaceDetalle AS RetDet left OUTER JOIN dbo.FAC_CotOrdenRetiroAlmacen AS ORet ON ORet.IdCotOrdenRetiroAlmacen = RetDet.IdCotOrdenRetiroAlmacen", "RetDet.RetDetCodigoInterno, SUM(RetDetCantidadConsumoInterno) AS CantidadConsumoInterno", "ORet.IdCotSolicitudCot = " + idSolicitud + " GROUP BY RetDet.RetDetCodigoInterno", conn);

                    // This message only reports that nothing came back; the method still continues
                    // and closes the wait window below.
                    if (dt_datos == null || dt_datos.Rows.Count == 0)
                    {
                        MessageBox.Show("No se efectuo ningún cambio al momento de exportar las existencias de productos", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    //saca en un datatable los dados de inventario
                    dt_datos = objFunciones.getSelectQueryBusquedaGrid("dbo.FAC_CotOrdenRetiroAlmaceDetalle AS P " +
                                                                   "LEFT OUTER JOIN dbo.FAC_Productos AS PP ON PP.Codigo = P.CodigoProducto " +
                                                                   "LEFT OUTER JOIN dbo.FAC_ProductosGrupo AS PG ON PG.IdProductoGrupo = PP.IdTipo " +
                                                                   "LEFT OUTER JOIN dbo.FAC_CotOrdenRetiroAlmacen AS O ON O.IdCotOrdenRetiroAlmacen = P.IdCotOrdenRetiroAlmacen", "P.Codigo, P.Nombre, IIF(LEN(P.Descripcion)>0, ' '+ P.Descripcion, '') AS Descripcion, " +
                                                                   "PG.Nombre AS Uso, P.CantidadFinal, P.CantidadFinal AS Existencia, P.Gramaje, P.PesoPergamino", "IdCotSolicitudCot = " + idSolicitud, conn);

                    // In this branch dt_PapeletasPendiente stays an empty table, so the slip
                    // adjustment below never runs.
                    if (dt_datos == null || dt_datos.Rows.Count == 0)
                    {
                        MessageBox.Show("No existe productos con existencia para visualizar", "Existencias", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }

                if (dt_datos != null && dt_datos.Rows.Count > 0)
                {
                    string CotTipo = "";
                    CotTipo = objFunciones.getSelectQueryString("FAC_CotSolicitudCot", "CotTipo", "IdCotSolicitudCot = " + idSolicitud, conn);

                    // Each product row, matched on the code in column 0, gets every summed slip
                    // quantity for that code added to Existencia (column 5). For example, stock 10
                    // with a slip of 3 shows 13.
                    if (dt_PapeletasPendiente != null && dt_PapeletasPendiente.Rows.Count > 0)
                    {
                        foreach (DataRow drDatos in dt_datos.Rows)
                        {
                            foreach (DataRow drPapeletas in dt_PapeletasPendiente.Rows)
                            {
                                if (drDatos[0].ToString().Equals(drPapeletas[0].ToString()))
                                {
                                    drDatos[5] = Convert.ToDouble(drDatos[5]) + Convert.ToDouble(drPapeletas[1]);
                                }
                            }
                        }
                    }

                    // The wait window is closed on both paths before the method moves on.
                    ventanaEspera(false);
                    // Cells 4 and 1 come from the request row under the current cell of
                    // dgvSolicitudes.
                    frmVentExistencias = new FrmExistencias(dt_datos, CotTipo, idSolicitud, dgvSolicitudes.Rows[dgvSolicitudes.CurrentCell.RowIndex].Cells[4].Value.ToString(),
                        dgvSolicitudes.Rows[dgvSolicitudes.CurrentCell.RowIndex].Cells[1].Value.ToString(), txtObservaciones.Text, CotCodigosProdCant, idUsuario, empresa, formato, OrdRetRegistrado, false);

                    frmVentExistencias.ShowDialog();
                }
                else
                {
                    ventanaEspera(false);
                }

                // Closed only after ShowDialog returns, so the connection stays open while the
                // existences dialog is shown.
                objFuncionesConexionSQL.doCerrarConexionSQL(conn);
            }

        }

        /// <summary>
        /// The optional message arguments are used only when opening the window.
        /// </summary>
        private void ventanaEspera(bool onOff, bool conMens = false, string mensaje = "")
        {
            if (onOff == true)
            {
                this.waitForm.Show(this, conMens, mensaje);
                // Blocks the UI thread for one second after showing the wait window.
                Thread.Sleep(1000);
            }
            else
            {
                this.waitForm.Close();
            }
        }

        /// <summary>
        /// Returns only the file name, and stores the chosen file's path relative to rutaDocCot in
        /// ArchDirectCotTemp. If the dialog is cancelled, it returns an empty string and leaves
        /// ArchDirectCotTemp unchanged.
        /// </summary>
        private string obtenerArchivoPDF(string ArchivoIncial)
        {
            string filePath= "";
            string nombreArch = "";

            OpenFileDialog fileOpen = new OpenFileDialog();
            fileOpen.Filter = "Archivos PDF (*.pdf)|*.pdf";
            fileOpen.Title = "Seleccionar Archivo PDF a Copiar";
            fileOpen.FilterIndex = 0;
            fileOpen.InitialDirectory = rutaDocCot;
            fileOpen.FileName = string.Empty;

            if (fileOpen.ShowDialog() == DialogResult.OK)
            {
                filePath = fileOpen.FileName;
                // With rutaDocCot D:\Docs\ and file D:\Docs\2\a.pdf, ArchDirectCotTemp becomes
                // 2\a.pdf and a.pdf is returned.
                if (filePath.Contains(rutaDocCot))
                {
                    ArchDirectCotTemp = filePath.Replace(rutaDocCot, "");
                    nombreArch = Path.GetFileName(filePath);
                }
                else
                {
                    // A file outside the folder clears both values, so a caller sees an empty
                    // name, the same as after a cancel.
                    nombreArch = "";
                    ArchDirectCotTemp = "";
                    MessageBox.Show("El archivo debe estar dentro de la carpeta: " + rutaDocCot, "Importar PDF", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            return nombreArch;
        }

        /// <summary>
        /// Disposes the designer's component container when called from Dispose, then lets the base
        /// Form release the window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
