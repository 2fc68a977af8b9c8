/*
 * Handles the quotation form's toolbar, grid and button events. Resending emails the quotation
 * once for each supplier slot that is filled in. Rejecting a request runs a rejection dialog, then
 * updates and reloads the requests and clears the screen. Other handlers filter the requests grid
 * by user, delete detail rows, pick a PDF, edit extra fields and print. They share form state such
 * as idCot, idUsuario, the per-supplier address fields and camposExtras.
 */
#pragma warning disable 1591

namespace Sistema_Presupuesto
{
    partial class frmCotizar
    {
        private void tsbReenviarCotizar_Click(object sender, System.EventArgs e)
        {
            // The subject joins the code and name labels with a hyphen, so "P01" and "Tornillos"
            // give "P01-Tornillos".
            string asunto = lblCodigoP.Text + "-" + lblNombreP.Text;

            // Each of the five slots is sent on its own, and only when its code box is visible and
            // not empty. Hidden or blank slots are skipped.
            if (txtCod1.Visible && txtCod1.Text != "")
            {
                doEnviarCotizacionPorCorreo(System.Convert.ToInt32(idCot), 2, txtCod1.Text, correoPrv1, CCcorreoPrv1, asunto);
            }

            if (txtCod2.Visible && txtCod2.Text != "")
            {
                doEnviarCotizacionPorCorreo(System.Convert.ToInt32(idCot), 2, txtCod2.Text, correoPrv2, CCcorreoPrv2, asunto);
            }

            if (txtCod3.Visible && txtCod3.Text != "")
            {
                doEnviarCotizacionPorCorreo(System.Convert.ToInt32(idCot), 2, txtCod3.Text, correoPrv3, CCcorreoPrv3, asunto);
            }

            if (txtCod4.Visible && txtCod4.Text != "")
            {
                doEnviarCotizacionPorCorreo(System.Convert.ToInt32(idCot), 2, txtCod4.Text, correoPrv4, CCcorreoPrv4, asunto);
            }

            if (txtCod5.Visible && txtCod5.Text != "")
            {
                doEnviarCotizacionPorCorreo(System.Convert.ToInt32(idCot), 2, txtCod5.Text, correoPrv5, CCcorreoPrv5, asunto);
            }

            // This message appears after the checks however many slots were sent, including none.
            System.Windows.Forms.MessageBox.Show("¡Se envió correctamente la cotización!", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

        }



        private void dgvDetalleSolicitud_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the column header, so double-clicking the header does nothing.
            if (e.RowIndex > -1)
            {
                // Deletion is offered only when the grid has more than one row, so this handler
                // never removes the last remaining row.
                if (dgvDetalleSolicitud.RowCount > 1)
                {
                    System.Windows.Forms.DialogResult dlgResult = System.Windows.Forms.MessageBox.Show("¿Desea eliminar esta fila?", "Eliminar", System.Windows.Forms.MessageBoxButtons.YesNo);
                    if (dlgResult == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The removed row is the current row, not the one found through
                        // e.RowIndex.
                        dgvDetalleSolicitud.Rows.RemoveAt(dgvDetalleSolicitud.CurrentRow.Index);
                    }
                }
            }
        }



