/*
 * Handles the search filters, the selection of a quotation and the bulk checking of its detail
 * lines on the purchase-order cancellation form. Double-clicking a quotation locks the list and
 * filters, then loads the header and detail lines over a connection opened and closed within the
 * same handler. activarBoton and the double-click handler share form state such as buscarOk and
 * the saved enabled flags.
 */
using Microsoft.Win32;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Net.Sockets;
using System.Windows.Forms;
using static System.Collections.Specialized.BitVector32;

namespace Sistema_Presupuesto
{
    public partial class frmOrdenCompraCancela : Form
    {
        /// <summary>
        /// Enables the search button only while at least one filter checkbox is checked; when all
        /// are cleared after a search, the list is reloaded without filters.
        /// </summary>
        private void activarBoton()
        {
            if (chkSolicitante.Checked == false && chkDepartamento.Checked == false && chkProveedor.Checked == false
                && chkFecha.Checked == false && chkCotizacion.Checked == false && chkCotizador.Checked == false)
            {
                btnBuscar.Enabled = false;
                // buscarOk is cleared before reloading, so unchecking further boxes does not
                // reload the list again until another search sets it.
                if (buscarOk == true)
                {
                    buscarOk = false;
                    conexion = objConexionSQL.doConexionSQLContabilidad(empresa);
                    llenarCompraConsulta(conexion, 0, false);
                    objConexionSQL.doCerrarConexionSQL(conexion);
                }
            }
            else btnBuscar.Enabled = true;
        }

        private void dgvCotizaciones_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, so header double-clicks are ignored.
            if (e.RowIndex > -1)
            {
                tsbCancelarOrdenCompra.Text = "Cancelar";
                dgvCotizaciones.Enabled = false;
                tsbImprimirOrdenCompra.Enabled = true;
                tsbCanLinOC.Enabled = true;
                btnAutorizaciones.Enabled = true;
                chkVisto.Enabled = false;

                chkCotizacion.Enabled = false;
                chkDepartamento.Enabled = false;
                chkFecha.Enabled = false;
                chkProveedor.Enabled = false;
                chkSolicitante.Enabled = false;
                chkCotizador.Enabled = false;

                // The current enabled state of each filter control is stored in fields before they
                // are all disabled, so the previous state stays available elsewhere on the form.
                txtCot = txtCotizacionB.Enabled;
                dtpFec = dtpFechaB.Enabled;
                cmbDep = cmbDepartamentos.Enabled;
                cmbProv = cmbProveedores.Enabled;
                cmbSol = cmbSolicitante.Enabled;
                cmbCot = cmbCotizador.Enabled;
                btnBsq = btnBuscar.Enabled;

                txtCotizacionB.Enabled = false;
                dtpFechaB.Enabled = false;
                cmbDepartamentos.Enabled = false;
                cmbProveedores.Enabled = false;
                cmbSolicitante.Enabled = false;
                cmbCotizador.Enabled = false;
                btnBuscar.Enabled = false;
                dgvDetalle.Enabled = true;
                pnlTotales.Visible = true;
                lblFechaAutorizo.Visible = true;
                dtpFechaAutorizacion.Visible = true;

                // The button is enabled only when sumCampExt is non-zero.
                if (sumCampExt != 0)
                {
                    btnCamExt.Enabled = true;
                }

                consultaDoc = true;
                dgvDetalle.Rows.Clear();
                conexion = objConexionSQL.doConexionSQLContabilidad(empresa);
                // The detail lines are filled only if the header read returns true; the connection
                // is closed in both cases.
                if (lecturaCabeceraDoc(conexion))
                {
                    llenadoDetalles(conexion);
                }
                objConexionSQL.doCerrarConexionSQL(conexion);
            }
        }

        private void dgvDetalle_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking the header cell of column 0 checks every editable row in that column.
            if (e.RowIndex == -1 && e.ColumnIndex == 0)
            {
                // The current cell is first moved to column 2 of the same row, so that column 0 is
                // no longer the current cell when the values are set.
                if (dgvDetalle.CurrentCell != null)
                    dgvDetalle.CurrentCell = dgvDetalle.Rows[dgvDetalle.CurrentCell.RowIndex].Cells[2];
                foreach (DataGridViewRow row in dgvDetalle.Rows)
                {
                    // Read-only cells in column 0 keep their value.
                    if (row.Cells[0].ReadOnly == false)
                    {
                        row.Cells[0].Value = true;
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer components before the base form.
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
