/*
 * Handles the supplier side of the quotation form: showing the quote PDF, choosing email
 * recipients and editing the quoted detail for each of five supplier slots, filtering or reloading
 * the supplier list, reactivating a request, and checking requested quantities against pending
 * project budget movements. Each slot N has its own fields (correoPrvN, CCcorreoPrvN,
 * dgvDetalleProvN) that the handlers fill. After an edit dialog changes a slot's table,
 * actualizarProveedoresSeleccionados rebuilds column 7 of dgvDetalleSolicitud from all five
 * tables. The quantity checks read pending amounts from dtTempMovPres, sum the grid rows with
 * calcularProductosDGV or calcularProductosDGVX, and ask the user through mensajePresProy. After
 * that prompt they read the field noIgnorarPresProy to decide whether to cancel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Net.Mail;
using Crystal_Pagare.cls_Salidas;
using System.Net.NetworkInformation;
using OfficeOpenXml;
using Microsoft.Win32;
using Sistema_Presupuesto;
using System.Data.SqlClient;

namespace Sistema_Presupuesto
{
    public partial class frmCotizar : Form
    {

        /// <summary>
        /// Opens the stored quotation PDF in a modal viewer. Both the folder rutaDocCot and the
        /// file rutaDocCot + "/" + ArchDirectCotTemp must exist; each missing level gets its own
        /// message.
        /// </summary>
        private void btnVerPDFCoti_Click(object sender, EventArgs e)
        {
            if (!rutaDocCot.Equals("") && Directory.Exists(rutaDocCot))
            {
                if (File.Exists(rutaDocCot + "/" + ArchDirectCotTemp))
                {
                    FrmVerPDF frmv = new FrmVerPDF();
                    frmv.rutaDocPDF = rutaDocCot + "/" + ArchDirectCotTemp;
                    frmv.ShowDialog();
                }
                else
                {
                    MessageBox.Show("No existe la cotización en el documento indicado.", "Cotizar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("No Existe Ruta de cotizaciones, cotización en formato PDF.", "Cotizar", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Checking the box opens the recipient picker for supplier slot 1, using the code in
        /// txtCod1 and the "P" argument. Cancel clears the slot's To and CC strings and unchecks
        /// the box. Any other result stores the picker's recipients. Unchecking clears both
        /// strings.
        /// </summary>
        private void cbCorreo1_CheckedChanged(object sender, EventArgs e)
        {
            if (cbCorreo1.Checked)
            {
                frmVentCorEnv = new FrmCorreosEnvio(empresa, txtCod1.Text, "P");
                dr = frmVentCorEnv.ShowDialog();
                if (dr == DialogResult.Cancel)
                {
                    MessageBox.Show("Enviar por correo a Proveedor deshabilitado.", "Enviar Cotización", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    correoPrv1 = "";
                    CCcorreoPrv1 = "";
                    // Setting Checked to false raises this handler again, so the else branch runs
                    // and clears the same two fields a second time. No dialog opens on that pass.
                    cbCorreo1.Checked = false;
                }
                else
                {
                    correoPrv1 = frmVentCorEnv.GET_CorreosEnviar();
                    CCcorreoPrv1 = frmVentCorEnv.GET_ConCopia();
                }
            }
            else
            {
                correoPrv1 = "";
                CCcorreoPrv1 = "";
            }
        }

        /// <summary>
        /// Slot 2 version of the recipient selection: same flow, using txtCod2 and the
        /// correoPrv2/CCcorreoPrv2 pair.
        /// </summary>
        private void cbCorreo2_CheckedChanged(object sender, EventArgs e)
        {
            if (cbCorreo2.Checked)
            {
                frmVentCorEnv = new FrmCorreosEnvio(empresa, txtCod2.Text, "P");
                dr = frmVentCorEnv.ShowDialog();
                if (dr == DialogResult.Cancel)
                {
                    MessageBox.Show("Enviar por correo a Proveedor deshabilitado.", "Enviar Cotización", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    correoPrv2 = "";
                    CCcorreoPrv2 = "";
                    cbCorreo2.Checked = false;
                }
                else
                {
                    correoPrv2 = frmVentCorEnv.GET_CorreosEnviar();
                    CCcorreoPrv2 = frmVentCorEnv.GET_ConCopia();
                }
            }
            else
            {
                correoPrv2 = "";
                CCcorreoPrv2 = "";
            }
        }

        /// <summary>
        /// Slot 3 version of the recipient selection, driven by txtCod3 and writing
        /// correoPrv3/CCcorreoPrv3.
        /// </summary>
        private void cbCorreo3_CheckedChanged(object sender, EventArgs e)
        {
            if (cbCorreo3.Checked)
            {
                frmVentCorEnv = new FrmCorreosEnvio(empresa, txtCod3.Text, "P");
                dr = frmVentCorEnv.ShowDialog();
                if (dr == DialogResult.Cancel)
                {
                    MessageBox.Show("Enviar por correo a Proveedor deshabilitado.", "Enviar Cotización", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    correoPrv3 = "";
                    CCcorreoPrv3 = "";
                    cbCorreo3.Checked = false;
                }
                else
                {
                    correoPrv3 = frmVentCorEnv.GET_CorreosEnviar();
                    CCcorreoPrv3 = frmVentCorEnv.GET_ConCopia();
                }
            }
            else
            {
                correoPrv3 = "";
                CCcorreoPrv3 = "";
            }
        }

        /// <summary>
        /// Slot 4 version of the recipient selection, driven by txtCod4 and writing
        /// correoPrv4/CCcorreoPrv4.
        /// </summary>
        private void cbCorreo4_CheckedChanged(object sender, EventArgs e)
        {
            if (cbCorreo4.Checked)
            {
                frmVentCorEnv = new FrmCorreosEnvio(empresa, txtCod4.Text, "P");
                dr = frmVentCorEnv.ShowDialog();
                if (dr == DialogResult.Cancel)
                {
                    MessageBox.Show("Enviar por correo a Proveedor deshabilitado.", "Enviar Cotización", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    correoPrv4 = "";
                    CCcorreoPrv4 = "";
                    cbCorreo4.Checked = false;
                }
                else
                {
                    correoPrv4 = frmVentCorEnv.GET_CorreosEnviar();
                    CCcorreoPrv4 = frmVentCorEnv.GET_ConCopia();
                }
            }
            else
            {
                correoPrv4 = "";
                CCcorreoPrv4 = "";
            }
        }

        /// <summary>
        /// Slot 5 version of the recipient selection, driven by txtCod5 and writing
        /// correoPrv5/CCcorreoPrv5.
        /// </summary>
        private void cbCorreo5_CheckedChanged(object sender, EventArgs e)
        {
            if (cbCorreo5.Checked)
            {
                frmVentCorEnv = new FrmCorreosEnvio(empresa, txtCod5.Text, "P");
                dr = frmVentCorEnv.ShowDialog();
                if (dr == DialogResult.Cancel)
                {
                    MessageBox.Show("Enviar por correo a Proveedor deshabilitado.", "Enviar Cotización", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    correoPrv5 = "";
                    CCcorreoPrv5 = "";
                    cbCorreo5.Checked = false;
                }
                else
                {
                    correoPrv5 = frmVentCorEnv.GET_CorreosEnviar();
                    CCcorreoPrv5 = frmVentCorEnv.GET_ConCopia();
                }
            }
            else
            {
                correoPrv5 = "";
                CCcorreoPrv5 = "";
            }
        }

        /// <summary>
        /// Edits supplier slot 1's quoted detail, and only does so when a supplier code is present.
        /// The slot table is first passed through limpiarProveedores and
        /// actualizarProveedoresDetalle(1), then handed to the modal editor. If the editor reports
        /// modifico, the field is replaced by the editor's contenedor and the request grid's
        /// supplier markers are rebuilt.
        /// </summary>
        private void btnEditar1_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtCod1.Text))
            {
                limpiarProveedores(dgvDetalleProv1);
                actualizarProveedoresDetalle(1);
                frmEdicionCotizacion editar = new frmEdicionCotizacion(txtCod1.Text, txtProv1.Text, dgvDetalleProv1, empresa);
                editar.ShowDialog();
                if (editar.modifico)
                {
                    dgvDetalleProv1 = editar.contenedor;
                    actualizarProveedoresSeleccionados();
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here. This happens only after contenedor has been read.
                editar.Dispose();
            }
        }

        /// <summary>
        /// Same edit flow for slot 2, with txtCod2/txtProv2 and dgvDetalleProv2.
        /// </summary>
        private void btnEditar2_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtCod2.Text))
            {
                limpiarProveedores(dgvDetalleProv2);
                actualizarProveedoresDetalle(2);
                frmEdicionCotizacion editar = new frmEdicionCotizacion(txtCod2.Text, txtProv2.Text, dgvDetalleProv2, empresa);
                editar.ShowDialog();
                if (editar.modifico)
                {
                    dgvDetalleProv2 = editar.contenedor;
                    actualizarProveedoresSeleccionados();
                }
                editar.Dispose();
            }
        }

        /// <summary>
        /// Same edit flow for slot 3, with txtCod3/txtProv3 and dgvDetalleProv3.
        /// </summary>
        private void btnEditar3_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtCod3.Text))
            {
                limpiarProveedores(dgvDetalleProv3);
                actualizarProveedoresDetalle(3);
                frmEdicionCotizacion editar = new frmEdicionCotizacion(txtCod3.Text, txtProv3.Text, dgvDetalleProv3, empresa);
                editar.ShowDialog();
                if (editar.modifico)
                {
                    dgvDetalleProv3 = editar.contenedor;
                    actualizarProveedoresSeleccionados();
                }
                editar.Dispose();
            }
        }

        /// <summary>
        /// Same edit flow for slot 4, with txtCod4/txtProv4 and dgvDetalleProv4.
        /// </summary>
        private void btnEditar4_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtCod4.Text))
            {
                limpiarProveedores(dgvDetalleProv4);
                actualizarProveedoresDetalle(4);
                frmEdicionCotizacion editar = new frmEdicionCotizacion(txtCod4.Text, txtProv4.Text, dgvDetalleProv4, empresa);
                editar.ShowDialog();
                if (editar.modifico)
                {
                    dgvDetalleProv4 = editar.contenedor;
                    actualizarProveedoresSeleccionados();
                }
                editar.Dispose();
            }
        }

        /// <summary>
        /// Same edit flow for slot 5, with txtCod5/txtProv5 and dgvDetalleProv5.
        /// </summary>
        private void btnEditar5_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtCod5.Text))
            {
                limpiarProveedores(dgvDetalleProv5);
                actualizarProveedoresDetalle(5);
                frmEdicionCotizacion editar = new frmEdicionCotizacion(txtCod5.Text, txtProv5.Text, dgvDetalleProv5, empresa);
                editar.ShowDialog();
                if (editar.modifico)
                {
                    dgvDetalleProv5 = editar.contenedor;
                    actualizarProveedoresSeleccionados();
                }
                editar.Dispose();
            }
        }

        /// <summary>
        /// Sets modDoc and rechDoc before calling reactivarSol. Both flags stay true even when the
        /// ID is not numeric, the user answers No, or a quotation already blocks reactivation.
        /// </summary>
        private void TSBReactivatS_Click(object sender, EventArgs e)
        {
            modDoc = true;
            rechDoc = true;
            reactivarSol();
        }

        /// <summary>
        /// Reloads dgvProveedores from vwImportCatProv. Checked limits the rows to those whose
        /// Solicitudes value appears in column 1 of the request detail. Unchecked loads every
        /// supplier. While resetDgvProv is true, nothing happens.
        /// </summary>
        private void chklHistorialProv_CheckedChanged(object sender, EventArgs e)
        {
            if (!resetDgvProv)
            {
                String tabla, columnas, condicion;
                String idsol = "";
                System.Data.DataTable dtProveedores;
                SqlConnection conA = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                if (chklHistorialProv.CheckState == CheckState.Checked)
                {
                    foreach (DataGridViewRow filas in dgvDetalleSolicitud.Rows)
                    {
                        // Each value is wrapped in single quotes, with inner quotes doubled. For
                        // example, rows A1 and B'2 produce 'A1', 'B''2', with a trailing comma and
                        // space.
                        idsol = idsol + "'" + filas.Cells[1].Value.ToString().Replace("'", "''") + "', ";
                    }
                    // Drops the final ", " so the example becomes 'A1', 'B''2'. An empty grid
                    // yields '' so the IN list is still well formed.
                    idsol = idsol.Length > 0 ? idsol.Remove(idsol.Length - 2) : "''";
                    tabla = "vwImportCatProv";
                    columnas = "idProveedor AS ID, Código AS CODIGO, Proveedor, Documentos, Solicitudes";
                    condicion = "Solicitudes IN (" + idsol + ") ORDER BY Proveedor";
                    dtProveedores = objFunciones.getSelectQueryBusquedaGrid(tabla, columnas, condicion, conA);
                }
                else
                {
                    tabla = "vwImportCatProv";
                    columnas = "idProveedor AS ID, Código AS CODIGO, Proveedor, Documentos, Solicitudes";
                    condicion = "ORDER BY Proveedor";
                    dtProveedores = objFunciones.getSelectQueryBusquedaGrid(tabla, columnas, condicion, conA);
                }
                // The connection is closed before the result is inspected. A null table leaves the
                // current grid contents in place and only shows the error.
                objFuncionesConexionSQL.doCerrarConexionSQL(conA);
                if (dtProveedores == null)
                {
                    MessageBox.Show("Error al intentar cargar todos los proveedores.", "Cotizar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    dgvProveedores.DataSource = dtProveedores;
                }
            }
        }

        /// <summary>
        /// Empties the rows of every supplier detail table that exists. A null slot is skipped, and
        /// the table objects themselves are kept.
        /// </summary>
        private void limpiarTablas()
        {
            if (dgvDetalleProv1 != null)
            {
                dgvDetalleProv1.Clear();
            }
            if (dgvDetalleProv2 != null)
            {
                dgvDetalleProv2.Clear();
            }
            if (dgvDetalleProv3 != null)
            {
                dgvDetalleProv3.Clear();
            }
            if (dgvDetalleProv4 != null)
            {
                dgvDetalleProv4.Clear();
            }
            if (dgvDetalleProv5 != null)
            {
                dgvDetalleProv5.Clear();
            }
        }

        /// <summary>
        /// Reactivates the request whose ID is in txtID. Text that does not parse as a long returns
        /// at once, before any connection is opened.
        /// </summary>
        private void reactivarSol()
        {
            long idSolicitud;
            if (!long.TryParse(txtID.Text.Trim(), out idSolicitud))
            {
                return;
            }
            // The condition is built from the parsed number, not from the raw text box. The same
            // condition is reused for the lookup, the update and both deletes.
            string condSolicitud = "idSolicitud = " + idSolicitud.ToString();
            SqlConnection conRS = objConexion.doConexionSQLContabilidad(empresa);
            // A result of 0 is treated as "no quotation row for this request". Any other value
            // blocks reactivation with the message in the else branch.
            int iSCoti = objFunciones.getSelectQueryInt("tblTableCotizacion", "idCotizacion", condSolicitud, conRS);
            if (iSCoti == 0)
            {
                if (MessageBox.Show("¿Está seguro que desea continuar y reactivar la solicitud seleccionada?", "Reactivar Solicitud", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // On confirmation the request is set active again, and its rows in
                    // tblTableCompra and tblTableSolicitudComentarios are deleted. These three
                    // statements run one after another on the same connection.
                    objFunciones.setUpdateQuery("tblTableSolicitudes", "activo = 1", condSolicitud, conRS);
                    objFunciones.setDeleteQuery("tblTableCompra", condSolicitud, conRS);
                    objFunciones.setDeleteQuery("tblTableSolicitudComentarios", condSolicitud, conRS);
                    // When ruta is "S" or "SI", the form just closes. Otherwise every supplier
                    // slot, text field and toolbar button is reset, and the request list is
                    // reloaded with modo "ALL".
                    if (ruta != @"S" && ruta != "SI")
                    {
                        modo = "ALL";
                        dgvSolicitudes.Enabled = true;
                        chklHistorialProv.Checked = false;
                        txtBuscar.Text = "";
                        txtCod1.Text = "";
                        txtCod2.Text = "";
                        txtCod3.Text = "";
                        txtCod4.Text = "";
                        txtCod5.Text = "";
                        txtProv1.Text = "";
                        txtProv2.Text = "";
                        txtProv3.Text = "";
                        txtProv4.Text = "";
                        txtProv5.Text = "";
                        txtSolicitud.Text = "";
                        txtConcepto.Text = "";
                        txtObservaciones.Text = "";
                        tsbRechazarSolicitudCotizar.Enabled = false;
                        tsbSurtirAlmacenCotizar.Enabled = false;
                        txtObservaciones.Enabled = false;
                        TSBReactivatS.Enabled = false;
                        dgvProveedores.DataSource = null;
                        limpiarDGV(dgvDetalleSolicitud);
                        dgvSolicitudes.Focus();
                        doCargarSolicitudes();
                    }
                    else
                    {
                        this.Close();
                    }
                }
            }
            else
            {
                MessageBox.Show("Imposible reactivar la solicitud, existe un registro del mismo en el módulo de Cotizar.", "Cotizar", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Reached on every path after the connection is opened, including the No answer and
            // the blocked case. This means the connection is always closed here.
            objFuncionesConexionSQL.doCerrarConexionSQL(conRS);
        }

        /// <summary>
        /// Rebuilds column 7 of the request detail grid, which lists the suppliers checked for each
        /// product. The column is blanked first, then each non-empty supplier table appends its
        /// marker to the matching rows.
        /// </summary>
        private void actualizarProveedoresSeleccionados()
        {
            String sProv = "";
            //Colocar provedores vacios
            for (int i = 0; i < dgvDetalleSolicitud.Rows.Count; i++)
            {
                dgvDetalleSolicitud.Rows[i].Cells[7].Value = "";
            }
            //Realizar el cotejamiento:


            /* Inicio del cotejamiento en proveedor 1*/
            if (dgvDetalleProv1 != null && dgvDetalleProv1.Rows.Count > 0)
            {
                // The marker is the supplier name plus " <<||>> " minus its last two characters.
                // For example, ACME becomes "ACME <<||>", and two suppliers on one row read "ACME
                // <<||>BETA <<||>".
                sProv = txtProv1.Text + " <<||>> ";
                sProv = sProv.Substring(0, sProv.Length - 2);
                /* Para cada producto del proveedor 1, cotejar que sea igual a detallesol... */
                for (int i = 0; i < dgvDetalleProv1.Rows.Count; i++)
                {
                    // Matching is positional: supplier row i is only compared with request row i.
                    // Column 2 of the supplier table must equal column 1 of the grid.
                    if (dgvDetalleProv1.Rows[i][2].ToString() == dgvDetalleSolicitud.Rows[i].Cells[1].Value.ToString())
                    {
                        // Column 0 must hold text that Convert.ToBoolean accepts, such as True or
                        // False. Only True adds the marker.
                        if (Convert.ToBoolean(dgvDetalleProv1.Rows[i][0].ToString())) //Checkeado?
                        {
                            dgvDetalleSolicitud.Rows[i].Cells[7].Value += sProv;
                        }
                    }
                }
            }
            /* FIn del cotejamiento en proveedor 1*/

            /* Inicio del cotejamiento en proveedor 2*/
            if (dgvDetalleProv2 != null && dgvDetalleProv2.Rows.Count > 0)
            {
                // Slot 2 uses the same marker rule and positional comparison as slot 1.
                sProv = txtProv2.Text + " <<||>> ";
                sProv = sProv.Substring(0, sProv.Length - 2);
                /* Para cada producto del proveedor 2, cotejar que sea igual a detallesol... */
                for (int i = 0; i < dgvDetalleProv2.Rows.Count; i++)
                {
                    if (dgvDetalleProv2.Rows[i][2].ToString() == dgvDetalleSolicitud.Rows[i].Cells[1].Value.ToString())
                    {
                        if (Convert.ToBoolean(dgvDetalleProv2.Rows[i][0].ToString())) //Checkeado?
                        {
                            dgvDetalleSolicitud.Rows[i].Cells[7].Value += sProv;
                        }
                    }
                }
            }
            /* FIn del cotejamiento en proveedor 2*/

            /* Inicio del cotejamiento en proveedor 3*/
            if (dgvDetalleProv3 != null && dgvDetalleProv3.Rows.Count > 0)
            {
                // Slot 3 uses the same marker rule and positional comparison as slot 1.
                sProv = txtProv3.Text + " <<||>> ";
                sProv = sProv.Substring(0, sProv.Length - 2);
                /* Para cada producto del proveedor 3, cotejar que sea igual a detallesol... */
                for (int i = 0; i < dgvDetalleProv3.Rows.Count; i++)
                {
                    if (dgvDetalleProv3.Rows[i][2].ToString() == dgvDetalleSolicitud.Rows[i].Cells[1].Value.ToString())
                    {
                        if (Convert.ToBoolean(dgvDetalleProv3.Rows[i][0].ToString())) //Checkeado?
                        {
                            dgvDetalleSolicitud.Rows[i].Cells[7].Value += sProv;
                        }
                    }
                }
            }
            /* FIn del cotejamiento en proveedor 3*/

            /* Inicio del cotejamiento en proveedor 4*/
            if (dgvDetalleProv4 != null && dgvDetalleProv4.Rows.Count > 0)
            {
                // Slot 4 uses the same marker rule and positional comparison as slot 1.
                sProv = txtProv4.Text + " <<||>> ";
                sProv = sProv.Substring(0, sProv.Length - 2);
                /* Para cada producto del proveedor 4, cotejar que sea igual a detallesol... */
                for (int i = 0; i < dgvDetalleProv4.Rows.Count; i++)
                {
                    if (dgvDetalleProv4.Rows[i][2].ToString() == dgvDetalleSolicitud.Rows[i].Cells[1].Value.ToString())
                    {
                        if (Convert.ToBoolean(dgvDetalleProv4.Rows[i][0].ToString())) //Checkeado?
                        {
                            dgvDetalleSolicitud.Rows[i].Cells[7].Value += sProv;
                        }
                    }
                }
            }
            /* FIn del cotejamiento en proveedor 4*/

            /* Inicio del cotejamiento en proveedor 5*/
            if (dgvDetalleProv5 != null && dgvDetalleProv5.Rows.Count > 0)
            {
                // Slot 5 uses the same marker rule and positional comparison as slot 1.
                sProv = txtProv5.Text + " <<||>> ";
                sProv = sProv.Substring(0, sProv.Length - 2);
                /* Para cada producto del proveedor 5, cotejar que sea igual a detallesol... */
                for (int i = 0; i < dgvDetalleProv5.Rows.Count; i++)
                {
                    if (dgvDetalleProv5.Rows[i][2].ToString() == dgvDetalleSolicitud.Rows[i].Cells[1].Value.ToString())
                    {
                        if (Convert.ToBoolean(dgvDetalleProv5.Rows[i][0].ToString())) //Checkeado?
                        {
                            dgvDetalleSolicitud.Rows[i].Cells[7].Value += sProv;
                        }
                    }
                }
            }
            /* FIn del cotejamiento en proveedor 5*/
        }

        /// <summary>
        /// Walks HKEY_LOCAL_MACHINE by enumerating subkey names, compared case-insensitively, down
        /// to SOFTWARE, then the vendor key named in the code, then the third-level name it
        /// compares against. It returns true only if that last name exists.
        /// </summary>
        private bool crystalInstalado()
        {
            bool blnInstalado = false;
            RegistryKey rk = Registry.LocalMachine;
            foreach (string sk1 in rk.GetSubKeyNames())
            {
                if (sk1.Equals("SOFTWARE", StringComparison.OrdinalIgnoreCase))
                {
                    RegistryKey rk2 = rk.OpenSubKey(sk1);
                    if (rk2 != null)
                    {
                        foreach (string subkey in rk2.GetSubKeyNames())
                        {
                            if (subkey.Equals("Crystal Decisions", StringComparison.OrdinalIgnoreCase))
                            {
                                RegistryKey rk3 = rk2.OpenSubKey(subkey);
                                if (rk3 != null)
                                {
                                    foreach (string sk3 in rk3.GetSubKeyNames())
                                    {
                                        if (sk3.Equals("11.5", StringComparison.OrdinalIgnoreCase))
                                        {
                                            blnInstalado = true;
                                        }
                                    }
                                    // After the vendor key has been scanned, the search stops. Its
                                    // sibling keys are not examined.
                                    break;
                                }
                            }
                        }
                        // After SOFTWARE's children have been scanned, the outer loop ends,
                        // whether or not the vendor key was found.
                        break;
                    }
                    // Reached only when SOFTWARE could not be opened, which ends the search with
                    // false.
                    break;
                }
            }
            return blnInstalado;
        }

        /// <summary>
        /// Returns false, after showing a message, when tblTableCotizacion already has a row for
        /// this request and supplier code. A lookup result of 0 means no row and returns true.
        /// Quotes in the code are doubled before it is placed in the condition.
        /// </summary>
        private bool validarProveedor(int idSol, String codProv, SqlConnection conValProv)
        {
            if (objFunciones.getSelectQueryId("tblTableCotizacion", "idCotizacion", "idSolicitud = " + idSol.ToString() + " AND idProveedor = '" + codProv.Replace("'", "''") + "'", conValProv) != 0)
            {
                MessageBox.Show("Imposible realizar cambios a la fecha, existe un registro en el módulo de Comparar Cotización, actualmente ya se generó UNA Compra con con el Proveedor " + codProv + ".", "Cotizar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Reads the activo flag of the concept row whose id is fixed in the condition, using the
        /// caller's open connection.
        /// </summary>
        private bool conceptoActivo(SqlConnection conCA)
        {
            bool bActCA = false;
            bActCA = objFunciones.getSelectQueryBoolean("tblTableConceptoCompra", "activo", "idConcepto = 13", conCA);
            return bActCA;
        }

        /// <summary>
        /// Validates only the quantity column, index 3. Empty text, text double.Parse cannot read,
        /// and exactly zero all cancel the edit with a message.
        /// </summary>
        private void dgvDetalleSolicitud_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex == 3)
            {
                if (!e.FormattedValue.ToString().Equals(""))
                {
                    try
                    {
                        // Parsing uses the current culture's number format.
                        double dbCantd = double.Parse(e.FormattedValue.ToString());
                        if (dbCantd != 0)
                        {
                            /* 
                            * Validar la cantidad, en base a la existencia en el proyecto.
                            * Si la cantidad solcitada es mayor que el remanente en la columna total..
                            * Se debe de emitir un mensaje preguntando si desea ignorar el mensaje y continuar con la solictud
                            * Si la respuesta es si, proceder a enlazar con el proyecto, caso contrario, continuar con la solicitud.
                            */
                            if (actManejoPresProy == 1 && tieneMovPresProy > 0)
                            {
                                // The project budget check runs only when actManejoPresProy is 1
                                // and tieneMovPresProy is positive. It passes the row's column 10
                                // and column 8 values as product and unit. A true result from
                                // validarPendiente keeps the cell in edit.
                                e.Cancel = validarPendiente(dgvDetalleSolicitud[10, e.RowIndex].Value.ToString(), dgvDetalleSolicitud[8, e.RowIndex].Value.ToString(), dbCantd);
                            }
                        }
                        else
                        {
                            MessageBox.Show("La cantidad a Solicitar debe de ser mayor a 0.", "Cotizar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Ingrese un valor numérico.", "Cotizar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        e.Cancel = true;
                    }
                }
                else
                {
                    MessageBox.Show("Ingrese un valor a la celda.", "Cotizar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Asks whether to continue and link the request to the budget. Yes opens frmCompCot for
        /// idProy with mode 2 on a new connection, which is closed once the dialog returns. No does
        /// nothing.
        /// </summary>
        private void mensajePresProy()
        {
            DialogResult drPresProy = MessageBox.Show("El producto involucrado, representa un sobre moviento pendiente del proyecto seleccionado. \n              ¿Desea continuar con la solicitud y ENLAZAR al presupuesto?.", "Cotizar", MessageBoxButtons.YesNo);
            if (drPresProy == DialogResult.Yes)
            {
                SqlConnection conPP = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                frmCompCot ccot = new frmCompCot(idProy, conPP, 2);
                ccot.ShowDialog();
                objFuncionesConexionSQL.doCerrarConexionSQL(conPP);
            }
        }

        /// <summary>
        /// Removes rows one at a time from index 0, because each removal shifts the rest up. The
        /// count is captured once beforehand.
        /// </summary>
        private void limpiarDGV(System.Windows.Forms.DataGridView dgv)
        {
            int row = dgv.RowCount;
            if (row > 0)
            {
                for (int i = 0; i <= row - 1; i++)
                {
                    dgv.Rows.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// Sums column 3 over the rows whose column 10 and column 8 match the product and unit,
        /// skipping row lnActual. For example, rows (P1,U1,5), (P1,U1,3) and (P2,U1,4) with
        /// lnActual 1 give 5.
        /// </summary>
        private double calcularProductosDGV(System.Windows.Forms.DataGridView dgv, int lnActual, string idProducto, string idUM)
        {
            double dbCantSol = 0;
            if (dgv != null && dgv.Rows.Count > 0)
            {
                foreach (System.Windows.Forms.DataGridViewRow dgvr in dgv.Rows)
                {
                    if (dgvr.Cells[10].Value.ToString().Equals(idProducto) && dgvr.Cells[8].Value.ToString().Equals(idUM))
                    {
                        if (dgvr.Cells[10].RowIndex != lnActual)
                        {
                            dbCantSol = dbCantSol + double.Parse(dgvr.Cells[3].Value.ToString());
                        }
                    }
                }
            }
            return dbCantSol;
        }

        /// <summary>
        /// Same sum as calcularProductosDGV but with no row excluded, so the example rows give 8
        /// for P1/U1.
        /// </summary>
        private double calcularProductosDGVX(System.Windows.Forms.DataGridView dgv, string idProducto, string idUM)
        {
            double dbCantSol = 0;
            if (dgv != null && dgv.Rows.Count > 0)
            {
                foreach (System.Windows.Forms.DataGridViewRow dgvr in dgv.Rows)
                {
                    if (dgvr.Cells[10].Value.ToString().Equals(idProducto) && dgvr.Cells[8].Value.ToString().Equals(idUM))
                    {
                        dbCantSol = dbCantSol + double.Parse(dgvr.Cells[3].Value.ToString());
                    }
                }
            }
            return dbCantSol;
        }

        /// <summary>
        /// Checks every pending movement in dtTempMovPres, using columns 0 product, 1 unit and 2
        /// pending amount, against the grid total. The first product whose total exceeds its
        /// pending amount triggers the prompt and ends the loop. Example: pending 6 and total 8
        /// prompts.
        /// </summary>
        private bool validarPendienteDGV()
        {
            // Starts as true, so a missing or empty table, or no product over its amount, returns
            // true.
            bool bCancel = true;
            if (dtTempMovPres != null && dtTempMovPres.Rows.Count > 0)
            {
                foreach (DataRow dr in dtTempMovPres.Rows)
                {
                    if (calcularProductosDGVX(dgvDetalleSolicitud, dr[0].ToString(), dr[1].ToString()) > double.Parse(dr[2].ToString()))
                    {
                        mensajePresProy();
                        // After the prompt, the result is the negation of noIgnorarPresProy.
                        bCancel = !noIgnorarPresProy;
                        break;
                    }
                }
            }
            return bCancel;
        }

        /// <summary>
        /// Finds the first movement row for this product and unit, then compares the new quantity
        /// with the pending amount minus what the other grid rows already request. The current
        /// cell's row is excluded from that sum.
        /// </summary>
        private bool validarPendiente(string idProducto, string idUM, double cantidad)
        {
            bool bRetorno = false;
            if (dtTempMovPres != null && dtTempMovPres.Rows.Count > 0)
            {
                foreach (DataRow dr in dtTempMovPres.Rows)
                {
                    if (idProducto.Equals(dr[0].ToString()) && idUM.Equals(dr[1].ToString()))
                    {
                        // Example: pending 10, other rows 7 and a new quantity of 4 gives 4 > 3,
                        // so the prompt appears. A quantity of 3 passes.
                        if (cantidad > (double.Parse(dr[2].ToString()) - calcularProductosDGV(dgvDetalleSolicitud, dgvDetalleSolicitud.CurrentCell.RowIndex, idProducto, idUM)))
                        {
                            mensajePresProy();
                            bRetorno = noIgnorarPresProy;
                        }
                        // The loop stops at the first matching product/unit row whether or not it
                        // was exceeded. No match returns false.
                        break;
                    }
                }
            }
            return bRetorno;
        }

        /// <summary>
        /// After a Yes confirmation, runs procesoExistenciaProdAlm. The prompt says this checks and
        /// reduces stock and fills the request. No leaves everything unchanged.
        /// </summary>
        private void tsbExistencia_Click(object sender, EventArgs e)
        {
            DialogResult drExist = MessageBox.Show("El proceso de existencias, verificará y rebajará la misma, además procederá a SURTIR la solicitud. \n       ¿Desea continuar con el proceso de consulta de existencias??.", "Cotizar", MessageBoxButtons.YesNo);
            if (drExist == DialogResult.Yes)
            {
                procesoExistenciaProdAlm();
            }
        }
    }
}