        private void tsbRechazarSolicitudCotizar_Click(object sender, System.EventArgs e)
        {
            // modDoc is set before any check, so it stays true even if the user cancels or nothing
            // is selected.
            modDoc = true;
            if (!txtSolicitud.Text.Equals(""))
            {
                if (System.Windows.Forms.MessageBox.Show("¿Desea Rechazar esta Solicitud?", "", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Convert.ToInt32 throws FormatException if the request box holds non-numeric
                    // text.
                    int doc = System.Convert.ToInt32(txtSolicitud.Text);

                    frmRechazarDoc fRechDoc = new frmRechazarDoc(empresa, formatoFecha, idUsuario, 1, doc, 2, false);
                    // If the rejection dialog closes without OK, the method returns and nothing is
                    // updated or cleared.
                    if (fRechDoc.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

                    // The record is updated and the requests list reloaded before the fields are
                    // cleared.
                    doUpdate(idUsuario, doc);
                    doCargarSolicitudes();

                    dgvSolicitudes.Enabled = true;
                    txtBuscar.Text = "";
                    txtCod1.Text = "";
                    txtCod2.Text = "";
                    txtCod3.Text = "";
                    txtCod4.Text = "";
                    txtProv1.Text = "";
                    txtProv2.Text = "";
                    txtProv3.Text = "";
                    txtProv4.Text = "";
                    txtSolicitud.Text = "";
                    txtConcepto.Text = "";
                    txtObservaciones.Text = "";

                    // Both actions stay disabled because no request is selected any more.
                    tsbRechazarSolicitudCotizar.Enabled = false;
                    tsbSurtirAlmacenCotizar.Enabled = false;
                    txtObservaciones.Enabled = false;

                    dgvProveedores.DataSource = null;

                    limpiarDGV(dgvDetalleSolicitud);

                    System.Windows.Forms.MessageBox.Show("Se ha rechazado la Solicitud " + doc.ToString() + ".", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    dgvSolicitudes.Focus();
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("¡No se ha seleccionado ninguna Solicitud!", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }



        private void chkMisSolicitudes_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checked passes false, which hides other users' requests. Unchecked passes true,
            // which shows them again.
            if (chkMisSolicitudes.Checked)
            {
                esconderMostrarDGVSolicitudes(false);
            }
            else
            {
                esconderMostrarDGVSolicitudes(true);
            }
        }



        /// <summary>
        /// Only rows whose column 9 value differs from idUsuario change visibility. For example,
        /// with idUsuario 7, a row holding "12" is hidden or shown, while a row holding "7" is
        /// never touched.
        /// </summary>
        private void esconderMostrarDGVSolicitudes(bool esconMost)
        {
            if (dgvSolicitudes.Rows.Count > 0)
            {
                int totalFilas = dgvSolicitudes.RowCount;
                for (int i = 0; i <= totalFilas - 1; i++)
                {
                    if (!dgvSolicitudes.Rows[i].Cells[9].Value.ToString().Equals(idUsuario.ToString()))
                    {
                        // The current cell is cleared first because DataGridView throws
                        // InvalidOperationException when the row holding the current cell is made
                        // invisible.
                        dgvSolicitudes.CurrentCell = null;
                        dgvSolicitudes.Rows[i].Visible = esconMost;
                    }
                }
            }
        }



        private void btnGuardarObservacionesComprador_Click(object sender, System.EventArgs e)
        {
            // The text of txtID is passed as is, without checking it.
            INSERT_ObservacionesComprador(txtID.Text);
        }



        private void panel29_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }



        private void tpProveedor_Click(object sender, System.EventArgs e)
        {

        }



        private void btnBuscarDoc_Click(object sender, System.EventArgs e)
        {
            // The file chooser is used only when rutaDocCot names an existing directory. The
            // current path is passed in, and the result replaces it.
            if (System.IO.Directory.Exists(rutaDocCot))
            {
                txtDocCoti.Text = obtenerArchivoPDF(txtDocCoti.Text);

                // The view button is enabled only when the chosen path is not blank after
                // trimming.
                if (txtDocCoti.Text.Trim().Equals(""))
                {
                    btnVerPDFCoti.Enabled = false;
                }
                else
                {
                    btnVerPDFCoti.Enabled = true;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("No se ha definido una ruta válida.", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }

        }



        private void btnCamExt_Click(object sender, System.EventArgs e)
        {
            // The dialog starts from the current camposExtras. Its edits are copied back only on
            // OK, so cancelling keeps the previous values.
            campExt = new frmCamposExtras(camposExtras, formatoFecha, empresa, false);
            if (campExt.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                camposExtras = campExt.camposExtras;
            }
        }



        private void tsbImprimirCotizar_Click(object sender, System.EventArgs e)
        {
            // The report is built for idCot only when crystalInstalado reports Crystal Reports as
            // present. Otherwise the user is told it is missing.
            if (crystalInstalado())
            {
                crearReporte(System.Convert.ToInt32(idCot));
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("No tiene instalado el CrystalReports en su computadora.", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }
    }
}

#pragma warning restore 1591
